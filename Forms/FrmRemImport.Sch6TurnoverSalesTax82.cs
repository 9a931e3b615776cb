/*
 * Imports two parts of a schedule from the second worksheet of an Excel workbook into database
 * tables for the current clsCommon.vCodeNo and clsCommon.nFyear. One part goes into tblTableData,
 * keyed by a fixed row id for each sheet row. The other goes into tblTableRateData, keyed by a tax
 * rate read from the sheet. The ChkAsPerReturn and ChkAsPerAudit check boxes choose which amount
 * columns are filled. With vOverwrite, each method first deletes its stored rows and inserts fresh
 * ones from the cells. Without it, sheet values are added to the sums already stored, and the row
 * is then replaced, updated or inserted; only rows with some positive amount are written.
 */
namespace ValraNex.Forms;

using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.CompilerServices;
using CheckBox = System.Windows.Forms.CheckBox;
using DataTable = System.Data.DataTable;

public partial class FrmRemImport : Form
{
    /// <summary>
    /// When checked, audit amounts are imported: cAmt2 in the row-keyed table, cAmt3 and cAmt4 in
    /// the rate-keyed table. It is consulted only when not overwriting; overwrite fills every
    /// amount column regardless.
    /// </summary>
    private CheckBox ChkAsPerAudit;
    /// <summary>
    /// When checked, return amounts are imported: cAmt1 in the row-keyed table, cAmt1 and cAmt2 in
    /// the rate-keyed table. Only consulted when not overwriting.
    /// </summary>
    private CheckBox ChkAsPerReturn;

