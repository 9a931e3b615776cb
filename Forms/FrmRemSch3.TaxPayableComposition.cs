/*
 * Reads Schedule 3 figures from the second worksheet of an Excel workbook and stores them in the
 * database, with one routine per schedule section. Sch3TaxPayable writes one row per tax rate into
 * tblTableRateData under table id TaxPayableSchedule3. Sch3Composition writes one row per fixed
 * row id into tblTableData under NTCompositionSch3. Both take the same overwrite flag: when it is
 * true the section's stored rows are cleared and rebuilt from the sheet. When it is false the
 * sheet values are added to whatever is already stored for the same key, and the ChkAsPerReturn
 * and ChkAsPerAudit boxes decide which amount columns are touched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;
using ValraNex.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
	public partial class FrmRemSch3 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Scans sheet rows 81 to 86 and keys each by the rate in column 6. Column 10 feeds amounts
        /// 1 and 3 and column 22 feeds amounts 2 and 4, so one sheet row can fill both the return
        /// pair and the audit pair. Every statement filters on clsCommon.vCodeNo and
        /// clsCommon.nFyear, so those must be set before the call.
        /// </summary>
        private void Sch3TaxPayable(Workbook xBook, clsDBConnection obcon, bool vOverwrite)
        {
            // Amounts 1 and 2 are the return-side pair and amounts 3 and 4 the audit-side pair;
            // they match the cAmt1 to cAmt4 columns written below.
            double vAmt1 = 0.0;
            double vAmt2 = 0.0;
            double vAmt3 = 0.0;
            double vAmt4 = 0.0;
            // The rate of the current sheet row, which is used both as the database key and as a
            // filter in the save condition.
            double vRate = 0.0;
            // Reused by each lookup query; only its row count is read.
            System.Data.DataTable vTable = new System.Data.DataTable();
            // Excel interop collections are 1-based, so index 2 is the workbook's second sheet.
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];

            // In overwrite mode, every stored rate row for this code and year is removed up front.
            // The loop then only inserts, so a rate that appears on two sheet rows ends up stored
            // twice.
            if (vOverwrite == true)
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3'");
            // Fixed sheet window; the row numbers are tied to the layout of the imported workbook.
            for (int i = 81; i <= 86; i++)
            {
                // Only amounts 1 and 2 are cleared on each pass.
                vAmt1 = 0;
                vAmt2 = 0;
                // Merge mode: if a row with this rate already exists, each amount becomes sheet
                // value plus stored sum. Otherwise it is the sheet value alone.
                if (vOverwrite == false)
                {
                    vRate = clsCommon.RatePercent(xSheet.Cells[i, 6].Value2);
                    // This query only tests whether the rate already has data; the sums are
                    // fetched separately for each amount column.
                    vTable = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate ="+vRate+"", "Data");
                    if (vTable.Rows.Count > 0)
                    {
                        // Both boxes ticked means all four amounts are merged; one box ticked
                        // merges just its own pair.
                        if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                        {
                            // Example: sheet column 10 holds 500 and the stored cAmt1 sum for this
                            // rate is 200, so vAmt1 becomes 700.
                            vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                            vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");

                            // Amount 3 reads the same sheet column as amount 1 but adds the stored
                            // cAmt3 sum instead.
                            vAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                            vAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");

                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                            vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            vAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                            vAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "") ?? "");
                        }
                    }
                    else
                    {
                        // No stored row exists for the rate, so the selected pair is taken
                        // straight from the sheet.
                        if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                        {
                            vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                            vAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            vAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            vAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            vAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                        }
                    }
                }
                else
                {
                    // Overwrite mode ignores the checkboxes and fills all four amounts from the
                    // sheet, because the table was already cleared for this code and year.
                    vRate = clsCommon.RatePercent(xSheet.Cells[i, 6].Value2);
                    vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                    vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                    vAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                    vAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));

                }
                // A row is saved only when at least one amount is positive and the rate is
                // non-zero. Blank or zero-rate lines are skipped, and so is any merge row where
                // neither checkbox was ticked.
                if ((Program.val(Convert.ToString(vAmt1)) > 0 || Program.val(Convert.ToString(vAmt2)) > 0 || Program.val(Convert.ToString(vAmt3)) > 0 || Program.val(Convert.ToString(vAmt4)) > 0) && vRate != 0)
                {
                    // Merge-mode writes follow the same checkbox split as the reads above, so only
                    // the merged pair is changed on an existing row.
                    if (vOverwrite == false)
                    {
                        if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                        {
                            // Delete then insert replaces every row for the rate with one combined
                            // row. Because the amounts already include the old sums, the totals
                            // are kept.
                            obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "");
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule3','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0',' ')");
                        }
                        else if (ChkAsPerReturn.Checked == true)
                        {
                            // Re-checked here because an earlier loop pass with the same rate may
                            // have just inserted a row.
                            vTable = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "", "DATA");
                            if (vTable.Rows.Count > 0)
                            {
                                // Only cAmt1 and cAmt2 are updated, so audit figures stored
                                // earlier for this rate stay as they are.
                                obcon.Execute("Update tblTableRateData set cAmt1=" +(vAmt1) + " ,cAmt2=" + (vAmt2) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and  cRate =" + vRate + "");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule3','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0',' ')");
                            }
                        }
                        else if (ChkAsPerAudit.Checked == true)
                        {
                            vTable = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and cRate =" + vRate + "", "DATA");
                            if (vTable.Rows.Count > 0)
                            {

                                // Mirror of the return branch: only the audit pair is changed.
                                obcon.Execute("Update tblTableRateData set cAmt3=" + vAmt3 + " ,cAmt4=" + vAmt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule3' and  cRate =" + vRate + "");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule3','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0',' ')");
                            }
                        }
                    }
                    else
                    {
                        // Plain insert; it relies on the bulk delete done before the loop.
                        obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule3','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0',' ')");
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies sheet rows 49 to 63, column 22, into tblTableData under NTCompositionSch3. Only
        /// seven of those sheet rows map to stored row ids, and the others are read but never
        /// saved. Note that the parameter order differs from Sch3TaxPayable: the flag comes before
        /// the connection.
        /// </summary>
        private void Sch3Composition(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            // Stays -1 for sheet rows without a mapped id, and the write step checks that value to
            // skip the row.
            double vRowId = 0;
            double vAmt1 = 0.0;
            double vAmt2 = 0.0;
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];
            System.Data.DataTable vTable = new System.Data.DataTable();
            // In overwrite mode, clears every stored composition row for this code and year so
            // that the loop can simply insert.
            if (vOverwrite == true)
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3'");

            for (int i = 49; i <= 63; i++)
            {
                // Reset on each pass so that an unmapped row never inherits the previous row's id.
                vRowId = -1;
                vAmt1 = 0;
                vAmt2 = 0;
                // Maps sheet rows to row ids: 51→5, 52→6, 53→7, 56→8, 58→9, 60→10 and 61→11. For
                // example, i=56 is stored with cRowid 8.
                if (i == 51)
                    vRowId = 5;
                if (i == 52)
                    vRowId = 6;
                if (i == 53)
                    vRowId = 7;
                if (i == 56)
                    vRowId = 8;
                if (i == 58)
                    vRowId = 9;
                if (i == 60)
                    vRowId = 10;
                if (i == 61)
                    vRowId = 11;
                // Merge mode adds the stored sum for this row id to the sheet value. The lookup
                // runs even when vRowId is -1, but that result is never written.
                if (vOverwrite == false)
                {
                    // Both amounts come from the same sheet column 22: amount 1 is the return-side
                    // value and amount 2 the audit-side value.
                    if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                    {
                        // Example: sheet shows 1000 and the stored cAmt1 for row id 8 is 250, so
                        // vAmt1 is 1250.
                        vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and cRowid ='" + vRowId + "'") ?? "");
                        vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and cRowid ='" + vRowId + "'") ?? "");

                    }
                    else if (ChkAsPerReturn.Checked == true)
                    {
                        vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and cRowid ='" + vRowId + "'") ?? "");
                    }
                    else if (ChkAsPerAudit.Checked == true)
                    {
                        vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and cRowid ='" + vRowId + "'") ?? "");
                    }
                }
                else
                {
                    // Overwrite mode stores the sheet value in both amount columns.
                    vAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                    vAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                }
                // Skips rows with no positive amount; in merge mode this covers the case where
                // neither checkbox is ticked.
                if (Program.val(Convert.ToString(vAmt1)) > 0 || Program.val(Convert.ToString(vAmt2)) > 0)
                {
                    // Only the seven mapped sheet rows reach the database.
                    if (vRowId != -1)
                    {
                        if (vOverwrite == false)
                        {
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                // Deleting before the insert collapses any existing rows for this
                                // id into one. The new row carries the merged totals computed
                                // above.
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and  cRowid ='" + Program.val(Convert.ToString(vRowId)) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NTCompositionSch3','" + Program.val(Convert.ToString(vRowId)) + "','','" + Program.val(Convert.ToString(vAmt1)) + "','" + Program.val(Convert.ToString(vAmt2)) + "','')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                vTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and  cRowid ='" + Program.val(Convert.ToString(vRowId)) + "'", "DATA");
                                if (vTable.Rows.Count > 0)
                                {
                                    // Updates cAmt1 alone, so the audit-side cAmt2 already stored
                                    // for this row id is left untouched.
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(vAmt1.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and  cRowid ='" + Program.val(Convert.ToString(vRowId)) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NTCompositionSch3','" + Program.val(Convert.ToString(vRowId)) + "','','" + Program.val(Convert.ToString(vAmt1)) + "','" + Program.val(Convert.ToString(vAmt2)) + "','')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                vTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and  cRowid ='" + Program.val(Convert.ToString(vRowId)) + "'", "DATA");
                                if (vTable.Rows.Count > 0)
                                {
                                    // Updates cAmt2 alone, mirroring the return branch.
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(vAmt2.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NTCompositionSch3' and  cRowid ='" + Program.val(Convert.ToString(vRowId)) + "'");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NTCompositionSch3','" + Program.val(Convert.ToString(vRowId)) + "','','" + Program.val(Convert.ToString(vAmt1)) + "','" + Program.val(Convert.ToString(vAmt2)) + "','')");
                                }
                            }
                        }
                        else
                        {
                            // Plain insert; it relies on the bulk delete made before the loop in
                            // overwrite mode.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NTCompositionSch3','" + Program.val(Convert.ToString(vRowId)) + "','','" + Program.val(Convert.ToString(vAmt1)) + "','" + Program.val(Convert.ToString(vAmt2)) + "','')");
                        }
                    }
                }
            }
        }
    }
}
