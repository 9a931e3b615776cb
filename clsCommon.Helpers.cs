using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace ValraNex
{
    partial class clsCommon
    {
        /// <summary>
        /// Scratch SQL text that a caller builds and then runs.
        /// </summary>
        public static string strsql = "";

        #region Amounts

        /// <summary>
        /// The rate in a REM sheet's rate cell, as a percentage: a cell formatted as a percentage
        /// gives 5 % as 0.05, so its number is multiplied by 100; text such as "5%" already holds
        /// the percentage.
        /// </summary>
        public static double RatePercent(object vCell)
        {
            string cRate = Convert.ToString(vCell);
            return Program.val(cRate.Replace("%", "")) * (cRate.Contains("%") ? 1 : 100);
        }

        /// <summary>
        /// Amounts printed on the returns: an exact zero prints "NIL", anything else as it is.
        /// </summary>
        public static string NilReturn(double nAmount)
        {
            return (nAmount == 0) ? "NIL" : nAmount.ToString();
        }

        /// <summary>
        /// Empty text, or text that reads as the number zero, prints "NIL"; any other text is
        /// returned unchanged.
        /// </summary>
        public static string NilReturn(string cAmount)
        {
            double nAmount;
            if (cAmount == null || cAmount.Trim() == "")
                return "NIL";
            if (double.TryParse(cAmount.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out nAmount) && nAmount == 0)
                return "NIL";
            return cAmount;
        }

        /// <summary>
        /// Floors a negative amount at 0, so a balance never prints below zero.
        /// </summary>
        public static double CheckNegative(double nAmount)
        {
            return (nAmount < 0) ? 0 : nAmount;
        }

        /// <summary>
        /// The amount in words, through ClsNoToWords ("Zero" for 0), single-spaced.
        /// </summary>
        public static string No_To_Word(long nAmount)
        {
            return Regex.Replace(new ClsNoToWords().NotoWord(nAmount), " +", " ").Trim();
        }

        #endregion

        #region Periods

        /// <summary>
        /// First and last day of a TblPeriodMaster period of the financial year nFinYear (April
        /// nFinYear to March nFinYear + 1): 1-12 the calendar months, 13-16 the quarters from
        /// April, 17-18 the halves, 19-21 the whole year. False for any other id.
        /// </summary>
        private static bool PeriodDates(int nPeriod, int nFinYear, out DateTime dFrom, out DateTime dTo)
        {
            DateTime dYear = new DateTime(nFinYear, 4, 1);
            dFrom = dTo = dYear;
            if (nPeriod >= 1 && nPeriod <= 12)
            {
                dFrom = new DateTime(nPeriod >= 4 ? nFinYear : nFinYear + 1, nPeriod, 1);
                dTo = dFrom.AddMonths(1).AddDays(-1);
            }
            else if (nPeriod >= 13 && nPeriod <= 16)
            {
                dFrom = dYear.AddMonths(3 * (nPeriod - 13));
                dTo = dFrom.AddMonths(3).AddDays(-1);
            }
            else if (nPeriod == 17 || nPeriod == 18)
            {
                dFrom = dYear.AddMonths(6 * (nPeriod - 17));
                dTo = dFrom.AddMonths(6).AddDays(-1);
            }
            else if (nPeriod >= 19 && nPeriod <= 21)
            {
                dTo = dYear.AddYears(1).AddDays(-1);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// One end of a period in the given format; vEmpty when the period is unknown.
        /// </summary>
        private static string PeriodDate(int nPeriod, bool bFrom, string cFormat, string vEmpty)
        {
            DateTime dFrom, dTo;
            if (!PeriodDates(nPeriod, nFyear, out dFrom, out dTo))
                return vEmpty;
            return (bFrom ? dFrom : dTo).ToString(cFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Start of the selected period as ddMMyyyy (" " when no period is selected).
        /// </summary>
        public static string StartDate()
        {
            return PeriodDate(nPeriodID, true, "ddMMyyyy", " ");
        }

        /// <summary>
        /// End of the selected period as ddMMyyyy ("" when no period is selected).
        /// </summary>
        public static string EndDate()
        {
            return PeriodDate(nPeriodID, false, "ddMMyyyy", "");
        }

        public static string StartDateWithSlash()
        {
            return PeriodDate(nPeriodID, true, "dd/MM/yyyy", "");
        }

        public static string EndDateWithSlash()
        {
            return PeriodDate(nPeriodID, false, "dd/MM/yyyy", "");
        }

        /// <summary>
        /// Start of a challan's own period, dd/MM/yyyy, for the schedule grids.
        /// </summary>
        public static string StartDateSch(int nPeriod)
        {
            return PeriodDate(nPeriod, true, "dd/MM/yyyy", "");
        }

        public static string EndDateSch(int nPeriod)
        {
            return PeriodDate(nPeriod, false, "dd/MM/yyyy", "");
        }

        /// <summary>
        /// Start of a profession-tax period (a TblPeriodMaster id) as ddMMyyyy; eight spaces for a
        /// period without dates (a challan saved without one), which the callers cut into blanks.
        /// </summary>
        public static string StartDatePTAX(short nPeriod)
        {
            return PeriodDate(nPeriod, true, "ddMMyyyy", "        ");
        }

        public static string EndDatePTAX(short nPeriod)
        {
            return PeriodDate(nPeriod, false, "ddMMyyyy", "        ");
        }

        /// <summary>
        /// "From" or "To" date of the selected period, as dd/MMM/yyyy so that Convert.ToDateTime
        /// reads it the same under any culture.
        /// </summary>
        public static string funFromTodate(string cFromTo)
        {
            return PeriodDate(nPeriodID, cFromTo == "From", "dd/MMM/yyyy", "");
        }

        /// <summary>
        /// Name of the selected period as TblPeriodMaster holds it (e.g. "First Quarter").
        /// </summary>
        public static string funcPeriod()
        {
            DataTable dt = new clsDBConnection().setDataSetParam("Select cPeriod from TblPeriodMaster where nID = ?", "TblPeriodMaster", nPeriodID);
            return (dt.Rows.Count > 0) ? Convert.ToString(dt.Rows[0]["cPeriod"]) : "";
        }

        /// <summary>
        /// The selected period for documents, e.g. "01/04/2008 To 30/04/2008".
        /// </summary>
        public static string PeriodName()
        {
            return StartDateWithSlash() + " To " + EndDateWithSlash();
        }

        /// <summary>
        /// Due date of a period's return: the date kept in tblDueDate (FrmDueDate) for the period's
        /// name and the year, else the default rule of that screen: 21 days after the end of a
        /// month or quarter, 30 days after the end of a half. "" for an annual period.
        /// </summary>
        public static string AuditEndDate(int nPeriod)
        {
            DateTime dFrom, dTo;
            DataTable dt = new clsDBConnection().setDataSetParam("Select b.cDueDate from TblPeriodMaster as a, tblDueDate as b where a.nID = ? and b.nPeriod = a.cPeriod and b.nFinYear = ?", "tblDueDate", nPeriod, nFyear);
            if (dt.Rows.Count > 0)
                return Convert.ToString(dt.Rows[0]["cDueDate"]);
            if (nPeriod > 18 || !PeriodDates(nPeriod, nFyear, out dFrom, out dTo))
                return "";
            return dTo.AddDays(nPeriod >= 17 ? 30 : 21).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Period of an employer's profession-tax return (TblEmpTaxMaster) as
        /// "dd/MM/yyyy-dd/MM/yyyy": nReturnType 0 monthly, 1 quarterly, 2 yearly, and nReturnID
        /// the period counted from April (0 = the first).
        /// </summary>
        public string GetRtnFormIIIPeriod(double nReturnType, double nReturnID)
        {
            int nMonths = (nReturnType == 1) ? 3 : (nReturnType == 2) ? 12 : 1;
            DateTime dFrom = new DateTime(nFyear, 4, 1).AddMonths(Convert.ToInt32(nReturnID) * nMonths);
            return dFrom.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "-" + dFrom.AddMonths(nMonths).AddDays(-1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Today as dd/MM/yyyy.
        /// </summary>
        public static string CurrentDate()
        {
            return DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Returns of the client

        /// <summary>
        /// Latest return (highest nReturnId) of a period of the given year; 0 when none.
        /// </summary>
        private static double MaxReturnID(int nFinYear, double nPeriod)
        {
            return Program.val(new clsDBConnection().setDataSetParam("Select Max(nReturnId) as MaxId from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod = ?", "tblReturnTaxPeriod", vCodeNo, nFinYear, nPeriod).Rows[0]["MaxId"] + "");
        }

        /// <summary>
        /// The latest return of a period of the current year, so that callers read only the last
        /// revision. 0 when the period has no return.
        /// </summary>
        public double FetchMaxReturnID(double nrPeriod)
        {
            return MaxReturnID(nFyear, nrPeriod);
        }

        /// <summary>
        /// The latest return of a period of the previous year.
        /// </summary>
        public double FetchMaxReturnIDPrevYr(int nrPeriod)
        {
            return MaxReturnID(nFyear - 1, nrPeriod);
        }

        /// <summary>
        /// Highest (or with bMax false, lowest) period of the client's returns of a year; 0 when none.
        /// </summary>
        private static int PeriodOfYear(int nFinYear, bool bMax)
        {
            return Convert.ToInt32(Program.val(new clsDBConnection().setDataSetParam("Select " + (bMax ? "Max" : "Min") + "(nPeriod) as nPeriod from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ?", "tblReturnTaxPeriod", vCodeNo, nFinYear).Rows[0]["nPeriod"] + ""));
        }

        /// <summary>
        /// The last period of the current year, whose latest return carries the excess credit
        /// forward.
        /// </summary>
        public int nMaxPeriod()
        {
            return PeriodOfYear(nFyear, true);
        }

        /// <summary>
        /// The last period of the previous year.
        /// </summary>
        public int nMaximumPeriod()
        {
            return PeriodOfYear(nFyear - 1, true);
        }

        /// <summary>
        /// The first period of the current year (lowest id; January, id 1, stands for April, id 4,
        /// as in ClsImportPreviousDataSch6).
        /// </summary>
        public int nrPeriod()
        {
            int nMin = PeriodOfYear(nFyear, false);
            return (nMin == 1) ? 4 : nMin;
        }

        /// <summary>
        /// Saving is allowed only for a return that exists and is still the latest one of its
        /// period; once a revised return is formed, the earlier one is locked.
        /// </summary>
        public bool LockSave()
        {
            DataTable dt = new clsDBConnection().setDataSetParam("Select nReturnID from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod = ?", "tblReturnTaxPeriod", vCodeNo, nFyear, nPeriodID);
            bool bExists = false;
            foreach (DataRow dr in dt.Rows)
            {
                if (Program.val(dr["nReturnID"] + "") > nReturnId)
                    return false;
                if (Program.val(dr["nReturnID"] + "") == nReturnId)
                    bExists = true;
            }
            return bExists;
        }

        /// <summary>
        /// Removes the data of one return (the tables FrmSetting copies to a revised return), before
        /// the return row itself is deleted.
        /// </summary>
        public void deleteRecordPeriod(int nCodeNo, int nPeriod, double nReturnID, double nFinYear)
        {
            clsDBConnection dbcon = new clsDBConnection();
            string[] vTables = { "tblInterStateTurnover", "TbltaxInterStateDtl", "tblCSTDetails", "tblDetailBranchCon", "tblDetailTaxFree", "tblInputTaxCredit", "tblLocalRegister", "tblOnGoing", "tblOnGoingDtl", "tblPurchaseRegister", "tblReductionCredit", "tblSaleoutput", "tblSaleoutputDetails", "tblSalesDetails", "tblSalesPurchases", "tblSalesWithinInvoice", "tblTaxableInterstateSale", "tblVATTaxChallanDtl", "tblVATTaxRAODetails" };
            foreach (string vTable in vTables)
                dbcon.ExecuteParam("Delete from " + vTable + " where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", nCodeNo, nFinYear, nPeriod, nReturnID);
        }

        /// <summary>
        /// Periods (below 19) of the client's returns of the current year, April first.
        /// </summary>
        private static List<int> YearPeriods()
        {
            List<int> vPeriods = new List<int>();
            foreach (DataRow dr in new clsDBConnection().setDataSetParam("Select Distinct nPeriod from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod < 19", "tblReturnTaxPeriod", vCodeNo, nFyear).Rows)
                vPeriods.Add(Convert.ToInt32(dr["nPeriod"]));
            vPeriods.Sort((a, b) => (a < 4 ? a + 12 : a).CompareTo(b < 4 ? b + 12 : b));
            return vPeriods;
        }

        /// <summary>
        /// VAT credit (without challans), VAT dues and net CST (after its advance challans and
        /// adjustments) of the selected return, or with bAnnual (or an annual period, 19 to 21) of
        /// the latest return of every period of the year, as ClsNewFunctionForSch3 adds them up.
        /// The credit brought forward counts once, from the first period that has input-credit
        /// figures. nAdvance gets the VAT advance challans.
        /// </summary>
        private static double[] VATCSTBalance(bool bAnnual, out double nAdvance)
        {
            clsDBConnection dbcon = new clsDBConnection();
            int nSavePeriod = nPeriodID, nSaveReturn = nReturnId;
            double[] vBal = new double[3];
            bool bFirst = true;
            bAnnual = bAnnual || (nPeriodID > 18 && nPeriodID < 22);
            nAdvance = 0;
            try
            {
                foreach (int nPeriod in bAnnual ? YearPeriods() : new List<int> { nPeriodID })
                {
                    nPeriodID = nPeriod;
                    if (bAnnual) nReturnId = Convert.ToInt32(MaxReturnID(nFyear, nPeriod));
                    ClsVAT objVAT = new ClsVAT();
                    ClsCST objCST = new ClsCST();
                    vBal[0] += objVAT.VATCredit() - objVAT.LessReduction() + objVAT.VATDetailRAO();
                    vBal[1] += objVAT.VATTaxPayable();
                    vBal[2] += objCST.CSTDetailCalc() - (objCST.CSTDetailRAO() + objCST.CSTTaxChallanAmountAdvance());
                    nAdvance += objVAT.VATTaxChallanAmountAdvance();

                    DataTable dt = dbcon.setDataSetParam("Select * from tblInputTaxCredit where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", "tblInputTaxCredit", vCodeNo, nFyear, nPeriodID, nReturnId);
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        if (bFirst) vBal[0] += Program.val(dr["nCreditBF"] + "");
                        bFirst = false;
                        vBal[0] += Program.val(dr["nExcessCredit"] + "") + Program.val(dr["nEntryTax"] + "") + Program.val(dr["nTaxDeducted"] + "");
                        vBal[1] += Program.val(dr["nAdjMVAT"] + "") + Program.val(dr["nETPayable"] + "") + Program.val(dr["nInterestPayable"] + "") + Program.val(dr["nAmtSalesTax"] + "");
                    }
                    dt = dbcon.setDataSetParam("Select * from tblCSTDetails where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", "tblCSTDetails", vCodeNo, nFyear, nPeriodID, nReturnId);
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        vBal[2] += Program.val(dr["nAddInterest"] + "") + Program.val(dr["nTaxCollected"] + "") - Program.val(dr["nLessDeffered"] + "") - Program.val(dr["nExcess"] + "");
                    }
                }
            }
            finally
            {
                nPeriodID = nSavePeriod;
                nReturnId = nSaveReturn;
            }
            return vBal;
        }

        /// <summary>
        /// Excess VAT credit set off towards the net CST payable: the smaller of the two, and 0 when
        /// either side has nothing (ClsNewFunctionForSch3.CalOfAdsutmentTowardsCST, for the
        /// selected return).
        /// </summary>
        public double CalOfAdsutmentTowardsCST()
        {
            return AdjustmentTowardsCST(false);
        }

        /// <summary>
        /// The same set-off over the whole year.
        /// </summary>
        public double CalOfAdsutmentTowardsCSTAnnual()
        {
            return AdjustmentTowardsCST(true);
        }

        private static double AdjustmentTowardsCST(bool bAnnual)
        {
            double nAdvance;
            double[] vBal = VATCSTBalance(bAnnual, out nAdvance);
            double nExcessVAT = CheckNegative(vBal[0] + nAdvance - vBal[1]);
            if (vBal[2] < 0)
                return 0;
            return Math.Min(nExcessVAT, vBal[2]);
        }

        /// <summary>
        /// VAT still to be paid on the selected return: the dues less the credit and every VAT
        /// challan already entered, never below 0.
        /// </summary>
        public double FetchReaminAmount()
        {
            double nAdvance;
            double[] vBal = VATCSTBalance(false, out nAdvance);
            return CheckNegative(vBal[1] - vBal[0] - new ClsVAT().VATTaxChallanAmount());
        }

        /// <summary>
        /// Net turnover of sales on new works contracts (cNature 'NewWork' in tblOnGoing): turnover
        /// less exempt turnover and both deductions, for the selected return, or for periods 19 to
        /// 21 over the other periods of the year (the rule of ClsNetTaxTurn).
        /// </summary>
        public double NetTurnOverSaleOnNewWork()
        {
            bool bYear = nPeriodID > 18 && nPeriodID < 22;
            DataTable dt = new clsDBConnection().setDataSetParam("Select Sum(nTurnOverExcTax - (nLessTurnoverExe + nLessDed6 + nDed6A)) as nNetTurnOver from tblOnGoing where nCodeNo = ? and nFinYear = ? and nPeriod " + (bYear ? "<>" : "=") + " ? and nReturnID = ? and cNature = 'NewWork'", "tblOnGoing", vCodeNo, nFyear, nPeriodID, nReturnId);
            return Program.val(dt.Rows[0]["nNetTurnOver"] + "");
        }

        /// <summary>
        /// Address of the current client: building number, then every other part that is filled,
        /// joined with ", " (so a blank building number leaves a leading comma), and with bWithPin
        /// " - " and the PIN.
        /// </summary>
        public string FetchAddress(bool bWithPin)
        {
            DataTable dt = new clsDBConnection().setDataSetParam("Select cBldNo,cBldName,cStreet,cArea,cCity,cPIN from tblClientMaster where nCodeNo = ?", "tblClientMaster", vCodeNo);
            if (dt.Rows.Count == 0)
                return "";
            DataRow dr = dt.Rows[0];
            string vAddress = Convert.ToString(dr["cBldNo"]).Trim();
            foreach (string vPart in new string[] { "cBldName", "cStreet", "cArea", "cCity" })
            {
                if (Convert.ToString(dr[vPart]).Trim() != "")
                    vAddress += ", " + Convert.ToString(dr[vPart]).Trim();
            }
            if (bWithPin && Convert.ToString(dr["cPIN"]).Trim() != "")
                vAddress += " - " + Convert.ToString(dr["cPIN"]).Trim();
            return vAddress;
        }

        /// <summary>
        /// Puts the totals of the tblAuditSpecify details of cTabid into the cell and the one to
        /// its right.
        /// </summary>
        public void FillSpecify(int nColIndex, int nRowindex, string cTabid, DataGridView dg)
        {
            DataTable dtb = new clsDBConnection().setDataSetParam("Select Sum(nAmount) as nAmount, Sum(nAmount2) as nAmount2 from tblAuditSpecify where nCodeno = ? and nFinYear = ? and cTableId = ?", "tblSpecify", vCodeNo, nFyear, cTabid);
            if (dtb.Rows.Count > 0)
            {
                dg[nColIndex, nRowindex].Value = Program.val(dtb.Rows[0]["nAmount"] + "").ToString();
                dg[nColIndex + 1, nRowindex].Value = Program.val(dtb.Rows[0]["nAmount2"] + "").ToString();
            }
        }

        #endregion

        #region Report engine

        /// <summary>
        /// A report document ready to be filled from scratch.
        /// </summary>
        public static KDKWord.KDKWord StartKDKWord()
        {
            KDKWord.KDKWord kd = new KDKWord.KDKWord();
            kd.SetReg(IsRegister.ToString());
            kd.SetCaption("MVAT", Program.MdiObj == null ? null : Program.MdiObj.Icon);
            return kd;
        }

        /// <summary>
        /// Spreads a text one character per cell over cells fromCell to toCell of row 1.
        /// </summary>
        public static void FillBlockText(KDKWord.KDKWord kd, string cText, int nTable, int fromCell, int toCell, bool fillBorder)
        {
            FillBlockText(kd, cText, nTable, 1, fromCell, toCell, fillBorder);
        }

        /// <summary>
        /// Spreads a text one character per cell over cells CounterRow to Charno of the row; cells
        /// past the end of the text are emptied, and with FillBorder each cell gets a border.
        /// </summary>
        public static void FillBlockText(KDKWord.KDKWord kd, string cText, int nTable, int row, int CounterRow, int Charno, bool FillBorder)
        {
            cText = cText ?? "";
            for (int nCol = CounterRow; nCol <= Charno; nCol++)
            {
                int nChar = nCol - CounterRow;
                kd.TableText(nTable, row, nCol, nChar < cText.Length ? cText.Substring(nChar, 1) : "");
                if (FillBorder)
                {
                    TXTextControl.TableCellFormat fmt = kd.ctl.Tables.GetItem(nTable).Cells.GetItem(row, nCol).CellFormat;
                    fmt.LeftBorderWidth = fmt.RightBorderWidth = fmt.TopBorderWidth = fmt.BottomBorderWidth = 1;
                }
            }
        }

        /// <summary>
        /// Page numbers in the footer of a combined report.
        /// </summary>
        public static void SetPageNumber(KDKWord.KDKWord kd)
        {
            kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, "Page No.", 1, TXTextControl.HorizontalAlignment.Right);
        }

        #endregion

        #region Screens

        /// <summary>
        /// Opens a screen, as an MDI child of the main window when bMdiChild is set; a child
        /// replaces the other open child screens, closed as it is shown (closed any earlier, the
        /// last web page screen shuts Mono's page engine down under a new one's page). With bModal
        /// the caller waits until the screen is closed: a child keeps the main window running
        /// meanwhile, any other screen is shown as a dialog.
        /// </summary>
        public static void funOpenForm(Form frm, bool bMdiChild, bool bModal)
        {
            if (!bMdiChild || Program.MdiObj == null)
            {
                if (bModal)
                    frm.ShowDialog();
                else
                    frm.Show();
                return;
            }
            frm.MdiParent = Program.MdiObj;
            frm.Show();
            setFormResize(frm);
            CloseAllForm(frm);
            frm.Activate();
            while (bModal && !frm.IsDisposed && frm.Visible)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Theme and icon of the main window, first thing in every screen's Load.
        /// </summary>
        public static void setFormInitilize(Form frm)
        {
            frm.BackColor = ThemsColors.tFormBkGround;
            if (Program.MdiObj != null && frm != Program.MdiObj)
                frm.Icon = Program.MdiObj.Icon;
        }

        /// <summary>
        /// Keeps an MDI child centred in the main window's client area, where funOpenForm shows it
        /// and when it is resized.
        /// </summary>
        public static void setFormResize(Form frm)
        {
            if (frm.MdiParent == null || frm.WindowState != FormWindowState.Normal)
                return;
            foreach (Control ctl in frm.MdiParent.Controls)
            {
                if (ctl is MdiClient)
                    frm.Location = new Point(Math.Max(0, (ctl.ClientSize.Width - frm.Width) / 2), Math.Max(0, (ctl.ClientSize.Height - frm.Height) / 2));
            }
        }

        /// <summary>
        /// Closes every open screen of the main window except frmKeep.
        /// </summary>
        public static void CloseAllForm(Form frmKeep)
        {
            if (Program.MdiObj == null)
                return;
            foreach (Form frm in Program.MdiObj.MdiChildren)
            {
                if (frm != frmKeep)
                    frm.Close();
            }
        }

        /// <summary>
        /// Master stays open; the audit menu needs a chosen client, the transaction, e-filing and
        /// report menus a chosen client with a return of the selected period.
        /// </summary>
        public static void EnableMasterTransaction(clsDBConnection obcon)
        {
            if (Program.MdiObj == null)
                return;
            bool bClient = obcon.setDataSetParam("Select nCodeNo from tblClientMaster where nCodeNo = ?", "tblClientMaster", vCodeNo).Rows.Count > 0;
            bool bPeriod = bClient && obcon.setDataSetParam("Select nReturnID from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", "tblReturnTaxPeriod", vCodeNo, nFyear, nPeriodID, nReturnId).Rows.Count > 0;
            Program.MdiObj.MnuMaster.Enabled = true;
            Program.MdiObj.MnuAudit.Enabled = bClient;
            Program.MdiObj.MnuTransaction.Enabled = bPeriod;
            Program.MdiObj.MnuEFiling.Enabled = bPeriod;
            Program.MdiObj.MnuReports.Enabled = bPeriod;
        }

        /// <summary>
        /// Empties the inputs inside a container: text boxes, combo selections and check boxes. A
        /// grid is left alone: the text box it edits a cell with is the cell's, not an input.
        /// </summary>
        public static void clearControls(Control container)
        {
            foreach (Control ctl in container.Controls)
            {
                if (ctl is KDKText || ctl is TextBoxBase)
                    ctl.Text = "";
                else if (ctl is ComboBox)
                {
                    ((ComboBox)ctl).SelectedIndex = -1;
                    if (((ComboBox)ctl).DropDownStyle != ComboBoxStyle.DropDownList)
                        ctl.Text = "";
                }
                else if (ctl is CheckBox)
                    ((CheckBox)ctl).Checked = false;
                else if (ctl.HasChildren && !(ctl is DataGridView))
                    clearControls(ctl);
            }
        }

        private const string cSignatoryStatus = "Proprietor|Partner|Managing Partner|Director|Managing Director|Karta|Trustee|Manager|Secretary|Authorised Signatory";

        /// <summary>
        /// Fills a combo with one of the program's fixed lists. The order matters where callers
        /// store the index: PERIOD follows FrmSetting.FillReturnPeriod, RETTYPE the nReturnType
        /// codes, YESNOID 0 = Yes.
        /// </summary>
        public static void fillCombo(ComboBox vCmb, string cListType)
        {
            string vItems = "";
            switch (cListType)
            {
                case "PERIOD": vItems = "Monthly|Half Yearly|Quarterly|Annual"; break;
                case "YESNOID": vItems = "Yes|No"; break;
                case "RETTYPE": vItems = "Original|Revised u/s 20(4)(a)|Fresh|Revised u/s 20(4)(b)|Revised u/s 20(4)(c)"; break;
                case "CHALLANTYPE": vItems = "Advance|Alongwith Original Return|With Fresh or Revised Return"; break;
                case "BANKNAME": vItems = "Alhabad Bank|Bank Of Baroda|Bank Of Maharastra|Canara Bank|Central Bank Of India|Corporation Bank|Dena Bank|I D B I Bank|Indian Bank|Indian Overseas Bank|Oriental bank of Commerce|Union Bank Of India|United Bank of India"; break;
                case "vDemoName": vItems = "Andaman and Nicobar Islands|Andhra Pradesh|Arunachal Pradesh|Assam|Bihar|Chandigarh|Chhattisgarh|Dadra and Nagar Haveli|Daman and Diu|Delhi|Goa|Gujarat|Haryana|Himachal Pradesh|Jammu and Kashmir|Jharkhand|Karnataka|Kerala|Lakshadweep|Madhya Pradesh|Maharashtra|Manipur|Meghalaya|Mizoram|Nagaland|Orissa|Puducherry|Punjab|Rajasthan|Sikkim|Tamil Nadu|Telangana|Tripura|Uttar Pradesh|Uttarakhand|West Bengal"; break;
                case "vCountryName": vItems = "India"; break;
                case "VStatusSignatory":
                case "VOwnerDesignation": vItems = cSignatoryStatus; break;
            }
            if (vItems == "")
                vCmb.Items.Clear();
            else
                LoadCombo(vCmb, vItems);
        }

        /// <summary>
        /// "" for a PAN of five letters, four digits and a letter (or for none), else the message.
        /// </summary>
        public static string validatPANNo(string cPAN)
        {
            if (cPAN == null || cPAN.Trim() == "")
                return "";
            if (!Regex.IsMatch(cPAN.Trim(), "^[A-Z]{5}[0-9]{4}[A-Z]$"))
                return "Invalid PAN No. A PAN has 10 characters: five letters, four digits and a letter, e.g. ABCDE1234F.";
            return "";
        }

        #endregion

        #region Grids

        public static void AddColumnText(DataGridView DG, string cCaption)
        {
            DataGridViewTextBoxColumn TB = new DataGridViewTextBoxColumn();
            TB.HeaderText = cCaption;
            DG.Columns.Add(TB);
        }

        /// <summary>
        /// nval limits only what the user can type.
        /// </summary>
        public static void AddColumnText(DataGridView DG, string cCaption, int nval)
        {
            DataGridViewTextBoxColumn TB = new DataGridViewTextBoxColumn();
            TB.HeaderText = cCaption;
            DG.Columns.Add(TB);
            TB.MaxInputLength = nval;
        }

        /// <summary>
        /// A combo column whose items are the "|"-separated list.
        /// </summary>
        public static void AddColumnCombo(DataGridView DG, string cCaption, string cItems)
        {
            DataGridViewComboBoxColumn CB = new DataGridViewComboBoxColumn();
            CB.HeaderText = cCaption;
            CB.Items.AddRange(cItems.Split('|'));
            DG.Columns.Add(CB);
        }

        /// <summary>
        /// A combo column showing cDisplay and storing cValue of the table's rows.
        /// </summary>
        public static void AddColumnCombo(DataGridView DG, string cCaption, DataTable dt, string cDisplay, string cValue)
        {
            DataGridViewComboBoxColumn CB = new DataGridViewComboBoxColumn();
            CB.HeaderText = cCaption;
            CB.DataSource = dt;
            CB.DisplayMember = cDisplay;
            CB.ValueMember = cValue;
            DG.Columns.Add(CB);
        }

        /// <summary>
        /// A button column named after its caption, the caption shown on every row.
        /// </summary>
        public static void AddColumnDelBtn(DataGridView DG, string cCaption)
        {
            DataGridViewButtonColumn btncol = new DataGridViewButtonColumn();
            btncol.Text = cCaption;
            btncol.HeaderText = cCaption;
            btncol.Name = cCaption;
            btncol.UseColumnTextForButtonValue = true;
            btncol.Width = 75;
            DG.Columns.Add(btncol);
        }

        public static void AddColumnChkBox(DataGridView DG, string cCaption)
        {
            DataGridViewCheckBoxColumn CB = new DataGridViewCheckBoxColumn();
            CB.HeaderText = cCaption;
            CB.Name = cCaption;
            DG.Columns.Add(CB);
        }

        public static void GridAlignmentCol(DataGridView dataGridView1, int vCol, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Aligns a row.
        /// </summary>
        public static void GridAlignment(DataGridView dataGridView1, int vRow, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Rows[vRow].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Beige marks a read-only column and white an editable one.
        /// </summary>
        public static void GrdReadOnlyCol(DataGridView dataGridView1, int vCol, bool vFlag)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = vFlag ? Color.Beige : Color.White;
            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }

        public static void GrdReadOnlyRow(DataGridView dataGridView1, int vRow, bool vFlag)
        {
            dataGridView1.Rows[vRow].DefaultCellStyle.BackColor = vFlag ? Color.Beige : Color.White;
            dataGridView1.Rows[vRow].ReadOnly = vFlag;
        }

        public static void GrdReadOnlyCell(DataGridView dataGridView1, int vRow, int vCol, bool vFlag)
        {
            dataGridView1.Rows[vRow].Cells[vCol].Style.BackColor = vFlag ? Color.Beige : Color.White;
            dataGridView1.Rows[vRow].Cells[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// Rows keep their order, so a serial column matches the row position.
        /// </summary>
        public static void SetNonSort(DataGridView dv)
        {
            for (int l = 0; l < dv.Columns.Count; l++)
                dv.Columns[l].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Bold Verdana 8 column headers with the given alignment.
        /// </summary>
        public static void SetFontBold(DataGridView dataGridView1, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 8, FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Numbers the rows 1, 2, ... in column vCol, the new-row placeholder too, so the row the
        /// user types into has its number.
        /// </summary>
        public static void SetReIndex(DataGridView dv, int vCol)
        {
            for (int i = 0; i < dv.Rows.Count; i++)
                dv[vCol, i].Value = i + 1;
        }

        #endregion

        #region Files and updates

        /// <summary>
        /// The errors sheet of an e-file workbook (first row as column names); null, after a
        /// message, when it can't be read.
        /// </summary>
        public static DataTable CheckeFileErrors(string veFilePath, string veSheet)
        {
            return new clsDBConnection().OpenExcelSheet(veFilePath, veSheet, "");
        }

        /// <summary>
        /// Zips the file cFileName of the folder vSourcePath into vZipFile, with a password when
        /// one is given.
        /// </summary>
        public static void ZipFiles(string vSourcePath, string vZipFile, string cPassword, string cFileName)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(vZipFile)))
            {
                if (!string.IsNullOrEmpty(cPassword))
                    zip.Password = cPassword;
                zip.SetLevel(9);
                zip.PutNextEntry(new ZipEntry(cFileName) { DateTime = DateTime.Now });
                using (FileStream fs = File.OpenRead(vSourcePath + cFileName))
                    fs.CopyTo(zip);
                zip.CloseEntry();
            }
        }

        /// <summary>
        /// The licence key stored with the user details ("" when none is stored).
        /// </summary>
        private static string StoredLicKey(clsDBConnection obcon)
        {
            DataTable dt = obcon.setDataSetParam("Select cLicKey from tblVATDBUserInfo where cProdName = ?", "tblVATDBUserInfo", "Bravetix e-MVAT");
            return (dt.Rows.Count > 0) ? Convert.ToString(dt.Rows[0]["cLicKey"]) : "";
        }

        /// <summary>
        /// The stored licence key handed to the registration dialog.
        /// </summary>
        private string UpdateArguments()
        {
            return StoredLicKey(new clsDBConnection());
        }

        /// <summary>
        /// The stored licence key, appended to the updater's "|"-separated arguments.
        /// </summary>
        public static string UpdateArguments2(string cProductName, clsDBConnection obcon)
        {
            string cKey = StoredLicKey(obcon);
            return "|" + (cKey == "" ? vLicKey : cKey);
        }

        /// <summary>
        /// Excel here is the in-process stand-in, so no Excel process is left to end.
        /// </summary>
        private static void KillExcelProcess()
        {
        }

        #endregion
    }
}
