/*
 * Imports net turnover amounts from the second worksheet of an Excel workbook into tblTableData,
 * and drives the check boxes that control the import. Both import methods work the same way. With
 * vOverwrite set, they first delete every row for the current code number, financial year and
 * table ID, then insert each sheet value into both amount columns. Otherwise they add the stored
 * sums to the sheet value for whichever source boxes are ticked, and then replace, update or
 * insert the row. The option click handlers enable or clear those source boxes, which picks the
 * branch the import methods take.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemSch3 : Form
    {
        /// <summary>
        /// Reads column 22 of sheet rows 68 to 70 and stores them under table ID
        /// 'ComputationofNetTurnover96G' with row ids 2, 3 and 4. cAmt1 carries the return amount
        /// and cAmt2 the audit amount.
        /// </summary>
        private void Sch3NTUnder96G(Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            double rowId = 0.0;
            double returnAmt = 0.0;
            double auditAmt = 0.0;
            // Interop worksheet indexes start at 1, so index 2 is the second sheet in the
            // workbook.
            Excel.Worksheet worksheet = (Excel.Worksheet)xBook.Worksheets[(object)2];
            DataTable dataTable = new DataTable();
            if (vOverwrite)
            {
                // Clearing the whole table for this code number and year before the loop is what
                // lets the overwrite branch further down insert without first checking for an
                // existing row.
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G'");
            }
            for (int row = 68; row <= 70; row++)
            {
                // All three values are reset on each pass so nothing from the previous sheet row
                // carries over into the next.
                rowId = -1.0;
                returnAmt = 0.0;
                auditAmt = 0.0;
                // Maps each sheet row to its stored row id: 68 becomes 2, 69 becomes 3 and 70
                // becomes 4. The loop only visits these three rows, so rowId never stays -1 here.
                if (row == 68)
                {
                    rowId = 2.0;
                }
                if (row == 69)
                {
                    rowId = 3.0;
                }
                if (row == 70)
                {
                    rowId = 4.0;
                }
                if (!vOverwrite)
                {
                    if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                    {
                        // With both sources ticked, each amount is the sheet cell plus the current
                        // stored sum for that row id. For example, a sheet value of 500 and a
                        // stored cAmt1 sum of 1200 give returnAmt 1700. rowId 2.0 prints as "2" in
                        // the query, and a null query result is replaced with an empty string
                        // before Program.val parses it.
                        returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and cRowid ='" + rowId + "'") ?? "");
                        auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and cRowid ='" + rowId + "'") ?? "");
                    }
                    else if (ChkAsPerReturn.Checked)
                    {
                        // With only the return source ticked, only returnAmt accumulates, so
                        // auditAmt stays 0 for the insert below.
                        returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and cRowid ='" + rowId + "'") ?? "");
                    }
                    else if (ChkAsPerAudit.Checked)
                    {
                        // With only the audit source ticked, only auditAmt accumulates and
                        // returnAmt stays 0.
                        auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and cRowid ='" + rowId + "'") ?? "");
                    }
                }
                else
                {
                    // In overwrite mode the stored rows are already gone, so both amounts take the
                    // raw sheet value with nothing added.
                    returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2));
                    auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2));
                }
                // A row is written only when at least one amount is above zero. Blank, zero or
                // negative cells leave the table untouched for that row id. In overwrite mode this
                // means the row is simply absent afterwards.
                if (Program.val(returnAmt.ToString()) > 0.0 || Program.val(auditAmt.ToString()) > 0.0)
                {
                    if (rowId != -1.0)
                    {
                        if (!vOverwrite)
                        {
                            // With both sources ticked, the amounts already include the sum of
                            // every matching stored row. Deleting and inserting one row therefore
                            // replaces them all with a single row holding the totals.
                            if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                            {
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96G','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                            }
                            else if (ChkAsPerReturn.Checked)
                            {
                                // With only the return source ticked, the method looks for an
                                // existing row first so that cAmt2 on that row is kept.
                                dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dataTable.Rows.Count > 0)
                                {
                                    // Only cAmt1 is updated here, so the stored audit amount stays
                                    // as it was.
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(returnAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    // When no row exists yet, it is inserted with cAmt2 set to
                                    // auditAmt, which is 0 in this branch.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96G','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked)
                            {
                                // This is the audit-only mirror of the branch above. It checks for
                                // a row before touching cAmt2 so the stored cAmt1 is kept.
                                dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dataTable.Rows.Count > 0)
                                {
                                    // Only cAmt2 is updated, so the stored return amount is left
                                    // unchanged.
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(auditAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96G' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    // A new row here gets cAmt1 set to returnAmt, which is 0 in
                                    // this branch.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96G','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                        }
                        else
                        {
                            // The table was cleared for this code number and year at the start, so
                            // a plain insert cannot meet an earlier row for this row id.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96G','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the single-row version of the method above. It reads column 22 of sheet row 76
        /// and stores it under table ID 'ComputationofNetTurnover96F' with row id 2. The overwrite,
        /// accumulate, update and insert rules are the same.
        /// </summary>
        private void Sch3NTUnder96F(Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            double rowId = 0.0;
            double returnAmt = 0.0;
            double auditAmt = 0.0;
            Excel.Worksheet worksheet = (Excel.Worksheet)xBook.Worksheets[(object)2];
            DataTable dataTable = new DataTable();
            int row = 0;
            if (vOverwrite)
            {
                // Overwrite mode removes every 'ComputationofNetTurnover96F' row for this code
                // number and year before the single insert further down.
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F'");
            }
            // row is fixed at 76 just below, so the check that follows always sets rowId to 2 and
            // the later -1 test never skips the write.
            rowId = -1.0;
            row = 76;
            returnAmt = 0.0;
            auditAmt = 0.0;
            if (row == 76)
            {
                rowId = 2.0;
            }
            if (!vOverwrite)
            {
                if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                {
                    // The sheet value is added to the stored sum for row id 2. For example, 300 on
                    // the sheet plus 700 stored gives 1000. A null sum is turned into an empty
                    // string before parsing.
                    returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and cRowid ='" + rowId + "'") ?? "");
                    auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and cRowid ='" + rowId + "'") ?? "");
                }
                else if (ChkAsPerReturn.Checked)
                {
                    returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and cRowid ='" + rowId + "'") ?? "");
                }
                else if (ChkAsPerAudit.Checked)
                {
                    auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and cRowid ='" + rowId + "'") ?? "");
                }
            }
            else
            {
                // In overwrite mode both columns receive the same sheet value, since the stored
                // rows were deleted above.
                returnAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2));
                auditAmt = Program.val(string.Concat((object)((Excel.Range)worksheet.Cells[row, 22]).Value2));
            }
            // Nothing is written unless at least one of the two amounts is positive.
            if (Program.val(returnAmt.ToString()) > 0.0 || Program.val(auditAmt.ToString()) > 0.0)
            {
                if (rowId != -1.0)
                {
                    if (!vOverwrite)
                    {
                        if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                        {
                            // Deleting before inserting collapses any matching rows into one row
                            // that carries the accumulated totals in both columns.
                            obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96F','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                        }
                        else if (ChkAsPerReturn.Checked)
                        {
                            // For the return source alone, an existing row gets only cAmt1
                            // updated. A missing row is inserted with cAmt2 set to 0.
                            dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                            if (dataTable.Rows.Count > 0)
                            {
                                obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(returnAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96F','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                            }
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            // For the audit source alone, an existing row gets only cAmt2 updated.
                            // A missing row is inserted with cAmt1 set to 0.
                            dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                            if (dataTable.Rows.Count > 0)
                            {
                                obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(auditAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationofNetTurnover96F' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96F','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                            }
                        }
                    }
                    else
                    {
                        // Overwrite mode inserts directly because the table was already cleared at
                        // the start of the method.
                        obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationofNetTurnover96F','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                    }
                }
            }
        }
        /// <summary>
        /// Ticking the select-all box copies each listed box's Enabled state into its Checked
        /// state, so boxes that are disabled stay unticked. Unticking the select-all box clears
        /// every listed box, whether or not it is enabled.
        /// </summary>
        private void CkhSelectAll_Click(object sender, EventArgs e)
        {
            if (CkhSelectAll.Checked)
            {
                ChkCompTaxLiab.Checked = ChkCompTaxLiab.Enabled;
                ChkCompTaxLiab.Checked = ChkCompTaxLiab.Enabled;
                ChkSalesTax82.Checked = ChkSalesTax82.Enabled;
                ChkSales81.Checked = ChkSales81.Enabled;
                ChkCompCST.Checked = ChkCompCST.Enabled;
                ChkRAO.Checked = ChkRAO.Enabled;
                ChkAmtpaid.Checked = ChkAmtpaid.Enabled;
                ChkNetTurnover.Checked = ChkNetTurnover.Enabled;
                ChkNTUnderComp.Checked = ChkNTUnderComp.Enabled;
                ChkNTUnder96g.Checked = ChkNTUnder96g.Enabled;
                ChkNTUnder96I.Checked = ChkNTUnder96I.Enabled;
                ChkTaxPayableAct.Checked = ChkTaxPayableAct.Enabled;
                ChkTurnoverPurch.Checked = ChkTurnoverPurch.Enabled;
                ChkPurchaseEligible.Checked = ChkPurchaseEligible.Enabled;
                ChkReduction.Checked = ChkReduction.Enabled;
                ChkTaxPay.Checked = ChkTaxPay.Enabled;
                ChkRAO3.Checked = ChkRAO3.Enabled;
                ChkAmtPaid3.Checked = ChkAmtPaid3.Enabled;
                return;
            }
            ChkCompTaxLiab.Checked = false;
            ChkCompTaxLiab.Checked = false;
            ChkSalesTax82.Checked = false;
            ChkSales81.Checked = false;
            ChkCompCST.Checked = false;
            ChkRAO.Checked = false;
            ChkAmtpaid.Checked = false;
            ChkNetTurnover.Checked = false;
            ChkNTUnderComp.Checked = false;
            ChkNTUnder96g.Checked = false;
            ChkNTUnder96I.Checked = false;
            ChkTaxPayableAct.Checked = false;
            ChkTurnoverPurch.Checked = false;
            ChkPurchaseEligible.Checked = false;
            ChkReduction.Checked = false;
            ChkTaxPay.Checked = false;
            ChkRAO3.Checked = false;
            ChkAmtPaid3.Checked = false;
        }
        /// <summary>
        /// Choosing overwrite clears and disables both source boxes. If an import then runs with
        /// vOverwrite false and neither box ticked, both amounts stay 0 and no rows are written.
        /// </summary>
        private void OptOverWrite_Click(object sender, EventArgs e)
        {
            ChkAsPerReturn.Checked = false;
            ChkAsPerAudit.Checked = false;
            ChkAsPerReturn.Enabled = false;
            ChkAsPerAudit.Enabled = false;
        }
        /// <summary>
        /// Choosing append only re-enables the source boxes without ticking them. At least one must
        /// be ticked before an append-mode import will write anything.
        /// </summary>
        private void OptAppend_Click(object sender, EventArgs e)
        {
            ChkAsPerReturn.Enabled = true;
            ChkAsPerAudit.Enabled = true;
        }
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When called with disposing true, this releases the form's components container if it
        /// exists, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
