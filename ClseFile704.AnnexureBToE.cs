/*
 * Fills four worksheets of an Excel workbook, at positions 12 to 15, with figures read from
 * database tables for the code number and financial year held in clsCommon. Each method takes the
 * open workbook and a connection. It fetches rows with setDataSet or single values with
 * ExecuteResult and writes them into fixed cells that match the sheet layout. Row loops start at a
 * fixed row and stop at a fixed count, so extra database rows are not written. Dates are written
 * as dd/MM/yy text, and a null or blank date becomes an empty value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Writes two blocks on the twelfth sheet: paid-amount rows from tblTableChallanData,
        /// largest cAmt first, and adjustment rows from tblTableRAOData, largest cAmtAdj first.
        /// </summary>
        private void EFile704AnnB(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable tblTableData = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet xSheet;

            // Worksheets is indexed from 1 in Excel interop, so 12 selects the twelfth sheet of
            // the workbook.
            xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[12];


            tblTableData = obcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch6' or cTableID='TBAmtPaidSch6') Order by  cAmt Desc ", "DATA");

            // Both the row count and the cap of 55 are checked, and the loop stops at whichever is
            // reached first. Result row i lands on sheet row 7 + i, so the first row goes to row
            // 7; columns 6 and 9 are left untouched.
            for (int i = 0; (i < tblTableData.Rows.Count & i < 55); i++)
            {
                // Adding "" turns DBNull into an empty string, so a null or blank date writes an
                // empty value. Otherwise Convert.ToDateTime parses the field and it is written as
                // day, month and two-digit year; text that cannot be parsed throws.
                xSheet.Cells[7 + i, 2] = tblTableData.Rows[i]["cPeriodFrom"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cPeriodFrom"]).ToString("dd/MM/yy");
                xSheet.Cells[7 + i, 3] = tblTableData.Rows[i]["cPeriodTo"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cPeriodTo"]).ToString("dd/MM/yy");
                xSheet.Cells[7 + i, 4] = tblTableData.Rows[i]["cDueDate"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cDueDate"]).ToString("dd/MM/yy");
                xSheet.Cells[7 + i, 5] = tblTableData.Rows[i]["cType"];
                xSheet.Cells[7 + i, 7] = tblTableData.Rows[i]["cAmt"];
                xSheet.Cells[7 + i, 8] = tblTableData.Rows[i]["cPayDate"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cPayDate"]).ToString("dd/MM/yy");
                xSheet.Cells[7 + i, 10] = tblTableData.Rows[i]["cQuantum"];

            }

            tblTableData = obcon.setDataSet("select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBRAOSch6' or cTableID='TBRAOSch6') Order by  cAmtAdj Desc", "DATA");
            // At most 14 adjustment rows are written, starting at sheet row 61, so i = 13 writes
            // row 74.
            for (int i = 0; i < tblTableData.Rows.Count && i < 14; i++)
            {
                xSheet.Cells[61 + i, 2] = tblTableData.Rows[i]["cRAONo"];
                xSheet.Cells[61 + i, 5] = tblTableData.Rows[i]["cAmtAdj"];
                xSheet.Cells[61 + i, 8] = tblTableData.Rows[i]["cRAODate"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cRAODate"]).ToString("dd/MM/yy");
            }
        }


        /// <summary>
        /// Fills the thirteenth sheet with party rows from tblAnnexureCSch1 for four cTableID
        /// values, in nID order, one sheet row per record.
        /// </summary>
        private void EFile704AnnC(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable tblTableData = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet xSheet;

            xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[13];
            tblTableData = obcon.setDataSet("select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='AnnexC' or cTableID='AnnexCSch2' or cTableID='AnnexCSch3' or cTableID='AnnexCSch4') order by nID", "DATA");

            // Up to 100 records are written from row 6; record i goes to row 6 + i, so the
            // hundredth lands on row 105.
            for (int i = 0; (i < tblTableData.Rows.Count & i < 100); i++)
            {
                xSheet.Cells[6 + i, 2] = tblTableData.Rows[i]["cName"];
                xSheet.Cells[6 + i, 3] = tblTableData.Rows[i]["cAddress"];
                xSheet.Cells[6 + i, 4] = tblTableData.Rows[i]["cTIN"];
                xSheet.Cells[6 + i, 5] = tblTableData.Rows[i]["cCertDate"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cCertDate"]).ToString("dd/MM/yy");
                xSheet.Cells[6 + i, 6] = tblTableData.Rows[i]["nAmount"];
            }
        }

        /// <summary>
        /// Fills the fourteenth sheet with tax rows from tblTableTaxData for five cTableID values.
        /// Each row carries a contractor id that is used to look up the contractor's name and
        /// cRcNo.
        /// </summary>
        private void EFile704AnnD(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable tblTableData = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet xSheet;


            xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[14];
            // The query has no ORDER BY, so sheet rows follow whatever order the database returns.
            tblTableData = obcon.setDataSet("select TaxData.nContid as `nContid`,TaxData.cAmt1 as `cAmt1`,TaxData.cAmt2 as `cAmt2`,TaxData.cAmt3 as `cAmt3`,TaxData.cPayDate as `cPayDate`,TaxData.cQuantum as `cQuantum` from tblTableTaxData  as `TaxData` left join tblContractorMaster as `tblCont` On  TaxData.nContid=tblCont.Nid where TaxData.nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBTDSSch1' or cTableID='TBTDSSch5' or cTableID='TBTDSSch4' or cTableID='TBTDSSch3' or cTableID='TBTDSSch2')", "DATA");

            // Up to 499 rows are written, from sheet row 6 to row 504.
            for (int i = 0; (i < tblTableData.Rows.Count & i < 499); i++)
            {
                // Each sheet row runs two extra queries against tblContractorMaster, matching nId
                // to the row's nContid within the current code number. The results are written to
                // columns B and C as returned.
                xSheet.Cells[6 + i, 2] = obcon.ExecuteResult("select cContName from tblContractorMaster where nCodeNo=" + clsCommon.vCodeNo + " and nId=" + tblTableData.Rows[i]["nContid"] + " ");
                xSheet.Cells[6 + i, 3] = obcon.ExecuteResult("select cRcNo from tblContractorMaster where nCodeNo=" + clsCommon.vCodeNo + " and nId=" + tblTableData.Rows[i]["nContid"] + " ");
                xSheet.Cells[6 + i, 4] = tblTableData.Rows[i]["cAmt1"];
                xSheet.Cells[6 + i, 5] = tblTableData.Rows[i]["cAmt2"];
                xSheet.Cells[6 + i, 6] = tblTableData.Rows[i]["cPayDate"] + "" == "" ? "" : Convert.ToDateTime(tblTableData.Rows[i]["cPayDate"]).ToString("dd/MM/yy");
                xSheet.Cells[6 + i, 7] = tblTableData.Rows[i]["cQuantum"];
                xSheet.Cells[6 + i, 8] = tblTableData.Rows[i]["cAmt3"];
            }
        }


        /// <summary>
        /// Fills the fifteenth sheet from tblTableRateData in independent blocks, each a grouped
        /// query whose sums go to a fixed area. These are: rate lines from row 8, a rate-list line
        /// at row 17, rule-54 lines at rows 23 to 34, rate lines from row 41, rule-53 lines at rows
        /// 54 to 66, set-off rates from row 75, set-off kinds at rows 84 and 85, set-off rules at
        /// rows 90 to 93 and a remarks line at row 101.
        /// </summary>
        private void EFile704AnnE(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable tblTableData = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Worksheet xSheet;
            // Holds the sheet row chosen by the rule switches below; -1 marks a rule that has no
            // row on the sheet.
            short nCell = 0;

            xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[15];

            // Sums cAmt1 and cAmt2 per rate, remark and rate list over five Annex1 cTableID
            // values.
            tblTableData = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRemarks,cRateList from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  (cTableID='Annex1Sch1' or cTableID='Annex1Sch2'  or cTableID='Annex1Sch3'  or cTableID='Annex1Sch4' or cTableID='Annex1Sch5') group by cRate,cRemarks,cRateList", "DATA");

            int i = 0;
            // j counts only the rows written to the block at row 8, so it can fall behind i.
            int j = 0;

            // At most nine grouped rows are examined. For example, if row 0 has a cRateList and
            // row 1 does not, row 0 goes to row 17, row 1 is written to sheet row 8, and j becomes
            // 1.
            for (i = 0; i < tblTableData.Rows.Count & i < 9; i++)
            {

                // ToString on DBNull gives an empty string, so a null cRateList sends the row to
                // the block at row 8.
                if (tblTableData.Rows[i]["cRateList"].ToString() != "")
                {
                    // Every row with a cRateList writes these same two cells, so when there are
                    // several, the last one read remains.
                    xSheet.Cells[17, 5] = tblTableData.Rows[i]["cAmt1"];
                    xSheet.Cells[17, 6] = tblTableData.Rows[i]["cAmt2"];
                }
                else
                {

                    xSheet.Cells[8 + j, 2] = tblTableData.Rows[i]["cRate"];
                    xSheet.Cells[8 + j, 3] = tblTableData.Rows[i]["cRemarks"];
                    xSheet.Cells[8 + j, 5] = tblTableData.Rows[i]["cAmt1"];
                    xSheet.Cells[8 + j, 6] = tblTableData.Rows[i]["cAmt2"];
                    j++;
                }

            }


            // Grouping by both cRules and cRemarks can give more than one row for the same rule.
            // Each such row writes the same cells, so the last one read remains.
            tblTableData = obcon.setDataSet("select cRemarks,cRules,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex3Sch1' or cTableID='Annex3Sch2'  or cTableID='Annex3Sch3'  or cTableID='Annex3Sch4' or cTableID='Annex3Sch5') group by cRules,cRemarks", "DATA");

            for (i = 0; i < tblTableData.Rows.Count; i++)
            {
                // Reset for each row so that a rule not listed below writes nothing.
                nCell = -1;
                // Adding "" maps a null cRules to an empty string, which the "" case sends to row
                // 34. Rules "54 (a)" to "54 (k)" go to rows 23 to 33 in order; for example, "54
                // (c)" goes to row 25. Matching is on exact text, spacing included.
                switch (tblTableData.Rows[i]["cRules"] + "")
                {
                    case "54 (a)":
                        nCell = 23;
                        break;
                    case "54 (b)":
                        nCell = 24;
                        break;
                    case "54 (c)":
                        nCell = 25;
                        break;
                    case "54 (d)":
                        nCell = 26;
                        break;
                    case "54 (e)":
                        nCell = 27;
                        break;
                    case "54 (f)":
                        nCell = 28;
                        break;
                    case "54 (g)":
                        nCell = 29;
                        break;
                    case "54 (h)":
                        nCell = 30;
                        break;
                    case "54 (i)":
                        nCell = 31;
                        break;
                    case "54 (j)":
                        nCell = 32;
                        break;
                    case "54 (k)":
                        nCell = 33;
                        break;
                    case "":
                        nCell = 34;
                        break;
                    default:
                        nCell = -1;
                        break;
                }

                if (nCell != -1)
                {
                    xSheet.Cells[nCell, 5] = tblTableData.Rows[i]["cAmt1"];
                    xSheet.Cells[nCell, 6] = tblTableData.Rows[i]["cAmt2"];
                }
            }


            // Sums the amounts per rate over the five Annex2 cTableID values, with one row per
            // distinct cRate.
            tblTableData = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  (cTableID='Annex2Sch1' or cTableID='Annex2Sch2'  or cTableID='Annex2Sch3'  or cTableID='Annex2Sch4' or cTableID='Annex2Sch5') group by cRate", "DATA");

            // At most 50 rate groups are written from row 41, with the rate in column B and the
            // sums in columns D and F.
            for (i = 0; (i < tblTableData.Rows.Count & i < 50); i++)
            {
                xSheet.Cells[41 + i, 2] = tblTableData.Rows[i]["cRate"];
                xSheet.Cells[41 + i, 4] = tblTableData.Rows[i]["cAmt1"];
                xSheet.Cells[41 + i, 6] = tblTableData.Rows[i]["cAmt2"];
            }


            // Groups the five Annex5 cTableID values by cRule, summing nReduction as well as the
            // two amounts.
            tblTableData = obcon.setDataSet("select sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRule,sum(nReduction)as nReduction from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex5Sch1' or cTableID='Annex5Sch2'  or cTableID='Annex5Sch3'  or cTableID='Annex5Sch4' or cTableID='Annex5Sch5') group by cRule", "DATA");


            // Every grouped row is examined. The 13 listed rules have rows on the sheet.
            for (i = 0; i < tblTableData.Rows.Count; i++)
            {
                // The rules map to rows in the order listed; for example, "53(3)(b)" goes to row
                // 58 and "53(10)" to row 66.
                switch (tblTableData.Rows[i]["cRule"] + "")
                {
                    case "53(1)":
                        nCell = 54;
                        break;
                    case "53(1A)":
                        nCell = 55;
                        break;
                    case "53(2)":
                        nCell = 56;
                        break;
                    case "53(3)(a)":
                        nCell = 57;
                        break;
                    case "53(3)(b)":
                        nCell = 58;
                        break;
                    case "53(4)":
                        nCell = 59;
                        break;
                    case "53(5)":
                        nCell = 60;
                        break;
                    case "53(6)(a)":
                        nCell = 61;
                        break;
                    case "53(6)(b)":
                        nCell = 62;
                        break;
                    case "53(7)":
                        nCell = 63;
                        break;
                    case "53(7)(A)":
                        nCell = 64;
                        break;
                    case "53(7)(B)":
                        nCell = 65;
                        break;
                    case "53(10)":
                        nCell = 66;
                        break;
                    default:
                        nCell = -1;
                        break;
                }

                if (nCell != -1)
                {
                    // These sums are turned to text, with null giving an empty string, and passed
                    // through Program.val before being written, unlike the other blocks, which
                    // write the raw values. nReduction goes to column H.
                    xSheet.Cells[nCell, 5] = Program.val(tblTableData.Rows[i]["cAmt1"] + "");
                    xSheet.Cells[nCell, 6] = Program.val(tblTableData.Rows[i]["cAmt2"] + "");
                    xSheet.Cells[nCell, 8] = Program.val(tblTableData.Rows[i]["nReduction"] + "");
                }
            }


            tblTableData = obcon.setDataSet("select sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRateList from tblTableRateData where cTableID IN ('AnnexFullSetSch1','AnnexFullSetSch2','AnnexFullSetSch3','AnnexFullSetSch4','AnnexFullSetSch5') and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRateList in('Set-off U/r 52A','Set-off U/r 55B') group by cRateList ", "tblTableData");

            // Only the two listed set-off kinds reach rows 84 and 85. Each kind is summed across
            // all its rates.
            for (i = 0; i < tblTableData.Rows.Count; i++)
            {
                if (tblTableData.Rows[i]["cRateList"].ToString() == "Set-off U/r 52A")
                {
                    // Both set-off kinds write their summed amounts to columns D and F of their
                    // own row.
                    xSheet.Cells[84, 4] = tblTableData.Rows[i]["cAmt1"];
                    xSheet.Cells[84, 6] = tblTableData.Rows[i]["cAmt2"];
                }
                else if (tblTableData.Rows[i]["cRateList"].ToString() == "Set-off U/r 55B")
                {
                    xSheet.Cells[85, 4] = tblTableData.Rows[i]["cAmt1"];
                    xSheet.Cells[85, 6] = tblTableData.Rows[i]["cAmt2"];
                }
            }


            // Groups by rate and rate list, leaving out zero rates. At most nine groups are
            // written, from row 75 to row 83.
            tblTableData = obcon.setDataSet("select cRate, sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRateList from tblTableRateData where cTableID IN ('AnnexFullSetSch1','AnnexFullSetSch2','AnnexFullSetSch3','AnnexFullSetSch4','AnnexFullSetSch5') and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cRate <> 0   group by cRate,cRateList ", "tblTableData");

            for (i = 0; i < tblTableData.Rows.Count & i < 9; i++)
            {
                xSheet.Cells[75 + i, 2] = tblTableData.Rows[i]["cRate"];
                xSheet.Cells[75 + i, 4] = tblTableData.Rows[i]["cAmt1"];
                xSheet.Cells[75 + i, 6] = tblTableData.Rows[i]["cAmt2"];
            }

            // Each call takes one cRemarks from a single set-off cTableID; the three results are
            // joined for row 101.
            string strRem1 = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AmtSetoff'");
            string strRem2 = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch2'  ");
            string strRem3 = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch3'");

            // TrimEnd drops only trailing commas, so remarks "A", "" and "" give "A".
            xSheet.Cells[101, 1] = (strRem1 + "," + strRem2 + "," + strRem3).TrimEnd(',');


            // Sums over the five set-off cTableID values are grouped by cRules, giving one row per
            // rule text.
            tblTableData = obcon.setDataSet("select cRules,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='AmtSetoff' or cTableID='AmtSetoffSch2'  or cTableID='AmtSetoffSch3'  or cTableID='AmtSetoffSch4' or cTableID='AmtSetoffSch5') Group by cRules", "DATA");

            for (i = 0; i < tblTableData.Rows.Count; i++)
            {
                nCell = -1;

                // Four rule texts map to rows 90 to 93. The match is exact, including the double
                // space in "Reduction in  Set-off(ITC)", and any other text is skipped.
                switch (tblTableData.Rows[i]["cRules"] + "")
                {
                    case "Gross Input Tax":
                        nCell = 90;
                        break;
                    case "Setoff(ITC) Not Admissible":
                        nCell = 91;
                        break;
                    case "Reduction in  Set-off(ITC)":
                        nCell = 92;
                        break;
                    case "Balance Available Set-off(ITC)":
                        nCell = 93;
                        break;
                    default:
                        nCell = -1;
                        break;
                }

                if (nCell != -1)
                {
                    // Only the first sum is written to the sheet, in column D.
                    xSheet.Cells[nCell, 4] = tblTableData.Rows[i]["cAmt1"];
                }
            }
        }
    }
}
