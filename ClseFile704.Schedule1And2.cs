/*
 * Fills the fifth and sixth worksheets of an Excel workbook with Schedule 1 and Schedule 2 figures
 * for the code number and financial year held in clsCommon. Each method runs a fixed series of
 * queries through the supplied clsDBConnection and maps each returned row to a fixed worksheet row
 * through switch tables. It then writes the amount columns into that row. Later blocks read cells
 * that earlier blocks or the template have filled, such as the YES/NO flag cell, the running
 * "other" totals and the row 12 amounts, so the order of the blocks inside each method matters.
 * Neither method keeps state between calls; they share only the workbook, the connection and the
 * clsCommon values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
using Application = System.Windows.Forms.Application;
using Excel2 = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;


namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Writes Schedule 1 into the fifth worksheet. Amounts go in columns 5 and 6 (E and F). The
        /// rate tables are capped at ten rows, and the derived row 36 is written only after the
        /// main table has filled row 12.
        /// </summary>
        public void EFile704Sch1(Excel2.Workbook xBook, clsDBConnection obcon)
        {
           
            // val holds the description taken from tblAuditSpecify and carries it from one row of
            // that loop to the next. val1 holds a cell's current text, read before the cell is
            // overwritten or added to.
            string val = "", val1 = "";
            int rw = 0;
            DataTable RS = new DataTable();


            // Excel interop collections are 1-based, so index 5 is the fifth sheet of the
            // workbook.
            Excel2.Worksheet xSheet = (Excel2.Worksheet)xBook.Worksheets[5];

            // One query returns all three Schedule 1 tables, filtered by code number and financial
            // year. Each row is routed by cTableID and then by cRowID. If two rows map to the same
            // cell, the one read later overwrites the earlier one.
            RS = obcon.setDataSet("select * from tblTableData where (cTableID='ComputationOfTaxPayableSchedule1' or cTableID='NetTurnoverofSalesLiableSchedule1' or cTableID='TurnoverofPurchaseSchedule1') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon .nFyear + " order by cTableID,cRowID " , "DATA");
            for (int i = 0; i < RS.Rows.Count ; i++)
            {
                // Resetting rw to -1 for each row means a cRowID with no mapping writes nothing.
                // Without the reset, that row would reuse the target row of the previous record.
                rw = -1;
                switch (Convert.ToString( RS.Rows [i]["cTableID"]))
                {
                    // The sales mapping skips sheet row 10 and is not sequential at the end. For
                    // example, cRowID "3" goes to row 11, "17" goes to row 16 and "15" goes to row
                    // 17. Each mapped row gets cAmt1 in column 5 and cAmt2 in column 6.
                    case "NetTurnoverofSalesLiableSchedule1":
                        switch (RS.Rows [i]["cRowID"].ToString ())
                        {
                            case "1":
                                rw = 8;
                                break;
                            case "2":
                                rw = 9;
                                break;
                            case "3":
                                rw = 11;
                                break;
                            case "4":
                                rw = 12;
                                break;
                            case "5":
                                rw = 13;
                                break;
                            case "6":
                                rw = 14;
                                break;
                            case "7":
                                rw = 15;
                                break;
                            case "17":
                                rw = 16;
                                break;
                            case "15":
                                rw = 17;
                                break;
                        }
                        if (rw != -1)
                        {
                            xSheet.Cells[rw,5] = RS.Rows [i]["cAmt1"];
                            xSheet.Cells[rw,6] =  RS.Rows[i]["cAmt2"];
                        }
                        break;
                    // The purchase mapping fills rows 39 to 51 and leaves row 41 untouched. It is
                    // not in cRowID order: "14" lands on row 49, between "10" on row 48 and "11"
                    // on row 50, and "5" and "6" swap to rows 44 and 43.
                    case "TurnoverofPurchaseSchedule1":
                        switch (RS.Rows [i]["cRowID"].ToString())
                        {
                            case "1":
                                rw = 39;
                                break;
                            case "2":
                                rw = 40;
                                break;
                            case "4":
                                rw = 42;
                                break;
                            case "6":
                                rw = 43;
                                break;
                            case "5":
                                rw = 44;
                                break;
                            case "7":
                                rw = 45;
                                break;
                            case "8":
                                rw = 46;
                                break;
                            case "9":
                                rw = 47;
                                break;
                            case "10":
                                rw = 48;
                                break;
                            case "11":
                                rw = 50;
                                break;
                            case "12":
                                rw = 51;
                                break;
                            case "14":
                                rw = 49;
                                break;
                        }
                        if (rw != -1)
                        {
                            xSheet.Cells[rw, 5]  =  RS.Rows [i]["cAmt1"];
                            xSheet.Cells[rw, 6] =  RS.Rows [i]["cAmt2"];
                        }
                        break;
                   // The computation mapping fills rows 82 to 86 and 90 to 96, and leaves rows 87
                   // to 89 alone. cRowID "14" is placed on row 91, between "9" on row 90 and "10"
                   // on row 92.
                   case "ComputationOfTaxPayableSchedule1":
                        switch (RS.Rows [i]["cRowID"].ToString())
                        {
                            case "3":
                                rw = 82;
                                break;
                            case "4":
                                rw = 83;
                                break ;
                            case "5":
                                rw = 84;
                                break ;
                            case "6":
                                rw = 85;
                                break;
                            case "7":
                                rw = 86;
                                break;
                            case "9":
                                rw = 90;
                                break;
                            case "10":
                                rw = 92 ;
                                break;
                            case "11":
                                rw = 93;
                                break;
                            case "12":
                                rw = 94;
                                break;
                            case "14":
                                rw = 91;
                                break;
                            case "15":
                                rw = 95;
                                break;
                           case "16":
                                rw = 96;
                                break;
                       }
                        if (rw != -1)
                        {
                            // Row 86 gets the label "Other Details" in column 3. Later, the
                            // tblAuditSpecify loop can replace that label with a description and
                            // add further amounts to the same row.
                            if (rw == 86) xSheet.Cells[rw, 3] = "Other Details";
                            xSheet.Cells[rw , 5] = RS.Rows[i]["cAmt1"];
                            xSheet.Cells[rw , 6] = RS.Rows[i]["cAmt2"];
                        }
                        break;
                }
                        
            }


            // Only the first returned row is used. An nSch1 value of "1" writes YES into G2 and
            // any other value writes NO. When no row exists, G2 keeps whatever the template holds.
            RS = obcon.setDataSet("select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditEnclSch");
            if (RS.Rows.Count > 0)
            {
                xSheet.Cells[2,7] = RS.Rows[0]["nSch1"].ToString() == "1" ? "YES" : "NO";
            }

            // G2 is read back from the sheet rather than taken from the query, so a template value
            // counts when no database row exists. Convert.ToString turns an empty cell's null
            // Value2 into an empty string, so blank cells in row 39 are set to "0" when the flag
            // is YES.
            if (Convert.ToString(((Excel2.Range)xSheet.Cells[2,7]).Value2) == "YES"  )
            {
                if (Convert.ToString(((Excel2.Range)xSheet.Cells[39,5]).Value2) == "")
                {
                    xSheet.Cells[39, 5] = "0";
                }
                if (Convert.ToString(((Excel2.Range)xSheet.Cells[39, 6]).Value2) == "")
                {
                    xSheet.Cells[39, 6] = "0";
                }
            }

            // These rows add extra specified amounts to the "other" row of each of the three
            // Schedule 1 tables: sales row 18, purchase row 52 and computation row 86.
            RS = obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='NetTurnoverofSalesLiableSchedule1' or cTableID='ComputationOfTaxPayableSchedule1' or cTableID='TurnoverofPurchaseSchedule1') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblTableData");
            for (int i = 0; i <  RS.Rows.Count ; i++)
            {
                // val changes only when at least one amount is nonzero. Otherwise it keeps the
                // description set by an earlier row, or the empty string if no earlier row set
                // one.
                if (Program.val(RS.Rows [i]["nAmount"].ToString()) != 0 || Program.val(RS.Rows [i]["nAmount2"].ToString()) != 0) val = RS.Rows[i]["cDesc"].ToString();
                
                switch (RS.Rows[i]["cTableID"].ToString())
                {
                    case "NetTurnoverofSalesLiableSchedule1":
                        // Column 3 is replaced with the current val, so after the loop it shows
                        // the last description written for this table. Columns 5 and 6 build up
                        // running totals. For example, if E18 holds "250" and nAmount is "50", E18
                        // becomes 300, assuming Program.val reads both strings as those numbers.
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[18, 3]).Value2);
                        xSheet.Cells [18, 3] =  val;
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[18, 5]).Value2);
                        xSheet.Cells [18, 5] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount"].ToString());
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[18, 6]).Value2);
                        xSheet.Cells [18, 6] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount2"].ToString());
                        break;
                    case "TurnoverofPurchaseSchedule1":
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[52, 3]).Value2);
                        xSheet.Cells[52,3] =  val;
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[52, 5]).Value2);
                        xSheet.Cells [52, 5] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount"].ToString());
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[52, 6]).Value2);
                        xSheet.Cells [52, 6] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount2"].ToString());
                        break;
                   // Row 86 may already hold cAmt1 and cAmt2 from computation cRowID "7". These
                   // amounts are added on top of that, and the "Other Details" label is
                   // overwritten by val.
                   case "ComputationOfTaxPayableSchedule1":
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[86, 3]).Value2);
                        xSheet.Cells [86, 3] = val;
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[86, 5]).Value2);
                        xSheet.Cells[86, 5] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount"].ToString());
                        val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[86, 6]).Value2);
                        xSheet.Cells [86, 6] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount2"].ToString());
                        break;
                }
            }

            // Rate-wise rows start at sheet row 24. The loop stops after ten rows, so only rows 24
            // to 33 are filled, and any extra records are ignored. Because the query has no ORDER
            // BY, the row order is whatever the database returns. Only columns 2, 3 and 5 are
            // written.
            RS = obcon.setDataSet("select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1'", "tblTableData");
            rw = 24;
            for (int i = 0; i <  RS.Rows.Count && i < 10 ; i++)
            {
                xSheet.Cells [rw, 2] = RS.Rows[i]["cRate"];
                xSheet.Cells[rw, 3] = RS.Rows[i]["cAmt1"];
                xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt3"];
                rw = rw + 1;
            }

            rw = 0;
            // The rw = 0 assignment above has no effect, because rw is set to 58 before use. This
            // block fills at most ten rows, 58 to 67, with five values each in columns 2 to 6.
            RS = obcon.setDataSet("select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1'", "tblTableData");
            rw = 58;
            for (int i = 0; i < RS.Rows.Count && i < 10 ; i++)
            {
                xSheet.Cells[rw, 2] = RS.Rows[i]["cRate"];
                xSheet.Cells[rw, 3] = RS.Rows[i]["cAmt1"];
                xSheet.Cells[rw, 4] = RS.Rows[i]["cAmt2"];
                xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt3"];
                xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt4"];
                rw = rw + 1;
            }

            // Row 36 is the row 12 amount minus a row 34 amount, with a floor of zero. Column 5
            // subtracts D34 (column 4) while column 6 subtracts F34. For example, E12 = 1000 and
            // D34 = 1200 gives -200, so E36 = 0. This must run after the main loop, which writes
            // row 12 from sales cRowID "4".
            double dblRow36 = Program.val(Convert.ToString(((Excel2.Range)xSheet.Cells[12,5]).Value2)) - Program.val(Convert.ToString(((Excel2.Range)xSheet.Cells[34, 4]).Value2));
            xSheet.Cells[36, 5] = dblRow36 > 0 ? dblRow36 : 0;
            dblRow36 = Program.val(Convert.ToString(((Excel2.Range)xSheet.Cells[12, 6]).Value2)) - Program.val(Convert.ToString(((Excel2.Range)xSheet.Cells[34, 6]).Value2));
            xSheet.Cells[36, 6] = dblRow36 > 0 ? dblRow36 : 0;

            // Reduction cRowIDs "2", "3" and "4" map to rows 73, 74 and 75. Each amount is written
            // as text through ToString, so a DBNull amount becomes an empty string.
            RS = obcon.setDataSet("select * from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReduction'", "tblTableData");
            for (int i = 0; i < RS.Rows.Count ; i++)
            {
                rw = -1;
                switch (Convert.ToString(RS.Rows[i]["cRowID"]))
                {
                    case "2":
                        rw = 73;
                        break ;
                    case "3":
                        rw = 74;
                        break;
                    case "4":
                        rw = 75;
                        break;
                }
                if (rw != -1)
                {
                    xSheet.Cells[rw, 3] = RS.Rows[i]["cAmt1"].ToString();
                    xSheet.Cells[rw, 4] = RS.Rows[i]["cAmt2"].ToString();
                    xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt3"].ToString();
                    xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt4"].ToString();
                }
            }
     
    
             
        }

        /// <summary>
        /// Writes Schedule 2 into the sixth worksheet. It follows the same steps as Schedule 1, but
        /// amounts go in columns 4 and 6 (D and F), the flag sits in H2, and the rate tables are
        /// capped at nine rows.
        /// </summary>
        public void EFile704Sch2(Excel2.Workbook xBook, clsDBConnection obcon)
        {
            string val = "",val1 = "";
            int rw = 0;
            DataTable RS = new DataTable();


            Excel2.Worksheet xSheet = (Excel2.Worksheet)xBook.Worksheets[6];

            // The three Schedule 2 tables are read in one query and routed by cTableID and cRowID,
            // the same way as in Schedule 1.
            RS = obcon.setDataSet("select * from tblTableData where (cTableID='NetTurnoverofSalesLiableSchedule2' or cTableID='TurnoverofPurchaseSchedule2' or cTableID='ComputationSch2') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by cTableID,cRowID ", "DATA");
            for (int i = 0; i < RS.Rows.Count ; i++)
            {
                rw = -1;
                switch (Convert.ToString(RS.Rows[i]["cTableID"]))
                {
                    // Sales rows leave gaps at sheet rows 10, 11, 15, 16, 18 and 20. For example,
                    // cRowID "8" goes to row 17 and "11" goes to row 22.
                    case "NetTurnoverofSalesLiableSchedule2":
                        switch (RS.Rows[i]["cRowID"].ToString())
                        {
                            case "1":
                                rw = 8;
                                break;
                            case "2":
                                rw = 9;
                                break;
                            case "5":
                                rw = 12;
                                break;
                            case "6":
                                rw = 13;
                                break;
                            case "7":
                                rw = 14;
                                break;
                            case "8":
                                rw = 17;
                                break;
                            case "9":
                                rw = 19;
                                break;
                            case "10":
                                rw = 21;
                                break;
                            case "11":
                                rw = 22;
                                break;
                        }
                        if (rw != -1)
                        {
                            xSheet.Cells[rw, 4] = RS.Rows [i]["cAmt1"];
                            xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt2"];
                        }
                        break;
                    // cRowID "13" is placed on row 42, right after "1" on row 41. Row 43 is never
                    // written, and "2" to "12" fill rows 44 to 54 in order.
                    case "TurnoverofPurchaseSchedule2":
                        switch (RS.Rows[i]["cRowID"].ToString ())
                        {
                            case "1":
                                rw = 41;
                                break;
                            case "13":
                                rw = 42;
                                break;
                            case "2":
                                rw = 44;
                                break;
                            case "3":
                                rw = 45;
                                break;
                            case "4":
                                rw = 46;
                                break;
                            case "5":
                                rw = 47;
                                break;
                            case "6":
                                rw = 48;
                                break;
                            case "7":
                                rw = 49;
                                break;
                            case "8":
                                rw = 50;
                                break;
                            case "9":
                                rw = 51;
                                break;
                            case "10":
                                rw = 52;
                                break;
                            case "11":
                                rw = 53;
                                break;
                            case "12":
                                rw = 54;
                                break;
                        }
                        if (rw != -1)
                        {
                            // Row 54, from cRowID "12", also gets the label "Other" in column 3.
                            // All other mapped rows get cAmt1 in column 4. The statement after the
                            // else writes cAmt2 to column 6 for every mapped row, including row
                            // 54.
                            if  (rw == 54)
                            {
                                if(RS.Rows [i]["cRowID"] != "" ||RS.Rows [i]["cRowID"]  != "")
                                { 
                                    xSheet.Cells [rw,3] = "Other";
                                    xSheet.Cells [rw, 4] = RS.Rows[i]["cAmt1"];
                                    xSheet.Cells [rw, 6] = RS.Rows[i]["cAmt2"];
                                }
                            }
                            else xSheet.Cells[rw,4] =  RS.Rows [i]["cAmt1"];
                            xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt2"];
                        }
                        break;
                   // Computation rows are not in cRowID order. "9" goes to row 82, between "2" on
                   // row 81 and "3" on row 83, and "11" goes to row 89, before "6" on row 90.
                   case "ComputationSch2":
                        switch (RS.Rows [i]["cRowID"].ToString())
                        {
                            case "2":
                                rw = 81;
                                break ;
                            case "3":
                                rw = 83;
                                break ;
                            case "6":
                                rw = 90;
                                break ;
                            case "7":
                                rw = 91;
                                break;
                            case "9":
                                rw = 82;
                                break;
                            case "11":
                                rw = 89;
                                break;
                            case "13":
                                rw = 92;
                                break;
                       }
                        if (rw != -1)
                        {
                            xSheet.Cells[rw, 4] = RS.Rows[i]["cAmt1"];
                            xSheet.Cells [rw , 6] = RS.Rows[i]["cAmt2"];
                        }
                        break;
                }
                        
            }

            // Only the first returned row is used. An nSch2 value of "1" writes YES into H2 (row
            // 2, column 8) and any other value writes NO. When no row exists, the template value
            // stays.
            RS = obcon.setDataSet("select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditEnclSch");
            if (RS.Rows.Count > 0)
            {
                xSheet.Cells[2,8] = RS.Rows[0]["nSch2"].ToString() == "1" ? "YES" : "NO";
            }

            // When the flag cell reads YES, blank cells in purchase row 41, columns 4 and 6, are
            // set to "0", in the same way as row 39 in Schedule 1.
            if (Convert.ToString(((Excel2.Range)xSheet.Cells[2,8]).Value2) == "YES")
            {
                if (Convert.ToString(((Excel2.Range)xSheet.Cells[41,4]).Value2) == "")
                {
                    xSheet.Cells[41, 4] = "0";
                }
                if (Convert.ToString(((Excel2.Range)xSheet.Cells[41, 6]).Value2) == "")
                {
                    xSheet.Cells[41,6] = "0";
                }
            }

            // Only the computation table has specified extras here. Unlike Schedule 1, rows whose
            // two amounts are both zero are skipped completely, and descriptions are appended
            // instead of replaced.
            RS = obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='ComputationSch2') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblTableData");
            for (int i = 0; i < RS.Rows.Count ; i++)
            {
                if (Program.val(RS.Rows [i]["nAmount"].ToString()) != 0 || Program.val(RS.Rows[i]["nAmount2"].ToString()) != 0)
                { 
                    val = RS.Rows[i]["cDesc"].ToString();
                    val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[85, 3]).Value2);
                    // The separator is added only when the cell already has text. For example, C85
                    // "Freight" followed by the description "Octroi" becomes "Freight, Octroi",
                    // while an empty C85 becomes just "Octroi".
                    xSheet.Cells[85, 3] = val1 + ((val1 ?? "") == "" ? "" : ", ") + val;
                    
                    val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[85, 4]).Value2);
                    // Amounts build up in D85 and F85 across all qualifying rows, added to
                    // whatever those cells hold before the loop.
                    xSheet.Cells[85, 4] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount"].ToString());
                    val1 = Convert.ToString(((Excel2.Range)xSheet.Cells[85, 6]).Value2);
                    xSheet.Cells[85, 6] = Program.val(val1 ?? "") + Program.val(RS.Rows[i]["nAmount2"].ToString());
                }
            }
            
            // Tax-payable rate rows start at sheet row 29 and stop after nine records, so rows 29
            // to 37 are the most that can be filled.
            RS = obcon.setDataSet("select * from tblTableRateData where cTableID='TaxPayableSchedule2'  and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            rw = 29;
            for (int i = 0; i < RS.Rows.Count && i < 9 ; i++)
            {
                xSheet.Cells [rw, 2] = RS.Rows[i]["cRate"];
                xSheet.Cells[rw, 3] = RS.Rows[i]["cAmt1"];
                xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt3"];
                rw = rw + 1;
            }
            

            // Rate-wise breakup rows fill at most rows 60 to 68, with five values each in columns
            // 2 to 6.
            rw = 60;
            RS = obcon.setDataSet("select * from tblTableRateData where cTableID='TaxRatewiseBreakupSch2' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            for (int i = 0; i < RS.Rows.Count && i < 9 ; i++)
            {
                xSheet.Cells[rw, 2] = RS.Rows[i]["cRate"];
                xSheet.Cells[rw, 3] = RS.Rows[i]["cAmt1"];
                xSheet.Cells[rw, 4] = RS.Rows[i]["cAmt2"];
                xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt3"];
                xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt4"];
                rw = rw + 1;
            }

            // This switch uses cRate as the row key, not cRowID. Values "1", "2" and "3" map to
            // rows 73, 74 and 75, and the four amounts go in columns 4 to 7, one column to the
            // right of the Schedule 1 reduction block.
            RS = obcon.setDataSet("select * from tblTableRateData where cTableID='SetoffClaimedSch2'  and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            for (int i = 0; i < RS.Rows.Count ; i++)
            {
                rw = -1;
                switch (Convert.ToString(RS.Rows[i]["cRate"]))
                {
                    case "1":
                        rw = 73;
                        break;
                    case "2":
                         rw = 74;
                        break;
                    case "3":
                        rw = 75;
                        break;
                }
                if (rw != -1)
                {
                    xSheet.Cells[rw, 4] = RS.Rows[i]["cAmt1"];
                    xSheet.Cells[rw, 5] = RS.Rows[i]["cAmt2"];
                    xSheet.Cells[rw, 6] = RS.Rows[i]["cAmt3"];
                    xSheet.Cells[rw, 7] = RS.Rows[i]["cAmt4"];
                }
            }

       
    
    



        }
    }
}
