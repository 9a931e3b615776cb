/*
 * Copies rate-wise amounts from rows 110 to 115 of the workbook's second worksheet into
 * tblTableRateData under table ID Annex4Sch3 for the current code number and financial year. Each
 * row supplies a rate from column 6 and two amounts from columns 10 and 22. The two checkboxes
 * decide which stored pair the amounts go to: cAmt1 and cAmt2, cAmt3 and cAmt4, or both pairs. In
 * overwrite mode every Annex4Sch3 record for the code and year is deleted first and fresh records
 * are inserted. Otherwise sheet values are added to, or written over, records already stored at
 * the same rate.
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
        /// When vOverwrite is false and neither checkbox is ticked, all four amounts stay zero for
        /// every row, so nothing is written.
        /// </summary>
        private void Sch3PurchaseEligible(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon, bool vOverwrite)
        {
            // Column 10 feeds the first and third amounts and column 22 feeds the second and
            // fourth, so one sheet row can fill both pairs.
            double VAmt1 = default(double);
            double VAmt2 = default(double);
            double VAmt3 = default(double);
            double VAmt4 = default(double);
            double vRate = default(double);
            System.Data.DataTable dt = new System.Data.DataTable();
            // Worksheets is indexed from 1, so index 2 is the second sheet in the workbook.
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];
            int i = 0;
            // This delete runs once, before the loop, so each later insert in overwrite mode
            // starts from an empty set for this code number and year.
            if (vOverwrite)
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3'");
            // The row range is fixed. A row whose rate cell converts to zero is skipped by the
            // check further down.
            for (i = 110; i <= 115; i++)
            {
                // The amounts are reset on every row so that a pair not selected by the checkboxes
                // stays zero and does not carry over from the previous row.
                VAmt1 = 0;
                VAmt2 = 0;
                VAmt3 = 0;
                VAmt4 = 0;
                if ((!vOverwrite))
                {
                    // Existing records are matched on this converted rate, so a stored record is
                    // found only when its cRate equals this value exactly.
                    vRate = clsCommon.RatePercent(xSheet.Cells[i, 6].Value2);
                    dt = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "", "Data");
                    // When records already exist at this rate, the sheet amounts are added to the
                    // sums stored across all of them. For example, column 10 = 1000 with stored
                    // cAmt1 totalling 200 gives VAmt1 = 1200.
                    if (dt.Rows.Count > 0)
                    {
                        // With both boxes ticked, all four amounts are accumulated. The delete and
                        // re-insert further down then collapses every record at this rate into
                        // one.
                        if (ChkAsPerAudit.Checked & ChkAsPerReturn.Checked)
                        {
                            VAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                            VAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                            VAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                            VAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                        }
                        else
                        {
                            // With only one box ticked, just its pair is accumulated. The other
                            // pair stays zero, and the update further down leaves those stored
                            // columns alone.
                            if (ChkAsPerReturn.Checked)
                            {
                                VAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                                VAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                            }
                            else if (ChkAsPerAudit.Checked)
                            {
                                VAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                                VAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "") ?? "");
                            }
                        }
                    }
                    else
                    {
                        // With no stored record at this rate, the amounts come from the sheet
                        // alone, and the pairs are chosen by the same checkbox rules.
                        if (ChkAsPerAudit.Checked & ChkAsPerReturn.Checked)
                        {
                            VAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            VAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                            VAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                            VAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                        }
                        else
                        {
                            if (ChkAsPerReturn.Checked)
                            {
                                VAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                                VAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                            }
                            else if (ChkAsPerAudit.Checked)
                            {
                                VAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                                VAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                            }
                        }
                    }

                }
                else
                {
                    // In overwrite mode the checkboxes are ignored and both pairs are filled from
                    // the sheet. Two sheet rows with the same rate each insert their own record,
                    // because no lookup is done here.
                    vRate = clsCommon.RatePercent(xSheet.Cells[i, 6].Value2);
                    VAmt1 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                    VAmt2 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                    VAmt3 = Program.val(Convert.ToString((object)xSheet.Cells[i, 10].Value2));
                    VAmt4 = Program.val(Convert.ToString((object)xSheet.Cells[i, 22].Value2));
                }
                // A row is written only when its rate is nonzero and at least one amount is
                // positive. A row with rate 5 and all amounts zero or negative is skipped.
                if ((Program.val(Convert.ToString(VAmt1)) > 0 | Program.val(Convert.ToString(VAmt2)) > 0 | Program.val(Convert.ToString(VAmt3)) > 0 | Program.val(Convert.ToString(VAmt4)) > 0) & vRate != 0)
                {
                    if ((!vOverwrite))
                    {
                        // When both boxes are ticked, the accumulated totals replace all earlier
                        // records at this rate. Deleting before inserting keeps those totals from
                        // being counted again on the next run.
                        if (ChkAsPerAudit.Checked & ChkAsPerReturn.Checked)
                        {
                            // This removes every record at the rate, including records whose sums
                            // were already folded into the amounts above.
                            obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "");
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch3','" + vRate + "','" + VAmt1 + "','" + VAmt2 + "','" + VAmt3 + "','" + VAmt4 + "',' ',' ','0',' ')");
                        }
                        else
                        {
                            // The existence check is repeated against the same key. The update
                            // affects every matching record, while the insert creates one record
                            // whose unused audit pair is zero.
                            if (ChkAsPerReturn.Checked)
                            {
                                dt = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    // Only cAmt1 and cAmt2 change, so stored cAmt3 and cAmt4 at
                                    // this rate are kept. When several records match, each of them
                                    // gets the same accumulated value.
                                    obcon.Execute("Update tblTableRateData set cAmt1=" + VAmt1 + " ,cAmt2=" + VAmt2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and  cRate =" + vRate + "");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch3','" + vRate + "','" + VAmt1 + "','" + VAmt2 + "','" + VAmt3 + "','" + VAmt4 + "',' ',' ','0',' ')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked)
                            {
                                // This mirrors the return-only branch for the audit pair. The
                                // update writes only cAmt3 and cAmt4, and a new record gets zero
                                // in cAmt1 and cAmt2.
                                dt = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "", "DATA");
                                if (dt.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblTableRateData set cAmt3=" + VAmt3 + " ,cAmt4=" + VAmt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch3' and cRate =" + vRate + "");
                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch3','" + vRate + "','" + VAmt1 + "','" + VAmt2 + "','" + VAmt3 + "','" + VAmt4 + "',' ',' ','0',' ')");
                                }
                            }
                        }

                    }
                    else
                    {
                        // No existence check is needed here, because the delete before the loop
                        // has already cleared this code number and year.
                        obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch3','" + vRate + "','" + VAmt1 + "','" + VAmt2 + "','" + VAmt3 + "','" + VAmt4 + "',' ',' ','0',' ')");
                    }
                }
            }
        }
    }
}
