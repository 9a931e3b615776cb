/*
 * Fills the eighth worksheet of an Excel workbook with one code number's data for one financial
 * year, read through a series of obcon.setDataSet queries. It first writes a yes/no flag and two
 * certificate numbers. It then walks the amount rows from tblTableData, mapping each table ID and
 * row ID pair through fixed switch tables onto a sheet row, and writes the amounts into columns
 * that depend on the table. Rate rows from tblTableRateData fill blocks of at most nine
 * consecutive sheet rows, and the reduction, benefit and certificate-period rows go to fixed
 * cells. When two steps write the same cell, the later one wins, so step order matters, as at G5.
 */
using System;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Writes into the sheet only: it returns nothing and never saves the workbook. Cells are
        /// addressed as [row, column], both counting from 1 as in Excel, so [2, 10] is cell J2 and
        /// [5, 7] is G5.
        /// </summary>
        public void EFile704Sch4(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            String sCurrValue = "", sSecondValue = "";
            // Target sheet row, shared by every step of the method; -1 means no target. Int16 is
            // wide enough for every row used here, the largest being 258.
            Int16 i16cRow;
            System.Data.DataTable dtbl = new System.Data.DataTable();
            // Excel's Worksheets collection counts from 1, so index 8 is the eighth sheet in
            // workbook order, and the workbook needs at least eight sheets.
            Microsoft.Office.Interop.Excel.Worksheet wSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[8];
            // Every query in the method filters on clsCommon.vCodeNo and clsCommon.nFyear, so both
            // must be set before the call. Each result replaces dtbl, so no earlier result is kept
            // once the next query runs.
            dtbl = obcon.setDataSet("select * From tblAuditEnclSch " +
                                        "where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear
                                        , "tblAuditEnclSch");
            // Only the first returned row is read. When the query returns nothing, J2 is left as
            // it was.
            if (dtbl.Rows.Count > 0)
            {
                // The flag is compared as text, so only a value whose string form is exactly "1"
                // gives YES. Any other value, including a database null, which gives an empty
                // string, writes NO.
                wSheet.Cells[2, 10] = (dtbl.Rows[0]["nSch4"].ToString() == "1" ? "YES" : "NO");
            }
            dtbl = obcon.setDataSet("Select * from tblAuditTable1 " +
                                    "where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear
                                    , "tblAuditTable1");
            // Same pattern: first row only, and B5 and G5 stay untouched when no row exists. G5
            // can be overwritten later by the ECDetail6 certificate number in the benefit step.
            if (dtbl.Rows.Count > 0)
            {
                wSheet.Cells[5, 2] = dtbl.Rows[0]["cEligiCerNo"].ToString();
                wSheet.Cells[5, 7] = dtbl.Rows[0]["cEntiCerNo"].ToString();
            }
            // Rows come back ordered by table ID and then row ID, each carrying the two amounts
            // cAmt1 and cAmt2. Every switch below matches row IDs as strings, so a value such as
            // "01" or " 1" matches no case and the row is dropped.
            dtbl = obcon.setDataSet("select * from tblTableData where " +
                        "(cTableID='NetTurnoverofSalesLiableSchedule4' or cTableID='ComputationOfTurnoverofPurchaseSch4' or cTableID='CompTaxPayableSchedule4' or cTableID='CQBUR78816' " +
                        "or cTableID='CQBUR78817' or cTableID='CQBUR78818') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by cTableID,cRowID "
                   , "DATA");
            // Each pass handles one data row in up to three steps. It maps the row to a sheet row,
            // accumulates into or labels a few special rows, then writes the amounts in the second
            // switch, where the target columns depend on the table.
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                #region "Amounts"
                // Reset for every data row, so a table or row ID missing from the switches leaves
                // -1 and that row is skipped without error.
                i16cRow = -1;
                switch (dtbl.Rows[i]["cTableID"].ToString())
                {
                    // Sales turnover rows land on sheet rows 14 to 25 and on row 56. There is no
                    // case for row ID 3, so such a row writes nothing.
                    case "NetTurnoverofSalesLiableSchedule4":
                        switch (dtbl.Rows[i]["cRowID"].ToString())   //Annex 4 Schedule 3 and crossref with ctable
                        {
                            case "1":
                                i16cRow = 14;    // 2A to 2C(Less)
                                break;
                            case "2":
                                i16cRow = 15;   //2D to 2J(Less)
                                break;
                            case "4":
                                i16cRow = 17;   // 3B to 3E(Sum) 
                                break;
                            case "5":
                                i16cRow = 18;   // 3H to 3M(Less)
                                break;
                            case "6":
                                i16cRow = 19;   //3N(Less)
                                break;
                            case "7":
                                i16cRow = 20;   //3P to 3Q(Less)
                                break;
                            case "8":
                                i16cRow = 21;   //3S(Less)
                                break;
                            case "14":
                                i16cRow = 22;   // 4B(Sum)
                                break;
                            // Six row IDs share sheet row 23. Their amounts are summed into it by
                            // the accumulation step below rather than each replacing the last.
                            case "9":
                            case "10":
                            case "11":
                            case "12":
                            case "13":
                            case "15":
                                i16cRow = 23;   // 5B to 5F(Less)
                                break;
                            case "16":
                                i16cRow = 24;   // 6B(LESS)
                                break;
                            case "17":
                                i16cRow = 25;   // 7B(LESS)
                                break;
                            // Row ID 18 leaves the run of rows 14 to 25 and goes to row 56.
                            case "18":
                                i16cRow = 56;   //9
                                break;
                        }
                        break;
                    // Purchase rows go to sheet rows 60 to 73, skipping 62, and row ID 3 has no
                    // case. The mapping does not follow row-ID order: IDs 5 and 6 go to rows 65
                    // and 64, and ID 14 fills row 70 between IDs 10 and 11.
                    case "ComputationOfTurnoverofPurchaseSch4":
                        switch (dtbl.Rows[i]["cRowID"].ToString())   //Annex 4 Schedule 4
                        {
                            case "1":
                                i16cRow = 60;   //1A1 to 1A3
                                break;
                            case "2":
                                i16cRow = 61;   // 1b(LESS)
                                break;
                            case "4":
                                i16cRow = 63;   //1e(SUM)
                                break;
                            case "5":
                                i16cRow = 65;   //3b(COND WISE ERROR) ADD
                                break;
                            case "6":
                                i16cRow = 64;   //3a(COND WISE ERROR) ADD
                                break;
                            case "7":
                                i16cRow = 66;   //3c(COND WISE ERROR) ADD
                                break;
                            case "8":
                                i16cRow = 67;   //3d(COND WISE ERROR) ADD
                                break;
                            case "9":
                                i16cRow = 68;   // g(COND WISE ERROR) ADD
                                break;
                            case "10":          // h(COND WISE ERROR) ADD
                                i16cRow = 69;
                                break;
                            case "11":
                                i16cRow = 71;   //3c(COND WISE ERROR) ADD
                                break;
                            case "12":
                                i16cRow = 72;   //3d(COND WISE ERROR) ADD
                                break;
                            case "13":
                                i16cRow = 73;   //3e(COND WISE ERROR) ADD
                                break;
                            case "14":
                                i16cRow = 70;   // 3B Sum 
                                break;

                        }
                        break;
                    // Tax payable row IDs 1, 7, 8, 10, 13, 16 and 18 have no case and are dropped.
                    // The second switch repeats this mapping, and that is where these amounts are
                    // written.
                    case "CompTaxPayableSchedule4":
                        switch (dtbl.Rows[i]["cRowID"].ToString())  //Annex 4 Schedule 7  
                        {
                            
                            case "2":
                                i16cRow = 104;
                                break;
                            case "3":
                                i16cRow = 105;
                                break;
                            case "4":
                                i16cRow = 106;
                                break;
                            case "5":
                                i16cRow = 107;
                                break;
                            case "6":
                                i16cRow = 108;
                                break;
                            case "11":
                                i16cRow = 115;
                                break;
                            case "12":
                                i16cRow = 116;
                                break;
                            case "19":
                                i16cRow = 118;
                                break;
                            case "15":
                                i16cRow = 120;
                                break;
                            case "9":
                                i16cRow = 114;
                                break;
                            case "20":
                                i16cRow = 119;
                                break;
                            case "14":
                                i16cRow = 117;
                                break;
                            case "17":
                                i16cRow = 121;
                                break;   
                        }
                        break;
                    // Each CQBUR table maps row IDs 1 to 5 onto five consecutive sheet rows: 164
                    // to 168 here, 208 to 212 for CQBUR78817 and 254 to 258 for CQBUR78818. Any
                    // other row ID is skipped.
                    case "CQBUR78816":
                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 164;
                                break;
                            case "2":
                                i16cRow = 165;
                                break;
                            case "3":
                                i16cRow = 166;
                                break;
                            case "4":
                                i16cRow = 167;
                                break;
                            case "5":
                                i16cRow = 168;
                                break;
                        }
                        break;
                    case "CQBUR78817":
                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 208;
                                break;
                            case "2":
                                i16cRow = 209;
                                break;
                            case "3":
                                i16cRow = 210;
                                break;
                            case "4":
                                i16cRow = 211;
                                break;
                            case "5":
                                i16cRow = 212;
                                break;
                        }
                        break;
                    case "CQBUR78818":
                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 254;
                                break;
                            case "2":
                                i16cRow = 255;
                                break;
                            case "3":
                                i16cRow = 256;
                                break;
                            case "4":
                                i16cRow = 257;
                                break;
                            case "5":
                                i16cRow = 258;
                                break;
                        }
                        break;
                }
                if (i16cRow != -1)  // in this case, the values are added to existing values
                {
                    // Only row 23 is accumulated. The value already in the cell is read back
                    // through Value2, converted with Program.val and added to the new amount, and
                    // the sum is written back. If F23 holds 100 and the next matching row brings
                    // 50, F23 becomes 150. G23 is handled the same way with cAmt2.
                    if (i16cRow == 23)  //5A
                    {
                        // string.Concat with a single null argument returns an empty string, so an
                        // empty cell reaches Program.val as "" and not as null.
                        sCurrValue = string.Concat(wSheet.Cells[i16cRow, 6].Value2);
                        wSheet.Cells[i16cRow, 6] = (Program.val(sCurrValue) + Program.val(dtbl.Rows[i]["cAmt1"].ToString()));
                        sCurrValue = string.Concat(wSheet.Cells[i16cRow, 7].Value2);
                        wSheet.Cells[i16cRow, 7] = (Program.val(sCurrValue) + Program.val(dtbl.Rows[i]["cAmt2"].ToString()));
                        // Setting -1 here stops the default branch of the second switch from
                        // overwriting the running total with this row's amounts alone.
                        i16cRow = -1;
                    }
                }
                // Row 25 can only come from sales row ID 17. C25 gets the label "Other" whenever
                // such a row exists, whatever its amounts.
                if (i16cRow == 25)
                {
                    wSheet.Cells[i16cRow, 3] = "Other";
                }

                #region "Taxable"


                // Second pass over the same data row. Tax payable and the three CQBUR tables are
                // mapped again to the same sheet rows as in the first switch and written to
                // columns G and H. Sales and purchase rows fall to the default branch, which uses
                // the row already chosen and writes to columns F and G.
                switch (dtbl.Rows[i]["cTableID"].ToString())
                {
                    case "CompTaxPayableSchedule4":
                        switch (dtbl.Rows[i]["cRowID"].ToString())   //Annex 4 Schedule 7  
                        {

                            case "2":
                                i16cRow = 104;
                                break;
                            case "3":
                                i16cRow = 105;
                                break;
                            case "4":
                                i16cRow = 106;
                                break;
                            case "5":
                                i16cRow = 107;
                                break;
                            case "6":
                                i16cRow = 108;
                                break;
                            case "11":
                                i16cRow = 115;
                                break;
                            case "12":
                                i16cRow = 116;
                                break;
                            case "19":
                                i16cRow = 118;
                                break;
                            case "15":
                                i16cRow = 120;
                                break;
                            case "9":
                                i16cRow = 114;
                                break;
                            case "20":
                                i16cRow = 119;
                                break;
                            case "14":
                                i16cRow = 117;
                                break;
                            case "17":
                                i16cRow = 121;
                                break;
                        }
                        // If the row ID had no case, i16cRow is still -1 from the first switch and
                        // nothing is written. The raw field values are assigned, without going
                        // through Program.val.
                        if (i16cRow != -1)
                        {
                            wSheet.Cells[i16cRow, 7] = (dtbl.Rows[i]["cAmt1"]);
                            wSheet.Cells[i16cRow, 8] = (dtbl.Rows[i]["cAmt2"]);
                            i16cRow = -1;
                        }
                        break;
                    // Same handling as the tax payable branch, for rows 164 to 168. The two CQBUR
                    // branches below do the same for rows 208 to 212 and 254 to 258.
                    case "CQBUR78816":


                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 164;
                                break;
                            case "2":
                                i16cRow = 165;
                                break;
                            case "3":
                                i16cRow = 166;
                                break;
                            case "4":
                                i16cRow = 167;
                                break;
                            case "5":
                                i16cRow = 168;
                                break;
                        }
                        if (i16cRow != -1)
                        {
                            wSheet.Cells[i16cRow, 7] = (dtbl.Rows[i]["cAmt1"]);
                            wSheet.Cells[i16cRow, 8] = (dtbl.Rows[i]["cAmt2"]);
                            i16cRow = -1;
                        }
                        break;
                    case "CQBUR78817":
                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 208;
                                break;
                            case "2":
                                i16cRow = 209;
                                break;
                            case "3":
                                i16cRow = 210;
                                break;
                            case "4":
                                i16cRow = 211;
                                break;
                            case "5":
                                i16cRow = 212;
                                break;
                        }
                        if (i16cRow != -1)
                        {
                            wSheet.Cells[i16cRow, 7] = (dtbl.Rows[i]["cAmt1"]);
                            wSheet.Cells[i16cRow, 8] = (dtbl.Rows[i]["cAmt2"]);
                            i16cRow = -1;
                        }
                        break;
                    case "CQBUR78818":
                        switch (dtbl.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                i16cRow = 254;
                                break;
                            case "2":
                                i16cRow = 255;
                                break;
                            case "3":
                                i16cRow = 256;
                                break;
                            case "4":
                                i16cRow = 257;
                                break;
                            case "5":
                                i16cRow = 258;
                                break;
                        }
                        if (i16cRow != -1)
                        {
                            wSheet.Cells[i16cRow, 7] = (dtbl.Rows[i]["cAmt1"]);
                            wSheet.Cells[i16cRow, 8] = (dtbl.Rows[i]["cAmt2"]);
                            i16cRow = -1;
                        }
                        break;
                    // Reached by sales and purchase rows, which no case above matches. A row-23
                    // sales row arrives here as -1 and is skipped, so its accumulated total
                    // stands. The row number is not reset, which lets the row-73 check below see
                    // it.
                    default:
                        if (i16cRow != -1)
                        {
                            wSheet.Cells[i16cRow, 6] = (dtbl.Rows[i]["cAmt1"]);
                            wSheet.Cells[i16cRow, 7] = (dtbl.Rows[i]["cAmt2"]);
                        }

                        break;
                }
                #endregion

                // Row 73 can only come from cRowID 13 of the purchase table, whose row survives
                // the default branch. The label is set only when both amounts are above zero.
                // Both amounts are compared at their full size.
                if (i16cRow == 73)
                {

                    if (Program.val(dtbl.Rows[i]["cAmt1"].ToString()) > 0 && Program.val(dtbl.Rows[i]["cAmt2"].ToString()) > 0)
                    {
                        wSheet.Cells[73, 3] = "Other";
                    }
                }

                if (i16cRow == 108)
                {

                    if (System.Convert.ToInt16(Program.val(dtbl.Rows[i]["cAmt1"].ToString())) > 0 && System.Convert.ToInt16(Program.val(dtbl.Rows[i]["cAmt2"].ToString())) > 0)
                    {
                        wSheet.Cells[108, 3] = "Other";
                    }
                }

                #endregion
            }
            #region "Rate"
            // Each rate table fills a block of consecutive sheet rows, one per returned row, in
            // the order the database returns them, since the query has no ORDER BY.
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='TaxPayableEligibleSale' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            // This block starts at row 32 and holds at most nine rows, so it spans rows 32 to 40.
            i16cRow = 32;       //Taxable Sales at Common Rate
            // The i < 9 bound drops any tenth or later row. Columns B, C and G take the rate,
            // cAmt1 and cAmt3; cAmt2 and cAmt4 are not written for this table.
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='TaxPayableOthers' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            // Nine rows at most from row 44, so this block spans rows 44 to 52.
            i16cRow = 44;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='Annex4Sch4' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            // Rows 79 to 87. This is the only rate block that writes all four amounts, into
            // columns C, F, G and H.
            i16cRow = 79;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cAmt2"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                wSheet.Cells[i16cRow, 8] = dtbl.Rows[i]["cAmt4"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBa6' " +
                                   " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            // The six CQB blocks start at rows 133, 177, 221, 145, 189 and 234. At nine rows each
            // they end at 141, 185, 229, 153, 197 and 242, so no two blocks share a row.
            i16cRow = 133;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBa7' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            i16cRow = 177;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBa8' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            i16cRow = 221;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBb6' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            i16cRow = 145;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBb7' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            i16cRow = 189;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='CQBb8' " +
                                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            i16cRow = 234;
            for (int i = 0; i < dtbl.Rows.Count && i < 9; i++)
            {
                wSheet.Cells[i16cRow, 2] = dtbl.Rows[i]["cRate"];
                wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                i16cRow = (Int16)(i16cRow + 1);
            }
            // Unlike the blocks above, these benefit rows are placed by rate and not by position,
            // and their loop has no row limit.
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='BenefitUR816' " +
                                  " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear
                                  , "tblTableData");
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                // The rate is matched as text: "0" goes to row 159 and "1" to row 160. Any other
                // value, such as "0.0" or "2", is skipped. If two rows share a rate, the later one
                // overwrites the earlier.
                switch (dtbl.Rows[i]["cRate"].ToString())
                {
                    case "0":
                        i16cRow = 159;
                        break;
                    case "1":
                        i16cRow = 160;
                        break;

                }
                // All four amounts go to columns C, F, G and H of the chosen row.
                if (i16cRow != -1)
                {
                    wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                    wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cAmt2"];
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                    wSheet.Cells[i16cRow, 8] = dtbl.Rows[i]["cAmt4"];
                }
            }
            // Same rule as BenefitUR816, with rate "0" on row 203 and "1" on row 204.
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='BenefitUR817' " +
                                  " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear
                                  , "tblTableData");
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                switch (dtbl.Rows[i]["cRate"].ToString())
                {
                    case "0":
                        i16cRow = 203;
                        break;
                    case "1":
                        i16cRow = 204;
                        break;

                }
                if (i16cRow != -1)
                {
                    wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                    wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cAmt2"];
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                    wSheet.Cells[i16cRow, 8] = dtbl.Rows[i]["cAmt4"];
                }
            }
            // Same rule again, with rate "0" on row 249 and "1" on row 250.
            dtbl = obcon.setDataSet("select * from tblTableRateData where cTableID='BenefitUR818' " +
                                  " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear
                                  , "tblTableData");
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                switch (dtbl.Rows[i]["cRate"].ToString())
                {
                    case "0":
                        i16cRow = 249;
                        break;
                    case "1":
                        i16cRow = 250;
                        break;

                }
                if (i16cRow != -1)
                {
                    wSheet.Cells[i16cRow, 3] = dtbl.Rows[i]["cAmt1"];
                    wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cAmt2"];
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt3"];
                    wSheet.Cells[i16cRow, 8] = dtbl.Rows[i]["cAmt4"];
                }
            }
            #endregion
            // Reduction row IDs 2, 3 and 4 fill sheet rows 93, 94 and 95. Every other row ID has
            // no case and is skipped.
            dtbl = obcon.setDataSet("select * from tblSchReduction " +
                                   " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                   " and cTableID='cReductionSch4'", "tblTableData");
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                switch (dtbl.Rows[i]["cRowID"].ToString())
                {
                    case "2":
                        i16cRow = 93;
                        break;
                    case "3":
                        i16cRow = 94;
                        break;
                    case "4":
                        i16cRow = 95;
                        break;
                }
                if (i16cRow != -1)
                {
                    // Unlike the other steps, these four amounts are passed to the cells as
                    // strings via ToString, so a database null is written as an empty string.
                    wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cAmt1"].ToString();
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cAmt2"].ToString();
                    wSheet.Cells[i16cRow, 8] = dtbl.Rows[i]["cAmt3"].ToString();
                    wSheet.Cells[i16cRow, 9] = dtbl.Rows[i]["cAmt4"].ToString();

                }
            }
            //Benefit details

            dtbl = obcon.setDataSet("select * from tblTableBenefits " +
                                    " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                    " and (cTableID='ECDetail6' or cTableID='ECDetail7' or cTableID='ECDetail8')", "tblTableData");
            // Certificate numbers from the three ECDetail tables go to G5, G6 and G7. Because this
            // runs after the tblAuditTable1 step, an ECDetail6 row replaces the cEntiCerNo written
            // to G5 earlier.
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                switch (dtbl.Rows[i]["cTableID"].ToString())
                {
                    case "ECDetail6":
                        i16cRow = 5;
                        break;
                    case "ECDetail7":
                        i16cRow = 6;
                        break;
                    case "ECDetail8":
                        i16cRow = 7;
                        break;
                }
                if (i16cRow != -1)
                {
                    // If a table ID appears on several rows, each later row overwrites the cell,
                    // so the last row returned stays.
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cCEONo"];
                }
            }
            // The same three-table query runs a second time. This pass writes each table's period
            // and location fields to a different fixed row, 128, 172 or 216.
            dtbl = obcon.setDataSet("select * from tblTableBenefits " +
                                   " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                   " and (cTableID='ECDetail6' or cTableID='ECDetail7' or cTableID='ECDetail8')", "tblTableData");
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                i16cRow = -1;
                switch (dtbl.Rows[i]["cTableID"].ToString())
                {
                    case "ECDetail6":
                        i16cRow = 128;
                        break;
                    case "ECDetail7":
                        i16cRow = 172;
                        break;
                    case "ECDetail8":
                        i16cRow = 216;
                        break;
                }
                if (i16cRow != -1)
                {
                    // Columns E, F and G take the period start, the period end and cLocUnits. As
                    // in the loop above, a repeated table ID leaves the last returned row's
                    // values.
                    wSheet.Cells[i16cRow, 5] = dtbl.Rows[i]["cPeriodFrom"];
                    wSheet.Cells[i16cRow, 6] = dtbl.Rows[i]["cPeriodTo"];
                    wSheet.Cells[i16cRow, 7] = dtbl.Rows[i]["cLocUnits"];
                }
            }
        }
    }
}