    /// <summary>
    /// Reads column 22 of sheet rows 21 to 37 into tblTableData under table id
    /// NetTurnoverofSalesLiableSchedule6. Its parameter order (workbook, overwrite flag,
    /// connection) differs from Sch6SalesTax82, so callers must pass arguments accordingly.
    /// </summary>
    private void Sch6NetTurnoverofSalesLiableSchedule6(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
    {
        double num = 0.0;
        double num2 = 0.0;
        double num3 = 0.0;
        DataTable dataTable = new DataTable();
        // Excel interop collections are 1-based, so index 2 is the second worksheet of the
        // workbook.
        Worksheet worksheet = (Worksheet)xBook.Worksheets[2];

        if (vOverwrite)
        {
            // Clearing every stored row for this code number, year and table before the loop lets
            // the overwrite path insert without an existence check; rows whose cells are not
            // positive simply end up absent.
            obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6'");
        }

        for (int i = 21; i <= 37; i++)
        {
            // Minus one marks a sheet row that has no row id; the write step below skips it.
            num = -1.0;
            num2 = 0.0;
            num3 = 0.0;

            // Sheet rows 21 to 29 map to ids 1 to 9, rows 31 to 33 to ids 10 to 12, and row 36 to
            // id 14. Rows 30, 34, 35 and 37 keep minus one and are never written, and no sheet row
            // produces id 13. For example, sheet row 32 is stored as id 11.
            if (i == 21) num = 1.0;
            if (i == 22) num = 2.0;
            if (i == 23) num = 3.0;
            if (i == 24) num = 4.0;
            if (i == 25) num = 5.0;
            if (i == 26) num = 6.0;
            if (i == 27) num = 7.0;
            if (i == 28) num = 8.0;
            if (i == 29) num = 9.0;
            if (i == 31) num = 10.0;
            if (i == 32) num = 11.0;
            if (i == 33) num = 12.0;
            if (i == 36) num = 14.0;

            if (!vOverwrite)
            {
                // With both boxes checked, each amount is the cell plus the sum already stored for
                // this row id. For example, a cell of 500 with stored cAmt1 200 and cAmt2 300
                // gives 700 and 800. Both amounts come from the same column 22 cell.
                if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                {
                    num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + num + "'") ?? "");
                    num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + num + "'") ?? "");
                }
                else if (ChkAsPerReturn.Checked)
                {
                    // Return only: num3 stays zero, so an insert below stores zero in cAmt2.
                    num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + num + "'") ?? "");
                }
                else if (ChkAsPerAudit.Checked)
                {
                    // Audit only: num2 stays zero, so an insert below stores zero in cAmt1.
                    num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + num + "'") ?? "");
                }
                else
                {
                    // With neither box checked, both amounts are zero, the positive test fails,
                    // and nothing is written for any row.
                    num2 = 0.0;
                    num3 = 0.0;
                }
            }
            else
            {
                // Overwrite puts the same cell into both amount columns with no stored sum added,
                // because the stored rows were deleted above.
                num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2));
                num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 22]).Value2));
            }

            // A row is written only when at least one amount is above zero and the sheet row has a
            // row id. Otherwise the stored data for that id is left as it was.
            if (Program.val(num2.ToString()) > 0.0 || Program.val(num3.ToString()) > 0.0)
            {
                if (num != -1.0)
                {
                    if (!vOverwrite)
                    {
                        if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                        {
                            // The sums above already include every stored row for this id.
                            // Deleting and inserting therefore replaces them all with one row that
                            // holds the combined totals.
                            obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(num.ToString()) + "'");
                            obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(num.ToString()) + "','','" + Program.val(num2.ToString() ?? "") + "','" + Program.val(num3.ToString() ?? "") + "','')");
                        }
                        else if (ChkAsPerReturn.Checked)
                        {
                            // Return only: an existing row has just cAmt1 updated, which keeps its
                            // stored cAmt2. A new row is inserted with cAmt2 as zero.
                            dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(num.ToString()) + "'", "DATA");
                            if (dataTable.Rows.Count > 0)
                            {
                                obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(num2.ToString() ?? "") + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(num.ToString()) + "'");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(num.ToString()) + "','','" + Program.val(num2.ToString() ?? "") + "','" + Program.val(num3.ToString() ?? "") + "','')");
                            }
                        }
                        else if (ChkAsPerAudit.Checked)
                        {
                            // Audit only: an existing row has just cAmt2 updated, which keeps its
                            // stored cAmt1. A new row is inserted with cAmt1 as zero.
                            dataTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(num.ToString()) + "'", "DATA");
                            if (dataTable.Rows.Count > 0)
                            {
                                obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(num3.ToString() ?? "") + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(num.ToString()) + "'");
                            }
                            else
                            {
                                obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(num.ToString()) + "','','" + Program.val(num2.ToString() ?? "") + "','" + Program.val(num3.ToString() ?? "") + "','')");
                            }
                        }
                    }
                    else
                    {
                        // Overwrite always inserts, since the start of the method removed all rows
                        // for this table.
                        obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(num.ToString()) + "','','" + Program.val(num2.ToString() ?? "") + "','" + Program.val(num3.ToString() ?? "") + "','')");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads sheet rows 52 to 56 into tblTableRateData under table id SalesTaxable82, keyed by the
    /// rate in column 7. Column 15 feeds cAmt1 (return) and cAmt3 (audit); column 25 feeds cAmt2
    /// (return) and cAmt4 (audit). Its parameter order (workbook, connection, overwrite flag)
    /// differs from the method above.
    /// </summary>
    private void Sch6SalesTax82(Workbook xBook, clsDBConnection obcon, bool vOverwrite)
    {
        double num = 0.0;
        double num2 = 0.0;
        double num3 = 0.0;
        double num4 = 0.0;
        double num5 = 0.0;
        DataTable dataTable = new DataTable();
        Worksheet worksheet = (Worksheet)xBook.Worksheets[2];

        if (vOverwrite)
        {
            obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82'");
        }

        for (int i = 52; i <= 56; i++)
        {
            // Only num and num2 are reset for each row. num3 and num4 are assigned on every row in
            // the modes that use them, and stay zero in return-only mode. num5 is set on every row
            // by both branches.
            num = 0.0;
            num2 = 0.0;

            if (!vOverwrite)
            {
                // The rate key is the cell value times 100, or for text with a "%" the number
                // before it. For example, a percentage cell reading 0.125 and the text "12.5%"
                // both give 12.5. The same key is used in every query for this row, so it must
                // match how the rate was stored.
                num5 = clsCommon.RatePercent(((Range)worksheet.Cells[i, 7]).Value2);
                // This lookup only decides whether stored sums are added to the cell values. The
                // same rate key is used again for the delete, update or insert below.
                dataTable = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5, "Data");

                if (dataTable.Rows.Count > 0)
                {
                    if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                    {
                        // Each stored sum is added to its cell. For example, rate 12.5 with stored
                        // cAmt1 100 and a column 15 cell of 400 gives num 500; num3 takes the same
                        // cell plus stored cAmt3.
                        num = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                        num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                        num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                        num4 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                    }
                    else if (ChkAsPerReturn.Checked)
                    {
                        num = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                        num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                    }
                    else if (ChkAsPerAudit.Checked)
                    {
                        num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                        num4 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5) ?? "");
                    }
                }
                else
                {
                    // No stored row has this rate, so only the cell values are used, split by the
                    // same check box rules as above.
                    if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                    {
                        num = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                        num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
                        num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                        num4 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
                    }
                    else if (ChkAsPerReturn.Checked)
                    {
                        num = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                        num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
                    }
                    else if (ChkAsPerAudit.Checked)
                    {
                        num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                        num4 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
                    }
                }
            }
            else
            {
                // Overwrite takes all four amounts straight from the cells, because the stored
                // rows for this table were deleted before the loop.
                num5 = clsCommon.RatePercent(((Range)worksheet.Cells[i, 7]).Value2);
                num = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                num2 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
                num3 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 15]).Value2));
                num4 = Program.val(string.Concat((object)((Range)worksheet.Cells[i, 25]).Value2));
            }

            // A row is written only if some amount is positive and the rate key is not zero. Rows
            // without a usable rate are skipped even when they hold amounts.
            if ((Program.val(num.ToString()) > 0.0 || Program.val(num2.ToString()) > 0.0 ||
                Program.val(num3.ToString()) > 0.0 || Program.val(num4.ToString()) > 0.0) && num5 != 0.0)
            {
                if (!vOverwrite)
                {
                    if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
                    {
                        // Deleting before inserting collapses any number of stored rows for this
                        // rate into one row with the summed totals.
                        obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5);
                        obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + num5 + "','" + num + "','" + num2 + "','" + num3 + "','" + num4 + "',' ',' ','0',' ')");
                    }
                    else if (ChkAsPerReturn.Checked)
                    {
                        dataTable = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5, "DATA");
                        if (dataTable.Rows.Count > 0)
                        {
                            // Return only: just cAmt1 and cAmt2 are updated, which keeps the
                            // stored audit pair. A new row gets zeros for cAmt3 and cAmt4.
                            obcon.Execute("Update tblTableRateData set cAmt1=" + num + " , cAmt2=" + num2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5);
                        }
                        else
                        {
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + num5 + "','" + num + "','" + num2 + "','" + num3 + "','" + num4 + "',' ',' ','0',' ')");
                        }
                    }
                    else if (ChkAsPerAudit.Checked)
                    {
                        dataTable = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5, "DATA");
                        if (dataTable.Rows.Count > 0)
                        {
                            // Audit only: just cAmt3 and cAmt4 are updated, which keeps the stored
                            // return pair. A new row gets zeros for cAmt1 and cAmt2.
                            obcon.Execute("Update tblTableRateData set cAmt3=" + num3 + " , cAmt4=" + num4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + num5);
                        }
                        else
                        {
                            obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + num5 + "','" + num + "','" + num2 + "','" + num3 + "','" + num4 + "',' ',' ','0',' ')");
                        }
                    }
                }
                else
                {
                    // Overwrite inserts without a check, because every row for this table was
                    // removed at the start.
                    obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + num5 + "','" + num + "','" + num2 + "','" + num3 + "','" + num4 + "',' ',' ','0',' ')");
                }
            }
        }
    }
}
