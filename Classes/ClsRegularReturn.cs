/*
 * Builds a filled-in copy of an Excel annexure template for the current client, return period and
 * dealer type, then saves it under the caller's file name. EfilingRegularReturn opens the template
 * hidden and writes header details on worksheet 3 from tblClientMaster and tblReturnTaxPeriod. It
 * then copies the Part1 and Part2 rows of tblForm801, with their tblOtherTurnover801 totals, onto
 * worksheets 4 and 5. Rows are selected by the static clsCommon values for code number, financial
 * year, period and return id. After filling, the workbook's own validation macro runs and a copy
 * is saved; any exception is shown in a message box rather than passed to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex.Classes
{
    class ClsRegularReturn
    {
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// dSet is reused for each header lookup and cleared between them, while the other four
        /// sets hold the Part1 and Part2 summary and detail rows, read once and used again on later
        /// worksheets.
        /// </summary>
        DataSet dSet = new DataSet();
        DataSet dsSales = new DataSet();
        DataSet dsPurchase = new DataSet();
        DataSet dsSalesMain = new DataSet();
        DataSet dsPurchaseMain = new DataSet();

        /// <summary>
        /// Row counts of the Part1 (J1) and Part2 (J2) detail and summary (Main) queries; a zero
        /// leaves the matching sheet marked "No" and its rows empty.
        /// </summary>
        double RecordsJ1 = 0, RecordsJ2 = 0, RecordsJ1Main = 0, RecordsJ2Main = 0;
        /// <summary>
        /// Row cursors into the detail tables, advanced once per written row in step with the loop
        /// index; they start at zero for a new instance and are not reset within the method.
        /// </summary>
        int CountJ1 = 0, CountJ2 = 0;

        public void EfilingRegularReturn(string vFileName)
        {
            Excel.Application excelApp = null;
            Excel.Workbook wb = null;
            try
            {
                clsProgress.startProgress();
                excelApp = new Excel.ApplicationClass();
                Excel.Worksheet ws = new Excel.WorksheetClass();

                // Workbooks.Add opens a new workbook based on the template file in ExlFile under
                // the startup folder, so the template file itself is not written to; Worksheets[3]
                // is the third sheet, since interop indices start at 1.
                wb = excelApp.Workbooks.Add(Application.StartupPath.ToString() + @"\ExlFile\RegularRetAnx.xls");
                ws = (Excel.Worksheet)excelApp.Worksheets[3];
                excelApp.Visible = false;

                dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
                if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                {
                    // The TIN is written with a "V" suffix appended.
                    ws.Cells[4, 3] = dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() + "V";
                    ws.Cells[5, 3] = dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString();
                }

                dSet.Clear();

                // Both sides are upper-cased, so the match ignores case but not spacing, and the
                // third group's texts contain two spaces before the slash that the toolbar text
                // must also have. Each group covers five variants (original, three revised,
                // fresh); dealer text matching none leaves the template's own value in cell (6,5).
                if (Program.MdiObj.tsDealerType.Text.ToUpper() == "Vat Dealer [ORIGINAL]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "Vat Dealer [REVISED U/S 20(4)(A)]".ToUpper() ||
                    Program.MdiObj.tsDealerType.Text.ToUpper() == "Vat Dealer [REVISED U/S 20(4)(B)]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "Vat Dealer [REVISED U/S 20(4)(C)]".ToUpper() ||
                    Program.MdiObj.tsDealerType.Text.ToUpper() == "VAT DEALER [FRESH]".ToUpper()
                    )
                {
                    ws.Cells[6, 5] = "231";
                }
                else if (Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION DEALER FOR ENTIRE BUSINESS [ORIGINAL]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "Composition Dealer For Entire Business [REVISED U/S 20(4)(A)]".ToUpper() ||
                   Program.MdiObj.tsDealerType.Text.ToUpper() == "Composition Dealer For Entire Business [REVISED U/S 20(4)(B)]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "Composition Dealer For Entire Business [REVISED U/S 20(4)(C)]".ToUpper() ||
                   Program.MdiObj.tsDealerType.Text.ToUpper() == "Composition Dealer For Entire Business [FRESH]".ToUpper()
                   )
                {
                    ws.Cells[6, 5] = "232";
                }
                else if (Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION FOR A PART  / WORK CONTRACT / LEASING ACTIVITY [ORIGINAL]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION FOR A PART  / WORK CONTRACT / LEASING ACTIVITY [REVISED U/S 20(4)(A)]".ToUpper() ||
                  Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION FOR A PART  / WORK CONTRACT / LEASING ACTIVITY [REVISED U/S 20(4)(B)]".ToUpper() || Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION FOR A PART  / WORK CONTRACT / LEASING ACTIVITY [REVISED U/S 20(4)(C)]".ToUpper() ||
                  Program.MdiObj.tsDealerType.Text.ToUpper() == "COMPOSITION FOR A PART  / WORK CONTRACT / LEASING ACTIVITY [FRESH]".ToUpper()
                  )
                {
                    ws.Cells[6, 5] = "233";
                }
                
                dSet.Clear();
                // dSet is emptied first so that only the period row for this client, year, period
                // and return id is read.
                dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nPeriod picks the frequency: 1–12 Monthly, 13–16 Quarterly, 17 or 18
                    // Six-monthly, 19–21 Annual; for example nPeriod 14 gives Quarterly, while 0
                    // or 22 and above leaves the cell unchanged. A null nPeriod becomes an empty
                    // string, which Convert.ToInt32 rejects, ending in the catch block.
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        ws.Cells[4, 6] = "Monthly";
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        ws.Cells[4, 6] = "Quarterly";
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        ws.Cells[4, 6] = "Six-monthly";
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                    {
                        ws.Cells[4, 6] = "Annual";
                    }
                    // nReturnType 0 writes Original, 2 blanks the cell, and every other value
                    // writes Revised.
                    if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        ws.Cells[6, 3] = "Original";
                    }
                    else if(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        ws.Cells[6, 3] = "";
                    }
                    else
                    {
                        ws.Cells[6, 3] = "Revised";
                    }
                    // Only a value of exactly 1 counts as Yes; any other number gives No.
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        ws.Cells[5, 9] = "Yes";
                    }
                    else
                    {
                        ws.Cells[5, 9] = "No";
                    }
                    // The column name nLastRetrun is used as spelled in the table.
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        ws.Cells[6, 9] = "Yes";
                    }
                    else
                    {
                        ws.Cells[6, 9] = "No";
                    }
                }
                dSet.Clear();

                // Summary rows for Part1; only the first row is used, here for the portal period
                // range and later for worksheet 4's totals.
                dsSalesMain.Merge(obcon.setDataSet("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ1RR' and nPeriod = " + clsCommon.nPeriodID + "", "tblOtherTurnover801"));
                if (dsSalesMain.Tables["tblOtherTurnover801"].Rows.Count > 0)
                {
                    RecordsJ1Main = dsSalesMain.Tables["tblOtherTurnover801"].Rows.Count;
                    ws.Cells[6, 6] = dsSalesMain.Tables["tblOtherTurnover801"].Rows[0]["nPortalPeriodFrom"].ToString();
                    ws.Cells[6, 7] = dsSalesMain.Tables["tblOtherTurnover801"].Rows[0]["nPortalPeriodTo"].ToString();
                }

                // Detail rows for Part1, ordered by nID so the sheet rows follow that order.
                dsSales.Merge(obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ1RR' and nPeriod = " + clsCommon.nPeriodID + "  order by nID", "tblForm801"));
                if (dsSales.Tables["tblForm801"].Rows.Count > 0)
                {
                    RecordsJ1 = dsSales.Tables["tblForm801"].Rows.Count;
                    ws.Cells[7, 3] = "Yes";
                }
                else
                {
                    ws.Cells[7, 3] = "No";
                }

                // The Part2 summary writes nothing to worksheet 3; only its row count is kept, for
                // worksheet 5.
                dsPurchaseMain.Merge(obcon.setDataSet("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart2AnnXJ1RR' and nPeriod = " + clsCommon.nPeriodID + "", "tblOtherTurnover801"));
                if (dsPurchaseMain.Tables["tblOtherTurnover801"].Rows.Count > 0)
                {
                    RecordsJ2Main = dsPurchaseMain.Tables["tblOtherTurnover801"].Rows.Count;
                }

                dsPurchase.Merge(obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart2AnnXJ1RR' and nPeriod = " + clsCommon.nPeriodID + "  order by nID", "tblForm801"));
                if (dsPurchase.Tables["tblForm801"].Rows.Count > 0)
                {
                    RecordsJ2 = dsPurchase.Tables["tblForm801"].Rows.Count;
                    ws.Cells[8, 3] = "Yes";
                }
                else
                {
                    ws.Cells[8, 3] = "No";
                }
                // Repaints the main window between the longer stages of the export.
                Program.MdiObj.Refresh();

                ws = (Excel.Worksheet)excelApp.Worksheets[4];
                if (RecordsJ1 > 0)
                {
                    ws.Cells[3, 6] = "Yes";
                }
                else
                {
                    ws.Cells[3, 6] = "No";
                }

                if (RecordsJ1Main > 0)
                {
                    // Totals go to rows 5007 and 5008, just below the largest detail range the
                    // loop below can fill.
                    ws.Cells[5007, 3] = dsSalesMain.Tables["tblOtherTurnover801"].Rows[0]["nNonTinHodlerAmt1"];
                    ws.Cells[5007, 4] = dsSalesMain.Tables["tblOtherTurnover801"].Rows[0]["nNonTinHodlerAmt2"];
                    ws.Cells[5008, 3] = dsSalesMain.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"];
                }

                // Detail rows start at sheet row 8; the cap of 4999 puts the last write at row 8 +
                // 4998 = 5006, so the totals in row 5007 are not overwritten, and any rows past
                // the 4999th are not exported.
                for (int i = 0; i < RecordsJ1 && i < 4999; i++)
                {
                    string vTin = dsSales.Tables["tblForm801"].Rows[CountJ1]["cTINCustSupp"].ToString();
                    // Only an 11-character TIN gets the "V" suffix; other lengths, including
                    // empty, are written unchanged. Amounts are assigned as the row's own objects,
                    // so numeric columns stay numeric in the sheet.
                    if (vTin.Length == 11)
                    {
                        ws.Cells[8 + i, 2] = dsSales.Tables["tblForm801"].Rows[CountJ1]["cTINCustSupp"] + "V";
                    }
                    else
                    {
                        ws.Cells[8 + i, 2] = dsSales.Tables["tblForm801"].Rows[CountJ1]["cTINCustSupp"];
                    }
                    ws.Cells[8 + i, 3] = dsSales.Tables["tblForm801"].Rows[CountJ1]["nTaxAmount"];
                    ws.Cells[8 + i, 4] = dsSales.Tables["tblForm801"].Rows[CountJ1]["nOutputAmount"];
                    CountJ1 += 1;
                }

                Program.MdiObj.Refresh();
                ws = (Excel.Worksheet)excelApp.Worksheets[5];
                if (RecordsJ2 > 0)
                {
                    ws.Cells[3, 6] = "Yes";
                }
                else
                {
                    ws.Cells[3, 6] = "No";
                }

                if (RecordsJ2Main > 0)
                {
                    ws.Cells[5007, 3] = dsPurchaseMain.Tables["tblOtherTurnover801"].Rows[0]["nNonTinHodlerAmt1"];
                    ws.Cells[5007, 4] = dsPurchaseMain.Tables["tblOtherTurnover801"].Rows[0]["nNonTinHodlerAmt2"];
                    ws.Cells[5008, 3] = dsPurchaseMain.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"];
                }
                // Same layout and 4999-row cap as the Part1 loop, applied to worksheet 5.
                for (int i = 0; i < RecordsJ2 && i < 4999; i++)
                {
                    string vTin = dsPurchase.Tables["tblForm801"].Rows[CountJ2]["cTINCustSupp"].ToString();
                    if (vTin.Length == 11)
                    {
                        ws.Cells[8 + i, 2] = dsPurchase.Tables["tblForm801"].Rows[CountJ2]["cTINCustSupp"] + "V";
                    }
                    else
                    {
                        ws.Cells[8 + i, 2] = dsPurchase.Tables["tblForm801"].Rows[CountJ2]["cTINCustSupp"];
                    }
                    ws.Cells[8 + i, 3] = dsPurchase.Tables["tblForm801"].Rows[CountJ2]["nTaxAmount"];
                    ws.Cells[8 + i, 4] = dsPurchase.Tables["tblForm801"].Rows[CountJ2]["nOutputAmount"];
                    CountJ2 += 1;
                }

                clsProgress.stopProgress();
                // Runs the template's Annexures.cmdvalidate_Click macro before saving, so its
                // changes are in the saved copy; Application.Run takes the macro name plus thirty
                // optional arguments, filled here with null and Missing.
                excelApp.Run("Annexures.cmdvalidate_Click()", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                // SaveCopyAs writes the filled workbook to vFileName, after which Close(false)
                // discards the in-memory workbook without a save prompt.
                wb.SaveCopyAs(vFileName);
                wb.Close(false, vFileName, Type.Missing);
                wb = null;
                excelApp.Workbooks.Close();
                ws = null;
                // Quitting ends the hidden Excel instance started at the top of the method.
                excelApp.Quit();
                excelApp = null;
                clsCommon.DisposeExcelInstance(excelApp, wb);
            }
            catch (Exception ex)
            {
                // On failure the progress display is stopped and DisposeExcelInstance receives
                // whatever Excel objects exist so far; the error is only shown, not rethrown, so
                // the caller cannot tell failure from success.
                clsProgress.stopProgress();
                clsCommon.DisposeExcelInstance(excelApp, wb);
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
