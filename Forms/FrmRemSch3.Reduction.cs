/*
 * Imports the Schedule 3 input-tax reduction figures from rows 121 to 123 of the workbook's second
 * sheet into tblSchReduction for the current clsCommon.vCodeNo and clsCommon.nFyear. Column 19
 * feeds cAmt1 and cAmt3, and column 25 feeds cAmt2 and cAmt4. With vOverwrite set, the three saved
 * rows are deleted first and rebuilt from the sheet alone. Otherwise each sheet value is added to
 * the sum already stored, and the ChkAsPerReturn and ChkAsPerAudit check boxes decide which amount
 * pair is computed and written. A row is written only when at least one of its four amounts is
 * above zero.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemSch3 : System.Windows.Forms.Form
    {


        /// <summary>
        /// xBook must have at least two worksheets; obcon carries every read and write, each built
        /// as SQL text from the amounts and the clsCommon values.
        /// </summary>
        private void Sch3Reduction(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            // Schedule 3 - Reduction in Input Tax  -------------------
            double vAmt2;
            double vAmt1;
            double vRowId;
            double vAmt3;
            double vAmt4;
            // Excel interop collections are 1-based, so index 2 is the second sheet, not the
            // third.
            Worksheet worksheet = (Worksheet)xBook.Worksheets[2];
            // Reused only to test whether a saved row already exists in the single-check-box
            // branches.
            System.Data.DataTable DtblTemp = new System.Data.DataTable();

            if (vOverwrite == true)
            {
                // The wipe runs before any sheet value is read, so after an overwrite a sheet row
                // whose amounts are all zero or negative is left with no saved row at all.
                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid In ('2','3','4')");
            }
            // Sheet rows 121, 122 and 123 map to saved cRowid values 2, 3 and 4. Other rows keep
            // vRowId at -1 and are skipped further down.
            for (int vrowno = 121; vrowno <= 123; vrowno++)
            {
                vRowId = -1;
                // Amounts are reset on every pass so one row's values never carry into the next;
                // any amount a branch does not compute stays 0.
                vAmt1 = 0; vAmt2 = 0; vAmt3 = 0; vAmt4 = 0;

                if (vrowno == 121) vRowId = 2;
                if (vrowno == 122) vRowId = 3;
                if (vrowno == 123) vRowId = 4;

                // Merge mode: each amount is the sheet cell plus the stored sum for the same
                // cRowid, so importing the same sheet twice doubles the saved figure. Example:
                // column 19 of row 122 holds 500 and the stored cAmt1 for cRowid 3 sums to 200,
                // giving vAmt1 = 700. If neither check box is ticked, all four amounts stay 0 and
                // nothing is written for the row.
                if (vOverwrite == false)
                {
                    if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                    {
                        // Appending "" turns a blank cell's null Value2, or a null query result,
                        // into an empty string before Program.val is applied.
                        vAmt1 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                        vAmt2 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                        vAmt3 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                        vAmt4 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                    }
                    else if (ChkAsPerReturn.Checked == true)
                    {
                        // Return-only: only the first pair is computed, and vAmt3 and vAmt4 stay
                        // 0.
                        vAmt1 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                        vAmt2 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                    }
                    else if (ChkAsPerAudit.Checked == true)
                    {
                        // Audit-only: only the second pair is computed, leaving vAmt1 and vAmt2 at
                        // 0.
                        vAmt3 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                        vAmt4 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vRowId + "'") + "");
                    }
                }
                else
                {
                    // Overwrite mode copies the sheet values unchanged into both pairs, because
                    // the old rows were already deleted and there is nothing to add to.
                    vAmt1 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "");
                    vAmt2 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "");
                    vAmt3 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "");
                    vAmt4 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "");
                }



                // A row is saved if any one amount exceeds zero, even when the others are zero or
                // negative.
                if (Program.val(vAmt1 + "") > 0 || Program.val(vAmt2 + "") > 0 || Program.val(vAmt3 + "") > 0 || Program.val(vAmt4 + "" ) > 0)
                {
                    if (vRowId != -1)
                    {
                        if (vOverwrite == false)
                        {
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                // Deleting before inserting collapses every row sharing this
                                // cRowid into one; the summed amounts already include their
                                // totals, so the stored figures are carried into the new row.
                                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and  cRowid ='" + Program.val(vRowId + "") + "'");
                                obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vRowId + "','0','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                // The existence check decides between updating only the return
                                // pair and inserting a new row.
                                DtblTemp = obcon.Execute("Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vRowId + "") + "'", "DATA");
                                if (DtblTemp.Rows.Count > 0)
                                {
                                    // Only cAmt1 and cAmt2 change, on every matching row; the
                                    // audit amounts stored there keep their values.
                                    obcon.Execute("Update tblSchReduction set cAmt1=" + vAmt1 + ",cAmt2=" + vAmt2 + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vRowId + "") + "'");
                                }
                                else
                                {
                                    // A new row inserted for a return-only import stores 0 in
                                    // cAmt3 and cAmt4, because vAmt3 and vAmt4 were never set in
                                    // this branch.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vRowId + "','0','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                DtblTemp = obcon.Execute("Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vRowId + "") + "'", "DATA");
                                if (DtblTemp.Rows.Count > 0)
                                {
                                    // Only the audit pair is updated; cAmt1 and cAmt2 keep their
                                    // stored values on every matching row.
                                    obcon.Execute("Update tblSchReduction set cAmt3=" + vAmt3 + " ,cAmt4=" + vAmt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vRowId + "") + "'");
                                }
                                else
                                {
                                    // A new audit-only row stores 0 in cAmt1 and cAmt2, since this
                                    // branch never set vAmt1 or vAmt2.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vRowId + "','0','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "')");
                                }
                            }
                        }
                        else
                        {
                            // Overwrite mode inserts without checking for an existing row, relying
                            // on the delete at the top having removed cRowid 2, 3 and 4.
                            obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vRowId + "','0','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "')");
                        }
                    }
                }
            }
        }

    }
}
