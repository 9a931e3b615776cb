/*
 * Fills a report template by loading it, writing stored amounts for the current clsCommon.vCodeNo
 * and clsCommon.nFyear into its numbered tables, and then either showing it or appending it to a
 * shared combined document. RptSch5 is the public entry point. It calls the section printers in a
 * fixed order. Each printer first copies stored rows into cells through printtbldatasub,
 * printtbldatasubNEW, PrintSubTableRatePayData or Sum81, then computes totals by reading those
 * cells back through GetTxt. Because totals are read from the document rather than from the
 * database, every total line must run after the rows it covers have been written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
namespace ValraNex
{
    class ClsRptSch5
    {
        /// <summary>
        /// Every query in the class goes through this one instance's setDataSet, which hands back a
        /// DataTable. Callers use only its first row, except the rate loop in
        /// PrintTaxPayableEligibleSale.
        /// </summary>
        clsDBConnection od = new clsDBConnection();
        /// <summary>
        /// Shared by all methods. RptSch5 opens the template into it first, and every later
        /// TableText write and GetSum read addresses that one document's tables by table id, row
        /// and column.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Used only at the end of RptSch5, to set the header after all tables are filled.
        /// </summary>
        FrmLetterHeadMaster FRMLHM = new FrmLetterHeadMaster();
        /// <summary>
        /// Clamps a computed amount at zero. val reads the string, and any negative value becomes
        /// "0", while zero or positive text comes back unchanged: "-200" gives "0" and "200" stays
        /// "200".
        /// </summary>
        private string ChkNegative(string  vstr)
        {
            if (val(vstr) < 0)
                return "0";
            else
                return vstr;
        }
        /// <summary>
        /// Fills the whole report in one pass. With bReportFor704 false, the filled document gets a
        /// footer and header and is shown. With it true, the content is appended to clsCommon.bd1Kd
        /// instead, so repeated calls build one combined document, and the working text is cleared
        /// afterwards.
        /// </summary>
        public void RptSch5(bool bReportFor704)
        {
            if (bReportFor704)
            {
                // Application.DoEvents lets the window process pending messages while the combined
                // output is being built.
                Application.DoEvents();
            }
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template must be open before any section printer runs, since the printers write
            // into its existing tables by fixed ids such as 101, 105 and 115.
            kd.FileOpen(Application.StartupPath + "\\Reports\\NewSchedule5.BRAVETIX");
            if (bReportFor704)
            {
                Application.DoEvents();
            }
             kd.SetCaption("MVAT", (System.Drawing.Icon)Program.MdiObj.Icon);
                // The printers touch separate tables (101 and 103, 102, 105, 111, 115 to 119, and
                // 108), and none reads another's cells. Their order among themselves therefore
                // changes no figure; only the order of lines inside a printer matters for totals.
                PrintNetTurnoverofSalesLiableSchedule5("NetTurnoverofSalesLiableSchedule5");
                PrintTableRatePayData("TaxPayableSchedule6");
                PrintPurchaseEligible("PurchaseEligible");
                PrintComputationofNetTurnover96G("cReductionSch5");

                PrintComputationOfTaxPayableSchedule5("ComputationOfTaxPayableSchedule5");
                PrintTaxPayableEligibleSale("Annex4Sch5",108);

                 FRMLHM.DynamicSetHeader(kd, "5");
                if (bReportFor704)
                {
                    // Only non-empty content is kept. A page break is added, the text is saved
                    // into clsCommon.bdKd and appended to clsCommon.bd1Kd, and bdKd is reset to
                    // empty.
                    if (kd.ctl.Text != "")
                    {
                        kd.AddPageBreak();
                        kd.ctl.Save(out clsCommon.bdKd, (TXTextControl.StringStreamType)8);
                        clsCommon.bd1Kd += clsCommon.bdKd;
                        clsCommon.bdKd = "";
                        Application.DoEvents();
                    }
                    // In this mode the text is cleared whether or not anything was saved, and the
                    // footer is set after clearing.
                    kd.ctl.Text = "";
                    kd.SetPageNo((TXTextControl.HeaderFooterType)4, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);

                }
                else
                {
                    kd.SetPageNo((TXTextControl.HeaderFooterType)4, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                    FRMLHM.SetHeader(kd);
            // Only this branch displays the document; the combined-output branch never calls
            // ShowWord.
            kd.ShowWord();
                }
        }
        /// <summary>
        /// Fills tables 115, 117 and 119. In 115 and 117, each row holds two amounts in columns 3
        /// and 4 and their difference (column 4 minus column 3) in column 5, and the last row
        /// totals the rows above it column by column. Table 119 then compares the row-8 figure of
        /// table 117 with the total of table 115.
        /// </summary>
        private void PrintComputationOfTaxPayableSchedule5(string GrdType)
        {
            printtbldatasub(1, 115, 1, GrdType);
            printtbldatasub(2, 115, 2, GrdType);
            printtbldatasub(3, 115, 3, GrdType);
            printtbldatasub(4, 115, 4, GrdType);
            printtbldatasub(5, 115, 5, GrdType);
            // Row 6 of table 115 is the sum of source rows 6 and 7, not a single source row.
            printtbldatasubNEW(115, 6, GrdType);
            // Totals must follow all six row writes, since GetTxt reads the cells back. Column 5
            // of the total row is recomputed from the two totals rather than summed: totals of
            // 1000 and 1200 give 200.
            kd.TableText(115, 7, 3, (GetTxt(115, 1, 3) + GetTxt(115, 2, 3) + GetTxt(115, 3, 3) + GetTxt(115, 4, 3) + GetTxt(115, 5, 3) + GetTxt(115, 6, 3)).ToString());
            kd.TableText(115, 7, 4, (GetTxt(115, 1, 4) + GetTxt(115, 2, 4) + GetTxt(115, 3, 4) + GetTxt(115, 4, 4) + GetTxt(115, 5, 4) + GetTxt(115, 6, 4)).ToString());
            kd.TableText(115, 7, 5, (GetTxt(115, 7, 4) - GetTxt(115, 7, 3)).ToString());
            printtbldatasub(8, 117, 1, GrdType);
            printtbldatasub(9, 117, 2, GrdType);
            printtbldatasub(10, 117, 3, GrdType);
            printtbldatasub(11, 117, 4, GrdType);
            printtbldatasub(12, 117, 5, GrdType);
            // Source row 16 targets report row 6.
            printtbldatasub(16, 117, 6, GrdType);
            printtbldatasub(17, 117, 7, GrdType);
            // Report rows 6 to 9 take source rows 16, 17, 13 and 18, so report row 8 holds source
            // row 13, which table 119 uses next.
            printtbldatasub(13, 117, 8, GrdType);
            printtbldatasub(18, 117, 9, GrdType);
            kd.TableText(117, 10, 3, (GetTxt(117, 1, 3) + GetTxt(117, 2, 3) + GetTxt(117, 3, 3) + GetTxt(117, 4, 3) + GetTxt(117, 5, 3) + GetTxt(117, 6, 3) + GetTxt(117, 7, 3) + GetTxt(117, 8, 3) + GetTxt(117, 9, 3)).ToString());
            kd.TableText(117, 10, 4, (GetTxt(117, 1, 4) + GetTxt(117, 2, 4) + GetTxt(117, 3, 4) + GetTxt(117, 4, 4) + GetTxt(117, 5, 4) + GetTxt(117, 6, 4) + GetTxt(117, 7, 4) + GetTxt(117, 8, 4) + GetTxt(117, 9, 4)).ToString());
            kd.TableText(117, 10, 5, (GetTxt(117, 10, 4) - GetTxt(117, 10, 3)).ToString());

            // Row 1 of table 119 copies table 117 row 8, and row 2 copies the table 115 total, in
            // both amount columns.
            kd.TableText(119, 1, 3, (GetTxt(117, 8, 3).ToString()));
            kd.TableText(119, 1, 4,  (GetTxt(117, 8, 4).ToString()));
            kd.TableText(119, 2, 3, (GetTxt(115, 7, 3).ToString()));
            kd.TableText(119, 2, 4,(GetTxt(115, 7, 4).ToString()));
            kd.TableText(119, 1, 5, (GetTxt(119, 1, 4) - GetTxt(119, 1, 3)).ToString());
            kd.TableText(119, 2, 5, (GetTxt(119, 2, 4) - GetTxt(119, 2, 3)).ToString());
            // Rows 3 and 4 split the difference of rows 1 and 2 by sign, so at most one of them is
            // non-zero per column. With row 1 at 500 and row 2 at 300, row 3 gets 200 and row 4
            // gets -200 clamped to 0. Their column 5 is computed afterwards from the clamped
            // cells.
            kd.TableText(119, 3, 3, ChkNegative((GetTxt(119, 1, 3) - GetTxt(119, 2, 3)).ToString()));
            kd.TableText(119, 3, 4, ChkNegative((GetTxt(119, 1, 4) - GetTxt(119, 2, 4)).ToString()));
            kd.TableText(119, 3, 5, (GetTxt(119, 3, 4) - GetTxt(119, 3, 3)).ToString());
            kd.TableText(119, 4, 3, ChkNegative((GetTxt(119, 2, 3) - GetTxt(119, 1, 3)).ToString()));
            kd.TableText(119, 4, 4, ChkNegative((GetTxt(119, 2, 4) - GetTxt(119, 1, 4)).ToString()));
            kd.TableText(119, 4, 5, (GetTxt(119, 4, 4) - GetTxt(119, 4, 3)).ToString());
        }
       /// <summary>
       /// Fills table 105. Row 4 is row 2 minus row 3, rows 5 to 15 are deductions, and row 16 is
       /// row 4 less the sum of rows 5 to 15 in columns 3 and 4, with column 5 as the difference of
       /// those two results.
       /// </summary>
       private void PrintPurchaseEligible(string GrdType)
       {
            printtbldatasub(1, 105, 2, GrdType);
            printtbldatasub(2, 105, 3, GrdType);
            kd.TableText(105, 4, 3, (GetTxt(105, 2, 3) - GetTxt(105, 3, 3)).ToString());
            kd.TableText(105, 4, 4, (GetTxt(105, 2, 4) - GetTxt(105, 3, 4)).ToString());
            kd.TableText(105, 4, 5, (GetTxt(105, 4, 4) - GetTxt(105, 4, 3)).ToString());

            // Source rows do not follow report order here. Source 5 goes to report row 6 and
            // source 4 to row 7, and source 13 goes to row 12, ahead of sources 10 to 12.
            printtbldatasub(3, 105, 5, GrdType);
            printtbldatasub(5, 105, 6, GrdType);
            printtbldatasub(4, 105, 7, GrdType);
            printtbldatasub(6, 105, 8, GrdType);
            printtbldatasub(7, 105, 9, GrdType);
            printtbldatasub(8, 105, 10, GrdType);
            printtbldatasub(9, 105, 11, GrdType);
            printtbldatasub(13, 105, 12, GrdType);
            //For Rule 28(8) For 2010-11 and later years.
            if (clsCommon.nFyear > 2010)
            {
                // Only the column 2 label of row 13 depends on the year; its amounts come from
                // source row 10 below in every year.
                kd.TableText(105, 13, 2, ("Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and 41 (other than 8(1))"));
            }
            printtbldatasub(10, 105, 13, GrdType);
            printtbldatasub(11, 105, 14, GrdType);
            printtbldatasub(12, 105, 15, GrdType);
            // With row 4 at 1000 and rows 5 to 15 summing to 300, row 16 gets 700. Cells whose
            // text is empty read as zero through val.
            kd.TableText(105, 16, 3, (GetTxt(105, 4, 3) - (GetTxt(105, 5, 3) + GetTxt(105, 6, 3) + GetTxt(105, 7, 3) + GetTxt(105, 8, 3) + GetTxt(105, 9, 3) + GetTxt(105, 10, 3) + GetTxt(105, 11, 3) + GetTxt(105, 12, 3) + GetTxt(105, 13, 3) + GetTxt(105, 14, 3) + GetTxt(105, 15, 3))).ToString());
            kd.TableText(105, 16, 4, (GetTxt(105, 4, 4) - (GetTxt(105, 5, 4) + GetTxt(105, 6, 4) + GetTxt(105, 7, 4) + GetTxt(105, 8, 4) + GetTxt(105, 9, 4) + GetTxt(105, 10, 4) + GetTxt(105, 11, 4) + GetTxt(105, 12, 4) + GetTxt(105, 13, 4) + GetTxt(105, 14, 4) + GetTxt(105, 15, 4))).ToString());
            kd.TableText(105, 16, 5, (GetTxt(105, 16, 4) - GetTxt(105, 16, 3)).ToString());
       }

        /// <summary>
        /// Fills table 111 from tblSchReduction. Its rows carry four amounts in columns 3 to 6 and,
        /// in column 7, column 6 minus column 4. Rows 2 to 5 come from source rows 1 to 4, and row
        /// 6 is row 2 less rows 3 to 5 in each of columns 3 to 6.
        /// </summary>
        private void PrintComputationofNetTurnover96G(string GrdType)
        {
            printtbldatasubNEW(1, 111, 2, GrdType);
            printtbldatasubNEW(2, 111, 3, GrdType);
            printtbldatasubNEW(3, 111, 4, GrdType);
            printtbldatasubNEW(4, 111, 5, GrdType);
            kd.TableText(111, 6, 3, (GetTxt(111, 2, 3) - (GetTxt(111, 3, 3) + GetTxt(111, 4, 3) + GetTxt(111, 5, 3))).ToString());
            kd.TableText(111, 6, 4, (GetTxt(111, 2, 4) - (GetTxt(111, 3, 4) + GetTxt(111, 4, 4) + GetTxt(111, 5, 4))).ToString());
            kd.TableText(111, 6, 5, (GetTxt(111, 2, 5) - (GetTxt(111, 3, 5) + GetTxt(111, 4, 5) + GetTxt(111, 5, 5))).ToString());
            kd.TableText(111, 6, 6, (GetTxt(111, 2, 6) - (GetTxt(111, 3, 6) + GetTxt(111, 4, 6) + GetTxt(111, 5, 6))).ToString());
            // Column 7 of the result row follows the same rule as the data rows (column 6 minus
            // column 4) rather than subtracting the column 7 cells.
            kd.TableText(111, 6, 7, (GetTxt(111, 6, 6) - GetTxt(111, 6, 4)).ToString());
        }

        /// <summary>
        /// Fills table 101 in the same pattern as table 105. Row 4 is row 2 minus row 3, rows 5 to
        /// 12 are deductions, and row 13 is row 4 less their sum. Row 10 alone comes from Sum81,
        /// which totals six source rows into it. The last step writes source row 18 into row 2 of
        /// table 103.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule5(string GrdType)
        {
            printtbldatasub(1, 101, 2, GrdType);
            printtbldatasub(2, 101, 3, GrdType);
            kd.TableText(101, 4, 3, (GetTxt(101,2,3)-GetTxt(101,3,3)).ToString());
            kd.TableText(101, 4, 4, (GetTxt(101, 2, 4) - GetTxt(101, 3, 4)).ToString());
            kd.TableText(101, 4, 5, (GetTxt(101, 4, 4) - GetTxt(101, 4, 3)).ToString());

            printtbldatasub(4, 101, 5, GrdType);
            printtbldatasub(5, 101, 6, GrdType);
            printtbldatasub(6, 101, 7, GrdType);
            printtbldatasub(7, 101, 8, GrdType);
            printtbldatasub(8, 101, 9, GrdType);
            // Sum81 writes row 10 of table 101 itself, and it must run before the row 13 total,
            // which reads row 10 back.
            Sum81("NetTurnoverofSalesLiableSchedule5");
            printtbldatasub(15, 101, 11, GrdType);
            printtbldatasub(16, 101, 12, GrdType);
            kd.TableText(101, 13, 3, (GetTxt(101,4,3)-(GetTxt(101,5,3)+GetTxt(101,6,3)+GetTxt(101,7,3)+GetTxt(101,8,3)+GetTxt(101,9,3)+GetTxt(101,10,3)+GetTxt(101,11,3)+GetTxt(101,12,3))).ToString());
            kd.TableText(101, 13, 4, (GetTxt(101,4,4)-(GetTxt(101,5,4)+GetTxt(101,6,4)+GetTxt(101,7,4)+GetTxt(101,8,4)+GetTxt(101,9,4)+GetTxt(101,10,4)+GetTxt(101,11,4)+GetTxt(101,12,4))).ToString());
            kd.TableText(101, 13, 5, (GetTxt(101, 13, 4) - GetTxt(101, 13, 3)).ToString());
            printtbldatasub(18, 103, 2, GrdType);
        }
        private void printtbldatasub(int vTblRowid,int vTblid,int vRowID,string GrdType)
        {
            DataTable dt = new DataTable();
            string vQry = "";
            dt = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'", "tblTableData");
            if (dt.Rows.Count != 0)
            {
               
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                vQry = (Convert.ToDouble(dt.Rows[0]["cAmt2"]) - Convert.ToDouble(dt.Rows[0]["cAmt1"])).ToString();
                kd.TableText(vTblid, vRowID, 5, vQry);
            }
        }
        /// <summary>
        /// Fills table 102. Source rows 1 to 18 go to report rows 4 to 21, then three groups each
        /// get a subtotal row. Each data row carries four amounts in columns 4 to 7, and column 8
        /// holds column 7 minus column 5.
        /// </summary>
        private void PrintTableRatePayData(string GrdType)
        {
            PrintSubTableRatePayData(GrdType, 1, 4);
            PrintSubTableRatePayData(GrdType, 2, 5);
            PrintSubTableRatePayData(GrdType, 3, 6);
            PrintSubTableRatePayData(GrdType, 4, 7);
            PrintSubTableRatePayData(GrdType, 5, 8);
            PrintSubTableRatePayData(GrdType, 6, 9);
            PrintSubTableRatePayData(GrdType, 7, 10);
            PrintSubTableRatePayData(GrdType, 8, 11);
            PrintSubTableRatePayData(GrdType, 9, 12);
            PrintSubTableRatePayData(GrdType, 10, 13);
            PrintSubTableRatePayData(GrdType, 11, 14);
            PrintSubTableRatePayData(GrdType, 12, 15);
            PrintSubTableRatePayData(GrdType, 13, 16);
            PrintSubTableRatePayData(GrdType, 14, 17);
            PrintSubTableRatePayData(GrdType, 15, 18);
            PrintSubTableRatePayData(GrdType, 16, 19);
            PrintSubTableRatePayData(GrdType, 17, 20);
            PrintSubTableRatePayData(GrdType, 18, 21);
            // Row 24 sums rows 4 to 23 for each amount column.
            kd.TableText(102, 24, 4, kd.GetSum(102, 4, 4, 23).ToString());
            kd.TableText(102, 24, 5, kd.GetSum(102, 5, 4, 23).ToString());
            kd.TableText(102, 24, 6, kd.GetSum(102, 6, 4, 23).ToString());
            kd.TableText(102, 24, 7, kd.GetSum(102, 7, 4, 23).ToString());
            kd.TableText(102, 24, 8, kd.GetSum(102, 8, 4, 23).ToString());
            // Rows 25 to 27 take source rows 22, 23 and 25; source row 24 is not read by this
            // method, and report rows 22 and 23 are not filled here.
            PrintSubTableRatePayData(GrdType, 22, 25);
            PrintSubTableRatePayData(GrdType, 23, 26);
            PrintSubTableRatePayData(GrdType, 25, 27);
            kd.TableText(102, 28, 4, kd.GetSum(102, 4, 25, 27).ToString());
            kd.TableText(102, 28, 5, kd.GetSum(102, 5, 25, 27).ToString());
            kd.TableText(102, 28, 6, kd.GetSum(102, 6, 25, 27).ToString());
            kd.TableText(102, 28, 7, kd.GetSum(102, 7, 25, 27).ToString());
            kd.TableText(102, 28, 8, kd.GetSum(102, 8, 25, 27).ToString());
            PrintSubTableRatePayData(GrdType, 26, 29);
            PrintSubTableRatePayData(GrdType, 27, 30);
            kd.TableText(102, 31, 4, kd.GetSum(102, 4, 29, 30).ToString());
            kd.TableText(102, 31, 5, kd.GetSum(102, 5, 29, 30).ToString());
            kd.TableText(102, 31, 6, kd.GetSum(102, 6, 29, 30).ToString());
            kd.TableText(102, 31, 7, kd.GetSum(102, 7, 29, 30).ToString());
            kd.TableText(102, 31, 8, kd.GetSum(102, 8, 29, 30).ToString());
            // Row 31 is written twice: first with the subtotal of rows 29 and 30, then, reading
            // that value back, with the sum of rows 24, 28 and 31, so it ends as the grand total.
            // With row 24 at 100, row 28 at 20 and rows 29 and 30 summing to 5, row 31 first gets
            // 5 and then 125.
            kd.TableText(102, 31, 4, (GetTxt(102, 24, 4) + GetTxt(102, 28, 4) + GetTxt(102, 31, 4)).ToString());
            kd.TableText(102, 31, 5, (kd.GetSum(102, 5, 24, 24) + kd.GetSum(102, 5, 28, 28) + kd.GetSum(102, 5, 31, 31)).ToString());
            kd.TableText(102, 31, 6, (kd.GetSum(102, 6, 24, 24) + kd.GetSum(102, 6, 28, 28) + kd.GetSum(102, 6, 31, 31)).ToString());
            kd.TableText(102, 31, 7, (kd.GetSum(102, 7, 24, 24) + kd.GetSum(102, 7, 28, 28) + kd.GetSum(102, 7, 31, 31)).ToString());
            kd.TableText(102, 31, 8, (kd.GetSum(102, 8, 24, 24) + kd.GetSum(102, 8, 28, 28) + kd.GetSum(102, 8, 31, 31)).ToString());
        }

        /// <summary>
        /// Totals source rows 9 to 14 into row 10 of table 101, with column 5 as the A2 total minus
        /// the A1 total; the target table is 101 whatever GrdType is. IIF(ISNULL(...),0,...) turns
        /// an empty match into 0, and an aggregate without GROUP BY returns one row, so the row is
        /// written even when nothing matches.
        /// </summary>
        private void Sum81(string GrdType)
        {
            DataTable dt = new DataTable();
            string vQry = "";
            dt = od.setDataSet("select IIF(ISNULL(Sum(cAmt1)),0,Sum(cAmt1)) as `A1`  ,IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) as `A2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID In ('9','10','11','12','13','14') ", "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(101, 10, 3, dt.Rows[0]["A1"].ToString());
                kd.TableText(101, 10, 4, dt.Rows[0]["A2"].ToString());
                vQry = (Convert.ToDouble(dt.Rows[0]["A2"]) - Convert.ToDouble(dt.Rows[0]["A1"])).ToString();
                kd.TableText(101, 10, 5, vQry);
            }
        }
        /// <summary>
        /// Copies one tblTableTaxPayData row into row vRptRowID of table 102. cRate goes to column
        /// 3, cAmt1 to cAmt4 go to columns 4 to 7, and cAmt4 minus cAmt2 goes to column 8. With no
        /// match nothing is written.
        /// </summary>
        private void PrintSubTableRatePayData(string GrdType, int vRowID, int vRptRowID)
        {
            DataTable dt = new DataTable();
            string vQry = "";
            vQry = "select * from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vRowID + "'";
            dt = od.setDataSet(vQry, "tblTableTaxPayData");

            if (dt.Rows.Count > 0)
            {
                // This if has no braces, so it governs only the rate write: listed rows keep their
                // column 3 as it is, while the amounts are written for every row. Of the rows this
                // class fills, 6, 8, 10, 16, 18, 20 and 25 to 27 skip the rate.
                if ((vRptRowID != 6) && (vRptRowID != 8) && (vRptRowID != 10) && (vRptRowID != 16) && (vRptRowID != 18) && (vRptRowID != 20) && (vRptRowID != 22) && (vRptRowID != 23) && (vRptRowID != 24) && (vRptRowID != 25) && (vRptRowID != 26) && (vRptRowID != 27))

                    kd.TableText(102, vRptRowID, 3, dt.Rows[0]["cRate"].ToString());
                kd.TableText(102, vRptRowID, 4, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(102, vRptRowID, 5, dt.Rows[0]["cAmt2"].ToString());
                kd.TableText(102, vRptRowID, 6, dt.Rows[0]["cAmt3"].ToString());
                kd.TableText(102, vRptRowID, 7, dt.Rows[0]["cAmt4"].ToString());
                kd.TableText(102, vRptRowID, 8, Convert.ToString(Convert.ToDouble(dt.Rows[0]["cAmt4"]) - Convert.ToDouble(dt.Rows[0]["cAmt2"])));
            }
        }

        /// <summary>
        /// Fills table vTblID (108 from RptSch5) with one row per rate from tblTableRateData. Rows
        /// 1 and 2 take the rates 12.5 and 4.0, other rates follow from row 3, and the table's last
        /// row receives the totals. Columns 3 to 6 take camt1 to camt4, and column 7 takes camt4
        /// minus camt2.
        /// </summary>
        private void PrintTaxPayableEligibleSale(string GrdType, int vTblID)
        {
            DataTable dt = new DataTable();
            string vQry = "";
            int vCount = 0;

            vQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            dt = od.setDataSet(vQry, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                // The rate passes through val and is shown with two decimals and a percent sign,
                // so 12.5 becomes "12.50%".
                kd.TableText(vTblID, 1, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 1, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 1, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 1, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 1, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 1, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                // vCount counts the rows written so far and decides when the loop below must add
                // table rows.
                vCount++;
            }
            vQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.0";
            dt = od.setDataSet(vQry, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 2, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vCount++;
            }

            //-----------------
            vQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4  and cRate<>12.5";
            dt = od.setDataSet(vQry, "tblTableRateData");
            for (int i = 0; i < dt.Rows.Count ; i++)
            {
              
                // Insertion depends on how many rows are already used. When both fixed rates were
                // found, vCount starts at 2 and every extra rate adds a row. If only one was
                // found, the first extra rate fills row 3 without adding, and later ones add. With
                // neither found, the first two fill rows 3 and 4 as they are.
                if (vCount >= 2)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTblID).Cells.GetItem(i + 3, 7).Start;
                    kd.ctl.Tables.GetItem(vTblID).Rows.Add((TXTextControl.TableAddPosition)2, 1);
                }
                // Column 1 gets a running number equal to the row number, starting at 3 after the
                // two fixed rows.
                kd.TableText(vTblID, i + 3, 1, (i + 3).ToString());
                kd.TableText(vTblID, i + 3, 2, val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, i + 3, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(vTblID, i + 3, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(vTblID, i + 3, 5, Convert.ToString(dt.Rows[i]["camt3"]));
                kd.TableText(vTblID, i + 3, 6, Convert.ToString(dt.Rows[i]["camt4"]));
                kd.TableText(vTblID, i + 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                vCount++;
            }
            //-----------------
            vQry = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(vQry, "tblTableRateData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, Convert.ToString(dt.Rows[0][0]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, Convert.ToString(dt.Rows[0][1]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, Convert.ToString(dt.Rows[0][2]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, Convert.ToString(dt.Rows[0][3]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, Convert.ToString(dt.Rows[0]["diff"]));
            }
        }
                /// <summary>
                /// Four-amount variant reading tblSchReduction. cAmt1 to cAmt4 go to columns 3 to
                /// 6, and cAmt4 minus cAmt2 goes to column 7. With no match the row stays
                /// unchanged.
                /// </summary>
                private void printtbldatasubNEW(int vTblRowid, int vTblid, int vRowID, string GrdType)
                {
                    DataTable dt = new DataTable();
                    string vQry = "";
                    dt = od.setDataSet("select cAmt1,cAmt2, cAmt3,cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'", "tblSchReduction");
                    if (dt.Rows.Count != 0)
                    {

                        kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                        kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                        kd.TableText(vTblid, vRowID, 5, dt.Rows[0]["cAmt3"].ToString());
                        kd.TableText(vTblid, vRowID, 6, dt.Rows[0]["cAmt4"].ToString());
                        vQry = (Convert.ToDouble(dt.Rows[0]["cAmt4"]) - Convert.ToDouble(dt.Rows[0]["cAmt2"])).ToString();
                        kd.TableText(vTblid, vRowID, 7, vQry);
                    }
                }
        /// <summary>
        /// Reads one cell back as a number by asking GetSum for the one-row range vRow to vRow in
        /// column vCol of table Tblid, then parsing the result with val. GetSum takes the column
        /// before the rows.
        /// </summary>
        private double GetTxt(int Tblid,int vRow, int vCol)
        {
            return val(Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }
        private double val(string vstr)
        {
            if (vstr == "")
            {
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string vRetStr = "";
                char[] carr = vstr.ToCharArray();
                
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    if ((carr[i] < '0' || carr[i] > '9') 
                          && carr[i] != '-'
                          && carr[i] != '.') 
                    {
                        if (vRetStr == "")
                        {
                            return Convert.ToDouble("0" + vRetStr);
                        }
                        else
                        {
                            return Convert.ToDouble(vRetStr);
                        }
                    }
                    else
                    {
                        vRetStr = vRetStr + vstr.Substring(i,1);
                    }
                }
                return Convert.ToDouble(vRetStr);
            }
        }
              /// <summary>
              /// Fills one row from the combined amounts of source rows 6 and 7 of tblTableData.
              /// The SUM of cAmt1 goes to column 3, the SUM of cAmt2 to column 4, and their
              /// difference to column 5. The aggregate always returns one row, so this row is
              /// written even with no match.
              /// </summary>
              private void printtbldatasubNEW(int vTblid, int vRowID, string GrdType)
                {
                    DataTable dt = new DataTable();
                    string vQry = "";
                    dt = od.setDataSet("select SUM(cAmt1) as `cAmt1`,SUM(cAmt2) as `cAmt2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID IN('6','7')", "tblTableData");
                    if (dt.Rows.Count != 0)
                    {

                        kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                        kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                        vQry = (Program.val(Convert.ToString(dt.Rows[0]["cAmt2"])) - Program.val(Convert.ToString(dt.Rows[0]["cAmt1"]))).ToString();
                        kd.TableText(vTblid, vRowID, 5, vQry);
                    }
                }
    }
}
