/*
 * Computes summary figures for one dealer, financial year, period and return, and drives the
 * summary report form. The private query helpers each filter rows by clsCommon.vCodeNo, year,
 * period and return ID through obcon, and each returns a single double or string. Access-style
 * IIF(ISNULL(...)) guards make missing data read as 0. The Cmd*_Click handlers show one of three
 * group boxes and size it to fit. The export handler copies six grids into three sheets of a
 * workbook opened from a template.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using DataTable = System.Data.DataTable;


namespace ValraNex
{
    namespace Forms
    {
        public partial class FrmSummaryReport : Form
        {
            private void SetLocation()
            {
            }

            /// <summary>
            /// Returns a label for the return type, such as "Original", or "Revised(2)" when
            /// nReturnType is 1 and nReturnID is 2. Any nReturnType other than 0 or 1 gives
            /// "Fresh(id)". The return ID comes from obCommon.FetchMaxReturnID for the period, so
            /// only the latest return for that period is described; nFyear narrows the row by year
            /// only.
            /// </summary>
            string ReturnType(int nPrd, int nFyear)
            {
                return obcon.ExecuteResult(("SELECT  IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised' & '(' &  nReturnID & ')' ,'Fresh' & '(' &  nReturnID & ')' )) as `Type of Return` from  tblReturnTaxPeriod Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + nFyear + " and nPeriod =" + nPrd + " and nReturnid = " + obCommon.FetchMaxReturnID(nPrd) + " "));
            }

            /// <summary>
            /// Adds three sums from tblTaxableInterstateSale for one return. Gross turnover counts
            /// every row, while the sales-return tax and CST counts take only rows with
            /// nTaxIncluded=0. For example, gross 1000, return tax 50 and CST 20 give 1070.
            /// </summary>
            double TaxableInterState(double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double InterStateSales = 0;
                double SalesReturnTax = 0;
                double CSTCollected = 0;
                double dTotal = 0;

                dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " and nFinYear =" + nYear + " "), "tblTaxableInterstateSale");
                if (dt.Rows.Count > 0)
                {
                    InterStateSales = Convert.ToDouble(dt.Rows[0][0].ToString());
                }

                dt = obcon.Execute(("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + "   And nTaxIncluded=0  and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " and nFinYear =" + nYear + " "), "tblTaxableInterstateSale");
                if (dt.Rows.Count > 0)
                {
                    SalesReturnTax = Convert.ToDouble(dt.Rows[0][0].ToString());
                }

                dt = obcon.Execute(("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + "  and nReturnID=" + vRetID + " and nPeriod = " + nPrd + " and nTaxIncluded=0  and nFinYear =" + nYear + ""), "tblTaxableInterstateSale");
                if (dt.Rows.Count > 0)
                {
                    // This query aliases its column as nCSTCollected, so it is read by name; the
                    // two queries above are read by position.
                    CSTCollected = Convert.ToDouble(dt.Rows[0]["nCSTCollected"].ToString());
                }


                dTotal = InterStateSales + SalesReturnTax + CSTCollected;
                return dTotal;
            }


            /// <summary>
            /// Reads one tblInterStateTurnover row and adds nine turnover columns in SQL, each
            /// null-guarded, into the alias nTot. If no row matches, the method returns 0. If
            /// several rows match, only the first is used.
            /// </summary>
            public double InterStateSaleTotalAnnual(double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double total = 0;
                dt = obcon.Execute(("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover)) as `nTot`  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "  "), "tblInterStateTurnover");
                if (dt.Rows.Count > 0)
                {
                    total = Convert.ToDouble(dt.Rows[0]["nTot"].ToString());
                }
                return total;
            }

            double SalesGoodsReturn(double vRetID, double nPrd, double nYear)
            {

                DataTable dt = new DataTable();
                double ngoodsreturn = 0;
                double nTaxreturn = 0;

                double totGoods = 0;

                dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " "), "tblSalesWithinInvoice");
                if (dt.Rows.Count > 0)
                {
                    ngoodsreturn = Program.val(dt.Rows[0][0].ToString());
                }

                dt = obcon.Execute(("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " And nTaxIncluded=0"), "tblSalesWithinInvoice");
                if (dt.Rows.Count > 0)
                {
                    nTaxreturn = Program.val(dt.Rows[0][0].ToString());
                }

                totGoods = ngoodsreturn + nTaxreturn;
                return totGoods;
            }


            /// <summary>
            /// Totals purchase returns as the goods returned plus the tax amount, both summed over
            /// every tblPurchaseRegister row of the return. For example, 400 returned and 20 tax
            /// give 420.
            /// </summary>
            double PurchaseGoodsReturn(double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double ngoodsreturn = 0;
                double ntaxamount = 0;
                double totPurchaseRet = 0;
                // The table name passed here is "DATA", not the queried table's name; only the
                // first cell of the result is read, so the name does not affect the value.
                dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + ""), "DATA");
                if (dt.Rows.Count > 0)
                {
                    ngoodsreturn = Convert.ToDouble(dt.Rows[0][0].ToString());
                }


                dt = obcon.Execute(("SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " "), "tblPurchaseRegister");
                if (dt.Rows.Count > 0)
                {
                    ntaxamount = Convert.ToDouble(dt.Rows[0][0].ToString());
                }

                totPurchaseRet = ngoodsreturn + ntaxamount;


                return totPurchaseRet;
            }


            /// <summary>
            /// Reads the less-goods-returned figure for one form type from tblDetailTaxFree, or 0
            /// when no row matches. Single quotes in vFormType are doubled so that the value stays
            /// inside its SQL string literal, and a null form type is treated as an empty one.
            /// </summary>
            double vTaxFreeGoodsDetail(string vFormType, double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double ntaxfree = 0;
                dt = obcon.Execute(("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "'"), "tblDetailTaxFree");
                if (dt.Rows.Count > 0)
                {
                    ntaxfree = Convert.ToDouble(dt.Rows[0]["GoodsDet"].ToString());
                }
                return ntaxfree;
            }

            /// <summary>
            /// Adds the tax summed from tblSaleoutputDetails to the tax summed from tblOnGoingDtl
            /// for the same return. Each part falls back to 0 when it has no rows.
            /// </summary>
            double vatPay(double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double tax = 0;
                double taxamount = 0;
                double sum = 0;
                dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + "  "), "tblSaleoutputDetails");
                if (dt.Rows.Count > 0)
                {
                    taxamount = Convert.ToDouble(dt.Rows[0][0].ToString());
                }
                dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " "), "tblOnGoingDtl");
                if (dt.Rows.Count > 0)
                {
                    tax = Convert.ToDouble(dt.Rows[0][0].ToString());
                }

                sum = taxamount + tax;
                return sum;
            }


            /// <summary>
            /// Picks the turnover formula from clsCommon.vDealerType. For type 0 it is the summed
            /// invoice net turnover. For type 1 it is the sale-output totals minus returns. For
            /// type 2 it adds sale-output totals, Work and Lease turnover and invoice net turnover.
            /// Any other dealer type returns 0.
            /// </summary>
            double NetturnSalesAgTaxInc(double vRetID, double nPrd, double nYear)
            {
                DataTable dt = new DataTable();
                double nNetTurnover = 0;
                double nTotalTurnover = 0;
                double ntotalreturn = 0;
                double nWorksTurnover = 0;
                double nLeaseTurnover = 0;
                double nInvoiceTurnover = 0;
                if (clsCommon.vDealerType == 0)
                {
                    dt = obcon.Execute(("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  " +
                                                 "from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " " +
                                                 "and nFinYear = " + nYear + " and nPeriod = " + nPrd + " " +
                                                 "and nReturnID = " + vRetID + " "), "tblSalesWithinInvoice");
                    if (dt.Rows.Count > 0)
                    {
                        nNetTurnover = Convert.ToDouble(dt.Rows[0][0].ToString());
                    }
                }
                else if (clsCommon.vDealerType == 1)
                {
                    // The column names mix "Turnover" and "Trunover" spellings; they must match
                    // the table as written.
                    dt = obcon.Execute(("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " " +
                                                 "and nFinYear = " + nYear + " and nPeriod = " + nPrd + " " +
                                                 "and nReturnID = " + vRetID + " "), "tblSaleoutput");
                    if (dt.Rows.Count > 0)
                    {
                        nTotalTurnover = Convert.ToDouble(dt.Rows[0][0].ToString());
                    }



                    dt = obcon.Execute(("SELECT  (IIF(ISNULL(nLessSalesRet),0,(nLessSalesRet)) +IIF(ISNULL(nLessSalesSHV),0,(nLessSalesSHV)) +IIF(ISNULL(nLessAllowableRet),0,(nLessAllowableRet))) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " " +
                                                  "and nFinYear = " + nYear + " and nPeriod = " + nPrd + " " +
                                                  "and nReturnID = " + vRetID + " "), "tblSaleoutput");
                    if (dt.Rows.Count > 0)
                    {
                        ntotalreturn = Convert.ToDouble(dt.Rows[0][0].ToString());
                    }
                    // The difference goes through clsCommon.CheckNegative. For example, totals of
                    // 5000 and returns of 800 pass 4200.
                    nNetTurnover = clsCommon.CheckNegative(nTotalTurnover - ntotalreturn);
                }
                else if (clsCommon.vDealerType == 2)
                {
                    // ExecuteResult can yield null here, for instance when no sale-output row
                    // exists, so ?? "" hands Program.val an empty string instead.
                    nTotalTurnover = Program.val(obcon.ExecuteResult(("SELECT IIF(ISNULL(nTotalTurnOverRet),0,(nTotalTurnOverRet))+IIF(ISNULL(nTotalTrunOverSHV),0,(nTotalTrunOverSHV))+IIF(ISNULL(nTotalTrunOverRest),0,(nTotalTrunOverRest))+IIF(ISNULL(nTotalTrunOverBaker),0,(nTotalTrunOverBaker))  " +
                                                  "from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " " +
                                                  "and nFinYear = " + nYear + " and nPeriod = " + nPrd + " " +
                                                  "and nReturnID = " + vRetID + " ")) ?? "");

                    // Work and Lease rows are told apart only by cNature. Each query is
                    // non-aggregate, so one value per nature is expected.
                    nWorksTurnover = Program.val(obcon.ExecuteResult(("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " and cNature ='Work'")) ?? "");

                    nLeaseTurnover = Program.val(obcon.ExecuteResult(("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + " and cNature ='Lease'")) ?? "");

                    nInvoiceTurnover = Program.val(obcon.ExecuteResult(("SELECT IIF(ISNULL(SUM(nNetTurnover)),0,SUM(nNetTurnover))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPrd + " and nReturnID = " + vRetID + "")) ?? "");

                    nNetTurnover = nTotalTurnover + nWorksTurnover + nLeaseTurnover + nInvoiceTurnover;
                }

                return nNetTurnover;
            }


            /// <summary>
            /// Shows only the sales group and fits it below tableLayoutPanel1. For example, heights
            /// of 600 for groupBox1, 80 for tableLayoutPanel1 and 60 for tableLayoutPanel4 give a
            /// height of 600-(80+60+35)=425 at top 100. The purchase and tax handlers below use the
            /// same layout.
            /// </summary>
            private void CmdSales_Click(object sender, EventArgs e)
            {
                this.GrpSales.Visible = true;
                this.GrpPurchase.Visible = false;
                this.GrpTax.Visible = false;
                this.GrpSales.Height = groupBox1.Height - (tableLayoutPanel1.Height + tableLayoutPanel4.Height + 35);
                this.GrpSales.Top = tableLayoutPanel1.Height + 20;
                this.GrpSales.Width = tableLayoutPanel1.Width;
                this.GrpSales.Left = tableLayoutPanel1.Left;
            }

            /// <summary>
            /// Same sizing as CmdSales_Click, but shows only the purchase group.
            /// </summary>
            private void CmdPurchase_Click(object sender, EventArgs e)
            {
                this.GrpSales.Visible = false;
                this.GrpTax.Visible = false;
                this.GrpPurchase.Visible = true;
                this.GrpPurchase.Height = groupBox1.Height - (tableLayoutPanel1.Height + tableLayoutPanel4.Height + 35);
                this.GrpPurchase.Top = tableLayoutPanel1.Height + 20;
                this.GrpPurchase.Width = tableLayoutPanel1.Width;
                this.GrpPurchase.Left = tableLayoutPanel1.Left;
            }

            /// <summary>
            /// Same sizing as CmdSales_Click, but shows only the tax group.
            /// </summary>
            private void CmdTaxDt_Click(object sender, EventArgs e)
            {
                this.GrpSales.Visible = false;
                this.GrpTax.Visible = true;
                this.GrpPurchase.Visible = false;
                this.GrpTax.Height = groupBox1.Height - (tableLayoutPanel1.Height + tableLayoutPanel4.Height + 35);
                this.GrpTax.Top = tableLayoutPanel1.Height + 20;
                this.GrpTax.Width = tableLayoutPanel1.Width;
                this.GrpTax.Left = tableLayoutPanel1.Left;
            }

            /// <summary>
            /// Fills three worksheets from the template in order: sales, purchase, then tax. On
            /// each sheet the main grid starts at row 1 and its detail grid starts at row 19.
            /// Cancelling the save dialog exits before Excel is started.
            /// </summary>
            private void CmdExportExcel_Click(object sender, EventArgs e)
            {
                ApplicationClass xlapp;
                Worksheet xlworksheet;

                // Any dialog result other than OK leaves the path empty, which is caught by the
                // check below.
                DialogResult saveResult = saveFileDialog1.ShowDialog();
                string saveFile = saveResult == DialogResult.OK ? saveFileDialog1.FileName : "";

                if (saveFile == "")
                {
                    return;
                }
                else
                {
                    xlapp = new ApplicationClass();
                    xlworksheet = (Worksheet)new WorksheetClass();
                    // Workbooks.Add treats the file as a template, so the template on disk is not
                    // changed. The template must contain at least three sheets, because sheets 1
                    // to 3 are indexed below.
                    Workbook workbook = xlapp.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + @"\ExlFile\Summary_Report.xls");
                    xlworksheet = (Worksheet)workbook.Worksheets[1];
                    xlworksheet.Name = "Sales Details";
                    xlworksheet.Columns.ColumnWidth = 25;

                    //Sales
                    for (int i = 0; i < GrdSales.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdSales.Columns.Count; j++)
                        {
                            // Excel cells are 1-based, hence the +1 offsets. Appending "" turns a
                            // null cell value into an empty string, so no null is written.
                            xlworksheet.Cells[i + 1, j + 1] = GrdSales[j, i].Value + "";
                        }
                    }
                    //Sales Detail
                    for (int i = 0; i < GrdDetail.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdDetail.Columns.Count; j++)
                        {
                            // Detail rows start at row 19 so that they sit below the main grid's
                            // block on the same sheet.
                            xlworksheet.Cells[i + 19, j + 1] = GrdDetail[j, i].Value + "";
                        }
                    }


                    //Purchase
                    xlworksheet = (Worksheet)workbook.Worksheets[2];
                    xlworksheet.Columns.ColumnWidth = 25;
                    xlworksheet.Name = "Purchase Details";
                    for (int i = 0; i < GrdPurchase.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdPurchase.Columns.Count; j++)
                        {
                            xlworksheet.Cells[i + 1, j + 1] = GrdPurchase[j, i].Value + "";
                        }
                    }

                    //Purchase Detail
                    for (int i = 0; i < GrdDetailPurch.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdDetailPurch.Columns.Count; j++)
                        {
                            xlworksheet.Cells[i + 19, j + 1] = GrdDetailPurch[j, i].Value + "";
                        }
                    }

                    //Tax Details
                    xlworksheet = (Worksheet)workbook.Worksheets[3];
                    xlworksheet.Columns.ColumnWidth = 25;
                    xlworksheet.Name = "Tax Details";
                    for (int i = 0; i < GrdTax.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdTax.Columns.Count; j++)
                        {
                            xlworksheet.Cells[i + 1, j + 1] = GrdTax[j, i].Value + "";
                        }
                    }
                    //Tax Details Details
                    for (int i = 0; i < GrdDetailTax.Rows.Count; i++)
                    {
                        for (int j = 0; j < GrdDetailTax.Columns.Count; j++)
                        {
                            xlworksheet.Cells[i + 19, j + 1] = GrdDetailTax[j, i].Value + "";
                        }
                    }





                    // SaveCopyAs writes the filled workbook to the chosen path. Close(false, ...)
                    // then discards the unsaved template-based workbook, so Excel does not prompt
                    // before Quit ends it.
                    workbook.SaveCopyAs(saveFile);
                    workbook.Close(false, saveFile, Type.Missing);
                    workbook = null;
                    xlapp.Workbooks.Close();
                    xlworksheet = null;
                    xlapp.Quit();
                    xlapp = null;
                    MessageBox.Show("Export Successfully At Location " + saveFile);

                    DialogResult Dlg = MessageBox.Show("Open Sheet or Not ?", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // DialogResult.Yes.ToString() is "Yes", so this test matches a Yes answer.
                    if (Dlg.ToString() == "Yes")
                    {
                        Process objprocess = new Process();
                        // With no executable named, starting the saved file relies on the shell to
                        // open it with the program registered for its extension.
                        objprocess.StartInfo.FileName = saveFile;
                        try { objprocess.Start(); } catch (Exception ex) { MessageBox.Show(ex.Message, "Bravetix e MVAT"); }  // no program may be set to open the sheet
                    }
                }
            }

            /// <summary>
            /// Mirrors ChkAll onto the three other check boxes, in both directions. Setting each
            /// Checked property also raises that box's own CheckedChanged event if it has a
            /// handler.
            /// </summary>
            private void ChkAll_CheckedChanged(object sender, EventArgs e)
            {
                if (ChkAll.Checked == true)
                {
                    Chk200809.Checked = true;
                    Chk200910.Checked = true;
                    Chk201011.Checked = true;
                }
                else
                {
                    Chk200809.Checked = false;
                    Chk200910.Checked = false;
                    Chk201011.Checked = false;
                }
            }
        }
    }
}
