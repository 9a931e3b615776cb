/*
 * Copies three rows of amounts from the workbook's second worksheet into tblSchReduction as row
 * IDs 2, 3 and 4, keyed by clsCommon's code number and financial year. With overwrite on, the
 * three stored rows are deleted first and fresh rows are inserted from the sheet values alone.
 * With overwrite off, the ChkAsPerAudit and ChkAsPerReturn checkboxes choose which amount pairs
 * are written. Each of those sheet values is added to the sum already stored for that row, and
 * then the row is replaced, updated or inserted. Sheet rows whose four amounts are all zero or
 * below are skipped.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using ADODB;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemImport : Form
    {
        #region Sch-Reduction
        private void Sch1Reduction(Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            // Starts at -1 in every pass and is only used when a sheet row maps to a stored row
            // ID.
            double nRowID;
            double AmtQ4, AmtQ3, AmtQ2, AmtQ1; string sSql;
            System.Data.DataTable DT = new System.Data.DataTable();
            // Excel interop collections are 1-based, so index 2 is the second worksheet.
            Excel.Worksheet xSheet = (Excel.Worksheet)xBook.Worksheets[2];
            if (vOverwrite == true)
            {
                // Clears all three target rows up front, so the plain inserts in the overwrite
                // branch below do not add a second copy of a row.
                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid In ('2','3','4')");
            }
            // Sheet rows 77, 78 and 79 map to stored row IDs 2, 3 and 4.
            for (int i = 77; i <= 79; i++)
            {
                nRowID = -1;
                // Resets the amounts on each pass so one row's values never carry into the next.
                // If neither checkbox is ticked and overwrite is off, all four stay 0 and the row
                // is skipped.
                AmtQ1 = 0.0; AmtQ2 = 0.0; AmtQ3 = 0; AmtQ4 = 0;
                if (i == 77) { nRowID = 2; }
                if (i == 78) { nRowID = 3; }
                if (i == 79) { nRowID = 4; }
                if (vOverwrite == false)
                {
                    // Both ticked: all four quarters take the sheet value plus the stored column
                    // sum. Q1 and Q3 read column 19, and Q2 and Q4 read column 25. For example, a
                    // cell of 500 and a stored cAmt1 sum of 200 give AmtQ1 = 700. A null query
                    // result is passed on as an empty string.
                    if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                    {
                        AmtQ1 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                        AmtQ2 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                        AmtQ3 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                        AmtQ4 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                    }
                    else if (ChkAsPerReturn.Checked == true)
                    {
                        // Return only: just Q1 and Q2 are filled, so Q3 and Q4 remain 0.
                        AmtQ1 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                        AmtQ2 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                    }
                    else if (ChkAsPerAudit.Checked == true)
                    {
                        // Audit only: just Q3 and Q4 are filled, so Q1 and Q2 remain 0.
                        AmtQ3 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                        AmtQ4 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + nRowID + "'") ?? "");
                    }
                }
                else
                {
                    // Overwrite mode uses the raw sheet values with no stored sum added, because
                    // the stored rows were already deleted.
                    AmtQ1 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2));
                    AmtQ2 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2));
                    AmtQ3 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 19]).Value2));
                    AmtQ4 = Program.val(Convert.ToString((object)((Excel.Range)xSheet.Cells[i, 25]).Value2));
                }
                // Writes nothing unless at least one amount is positive. Blank or zero cells leave
                // any existing stored row untouched when overwrite is off.
                if (Program.val(AmtQ1.ToString()) > 0.0 || Program.val(AmtQ2.ToString()) > 0.0 || Program.val(AmtQ3.ToString()) > 0.0 || Program.val(AmtQ4.ToString()) > 0.0)
                {
                    // Within rows 77 to 79 the ID is always set, so this guard only matters if the
                    // loop range changes.
                    if (nRowID != -1)
                    {
                        if (vOverwrite == false)
                        {
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                // The new amounts already include the old sums, so the old row is
                                // removed and replaced by one row holding the combined values.
                                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and  cRowid ='" + Program.val(nRowID.ToString()) + "'");
                                obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)" +
                                                 "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReduction','" + nRowID + "','0','" + AmtQ1 + "','" + AmtQ2 + "','" + AmtQ3 + "','" + AmtQ4 + "')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                // Looks up the existing row to choose between updating it and
                                // inserting a new one.
                                sSql = "Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + Program.val(nRowID.ToString()) + "'";
                                DT = obcon.Execute(sSql, "DATA");
                                if (DT.Rows.Count > 0)
                                {
                                    // Updates only the return columns cAmt1 and cAmt2, leaving the
                                    // stored audit columns as they were.
                                    obcon.Execute("Update tblSchReduction set cAmt1=" + AmtQ1 + ",cAmt2=" + AmtQ2 + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + Program.val(nRowID.ToString()) + "'");
                                }
                                else
                                {
                                    // No row yet, so one is inserted with cAmt3 and cAmt4 as 0.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)" +
                                                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReduction','" + nRowID + "','0','" + AmtQ1 + "','" + AmtQ2 + "','" + AmtQ3 + "','" + AmtQ4 + "')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                sSql = "Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + Program.val(nRowID.ToString()) + "'";
                                DT = obcon.Execute(sSql, "DATA");
                                if (DT.Rows.Count > 0)
                                {
                                    // Updates only the audit columns cAmt3 and cAmt4, leaving the
                                    // return columns as they were.
                                    obcon.Execute("Update tblSchReduction set cAmt3=" + AmtQ3 + " ,cAmt4=" + AmtQ4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction' and cRowid ='" + Program.val(nRowID.ToString()) + "'");
                                }
                                else
                                {
                                    // No row yet, so one is inserted with cAmt1 and cAmt2 as 0.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)" +
                                                     "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReduction','" + nRowID + "','0','" + AmtQ1 + "','" + AmtQ2 + "','" + AmtQ3 + "','" + AmtQ4 + "')");
                                }
                            }
                        }
                        else
                        {
                            // Relies on the delete made before the loop, so each row ID ends up
                            // with exactly one stored row holding the sheet amounts.
                            obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)" +
                                                 "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReduction','" + nRowID + "','0','" + AmtQ1 + "','" + AmtQ2 + "','" + AmtQ3 + "','" + AmtQ4 + "')");
                        }
                    }
                }
            }
        }
        #endregion
    }
}
