/*
 * Imports sales tax figures by rate from the second worksheet of an Excel workbook into
 * tblTableRateData under table ID SalesTaxable81, for the current code number, financial year and
 * a given section. Each sheet row in the given range yields a rate from column 7 and two amounts
 * from columns 15 and 25. In overwrite mode the section's rows are deleted first and every
 * qualifying sheet row is inserted afresh. Otherwise each row's amounts are added to whatever is
 * already stored for that rate and section. The ChkAsPerReturn and ChkAsPerAudit check boxes
 * decide whether amounts land in cAmt1/cAmt2, cAmt3/cAmt4 or both.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Microsoft.Office.Interop.Excel;
using ADODB;
using System.Security.Policy;

namespace ValraNex.Forms
{
    public partial class FrmRemImport : Form
    {

        /// <summary>
        /// nFromRow and nToRow are both inclusive sheet row numbers. If nFromRow exceeds nToRow no
        /// row is read, though in overwrite mode the section is still cleared.
        /// </summary>
        private void Sch6SalesTax815(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon, bool vOverwrite, string vSection, int nFromRow, int nToRow)
        {
            // vAmt1/vAmt2 are filled under ChkAsPerReturn and vAmt3/vAmt4 under ChkAsPerAudit, and
            // each maps to the cAmt column with the same number.
            double vAmt1 = 0.0;
            double vAmt2 = 0.0;
            double vAmt3 = 0.0;
            double vAmt4 = 0.0;
            double vRate = 0.0;
            System.Data.DataTable tb = new System.Data.DataTable();
            // Worksheets is indexed from 1 in Excel interop, so this is the workbook's second
            // sheet, not the third.
            Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];
            // Null becomes empty, and single quotes are doubled so the section can sit inside the
            // quoted SQL literals below; every query reuses this escaped value.
            vSection = (vSection ?? "").Replace("'", "''");
            // Clears the whole section for this code number and year once, before the loop, so the
            // later inserts start from nothing. It runs even if no sheet row qualifies.
            if (vOverwrite)
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cSection='" + vSection + "' ");
            for (int row = nFromRow; row <= nToRow; row++)
            {
                // Only vAmt1 and vAmt2 are cleared per row; vAmt3 and vAmt4 rely on the branches
                // below to assign them.
                vAmt1 = 0.0;
                vAmt2 = 0.0;
                if (vOverwrite == false)
                {
                    // The rate from column 7 is read first because it is part of the key for every
                    // read and write for this row.
                    vRate = clsCommon.RatePercent(((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 7]).Value2);
                    tb = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ", "Data");
                    // When a record already exists for this rate and section, the sheet amount is
                    // added to the SUM of the stored column. For example, stored cAmt1 of 100 and
                    // 50 in column 15 give vAmt1 = 150, so importing the same sheet twice in this
                    // mode doubles the stored figures.
                    if (tb.Rows.Count > 0)
                    {
                        // With both boxes checked, column 15 feeds both vAmt1 and vAmt3 and column
                        // 25 feeds both vAmt2 and vAmt4, each added to its own stored sum.
                        if ((ChkAsPerAudit.Checked && ChkAsPerReturn.Checked))
                        {
                            // A null from ExecuteResult is handed to Program.val as an empty
                            // string.
                            vAmt1 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                            vAmt2 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");

                            vAmt3 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                            vAmt4 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                        }
                        else if (ChkAsPerReturn.Checked)
                        {                           
                            vAmt1 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                            vAmt2 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            vAmt3 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                            vAmt4 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "' ") ?? "");
                        }
                    }
                    else
                    {
                        // No stored record for this rate, so the sheet values are taken as they
                        // are, with the same column-to-amount mapping as above.
                        if ((ChkAsPerAudit.Checked && ChkAsPerReturn.Checked))
                        {
                            vAmt1 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                            vAmt2 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                            vAmt3 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                            vAmt4 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                        }

                        else if (ChkAsPerReturn.Checked)
                        {
                            vAmt1 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                            vAmt2 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            vAmt3 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                            vAmt4 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                        }
                    }
                }
                else
                {
                    // Overwrite mode ignores the check boxes and fills all four amounts from the
                    // sheet alone, since the section was emptied before the loop.
                    vRate = clsCommon.RatePercent(((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 7]).Value2);
                    vAmt1 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                    vAmt2 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                    vAmt3 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 15]).Value2));
                    vAmt4 = Program.val(Convert.ToString((object)((Microsoft.Office.Interop.Excel.Range)xSheet.Cells[row, 25]).Value2));
                }
                // A row is written only if its rate is nonzero and at least one amount is
                // positive. Rows failing this are skipped with nothing written or deleted.
                if ((Program.val(vAmt1.ToString()) > 0 || Program.val(vAmt2.ToString()) > 0 || Program.val(vAmt3.ToString()) > 0 || Program.val(vAmt4.ToString()) > 0) && vRate != 0)
                {
                    // In overwrite mode each qualifying sheet row becomes its own insert, so two
                    // sheet rows with the same rate produce two records.
                    if (vOverwrite == false)
                    {
                        if ((ChkAsPerAudit.Checked && ChkAsPerReturn.Checked))
                        {
                            // Deleting then inserting replaces any stored records for this rate
                            // with a single row. The amounts already include the stored sums, so
                            // the earlier totals carry over into the new row.
                            obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "'");
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0','" + vSection + "')");
                        }
                        else if (ChkAsPerReturn.Checked)
                        {
                            // Checks again for an existing record rather than reusing the earlier
                            // lookup. An update touches only cAmt1 and cAmt2, leaving audit
                            // amounts as stored, while a new row takes cAmt3 and cAmt4 from vAmt3
                            // and vAmt4.
                            tb = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "'", "DATA");
                            if (tb.Rows.Count > 0)
                                obcon.Execute("Update tblTableRateData set cAmt1=" + vAmt1 + " , cAmt2=" + vAmt2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "'");
                            else
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0','" + vSection + "')");
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            // Mirror of the return-only case: an update touches only cAmt3 and
                            // cAmt4, leaving cAmt1 and cAmt2 as stored, while a new row takes
                            // cAmt1 and cAmt2 from vAmt1 and vAmt2, which were cleared to zero for
                            // this row.
                            tb = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "'", "DATA");
                            if (tb.Rows.Count > 0)
                                obcon.Execute("Update tblTableRateData set cAmt3=" + vAmt3 + " , cAmt4=" + vAmt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable81' and cRate =" + vRate + " and cSection ='" + vSection + "'");
                            else
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0','" + vSection + "')");
                        }
                    }
                    else
                        obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable81','" + vRate + "','" + vAmt1 + "','" + vAmt2 + "','" + vAmt3 + "','" + vAmt4 + "',' ',' ','0','" + vSection + "')");
                }
            }
        }
    }
}
