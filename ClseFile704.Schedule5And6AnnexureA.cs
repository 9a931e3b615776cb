/*
 * Copies saved return figures for the code number and financial year held in clsCommon into three
 * worksheets of an open Excel workbook. Each method queries through obcon.setDataSet, maps each
 * record's cRowID or list position to a fixed row of the sheet template, and writes amounts into
 * fixed columns. A few cells are added to rather than overwritten, so results depend on the
 * template's starting contents and on each method running once per workbook. EFile704Sch6 ends by
 * deriving row 61 from cells filled earlier. Nothing is returned; all output is written into the
 * worksheets.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Fills the ninth worksheet with Schedule 5 figures. Excel's Worksheets collection is
        /// 1-based. Further down the same sheet it also writes the TaxPayableSchedule6 rows, the
        /// Annex4Sch5 rate rows and the reduction rows. Each block queries again with
        /// clsCommon.vCodeNo and clsCommon.nFyear, so those must be set before the call. Row 15 is
        /// summed into rather than overwritten, so a second call on the same workbook adds the same
        /// amounts again.
        /// </summary>
        public void EFile704Sch5(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            string strValue1 = "";
            string strValue2 = "";
            Int16 Row = 0;
            System.Data.DataTable DtTable = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet objSt = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[9];

            // The flag is read only when a row exists; with no row, H2 keeps what the template
            // holds. nSch5 is compared as text, so only "1" gives YES.
            DtTable = obcon.setDataSet("select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditEnclSch");
            if (DtTable.Rows.Count > 0)
            {
                objSt.Cells[2, 8] = (DtTable.Rows[0]["nSch5"].ToString() == "1") ? "YES" : "NO";
            }

            // Each record's cRowID picks a fixed sheet row. Ids with no case, such as "3" or "17"
            // for NetTurnover, leave Row at -1 and write nothing.
            DtTable = obcon.setDataSet("select * from tblTableData where (cTableID='NetTurnoverofSalesLiableSchedule5' or cTableID='PurchaseEligible' or cTableID='ComputationOfTaxPayableSchedule5') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by cTableID,cRowID ", "DATA");

            Int32 Rec;
            for (Rec = 0; Rec < DtTable.Rows.Count; Rec++)
            {
                // Row is reset for every record so a row picked for the previous record cannot
                // reach the write block at the bottom of the loop.
                Row = -1;
                switch (DtTable.Rows[Rec]["cTableID"] + "")
                {
                    case "NetTurnoverofSalesLiableSchedule5":
                        switch (DtTable.Rows[Rec]["cRowID"] + "")
                        {
                            case "1":
                                Row = 7;
                                break;
                            case "2":
                                Row = 8;
                                break;
                            case "4":
                                Row = 10;
                                break;
                            case "5":
                                Row = 11;
                                break;
                            case "6":
                                Row = 12;
                                break;
                            case "7":
                                Row = 13;
                                break;
                            case "8":
                                Row = 14;
                                break;
                            // Ids 9 through 14 all land on row 15, which is why that row is summed
                            // below instead of overwritten.
                            case "9":
                            case "10":
                            case "11":
                            case "12":
                            case "13":
                            case "14":
                                Row = 15;
                                break;
                            case "15":
                                Row = 16;
                                break;
                            case "16":
                                Row = 17;
                                break;
                            // Row 53 uses columns C and E instead of F and G; the shared block
                            // after the outer switch writes it.
                            case "18":
                                Row = 53;
                                break;
                        }

                        if (Row != -1)
                        {
                            if (Row == 15)
                            {
                                // Adds this record's amounts to the current F15 and G15 values
                                // read back through Program.val, then sets Row to -1 so the shared
                                // block cannot overwrite the sum. Example: ids 9 and 10 with cAmt1
                                // 100 and 50, on a template whose F15 reads as 0, leave F15 at
                                // 150.
                                strValue1 = (objSt.Range["F" + Row].Value2 + "");
                                objSt.Cells[Row, 6] = Program.val(strValue1) + Program.val(DtTable.Rows[Rec]["cAmt1"] + "");
                                strValue1 = (objSt.Range["G" + Row].Value2 + "");
                                objSt.Cells[Row, 7] = Program.val(strValue1) + Program.val(DtTable.Rows[Rec]["cAmt2"] + "");
                                Row = -1;
                            }

                            if (Row == 49)
                            {
                                objSt.Cells[Row, 3] = DtTable.Rows[Rec]["cAmt1"];
                                objSt.Cells[Row, 5] = DtTable.Rows[Rec]["cAmt2"];
                                Row = -1;
                            }
                        }

                        break;

                    case "PurchaseEligible":
                        // Purchase rows do not follow cRowID order on the sheet: "4" goes to row
                        // 62 and "5" to row 61. Ids 10, 11, 12 and 17 fill rows 67 to 70, while 13
                        // to 16 are dropped.
                        switch (DtTable.Rows[Rec]["cRowID"] + "")
                        {
                            case "1":
                                Row = 57;
                                break;
                            case "2":
                                Row = 58;
                                break;
                            case "3":
                                Row = 60;
                                break;
                            case "4":
                                Row = 62;
                                break;
                            case "5":
                                Row = 61;
                                break;
                            case "6":
                                Row = 63;
                                break;
                            case "7":
                                Row = 64;
                                break;
                            case "8":
                                Row = 65;
                                break;
                            case "9":
                                Row = 66;
                                break;
                            case "11":
                                Row = 68;
                                break;
                            case "12":
                                Row = 69;
                                break;
                            case "17":
                                Row = 70;
                                break;
                            case "10":
                                Row = 67;
                                break;
                            default:
                                break;
                        }

                        if (Row != -1)
                        {
                            // Purchase and tax computation rows write to columns E and F, then
                            // clear Row, so only NetTurnover rows reach the shared block below.
                            objSt.Cells[Row, 5] = DtTable.Rows[Rec]["cAmt1"];
                            objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt2"];
                            Row = -1;
                        }
                        break;

                    case "ComputationOfTaxPayableSchedule5":
                        switch (DtTable.Rows[Rec]["cRowID"] + "")
                        {
                            case "3":
                                Row = 95;
                                break;
                            case "4":
                                Row = 96;
                                break;
                            case "7":
                                Row = 97;
                                break;
                            case "9":
                                Row = 102;
                                break;
                            case "10":
                                Row = 103;
                                break;
                            case "11":
                                Row = 104;
                                break;
                            case "12":
                                Row = 105;
                                break;
                            case "16":
                                Row = 106;
                                break;
                            case "17":
                                Row = 107;
                                break;
                            case "18":
                                Row = 109;
                                break;
                            default:
                                break;
                        }

                        if (Row != -1)
                        {
                            objSt.Cells[Row, 5] = DtTable.Rows[Rec]["cAmt1"];
                            objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt2"];
                            Row = -1;
                        }
                        break;
                    default:
                        break;
                }

                // Reached only by NetTurnover rows not already handled: row 53 takes C and E, and
                // every other mapped row takes F and G.
                if (Row != -1)
                {
                    if (Row == 53)
                    {
                        objSt.Cells[Row, 3] = DtTable.Rows[Rec]["cAmt1"];
                        objSt.Cells[Row, 5] = DtTable.Rows[Rec]["cAmt2"];
                    }
                    else
                    {
                        objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt1"];
                        objSt.Cells[Row, 7] = DtTable.Rows[Rec]["cAmt2"];
                    }
                }
            }
            // Schedule 6 tax payable rows go onto this same sheet. Each row is cRowID plus an
            // offset that steps up at group gaps: ids 1-2 go to 22-23, 3-4 to 25-26, 5-6 to 28-29,
            // 7-18 to 31-42, and 20-25 to 44-49.
            DtTable = obcon.setDataSet("select * from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule6'", "tblTableData");

            for (Rec = 0; Rec < DtTable.Rows.Count; Rec++)
            {
                Row = -1;
                // Opt marks rows whose rate is also written to column C. It starts at 0, so cases
                // that set only Row get amounts but no rate.
                Int16 Opt = 0;

                switch (DtTable.Rows[Rec]["cRowID"] + "")
                {
                    case "3":
                        // Prefixing "0" keeps the text numeric for Convert.ToInt16, so "3" becomes
                        // "03", which is 3. Only numeric ids arrive here, because the cases match
                        // exact strings. Example: "3" plus 22 gives row 25.
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 22;
                        break;

                    case "4":
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 22;
                        Opt = 1;
                        break;

                    case "5":
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 23;
                        break;

                    case "6":
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 23;
                        Opt = 1;
                        break;

                    case "13":
                    case "15":
                    case "17":
                        // Example: "13" gives row 37, "15" gives 39 and "17" gives 41; these rows
                        // get amounts but no rate.
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 24;
                        break;

                    case "20":
                    case "21":
                    case "22":
                    case "24":
                    case "25":
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 24;
                        Opt = 1;
                        break;

                    case "7":
                    case "8":
                    case "9":
                    case "10":
                    case "11":
                    case "12":
                    case "14":
                    case "16":
                    case "18":
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 24;
                        Opt = 1;
                        break;

                    case "1":
                    case "2":
                        // Ids 1 and 2 map to rows 22 and 23. Ids 19, 23 and any other unlisted id
                        // fall to default and are skipped.
                        Row = Convert.ToInt16("0" + DtTable.Rows[Rec]["cRowID"]);
                        Row += 21;
                        Opt = 1;
                        break;

                    default:
                        break;
                }

                if (Opt == 1)
                {
                    // Of the listed rows, only 31 (id "7") can have Opt set, because 25, 28, 37,
                    // 39 and 41 come from cases that leave Opt at 0. On row 31 the rate cell keeps
                    // what the template holds.
                    if (Row != 25 && Row != 28 && Row != 31 && Row != 37 && Row != 39 && Row != 41)
                    {
                        // Only a rate whose text is exactly "0" is blanked; any other text, such
                        // as "0.00", is written unchanged.
                        if (DtTable.Rows[Rec]["cRate"].ToString() == "0")
                        {
                            objSt.Cells[Row, 3] = "";
                        }
                        else
                        {
                            objSt.Cells[Row, 3] = DtTable.Rows[Rec]["cRate"];
                        }
                    }
                }


                if (Row != -1)
                {
                    // Amounts go to D from cAmt1 and to F from cAmt3; cAmt2 is not used for these
                    // rows. An exact "0" is blanked, the same as the rate.
                    if (DtTable.Rows[Rec]["cAmt1"].ToString() == "0")
                    {
                        objSt.Cells[Row, 4] = "";
                    }
                    else
                    {
                        objSt.Cells[Row, 4] = DtTable.Rows[Rec]["cAmt1"];
                    }

                    if (DtTable.Rows[Rec]["cAmt3"].ToString() == "0")
                    {
                        objSt.Cells[Row, 6] = "";
                    }
                    else
                    {
                        objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt3"];
                    }
                }
            }


            // Up to five rate rows fill rows 75 to 79, with rate in B, cAmt1 in C and cAmt3 in E;
            // further records are ignored. The query has no ORDER BY, so which five appear follows
            // the order the query returns.
            DtTable = obcon.setDataSet("select * from tblTableRateData where (cTableID='Annex4Sch5') and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            Row = 75;

            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 5; Rec++)
            {
                objSt.Cells[Row, 2] =  DtTable.Rows[Rec]["cRate"];
                objSt.Cells[Row, 3] =  DtTable.Rows[Rec]["cAmt1"];
                objSt.Cells[Row, 5] =  DtTable.Rows[Rec]["cAmt3"];
                Row++;
            }

            
            // Reduction ids 2, 3 and 4 go to rows 85 to 87. The four amounts are written as
            // strings, and concatenating a DBNull with "" gives an empty string.
            DtTable = obcon.setDataSet("select * from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch5'", "tblTableData");

            for (Rec = 0; Rec < DtTable.Rows.Count; Rec++)
            {
                Row = -1;
                switch (DtTable.Rows[Rec]["cRowID"] + "")
                {
                    case "2":
                        Row = 85;
                        break;
                    case "3":
                        Row = 86;
                        break;
                    case "4":
                        Row = 87;
                        break;

                    default:
                        break;
                }

                if (Row != -1)
                {
                    objSt.Cells[Row, 3] = (DtTable.Rows[Rec]["cAmt1"] + "");
                    objSt.Cells[Row, 4] = (DtTable.Rows[Rec]["cAmt2"] + "");
                    objSt.Cells[Row, 5] = (DtTable.Rows[Rec]["cAmt3"] + "");
                    objSt.Cells[Row, 6] = (DtTable.Rows[Rec]["cAmt4"] + "");
                }
            }

        }

        /// <summary>
        /// Fills the tenth worksheet with Schedule 6 figures: turnover and tax computation rows,
        /// three rate tables, and specified additions merged into row 75, then row 61 derived from
        /// the sheet. The block order matters, because row 75 and row 61 read back values written
        /// earlier in this method.
        /// </summary>
        public void EFile704Sch6(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            string strDesc = "";
            string strValue1 = "";
            Int16 Row = 0;
            System.Data.DataTable DtTable = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet objSt = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[10];
            DtTable = obcon.setDataSet("select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditEnclSch");
            if (DtTable.Rows.Count > 0)
            {
                // The same rule as Schedule 5, using the nSch6 column: only the text "1" gives
                // YES, and with no row H2 is left as is.
                objSt.Cells[2, 8] = (DtTable.Rows[0]["nSch6"].ToString() == "1") ? "YES" : "NO";
            }

            DtTable = obcon.setDataSet("select * from tblTableData where (cTableID='NetTurnoverofSalesLiableSchedule6' or cTableID='ComputationOfTaxPayableSchedule6') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by cTableID,cRowID ", "DATA");

            Int32 Rec;
            for (Rec = 0; Rec < DtTable.Rows.Count; Rec++)
            {
                Row = -1;
                switch (DtTable.Rows[Rec]["cTableID"] + "")
                {
                    case "NetTurnoverofSalesLiableSchedule6":
                        // Turnover ids skip sheet row 16, since "10" goes to 17, and "14" goes to
                        // 22. Id "13" and any unlisted id are dropped.
                        switch (DtTable.Rows[Rec]["cRowID"] + "")
                        {
                            case "1":
                                Row = 7;
                                break;
                            case "2":
                                Row = 8;
                                break;
                            case "3":
                                Row = 9;
                                break;
                            case "4":
                                Row = 10;
                                break;
                            case "5":
                                Row = 11;
                                break;
                            case "6":
                                Row = 12;
                                break;
                            case "7":
                                Row = 13;
                                break;
                            case "8":
                                Row = 14;
                                break;
                            case "9":
                                Row = 15;
                                break;
                            case "10":
                                Row = 17;
                                break;
                            case "11":
                                Row = 18;
                                break;
                            case "12":
                                Row = 19;
                                break;
                            case "14":
                                Row = 22;
                                break;
                            default:
                                break;
                        }
                        break;

                    case "ComputationOfTaxPayableSchedule6":
                        // Computation ids 2, 4, 7 and 10 go to rows 66, 68, 72 and 75. Row 75 is
                        // added to later by the specify loop.
                        switch (DtTable.Rows[Rec]["cRowID"] + "")
                        {
                            case "2":
                                Row = 66;
                                break;
                            case "4":
                                Row = 68;
                                break;
                            case "7":
                                Row = 72;
                                break;
                            case "10":
                                Row = 75;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }

                if (Row != -1)
                {
                    // Row 75 gets a fixed caption in D, and the specify loop below appends
                    // descriptions after it.
                    if (Row == 75)
                        objSt.Cells[Row, 4] = ("Credit brought forward from Previous year");

                    // Row 68 takes only cAmt1 in F; every other mapped row takes cAmt1 in F and
                    // cAmt2 in G.
                    if (Row == 68)
                    {
                        objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt1"];
                    }
                    else
                    {
                        objSt.Cells[Row, 6] = DtTable.Rows[Rec]["cAmt1"];
                        objSt.Cells[Row, 7] = DtTable.Rows[Rec]["cAmt2"];
                    }
                }
            }


            // Section 8(1) rates fill up to six rows from 28 (28-33), section 8(5) up to seven
            // from 52 (52-58), and SalesTaxable82 up to eight from 39 (39-46). The three blocks
            // never share a row, and extra records are dropped.
            DtTable = obcon.setDataSet("select * from tblTableRateData where cTableID='SalesTaxable81' and cSection = '8(1)' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            Row = 28;

            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 6; Rec++)
            {
                objSt.Cells[Row, 2] =  DtTable.Rows[Rec]["cRate"];
                objSt.Cells[Row, 3] =  DtTable.Rows[Rec]["cAmt1"];
                objSt.Cells[Row, 5] =  DtTable.Rows[Rec]["cAmt3"];
                Row++;
            }


            DtTable = obcon.setDataSet("select * from tblTableRateData where cTableID='SalesTaxable81' and cSection = '8(5)' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            Row = 52;

            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 7; Rec++)
            {
                objSt.Cells[Row, 2] =  DtTable.Rows[Rec]["cRate"];
                objSt.Cells[Row, 3] =  DtTable.Rows[Rec]["cAmt1"];
                objSt.Cells[Row, 5] =  DtTable.Rows[Rec]["cAmt3"];
                Row++;
            }


            // Although written after the 8(5) block, these rows sit above it on the sheet; since
            // the ranges do not overlap, the order of the three loops does not change the result.
            DtTable = obcon.setDataSet("select * from tblTableRateData where cTableID='SalesTaxable82' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            Row = 39;

            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 8; Rec++)
            {
                objSt.Cells[Row, 2] =  DtTable.Rows[Rec]["cRate"];
                objSt.Cells[Row, 3] =  DtTable.Rows[Rec]["cAmt1"];
                objSt.Cells[Row, 5] =  DtTable.Rows[Rec]["cAmt3"];
                Row++;
            }

            DtTable = obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='ComputationOfTaxPayableSchedule6') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblTableData");

            for (Rec = 0; Rec < DtTable.Rows.Count; Rec++)
            {
                // strDesc changes only for a record with a nonzero amount. A record whose amounts
                // are both zero appends the description kept from the last nonzero record, or an
                // empty string if there is none yet.
                if (Program.val(DtTable.Rows[Rec]["nAmount"] + "") != 0 || Program.val(DtTable.Rows[Rec]["nAmount2"] + "") != 0)
                    strDesc = (DtTable.Rows[Rec]["cDesc"] + "");

                // The description is appended to D75, with a ", " separator when D75 already has
                // text. Example: D75 holding the caption and a description "Refund" becomes the
                // caption followed by ", Refund".
                strValue1 = (objSt.Range["D75"].Value2 + "");
                objSt.Cells[75, 4] = strValue1 + ((strValue1 + "") == "" ? "" : ", ") + strDesc;

                // F75 and G75 are running totals: each record adds its nAmount and nAmount2 to
                // what is already there, starting from the cAmt values written for computation id
                // 10.
                strValue1 = (objSt.Range["F75"].Value2 + "");
                objSt.Cells[75, 6] = Program.val(strValue1) + Program.val(DtTable.Rows[Rec]["nAmount"] + "");

                strValue1 = (objSt.Range["G75"].Value2 + "");
                objSt.Cells[75, 7] = Program.val(strValue1) + Program.val(DtTable.Rows[Rec]["nAmount2"] + "");
            }


            // Row 61 is F22 less D34, D47 and D59, and G22 less F34, F47 and F59, floored at zero.
            // Those deduction cells are not written by this method, so they come from the workbook
            // template. Example: 1000 - 300 - 200 - 100 gives 400, while deductions totalling 1200
            // give 0.
            double val = Program.val(objSt.Range["F22"].Value2 + "") - Program.val(objSt.Range["D34"].Value2 + "") - Program.val(objSt.Range["D47"].Value2 + "") - Program.val(objSt.Range["D59"].Value2 + "");
            objSt.Cells[61, 6] = (val > 0) ? val : 0;

            val = Program.val(objSt.Range["G22"].Value2 + "") - Program.val(objSt.Range["F34"].Value2 + "") - Program.val(objSt.Range["F47"].Value2 + "") - Program.val(objSt.Range["F59"].Value2 + "");
            objSt.Cells[61, 7] = (val > 0) ? val : 0;

        }

        /// <summary>
        /// Fills the eleventh worksheet with challan payments for schedules 1 to 5 and then the RAO
        /// adjustments. Being private, it is reached only from within this class.
        /// </summary>
        private void EFile704AnnA(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable DtTable = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet objSt = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[11];

            DtTable = obcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch5' or cTableID='TBAmtPaidSch1' or cTableID='TBAmtPaidSch2' or cTableID='TBAmtPaidSch3' or cTableID='TBAmtPaidSch4') Order by  cAmt Desc", "DATA");

            Int16 Rec;
            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 99; Rec++)
            {
                // Each date is left blank when empty or DBNull. Otherwise Convert.ToDateTime turns
                // it into a date shown as dd/MM/yy, and a value it cannot convert throws, stopping
                // the export part way.
                objSt.Cells[7 + Rec, 2] = (DtTable.Rows[Rec]["cPeriodFrom"] + "" == "" ? "" : Convert.ToDateTime(DtTable.Rows[Rec]["cPeriodFrom"]).ToString("dd/MM/yy"));
                objSt.Cells[7 + Rec, 3] = (DtTable.Rows[Rec]["cPeriodTo"] + "" == "" ? "" : Convert.ToDateTime(DtTable.Rows[Rec]["cPeriodTo"]).ToString("dd/MM/yy"));
                objSt.Cells[7 + Rec, 4] = (DtTable.Rows[Rec]["cDueDate"] + "" == "" ? "" : Convert.ToDateTime(DtTable.Rows[Rec]["cDueDate"]).ToString("dd/MM/yy"));
                objSt.Cells[7 + Rec, 5] = (DtTable.Rows[Rec]["cType"] + "");
                objSt.Cells[7 + Rec, 7] = DtTable.Rows[Rec]["cAmt"];
                objSt.Cells[7 + Rec, 8] = (DtTable.Rows[Rec]["cPayDate"] + "" == "" ? "" : Convert.ToDateTime(DtTable.Rows[Rec]["cPayDate"]).ToString("dd/MM/yy"));
                objSt.Cells[7 + Rec, 10] = (DtTable.Rows[Rec]["cQuantum"] + "");
            }

            // RAO records sorted by cAmtAdj descending fill at most 14 rows, from 110 to 123. This
            // is below the last challan row, 105, so the two blocks cannot overlap.
            DtTable = obcon.setDataSet("select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBRAOSch5' or cTableID='TBRAOSch1' or cTableID='TBRAOSch2' or cTableID='TBRAOSch3' or cTableID='TBRAOSch4') Order by  cAmtAdj Desc", "DATA");
            for (Rec = 0; Rec < DtTable.Rows.Count && Rec < 14; Rec++)
            {
                objSt.Cells[110 + Rec, 2] = (DtTable.Rows[Rec]["cRAONo"] + "");
                objSt.Cells[110 + Rec, 5] = (DtTable.Rows[Rec]["cAmtAdj"] + "");
                objSt.Cells[110 + Rec, 8] = (DtTable.Rows[Rec]["cRAODate"] + "" == "" ? "" : Convert.ToDateTime(DtTable.Rows[Rec]["cRAODate"]).ToString("dd/MM/yy"));
            }
        }

    }
}
