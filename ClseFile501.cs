/*
 * Builds a filled-in Form 501 Excel workbook from a template file and the client's database
 * records, then runs a macro inside the workbook and saves the result over the template path.
 * EFile501 drives the whole export: it opens Excel, creates a workbook from the template, and
 * calls the five sheet fillers in a fixed order, each writing to its own worksheet index (2 to 6)
 * on the shared workbook. Each filler runs its own queries through the shared clsDBConnection,
 * filtered by the selection values held in static clsCommon fields. The macro runs only after
 * every sheet is filled. The copy is then saved, and Excel is closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Data.OleDb;
using System.Reflection;

namespace ValraNex
{
    /// <summary>
    /// Holds no fields, so every call depends only on the template, the database and the current
    /// clsCommon selection values. The fillers do not depend on each other's output, but EFile501
    /// must call them on a workbook whose sheet order matches the template.
    /// </summary>
    class ClseFile501
    {
        /// <summary>
        /// Joins address parts with ", " and skips blank parts. For example, "" then "12" gives
        /// "12", and "12" then "Rose Apartments" gives "12, Rose Apartments". Trim is used only for
        /// the emptiness test, so the returned text keeps its original spacing. A whitespace-only
        /// oldValue is replaced by newValue instead of being joined to it.
        /// </summary>
        private string GetAddressValue(string oldValue, string newValue)
        {
            if (newValue.Trim().Length == 0)
                return oldValue;
            else if (oldValue.Trim().Length > 0)
                return oldValue + ", " + newValue;
            else
                return newValue;
        }

        /// <summary>
        /// Creates the workbook from the template at cSavePath and fills sheets 2 to 6. It then
        /// runs the workbook's Form_501.cmdForm501_Click macro, writes the result back to
        /// cSavePath, and quits Excel. The status label's earlier text is restored only when every
        /// step succeeds.
        /// </summary>
        public void EFile501(string cSavePath, ToolStripStatusLabel obj)
        {
            // Progress is stopped before the macro runs, so any dialog the macro shows is not
            // covered by the progress display. A failure anywhere stops the progress and closes
            // Excel before the error is passed on.
            clsProgress.startProgress();
            // These start as null outside the try block, so the catch can hand whatever was
            // created to clsCommon.DisposeExcelInstance even if the failure came before or during
            // workbook creation.
            Microsoft.Office.Interop.Excel.Application xlapp = null;
            Microsoft.Office.Interop.Excel.Workbook xBook = null;
            try
            {
            string _Str = obj.Text;

            obj.Text = "File Opening...";
            Program.MdiObj.Refresh();

            clsDBConnection obcon = new clsDBConnection();

            //Create New Workbook
            xlapp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // Workbooks.Add with a path uses that file as a template, so the new workbook is an
            // unsaved copy and the template file is not locked while the sheets are filled.
            xBook = xlapp.Workbooks.Add(cSavePath);

            obj.Text = "Creating Form 501...";
            Program.MdiObj.Refresh();
            // Each status text is set just before the following call. Refresh repaints the main
            // window so the label changes while the long-running Excel work blocks the UI thread.
            EFile501Form501(xBook, obcon);

            obj.Text = "Creating Form 501...";
            Program.MdiObj.Refresh();
            EFile501AnnexureA(xBook, obcon);

            obj.Text = "Creating Annexure A...";
            Program.MdiObj.Refresh();
            EFile501AnnexureB(xBook, obcon);

            obj.Text = "Creating Annexure B...";
            Program.MdiObj.Refresh();
            EFile501AnnexureC(xBook, obcon);

            obj.Text = "Creating Annexure C...";
            Program.MdiObj.Refresh();
            EFile501AnnexureD(xBook, obcon);

            obj.Text = "Saving...";
            Program.MdiObj.Refresh();

            clsProgress.stopProgress();

            // Application.Run accepts the macro name plus thirty optional arguments. Missing.Value
            // fills every slot so that no arguments are passed to the macro.
            xlapp.Run("Form_501.cmdForm501_Click", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            xlapp.Visible = true;

            // SaveCopyAs writes the workbook, now filled and changed by the macro, to the same
            // path the template came from, replacing that file.
            xBook.SaveCopyAs(cSavePath);

            // The workbook is closed with SaveChanges false because the copy has already been
            // written. A second save here would prompt for a name for the unsaved template-based
            // workbook.
            xBook.Close(false, cSavePath, Type.Missing);
            xlapp.Quit();
            xlapp = null;

            obj.Text = _Str;
            }
            catch
            {
                clsProgress.stopProgress();
                clsCommon.DisposeExcelInstance(xlapp, xBook);
                throw;
            }
        }

        /// <summary>
        /// Fills the main Form 501 sheet (worksheet 2). It reads the client master, the tax-period
        /// record, the tbl501 header row with its linked bank and signatory rows, and the tbl501sub
        /// detail rows. If the client master has no row for clsCommon.vCodeNo, the method returns
        /// before writing anything, but EFile501 still goes on to the annexures.
        /// </summary>
        public void EFile501Form501(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            DataTable _DtTable = new DataTable();
            DataTable _Dt = new DataTable();
            DataTable _DtBank = new DataTable();

            // 501 Worksheets
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];

            //Client Master
            _DtTable = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");

            if (_DtTable.Rows.Count == 0)
                return;

            xSheet.Cells[14, 6] = _DtTable.Rows[0]["cClientName"].ToString();
            // The same TIN is written twice, with "V" appended in one cell and "C" in the other,
            // to fill the two TIN fields on the form.
            xSheet.Cells[15, 6] = _DtTable.Rows[0]["cTINNO"].ToString() + "V";
            // An empty or null registration date leaves the cell blank. Any other value must
            // convert to a date, or Convert.ToDateTime throws, and the export fails through
            // EFile501's catch.
            xSheet.Cells[16, 4] = string.Concat(_DtTable.Rows[0]["cDateReg"]) == "" ? "" : Convert.ToDateTime(string.Concat(_DtTable.Rows[0]["cDateReg"])).ToString("dd/MM/yy");
            xSheet.Cells[17, 6] = _DtTable.Rows[0]["cTINNO"].ToString() + "C";

            string strAdd1 = "";
            // Address line one joins building number and building name, and line two joins street
            // and area, so blank parts leave no stray commas.
            strAdd1 = GetAddressValue(strAdd1, _DtTable.Rows[0]["cBldNo"].ToString()).ToString();
            strAdd1 = GetAddressValue(strAdd1, _DtTable.Rows[0]["cBldName"].ToString()).ToString();

            xSheet.Cells[22, 5] = strAdd1;

            strAdd1 = "";
            strAdd1 = GetAddressValue(strAdd1, _DtTable.Rows[0]["cStreet"].ToString()).ToString();
            strAdd1 = GetAddressValue(strAdd1, _DtTable.Rows[0]["cArea"].ToString()).ToString();

            xSheet.Cells[23, 5] = strAdd1;
            xSheet.Cells[24, 5] = _DtTable.Rows[0]["cCity"].ToString() ?? "";
            xSheet.Cells[25, 5] = _DtTable.Rows[0]["cPIN"].ToString() ?? "";
            xSheet.Cells[28, 5] = _DtTable.Rows[0]["cDistrict"].ToString() ?? "";
            xSheet.Cells[52, 4] = _DtTable.Rows[0]["cLocationSales"].ToString() ?? "";

            // The return period's start and end come from clsCommon rather than from the database.
            // Both must parse as dates for the export to continue.
            xSheet.Cells[34, 8] = Convert.ToDateTime(clsCommon.StartDateWithSlash() ?? "").ToString("dd/MM/yy");
            xSheet.Cells[34, 10] = Convert.ToDateTime(clsCommon.EndDateWithSlash() ?? "").ToString("dd/MM/yy");
            _Dt = obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod");
            // Return types not listed in the comment below leave the cell as the template has it.
            // If no tax-period row exists, the cell is skipped the same way.
            if (_Dt.Rows.Count > 0)
            {
               //0 original, 1 revised, 2, fresh, 3, Original Supp -Securities return, 4, Supp - revised return
               if ((_Dt.Rows[0]["nReturnType"].ToString() ?? "") == "0")
               {
                   xSheet.Cells[35, 8] = "Original";
               }
               else if ((_Dt.Rows[0]["nReturnType"].ToString() ?? "") == "1" || (_Dt.Rows[0]["nReturnType"].ToString() ?? "") == "3" || (_Dt.Rows[0]["nReturnType"].ToString() ?? "") == "4")
               {
                   xSheet.Cells[35, 8] = "Revised";
               }
               else if ((_Dt.Rows[0]["nReturnType"].ToString() ?? "") == "2")
               {
                   xSheet.Cells[35, 8] = "Fresh";
               }
            }

            //0 = Cash, 1 = Accrual, 2 = MIX , 3 = COMPOSITION

            if (clsCommon.vDealerType == 0)//Cash
            {
                // A composition dealer (3) or any other value writes no form name, so the cell
                // keeps its template content.
                xSheet.Cells[36, 8] = "Form 231";
            }
            else if (clsCommon.vDealerType == 1)//Accrual
            {
                xSheet.Cells[36, 8] = "Form 232";
            }
            else if (clsCommon.vDealerType == 2)//Mixed
            {
                xSheet.Cells[36, 8] = "Form 233";
            }

            //Basic Details
            _Dt = obcon.setDataSet("Select * from tbl501 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            // Every field below, including bank, signatory and today's date, is written only when
            // a tbl501 row exists for this client, year and return.
            if (_Dt.Rows.Count > 0)
            {
                // Exactly one of these five cells gets "YES" when nDealerType is 1, 2, 4, 0 or 5.
                // Any other value, such as 3, sets all five to "NO".
                xSheet.Cells[13, 3] = (_Dt.Rows[0]["nDealerType"].ToString() ?? "") == "1" ? "YES" : "NO";
                xSheet.Cells[13, 5] = (_Dt.Rows[0]["nDealerType"].ToString() ?? "") == "2" ? "YES" : "NO";
                xSheet.Cells[13, 6] = (_Dt.Rows[0]["nDealerType"].ToString() ?? "") == "4" ? "YES" : "NO";
                xSheet.Cells[13, 7] = (_Dt.Rows[0]["nDealerType"].ToString() ?? "") == "0" ? "YES" : "NO";
                xSheet.Cells[13, 9] = (_Dt.Rows[0]["nDealerType"].ToString() ?? "") == "5" ? "YES" : "NO";
                
                xSheet.Cells[16, 8] = string.Concat(_Dt.Rows[0]["cRCCDate"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cRCCDate"])).ToString("dd/MM/yy");

                //Enery Certificate No
                xSheet.Cells[18, 6] = _Dt.Rows[0]["cEnCerNo"].ToString() ?? "";
                //Certificate No
                xSheet.Cells[19, 6] = _Dt.Rows[0]["cCertificateNo"].ToString() ?? "";

                // A stored 1 writes "YES", a stored 0 writes "No", and anything else, including a
                // null value, clears the cell.
                if ((_Dt.Rows[0]["nISWhether"].ToString() ?? "") == "1")
                {
                    xSheet.Cells[44, 8] = "YES";
                }
                else if ((_Dt.Rows[0]["nISWhether"].ToString() ?? "") == "0")
                {
                    xSheet.Cells[44, 8] = "No";
                }
                else
                {
                    xSheet.Cells[44, 8] = "";
                }

                //Bank Master
                _DtBank = obcon.setDataSet("Select * from tblGeneralInfoBank where nCodeNo = " + clsCommon.vCodeNo + " and nID = " + (Program.val(_Dt.Rows[0]["cNameofBank"].ToString() ?? ""))+"", "DATA");
                // The bank row is found by the id read from the cNameofBank column through
                // Program.val. When no bank matches, the three bank cells keep their template
                // content.
                if (_DtBank.Rows.Count > 0)
                {
                    xSheet.Cells[30, 8] = string.Concat(_DtBank.Rows[0]["cBankName"]);
                    xSheet.Cells[31, 8] = string.Concat(_DtBank.Rows[0]["cBranchName"]);
                    xSheet.Cells[32, 8] = string.Concat(_DtBank.Rows[0]["cAcNo"]);
                }

               xSheet.Cells[37, 8] = string.Concat(_Dt.Rows[0]["cDateofFile"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cDateofFile"])).ToString("dd/MM/yy");
               xSheet.Cells[38, 8] = _Dt.Rows[0]["nAmoutRefund"].ToString() ?? "";

                xSheet.Cells[43, 7] = _Dt.Rows[0]["nTaxPaid"].ToString() ?? "";
                xSheet.Cells[43, 9] = _Dt.Rows[0]["nRefund"].ToString() ?? "";
                xSheet.Cells[46, 5] = _Dt.Rows[0]["cContackPerson"].ToString() ?? "";
                
                //Here "Authorized Signatory" is there but in excel it is Authorised Person.
                if((_Dt.Rows[0]["cDesignation"].ToString().ToUpper() ?? "") == "PROPRIETOR" || _Dt.Rows[0]["cDesignation"].ToString().ToUpper() == "PARTNER" || _Dt.Rows[0]["cDesignation"].ToString().ToUpper() == "DIRECTOR" || _Dt.Rows[0]["cDesignation"].ToString().ToUpper() == "AUTHORIZED PERSON")
                {
                    xSheet.Cells[47, 5] = _Dt.Rows[0]["cDesignation"].ToString() ?? "";
                }
                else if ((_Dt.Rows[0]["cDesignation"].ToString().ToUpper() ?? "") != "")
                {
                    xSheet.Cells[47, 5] = "Authorized Person";
                }
                else //Default Value
                {
                    xSheet.Cells[47, 5] = "";
                }

                xSheet.Cells[48, 5] = _Dt.Rows[0]["cMobile"].ToString() ?? "";
                xSheet.Cells[48, 9] = _Dt.Rows[0]["cPhone"].ToString() ?? "";


               // The query's iif renames the status 'Authorized Signatory' to 'Authorized Person'.
               // The case-sensitive comparison below then accepts it and writes it unchanged.
               _DtBank = obcon.setDataSet("Select cName,cEmail,cPhone,cMobile,iif(cStatus ='Authorized Signatory','Authorized Person',cStatus) as `cStatus` from tblSignatory where nCodeNo = " + clsCommon.vCodeNo + " and nId = " + (Program.val(_Dt.Rows[0]["nSignId"].ToString() ?? ""))+"", "DATA");
               if (_DtBank.Rows.Count > 0)
               {
                   xSheet.Cells[52, 8] = string.Concat(_DtBank.Rows[0]["cName"]);
                   xSheet.Cells[53, 4] = string.Concat(_DtBank.Rows[0]["cEmail"]);

                   //Here "Authorized Signatory" is there but in excel it is Authorised Person.
                   if ((_DtBank.Rows[0]["cStatus"].ToString() ?? "") == "Proprietor" || (_DtBank.Rows[0]["cStatus"].ToString() ?? "") == "Partner" || (_DtBank.Rows[0]["cStatus"].ToString() ?? "") == "Director" || (_DtBank.Rows[0]["cStatus"].ToString() ?? "") == "Authorized Person")
                   {
                       xSheet.Cells[53, 8] = _DtBank.Rows[0]["cStatus"].ToString() ?? "";
                   }
                   else //Default Value
                   {
                       xSheet.Cells[53, 8] = "Authorized Person";
                   }

                   xSheet.Cells[55, 4] = string.Concat(_DtBank.Rows[0]["cPhone"]);
                   xSheet.Cells[55, 8] = string.Concat(_DtBank.Rows[0]["cMobile"]);

               }

               DateTime thisDay = Convert.ToDateTime(System.DateTime.Now);
               // Today's date is assembled from two-digit day, month and year parts joined by
               // slashes. The result always uses "/" whatever the machine's date separator.
               string _Date = thisDay.Date.ToString("dd") + "/" + thisDay.Date.ToString("MM") + "/" + thisDay.Date.ToString("yy");
               xSheet.Cells[56, 4] = _Date ?? "";
            }

            // ISNULL turns the sum of no rows into 0, so a return without tbl501sub rows writes 0
            // instead of an empty cell.
            _Dt = obcon.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as `nAmount` from tbl501sub where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            if (_Dt.Rows.Count > 0)
            {
                xSheet.Cells[41, 10] = _Dt.Rows[0]["nAmount"].ToString() ?? "";
            }

            // The rows with the lowest and highest nID give the start and end of the refund
            // period. With no rows, both ids are 0, and the follow-up queries look for nid 0.
            double nMinID = Convert.ToDouble(obcon.ExecuteResult("select IIF(ISNULL(Min(nid)),0,Min(nID)) as `nId` from tbl501sub where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + ""));
            double nMaxID = Convert.ToDouble(obcon.ExecuteResult("select IIF(ISNULL(Max(nid)),0,Max(nID)) as `nId` from tbl501sub where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + ""));

            _Dt = obcon.setDataSet("Select cPeriod from tbl501sub where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + " and nid =" + nMinID + "", "DATA4");
            if (_Dt.Rows.Count > 0)
            {
                // The period start comes from cPeriod of the lowest-id row, and the period end
                // below comes from cPeriodTo of the highest-id row. Either cell is skipped if its
                // row is not found.
                xSheet.Cells[40, 8] = string.Concat(_Dt.Rows[0]["cPeriod"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriod"])).ToString("dd/MM/yy");
            }
            _Dt = obcon.setDataSet("Select cPeriodTo from tbl501sub where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + " and nid =" + nMaxID + "", "DATA5");
            if (_Dt.Rows.Count > 0)
            {
                xSheet.Cells[40, 10] = string.Concat(_Dt.Rows[0]["cPeriodTo"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriodTo"])).ToString("dd/MM/yy");
            }

            // For a financial year N, these cells read 01/04 of year N-1 and 31/03 of year N. Each
            // year is cut to its last two digits by Substring(2, 2), which needs a year of at
            // least three digits.
            xSheet.Cells[43, 5] = "01/04/" + (clsCommon.nFyear - 1).ToString().Substring(2, 2);
            xSheet.Cells[43, 6] = "31/03/" + ((clsCommon.nFyear - 1) + 1).ToString().Substring(2, 2);
        }

        /// <summary>
        /// Fills Annexure A (worksheet 3). The header period and other-local-tax amount come from
        /// the first tbl501AnnexA row, and each tbl501SubAnnexA row becomes one line from sheet row
        /// 11 down, numbered from 1.
        /// </summary>
        public void EFile501AnnexureA(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            DataTable _Dt = new DataTable();

            // 501 Worksheets
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[3];

            _Dt = obcon.setDataSet("select * from tbl501AnnexA where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            if (_Dt.Rows.Count > 0)
            {
                xSheet.Cells[4, 5] = string.Concat(_Dt.Rows[0]["cPeriodFrom"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriodFrom"])).ToString("dd/MM/yy");
                xSheet.Cells[4, 7] = string.Concat(_Dt.Rows[0]["cPeriodTo"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriodTo"])).ToString("dd/MM/yy");
                // The raw field value is assigned rather than a string, so Excel receives the
                // stored type as it is.
                xSheet.Cells[6, 8] = _Dt.Rows[0]["nOthLocalTax"];
            }

            _Dt = obcon.setDataSet("select * from tbl501SubAnnexA where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            for (int i = 0; i < _Dt.Rows.Count; i++)
            {
                xSheet.Cells[11 + i, 2] = i + 1;
                xSheet.Cells[11 + i, 3] = string.Concat(_Dt.Rows[i]["cTaxIno"]);
                // The invoice date is parsed with the current culture and formatted with the
                // invariant culture, so the slashes stay literal in the output.
                xSheet.Cells[11 + i, 4] = string.Concat(_Dt.Rows[i]["cTaxInoDt"])=="" ? "" : DateTime.Parse(string.Concat(_Dt.Rows[i]["cTaxInoDt"])).ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
                
                
                // A 12-character supplier TIN already ending in "V" (either case) is written as
                // stored. Any other non-empty TIN gets "V" appended, even one that already ends in
                // "v" but has another length. An empty TIN stays empty.
                if (_Dt.Rows[i]["cSuppTIN"].ToString().Length == 12)
                {
                    if (_Dt.Rows[i]["cSuppTIN"].ToString().Substring(11, 1).ToUpper() == "V")
                    {
                        xSheet.Cells[11 + i, 5] = string.Concat(_Dt.Rows[i]["cSuppTIN"]) == "" ? "" : string.Concat(_Dt.Rows[i]["cSuppTIN"]);
                    }
                    else
                    {
                        xSheet.Cells[11 + i, 5] = string.Concat(_Dt.Rows[i]["cSuppTIN"]) == "" ? "" : string.Concat(_Dt.Rows[i]["cSuppTIN"]) + "V";
                    }
                }
                else
                {
                    xSheet.Cells[11 + i, 5] = string.Concat(_Dt.Rows[i]["cSuppTIN"]) == "" ? "" : string.Concat(_Dt.Rows[i]["cSuppTIN"]) + "V";
                }

                xSheet.Cells[11 + i, 6] = string.Concat(_Dt.Rows[i]["nNetTaxAmt"]);
                xSheet.Cells[11 + i, 7] = string.Concat(_Dt.Rows[i]["nVATAmt"]);
                // The total column is the net taxable amount plus the VAT amount, each passed
                // through Program.val before adding.
                xSheet.Cells[11 + i, 8] = Program.val(string.Concat(_Dt.Rows[i]["nNetTaxAmt"])) + Program.val(string.Concat(_Dt.Rows[i]["nVATAmt"]));
            }
        }

        /// <summary>
        /// Fills Annexure B (worksheet 4) with the single cAppRefund value from the tbl501 header
        /// row. If no such row exists, the sheet is left as it is.
        /// </summary>
        public void EFile501AnnexureB(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            DataTable _DtTable = new DataTable();

            // 501 Worksheets
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[4];

            _DtTable = obcon.setDataSet("select * from tbl501 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            if (_DtTable.Rows.Count > 0)
            {
                xSheet.Cells[6, 7] = string.Concat(_DtTable.Rows[0]["cAppRefund"]);
            }
        }

        /// <summary>
        /// Fills Annexure C (worksheet 5). The period comes from tbl501AnnexA, and the rows are the
        /// tbl501SubAnnexCD entries whose cDecFormRec is 0, written from sheet row 8 down with
        /// serial numbers from 1.
        /// </summary>
        public void EFile501AnnexureC(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            DataTable _Dt = new DataTable();

            // 501 Worksheets
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[5];

            _Dt = obcon.setDataSet("select * from tbl501AnnexA where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            if (_Dt.Rows.Count > 0)
            {
                xSheet.Cells[3, 6] = string.Concat(_Dt.Rows[0]["cPeriodFrom"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriodFrom"])).ToString("dd/MM/yy");
                xSheet.Cells[3, 8] = string.Concat(_Dt.Rows[0]["cPeriodTo"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[0]["cPeriodTo"])).ToString("dd/MM/yy");
            }

            _Dt = obcon.setDataSet("select * from tbl501SubAnnexCD where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + " and cDecFormRec =0", "DATA");
            for (int i = 0; i < _Dt.Rows.Count; i++)
            {
                xSheet.Cells[8 + i, 2] = i + 1;
                xSheet.Cells[8 + i, 3] = string.Concat(_Dt.Rows[i]["cDealerName"]);
                // A non-empty CST TIN gets "C" appended. An empty one is written as an empty
                // string.
                xSheet.Cells[8 + i, 4] = string.Concat(_Dt.Rows[i]["cCSTTin"])=="" ? "" : string.Concat(_Dt.Rows[i]["cCSTTin"]) + "C";
                xSheet.Cells[8 + i, 5] = string.Concat(_Dt.Rows[i]["cDecForm"]);
                xSheet.Cells[8 + i, 6] = string.Concat(_Dt.Rows[i]["cInvNo"]);
                xSheet.Cells[8 + i, 7] = string.Concat(_Dt.Rows[i]["cInvDate"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[i]["cInvDate"])).ToString("dd/MM/yy");
                xSheet.Cells[8 + i, 8] = Program.val(string.Concat(_Dt.Rows[i]["nNetAmt"]));
                xSheet.Cells[8 + i, 9] = Program.val(string.Concat(_Dt.Rows[i]["nTaxableAmt"]));
                if (string.Concat(_Dt.Rows[i]["nRate"]) != "")
                {
                    // The rate cell is assigned the value of a cell in column 13, at row getRowID
                    // + 7. For example, rate 12.5 maps to 7 and reads row 14.
                    xSheet.Cells[8 + i, 10] = xSheet.Cells[getRowID(Convert.ToDouble(_Dt.Rows[i]["nRate"]).ToString()) + 7, 13];
                }
                xSheet.Cells[8 + i, 11] = Program.val(string.Concat(_Dt.Rows[i]["nAmountTax"]));
                xSheet.Cells[8 + i, 12] = Program.val(string.Concat(_Dt.Rows[i]["nDiffTaxLib"]));
            }
        }

        /// <summary>
        /// Maps a tax-rate string to a 1-based position in the rate list that EFile501AnnexureC
        /// reads from column 13. The listed rates map to 1 through 11 in ascending order. Any
        /// unlisted rate, such as "6", falls to the default 1 and so gets the same row as rate "1".
        /// </summary>
        private int getRowID(string rate)
        {
            switch (rate)
            {
                case "1":
                    return 1;
                case "2":
                    return 2;
                case "3":
                    return 3;
                case "4":
                    return 4;
                case "5":
                    return 5;
                case "8":
                    return 6;
                case "12.5":
                    return 7;
                case "20":
                    return 8;
                case "25":
                    return 9;
                case "28":
                    return 10;
                case "38":
                    return 11;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Fills Annexure D (worksheet 6) like Annexure C, but for tbl501SubAnnexCD rows whose
        /// cDecFormRec is 1. Writing starts at sheet row 9, and the declaration form number gets
        /// its own column, which shifts the later columns by one.
        /// </summary>
        public void EFile501AnnexureD(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            DataTable _Dt = new DataTable();

            // 501 Worksheets
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[6];

            _Dt = obcon.setDataSet("select * from tbl501AnnexA where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + "", "DATA");
            if (_Dt.Rows.Count > 0)
            {
                // Both period dates are parsed with the current culture and written with the
                // invariant culture. A non-empty value that cannot be parsed throws and ends the
                // export.
                xSheet.Cells[4, 5] = string.Concat(_Dt.Rows[0]["cPeriodFrom"]) == "" ? "" : DateTime.Parse(string.Concat(_Dt.Rows[0]["cPeriodFrom"])).ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
                xSheet.Cells[4, 7] = string.Concat(_Dt.Rows[0]["cPeriodTo"]) == "" ? "" : DateTime.Parse(string.Concat(_Dt.Rows[0]["cPeriodTo"])).ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
            }

            _Dt = obcon.setDataSet("select * from tbl501SubAnnexCD where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID =" + clsCommon.nReturnId + " and cDecFormRec =1", "DATA");
            for (int i = 0; i < _Dt.Rows.Count; i++)
            {
                xSheet.Cells[9 + i, 2] = i + 1;
                xSheet.Cells[9 + i, 3] = string.Concat(_Dt.Rows[i]["cDealerName"]);
                xSheet.Cells[9 + i, 4] = string.Concat(_Dt.Rows[i]["cCSTTin"]) == "" ? "" : string.Concat(_Dt.Rows[i]["cCSTTin"]) + "C";
                xSheet.Cells[9 + i, 5] = string.Concat(_Dt.Rows[i]["cDecForm"]);
                xSheet.Cells[9 + i, 6] = string.Concat(_Dt.Rows[i]["cDecFormNo"]);
                xSheet.Cells[9 + i, 7] = string.Concat(_Dt.Rows[i]["cInvNo"]);
                xSheet.Cells[9 + i, 8] = string.Concat(_Dt.Rows[i]["cInvDate"]) == "" ? "" : Convert.ToDateTime(string.Concat(_Dt.Rows[i]["cInvDate"])).ToString("dd/MM/yy");
                // Annexure D writes only the net amount and the tax amount. It has no rate or
                // difference columns like Annexure C.
                xSheet.Cells[9 + i, 9] = Program.val(string.Concat(_Dt.Rows[i]["nNetAmt"]));
                xSheet.Cells[9 + i, 10] = Program.val(string.Concat(_Dt.Rows[i]["nAmountTax"]));
            }
        }
    }
}
