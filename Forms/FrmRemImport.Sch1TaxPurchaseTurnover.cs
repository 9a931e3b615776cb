/*
 * Imports two blocks from the second sheet of an Excel workbook into database tables for the
 * current clsCommon.vCodeNo and clsCommon.nFyear. Rows 38 to 43 go to tblTableRateData, keyed by
 * rate, and rows 50 to 61 go to tblTableData, keyed by a fixed serial number. Both methods follow
 * one pattern. With vOverwrite set, they first delete the stored rows of their table ID and then
 * insert fresh rows from the sheet. Without it, they add each sheet value to the matching stored
 * sum and write the total back. The ChkAsPerReturn and ChkAsPerAudit check boxes choose which
 * amount columns are read and written, and a line whose amounts are all zero or negative is not
 * written.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office;
using Microsoft.Office.Interop.Excel;
 
namespace ValraNex.Forms
{
    public partial class FrmRemImport : Form
    {
        /// <summary>
        /// Sheet column 10 feeds vBalTaxN and vBalTaxNK, and column 22 feeds vBalTaxR and
        /// vBalTaxRK. The N/R pair is stored in cAmt1/cAmt2 and is the pair handled when
        /// ChkAsPerReturn is checked. The NK/RK pair is stored in cAmt3/cAmt4 and is handled when
        /// ChkAsPerAudit is checked.
        /// </summary>
        private void Sch1TaxPayable(Workbook xBook, clsDBConnection obcon, bool vOverwrite)
        {
            double vBalTaxN = 0;
            double vBalTaxR = 0;
            double vBalTaxNK = 0;
            double vBalTaxRK = 0;
            double vRate = 0;
            System.Data.DataTable odset = new System.Data.DataTable();
            // Excel interop collections are 1-based, so index 2 is the second sheet in the
            // workbook.
            Worksheet xWorkSheet = (Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Runs once before the loop and clears every stored rate row of this table, so the
                // plain inserts made later in overwrite mode start from an empty set.
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1'");
            }
            // Each sheet row from 38 to 43 is one rate line and is handled on its own: it may
            // insert, update or skip one rate.
            for (int i = 38; i <= 43; i++)
            {
                vBalTaxN = 0;
                vBalTaxR = 0;
                if (vOverwrite == false)
                {
                    // The rate becomes the key for matching stored rows. A cell formatted as a
                    // percentage gives Value2 as a fraction, so 5% reads as 0.05 and is stored as
                    // 5; the "%" is stripped for cells holding text, whose number is already the
                    // percentage.
                    vRate = clsCommon.RatePercent(((Range)xWorkSheet.Cells[i, 6]).Value2);
                    // Only the row count of this lookup is used; it decides whether the sheet
                    // figures are added to stored sums or taken as they are.
                    odset = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "", "Data");
                    if (odset.Rows.Count > 0)
                    {
                        // With both boxes checked, all four totals are built; otherwise only the
                        // pair for the checked box is filled. With neither box checked, no amount
                        // is read and the line falls through the positive check below.
                        if (this.ChkAsPerAudit.Checked & this.ChkAsPerReturn.Checked)
                        {
                            // The stored sum is added to the sheet value. If the sheet shows 1000
                            // for a rate already stored with 1000, the total becomes 2000, so
                            // importing the same sheet twice without overwrite counts it twice. A
                            // NULL sum is replaced by an empty string before parsing.
                            vBalTaxN = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                            vBalTaxR = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");

                            // The audit pair reads the same sheet cells as the return pair but
                            // adds the stored cAmt3 and cAmt4 instead of cAmt1 and cAmt2.
                            vBalTaxNK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                            vBalTaxRK =  Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                        }
                        else if (this.ChkAsPerReturn.Checked)
                        {
                            vBalTaxN = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                            vBalTaxR = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                        }
                        else if (this.ChkAsPerAudit.Checked)
                        {
                            vBalTaxNK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                            vBalTaxRK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "") ?? "");
                        }
                    }
                    else
                    {
                        // No row is stored at this rate, so there is nothing to add and the sheet
                        // values are taken alone.
                        if (this.ChkAsPerAudit.Checked & this.ChkAsPerReturn.Checked)
                        {
                            vBalTaxN = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                            vBalTaxR = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                            vBalTaxNK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                            vBalTaxRK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                        }
                        else if (this.ChkAsPerReturn.Checked)
                        {
                            vBalTaxN = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                            vBalTaxR = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                        }
                        else if (this.ChkAsPerAudit.Checked)
                        {
                            vBalTaxNK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                            vBalTaxRK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                        }
                    }
                }
                else
                {
                    // In overwrite mode the earlier delete left nothing to sum, so all four
                    // amounts come straight from the sheet whatever the check boxes show.
                    vRate = clsCommon.RatePercent(((Range)xWorkSheet.Cells[i, 6]).Value2);
                    vBalTaxN = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                    vBalTaxR = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                    vBalTaxNK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 10]).Value2));
                    vBalTaxRK = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                    
                }

                // A line is written only if at least one amount is positive; otherwise the stored
                // data for that rate is left as it is.
                if ((Program.val(vBalTaxN.ToString()) > 0) || (Program.val(vBalTaxR.ToString()) > 0) || (Program.val(vBalTaxNK.ToString()) > 0) || (Program.val(vBalTaxRK.ToString()) > 0))
                {
                    // A rate that reads as 0 is never stored, even when the line carries amounts.
                    if (vRate != 0)
                    {
                        if (!vOverwrite)
                        {
                            if (this.ChkAsPerAudit.Checked & this.ChkAsPerReturn.Checked)
                            {
                                // Deleting before inserting collapses however many rows exist at
                                // this rate into one row carrying the summed totals. Without the
                                // delete, the old rows would remain beside the new one and be
                                // summed again on the next import.
                                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "");
                                obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule1','" + vRate + "','" + vBalTaxN + "','" + vBalTaxR + "','" + vBalTaxNK + "','" + vBalTaxRK + "',' ',' ','0',' ')");
                            }
                            else if (this.ChkAsPerReturn.Checked)
                            {
                                // When a row exists, only cAmt1 and cAmt2 are changed, so any
                                // audit amounts already stored at this rate are kept.
                                odset = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "", "DATA");
                                if (odset.Rows.Count > 0)
                                {
                                    // The update sets every row at this rate to the totals, which
                                    // were built from the sum of those same rows.
                                    obcon.Execute("Update tblTableRateData set cAmt1=" + vBalTaxN + " ,cAmt2=" + vBalTaxR + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and  cRate =" + vRate + "");

                                }
                                else
                                {
                                    // A new rate gets a single row with all four amount columns
                                    // filled from the current totals.
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule1','" + vRate + "','" + vBalTaxN + "','" + vBalTaxR + "','" + vBalTaxNK + "','" + vBalTaxRK + "',' ',' ','0',' ')");
                                }
                            }
                            else if (this.ChkAsPerAudit.Checked)
                            {
                                odset = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and cRate =" + vRate + "", "DATA");
                                if (odset.Rows.Count > 0)
                                {
                                    // Mirror of the return branch: only cAmt3 and cAmt4 change, so
                                    // stored return amounts at this rate are kept.
                                    obcon.Execute("Update tblTableRateData set cAmt3=" + vBalTaxNK + " ,cAmt4=" + vBalTaxRK + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' and  cRate =" + vRate + "");

                                }
                                else
                                {
                                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule1','" + vRate + "','" + vBalTaxN + "','" + vBalTaxR + "','" + vBalTaxNK + "','" + vBalTaxRK + "',' ',' ','0',' ')");
                                }
                            }
                        }
                        else
                        {
                            // In overwrite mode the table was emptied before the loop, so an
                            // insert needs no existence check.
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TaxPayableSchedule1','" + vRate + "','" + vBalTaxN + "','" + vBalTaxR + "','" + vBalTaxNK + "','" + vBalTaxRK + "',' ',' ','0',' ')");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both amounts come from sheet column 22: vvVat is stored in cAmt1 for the return figure
        /// and vvcst in cAmt2 for the audit figure. The parameters are in a different order from
        /// Sch1TaxPayable, so callers must pass vOverwrite before obcon here.
        /// </summary>
        private void Sch1TurnoverPurchase(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            double vvVat = 0;
            double vvcst = 0;
            // SlNo holds the cRowid key for the current sheet row, and -1 marks a row with no
            // mapped serial.
            double SlNo = 0;
            Worksheet xWorkSheet = (Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Clears the whole table ID once, before the loop, so the overwrite inserts below
                // cannot add to rows left from a previous import.
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1'");
            }
            System.Data.DataTable odset = new System.Data.DataTable();
            for (int i = 50; i <= 61; i++)
            {

                // All three values are reset each pass, so nothing from the previous sheet row
                // carries over.
                SlNo = -1;
                vvVat = 0;
                vvcst = 0;
                // The mapping does not follow sheet order: rows 52 and 53 give serials 6 and 5,
                // and row 58 gives 14 while rows 59 to 61 give 11 to 13. Every row from 50 to 61
                // is mapped, so -1 can only remain if the loop range is changed.
                if (i == 50) SlNo = 1;
                if (i == 51) SlNo = 4;
                if (i == 52) SlNo = 6;
                if (i == 53) SlNo = 5;
                if (i == 54) SlNo = 7;
                if (i == 55) SlNo = 8;
                if (i == 56) SlNo = 9;
                if (i == 57) SlNo = 10;
                if (i == 58) SlNo = 14;
                if (i == 59) SlNo = 11;
                if (i == 60) SlNo = 12;
                if (i == 61) SlNo = 13;

                if (!vOverwrite)
                {
                    if (this.ChkAsPerAudit.Checked & this.ChkAsPerReturn.Checked)
                    {
                        // Each amount is the cell value plus its own stored sum; for example, a
                        // cell of 200 with a stored cAmt1 sum of 300 gives vvVat 500. The serial
                        // is matched as quoted text, so serial 4 is compared as '4'.
                        vvVat = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and cRowid ='" + SlNo + "'") ?? "");
                        vvcst = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and cRowid ='" + SlNo + "'") ?? "");
                    }
                    else if (this.ChkAsPerReturn.Checked)
                    {
                        // Return only: vvCst stays 0, so only cAmt1 is built.
                        vvVat = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and cRowid ='" + SlNo + "'") ?? "");
                    }
                    else if (this.ChkAsPerAudit.Checked)
                    {
                        // Audit only: vvVat stays 0, so only cAmt2 is built.
                        vvcst = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and cRowid ='" + SlNo + "'") ?? "");
                    }
                }
                else
                {
                    // In overwrite mode there is nothing stored to add, so both amounts equal the
                    // same cell.
                    vvVat = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                    vvcst = Program.val(Convert.ToString((object)((Range)xWorkSheet.Cells[i, 22]).Value2));
                }


                // Only sheet rows with a positive amount reach the table; a zero or negative pair
                // leaves that serial unchanged.
                if ((Program.val(vvVat.ToString()) > 0) || (Program.val(vvcst.ToString()) > 0))
                {
                    if (SlNo != -1)
                    {

                        if (!vOverwrite)
                        {
                            if (this.ChkAsPerAudit.Checked & this.ChkAsPerReturn.Checked)
                            {
                                // The delete followed by the insert merges every stored row for
                                // this serial into one row that holds both summed amounts.
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and  cRowid ='" + Program.val(SlNo.ToString()) + "'");
                                // cParticulars and cRemarks are written as empty strings; only the
                                // key and the two amounts carry data.
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule1','" + Program.val(SlNo.ToString()) + "','','" + Program.val(vvVat.ToString()) + "','" + Program.val(vvcst.ToString()) + "','')");
                            }
                            else if (this.ChkAsPerReturn.Checked)
                            {
                                // Checks whether the serial is already stored, which decides
                                // between an update and an insert.
                                odset = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and  cRowid ='" + Program.val(SlNo.ToString()) + "'", "DATA");
                                if (odset.Rows.Count > 0)
                                {
                                    // Only cAmt1 is updated, so a stored audit amount in cAmt2 is
                                    // kept.
                                    obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(vvVat.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and  cRowid ='" + Program.val(SlNo.ToString()) + "'");

                                }
                                else
                                {
                                    // For a new serial in this branch vvcst is 0, so the row
                                    // starts with no audit amount.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule1','" + Program.val(SlNo.ToString()) + "','','" + Program.val(vvVat.ToString()) + "','" + Program.val(vvcst.ToString()) + "','')");
                                }
                            }
                            else if (this.ChkAsPerAudit.Checked)
                            {
                                odset = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and  cRowid ='" + Program.val(SlNo.ToString()) + "'", "DATA");
                                if (odset.Rows.Count > 0)
                                {
                                    // Only cAmt2 is updated, so a stored return amount in cAmt1 is
                                    // kept.
                                    obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(vvcst.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TurnoverofPurchaseSchedule1' and  cRowid ='" + Program.val(SlNo.ToString()) + "'");

                                }
                                else
                                {
                                    // For a new serial in this branch vvVat is 0, so the row
                                    // starts with no return amount.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule1','" + Program.val(SlNo.ToString()) + "','','" + Program.val(vvVat.ToString()) + "','" + Program.val(vvcst.ToString()) + "','')");
                                }
                            }


                        }
                        else
                        {
                            // The table ID was emptied before the loop, so each serial is inserted
                            // exactly once in overwrite mode.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TurnoverofPurchaseSchedule1','" + Program.val(SlNo.ToString()) + "','','" + Program.val(vvVat.ToString()) + "','" + Program.val(vvcst.ToString()) + "','')");
                        }
                    }
                }
            }
        }
    }
}
