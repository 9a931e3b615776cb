/*
 * Copies amounts from column 22 of the workbook's second worksheet into tblTableData, under one
 * table ID for net turnover of sales and another for turnover of purchase. Each method walks a
 * fixed band of sheet rows and maps each row to a stored row ID, and rows with no mapping are
 * skipped. In overwrite mode all stored rows and audit items for the current clsCommon.vCodeNo and
 * clsCommon.nFyear are deleted first, and the sheet value goes into both amount columns. In merge
 * mode, ChkAsPerReturn and ChkAsPerAudit decide whether cAmt1 (return), cAmt2 (audit) or both are
 * written, and most rows add the sheet value to the sum already stored. One chosen row in each
 * band is also written to tblAuditSpecify as a single item with a freshly numbered nID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;
using System.Data.Odbc;
using Microsoft.Office.Interop.Excel;



namespace ValraNex.Forms
{
    public partial class FrmRemSch3 : Form
    {


        /// <summary>
        /// Handles sheet rows 27 to 44 under table ID 'NetTurnoverofSalesLiableSchedule3'. In merge
        /// mode with neither checkbox ticked, both amounts stay 0, so the positive-amount test
        /// skips every row and nothing is written.
        /// </summary>
        private void Sch3NetTurnover(Microsoft.Office.Interop.Excel.Workbook xBook, Boolean vOverwrite, clsDBConnection obcon)
        {
            // rowId is a double and is joined straight into SQL text in some queries; a whole
            // value such as 22 prints as "22", so it matches the cRowid text written by the
            // inserts.
            double rowId = 0;

            double returnAmt = 0;
            double auditAmt = 0;
            // Excel interop collections are 1-based, so index 2 is the second sheet in the
            // workbook, not the third.
            Worksheet xSheet = (Worksheet)xBook.Worksheets[2];
            // Only used to test whether a stored row already exists before choosing between update
            // and insert.
            System.Data.DataTable dt = new System.Data.DataTable();
            // The overwrite-mode inserts later in the loop never check for an existing row, so
            // this up-front delete of both tables is what stops a second import from duplicating
            // rows and audit items.
            if (vOverwrite == true)
            {
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3'");
                obcon.Execute("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='NetTurnoverofSalesLiableSchedule3'");
            }
            // Sheet rows 29, 33, 37 and 38 get no row ID below, keep rowId -1 and are skipped
            // before any write.
            for (int i = 27; i <= 44; i++)
            {
                // Reset on every pass so an unmapped row, or an amount column whose checkbox is
                // off, cannot carry the previous row's values into this one.
                rowId = -1;
                returnAmt = 0;
                auditAmt = 0;
                //Net Turnover
                if (i == 27) rowId = 1;
                // Row IDs are not in sheet order; for example, sheet row 42 maps to 10 while row
                // 43 maps to 23. The IDs must match the cRowid values the rest of the program
                // reads for this table.
                if (i == 28) rowId = 3;
                if (i == 30) rowId = 22;
                //Additional Deduction
                if (i == 31) rowId = 5;
                if (i == 32) rowId = 6;
                if (i == 34) rowId = 7;
                if (i == 35) rowId = 8;
                if (i == 36) rowId = 9;
                //Goods for job work and purchase return
                if (i == 39) rowId = 18;
                if (i == 40) rowId = 19;
                if (i == 41) rowId = 20;
                if (i == 42) rowId = 10;
                //Taxable turnover
                if (i == 43) rowId = 23;
                if (i == 44) rowId = 21;

                // Merge mode: the amounts computed here depend on the checkboxes, and the write
                // step below uses the same checkbox tests to decide how they are stored.
                if (vOverwrite == false)
                {
                    // Row 21 is not accumulated. The sheet value replaces what is stored, because
                    // the write step either deletes and re-inserts the row or overwrites one
                    // column.
                    if (rowId == 21)
                    {
                        // With both boxes ticked, the same sheet cell fills both the return and
                        // the audit amount.
                        if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                        {

                        
                            returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        }
                      
                       
                        else if (ChkAsPerReturn.Checked == true)
                        {
                                returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                                auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            
                        }
                    }
                    else
                    {

                        // For every other mapped row, the sheet value is added to the sum already
                        // stored for that row ID. For example, stored cAmt1 500 plus sheet 200
                        // gives returnAmt 700. Running the same merge twice therefore adds the
                        // sheet value twice.
                        if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                        { 
                            double cAmt1 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            returnAmt = cAmt1 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid ='" + rowId + "'") + "");
                            // The same cell is read again, so cAmt2 equals cAmt1; only the stored
                            // sums added to them differ.
                            double cAmt2 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = cAmt2 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid ='" + rowId + "'") + "");

                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            double cAmt1 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            returnAmt = cAmt1 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid ='" + rowId + "'") + "");
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            double cAmt2 =   Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = cAmt2 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid ='" + rowId + "'") + "");
                        }
                    }
                }
                else
                {
                        // Overwrite mode stores the sheet value as both the return and the audit
                        // amount, whatever the checkboxes say.
                        returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                }
                // Only rows where at least one amount is above zero are written. A sheet value of
                // 0 or −50 leaves any stored row untouched in merge mode, and leaves no row at all
                // after an overwrite.
                if (Program.val(returnAmt.ToString()) > 0 || Program.val(auditAmt.ToString()) > 0)
                {
                    if (rowId != -1)
                    {
                        if (vOverwrite == false)
                        {
                            // Both boxes ticked: the row is replaced outright with the computed
                            // pair. Deleting first keeps one row per row ID, which the sum-based
                            // reads above rely on.
                            if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                            {
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {

                                // Return box only: an existing row gets just cAmt1 updated, so its
                                // cAmt2 survives. A new row is inserted with cAmt2 = 0, since
                                // auditAmt was never read in this mode.
                                dt = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(returnAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {

                                // Audit box only: the mirror of the return case. An existing row
                                // gets just cAmt2 updated, and a new row is inserted with cAmt1 =
                                // 0.
                                dt = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(auditAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                        }
                        else
                        {
                            // Overwrite mode inserts without checking for an existing row; this
                            // depends on the table-wide delete made before the loop.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                        }

                        // Row 21 (sheet row 44) is the other reductions line and is also recorded
                        // as a specified audit item. In merge mode the earlier items are deleted
                        // first and the amounts are taken from the stored row so both tables agree.
                        if (rowId == 21)
                        {
                            if (vOverwrite == false)
                            {
                                obcon.ExecuteParam("delete From tblAuditSpecify  where nCodeNo= ? and nFinYear =? and cTableId ='NetTurnoverofSalesLiableSchedule3'", clsCommon.vCodeNo, clsCommon.nFyear);
                                // Because the stored row is read back, single-box merges report
                                // both columns as stored. For example, return-only with sheet 200
                                // and stored cAmt2 300 records an audit item of 200 and 300.
                                returnAmt = Program.val(obcon.setDataSetParam("Select sum(cAmt1) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, rowId.ToString()).Rows[0][0] + "");
                                auditAmt = Program.val(obcon.setDataSetParam("Select sum(cAmt2) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='NetTurnoverofSalesLiableSchedule3' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, rowId.ToString()).Rows[0][0] + "");
                            }

                            // The next nID is the highest nID across the whole tblAuditSpecify
                            // table plus one, not only this code and year, using the IIf/IsNull
                            // form of Access SQL. An empty table gives 1, and a maximum of 41
                            // gives 42.
                            int id = Convert.ToInt32(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblAuditSpecify"));

                            // In overwrite mode this records the raw sheet value in both amounts.
                            // Earlier items were already removed by the delete made before the
                            // loop.
                            obcon.Execute("INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( '" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + id + "','Other Allowable Reductions','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','NetTurnoverofSalesLiableSchedule3')");

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Handles sheet rows 93 to 104 under table ID 'TurnoverofPurchaseSchedule3'. Reading,
        /// accumulation and write rules are the same as for the sales band, with row 13 as the
        /// replaced row that also feeds tblAuditSpecify. With neither checkbox ticked in merge
        /// mode, nothing is written.
        /// </summary>
        private void Sch3TurnoverofPurchase(Microsoft.Office.Interop.Excel.Workbook xBook, Boolean vOverwrite, clsDBConnection obcon)
        {
            double rowId = 0;

            double returnAmt = 0;
            double auditAmt = 0;
            // Uses the same second worksheet as the sales import; only the row band differs, and
            // the value still comes from column 22.
            Worksheet xSheet = (Worksheet)xBook.Worksheets[2];
            System.Data.DataTable dt = new System.Data.DataTable();
            // Clears this table ID's stored rows and audit items so the unconditional overwrite
            // inserts below do not duplicate earlier imports.
            if (vOverwrite == true)
            {
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3'");
                obcon.Execute("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='TurnoverofPurchaseSchedule3'");
            }
            // All twelve sheet rows from 93 to 104 have a row ID, so unlike the sales band, no row
            // in this range is skipped for being unmapped.
            for (int i = 93; i <= 104; i++)
            {
                // Cleared each pass so unticked columns stay 0 rather than holding the previous
                // row's amount.
                rowId = -1;
                returnAmt = 0;
                auditAmt = 0;
                if (i == 93) rowId = 1;
                if (i == 94) rowId = 4;
                // The mapping is not sequential: sheet rows 95 and 96 map to 6 and 5, and row 101
                // maps to 14 while rows 102 to 104 map to 11 to 13. Each test is exclusive, so the
                // order of these lines does not matter.
                if (i == 95) rowId = 6;
                if (i == 96) rowId = 5;
                if (i == 97) rowId = 7;
                if (i == 98) rowId = 8;
                if (i == 99) rowId = 9;
                if (i == 100) rowId = 10;
                if (i == 102) rowId = 11;
                if (i == 103) rowId = 12;
                if (i == 104) rowId = 13;
                if (i == 101) rowId = 14;
                if (vOverwrite == false)
                {
                    // Row 13 (sheet row 104) takes the sheet value alone, so a merge replaces its
                    // stored amount instead of adding to it.
                    if (rowId == 13)
                    {
                        if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                        {
                        
                            returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                                returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                                auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        }
                    }
                    else
                    {
                        // Other rows add the sheet value to the stored sum for the same row ID.
                        // For example, stored cAmt2 120 plus sheet 80 gives auditAmt 200.
                        if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                        {
                            double cAmt1 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            returnAmt = cAmt1 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and cRowid ='" + rowId + "'") + "");
                            double cAmt2 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = cAmt2 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and cRowid ='" + rowId + "'") + "");
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            double cAmt1 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            returnAmt = cAmt1 + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and cRowid ='" + rowId + "'") + "");
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            double cAmt2 = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                            auditAmt = cAmt2 + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and cRowid ='" + rowId + "'") + "");
                        }
                    }
                }
                else
                {
                        // Overwrite mode puts the sheet value into both columns, regardless of the
                        // checkboxes.
                        returnAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                        auditAmt = Program.val("" + (xSheet.Cells[i, 22]).Value2);
                }
                // Rows whose amounts are both zero or negative are not written, so they neither
                // create nor change a stored row.
                if (Program.val(returnAmt.ToString()) > 0 || Program.val(auditAmt.ToString()) > 0)
                {
                    // Every row in this band is mapped, so this test passes for each one that
                    // reaches it.
                    if (rowId != -1)
                    {
                        if (vOverwrite == false)
                        {
                            // Both boxes ticked: delete then insert, so the row ID ends with
                            // exactly one row holding the new pair.
                            if ((ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true))
                            {
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {

                                // Return box only: updates cAmt1 on an existing row and keeps its
                                // cAmt2. A new row gets cAmt2 = 0.
                                dt = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(returnAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {

                                // Audit box only: updates cAmt2 on an existing row and keeps its
                                // cAmt1. A new row gets cAmt1 = 0.
                                dt = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(auditAmt.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule3' and  cRowid ='" + Program.val(rowId.ToString()) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                                }
                            }
                        }
                        else
                        {
                            // No existence check here; correctness relies on the delete made
                            // before the loop in overwrite mode.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule3','" + Program.val(rowId.ToString()) + "','','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','')");
                        }

                        // Row 13 is also recorded as a single tblAuditSpecify item for this table
                        // ID.
                        if (rowId == 13)
                        {
                            // In merge mode, any earlier audit items for this table ID, code and
                            // year are removed first. The amounts are then re-read from the stored
                            // row, so the item matches tblTableData even when only one column was
                            // updated.
                            if (vOverwrite == false)
                            {
                                obcon.ExecuteParam("delete From tblAuditSpecify  where nCodeNo= ? and nFinYear =? and cTableId ='TurnoverofPurchaseSchedule3'", clsCommon.vCodeNo, clsCommon.nFyear);
                                returnAmt = Program.val(obcon.setDataSetParam("Select sum(cAmt1) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='TurnoverofPurchaseSchedule3' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, rowId.ToString()).Rows[0][0] + "");
                                auditAmt = Program.val(obcon.setDataSetParam("Select sum(cAmt2) from tblTableData where nCodeNo=? and nFinYear=? and cTableID='TurnoverofPurchaseSchedule3' and cRowid =?", "tblTableData", clsCommon.vCodeNo, clsCommon.nFyear, rowId.ToString()).Rows[0][0] + "");
                            }

                            // nID is the global maximum plus one over all of tblAuditSpecify, or 1
                            // when the table is empty, so it can skip numbers for this code and
                            // year.
                            int id = Convert.ToInt32(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblAuditSpecify"));
                            // The description keeps its trailing space, so any lookup that matches
                            // on this text has to include the space.
                            obcon.Execute("INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( '" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + id + "','Others ','" + Program.val(returnAmt.ToString()) + "','" + Program.val(auditAmt.ToString()) + "','TurnoverofPurchaseSchedule3')");

                        }


                    }
                }
            }
        }







    }
}
