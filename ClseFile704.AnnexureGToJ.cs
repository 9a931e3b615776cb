/*
 * Fills worksheets 17 to 23 of an open Excel workbook with annexure data for the code number and
 * financial year held in clsCommon. Each method picks one sheet by its 1-based index and builds a
 * SQL string by pasting clsCommon values into it. It runs that string through obcon.setDataSet and
 * copies the returned DataTable into cells from a fixed start row. Sheet 22 is written by both
 * EFile704AnnJ3 and EFile704AnnJ5, and sheet 23 by EFile704AnnJ4 and EFile704AnnJ6, so where their
 * cells overlap the later call wins. Each J method writes nothing when tblClientMaster has no row
 * for the code number.
 */
using System;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using ADODB;
using DataTable = System.Data.DataTable;

namespace ValraNex
{
    partial class ClseFile704
    {

        /// <summary>
        /// Annexure G goes to sheet 17. It takes tblAnnexures rows tagged DOPNEW and groups them by
        /// dealer name, TIN, type, form issued and DC number, summing cGrossAmt and cAmtW per
        /// group. The sort puts dealers of one type together, largest gross sum first. Output uses
        /// columns B to H from row 7.
        /// </summary>
        void EFile704AnnG(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            // Excel interop collections are 1-based, so index 17 is the seventeenth sheet in tab
            // order; inserting or moving sheets in the template shifts which sheet receives this
            // data.
            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[17];


            // vCodeNo and nFyear are pasted into the text without quotes, so they are read by the
            // database as numbers.
            sSql = "select cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,sum(cGrossAmt) as `cGrossAmt`,sum(cAmtW) as `cAmtW` from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'DOPNEW' Group by cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo  Order by cDealerType Asc,sum(cGrossAmt) Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // Output is capped at 1000 rows, filling rows 7 to 1006. With 1500 groups, indices 0
            // to 999 are written and the remaining 500 are dropped with no total.
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {

                if (i < 1000)
                {
                    sht.Cells[7 + i, 2] = dtbl.Rows[i]["cDealerName"];
                    sht.Cells[7 + i, 3] = dtbl.Rows[i]["cTinNo"];
                    sht.Cells[7 + i, 4] = dtbl.Rows[i]["cDealerType"];
                    sht.Cells[7 + i, 5] = dtbl.Rows[i]["cFormIssued"];
                    sht.Cells[7 + i, 6] = dtbl.Rows[i]["cDCNo"];
                    sht.Cells[7 + i, 7] = dtbl.Rows[i]["cGrossAmt"];
                    sht.Cells[7 + i, 8] = dtbl.Rows[i]["cAmtW"];
                }
            }
        }

        /// <summary>
        /// Annexure H goes to sheet 18. It lists tblTableForm rows tagged ConsignSupported, largest
        /// cAmt first, from row 7. At most 200 rows are written (rows 7 to 206), and columns D and
        /// H are left as the template has them.
        /// </summary>
        void EFile704AnnH(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[18];


            sSql = "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ConsignSupported' Order by  cAmt Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 200; i++)
            {

                sht.Cells[7 + i, 2] = dtbl.Rows[i]["cName"];
                sht.Cells[7 + i, 3] = dtbl.Rows[i]["cTIn"];
                sht.Cells[7 + i, 5] = dtbl.Rows[i]["cIno"];
                // Concatenating with "" turns DBNull into an empty string, so a missing date gives
                // an empty cell. Any other value is parsed by Convert.ToDateTime, which throws on
                // text it cannot read. A parsed date is written as day/month/two-digit year.
                sht.Cells[7 + i, 6] = (dtbl.Rows[i]["cDate"] + "" == "") ? "" : Convert.ToDateTime(dtbl.Rows[i]["cDate"]).ToString("dd/MM/yy");
                sht.Cells[7 + i, 7] = dtbl.Rows[i]["cAmt"];
                sht.Cells[7 + i, 9] = dtbl.Rows[i]["nTaxRt"];
            }
        }

