/*
 * Handles the audit report grid's events and imports: it copies previous-period figures into the
 * current schedule grid, loads annexure rows from an .xls workbook into tblTableForm, and runs
 * smaller grid behaviours such as selection sums, remark dialogs and the floating details link.
 * Nearly every handler works on datagridview1 and branches on the form-level GrdType string, or on
 * vSchType for the toolbar import, so the grid on screen decides which loader or column rule
 * applies. The workbook import first reads the sheet through OpenEcelSheet over the shared
 * objConexionExcel connection, to confirm the sheet exists and has rows. It then walks the cells
 * through Excel Interop and inserts one record per row. Both the OLE DB connection and the Excel
 * instance have to be released on every exit path.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using ADODB;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using TXTextControl;

namespace ValraNex
{
    public partial class FrmAuditReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Routes a previous-period import for the Schedule 6 grid named by GrdType to the matching
        /// ClsImportPreviousDataSch6 loader. vCol is passed only to the loaders that take a column,
        /// and a GrdType with no case here leaves the grid untouched.
        /// </summary>
        private void ImportPreviousDataSch6(int vCol)
        {
            ClsImportPreviousDataSch6 Sch6Imp = new ClsImportPreviousDataSch6();
            ClsScheduleMain scl1 = new ClsScheduleMain();

            switch (GrdType)
            {
                case "NetTurnoverofSalesLiableSchedule6":
                    {
                        Sch6Imp.NetTurnoverofSalesLiableSchedule6Import(datagridview1, vCol);
                        break;
                    }
                case "SalesTaxable81":
                    {
                        // For the two 81/82 sales grids, ClsScheduleMain lays the grid out first
                        // and the import runs on the grid in the state that call leaves, so the
                        // two calls must stay in this order.
                        scl1.SalesTaxableUS81(datagridview1);
                        Sch6Imp.SalesTaxable81Import(datagridview1);
                        break;
                    }
                case "SalesTaxable82":
                    {
                        scl1.SalesTaxableUS82(datagridview1);
                        Sch6Imp.SalesTaxable82Import(datagridview1);
                        break;
                    }
                case "ComputationOfTaxPayableSchedule6":
                    {
                        Sch6Imp.ComputationOfTaxPayableSchedule6Import(datagridview1, vCol);
                        break;
                    }
                case "TBAmtPaidSch6":
                    {
                        Sch6Imp.TBAmtPaidSch6Import(datagridview1);
                        break;
                    }
                case "TBRAOSch6":
                    {
                        Sch6Imp.TBRAOSch6Import(datagridview1);
                        break;
                    }
            }
        }
        /// <summary>
        /// Same dispatch for Schedule 3 grids through ClsImportPreviousDataSch3. The composition
        /// grid NTCompositionSch3 is routed to NewFunction. The reduction and annexure loaders
        /// ignore vCol, and an unmatched GrdType does nothing.
        /// </summary>
        private void ImportPreviousDataSch3(int vCol)
        {
            ClsImportPreviousDataSch3 Sch3Imp = new ClsImportPreviousDataSch3();

            switch (GrdType)
            {
                case "NetTurnoverofSalesLiableSchedule3":
                    {
                        Sch3Imp.NetTurnoverofSalesLiableSchedule3Import(datagridview1, vCol);
                        break;
                    }
                case "NTCompositionSch3":
                    {
                        Sch3Imp.NewFunction(datagridview1, vCol);
                        break;
                    }
                case "ComputationofNetTurnover96G":
                    {
                        Sch3Imp.ComputationofNetTurnover96GSch3Import(datagridview1, vCol);
                        break;
                    }
                case "ComputationofNetTurnover96F":
                    {
                        Sch3Imp.ComputationofNetTurnover96FImport(datagridview1, vCol);
                        break;
                    }
                case "TaxPayableSchedule3":
                    {
                        Sch3Imp.TaxPayableSchedule3Import(datagridview1, vCol);
                        break;
                    }
                case "TurnoverofPurchaseSchedule3":
                    {
                        Sch3Imp.TurnoverofPurchaseSchedule3Import(datagridview1, vCol);
                        break;
                    }
                case "ComputationOfTaxPayableSchedule3":
                    {
                        Sch3Imp.ComputationOfTaxPayableSchedule3Import(datagridview1, vCol);
                        break;
                    }
                case "cReductionSch3":
                    {
                        Sch3Imp.ReductionSchedule3Import(datagridview1);
                        break;
                    }
                case "TBRAOSch3":
                    {
                        Sch3Imp.TBRAOSch3Import(datagridview1, vCol);
                        break;
                    }
                case "Annex1Sch3":
                    {
                        Sch3Imp.Annex1Sch3Import(datagridview1);
                        break;
                    }
                case "Annex2Sch3":
                    {
                        Sch3Imp.Annex2Sch3Import(datagridview1);
                        break;
                    }
                case "Annex3Sch3":
                    {
                        Sch3Imp.Annex3Sch3Import(datagridview1);
                        break;
                    }
                case "Annex4Sch3":
                    {
                        Sch3Imp.Annex4Sch3Import(datagridview1);
                        break;
                    }
                case "Annex5Sch3":
                    {
                        Sch3Imp.Annex5Sch3Import(datagridview1);
                        break;
                    }
                case "TBAmtPaidSch3":
                    {
                        Sch3Imp.TBAmtPaidSch3Import(datagridview1, vCol);
                        break;
                    }
            }
        }

        #region imp1
        /// <summary>
        /// Toolbar import of previous-year figures for the schedule named in vSchType. Schedule 3
        /// runs its loader twice, first for column 2 and then for column 3. Schedules 1, 2 and 6
        /// import column 3 only. The success message appears whenever a case matched, because the
        /// loaders return nothing to check. An unmatched vSchType does nothing and shows no
        /// message.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            // Reads the nSchImp option. A null query result becomes an empty string before
            // Program.val converts it.
            double BlnPCol = Program.val(od.ExecuteResult("Select nSchImp From tblOption") ?? "");
            switch (vSchType)
            {
                case "Schedule1":
                    // Only Schedule 1 raises the shared static clsCommon.Taximp flag before
                    // importing. The flag is not reset here, so it stays set for any other code
                    // that reads it afterwards.
                    clsCommon.Taximp = true;
                    ImportPreviousDataSch1(3);
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule2":
                    ImportPreviousDataSch2(3);
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule3":
                    {
                        ImportPreviousDataSch3(2);
                        ImportPreviousDataSch3(3);
                    }
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule6":
                    ImportPreviousDataSch6(3);
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }
        #endregion imp1

        /// <summary>
        /// Shows a running total while more than one cell is selected. A single selected cell skips
        /// the loop, so the total stays 0 and the label is hidden. Example: selecting cells holding
        /// 10 and 20 shows "Sum=30". Selecting 5 and -5 totals zero, which hides the label just as
        /// an empty selection does.
        /// </summary>
        private void datagridview1_SelectionChanged(object sender, System.EventArgs e)
        {
            double TotalSum = 0;
            int i1 = 0;
            if (!(datagridview1.SelectedCells.Count == 1))
            {
                for (i1 = 0; i1 < datagridview1.SelectedCells.Count; i1++)
                    TotalSum = TotalSum + val(Convert.ToString(datagridview1.SelectedCells[i1].Value));
            }
            if (TotalSum != 0)
            {
                LblSumDisplay.Text = "Sum=" + TotalSum;
                LblSumDisplay.Visible = true;
            }
            else
                LblSumDisplay.Visible = false;
        }

        /// <summary>
        /// Each tick pumps the Windows message queue 10000 times through DoEvents, so pending paint
        /// and input messages are processed during the loop. Other handlers can therefore run
        /// before the tick has finished.
        /// </summary>
        private void T1_Tick(object sender, System.EventArgs e)
        {
            double DummyTime = 0;
            while (DummyTime < 10000)//for running the form
            {
                System.Windows.Forms.Application.DoEvents();
                DummyTime = DummyTime + 1;
            }
        }

        /// <summary>
        /// Imports annexure rows from an .xls workbook into tblTableForm for the current code
        /// number, financial year and GrdType. Only the consignment grids (sheet "Annexure -H") and
        /// the sales grids (sheet "Annexure I") are handled. Any other GrdType opens Excel and
        /// closes it again without inserting anything.
        /// </summary>
        private void CmdImport_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable maxcno = new System.Data.DataTable();
            ClsScheduleMain cls = new ClsScheduleMain();
            ClsImport ImptR = new ClsImport();
            clsDBConnection dbl = new clsDBConnection();
            string vExcelPath = "";
            String vans = "";
            // Clearing FileName before showing the dialog makes a cancelled dialog leave an empty
            // path. The handler then returns before any Excel instance is started.
            OFD.Filter = "Excel Files |*.xls";
            OFD.FileName = "";
            OFD.ShowDialog();
            vExcelPath = OFD.FileName;
            if (vExcelPath == "") return;
            System.Data.DataTable dt2 = new System.Data.DataTable();
            Worksheet ws = new Worksheet();
            // The Excel instance and workbook created here must be released on every exit. Each
            // early return below calls DisposeExcelInstance, and the normal path closes the
            // workbook without saving and quits Excel.
            Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // Workbooks.Add with a file path creates a new workbook based on that file. The source
            // file is therefore not opened for editing, and closing with false discards the copy.
            Microsoft.Office.Interop.Excel.Workbook WorkbookE = ExcelApp.Workbooks.Add(vExcelPath);
            string vFormDate = "";
            if (vExcelPath != "")
            {
                if (GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI")
                {
                    String sheetname = "[Annexure -H$]";
                    // This OLE DB read only proves that the sheet exists and has data rows; the
                    // values themselves are read through Interop below. A null result means
                    // OpenEcelSheet has already shown the error and closed the connection, so only
                    // Excel is disposed here.
                    System.Data.DataTable dt =
                            OpenEcelSheet(vExcelPath, "Annexure -H", " SELECT  * FROM  " + sheetname + "");
                    if (dt == null) { clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE); return; }
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        objConexionExcel.Close();
                        clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE);
                        return;
                    }
                    ws = (Microsoft.Office.Interop.Excel.Worksheet)WorkbookE.Worksheets["Annexure -H"];
                    // Row 1 is the header row. If cell A2 is blank, nothing is imported, and
                    // neither the prompt nor the success message appears.
                    if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[2, 1]).Text) != "")
                    {
                        dt2 = dbl.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
                        if (dt2.Rows.Count > 0)
                        {
                            // The dialog result is compared by its enum name. Yes deletes the
                            // existing rows for this code, year and table before inserting. No
                            // keeps them and appends. Cancel releases both resources and leaves.
                            vans = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "Bravetix eMVAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (vans == "Yes")
                            {
                                dbl.setDataSet("delete * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
                            }
                            else if (vans == "Cancel")
                            {
                                objConexionExcel.Close();
                                clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE);
                                return;
                            }
                        }
                        // Walks the data rows from row 2 and stops at the first row whose column 1
                        // is empty. The upper bound is the last row an .xls sheet can hold.
                        for (int i1 = 2; i1 < 65536; ++i1)
                        {
                            if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 1]).Value2) != "")
                            {
                                string vTaxRate;
                                vFormDate = "";
                                vFormDate = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 4]).Text);
                                // A date is kept only when the cell's displayed text is exactly 10
                                // characters long. GetDate then normalises it, and it is stored as
                                // dd/MM/yyyy. Text of any other length is stored as an empty date.
                                if (vFormDate.Length == 10)
                                {
                                    if (vFormDate != "")
                                    {
                                        vFormDate = Convert.ToDateTime(cls.GetDate(Convert.ToString(vFormDate))).ToString("dd/MM/yyyy");
                                    }
                                }
                                else
                                {
                                    vFormDate = "";
                                }
                                // The rate keeps its displayed text with the percent sign removed,
                                // so "12.5%" is stored as "12.5".
                                vTaxRate=Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 6]).Text).Replace("%","");
                                // Column map: A to cName, B to cTIn, C to cIno, D to cDate, E to
                                // cAmt through val, F to nTaxRt, and G to nTaxAmt1 as quoted text
                                // with a leading 0 (150 becomes '0150'). cNo and the three
                                // description fields are written empty. Single quotes are doubled
                                // so each value stays inside its SQL literal, and column A also
                                // has its backslashes doubled.
                                od.exeSQLQuery("insert into tblTableForm(nCodeNo,nFinYear,cTableID,cNo,cDate,cAmt,cDesc1,cDesc2,cAct,cName,cTIn,cIno,nTaxAmt1,nTaxRt)values('" +
                                        clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','"+GrdType+"','" +
                                        "','" + vFormDate + "'," + val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 5]).Value2)) + ",'','','','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 1]).Value2).Replace("'", "''").Replace("\\", "\\\\") + "','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 2]).Value2).Replace("'", "''") + "','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 3]).Value2).Replace("'", "''") + "','0" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 7]).Value2).Replace("'", "''") + "','" + vTaxRate.Replace("'", "''") + "')");
                            }
                            else
                            {
                                break;
                            } //end if
                        } //next i1 loop
                        MessageBox.Show("Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // After the inserts, the grid is rebuilt by Consignsupported and refilled
                        // from tblTableForm so the imported rows appear.
                        cls.Consignsupported(datagridview1);
                        FillDatatblTableForm();

                    }
                } //end if
                else if (GrdType == "SalesSupported" || GrdType == "SalesSupportedAnnXHI")
                {
                    // Sales grids read "Annexure I". Here the row key is column 7 rather than
                    // column 1, and column 8 supplies cDeclaration.
                    String sheetname = "[Annexure I$]";
                    System.Data.DataTable dt = OpenEcelSheet(vExcelPath, "Annexure I", " SELECT  * FROM  " + sheetname + "");
                    if (dt == null) { clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE); return; }
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        objConexionExcel.Close();
                        clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE);
                        return;
                    }
                    ws = (Microsoft.Office.Interop.Excel.Worksheet)WorkbookE.Worksheets["Annexure I"];
                        // For this sheet only the overwrite prompt depends on cell A2. The row
                        // loop below runs either way and ends at the first row whose column 7 is
                        // empty.
                        if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[2, 1]).Text) != "")
                        {
                            dt2 = dbl.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
                            if (dt2.Rows.Count > 0)
                            {
                                vans = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "Bravetix eMVAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                                if (vans == "Yes")
                                {
                                    dbl.setDataSet("delete * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
                                }
                                else if (vans == "Cancel")
                                {
                                    objConexionExcel.Close();
                                    clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE);
                                    return;

                                }
                            }
                        }
                        for (int i1 = 2; i1 < 65536; ++i1)
                        {
                            if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 7]).Value2) != "")
                            {
                                string vTaxRate;
                                vFormDate = "";
                                vFormDate = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 4]).Text);
                                // Dates are accepted here when the displayed text has 8 or more
                                // characters, whereas the consignment import requires exactly 10.
                                if (vFormDate.Length < 8)
                                {
                                    vFormDate = "";
                                }
                                else
                                {
                                    if (vFormDate != "")
                                    {
                                        vFormDate = Convert.ToDateTime(cls.GetDate(Convert.ToString(vFormDate))).ToString("dd/MM/yyyy");
                                    }
                                }
                                vTaxRate = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 6]).Text).Replace("%", "");
                                // Same mapping as the consignment insert, with three differences.
                                // nTaxAmt1 is written unquoted as "0" followed by val of column 7
                                // (150 gives the literal 0150, whose value is 150). nTaxRt passes
                                // through Program.val. Column 8 fills cDeclaration.
                                od.exeSQLQuery("insert into tblTableForm(nCodeNo,nFinYear,cTableID,cNo,cDate,cAmt,cDesc1,cDesc2,cAct,cName,cTIn,cIno,nTaxAmt1,nTaxRt,cDeclaration)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','"+GrdType+"','" +
                                        "','" + vFormDate + "'," + val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 5]).Value2)) + ",'','','','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 1]).Value2).Replace("'", "''").Replace("\\", "\\\\") + "','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 2]).Value2).Replace("'", "''") + "','" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 3]).Value2).Replace("'", "''") + "',0" + val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 7]).Value2)) + "," + Program.val(vTaxRate ?? "") + ",'" + Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i1, 8]).Value2).Replace("'", "''") + "')");
                            }
                            else
                            {
                                break;
                            } //end if
                        } //next i1 loop
                        MessageBox.Show("Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cls.salessupported(datagridview1);
                        FillDatatblTableForm();

                } //end if
            } //end if
            // Normal exit: the workbook closes without saving and Excel quits.
            // DisposeExcelInstance is then called, and the OLE DB connection that OpenEcelSheet
            // left open is closed.
            WorkbookE.Close(false, vExcelPath, Type.Missing);
            ExcelApp.Quit();
            ExcelApp = null;
            clsCommon.DisposeExcelInstance(ExcelApp, WorkbookE);
            objConexionExcel.Close();
        }

        /// <summary>
        /// Runs whereString, which is a complete SELECT statement, against the workbook through the
        /// Jet 4.0 OLE DB provider. HDR=YES makes the first sheet row the column names, so that row
        /// is not returned as data. The shared objConexionExcel connection is left open on success,
        /// and callers must close it. The method returns the first result table, or null after
        /// showing a message on any failure.
        /// </summary>
        public System.Data.DataTable OpenEcelSheet(String strExlPath, String strSheet, String whereString)
        {
            string strConxExcel = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath + ";Extended Properties='Excel 8.0;HDR=YES;'";
            String strSql = whereString;
            try
            {
                objConexionExcel.ConnectionString = strConxExcel;

                OleDbCommand comando = new OleDbCommand(strSql, objConexionExcel);
                objConexionExcel.Open();
                OleDbDataAdapter adap = new System.Data.OleDb.OleDbDataAdapter(comando);
                System.Data.DataSet dataSet = new System.Data.DataSet();
                adap.Fill(dataSet);

                return dataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // A missing sheet is recognised by comparing the exact provider error text for the
                // two expected sheet names, and the user gets a short message for it. Any other
                // wording falls through to the generic branch, which shows the raw exception
                // message.
                if (ex.Message == "'Annexure I$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show("Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ex.Message == "'Annexure -H$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show("Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The connection is closed here on failure. Callers that get null therefore only
                // need to release Excel.
                objConexionExcel.Close();
                return null;
            }
        }

        /// <summary>
        /// On the TDS grids, editing column 1 looks up the contractor with that nId for the current
        /// code in tblContractorMaster and copies its cRcNo into column 2. An id that is zero,
        /// blank or non-positive leaves column 2 unchanged.
        /// </summary>
        private void datagridview1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string vContractorNo = "";

            if (GrdType == "TBTDSSch1" || GrdType == "TBTDSSch1AnnXCD" || GrdType == "TBTDSSch2" || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4" || GrdType == "TBTDSSch5" || GrdType == "TBTDSSch5")
            {
                if (e.ColumnIndex == 1)
                {
                    if (Program.val(datagridview1[1, e.RowIndex].Value + "") > 0)
                    {
                        vContractorNo = od.ExecuteResult("select cRcNo  from tblContractorMaster where nCodeNo=" + clsCommon.vCodeNo + " and nId=" + Program.val(datagridview1[1, e.RowIndex].Value + "") + " ");
                        datagridview1[2, e.RowIndex].Value = vContractorNo.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the details dialog for the current grid type. The static FrmDetailsParta.VDetails
        /// is set before ShowDialog, and the group box caption is taken from column 1 of a fixed
        /// grid row. After the dialog closes, totals from tblAuditSpecify are written into columns
        /// 2 and 3 of a fixed row. oSpecify does this for most grids, and the local FillSpecify
        /// does it for the two Schedule 1 computation and purchase grids. The row numbers depend on
        /// each grid's layout, so they must change whenever that layout changes.
        /// </summary>
        private void LnkDetails1_Click(object sender, System.EventArgs e)
        {
            FrmDetailsParta FpD;//Pop window after linklable of Taxdetails
            if (GrdType == "ComputationOfTaxPayableSchedule6")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "ComputationOfTaxPayableSchedule6";
                FpD.groupBox1.Text = datagridview1[1, 13].Value.ToString();
                FpD.ShowDialog();
                oSpecify.FillSpecify(2, 12, "ComputationOfTaxPayableSchedule6", datagridview1);
            }
            if (GrdType == "ComputationSch2")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "ComputationSch2";
                FpD.groupBox1.Text = datagridview1[1, 6].Value.ToString();
                FpD.ShowDialog();
                oSpecify.FillSpecify(2, 6, "ComputationSch2", datagridview1);
            }
            if (GrdType == "NetTurnoverofSalesLiableSchedule3")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "NetTurnoverofSalesLiableSchedule3";
                FpD.groupBox1.Text = datagridview1[1, 25].Value.ToString();
                FpD.ShowDialog();
                oSpecify.FillSpecify(2, 25, "NetTurnoverofSalesLiableSchedule3", datagridview1);
            }
            if (GrdType == "TurnoverofPurchaseSchedule3")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "TurnoverofPurchaseSchedule3";
                FpD.groupBox1.Text = datagridview1[1, 13].Value.ToString();
                FpD.ShowDialog();
                oSpecify.FillSpecify(2, 13, "TurnoverofPurchaseSchedule3", datagridview1);
            }

            if (GrdType == "NetTurnoverofSalesLiableSchedule1")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "NetTurnoverofSalesLiableSchedule1";
                FpD.groupBox1.Text = datagridview1[1, 18].Value.ToString();
                FpD.ShowDialog();
                oSpecify.FillSpecify(2, 18, "NetTurnoverofSalesLiableSchedule1", datagridview1);
            }

            if (GrdType == "ComputationOfTaxPayableSchedule1")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "ComputationOfTaxPayableSchedule1";
                FpD.groupBox1.Text = datagridview1[1, 7].Value.ToString();
                FpD.ShowDialog();
                this.FillSpecify(2, 7, "ComputationOfTaxPayableSchedule1");
            }

            if (GrdType == "TurnoverofPurchaseSchedule1")
            {
                FpD = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "TurnoverofPurchaseSchedule1";
                FpD.groupBox1.Text = datagridview1[1, 13].Value.ToString();
                FpD.ShowDialog();
                this.FillSpecify(2, 13, "TurnoverofPurchaseSchedule1");
            }
        } //close subr

        /// <summary>
        /// Sums nAmount and nAmount2 over the tblAuditSpecify rows for the current code, year and
        /// table id. IIF(ISNULL(...)) turns an empty match into 0 instead of null. An aggregate
        /// with no GROUP BY returns one row even when nothing matches. Example: FillSpecify(2, 7,
        /// ...) writes nAmount into cell [2,7] and nAmount2 into cell [3,7].
        /// </summary>
        private void FillSpecify(int nColIndex, int nRowindex, string cTabid)
        {
            System.Data.DataTable dtb = new System.Data.DataTable();
            dtb = od.Execute("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as `nAmount`,IIF(ISNULL(SUM(nAmount2)),0,SUM(nAmount2)) as `nAmount2` From tblAuditSpecify  where nCodeno = " + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId='" + cTabid + "'", "tblSpecify", 2);
            if (dtb.Rows.Count > 0)
            {
                datagridview1[nColIndex, nRowindex].Value = dtb.Rows[0]["nAmount"].ToString();
                datagridview1[nColIndex + 1, nRowindex].Value = dtb.Rows[0]["nAmount2"].ToString();
            }

        }

        /// <summary>
        /// Keeps LnkDetails1 lined up with its grid header while the grid scrolls, but only when
        /// bDetailVisible is set.
        /// </summary>
        private void datagridview1_Scroll(object sender, ScrollEventArgs e)
        {
            //for adjustlocation
            if (bDetailVisible == true)
            {
                int nLeftPos = 0;
                if (e.NewValue >= 0)
                {
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        //Always Should Below the corresponding Header 
                        this.LnkDetails1.Top = TopPosFromTo(e.NewValue, nDetailRow) + nAddlHeight;
                    }
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    {
                        // Horizontal offset example: an old value of 120 and a new value of 80
                        // give 40, so the link sits at nDetailLeft + 40. Vertical scrolls leave
                        // nLeftPos at 0, which puts Left back at nDetailLeft.
                        nLeftPos = e.OldValue - e.NewValue;
                    }
                    LnkDetails1.Left = nDetailLeft + nLeftPos;
                }
            }
        }
        /// <summary>
        /// Pressing F5 on an editable cell in a grid's remark column opens FrmAddRemarks on the
        /// grid. The remark column is 5 for the turnover and computation grids, 7 for the
        /// tax-payable and benefit grids, and 8 for TaxPayableSchedule6. The CurrentCell null check
        /// keeps the handler from running with no cell selected.
        /// </summary>
        private void datagridview1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
           
            if (datagridview1.CurrentCell != null && datagridview1.CurrentCell.ReadOnly == false)
            {
                if (GrdType == "NetTurnoverofSalesLiableSchedule1" || GrdType == "NetTurnoverofSalesLiableSchedule2" || GrdType == "ComputationOfTaxPayableSchedule1" || GrdType == "TurnoverofPurchaseSchedule1" || GrdType == "TurnoverofPurchaseSchedule2" || GrdType == "ComputationSch2" || GrdType == "NetTurnoverofSalesLiableSchedule3" || GrdType == "NTCompositionSch3" || GrdType == "ComputationofNetTurnover96G" || GrdType == "ComputationofNetTurnover96F" || GrdType == "TurnoverofPurchaseSchedule3" || GrdType == "ComputationOfTaxPayableSchedule3" || GrdType == "NetTurnoverofSalesLiableSchedule4" || GrdType == "ComputationOfTurnoverofPurchaseSch4" || GrdType == "CompTaxPayableSchedule4" || GrdType == "CQBUR78816" || GrdType == "CQBUR78817" || GrdType == "CQBUR78818" || GrdType == "NetTurnoverofSalesLiableSchedule5" || GrdType == "PurchaseEligible" || GrdType == "ComputationOfTaxPayableSchedule5" || GrdType == "NetTurnoverofSalesLiableSchedule6" || GrdType == "ComputationOfTaxPayableSchedule6")
                {
                    if (e.KeyCode == Keys.F5)
                    {
                        if (datagridview1.CurrentCell.ColumnIndex == 5)
                        {
                            FrmAddRemarks aRmk = new FrmAddRemarks(datagridview1);
                            aRmk.ShowDialog();
                        }
                    }
                }//if c1
                if (GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "SetoffClaimedSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableEligibleSale" || GrdType == "TaxPayableOthers" || GrdType == "CQBa6" || GrdType == "CQBb6" || GrdType == "BenefitUR816" || GrdType == "CQBa7" || GrdType == "CQBb7" || GrdType == "BenefitUR817" || GrdType == "CQBa8" || GrdType == "CQBb8" || GrdType == "BenefitUR818" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82")
                {
                    if (e.KeyCode == Keys.F5)
                    {
                        if (datagridview1.CurrentCell.ColumnIndex == 7)
                        {
                            FrmAddRemarks aRmk = new FrmAddRemarks(datagridview1);
                            aRmk.ShowDialog();
                        }
                    }
                }//if c2
                if (GrdType == "TaxPayableSchedule6")
                {
                    if (e.KeyCode == Keys.F5)
                    {
                        if (datagridview1.CurrentCell.ColumnIndex == 8)
                        {
                            FrmAddRemarks aRmk = new FrmAddRemarks(datagridview1);
                            aRmk.ShowDialog();
                        }
                    }
                }//if c3
            }//end if currentcell is not define
        }

        /// <summary>
        /// Uses the same three grid lists and remark columns as KeyDown, so both must be kept in
        /// step. The lblSearch hint is shown on entering the remark column and hidden on entering
        /// any other column. A read-only cell always hides it, and a grid type outside all three
        /// lists leaves the label as it is.
        /// </summary>
        private void datagridview1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (datagridview1.CurrentCell.ReadOnly == false)
            {

                if (GrdType == "NetTurnoverofSalesLiableSchedule1" || GrdType == "NetTurnoverofSalesLiableSchedule2" || GrdType == "ComputationOfTaxPayableSchedule1" || GrdType == "TurnoverofPurchaseSchedule1" || GrdType == "TurnoverofPurchaseSchedule2" || GrdType == "ComputationSch2" || GrdType == "NetTurnoverofSalesLiableSchedule3" || GrdType == "NTCompositionSch3" || GrdType == "ComputationofNetTurnover96G" || GrdType == "ComputationofNetTurnover96F" || GrdType == "TurnoverofPurchaseSchedule3" || GrdType == "ComputationOfTaxPayableSchedule3" || GrdType == "NetTurnoverofSalesLiableSchedule4" || GrdType == "ComputationOfTurnoverofPurchaseSch4" || GrdType == "CompTaxPayableSchedule4" || GrdType == "CQBUR78816" || GrdType == "CQBUR78817" || GrdType == "CQBUR78818" || GrdType == "NetTurnoverofSalesLiableSchedule5" || GrdType == "PurchaseEligible" || GrdType == "ComputationOfTaxPayableSchedule5" || GrdType == "NetTurnoverofSalesLiableSchedule6"  || GrdType == "ComputationOfTaxPayableSchedule6")
                {
                    if (e.ColumnIndex == 5)
                    {
                        lblSearch.Visible = true;
                    }
                    else
                    {
                        lblSearch.Visible = false;
                    }
                }//if c1
                if (GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "SetoffClaimedSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableEligibleSale" || GrdType == "TaxPayableOthers" || GrdType == "CQBa6" || GrdType == "CQBb6" || GrdType == "BenefitUR816" || GrdType == "CQBa7" || GrdType == "CQBb7" || GrdType == "BenefitUR817" || GrdType == "CQBa8" || GrdType == "CQBb8" || GrdType == "BenefitUR818" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82")
                {
                    if (e.ColumnIndex == 7)
                    {
                        lblSearch.Visible = true;
                    }
                    else
                    {
                        lblSearch.Visible = false;
                    }
                }//if c2
                if (GrdType == "TaxPayableSchedule6")
                {
                    if (e.ColumnIndex == 8)
                    {
                        lblSearch.Visible = true;
                    }
                    else
                    {
                        lblSearch.Visible = false;
                    }
                }//if c3
            }//if currentcell defile not
            else
            {
                lblSearch.Visible = false;
            }
        }

        private void datagridview1_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Hiding the hint on every cell exit means only the next CellEnter decides whether it
            // is shown again.
            lblSearch.Visible = false;
        }

    }
}
