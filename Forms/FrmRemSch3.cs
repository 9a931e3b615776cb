/*
 * Reads amounts from the second worksheet of an Excel workbook and stores them in two database
 * tables: one keyed by tax rate and section, the other keyed by a fixed row number. Both methods
 * take an overwrite flag. When it is set, earlier data for the current code number and financial
 * year is deleted first and each sheet row is inserted fresh. When it is clear, sheet values are
 * added to what is already stored, and the two form checkboxes decide which amount columns are
 * read and written. Every SQL statement is built by string concatenation through clsDBConnection
 * and is scoped by clsCommon.vCodeNo and clsCommon.nFyear.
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
        /// When ticked, merge mode works on the return amounts: cAmt1 and cAmt2 in the rate table,
        /// and cAmt1 in the computation table.
        /// </summary>
        CheckBox ChkAsPerReturn;
        /// <summary>
        /// When ticked, merge mode works on the audit amounts: cAmt3 and cAmt4 in the rate table,
        /// and cAmt2 in the computation table. With both boxes ticked, all of these columns are
        /// rewritten together.
        /// </summary>
        CheckBox ChkAsPerAudit;
        /// <summary>
        /// Loads rows nFromRow to nToRow (inclusive) of the second sheet into tblTableRateData
        /// under table ID SalesTaxable81, keyed by rate and section. Column 7 gives the rate,
        /// column 15 feeds cAmt1 and cAmt3, and column 25 feeds cAmt2 and cAmt4. If nFromRow is
        /// greater than nToRow the loop does not run, but in overwrite mode the section is still
        /// cleared.
        /// </summary>
        private void Sch6SalesTax815(Excel.Workbook xBook, clsDBConnection obcon, bool vOverwrite, string vSection, int nFromRow, int nToRow)
        {
            // dblAmt1 and dblAmt2 hold the return amounts and dblAmt3 and dblAmt4 the audit
            // amounts. dblRate is the row's rate and also the key in every per-row query.
            double dblAmt1 = 0; double dblAmt3 = 0;
            double dblAmt2 = 0; double dblAmt4 = 0; double dblRate = 0;
            DataTable rsdue = new DataTable();
            // Excel's Worksheets collection is 1-based, so index 2 is the second sheet.
            Excel.Worksheet xSheet = (Excel.Worksheet)xBook.Worksheets[2];
            // Doubling single quotes lets a section name such as A'B sit inside the quoted SQL
            // literals below. A null section becomes empty text so that Replace is never called on
            // null.
            vSection = (vSection ?? "").Replace("'", "''");
            if (vOverwrite)
            {
                // Overwrite mode clears the whole section for this code number and year once,
                // before the loop, so every later row can be inserted without an existence check.
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cSection='" + vSection + "' ");
            }
            for (int i = nFromRow; i <= nToRow; i++)
            {
                // These are cleared for each row, so a merge with only the audit box ticked writes
                // zero return amounts.
                dblAmt1 = 0;
                dblAmt2 = 0;
                if (!vOverwrite)
                {
                    dblRate = clsCommon.RatePercent(((Excel.Range)xSheet.Cells[i, 7]).Value2);
                    // Checks for records already stored at this rate and section. The result
                    // decides whether sheet values are added to stored sums or used alone.
                    rsdue = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ", "Data");
                    if (rsdue.Rows.Count > 0)
                    {
                        // With neither box ticked, none of these branches runs and every amount
                        // stays zero, so the row is then skipped by the positivity test.
                        if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                        {
                            // Each amount is the sheet cell plus the sum of that column over all
                            // stored records for the rate. A null sum is replaced with empty text
                            // before Program.val. Example: if cell 15 holds 500 and stored cAmt1
                            // totals 200, dblAmt1 becomes 700.
                            dblAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                            dblAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                            // The audit amounts read the same two sheet columns as the return
                            // amounts; only the stored sums added to them differ.
                            dblAmt3 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                            dblAmt4 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            // Return box only: the audit amounts are not recomputed in this
                            // branch.
                            dblAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                            dblAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            // Audit box only: dblAmt1 and dblAmt2 stay at zero from the per-row
                            // reset.
                            dblAmt3 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                            dblAmt4 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "' ") ?? "");
                        }


                    }
                    else
                    {
                        // No record exists yet at this rate, so the sheet values are used as they
                        // stand, filtered by the same checkbox rules.
                        if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                        {
                            dblAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                            dblAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                            dblAmt3 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                            dblAmt4 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            dblAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                            dblAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            dblAmt3 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                            dblAmt4 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                        } 



                    }
                    
                }
                else
                {
                    // Overwrite mode ignores the checkboxes and fills all four amounts from the
                    // sheet.
                    dblRate = clsCommon.RatePercent(((Excel.Range)xSheet.Cells[i, 7]).Value2);
                    dblAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                    dblAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                    dblAmt3 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 15]).Value2));
                    dblAmt4 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                }
                // A row is written only when at least one amount, passed back through Program.val,
                // is above zero. Rows whose amounts are all zero or negative leave the table
                // untouched.
                if (Program.val(dblAmt1.ToString()) > 0 || Program.val(dblAmt2.ToString()) > 0 || Program.val(dblAmt3.ToString()) > 0 || Program.val(dblAmt4.ToString()) > 0)
                {
                    
                    // A zero rate is never stored, so a row that has amounts but no rate is
                    // dropped.
                    if (dblRate != 0)
                    {
                        if (!vOverwrite)
                        {
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                // Both boxes ticked: every stored record at this rate is replaced
                                // by one record holding the merged totals, so several records at
                                // the same rate collapse into one.
                                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "'");
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + dblRate + "','" + dblAmt1 + "','" + dblAmt2 + "','" + dblAmt3 + "','" + dblAmt4 + "',' ',' ','0','" + vSection + "')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                rsdue = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "'", "DATA");
                                if (rsdue.Rows.Count > 0)
                                {
                                    // The update touches every record at this rate and section,
                                    // writing the same totals into each while leaving cAmt3 and
                                    // cAmt4 as stored.
                                    obcon.Execute("Update tblTableRateData set cAmt1=" + dblAmt1 + " , cAmt2=" + dblAmt2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "'");
                                    
                                } 
                                else
                                {
                                    // No record exists at this rate, so a new one is inserted with
                                    // all four amounts, with cRemarks and cRule set to a single
                                    // space and nReduction to 0.
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + dblRate + "','" + dblAmt1 + "','" + dblAmt2 + "','" + dblAmt3 + "','" + dblAmt4 + "',' ',' ','0','" + vSection + "')");

                                }

                                   
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                rsdue = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "'", "DATA");
                                if (rsdue.Rows.Count > 0)
                                {
                                    // Mirrors the return branch for the audit columns, leaving
                                    // cAmt1 and cAmt2 as stored.
                                    obcon.Execute("Update tblTableRateData set cAmt3=" + dblAmt3 + " , cAmt4=" + dblAmt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + dblRate + " and cSection ='" + vSection + "'");
                                        
                                } 
                                else
                                {
                                    // The new record carries zero return amounts, because dblAmt1
                                    // and dblAmt2 were reset for this row and not set in the
                                    // audit-only branch.
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + dblRate + "','" + dblAmt1 + "','" + dblAmt2 + "','" + dblAmt3 + "','" + dblAmt4 + "',' ',' ','0','" + vSection + "')");

                                }

                                    
                            }


                        }
                        else
                        {
                            // No existence check is needed because the section was emptied before
                            // the loop. Two sheet rows with the same rate therefore produce two
                            // records here, which a later merge sums together.
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + dblRate + "','" + dblAmt1 + "','" + dblAmt2 + "','" + dblAmt3 + "','" + dblAmt4 + "',' ',' ','0','" + vSection + "')");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies column 25 of sheet rows 68 to 79 into tblTableData under table ID
        /// ComputationOfTaxPayableSchedule6, mapping six of those rows to fixed cRowID values.
        /// cAmt1 holds the return amount and cAmt2 the audit amount. The other sheet rows in the
        /// range are read but never stored.
        /// </summary>
        private void Sch6ComputationOfTaxPayable(Excel.Workbook xBook, Boolean vOverwrite, clsDBConnection obcon)
        {
            double vRowID = 0; double vAmt1 = 0; double vAmt2 = 0;
            DataTable rsdue = new DataTable();
            // Uses the same second sheet as the rate method.
            Excel.Worksheet xSheet = (Excel.Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Overwrite mode clears every record of this table for the code number and year
                // before the loop, so each mapped row can then be inserted directly.
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6'");
            }
            for (int i = 68; i <= 79; i++)
            {
                // -1 marks a sheet row with no target row ID. It is reset on every pass so the
                // previous row's mapping cannot carry over.
                vRowID = -1;
                vAmt1 = 0;
                vAmt2 = 0;
                // Sheet row to cRowID map: 68→2, 70→4, 74→10, 75→7, 76→8, 77→9. Rows 69, 71, 72,
                // 73, 78 and 79 keep -1. Each check tests a distinct row, so their order does not
                // matter.
                if (i == 68) vRowID = 2;
                if (i == 70) vRowID = 4;
                if (i == 75) vRowID = 7;
                if (i == 76) vRowID = 8;
                if (i == 77) vRowID = 9;
                if (i == 74) vRowID = 10;

                if (!vOverwrite)
                {
                    if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                    {
                        // In merge mode each amount is the sheet value plus the stored sum of its
                        // column for this row ID. For unmapped rows the query still runs, with
                        // cRowID '-1'. A null sum becomes empty text before Program.val. Example:
                        // a sheet value of 1000 plus a stored cAmt1 of 250 gives vAmt1 = 1250.
                        vAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + vRowID + "'") ?? "");
                        // Both amounts start from the same column 25 cell; only the stored sum
                        // added to each differs.
                        vAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + vRowID + "' ") ?? "");

                    }
                    else if (ChkAsPerReturn.Checked == true)
                    {
                        vAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + vRowID + "'") ?? "");

                    }
                    else if (ChkAsPerAudit.Checked == true)
                    {
                        vAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + vRowID + "' ") ?? "");


                    }


                }
                else
                {
                    // Overwrite mode ignores the checkboxes and puts the same column 25 value into
                    // both amounts.
                    vAmt1 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                    vAmt2 = Program.val(Convert.ToString(((Excel.Range)xSheet.Cells[i, 25]).Value2));
                }
                // Nothing is stored unless at least one amount is above zero, and even then only
                // for mapped rows.
                if (Program.val(vAmt1.ToString()) > 0 || Program.val(vAmt2.ToString()) > 0)
                {
                    
                    if (vRowID != -1)
                    {
                        if (!vOverwrite)
                        {
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                // Both boxes ticked: any records for this row ID are deleted and
                                // one record with both merged totals is inserted in their place.
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(vRowID.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(vRowID.ToString()) + "','','" + Program.val(vAmt1.ToString()) + "','" + Program.val(vAmt2.ToString())+ "','')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                rsdue = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(vRowID.ToString()) + "'", "DATA");
                                if (rsdue.Rows.Count > 0)
                                {
                                    // Return box only: cAmt1 is overwritten with the merged total
                                    // and cAmt2 is kept as stored.
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(vAmt1.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(vRowID.ToString()) + "'");
                                    

                                }
                                else
                                {
                                    // With no record yet, vAmt2 is zero here, because it is reset
                                    // on each pass and only set when the audit box is ticked.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(vRowID.ToString()) + "','','" + Program.val(vAmt1.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");

                                }
                                    
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                rsdue = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(vRowID.ToString()) + "'", "DATA");
                                if (rsdue.Rows.Count > 0)
                                {
                                    // Audit box only: cAmt2 gets the merged total and cAmt1 is
                                    // kept as stored.
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(vAmt2.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(vRowID.ToString()) + "'");
                                    

                                }
                                else
                                {
                                    // vAmt1 is zero here, so the new record carries only the audit
                                    // amount.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(vRowID.ToString()) + "','','" + Program.val(vAmt1.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");

                                }

                                 
                            }


                        }
                        else
                        {
                            // Overwrite mode inserts straight away because the table was cleared
                            // before the loop; both columns receive the same sheet value.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(vRowID.ToString()) + "','','" + Program.val(vAmt1.ToString()) + "','" + Program.val(vAmt2.ToString()) + "','')");
                        }
                    }
                }
            }
        }
  }
}