        void EFile704AnnI(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[19];


            sSql = "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesSupported' Order by  cAmt Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {

                sht.Cells[7 + i, 2] = dtbl.Rows[i]["cName"];
                sht.Cells[7 + i, 3] = dtbl.Rows[i]["cTIn"];
                sht.Cells[7 + i, 4] = dtbl.Rows[i]["cDeclaration"];  //form declaration
                sht.Cells[7 + i, 5] = dtbl.Rows[i]["cIno"];
                sht.Cells[7 + i, 6] = (dtbl.Rows[i]["cDate"] + "" == "") ? "" : Convert.ToDateTime(dtbl.Rows[i]["cDate"]).ToString("dd/MM/yy");
                sht.Cells[7 + i, 7] = dtbl.Rows[i]["cAmt"];
                sht.Cells[7 + i, 8] = dtbl.Rows[i]["nTaxAmt1"];
                sht.Cells[7 + i, 9] = dtbl.Rows[i]["nTaxRt"];
            }
        }

        /// <summary>
        /// Annexure J part 1 goes to sheet 20. Per-TIN totals for schedules 1, 2, 3 and 6 are
        /// listed from row 8. The combined total of entries with an empty TIN goes to row 1008, and
        /// the other-turnover sums go to rows 5008 and 5009.
        /// </summary>
        void EFile704AnnJ1(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[20];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            // This query only checks that the client exists. Its result is thrown away when dtbl
            // is reused below.
            if (dtbl.Rows.Count == 0) return;

            // Grouping by cTINCustSupp merges a TIN's entries across all four schedules into one
            // line. Sorting by summed output amount puts the largest first. Rows whose TIN is NULL
            // pass neither this filter nor the = '' filter below, so they appear nowhere.
            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart1AnnexJSch1' or cTableId = 'TreeNodePart1AnnexJSch2' or cTableId = 'TreeNodePart1AnnexJSch3' or cTableId ='TreeNodePart1AnnexJSch6') and cTINCustSupp <> '' group by cTINCustSupp Order by  sum(nOutputAmount) Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // Up to 999 TINs fill rows 8 to 1006, which leaves row 1007 empty above the no-TIN
            // line at 1008.
            for (int i = 0; i < dtbl.Rows.Count && i < 999; i++)
            {

                sht.Cells[8 + i, 2] = dtbl.Rows[i]["cTINCustSupp"];
                sht.Cells[8 + i, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[8 + i, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            // Every row passing this filter has the same empty TIN, so grouping yields at most one
            // row. That row holds the tax and output totals for all entries without a TIN.
            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart1AnnexJSch1' or cTableId = 'TreeNodePart1AnnexJSch2' or cTableId = 'TreeNodePart1AnnexJSch3' or cTableId ='TreeNodePart1AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp";
            dtbl = obcon.setDataSet(sSql, "DATA");
            if (dtbl.Rows.Count > 0)
            {
                sht.Cells[1008, 3] = dtbl.Rows[0]["nTaxAmount"];
                sht.Cells[1008, 4] = dtbl.Rows[0]["nOutputAmount"];
            }

            // An aggregate with no GROUP BY returns one row even when nothing matches, so
            // Rows.Count is 1 here. The sums in that row are then NULL.
            sSql = "select sum(nTurnoverAmt)as nTurnoverAmt,sum(nNonTinHodlerAmt1)as nNonTinHodlerAmt1,sum(nNonTinHodlerAmt2)as nNonTinHodlerAmt2 from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart1AnnexJSch1' or cTableId = 'TreeNodePart1AnnexJSch2' or cTableId = 'TreeNodePart1AnnexJSch3' or cTableId ='TreeNodePart1AnnexJSch6')";
            dtbl = obcon.setDataSet(sSql, "DATA");
            if (dtbl.Rows.Count > 0)
            {
                // A turnover that converts to 0 leaves row 5009 untouched rather than writing a
                // zero.
                if (Convert.ToInt64(Program.val(dtbl.Rows[0]["nTurnoverAmt"] + "")) != 0)
                {
                    sht.Cells[5009, 3] = dtbl.Rows[0]["nTurnoverAmt"];
                }

                // nNonTinHodlerAmt2 is written only when nNonTinHodlerAmt1 is non-zero. A non-zero
                // Amt2 paired with a zero Amt1 therefore never reaches row 5008.
                if (Convert.ToInt64(Program.val(dtbl.Rows[0]["nNonTinHodlerAmt1"] + "")) != 0)
                {
                    sht.Cells[5008, 3] = dtbl.Rows[0]["nNonTinHodlerAmt1"];
                    sht.Cells[5008, 4] = dtbl.Rows[0]["nNonTinHodlerAmt2"];
                }

            }
        }

        /// <summary>
        /// Annexure J part 2 goes to sheet 21. It follows EFile704AnnJ1 step for step, using the
        /// Part2 table ids, and writes to the same row layout.
        /// </summary>
        void EFile704AnnJ2(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[21];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) return;

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart2AnnexJSch1' or cTableId = 'TreeNodePart2AnnexJSch2' or cTableId = 'TreeNodePart2AnnexJSch3' or cTableId ='TreeNodePart2AnnexJSch6')  and cTINCustSupp <> ''  group by cTINCustSupp Order by  sum(nOutputAmount) Desc ";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 999; i++)
            {
                sht.Cells[8 + i, 2] = dtbl.Rows[i]["cTINCustSupp"];
                sht.Cells[8 + i, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[8 + i, 4] = dtbl.Rows[i]["nOutputAmount"];

            }

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart2AnnexJSch1' or cTableId = 'TreeNodePart2AnnexJSch2' or cTableId = 'TreeNodePart2AnnexJSch3' or cTableId ='TreeNodePart2AnnexJSch6')  and cTINCustSupp = '' group by cTINCustSupp";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // The query returns at most one row, so this loop runs zero or one time. It writes row
            // 1008 exactly as the single-row check in EFile704AnnJ1 does.
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {
                sht.Cells[1008, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[1008, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            sSql = "select sum(nTurnoverAmt)as nTurnoverAmt,sum(nNonTinHodlerAmt1) as nNonTinHodlerAmt1,sum(nNonTinHodlerAmt2) as nNonTinHodlerAmt2 from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and (cTableId = 'TreeNodePart2AnnexJSch1' or cTableId = 'TreeNodePart2AnnexJSch2' or cTableId = 'TreeNodePart2AnnexJSch3' or cTableId ='TreeNodePart2AnnexJSch6')";
            dtbl = obcon.setDataSet(sSql, "DATA");
            if (dtbl.Rows.Count > 0)
            {
                if (Convert.ToInt64(Program.val(dtbl.Rows[0]["nTurnoverAmt"] + "")) != 0)
                {
                    sht.Cells[5009, 3] = dtbl.Rows[0]["nTurnoverAmt"];
                }

                if (Convert.ToInt64(Program.val(dtbl.Rows[0]["nNonTinHodlerAmt1"] + "")) != 0)
                {
                    sht.Cells[5008, 3] = dtbl.Rows[0]["nNonTinHodlerAmt1"];
                    sht.Cells[5008, 4] = dtbl.Rows[0]["nNonTinHodlerAmt2"];
                }
            }
        }

        /// <summary>
        /// Annexure J part 3 goes to sheet 22, on a shorter layout. Up to 499 TINs fill rows 8 to
        /// 506, no-TIN totals go to row 508 and turnover to row 509. EFile704AnnJ5 also writes to
        /// this sheet.
        /// </summary>
        void EFile704AnnJ3(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[22];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) return;

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart3AnnexJSch1' or cTableId = 'TreeNodePart3AnnexJSch2' or cTableId = 'TreeNodePart3AnnexJSch3' or cTableId ='TreeNodePart3AnnexJSch6') and cTINCustSupp <> ''   group by cTINCustSupp Order by  sum(nOutputAmount) Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 499; i++)
            {
                sht.Cells[8 + i, 2] = dtbl.Rows[i]["cTINCustSupp"];
                sht.Cells[8 + i, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[8 + i, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart3AnnexJSch1' or cTableId = 'TreeNodePart3AnnexJSch2' or cTableId = 'TreeNodePart3AnnexJSch3' or cTableId ='TreeNodePart3AnnexJSch6') and cTINCustSupp='' group by cTINCustSupp";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // At most one row comes back, because every matching row shares the empty TIN. Its tax
            // and output totals land in C508 and D508.
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {
                sht.Cells[508, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[508, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            sSql = "select sum(nTurnoverAmt)as nTurnoverAmt from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and (cTableId = 'TreeNodePart3AnnexJSch1' or cTableId = 'TreeNodePart3AnnexJSch2' or cTableId = 'TreeNodePart3AnnexJSch3' or cTableId ='TreeNodePart3AnnexJSch6')";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // The aggregate always returns a row, and unlike parts 1 and 2 the turnover is written
            // without a zero check. With no matching rows, the NULL sum is passed straight to
            // C509.
            if (dtbl.Rows.Count > 0)
            {
                sht.Cells[509, 3] = dtbl.Rows[0]["nTurnoverAmt"];
            }
        }

        /// <summary>
        /// Annexure J part 4 goes to sheet 23. Its list starts one row lower than part 3, at row 9,
        /// and up to 499 TINs fill rows 9 to 507. No-TIN totals go to row 509 and turnover to C510.
        /// EFile704AnnJ6 also writes to this sheet.
        /// </summary>
        void EFile704AnnJ4(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[23];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) return;

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart4AnnexJSch1' or cTableId = 'TreeNodePart4AnnexJSch2' or cTableId = 'TreeNodePart4AnnexJSch3' or cTableId ='TreeNodePart4AnnexJSch6') and cTINCustSupp <>''  group by cTINCustSupp Order by  sum(nOutputAmount) Desc";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 499; i++)
            {

                sht.Cells[9 + i, 2] = dtbl.Rows[i]["cTINCustSupp"];
                sht.Cells[9 + i, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[9 + i, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            sSql = "select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart4AnnexJSch1' or cTableId = 'TreeNodePart4AnnexJSch2' or cTableId = 'TreeNodePart4AnnexJSch3' or cTableId ='TreeNodePart4AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {
                sht.Cells[509, 3] = dtbl.Rows[i]["nTaxAmount"];
                sht.Cells[509, 4] = dtbl.Rows[i]["nOutputAmount"];
            }

            sSql = "select sum(nTurnoverAmt)as nTurnoverAmt from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart4AnnexJSch1' or cTableId = 'TreeNodePart4AnnexJSch2' or cTableId = 'TreeNodePart4AnnexJSch3' or cTableId ='TreeNodePart4AnnexJSch6')";
            dtbl = obcon.setDataSet(sSql, "DATA");
            if (dtbl.Rows.Count > 0)
            {
                sht.Cells[510, 3] = dtbl.Rows[0]["nTurnoverAmt"];
            }
        }

        /// <summary>
        /// Annexure J part 5 goes to sheet 22, the sheet EFile704AnnJ3 fills, so any cells both
        /// write keep whichever value is written last. The query also filters by
        /// clsCommon.nPeriodID and nReturnId, and it is not grouped, so each tblForm801 row becomes
        /// its own line. Rows are sorted by nGrandAmount, largest first.
        /// </summary>
        void EFile704AnnJ5(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            double TotGrossAmt = 0;
            Microsoft.Office.Interop.Excel.Worksheet sht;
            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[22];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) return;

            sSql = "Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart5AnnexJSch1' or cTableId = 'TreeNodePart5AnnexJSch2' or cTableId = 'TreeNodePart5AnnexJSch3' or cTableId ='TreeNodePart5AnnexJSch6') Order by  nGrandAmount Desc ";
            dtbl = obcon.setDataSet(sSql, "DATA");
            // The first 199 rows fill rows 8 to 206. For example, with 250 rows, indices 0 to 198
            // are listed and the grand amounts of the other 51 are summed into E207.
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                if (i < 199)
                {
                    sht.Cells[8 + i, 2] = dtbl.Rows[i]["cNameCS"];
                    sht.Cells[8 + i, 3] = dtbl.Rows[i]["cTINCustSupp"];
                    sht.Cells[8 + i, 4] = dtbl.Rows[i]["cTransType"];
                    sht.Cells[8 + i, 5] = dtbl.Rows[i]["nGrandAmount"];
                    sht.Cells[8 + i, 6] = dtbl.Rows[i]["cMajComm"];


                }
                else
                {
                    // Rows from index 199 on reach this branch. Their nGrandAmount is added to
                    // the total instead of being listed. With
                    // 199 rows or fewer, the total written below is 0.
                    TotGrossAmt = TotGrossAmt + Program.val(dtbl.Rows[i]["nGrandAmount"] + "");

                }

            }
            // The total is written to E207 on every call, even when no rows are left over.
            sht.Cells[207, 5] = Program.val(TotGrossAmt + "");
        }

        /// <summary>
        /// Annexure J part 6 goes to sheet 23, shared with EFile704AnnJ4. It lists up to 999
        /// ungrouped Part6 rows for the current period and return, largest grand amount first, in
        /// rows 8 to 1006. Tax amount goes in column E and grand amount in column F.
        /// </summary>
        void EFile704AnnJ6(Workbook xBook, clsDBConnection obcon)
        {
            String sSql;
            DataTable dtbl = new DataTable();
            double TotGrossAmt = 0;
            Microsoft.Office.Interop.Excel.Worksheet sht;

            sht = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[23];

            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) return;

            sSql = "Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6') Order by  nGrandAmount Desc ";
            dtbl = obcon.setDataSet(sSql, "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                if (i < 999)
                {
                    // Appending "" turns a DBNull name into an empty string before it is written.
                    sht.Cells[8 + i, 2] = dtbl.Rows[i]["cNameCS"] + "";
                    sht.Cells[8 + i, 3] = dtbl.Rows[i]["cTINCustSupp"];
                    sht.Cells[8 + i, 4] = dtbl.Rows[i]["cTransType"];
                    sht.Cells[8 + i, 5] = dtbl.Rows[i]["nTaxAmount"];
                    sht.Cells[8 + i, 6] = dtbl.Rows[i]["nGrandAmount"];

                }
                else
                {
                    // Rows from index 999 on are summed here rather
                    // than listed.
                    TotGrossAmt = TotGrossAmt + Program.val(dtbl.Rows[i]["nGrandAmount"] + "");

                }

            }

            // The sum covers rows from index 999 on. With 1200 rows, that is the grand amounts of
            // indices 999 to 1199 (201 rows), written to F1007.
            sht.Cells[1007, 6] = Program.val(TotGrossAmt + "");

            // This query is not aggregated, so only the first returned row's nTurnoverAmt is used.
            // With no ORDER BY, which matching row comes first is up to the database.
            sSql = "Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6')";
            dtbl = obcon.setDataSet(sSql, "Data");
            // Program.val's result is written as a string via ToString, so F1008 receives text.
            // When no row matches, F1008 is left unchanged.
            if (dtbl.Rows.Count > 0)
                sht.Cells[1008, 6] = Program.val(dtbl.Rows[0]["nTurnoverAmt"] + "").ToString();
        }




    }

}
