/*
 * Reads figures from fixed cells on the second worksheet of an Excel return workbook, writes them
 * into database tables and the DGCommon grid, and recalculates tax columns as the grid is edited.
 * The two button handlers open the chosen .xls through Excel, pass the workbook to Import231 with
 * a starting step number, then close Excel. InterStateSalePurchase either adds sheet values onto
 * the stored row or replaces them, in three tables keyed by the clsCommon code, year, period and
 * return, and then passes the next step number to Import231. ImportSalesWithIn fills the grid and
 * sets groupBox1.Text, the caption the cell-change handler reads to choose its calculation.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmImportFrom231 : Form
    {
        /// <summary>
        /// vOverwrite chooses between two modes. False adds the sheet figures to what is already
        /// stored for the current return. True writes the sheet figures as they stand. Every query
        /// is filtered on clsCommon.vCodeNo, nFyear, nPeriodID and nReturnId, so those values must
        /// be set before this runs.
        /// </summary>
        private void InterStateSalePurchase(Microsoft.Office.Interop.Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon, int nPrc)
        {
            double nID = 0;
            System.Data.DataTable dt = new System.Data.DataTable();

            // Every figure this method reads comes from column 22 of this second worksheet.
            Microsoft.Office.Interop.Excel.Worksheet ws = ((Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2]);

            // The sales locals are never assigned before the tblInterStateTurnover update below,
            // so that update writes them as zero. nSalesExTurnover is only reused later, for
            // tblSalesDetails.
            double nSalesExTurnover=0;
            double nSalesDirectImport=0;
            double nSalesToGovt=0;
            double nPurchaseBrTrans= 0;
            double nPurchaseDirectImport = 0;
            double nPurchaseHighSeas = 0;
            double nPurchaseTaxInterState = 0;

            if (vOverwrite == false)
            {
                // Only the first matching row is used. The update below is also limited to that
                // row's nID.
                dt = obcon.Execute("Select * from tblInterStateTurnover Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "DATA", 1);
                if (dt.Rows.Count > 0)
                {
                      // Accumulating mode adds each stored value to its sheet cell. For example, a
                      // stored 500 plus 200 in cell (55,22) writes 700. Rows 52 to 55 of column 22
                      // map to direct import, high seas, tax inter-state and branch transfer.
                      nPurchaseBrTrans = Program.val(dt.Rows[0]["nPurchaseBrTrans"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[55, 22]).Value2 + "");
                      nPurchaseDirectImport = Program.val(dt.Rows[0]["nPurchaseDirectImport"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[52, 22]).Value2 + "");
                      nPurchaseHighSeas = Program.val(dt.Rows[0]["nPurchaseHighSeas"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[53, 22]).Value2 + "");
                      nPurchaseTaxInterState = Program.val(dt.Rows[0]["nPurchaseTaxInterState"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "");

                      obcon.exeSQLQuery("Update tblInterStateTurnover Set nSalesExTurnover= " + nSalesExTurnover + " ,nSalesDirectImport= " + nSalesDirectImport + ",nPurchaseBrTrans= " + nPurchaseBrTrans + ",nPurchaseDirectImport= " + nPurchaseDirectImport + ",nPurchaseHighSeas= " + nPurchaseHighSeas + ",nPurchaseTaxInterState= " + nPurchaseTaxInterState + "  Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dt.Rows[0]["nID"] + "");
                }
                else
                {
                    // The next id comes from the whole table, not just this return. An empty table
                    // gives 1, and a largest nID of 7 gives 8.
                    nID = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblInterStateTurnover "));
                    // The new row holds zero for every sales and other-exempt column. Only the
                    // four purchase columns come from rows 52 to 55 of the sheet.
                    obcon.exeSQLQuery("Insert Into tblInterStateTurnover (nCodeNo,nFinYear,nPeriod,nReturnID, nID,nSalesBrTrans,nSalesExTurnover,nSalesDirectImport,nSalesOutState,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesTurnoverAgJ,nSalesTurnoverExmpt,nSalesOthExmptTurnover,nPurchaseBrTrans,nPurchaseDirectImport,nPurchaseHighSeas,nPurchaseTaxInterState,nPurchaseOthExmptTurnover) Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", " + nID + ", '0', '0', '0', '0', '0' , '0', '0', '0', '0', " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[55, 22]).Value2 + "") + ", " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[52, 22]).Value2 + "") + " , " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[53, 22]).Value2 + "") + ", " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "") + ", '0' )");
                }
            }
            else if (vOverwrite == true)
            {
                // In overwrite mode an existing row keeps its sales columns. Only the four
                // purchase columns are replaced.
                dt = obcon.Execute("Select * from tblInterStateTurnover Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "DATA", 1);
                if (dt.Rows.Count > 0)
                {
                    nPurchaseBrTrans = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[55, 22]).Value2 + "");
                    nPurchaseDirectImport = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[52, 22]).Value2 + "");
                    nPurchaseHighSeas = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[53, 22]).Value2 + "");
                    nPurchaseTaxInterState = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "");

                    // The update is limited to the first matching row's nID, so any other rows for
                    // the same return are left as they are.
                    obcon.exeSQLQuery("Update tblInterStateTurnover Set nPurchaseBrTrans= " + nPurchaseBrTrans + ",nPurchaseDirectImport= " + nPurchaseDirectImport + ",nPurchaseHighSeas= " + nPurchaseHighSeas + ",nPurchaseTaxInterState= " + nPurchaseTaxInterState + "  Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dt.Rows[0]["nID"] + "");
                }
                else
                {
                    // This runs only when the select found no rows. It removes any matching rows
                    // before the insert, leaving one row per return.
                    obcon.exeSQLQuery("Delete * From  tblInterStateTurnover Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
                    nID = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblInterStateTurnover "));
                    obcon.exeSQLQuery("Insert Into tblInterStateTurnover (nCodeNo,nFinYear,nPeriod,nReturnID, nID,nSalesBrTrans,nSalesExTurnover,nSalesDirectImport,nSalesOutState,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesTurnoverAgJ,nSalesTurnoverExmpt,nSalesOthExmptTurnover,nPurchaseBrTrans,nPurchaseDirectImport,nPurchaseHighSeas,nPurchaseTaxInterState,nPurchaseOthExmptTurnover) Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", " + nID + ", '0', '0', '0', '0', '0' , '0', '0', '0', '0', " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[55, 22]).Value2 + "") + ", " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[52, 22]).Value2 + "") + " , " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[53, 22]).Value2 + "") + ", " + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "") + ", '0' )");
                }
            }
                
            // The second table gets one figure: gross turnover from cell (54,22), the same cell
            // used for nPurchaseTaxInterState above.
            if (vOverwrite == false)
            {

                dt = obcon.Execute("Select * from TbltaxInterStateDtl Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "DATA", 1);
                if (dt.Rows.Count > 0)
                {
                    // nPurchaseBrTrans is reused here only as a holder for the new gross turnover,
                    // which is the stored value plus the sheet value.
                    nPurchaseBrTrans = Program.val(dt.Rows[0]["nGrossTurnover"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "");
                    // Goods returned is set to zero even when adding to an existing row.
                    obcon.exeSQLQuery("Update TbltaxInterStateDtl Set  nGrossTurnover = " + nPurchaseBrTrans + " ,nGoodsReturn = '0' Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dt.Rows[0]["nID"] + "");
                }
                else
                {

                    // An empty table gives 1. Program.val parses the result after it is turned
                    // into a string.
                    nID = Program.val(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from TbltaxInterStateDtl") + "");

                    obcon.exeSQLQuery("Insert into TbltaxInterStateDtl(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGrossTurnover,nGoodsReturn)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + nID + "','" + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "") + "','0')");
                }
            }
            else if (vOverwrite == true)
            {
               // Overwrite mode always deletes and re-inserts here, whether a row existed or not,
               // so the row gets a new nID each time.
               obcon.exeSQLQuery("Delete * From  TbltaxInterStateDtl Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
               nID = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from TbltaxInterStateDtl "));
               obcon.exeSQLQuery("Insert into TbltaxInterStateDtl(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGrossTurnover,nGoodsReturn)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + nID + "','" + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[54, 22]).Value2 + "") + "','0')");
            }


            if (vOverwrite == false)
            {

                // The third table takes one sales figure, nSaleS82, from cell (31,22).
                dt = obcon.Execute("Select * from tblSalesDetails Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "DATA", 1);
                if (dt.Rows.Count > 0)
                {
                    nSalesExTurnover = Program.val(dt.Rows[0]["nSaleS82"] + "") + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[31, 22]).Value2 + "");
                    // This update has no nID filter, so every row for the current return gets the
                    // same summed value. The sum uses the first row's stored value.
                    obcon.exeSQLQuery("Update tblSalesDetails Set  nSaleS82 = " + nSalesExTurnover + "  Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ");
                }
                else
                {
                    // Rows in this table are inserted without an nID. All other sales columns
                    // start at zero.
                    obcon.exeSQLQuery("Insert into tblSalesDetails(nCodeNo,nFinYear,nPeriod,nReturnID,nSaleS82,nSaleS83,nSaleS83A,nSaleS83B,nSaleS83C,nSaleS84,nSaleS414)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[31, 22]).Value2 + "") + "','0','0','0','0','0','0')");
                }
            }
            else if (vOverwrite == true)
            {
                obcon.exeSQLQuery("Delete * From  tblSalesDetails Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
                obcon.exeSQLQuery("Insert into tblSalesDetails(nCodeNo,nFinYear,nPeriod,nReturnID,nSaleS82,nSaleS83,nSaleS83A,nSaleS83B,nSaleS83C,nSaleS84,nSaleS414)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[31, 22]).Value2 + "") + "','0','0','0','0','0','0')");

            }

            // Control moves on through Import231 with the step number one higher. This method must
            // therefore stay the last thing done in its branch.
            Import231(nPrc + 1, obcon,xBook);
        }
        /// <summary>
        /// Passes step 1 to Import231, while CmdIIIE_Click passes step 0. That is the only
        /// difference between the two handlers.
        /// </summary>
        private void CmdOpenfile_Click(object sender, EventArgs e)
        {
            clsDBConnection ob = new clsDBConnection();

            // If the dialog is cancelled, FileName stays empty and the check below skips the
            // import.
            OFD.Filter = "Rem files (*.xls)|*.xls";
            OFD.ShowDialog();
            TxtPath.Text = OFD.FileName;
            if (TxtPath.Text != "")
            {
                Microsoft.Office.Interop.Excel.Application ExlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // Doubled backslashes after a leading network prefix are collapsed to single ones
                // before Excel gets the path.
                // Workbooks.Add opens a new workbook based on the file rather than the file
                // itself.
                Microsoft.Office.Interop.Excel.Workbook ExlWkb = ExlApp.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\", @"\"));
                Import231(1, ob, ExlWkb);
                // Passing false closes the temporary workbook without saving it. Quit then ends
                // the Excel instance started above, even though the import has already written to
                // the database.
                ExlWkb.Close(false, TxtPath.Text.Replace(@"\\", @"\"), Type.Missing); ExlApp.Quit(); ExlApp = null;
            }            

        }

        /// <summary>
        /// Identical to CmdOpenfile_Click except that Import231 starts at step 0.
        /// </summary>
        private void CmdIIIE_Click(object sender, EventArgs e)
        {
            clsDBConnection ob = new clsDBConnection();

            OFD.Filter = "Rem files (*.xls)|*.xls";
            OFD.ShowDialog();
            TxtPath.Text = OFD.FileName;
            if (TxtPath.Text != "")
            {
                Microsoft.Office.Interop.Excel.Application ExlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // The path handling is the same as in CmdOpenfile_Click, which rebuilds a leading
                // double backslash after collapsing the doubled ones.
                Microsoft.Office.Interop.Excel.Workbook ExlWkb = ExlApp.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\", @"\"));
                Import231(0, ob, ExlWkb);
                ExlWkb.Close(false, TxtPath.Text.Replace(@"\\", @"\"), Type.Missing); ExlApp.Quit(); ExlApp = null;
            }            
        }
        /// <summary>
        /// Loads the sheet's within-state sales figures into DGCommon for editing. Nothing is
        /// written to the database here.
        /// </summary>
        private void ImportSalesWithIn(Microsoft.Office.Interop.Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon, int nPrc)
        {
            ClsScheduleMain ObjS = new ClsScheduleMain();
            // This exact caption switches DGCommon_CellValueChanged into its MVAT mode. The text
            // must match the string compared there.
            groupBox1.Text = "Bifurcation of Amount ( Computation of tax Payable under the MVAT Act )";

            int nDGRow = 0;
          
            Microsoft.Office.Interop.Excel.Worksheet ws = ((Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2]);
            
            // The grid is laid out before any cells are written, since the code below indexes
            // fixed cells such as row 7.
            ObjS.DesignSalesWithIn(DGCommon);
            
            // Grid row 7 gets the sheet's summary figures: cells (24,22) and (25,22) in columns 2
            // and 3, and row 44 of sheet columns 10 and 22 in grid columns 5 and 6.
            DGCommon[2, 7].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[24, 22]).Value2 + "");
            DGCommon[3, 7].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[25, 22]).Value2 + "");
            DGCommon[5, 7].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[44, 10]).Value2 + "");
            DGCommon[6, 7].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[44, 22]).Value2 + "");

            // Sheet rows 38 to 43 are the rate lines. Only lines whose rate in sheet column 6
            // parses to nonzero are copied, packed into grid rows from 0 upward. For example, if
            // only rows 39 and 42 have rates, they fill grid rows 0 and 1.
            for (int i = 38; i < 44; i++)
            {
                if (Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 6]).Text + "") != 0)
                {
                    // The rate is parsed to a number first and then shown as text. For example,
                    // 12.5 is stored as "12.5".
                    DGCommon[1, nDGRow].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 6]).Text + "").ToString().Replace("%", "");
                    DGCommon[5, nDGRow].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 10]).Value2 + "");
                    // Grid columns 3 and 6 both receive the same sheet column 22 value.
                    DGCommon[3, nDGRow].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 22]).Value2 + "");
                    DGCommon[6, nDGRow].Value = Program.val(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 22]).Value2 + "");
                    // A filled rate cell is made read-only so the rate for an imported line cannot
                    // be edited.
                    if (Convert.ToString(DGCommon[1, nDGRow].Value) != "") ObjS.GrdReadOnlyCell(DGCommon, nDGRow, 1, true);
                    nDGRow = nDGRow + 1;
                }
            }
                


        }
        /// <summary>
        /// Decides what to recalculate from groupBox1.Text rather than from the grid itself. If no
        /// caption matches, an edit does nothing.
        /// </summary>
        private void DGCommon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            double nRateAmount = 0;
            double TaxableAmount = 0;
            if (groupBox1.Text == "Bifurcation of Amount ( Computation of tax Payable under the MVAT Act )")
            {
                // An amount edit in column 2 recomputes that row's tax in column 4 and rebuilds
                // the totals in row 6.
                if (e.ColumnIndex == 2)
                {
                    DGCommon[4, 6].Value = 0;
                    // The tax is the rate percent of the amount, added on top and rounded away
                    // from zero. For example, rate 12.5 on 1000 gives 125.
                    DGCommon[4, e.RowIndex].Value = Math.Round(TaxAmount("No", Program.val(DGCommon[1, e.RowIndex].Value + ""), Program.val(DGCommon[2, e.RowIndex].Value + "")), MidpointRounding.AwayFromZero);
                    // Row 6 is the total row. It is cleared first and then summed from rows 0 to 5
                    // of column 4.
                    for (int nRow = 0; nRow < 6; nRow++)
                    {
                        DGCommon[4, 6].Value = Program.val(DGCommon[4, 6].Value + "") + Program.val(DGCommon[4, nRow].Value + "");
                    }
                    // nFlag is always false on entry because it is cleared at the end of every
                    // call. So the sum and the write below both run on every column 2 edit.
                    if (nFlag == false)
                    {
                        // The taxable total adds column 2 over every row below Rows.Count - 2.
                        for (int nRow = 0; nRow < DGCommon.Rows.Count - 2; nRow++)
                        {
                            TaxableAmount = TaxableAmount + Program.val(DGCommon[2, nRow].Value + "");
                        }
                        nFlag = true;
                    }
                    if (nFlag == true)
                    {
                        DGCommon[2, 6].Value = TaxableAmount;
                        nFlag = false;
                    }
                }
                // An edit in column 3 rebuilds the column 3 total in row 6 in the same way.
                if (e.ColumnIndex == 3)
                {
                    if (nFlag2 == false)
                    {
                        for (int nRow = 0; nRow < DGCommon.Rows.Count - 2; nRow++)
                        {
                            nRateAmount = nRateAmount + Program.val(DGCommon[3, nRow].Value + "");
                        }
                        nFlag2 = true;
                    }
                    if (nFlag2 == true)
                    {
                        nFlag2 = false;
                        DGCommon[3, 6].Value = nRateAmount;
                    }
                }
                // Both flags are cleared here so the next event starts from false.
                nFlag = false;
                nFlag2 = false;
            }
            else if (groupBox1.Text == "Bifurcation of Amount ( Computation of Purchase Tax )")
            {
                // In purchase-tax mode, only a positive value in column 4 triggers the row
                // calculation. Zero or blank leaves the row unchanged.
                if (e.ColumnIndex == 4)
                {
                    if (Program.val(DGCommon[4, e.RowIndex].Value + "") > 0)
                    {
                        CalcPurchaseTaxAmt(DGCommon, e.RowIndex);
                    }
                }
            }
            else if (groupBox1.Text == "Bifurcation of Amount ( InterStateSale Taxable )")
            {
                // In inter-state mode, a positive value in any of columns 4, 5 or 6 recalculates
                // the row through CalcInterStateTaxAmt.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    if (Program.val(DGCommon[4, e.RowIndex].Value + "") > 0 || Program.val(DGCommon[5, e.RowIndex].Value + "") > 0 || Program.val(DGCommon[6, e.RowIndex].Value + "") > 0)
                    {
                        CalcInterStateTaxAmt(DGCommon, e.RowIndex);
                    }
                }
            }

        }
        /// <summary>
        /// TaxCalc "Yes" treats nGoodsRet as including tax and takes the tax out of it. For
        /// example, 1125 at rate 12.5 gives 1125 × 12.5 / 112.5 = 125, left unrounded. "No" adds
        /// the rate on top and rounds away from zero. Any other string returns 0.
        /// </summary>
        private double TaxOnSaleRet(string TaxCalc, double nRate, double nGoodsRet)
        {
            double nTaxAmount = 0;
            if (TaxCalc == "Yes")
            {
                // Dividing and then multiplying by 100 brings the rate back to its percent value
                // apart from floating rounding, so the formula below uses the rate as a percent.
                nRate = nRate / 100;
                nRate = nRate * 100;
                nTaxAmount = Convert.ToDouble((nGoodsRet * nRate) / (nRate + 100));
            }
            else if (TaxCalc == "No")
            {
                nRate = nRate / 100;
                nTaxAmount = Math.Round(Convert.ToDouble(nGoodsRet * nRate), MidpointRounding.AwayFromZero);
            }
            return nTaxAmount;
        }
        /// <summary>
        /// Freight is subtracted before taxing. For example, with "No", 1200 less 75 freight at
        /// rate 12.5 gives 140.625, which rounds to 141. With "Yes" the result is not rounded, and
        /// any other TaxCalc gives 0.
        /// </summary>
        private double TaxOnGrossSale(string TaxCalc, double nRate, double nGT, double nFrieght)
        {
            double nTaxAmount = 0;
            if (TaxCalc == "Yes")
            {
                nTaxAmount = (Convert.ToDouble(nGT - nFrieght) * nRate) / (nRate + 100);
            }
            else if (TaxCalc == "No")
            {
                nTaxAmount = Math.Round(Convert.ToDouble((nGT - nFrieght) * (nRate / 100)), MidpointRounding.AwayFromZero);
            }
            return nTaxAmount;
        }
        /// <summary>
        /// The calculation is the same as TaxOnSaleRet. The cell-change handler calls it with "No".
        /// </summary>
        private double TaxAmount(string TaxCalc, double nRate, double nGoodsRet)
        {
            double nTaxAmount = 0;
            if (TaxCalc == "Yes")
            {
                nRate = nRate / 100;
                nRate = nRate * 100;
                nTaxAmount = Convert.ToDouble((nGoodsRet * nRate) / (nRate + 100));
            }
            else if (TaxCalc == "No")
            {
                nTaxAmount = Math.Round(Convert.ToDouble(nGoodsRet * (nRate / 100)), MidpointRounding.AwayFromZero);
            }
            return nTaxAmount;
        }
        /// <summary>
        /// Fills one purchase row and then refreshes the totals through CalcPurTotal. The last two
        /// grid rows are skipped.
        /// </summary>
        private void CalcPurchaseTaxAmt(DataGridView DG, int nRow)
        {
            if (nRow < DG.Rows.Count - 2)
            {
                // Column 5 is column 4 times the rate in column 1 over 100, rounded away from
                // zero. For example, 1000 at rate 5 gives 50.
                DG[5, nRow].Value = Math.Round((Program.val(DG[4, nRow].Value + "") * Program.val(DG[1, nRow].Value + "")) / 100, MidpointRounding.AwayFromZero);
                // Columns 2 and 3 are running sums. With 200 in column 6, column 2 becomes 1200.
                // With 10 in column 7, column 3 becomes 60. Column 5 must be set first because
                // column 3 reads it.
                DG[2, nRow].Value = Program.val(DG[4, nRow].Value + "") + Program.val(DG[6, nRow].Value + "");
                DG[3, nRow].Value = Program.val(DG[5, nRow].Value + "") + Program.val(DG[7, nRow].Value + "");
                CalcPurTotal(DG);
            }
        }
    }
}
