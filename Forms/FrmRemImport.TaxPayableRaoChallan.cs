/*
 * Imports figures from the second worksheet of an Excel workbook into three tables keyed by the
 * current clsCommon.vCodeNo and clsCommon.nFyear. Sch6ComputationOfTaxPayable maps fixed sheet
 * rows to Schedule 6 row ids in tblTableData, while SchRAOImport and SchChallanImport copy
 * caller-chosen row ranges into tblTableRAOData and tblTableChallanData. Each method first deletes
 * its own table's rows when vOverwrite is set, then inserts one row per sheet line whose amount is
 * positive. The caller must pass an open clsDBConnection and a workbook laid out with the expected
 * columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;


namespace ValraNex.Forms
{
    public partial class FrmRemImport
    {
        /// <summary>
        /// Reads column 25 of sheet rows 68 to 79 and stores each mapped value as cAmt1, cAmt2 or
        /// both, depending on vOverwrite and the ChkAsPerReturn and ChkAsPerAudit boxes. Without
        /// overwrite, each sheet value is added to the sum already stored for that row id, so
        /// importing the same sheet twice doubles it; for example a cell of 500 over a stored 200
        /// is written as 700.
        /// </summary>
        private void Sch6ComputationOfTaxPayable(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            double RowVal = 0.0;
            double Amt1 = 0.0;
            double Amt2 = 0.0;
            System.Data.DataTable reader = new System.Data.DataTable();

            // Excel interop worksheet indexes start at 1, so index 2 is the second sheet.
            Worksheet Sheet = (Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Overwrite clears every Schedule 6 row for this code and year, so the later
                // inserts cannot collide with earlier data.
                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6'");
            }

            for (int Row = 68; Row <= 79; Row++)
            {
                // RowVal stays -1 for sheet rows 69, 71, 72, 73, 78 and 79; those rows still get
                // read but are never written, because of the RowVal != -1 check below.
                RowVal = -1;
                Amt1 = 0;
                Amt2 = 0;
                if (Row == 68)
                    RowVal = 2;
                if (Row == 70)
                    RowVal = 4;
                if (Row == 75)
                    RowVal = 7;
                if (Row == 76)
                    RowVal = 8;
                if (Row == 77)
                    RowVal = 9;
                if (Row == 74)
                    RowVal = 10; //B_INTEREST_PAY


                // When neither check box is ticked and overwrite is off, no branch runs, both
                // amounts stay 0 and the row is skipped by the positive-amount test.
                if (!vOverwrite)
                {
                    if ((ChkAsPerAudit.Checked && (ChkAsPerReturn.Checked)))
                    {
                        // Row id 10 (sheet row 74) is handled apart because its figure depends on
                        // Schedule 1 row 7.
                        if (RowVal == 10)
                        {
                            // Both lookups read Schedule 1 row 7; a missing result becomes an
                            // empty string before Program.val converts it.
                            double interestPayable = Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '7'") ?? "");
                            double interestPay = Program.val(obcon.ExecuteResult("Select sum(cAmt1),sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '7'") ?? "");

                            // The interest row is imported only while one of the two Schedule 1
                            // results is zero; otherwise both amounts are forced to 0 and nothing
                            // is written for row 10.
                            if (interestPay == 0 || interestPayable == 0)
                            {
                                // Amt1 and Amt2 both start from the same column 25 cell; they
                                // differ only by which stored column, cAmt1 or cAmt2, is summed
                                // onto it.
                                Amt1 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "'") ?? "");
                                Amt2 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "' ") ?? "");
                            }
                            else
                            {
                                Amt1 = 0;
                                Amt2 = 0;
                            }
                        }
                        else
                        {
                            Amt1 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "'") ?? "");
                            Amt2 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "' ") ?? "");
                        }
                    }
                    else if ((ChkAsPerReturn.Checked))
                    {

                        // Return only: just Amt1 is computed, so a newly inserted row carries
                        // cAmt2 = 0.
                        Amt1 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "'") ?? "");
                    }
                    else if ((ChkAsPerAudit.Checked))
                    {
                        // Audit only: just Amt2 is computed, so a newly inserted row carries cAmt1
                        // = 0.
                        Amt2 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowID = '" + RowVal + "' ") ?? "");
                    }
                }
                else
                {
                    // Overwrite ignores the check boxes and stores the same cell value in both
                    // columns, since the old rows were already deleted.
                    Amt1 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2));
                    Amt2 = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 25]).Value2));
                }
                // Zero, blank and negative values are all skipped; the amount passes through
                // ToString and Program.val again before the test.
                if (Program.val(Amt1.ToString()) > 0 || Program.val(Amt2.ToString()) > 0)
                {
                    if (RowVal != -1)
                    {
                        if ((!vOverwrite))
                        {
                            if ((ChkAsPerAudit.Checked && (ChkAsPerReturn.Checked)))
                            {
                                // With both boxes ticked the row is replaced outright; Amt1 and
                                // Amt2 already include the old sums, so deleting first keeps a
                                // single row per id.
                                obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and  cRowid ='" + Program.val(RowVal.ToString()) + "'");
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(RowVal.ToString()) + "','','" + Program.val(Amt1.ToString() + "") + "','" + Program.val(Amt2.ToString() + "") + "','')");
                            }
                            else if ((ChkAsPerReturn.Checked))
                            {
                                // Return only: an existing row has just cAmt1 updated so its cAmt2
                                // is kept; a missing row is inserted.
                                reader = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'", "DATA");
                                if (reader.Rows.Count > 0)
                                {
                                    // For the interest row an existing return figure is never
                                    // overwritten; cAmt1 is only set when the stored value is
                                    // zero.
                                    if (Program.val(RowVal.ToString()) == 10)
                                    {
                                        if (Program.val(reader.Rows[0]["cAmt1"].ToString()) == 0)
                                        {
                                            obcon.Execute("Update tblTableData set cAmt1=" + Amt1 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'");
                                        }
                                    }
                                    else
                                    {
                                        obcon.Execute("Update tblTableData set cAmt1=" + Amt1 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'");
                                    }
                                }
                                else
                                {
                                    // Here Amt2 is still 0, so the new row holds only the return
                                    // figure.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(RowVal.ToString()) + "','','" + Program.val(Amt1.ToString() + "") + "','" + Program.val(Amt2.ToString() + "") + "','')");
                                }
                            }
                            else if ((ChkAsPerAudit.Checked))
                            {
                                // Audit only mirrors the return branch, working on cAmt2 instead
                                // of cAmt1.
                                reader = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'", "DATA");
                                if (reader.Rows.Count > 0)
                                {
                                    if (Program.val(RowVal.ToString()) == 10)
                                    {
                                        // The audit branch tests cAmt2, so an audit figure for the
                                        // interest row is only written while the stored audit
                                        // figure is zero.
                                        if (Program.val(reader.Rows[0]["cAmt2"].ToString()) == 0)
                                        {
                                            obcon.Execute("Update tblTableData set cAmt2=" + Amt2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'");
                                        }
                                    }
                                    else
                                    {
                                        obcon.Execute("Update tblTableData set cAmt2=" + Amt2 + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' and cRowid ='" + Program.val(RowVal.ToString()) + "'");
                                    }
                                }
                                else
                                {
                                    // Here Amt1 is still 0, so the new row holds only the audit
                                    // figure.
                                    obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(RowVal.ToString()) + "','','" + Program.val(Amt1.ToString() + "") + "','" + Program.val(Amt2.ToString() + "") + "','')");
                                }
                            }
                        }
                        else
                        {
                            // Overwrite mode always inserts, because the delete at the top already
                            // removed this row id.
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule6','" + Program.val(RowVal.ToString()) + "','','" + Program.val(Amt1.ToString() + "") + "','" + Program.val(Amt2.ToString() + "") + "','')");
                        }
                    }
                }




            }
            
         }

        /// <summary>
        /// Copies one block of RAO lines, rows nFromRow to nToRow inclusive of the second sheet,
        /// into tblTableRAOData under the table id vGrdType. The three column numbers say where the
        /// RAO number, amount and date sit; the caller picks them per grid.
        /// </summary>
        private void SchRAOImport(Workbook xBook, clsDBConnection obcon, bool vOverwrite, string vGrdType, int nFromRow, int nToRow, int nColRaoNo, int nColAmount, int nColDate)
        {

            string cRaoNo = "";
            string cDate = "";
            double Amount = 0.0;
            System.Data.DataTable reader = new System.Data.DataTable();

            Worksheet Sheet = (Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Only rows with this vGrdType are removed, so other RAO grids for the same code
                // and year stay intact.
                obcon.Execute("delete from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + vGrdType + "'");
            }


            // If nFromRow is greater than nToRow the loop does not run and, with overwrite, the
            // method only clears the grid.
            for (int Row = nFromRow; Row <= nToRow; Row++)
            {
                cRaoNo = "";
                cDate = "";
                Amount = 0;
                // Both branches read the same three cells; without overwrite, new lines are
                // appended beside any rows already stored for this grid.
                if (!vOverwrite)
                {

                    // string.Concat on a null cell value yields an empty string, so blank cells
                    // give an empty RAO number or date rather than an exception.
                    cRaoNo = string.Concat((object)((Range)Sheet.Cells[Row, nColRaoNo]).Value2);
                    cDate = string.Concat((object)((Range)Sheet.Cells[Row, nColDate]).Value2);
                    Amount = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, nColAmount]).Value2));

                }
                else
                {
                    cRaoNo = string.Concat((object)((Range)Sheet.Cells[Row, nColRaoNo]).Value2);
                    cDate = string.Concat((object)((Range)Sheet.Cells[Row, nColDate]).Value2);
                    Amount = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, nColAmount]).Value2));
                }

                // Lines with a zero, blank or negative amount are not stored.
                if (Program.val(Amount.ToString()) > 0)
                {
                    obcon.Execute("insert into tblTableRAOData(nCodeNo,nFinYear,cTableID,cRAONo,cAmtAdj,cRAODate)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vGrdType + "','" + cRaoNo.Replace("'", "''") + "','" + System.Convert.ToDouble("0" + Amount) + "','" + cDate.Replace("'", "''") + "')");
                }
            }
           
        }

        /// <summary>
        /// Copies challan lines, rows nFromRow to nToRow of the second sheet, into
        /// tblTableChallanData under vGrdType, tagging each with vType. Column 7 supplies the
        /// amount and column 15 the text stored in cPayDate.
        /// </summary>
        private void SchChallanImport(Workbook xBook, clsDBConnection obcon, bool vOverwrite, string vGrdType, int nFromRow, int nToRow, string vType)
        {

            string Payment_mode = "";
            double amt = 0.0;
            System.Data.DataTable reader = new System.Data.DataTable();

            Worksheet Sheet = (Worksheet)xBook.Worksheets[2];
            if (vOverwrite)
            {
                // Only this vGrdType's challans are removed; other challan grids for the code and
                // year remain.
                obcon.Execute("delete from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + vGrdType + "'");
            }


            for (int Row = nFromRow; Row <= nToRow; Row++)
            {
                Payment_mode = "";
                amt = 0;
                if (!vOverwrite)
                {
                    
                    // Both branches read the same cells, so vOverwrite only decides whether old
                    // rows are deleted first.
                    Payment_mode = string.Concat((object)((Range)Sheet.Cells[Row, 15]).Value2);
                    amt = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 7]).Value2));
                }
                else
                {
                   
                    Payment_mode = string.Concat((object)((Range)Sheet.Cells[Row, 15]).Value2);
                    amt = Program.val(string.Concat((object)((Range)Sheet.Cells[Row, 7]).Value2));
                }
                
                // Zero, blank and negative amounts are skipped, so empty lines in the range add
                // nothing.
                if (Program.val(amt.ToString()) > 0)
                {
                    // The period, due date and quantum columns are not read from the sheet; they
                    // are stored as empty strings and '0', and only the column 15 text has its
                    // quotes doubled.
                    obcon.Execute("insert into tblTableChallanData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cType,cAmt,cPayDate,cDueDate,cQuantum)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vGrdType + "','','','" + vType + "','" + System.Convert.ToDouble("0" + amt) + "','" + Payment_mode.Replace("'", "''") + "','','0')");
                }
            }
            
        }
    }
}
