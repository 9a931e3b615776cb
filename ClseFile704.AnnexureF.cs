/*
 * Fills one worksheet of an Excel workbook with ratios and amounts from the tblTableData rows
 * tagged 'BI1' for the code number and financial year held in clsCommon. One aggregate query sums
 * cAmt1 and cAmt2 for each cRowID and divides those sums into guarded ratios. The ratios are
 * written as two-decimal text into column E for cAmt1 and column F for cAmt2. Further single-value
 * queries copy chosen rows' amounts into the lower cells of the same two columns.
 * clsCommon.vCodeNo and clsCommon.nFyear must be set before the call, and the workbook must hold
 * at least sixteen sheets.
 */
namespace ValraNex
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    internal partial class ClseFile704
    {
        /// <summary>
        /// Writes into the workbook passed as xBook and returns nothing. obcon runs every query,
        /// through setDataSet for the table of ratios and ExecuteResult for each single amount.
        /// Every query filters on the same three conditions, so all figures on the sheet come from
        /// one set of rows.
        /// </summary>
        private void EFile704AnnF(Workbook xBook, clsDBConnection obcon)
        {
            string query = "";
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // Excel interop collections count from 1, so index 0x10 (16) picks the sixteenth sheet
            // by position. Inserting or reordering sheets in the workbook changes which sheet
            // receives these writes.
            Worksheet objWSheet = (Worksheet)xBook.Worksheets[0x10];
            // Each ratio column follows one pattern: the sum of cAmt1 over the numerator row IDs
            // is divided by the sum over the denominator row IDs. The outer IIF returns 0 when the
            // denominator sum is zero, so the query never divides by zero. Format turns the
            // quotient into text with five decimals. Example: rows 4 and 17 total 300 and row 6
            // totals 1200, so R1 = Format(0.25,'0.00000') = "0.25000".
            query = "Select IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0) as R1 ";
            query = query + ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R2 ";
            query = query + ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='19',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R3 ";
            // R4 and R5 to R12 divide by the combined total of rows 4 and 17. It is written as '4'
            // or '17' in some columns and '17' or '4' in others, which gives the same sum. A
            // record matches the OR at most once, so no amount is counted twice.
            query = query + ",IIF(sum(iif(cRowID='4' or cRowID='17',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt1,0)),'0.00000'),0)as R4 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='4',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R5 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='17',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R6 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='8',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R7 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='7',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R8 ";
            // R9 divides by row 3 instead of rows 4 and 17, and so do R1A and R2A further down.
            query = query + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='20',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0)as R9 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='14',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R10 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R11 ";
            // R12 builds its numerator and denominator from two separate sums each. A record has
            // one cRowID, so the denominator equals the combined sum that the IIF tests, and the
            // zero guard still covers it.
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format((sum(iif(cRowID='13',cAmt1,0))+sum(iif(cRowID='22',cAmt1,0))) /(sum(iif(cRowID='4',cAmt1,0))+sum(iif(cRowID='17' ,cAmt1,0))),'0.00000'),0)as R12 ";
            // R13 and R14 are plain sums of one row each, with no ratio and no Format.
            query = query + ",sum(iif(cRowID='11',cAmt1,0)) as R13 ";
            query = query + ",sum(iif(cRowID='12',cAmt1,0)) as R14 ";
            query = query + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='1',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R1A ";
            query = query + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='2',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R2A ";
            // The P columns repeat the R formulas in the same order but read cAmt2. Each R and P
            // pair uses the same row IDs, so a change to one formula has to be mirrored in its
            // partner to keep columns E and F comparable.
            query = query + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0)as P1 ";
            query = query + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='18',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P2 ";
            query = query + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='19',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P3 ";
            query = query + ",IIF(sum(iif(cRowID='4' or cRowID='17',cAmt2,0))<>0,Format(sum(iif( cRowID='18',cAmt2,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt2,0)),'0.00000'),0) as P4 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='4',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P5 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='17',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P6 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='8',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P7 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='7',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P8 ";
            query = query + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='20',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P9 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='14',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P10 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P11 ";
            query = query + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format((sum(iif(cRowID='13',cAmt2,0))+sum(iif(cRowID='22',cAmt2,0))) /(sum(iif(cRowID='4',cAmt2,0))+sum(iif(cRowID='17' ,cAmt2,0))),'0.00000'),0) as P12 ";
            query = query + ",sum(iif(cRowID='11',cAmt2,0)) as P13 ";
            query = query + ",sum(iif(cRowID='12',cAmt2,0)) as P14 ";
            query = query + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='1',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P1A ";
            query = query + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='2',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P2A ";
            // The code number and year are joined into the SQL text as they stand, and the same
            // filter is repeated in every single-value query below.
            query = query + "From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear;
            // The aggregate has no GROUP BY, so the result is one summary row, and only Rows[0] is
            // read.
            dataTable = obcon.setDataSet(query, "DATA");
            // When no row comes back, no cell on the sheet is written.
            if (dataTable.Rows.Count > 0)
            {
                Range cells;
                // Adding "" turns each field into a string, and a DBNull becomes empty, before
                // Program.val parses it. R1A, R2A, P1A and P2A are not scaled, so E6, E7, F6 and
                // F7 show plain ratios. For example, "0.25000" becomes 0.25 and then "0.25"
                // through ToString("0.00").
                objWSheet.Cells[6, 5] = Program.val(dataTable.Rows[0]["R1A"] + "").ToString("0.00");
                objWSheet.Cells[7, 5] = Program.val(dataTable.Rows[0]["R2A"] + "").ToString("0.00");
                objWSheet.Cells[6, 6] = Program.val(dataTable.Rows[0]["P1A"] + "").ToString("0.00");
                objWSheet.Cells[7, 6] = Program.val(dataTable.Rows[0]["P2A"] + "").ToString("0.00");
                // R1 to R12 are multiplied by 100 and written to E10 through E21 as percentages.
                // Example: "0.25000" becomes 0.25, then 25, then "25.00". The five decimals from
                // the query limit precision, so 0.123456 becomes "0.12346", then 12.346, then
                // "12.35".
                objWSheet.Cells[10, 5] = (Program.val(dataTable.Rows[0]["R1"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[11, 5] = (Program.val(dataTable.Rows[0]["R2"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[12, 5] = (Program.val(dataTable.Rows[0]["R3"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[13, 5] = (Program.val(dataTable.Rows[0]["R4"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[14, 5] = (Program.val(dataTable.Rows[0]["R5"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[15, 5] = (Program.val(dataTable.Rows[0]["R6"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x10, 5] = (Program.val(dataTable.Rows[0]["R7"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x11, 5] = (Program.val(dataTable.Rows[0]["R8"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x12, 5] = (Program.val(dataTable.Rows[0]["R9"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x13, 5] = (Program.val(dataTable.Rows[0]["R10"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[20, 5] = (Program.val(dataTable.Rows[0]["R11"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x15, 5] = (Program.val(dataTable.Rows[0]["R12"] + "") * 100.0).ToString("0.00");
                // From here, cells E22 and E25 to E39 each receive one amount. Each ExecuteResult
                // call selects cAmt1 for a single cRowID, and its result goes into the cell as
                // returned, without Program.val or two-decimal formatting. The cells are set
                // through the Range indexer with boxed row and column values, and rowIndex and
                // columnIndex are reused for every write.
                cells = objWSheet.Cells;
                object rowIndex = 0x16;
                object columnIndex = 5;
                // cRowID 33 goes to E22. E23 and E24 are not written.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' ");
                cells = objWSheet.Cells;
                rowIndex = 0x19;
                columnIndex = 5;
                // Rows 25, 26, 28, 29 and 30 go to E25 through E29 in that order, one cRowID to
                // each cell.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1a;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1b;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1c;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1d;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' ");
                cells = objWSheet.Cells;
                rowIndex = 30;
                columnIndex = 5;
                // cRowID 21 goes to E30. From here, row IDs and sheet rows no longer follow one
                // sequence, so each pairing is set explicitly.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1f;
                columnIndex = 5;
                // Rows 13 and 22 go to E31 and E32. They are the two parts of R12's numerator, so
                // E21 shows their total as a percentage of rows 4 and 17.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' ");
                cells = objWSheet.Cells;
                rowIndex = 0x20;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' ");
                cells = objWSheet.Cells;
                rowIndex = 0x21;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' ");
                cells = objWSheet.Cells;
                rowIndex = 0x22;
                columnIndex = 5;
                // cRowID 24 goes to E34 and cRowID 31 goes to E35.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' ");
                cells = objWSheet.Cells;
                rowIndex = 0x23;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' ");
                cells = objWSheet.Cells;
                rowIndex = 0x26;
                columnIndex = 5;
                // cRowID 10 is written to E38 before E36 and E37 are filled. Each write targets a
                // different cell, so the order does not change the result.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' ");
                cells = objWSheet.Cells;
                rowIndex = 0x24;
                columnIndex = 5;
                // cRowID 20 goes to E36 and cRowID 3 goes to E37. These are R9's numerator and
                // denominator, so E18 shows E36 as a percentage of E37.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' ");
                cells = objWSheet.Cells;
                rowIndex = 0x25;
                columnIndex = 5;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' ");
                cells = objWSheet.Cells;
                rowIndex = 0x27;
                columnIndex = 5;
                // cRowID 32 goes to E39, the last cell of column E.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' ");
                // Column F repeats the percentage layout of rows 10 to 21 with P1 to P12. Its
                // ratio cells match column E row for row, so the two columns line up.
                objWSheet.Cells[10, 6] = (Program.val(dataTable.Rows[0]["P1"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[11, 6] = (Program.val(dataTable.Rows[0]["P2"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[12, 6] = (Program.val(dataTable.Rows[0]["P3"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[13, 6] = (Program.val(dataTable.Rows[0]["P4"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[14, 6] = (Program.val(dataTable.Rows[0]["P5"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[15, 6] = (Program.val(dataTable.Rows[0]["P6"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x10, 6] = (Program.val(dataTable.Rows[0]["P7"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x11, 6] = (Program.val(dataTable.Rows[0]["P8"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x12, 6] = (Program.val(dataTable.Rows[0]["P9"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x13, 6] = (Program.val(dataTable.Rows[0]["P10"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[20, 6] = (Program.val(dataTable.Rows[0]["P11"] + "") * 100.0).ToString("0.00");
                objWSheet.Cells[0x15, 6] = (Program.val(dataTable.Rows[0]["P12"] + "") * 100.0).ToString("0.00");
                // The direct amounts for column F use the same cRowID-to-row mapping as column E
                // but select cAmt2. Adding, removing or moving a row in one list needs the same
                // change in the other.
                cells = objWSheet.Cells;
                rowIndex = 0x16;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' ");
                cells = objWSheet.Cells;
                rowIndex = 0x19;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1a;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1b;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1c;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1d;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' ");
                cells = objWSheet.Cells;
                rowIndex = 30;
                columnIndex = 6;
                // cRowID 21 goes to F30, matching E30.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' ");
                cells = objWSheet.Cells;
                rowIndex = 0x1f;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' ");
                cells = objWSheet.Cells;
                rowIndex = 0x20;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' ");
                cells = objWSheet.Cells;
                rowIndex = 0x21;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' ");
                cells = objWSheet.Cells;
                rowIndex = 0x22;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' ");
                cells = objWSheet.Cells;
                rowIndex = 0x23;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' ");
                cells = objWSheet.Cells;
                rowIndex = 0x26;
                columnIndex = 6;
                // As in column E, cRowID 10 is written to F38 before F36 and F37 are set.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' ");
                cells = objWSheet.Cells;
                rowIndex = 0x24;
                columnIndex = 6;
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' ");
                cells = objWSheet.Cells;
                rowIndex = 0x25;
                columnIndex = 6;
                // cRowID 3 goes to F37, the denominator behind F18.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' ");
                cells = objWSheet.Cells;
                rowIndex = 0x27;
                columnIndex = 6;
                // cRowID 32 goes to F39, which ends the writes to the sheet.
                cells[rowIndex, columnIndex] = obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' ");
            }
            // Runs one more query that selects every column of the same BI1 rows for the code and
            // year. The result replaces the summary table in dataTable, and this query runs
            // whether or not the earlier query returned a row.
            dataTable = obcon.setDataSet("Select * From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "DATA");
        }
    }
}
