/*
 * Fills a tax report template with Schedule 1 figures and then either shows it or appends it as
 * HTML to a running batch string. PrintSch1 opens the template and calls the table fillers in a
 * fixed order. Each filler reads rows for clsCommon.vCodeNo and clsCommon.nFyear from
 * tblTableData, tblTableRateData, tblSchReduction or tblAuditSpecify and writes them into numbered
 * tables of kd. Later fillers compute totals and differences by reading back cells that earlier
 * fillers wrote, so the document's cells are the only state passed between steps. In most tables,
 * columns 3 and 4 hold two amounts and column 5 holds column 4 minus column 3.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// All methods share the kd and od instances. Cells are written with kd.TableText(table, row,
    /// column, text) and read back with kd.GetSum(table, column, firstRow, lastRow).
    /// </summary>
    class ClsPrintSch1
    {

        #region        '===== Private Data Members =====

        clsDBConnection od = new clsDBConnection();
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        ClsRpt210 RPT210 = new ClsRpt210();
        /// <summary>
        /// Used only in PrintSch1, to call DynamicSetHeader and SetHeader on the same kd instance.
        /// </summary>
        FrmLetterHeadMaster FRMLHM = new FrmLetterHeadMaster();
        #endregion

        #region Functions
        /// <summary>
        /// Reads one cell back as a number by calling GetSum over the one-row range vRow..vRow of
        /// column vCol and parsing the result with val. The parameter order swaps here: GetTxt
        /// takes row then column, GetSum takes column then row.
        /// </summary>
        private double GetTxt(KDKWord.KDKWord kd1, int Tblid, int vRow, int vCol)
        {
            return val(Convert.ToString(kd1.GetSum(Tblid, vCol, vRow, vRow)));
        }
        /// <summary>
        /// Returns "0" when the leading number parsed by val is below zero; otherwise it returns
        /// the input string unchanged. For example, "-200" gives "0" and "350" gives "350".
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (val(vstr) < 0)
                return "0";
            else
                return vstr;
        }
        /// <summary>
        /// Parses the leading run of digits, '-' and '.' and ignores everything after the first
        /// other character. "12.5%" gives 12.5, "Rs 10" gives 0 because 'R' comes first, and ""
        /// gives 0.
        /// </summary>
        private double val(string vstr)
        {
            if (vstr == "")
            {
                // Only reached for the empty string, so this parses "0" and returns 0.
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string a = "";
                char[] b = vstr.ToCharArray();
                for (int i = 0; i <= (vstr.Length - 1); i++)
                {
                    // 48 to 57 are the ASCII codes for the digits, 45 is '-' and 46 is '.'.
                    if ((b[i] >= 48 && b[i] <= 57) || b[i] == 45 || b[i] == 46)
                    {
                        a = a + vstr.Substring(i, 1);
                    }
                    else
                    {
                        // At the first character outside that set, parsing stops. If nothing has
                        // been collected yet, "0" is parsed, so a string starting with a letter
                        // yields 0.
                        if (a == "")
                        {
                            return Convert.ToDouble("0" + a);
                        }
                        else
                        {
                            return Convert.ToDouble(a);
                        }
                    }
                }
                // Reached when every character was a digit, '-' or '.', so the whole string is
                // parsed.
                return Convert.ToDouble(a);
            }

        }
        /// <summary>
        /// With bReportFor704 set, the filled document is saved as HTML into clsCommon.bd1Kd and
        /// not shown. Otherwise it gets a letter-head header and is displayed.
        /// </summary>
        public void PrintSch1(bool bReportFor704)
        {
            if (bReportFor704)
            {
                // Lets queued window messages run before the template loads when this is part of
                // the 704 run.
                System.Windows.Forms.Application.DoEvents();
            }
            kd.SetReg(clsCommon.IsRegister.ToString());
            ClsPrintSchCommon objPrintCommon = new ClsPrintSchCommon();
            // The template must exist under Reports in the application's startup folder. Every
            // later table index refers to tables in this file.
            kd.FileOpen(System.Windows.Forms.Application.StartupPath + "\\Reports\\RevSch1.BRAVETIX");
            if (bReportFor704)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            //PrintTable
            PrintdataFromTblTable("NetTurnoverofSalesLiableSchedule1");
            //PrintSecondTable
            PrintdataFromTblRateData("TaxPayableSchedule1");
            // The order of these calls matters. PrintComputationOfTaxPayableSchedule1 copies table
            // 151 row 2 from PrintSchReduction1. It also reads table 100 row 7 from
            // PrintdataFromTblTable and table 102 row 1 from PrintdataFromTblRateData, so it must
            // run last.
            PrintTurnoverofPurchaseSchedule1("TurnoverofPurchaseSchedule1");
            // Hands kd to the shared helper, which fills table 105 from the Annex4Sch1 data for
            // Schedule1.
            objPrintCommon.PrintdataFromTblRateDataAnnexure1("Schedule1", "Annex4Sch1", 105, kd);
            PrintSchReduction1("cReduction");
            PrintComputationOfTaxPayableSchedule1("ComputationOfTaxPayableSchedule1");

            FRMLHM.DynamicSetHeader(kd, "1");
            if (bReportFor704)
            {
                // The HTML is saved only when the control holds text. It goes through
                // clsCommon.bdKd, is appended to clsCommon.bd1Kd, and bdKd is then reset to empty.
                if (kd.ctl.Text != "")
                {
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.HtmlFormat);
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    System.Windows.Forms.Application.DoEvents();
                }
                // The control is emptied whether or not anything was saved, and page numbering is
                // applied after that.
                kd.ctl.Text = "";
                kd.SetPageNo(TXTextControl.HeaderFooterType.AllPages, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
            }
            else
            {
                // Non-704 path: page numbering and the stored letter-head header are applied
                // before ShowWord displays the document.
                kd.SetPageNo(TXTextControl.HeaderFooterType.AllPages, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                FRMLHM.SetHeader(kd);
                kd.ShowWord();
            }
        }
        /// <summary>
        /// Looks up nTypeDealer for the current code, year and period and returns "Yes" only when
        /// it is 0. Convert.ToInt16 needs the query result to be a number.
        /// </summary>
        private string SchApplicable()
        {
            DataTable dttemp = new DataTable();
            string qry = "";
            qry = od.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod Where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID);
            if (Convert.ToInt16(qry) == 0)
            {
                return "Yes";
            }
            else
            {
                return "No";
            }
        }
        /// <summary>
        /// Fills table 100, rows 3 to 14. Columns 3 and 4 come from the tblTableData rows for
        /// GrdType, and the subtotal rows and column 5 are derived from cells already written.
        /// </summary>
        private void PrintdataFromTblTable(string GrdType)
        {
            printtbldatasub(1, 100, 3, GrdType);
            printtbldatasub(2, 100, 4, GrdType);

            // Row 5 holds row 3 minus row 4 in each amount column. For example, 10000 in row 3 and
            // 1500 in row 4 give 8500.
            kd.TableText(100, 5, 3, Convert.ToString(kd.GetSum(100, 3, 3, 3) - kd.GetSum(100, 3, 4, 4)));
            kd.TableText(100, 5, 4, Convert.ToString(kd.GetSum(100, 4, 3, 3) - kd.GetSum(100, 4, 4, 4)));
            printtbldatasub(3, 100, 6, GrdType);
            printtbldatasub(4, 100, 7, GrdType);
            printtbldatasub(5, 100, 8, GrdType);
            printtbldatasub(6, 100, 9, GrdType);
            printtbldatasub(7, 100, 10, GrdType);
            // The label in column 2 of row 11 is replaced for years after 2010. printtbldatasub
            // writes only columns 3 to 5, so the label stays.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(100, 11, 2, "Less:-Sales of taxable goods fully exempted u/s. 8 and u/s 41 other than sales under section 8(1) and covered in Box 1(g) above.");
            }
            // Data rows 17 and 15 go to printed rows 11 and 12, so printed row order does not
            // follow cRowID.
            printtbldatasub(17, 100, 11, GrdType);
            printtbldatasub(15, 100, 12, GrdType);


            // IIF(ISNULL(...)) makes the sum 0 when no audit rows match. nAmount feeds column 3
            // and nAmount2 feeds column 4.
            kd.TableText(100, 13, 3, od.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1'"));
            kd.TableText(100, 13, 4, od.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1'"));

            // Row 14 holds row 5 minus the sum of rows 6 to 13. For example, 8500 less a deduction
            // total of 2000 gives 6500.
            kd.TableText(100, 14, 3, Convert.ToString(kd.GetSum(100, 3, 5, 5) - kd.GetSum(100, 3, 6, 13)));
            kd.TableText(100, 14, 4, Convert.ToString(kd.GetSum(100, 4, 5, 5) - kd.GetSum(100, 4, 6, 13)));
            // Column 5 is recomputed for every row from 3 to 14. This also covers rows 5 and 14,
            // which printtbldatasub never fills.
            for (int i = 3; i <= 14; i++)
            {
                kd.TableText(100, i, 5, Convert.ToString(Program.val("" + kd.GetSum(100, 4, i, i)) - Program.val("" + kd.GetSum(100, 3, i, i))));
            }
        }
        /// <summary>
        /// Fills table 104, rows 2 to 16, in the same pattern as table 100: copied rows, a
        /// subtotal, a net figure and a difference column.
        /// </summary>
        private void PrintTurnoverofPurchaseSchedule1(string GrdType)
        {
            printtbldatasub(1, 104, 2, GrdType);
            printtbldatasub(2, 104, 3, GrdType);

            // Row 4 holds row 2 minus row 3 in columns 3 and 4.
            kd.TableText(104, 4, 3, Convert.ToString(kd.GetSum(104, 3, 2, 2) - kd.GetSum(104, 3, 3, 3)));
            kd.TableText(104, 4, 4, Convert.ToString(kd.GetSum(104, 4, 2, 2) - kd.GetSum(104, 4, 3, 3)));
            printtbldatasub(4, 104, 5, GrdType);
            // Data rows 5 and 6 land in printed rows 7 and 6, so they appear in swapped order.
            printtbldatasub(5, 104, 7, GrdType);
            printtbldatasub(6, 104, 6, GrdType);
            printtbldatasub(7, 104, 8, GrdType);
            printtbldatasub(8, 104, 9, GrdType);
            printtbldatasub(9, 104, 10, GrdType);
            printtbldatasub(10, 104, 11, GrdType);

            // Data row 14 is printed at row 12, ahead of data rows 11 to 13 in rows 13 to 15.
            printtbldatasub(14, 104, 12, GrdType);
            printtbldatasub(11, 104, 13, GrdType);
            printtbldatasub(12, 104, 14, GrdType);
            printtbldatasub(13, 104, 15, GrdType);

            // For years after 2010, only the column 2 label of row 13 changes. Its amounts written
            // just above are kept.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(104, 13, 2, "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 but not covered under section 8(1).".ToString());
            }

            // Row 16 holds row 4 minus the sum of rows 5 to 15. For example, 9000 less 2500 gives
            // 6500.
            kd.TableText(104, 16, 3, Convert.ToString(kd.GetSum(104, 3, 4, 4) - kd.GetSum(104, 3, 5, 15)));
            kd.TableText(104, 16, 4, Convert.ToString(kd.GetSum(104, 4, 4, 4) - kd.GetSum(104, 4, 5, 15)));
            // Column 5 holds column 4 minus column 3 for every row from 2 to 16, including the
            // derived rows 4 and 16.
            for (int i = 2; i <= 16; i++)
            {
                kd.TableText(104, i, 5, Convert.ToString(Program.val("" + kd.GetSum(104, 4, i, i)) - Program.val("" + kd.GetSum(104, 3, i, i))));
            }
        }
        /// <summary>
        /// Copies the four tblSchReduction rows for GrdType into tables 150, 106 and 151. It then
        /// builds table 151 row 2 as a balance across all three tables. Each query reads one
        /// amount, and an empty result leaves that cell with whatever ExecuteResult returns.
        /// </summary>
        private void PrintSchReduction1(string GrdType)
        {
            // cRowID 1 fills columns 3 to 6 of table 150 row 1, taking cAmt1 to cAmt4 in order.
            kd.TableText(150, 1, 3, od.ExecuteResult("select cAmt1 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='1'"));
            kd.TableText(150, 1, 4, od.ExecuteResult("select cAmt2 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='1'"));
            kd.TableText(150, 1, 5, od.ExecuteResult("select cAmt3 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='1'"));
            kd.TableText(150, 1, 6, od.ExecuteResult("select cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='1'"));
            // Column 7 holds column 6 minus column 4, that is cAmt4 minus cAmt2.
            kd.TableText(150, 1, 7, Convert.ToString(Program.val("" + kd.GetSum(150, 6, 1, 1)) - Program.val("" + kd.GetSum(150, 4, 1, 1))));

            // cRowID 2 and 3 fill table 106 rows 1 and 2 one column further left, in columns 2 to
            // 5. Its difference therefore sits in column 6 and is column 5 minus column 3, the
            // same cAmt4 minus cAmt2.
            kd.TableText(106, 1, 2, od.ExecuteResult("select cAmt1 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='2'"));
            kd.TableText(106, 1, 3, od.ExecuteResult("select cAmt2 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='2'"));
            kd.TableText(106, 1, 4, od.ExecuteResult("select cAmt3 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='2'"));
            kd.TableText(106, 1, 5, od.ExecuteResult("select cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='2'"));
            kd.TableText(106, 1, 6, Convert.ToString(Program.val("" + kd.GetSum(106, 5, 1, 1)) - Program.val("" + kd.GetSum(106, 3, 1, 1))));

            kd.TableText(106, 2, 2, od.ExecuteResult("select cAmt1 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='3'"));
            kd.TableText(106, 2, 3, od.ExecuteResult("select cAmt2 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='3'"));
            kd.TableText(106, 2, 4, od.ExecuteResult("select cAmt3 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='3'"));
            kd.TableText(106, 2, 5, od.ExecuteResult("select cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='3'"));
            kd.TableText(106, 2, 6, Convert.ToString(Program.val("" + kd.GetSum(106, 5, 2, 2)) - Program.val("" + kd.GetSum(106, 3, 2, 2))));

            // cRowID 4 fills table 151 row 1 in the same layout as table 150.
            kd.TableText(151, 1, 3, od.ExecuteResult("select cAmt1 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='4'"));
            kd.TableText(151, 1, 4, od.ExecuteResult("select cAmt2 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='4'"));
            kd.TableText(151, 1, 5, od.ExecuteResult("select cAmt3 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='4'"));
            kd.TableText(151, 1, 6, od.ExecuteResult("select cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='4'"));
            kd.TableText(151, 1, 7, Convert.ToString(Program.val("" + kd.GetSum(151, 6, 1, 1)) - Program.val("" + kd.GetSum(151, 4, 1, 1))));

            // For each column c from 3 to 7, row 2 holds table 150 column c minus the sum of table
            // 106 column c-1 (rows 1 and 2) and table 151 column c (row 1). For example, 1000 -
            // (100 + 50 + 200) gives 650.
            kd.TableText(151, 2, 3, Convert.ToString(kd.GetSum(150, 3, 1, 1) - (kd.GetSum(106, 2, 1, 1) + kd.GetSum(106, 2, 2, 2) + kd.GetSum(151, 3, 1, 1))));
            kd.TableText(151, 2, 4, Convert.ToString(kd.GetSum(150, 4, 1, 1) - (kd.GetSum(106, 3, 1, 1) + kd.GetSum(106, 3, 2, 2) + kd.GetSum(151, 4, 1, 1))));
            kd.TableText(151, 2, 5, Convert.ToString(kd.GetSum(150, 5, 1, 1) - (kd.GetSum(106, 4, 1, 1) + kd.GetSum(106, 4, 2, 2) + kd.GetSum(151, 5, 1, 1))));
            kd.TableText(151, 2, 6, Convert.ToString(kd.GetSum(150, 6, 1, 1) - (kd.GetSum(106, 5, 1, 1) + kd.GetSum(106, 5, 2, 2) + kd.GetSum(151, 6, 1, 1))));
            kd.TableText(151, 2, 7, Convert.ToString(kd.GetSum(150, 7, 1, 1) - (kd.GetSum(106, 6, 1, 1) + kd.GetSum(106, 6, 2, 2) + kd.GetSum(151, 7, 1, 1))));
        }

        /// <summary>
        /// Fills tables 107, 108, 109 and 103 of the computation section. It mixes copied data
        /// rows, values from the shared helpers and sums read back from cells written earlier in
        /// this method and by the other fillers.
        /// </summary>
        private void PrintComputationOfTaxPayableSchedule1(string GrdType)
        {
            ClsPrintSchCommon objPrintCommon = new ClsPrintSchCommon();
            double qryAmt = 0;
            double qryAmt2 = 0;
            // qryAmt and qryAmt2 start at 0 and are passed by ref here and to both later
            // PointP1value calls.
            objPrintCommon.NetTaxPayable4Aa(ref qryAmt, ref qryAmt2, "Schedule1");

            // Row 2 of table 107 copies columns 4, 6 and 7 of the table 151 balance row into
            // columns 3, 4 and 5.
            kd.TableText(107, 2, 3, Convert.ToString(kd.GetSum(151, 4, 2, 2)));
            kd.TableText(107, 2, 4, Convert.ToString(kd.GetSum(151, 6, 2, 2)));
            kd.TableText(107, 2, 5, Convert.ToString(kd.GetSum(151, 7, 2, 2)));

            printtbldatasub(3, 107, 3, GrdType);
            printtbldatasub(4, 107, 4, GrdType);
            printtbldatasub(5, 107, 5, GrdType);
            printtbldatasub(6, 107, 6, GrdType);


            // The ?? "" hands Program.val an empty string when ExecuteResult returns null.
            var FirstYearAmt = Program.val(od.ExecuteResult("Select  IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as `nAmount` from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1'") ?? "");
            var SecondYearAmt = Program.val(od.ExecuteResult("Select  IIF(ISNULL(SUM(nAmount2)),0,SUM(nAmount2)) as `nAmount` from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1'") ?? "");
            var FirstTaxTOTaxLiability = Program.val(od.ExecuteResult("Select  cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='7'") ?? "");
            var SecondTaxTOTaxLiability = Program.val(od.ExecuteResult("Select  cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='7'") ?? "");

            var FirstTaxableImports = Program.val(od.ExecuteResult("Select  cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='9'") ?? "");
            var SecondTaxableImports = Program.val(od.ExecuteResult("Select  cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='9'") ?? "");


            // Row 7 adds the tblAuditSpecify sums to the tblTableData row 7 amounts: the first
            // pair in column 3 and the second pair in column 4.
            kd.TableText(107, 7, 3, Convert.ToString(FirstYearAmt + FirstTaxTOTaxLiability));
            kd.TableText(107, 7, 4, Convert.ToString(SecondYearAmt + SecondTaxTOTaxLiability));

            // Row 8 totals rows 2 to 7. It must come after row 7 is written.
            kd.TableText(107, 8, 3, Convert.ToString(kd.GetSum(107, 3, 2, 7)));
            kd.TableText(107, 8, 4, Convert.ToString(kd.GetSum(107, 4, 2, 7)));
            for (int i = 2; i <= 8; i++)
            {
                kd.TableText(107, i, 5, Convert.ToString(Program.val("" + kd.GetSum(107, 4, i, i)) - Program.val("" + kd.GetSum(107, 3, i, i))));
            }

            // Row 1 of table 108 shows qryAmt and qryAmt2 as they stand after this call.
            objPrintCommon.PointP1value("TaxPayableSchedule1", ref qryAmt, ref qryAmt2);
            // Row 2 takes the tblTableData row 9 amounts read above, with column 5 as the second
            // minus the first.
            kd.TableText(108, 2, 3, Convert.ToString(FirstTaxableImports));
            kd.TableText(108, 2, 4, Convert.ToString(SecondTaxableImports));
            kd.TableText(108, 2, 5, Convert.ToString(Program.val("" + SecondTaxableImports) - Program.val("" + FirstTaxableImports)));
            // Row 1 takes the PointP1value amounts, and its column 5 gets qryAmt2 - qryAmt.
            kd.TableText(108, 1, 3, Convert.ToString(qryAmt));
            kd.TableText(108, 1, 4, Convert.ToString(qryAmt2));
            kd.TableText(108, 1, 5, Convert.ToString(Program.val("" + qryAmt2) - Program.val("" + qryAmt)));

            // Rows 3 to 7 come from data rows 14, 10, 11, 12 and 15.
            printtbldatasub(14, 108, 3, GrdType);
            printtbldatasub(10, 108, 4, GrdType);
            printtbldatasub(11, 108, 5, GrdType);
            printtbldatasub(12, 108, 6, GrdType);
            printtbldatasub(15, 108, 7, GrdType);

            // The values left by this second call are the ones subtracted in row 7 below.
            objPrintCommon.PointP1value("TaxPayableSchedule1", ref qryAmt, ref qryAmt2);
            double OTTOT5 = 0, OTTOT6 = 0;

            // Fetches the two amounts for row 4 of NetTurnoverofSalesLiableSchedule1 through the
            // shared helper.
            objPrintCommon.ValueFromTblTableData("4", "NetTurnoverofSalesLiableSchedule1", ref OTTOT5, ref OTTOT6);
            double MainCfwdloss = 0;
            double MainCfwdAits = 0;
            MainCfwdloss = Program.val(od.ExecuteResult("Select  cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='16'") ?? "");
            MainCfwdAits = Program.val(od.ExecuteResult("Select  cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid='16'") ?? "");
            // Row 7 columns 3 and 4 are rewritten as the sales amount less qryAmt or qryAmt2,
            // passed through clsCommon.CheckNegative. This replaces what data row 15 put there,
            // and column 5 is then recomputed from the new cells.
            kd.TableText(108, 7, 3, Convert.ToString(clsCommon.CheckNegative(OTTOT5 - qryAmt)));
            kd.TableText(108, 7, 4, Convert.ToString(clsCommon.CheckNegative(OTTOT6 - qryAmt2)));

            kd.TableText(108, 7, 5, Convert.ToString(kd.GetSum(108, 4, 7, 7) - kd.GetSum(108, 3, 7, 7)));
            // Row 8 carries the tblTableData row 16 amounts, and its difference is computed
            // directly from the two values.
            kd.TableText(108, 8, 3, Convert.ToString(MainCfwdloss));
            kd.TableText(108, 8, 4, Convert.ToString(MainCfwdAits));
            kd.TableText(108, 8, 5, Convert.ToString(MainCfwdAits - MainCfwdloss));
            // Row 9 totals rows 1 to 7 only, so the row 8 amounts are not included. For example,
            // rows 1 to 7 summing to 4000 give 4000 whatever row 8 holds.
            kd.TableText(108, 9, 3, Convert.ToString(kd.GetSum(108, 3, 1, 7)));
            kd.TableText(108, 9, 4, Convert.ToString(kd.GetSum(108, 4, 1, 7)));
            kd.TableText(108, 9, 5, Convert.ToString(kd.GetSum(108, 4, 9, 9) - kd.GetSum(108, 3, 9, 9)));


            // Table 109 row 2 repeats the table 108 rows 1 to 7 total, and row 3 repeats the table
            // 107 rows 2 to 7 total.
            kd.TableText(109, 2, 3, Convert.ToString(kd.GetSum(108, 3, 1, 7)));
            kd.TableText(109, 2, 4, Convert.ToString(kd.GetSum(108, 4, 1, 7)));
            // GetTxt reads back the cells just written, so column 5 is always column 4 minus
            // column 3 of the same row.
            kd.TableText(109, 2, 5, Convert.ToString(GetTxt(kd, 109, 2, 4) - GetTxt(kd, 109, 2, 3)));
            kd.TableText(109, 3, 3, Convert.ToString(kd.GetSum(107, 3, 2, 7)));
            kd.TableText(109, 3, 4, Convert.ToString(kd.GetSum(107, 4, 2, 7)));
            kd.TableText(109, 3, 5, Convert.ToString(GetTxt(kd, 109, 3, 4) - GetTxt(kd, 109, 3, 3)));
            // Row 4 holds row 2 minus row 3 and row 5 holds row 3 minus row 2, each passed through
            // clsCommon.CheckNegative.
            kd.TableText(109, 4, 3, Convert.ToString(clsCommon.CheckNegative(kd.GetSum(109, 3, 2, 2) - kd.GetSum(109, 3, 3, 3))));
            kd.TableText(109, 4, 4, Convert.ToString(clsCommon.CheckNegative(kd.GetSum(109, 4, 2, 2) - kd.GetSum(109, 4, 3, 3))));
            kd.TableText(109, 4, 5, Convert.ToString(GetTxt(kd, 109, 4, 4) - GetTxt(kd, 109, 4, 3)));
            kd.TableText(109, 5, 3, Convert.ToString(clsCommon.CheckNegative(kd.GetSum(109, 3, 3, 3) - kd.GetSum(109, 3, 2, 2))));
            kd.TableText(109, 5, 4, Convert.ToString(clsCommon.CheckNegative(kd.GetSum(109, 4, 3, 3) - kd.GetSum(109, 4, 2, 2))));
            kd.TableText(109, 5, 5, Convert.ToString(GetTxt(kd, 109, 5, 4) - GetTxt(kd, 109, 5, 3)));
            // Table 103 row 2: column 1 is table 100 row 7 column 3 minus table 102 row 1 column
            // 3, and column 2 uses table 100 column 4 against table 102 column 5. ChkNegative
            // prints "0" for a negative result; for example, 5000 - 5200 gives "0".
            kd.TableText(103, 2, 1, ChkNegative(Convert.ToString(kd.GetSum(100, 3, 7, 7) - kd.GetSum(102, 3, 1, 1))));
            kd.TableText(103, 2, 2, ChkNegative(Convert.ToString(kd.GetSum(100, 4, 7, 7) - kd.GetSum(102, 5, 1, 1))));

            // Column 3 holds column 2 minus column 1 of the same row, again turned into "0" when
            // negative.
            kd.TableText(103, 2, 3, ChkNegative(Convert.ToString(kd.GetSum(103, 2, 2, 2) - kd.GetSum(103, 1, 2, 2))));
        }
        /// <summary>
        /// Copies cAmt1 and cAmt2 of tblTableData row vTblRowid into columns 3 and 4 of row vRowID
        /// in table vTblid, and writes cAmt2 minus cAmt1 to column 5.
        /// </summary>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable mdDataTable = new DataTable();
            string qry = "";
            // Only the first matching row is used if several share the same cRowID.
            mdDataTable = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'", "tblTableData");
            // With no matching row, the three cells keep whatever the template held.
            if (mdDataTable.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                // For example, cAmt1 "1500" and cAmt2 "1800" put "300" in column 5.
                qry = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt1"]));
                kd.TableText(vTblid, vRowID, 5, qry);
            }
        }
        /// <summary>
        /// Fills table 101 with one row per tax rate and puts totals for all rates on the last row
        /// of table 102. Rates 25, 20, 12.5, 4 and 1 have fixed rows 2 to 6, and any other rate is
        /// appended as a new row.
        /// </summary>
        private void PrintdataFromTblRateData(string GrdType)
        {
            DataTable mdDataTable = new DataTable();
            string qry = "";
            string difference = "";
            // Rate 12.5 goes to row 4, 4 to row 5, 25 to row 2, 20 to row 3 and 1 to row 6. For
            // each, only the first matching record is used.
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            mdDataTable = od.setDataSet(qry, "tblTableData");
            if (mdDataTable.Rows.Count > 0)
            {
                kd.TableText(101, 4, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(101, 4, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                kd.TableText(101, 4, 5, mdDataTable.Rows[0]["cAmt3"].ToString());
                // Column 6 shows cAmt4 and column 7 shows cAmt4 minus cAmt2. For example, 900 and
                // 800 give 100.
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]));
                kd.TableText(101, 4, 6, mdDataTable.Rows[0]["cAmt4"].ToString());
                kd.TableText(101, 4, 7, difference);
            }
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            mdDataTable = od.setDataSet(qry, "tblTableData");
            if (mdDataTable.Rows.Count > 0)
            {
                kd.TableText(101, 5, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(101, 5, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                kd.TableText(101, 5, 5, mdDataTable.Rows[0]["cAmt3"].ToString());
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]));
                kd.TableText(101, 5, 6, mdDataTable.Rows[0]["cAmt4"].ToString());
                kd.TableText(101, 5, 7, difference);
            }
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=25";
            mdDataTable = od.setDataSet(qry, "tblTableData");
            if (mdDataTable.Rows.Count > 0)
            {
                kd.TableText(101, 2, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(101, 2, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                kd.TableText(101, 2, 5, mdDataTable.Rows[0]["cAmt3"].ToString());
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]));
                kd.TableText(101, 2, 6, mdDataTable.Rows[0]["cAmt4"].ToString());
                kd.TableText(101, 2, 7, difference);
            }
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=20";
            mdDataTable = od.setDataSet(qry, "tblTableData");
            if (mdDataTable.Rows.Count > 0)
            {
                kd.TableText(101, 3, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(101, 3, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                kd.TableText(101, 3, 5, mdDataTable.Rows[0]["cAmt3"].ToString());
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]));
                kd.TableText(101, 3, 6, mdDataTable.Rows[0]["cAmt4"].ToString());
                kd.TableText(101, 3, 7, difference);
            }
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=1";
            mdDataTable = od.setDataSet(qry, "tblTableData");
            if (mdDataTable.Rows.Count > 0)
            {
                kd.TableText(101, 6, 3, mdDataTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(101, 6, 4, mdDataTable.Rows[0]["cAmt2"].ToString());
                kd.TableText(101, 6, 5, mdDataTable.Rows[0]["cAmt3"].ToString());
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[0]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[0]["cAmt2"]));
                kd.TableText(101, 6, 6, mdDataTable.Rows[0]["cAmt4"].ToString());
                kd.TableText(101, 6, 7, difference);
            }
            // Every rate outside the five fixed ones is appended in query order.
            qry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>12.5 and cRate<>1 and cRate<>20 and cRate<>25";
            mdDataTable = od.setDataSet(qry, "tblTableRateData");
            for (int i = 0; i < mdDataTable.Rows.Count; i++)
            {
                // Places the selection at the last row's column 7 cell so that Rows.Add with After
                // inserts the new row below the current last row.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(kd.ctl.Tables.GetItem(101).Rows.Count, 7).Start; ;
                kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                // Rows are written at i + 7 and numbered i + 3, so the first extra rate lands in
                // row 7 and is numbered 3, after the fixed rows 2 to 6.
                kd.TableText(101, i + 7, 1, (i + 3).ToString());
                // The rate goes through val and "0.00", so a cRate of 5 prints as "5.00%".
                kd.TableText(101, i + 7, 2, (val(Convert.ToString(mdDataTable.Rows[i]["cRate"])).ToString("0.00") + "%"));
                kd.TableText(101, i + 7, 3, mdDataTable.Rows[i]["cAmt1"].ToString());
                kd.TableText(101, i + 7, 4, mdDataTable.Rows[i]["cAmt2"].ToString());
                kd.TableText(101, i + 7, 5, mdDataTable.Rows[i]["cAmt3"].ToString());
                difference = Convert.ToString(Convert.ToDouble(mdDataTable.Rows[i]["cAmt4"]) - Convert.ToDouble(mdDataTable.Rows[i]["cAmt2"]));
                kd.TableText(101, i + 7, 6, mdDataTable.Rows[i]["cAmt4"].ToString());
                kd.TableText(101, i + 7, 7, difference);
            }
            // The totals cover every rate for GrdType, fixed and extra alike, and diff is the
            // summed cAmt4 minus the summed cAmt2.
            qry = "select sum(camt1)as amt1,sum(camt2) as amt2,sum(camt3)as amt3,sum(camt4)as amt4,sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            mdDataTable = od.setDataSet(qry, "tblTableRateData");
            // An aggregate query without GROUP BY returns one row even when nothing matches, so
            // this block runs whenever the query succeeds.
            if (mdDataTable.Rows.Count > 0)
            {
                // Writes into the last row of table 102 as counted at the moment of each call.
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 1, "Total");
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 2, Convert.ToString(mdDataTable.Rows[0][0]));
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 3, Convert.ToString(mdDataTable.Rows[0][1]));
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 4, Convert.ToString(mdDataTable.Rows[0][2]));
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 5, Convert.ToString(mdDataTable.Rows[0][3]));
                kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 6, Convert.ToString(mdDataTable.Rows[0]["diff"]));

            }
        }
        #endregion

    }
}
