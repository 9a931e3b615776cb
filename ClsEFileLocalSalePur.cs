/*
 * Fills a copy of an Excel template with the current client's header details and its local sale or
 * purchase register rows, runs a macro stored in that workbook, and saves the result under the
 * given file name. The method reads the client master row and the register rows for the code,
 * year, period and return held in clsCommon, writes them into the second worksheet, then closes
 * Excel. Any exception releases Excel and is rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ADODB;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    class ClsEFileLocalSalePur
    {
        /// <summary>
        /// vRegType "Purchase" picks the purchase template and any other value picks the sale
        /// template; the same value also filters the register rows by ctype.
        /// </summary>
        public void EFileLocalRegister(string vFileName, string vRegType)
        {
            clsProgress.startProgress();

            clsDBConnection vConnection = new clsDBConnection();
            DataSet DSTemp = new DataSet();

            string vDate = "";
            string vYear = "";
            int j = 0;
            // i counts written rows apart from j, so skipped records leave no gaps: the first kept
            // row lands on sheet row 9 with serial 1, the next on row 10 with serial 2.
            double i = 0;

            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Worksheet wsht = new Microsoft.Office.Interop.Excel.WorksheetClass();
            Workbook wbk = null;

            try
            {
            if (vRegType == "Purchase")
            {
                wbk = app.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\mahavat(pur).xls");
            }
            else
            {
                wbk = app.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\mahavat(salea).xls");
            }
            wsht = (Worksheet)app.Worksheets[2];
            app.Visible = false;

            DSTemp.Merge(vConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // With no client row, neither header nor register is written, yet the macro still runs
            // and the file is still saved.
            if (DSTemp.Tables["tblClientMaster"].Rows.Count > 0)
            {
                wsht.Cells[2, 3] = DSTemp.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString();
                wsht.Cells[3, 3] = DSTemp.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString();
                wsht.Cells[4, 3] = DSTemp.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString();
                wsht.Cells[5, 4] = clsCommon.PeriodName();

                i = 0;
                // Clear empties the rows of the client table so only register rows are read from
                // here on.
                DSTemp.Clear();
                DSTemp.Merge(vConnection.setDataSet("Select * from tblLocalRegister where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and ctype ='" + (vRegType ?? "").Replace("'", "''") + "'", "tblLocalRegister"));
                if (DSTemp.Tables["tblLocalRegister"].Rows.Count > 0)
                {
                    for (j = 0; j < DSTemp.Tables["tblLocalRegister"].Rows.Count; j++)
                    {
                        vDate = "";
                        vYear = "";
                        // Rows without an invoice number, or whose date is empty or "0", are
                        // skipped and do not advance i.
                        if (Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cInvoiceNo"]) != "" && Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cDate"]) != "" && Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cDate"]) != "0")
                        {
                            wsht.Cells[i + 9, 1] = Convert.ToString(i + 1);
                            wsht.Cells[i + 9, 2] = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cInvoiceNo"]);

                            vDate = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cDate"]);
                            if (vDate != "" && vDate != "0")
                            {
                                // For a ten-character date, characters 0 to 4 are kept, then "/"
                                // and characters 8 and 9; a non-empty value shorter than ten
                                // characters throws and ends in the catch block.
                                vYear = vDate.Substring(8, 2);
                                vDate = vDate.Substring(0, 5) + "/" + vYear;
                            }
                            wsht.Cells[i + 9, 3] = vDate;
                            // Either branch yields the same text, so this writes the TIN as read.
                            wsht.Cells[i + 9, 4] = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cTIN"]) != "" ? Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["cTIN"]) : "";
                            wsht.Cells[i + 9, 6] = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["nNetAmount"]);
                            wsht.Cells[i + 9, 7] = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["nTaxamount"]);
                            wsht.Cells[i + 9, 8] = Convert.ToString(DSTemp.Tables["tblLocalRegister"].Rows[j]["nTaxInvAmount"]);

                            i++;
                        }
                    }
                }
            }

            clsProgress.stopProgress();

            // Runs the workbook's own macro by name; the null arguments fill the optional argument
            // slots of Run.
            app.Run("Sheet1.CommandButton1_Click()", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);

            // SaveCopyAs writes the filled workbook to vFileName, and Close(false) then drops the
            // open copy without saving it again.
            wbk.SaveCopyAs(vFileName);
            wbk.Close(false, vFileName, Type.Missing);
            wbk = null;

            app.Workbooks.Close();
            wsht = null;
            app.Quit();
            app = null;

            // app and wbk are both null by this point, so this call receives nulls.
            clsCommon.DisposeExcelInstance(app, wbk);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(app, wbk);
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }
    }
}
