/*
 * Imports one schedule's net turnover figures from an Excel workbook into tblTableData, and
 * handles the option boxes that control the import. Sch1NetTurnover reads column 22 of worksheet
 * rows 23 to 33 and maps each row to a row id. In overwrite mode it replaces the stored rows. In
 * append mode it merges with them, and ChkAsPerReturn and ChkAsPerAudit decide whether cAmt1,
 * cAmt2 or both are written. Row id 16 also writes a matching tblAuditSpecify row.
 * OptOverWrite_Click and OptAppend_Click disable or enable those two boxes, and every query is
 * keyed by clsCommon.vCodeNo and clsCommon.nFyear, which must be set before the import runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemImport : Form
    {
        /// <summary>
        /// Reads the second sheet of xBook and writes through obcon; vOverwrite chooses between
        /// replacing all stored rows of this table and merging the sheet values into them row by
        /// row.
        /// </summary>
        private void Sch1NetTurnover(Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            // vMsg holds the row id for the current worksheet row, with -1 meaning the row has no
            // id; it is a double and is concatenated into SQL, so id 16 is written as '16'.
            double vMsg = 0, vAmt = 0, vAmt2 = 0;

            // Excel worksheet indexes start at 1, so index 2 is the second sheet.
            Excel.Worksheet worksheet = (Worksheet)xBook.Worksheets[2];
            System.Data.DataTable datResults = new System.Data.DataTable();

            // Overwrite clears every stored row and audit-specify entry for this table first,
            // which is why the overwrite path further down can insert without checking for an
            // existing row.
            if (vOverwrite == true)
            {
                //Delete all existing records relating to this return
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1'");
                obcon.Execute("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='NetTurnoverofSalesLiableSchedule1'");
            }

            // Rows 28 and 29 get no row id, so vMsg stays -1 for them and the check before writing
            // skips them.
            for (int i = 23; i <= 33; i++)
            {
                // All three values are reset on each pass so that a branch that sets only one
                // amount leaves the other at 0 rather than carrying over the previous row's value.
                vMsg = -1;
                vAmt = 0;
                vAmt2 = 0;

                // Fixed map from worksheet row to stored row id; for example row 31 is stored as
                // id 17 and row 32 as id 15, so the ids do not follow the row order.
                if (i == 23)
                    vMsg = 1;
                if (i == 24)
                    vMsg = 3;
                if (i == 25)
                    vMsg = 4;
                if (i == 26)
                    vMsg = 5;
                if (i == 27)
                    vMsg = 6;
                if (i == 30)
                    vMsg = 7;
                if (i == 31)
                    vMsg = 17;
                if (i == 32)
                    vMsg = 15;
                if (i == 33)
                    vMsg = 16;

                if (vOverwrite != true)
                {
                    // For id 16 the sheet value is used alone, without adding the stored sum,
                    // because the block at the end recomputes the audit-specify amounts from the
                    // stored row.
                    if (vMsg == 16)
                    {
                        if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                        {
                            // With both boxes checked, the same cell feeds both the return amount
                            // and the audit amount.
                            vAmt = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                            vAmt2 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                        }
                        else if (ChkAsPerReturn.Checked)
                        {
                            vAmt = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            vAmt2 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                        }
                    }
                    else
                    {
                        // For other ids append mode adds the stored sum to the sheet value; for
                        // example a cell of 500 and a stored cAmt1 sum of 200 give vAmt 700.
                        if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                        {
                            Double vAmt21 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));

                            // A null query result is replaced by an empty string before
                            // Program.val parses it.
                            vAmt = vAmt21 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid ='" + vMsg + "'") ?? "");

                            Double vAmt23 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));

                            vAmt2 = vAmt23 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid ='" + vMsg + "'") ?? "");

                        }
                        else if (ChkAsPerReturn.Checked)
                        {
                            Double vAmt21 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                            vAmt = vAmt21 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid ='" + vMsg + "'") ?? "");

                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            Double vAmt21 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                            vAmt2 = vAmt21 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid ='" + vMsg + "'") ?? "");
                        }
                    }
                }
                else
                {
                    // Overwrite ignores the two boxes and takes both amounts from the cell.
                    vAmt = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                    vAmt2 = Program.val(Convert.ToString(((Excel.Range)worksheet.Cells[i, 22]).Value2));
                }

                // A row is written only if at least one amount is positive. Zero or negative
                // values leave any stored row untouched in append mode, and in overwrite mode
                // nothing is written for that row.
                if (Program.val(vAmt.ToString()) > 0 || Program.val(vAmt2.ToString()) > 0)
                {
                    if (vMsg != -1)
                    {
                        if (vOverwrite != true)
                        {
                            if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                            {
                                // With both boxes checked the row is deleted and inserted again,
                                // so both stored amounts become the merged sums computed above.
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and  cRowid ='" + Program.val(vMsg.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule1','" + Program.val(vMsg.ToString()) + "','','" + Program.val(vAmt.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");
                            }
                            else if (ChkAsPerReturn.Checked)
                            {
                                // Return-only mode updates just cAmt1 when the row exists, keeping
                                // the stored audit amount; a new row is inserted with vAmt2 still
                                // at its reset value of 0.
                                datResults = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and  cRowid ='" + Program.val(vMsg.ToString()) + "'", "DATA");
                                if (datResults.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(vAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and  cRowid ='" + Program.val(vMsg.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule1','" + Program.val(vMsg.ToString()) + "','','" + Program.val(vAmt.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked)
                            {
                                // Audit-only mode mirrors the return branch: it updates only
                                // cAmt2, and a new row gets vAmt at its reset value of 0.
                                datResults = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and  cRowid ='" + Program.val(vMsg.ToString()) + "'", "DATA");
                                if (datResults.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(vAmt2.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' and  cRowid ='" + Program.val(vMsg.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule1','" + Program.val(vMsg.ToString()) + "','','" + Program.val(vAmt.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");
                                }
                            }
                        }
                        else
                        {
                            // In overwrite mode the table was cleared before the loop, so a plain
                            // insert is enough.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule1','" + Program.val(vMsg.ToString()) + "','','" + Program.val(vAmt.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");
                        }
                        #region added for Allowable reduction
                        // Each import of row id 16 writes one tblAuditSpecify row. In append mode
                        // the earlier rows for this table are deleted here and the amounts are
                        // taken from the stored tblTableData row so both tables agree.
                        if (vMsg == 16)
                        {
                            if (vOverwrite != true)
                            {
                                obcon.ExecuteParam("delete From tblAuditSpecify  where nCodeNo= ? and nFinYear =? and cTableId ='NetTurnoverofSalesLiableSchedule1'", clsCommon.vCodeNo, clsCommon.nFyear);
                                // Concatenating the cell with an empty string turns the first cell
                                // of the result into text before parsing, whether or not the sum
                                // returned a value.
                                vAmt = Program.val(obcon.setDataSetParam("Select sum(cAmt1) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, vMsg.ToString()).Rows[0][0] + "");
                                vAmt2 = Program.val(obcon.setDataSetParam("Select sum(cAmt2) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='NetTurnoverofSalesLiableSchedule1' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, vMsg.ToString()).Rows[0][0] + "");
                            }
                            // The new nID is one more than the largest nID across the whole
                            // tblAuditSpecify table, for any code and year, or 1 when the maximum
                            // is null.
                            int ID = Convert.ToInt32(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblAuditSpecify"));
                            obcon.Execute("INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( '" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + ID + "','Other Allowable Reductions','" + Program.val(vAmt.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','NetTurnoverofSalesLiableSchedule1')");
                        }
                        #endregion

                    }
                }
            }
        }
        /// <summary>
        /// Handles the select-all box: each option box is set to its own Enabled state, so checking
        /// select-all ticks only the enabled boxes and leaves disabled ones unticked.
        /// </summary>
        private void CkhSelectAll_Click(object sender, EventArgs e)
        {
            if (CkhSelectAll.Checked)
            {
                // Convert.ToBoolean maps 1 to true and 0 to false, so each line copies Enabled
                // into Checked.
                ChkCompTaxLiab.Checked = Convert.ToBoolean(ChkCompTaxLiab.Enabled ? 1 : 0);
                ChkCompTaxLiab.Checked = Convert.ToBoolean(ChkCompTaxLiab.Enabled ? 1 : 0);
                ChkSalesTax82.Checked = Convert.ToBoolean(ChkSalesTax82.Enabled ? 1 : 0);
                ChkSales81.Checked = Convert.ToBoolean(ChkSales81.Enabled ? 1 : 0);
                ChkCompCST.Checked = Convert.ToBoolean(ChkCompCST.Enabled ? 1 : 0);
                ChkRAO.Checked = Convert.ToBoolean(ChkRAO.Enabled ? 1 : 0);
                ChkAmtpaid.Checked = Convert.ToBoolean(ChkAmtpaid.Enabled ? 1 : 0);
                ChkCompNetTurn.Checked = Convert.ToBoolean(ChkCompNetTurn.Enabled ? 1 : 0);
                ChkCompTaxPay.Checked = Convert.ToBoolean(ChkCompTaxPay.Enabled ? 1 : 0);
                ChkCompTurnPurchase.Checked = Convert.ToBoolean(ChkCompTurnPurchase.Enabled ? 1 : 0);
                ChKPurchEligible.Checked = Convert.ToBoolean(ChKPurchEligible.Enabled ? 1 : 0);
                ChkReduction.Checked = Convert.ToBoolean(ChkReduction.Enabled ? 1 : 0);
                ChkNetTaxPay.Checked = Convert.ToBoolean(ChkNetTaxPay.Enabled ? 1 : 0);
                ChkChallanDep.Checked = Convert.ToBoolean(ChkChallanDep.Enabled ? 1 : 0);
                ChkDetailsRAO.Checked = Convert.ToBoolean(ChkDetailsRAO.Enabled ? 1 : 0);
            }
            else
            {
                // Unchecking select-all clears every box, whether or not it is enabled.
                ChkCompTaxLiab.Checked = false;
                ChkCompTaxLiab.Checked = false;
                ChkSalesTax82.Checked = false;
                ChkSales81.Checked = false;
                ChkCompCST.Checked = false;
                ChkRAO.Checked = false;
                ChkAmtpaid.Checked = false;
                ChkCompNetTurn.Checked = false;
                ChkCompTaxPay.Checked = false;
                ChkCompTurnPurchase.Checked = false;
                ChKPurchEligible.Checked = false;
                ChkReduction.Checked = false;
                ChkNetTaxPay.Checked = false;
                ChkChallanDep.Checked = false;
                ChkDetailsRAO.Checked = false;
            }
        }
        /// <summary>
        /// Choosing overwrite clears and disables both source boxes; Sch1NetTurnover does not read
        /// them in that mode, because it takes both amounts from the sheet.
        /// </summary>
        private void OptOverWrite_Click(object sender, EventArgs e)
        {
            ChkAsPerReturn.Checked = false;
            ChkAsPerAudit.Checked = false;
            ChkAsPerReturn.Enabled = false;
            ChkAsPerAudit.Enabled = false;
        }
        /// <summary>
        /// Choosing append enables both boxes but checks neither; if both stay unchecked, append
        /// mode leaves vAmt and vAmt2 at 0 for every row, so Sch1NetTurnover writes nothing.
        /// </summary>
        private void OptAppend_Click(object sender, EventArgs e)
        {
            ChkAsPerReturn.Enabled = true;
            ChkAsPerAudit.Enabled = true;
        }
    }
}
