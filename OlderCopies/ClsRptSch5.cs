/*
 * Fills a report template with schedule figures for the current clsCommon.vCodeNo and
 * clsCommon.nFyear, then either shows the result or appends it to a shared buffer. RptSch5 opens
 * the template through kd and calls six section printers in a fixed order. The printers read
 * amounts from tblTableData, tblTableTaxPayData, tblTableRateData and tblSchReduction through od,
 * write them into numbered table cells, and then derive totals and differences by reading those
 * cells back with GetTxt or kd.GetSum. Because computed rows read cells written a few lines
 * earlier, the order of calls inside each printer matters. The helper val turns cell text into a
 * double, reading empty or non-numeric text as zero.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using TXTextControl;

namespace ValraNex
{
    class ClsRptSch5
    {
        private clsDBConnection od = new clsDBConnection();
        /// <summary>
        /// Every method below calls into this field, so they all depend on the FileOpen in RptSch5
        /// having run first.
        /// </summary>
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Floors a figure at zero for display. Any text that val reads as negative becomes "0",
        /// and anything else, including empty text, is returned unchanged. Example: "-150" gives
        /// "0", while "150" stays "150".
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (val(vstr) < 0) return "0"; else return vstr;
        }

        /// <summary>
        /// Opens the template, fills every section, then takes one of two exits. With bReportFor704
        /// true, non-empty text gets a trailing page break and is saved in internal Unicode format
        /// into clsCommon.bdKd, then appended to clsCommon.bd1Kd, so successive calls build one
        /// combined string; the control text is then emptied. Otherwise the footer and letterhead
        /// header are set and ShowWord is called.
        /// </summary>
        public void RptSch5(bool bReportFor704)
        {
            if (bReportFor704)
            {   
                // DoEvents lets pending window messages be processed around the template load;
                // this is done only in the 704 mode.
                System.Windows.Forms.Application.DoEvents();
            }

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath + "\\Reports\\NewSchedule5.BRAVETIX");

            if (bReportFor704)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // The sections write to separate table numbers (101 and 103, 102, 105, 111, 115 to
            // 119, and 108), so none of them reads another's cells. Only the order inside each
            // printer matters.
            PrintNetTurnoverofSalesLiableSchedule5("NetTurnoverofSalesLiableSchedule5");
            PrintTableRatePayData("TaxPayableSchedule6");
            PrintPurchaseEligible("PurchaseEligible");
            PrintComputationofNetTurnover96G("cReductionSch5");   
            PrintComputationOfTaxPayableSchedule5("ComputationOfTaxPayableSchedule5");
            // Table 108 is passed in here, while the other printers hard-code their table numbers.
            PrintTaxPayableEligibleSale("Annex4Sch5",108);

            if (bReportFor704)
            {                
                if (kd.ctl.Text != "")
                {
                    kd.AddPageBreak();
                    kd.ctl.Save(out clsCommon.bdKd, StringStreamType.InternalUnicodeFormat);
                    // bd1Kd accumulates the saved output of successive runs, and bdKd is reset so
                    // the next save starts from an empty string.
                    clsCommon.bd1Kd = clsCommon.bd1Kd + clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    System.Windows.Forms.Application.DoEvents();                   
                }

                // The control is emptied even when nothing was saved, so it starts blank on the
                // next run in this mode.
                kd.ctl.Text = "";
                kd.SetPageNo(HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
            }
            else
            {
                kd.SetPageNo(HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                FrmLetterHeadMaster frmLetterHeadMaster = new FrmLetterHeadMaster();
                frmLetterHeadMaster.SetHeader(kd);
                kd.ShowWord();
            }
        }

        /// <summary>
        /// Builds tables 115, 117 and 119. Tables 115 and 117 are filled from tblTableData and each
        /// gets a totals row. Table 119 then compares those two totals.
        /// </summary>
        private void PrintComputationOfTaxPayableSchedule5(string GrdType)
        {
            printtbldatasub(1, 115, 1, GrdType);
            printtbldatasub(2, 115, 2, GrdType);
            printtbldatasub(3, 115, 3, GrdType);
            printtbldatasub(4, 115, 4, GrdType);
            printtbldatasub(5, 115, 5, GrdType);
            // Row 6 is the combined amount of source rows 6 and 7, from the three-argument
            // overload.
            printtbldatasubNEW(115, 6,  GrdType);
            // Row 7 totals rows 1 to 6 per column. Column 5 is then the difference of these totals
            // rather than a sum of each row's difference, which gives the same figure.
            kd.TableText(115, 7, 3, Convert.ToString(GetTxt(115, 1, 3) + GetTxt(115, 2, 3) + GetTxt(115, 3, 3) + GetTxt(115, 4, 3) + GetTxt(115, 5, 3) + GetTxt(115, 6, 3)));
            kd.TableText(115, 7, 4, Convert.ToString(GetTxt(115, 1, 4) + GetTxt(115, 2, 4) + GetTxt(115, 3, 4) + GetTxt(115, 4, 4) + GetTxt(115, 5, 4) + GetTxt(115, 6, 4)));
            kd.TableText(115, 7, 5, Convert.ToString(GetTxt(115, 7, 4) - GetTxt(115, 7, 3)));
            
            // Source row 16 lands in report row 5, ahead of source rows 12 and 13, so report rows
            // 5 to 7 are not in source-row order.
            printtbldatasub(8, 117, 1, GrdType);
            printtbldatasub(9, 117, 2, GrdType);
            printtbldatasub(10, 117, 3, GrdType);
            printtbldatasub(11, 117, 4, GrdType);
            printtbldatasub(16, 117, 5, GrdType);
            printtbldatasub(12, 117, 6, GrdType);
            printtbldatasub(13, 117, 7, GrdType);
            kd.TableText(117, 8, 3, Convert.ToString(GetTxt(117, 1, 3) + GetTxt(117, 2, 3) + GetTxt(117, 3, 3) + GetTxt(117, 4, 3) + GetTxt(117, 5, 3) + GetTxt(117, 6, 3) + GetTxt(117, 7, 3)));
            kd.TableText(117, 8, 4, Convert.ToString(GetTxt(117, 1, 4) + GetTxt(117, 2, 4) + GetTxt(117, 3, 4) + GetTxt(117, 4, 4) + GetTxt(117, 5, 4) + GetTxt(117, 6, 4) + GetTxt(117, 7, 4)));
            kd.TableText(117, 8, 5, Convert.ToString(GetTxt(117, 8, 4) - GetTxt(117, 8, 3)));
            
            // Row 1 of table 119 copies table 117's totals and row 2 copies table 115's totals, so
            // both blocks above must be filled first.
            kd.TableText(119, 1, 3, Convert.ToString( GetTxt(117, 8, 3)));
            kd.TableText(119, 1, 4, Convert.ToString( GetTxt(117, 8, 4)));

            kd.TableText(119, 2, 3,  Convert.ToString( GetTxt(115, 7, 3 )));
            kd.TableText(119, 2, 4,  Convert.ToString( GetTxt(115, 7, 4 )));

            kd.TableText(119, 1, 5, Convert.ToString(GetTxt(119, 1, 4) - GetTxt(119, 1, 3)));
            kd.TableText(119, 2, 5, Convert.ToString(GetTxt(119, 2, 4) - GetTxt(119, 2, 3)));

            // Rows 3 and 4 hold the one-sided excess of row 1 over row 2, and of row 2 over row 1,
            // each floored at zero by ChkNegative. Example: row 1 = 500 and row 2 = 300 in column
            // 3 give row 3 = 200 and row 4 = 0.
            kd.TableText(119, 3, 3, ChkNegative(Convert.ToString(GetTxt(119, 1, 3) - GetTxt(119, 2, 3))));
            kd.TableText(119, 3, 4, ChkNegative(Convert.ToString(GetTxt(119, 1, 4) - GetTxt(119, 2, 4))));
            // Column 5 of rows 3 and 4 is the difference of the already floored values and is not
            // floored itself, so it can be negative.
            kd.TableText(119, 3, 5, Convert.ToString(GetTxt(119, 3, 4) - GetTxt(119, 3, 3)));

            kd.TableText(119, 4, 3, ChkNegative(Convert.ToString(GetTxt(119, 2, 3) - GetTxt(119, 1, 3))));
            kd.TableText(119, 4, 4, ChkNegative(Convert.ToString(GetTxt(119, 2, 4) - GetTxt(119, 1, 4))));
            kd.TableText(119, 4, 5, Convert.ToString(GetTxt(119, 4, 4) - GetTxt(119, 4, 3)));
        }

        /// <summary>
        /// Fills table 105. Rows 2 and 3 come from tblTableData rows 1 and 2, row 4 is their
        /// difference, rows 5 to 15 are deductions, and row 16 is row 4 less all deductions. In
        /// every computed row, column 5 is column 4 minus column 3.
        /// </summary>
        private void PrintPurchaseEligible(string GrdType)
        {
            printtbldatasub(1, 105, 2, GrdType);
            printtbldatasub(2, 105, 3, GrdType);
            // Row 4 has to be written here because row 16 reads it back.
            kd.TableText(105, 4, 3, Convert.ToString(GetTxt(105, 2, 3) - GetTxt(105, 3, 3)));
            kd.TableText(105, 4, 4, Convert.ToString(GetTxt(105, 2, 4) - GetTxt(105, 3, 4)));
            kd.TableText(105, 4, 5, Convert.ToString(GetTxt(105, 4, 4) - GetTxt(105, 4, 3)));
            // Source rows are placed out of order: 3, 5 and 4 go to report rows 5, 6 and 7, and
            // source 13 goes to row 12 before sources 10 to 12 fill rows 13 to 15.
            printtbldatasub(3, 105, 5, GrdType);
            printtbldatasub(5, 105, 6, GrdType);
            printtbldatasub(4, 105, 7, GrdType);
            printtbldatasub(6, 105, 8, GrdType);
            printtbldatasub(7, 105, 9, GrdType);
            printtbldatasub(8, 105, 10, GrdType);
            printtbldatasub(9, 105, 11, GrdType);
            printtbldatasub(13, 105, 12, GrdType);
            // For financial years after 2010, the description in row 13 column 2 is replaced. The
            // amounts in that row are written next in either case.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(105, 13, 2,Convert.ToString("Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and 41 (other than 8(1))") );
            }
            printtbldatasub(10, 105, 13, GrdType);
            printtbldatasub(11, 105, 14, GrdType);
            printtbldatasub(12, 105, 15, GrdType);
            // Example: row 4 = 1000 and deductions in rows 5 to 15 summing to 250 give 750 in row
            // 16. Empty deduction cells count as zero through val.
            kd.TableText(105, 16, 3, Convert.ToString(GetTxt(105, 4, 3) - (GetTxt(105, 5, 3) + GetTxt(105, 6, 3) + GetTxt(105, 7, 3) + GetTxt(105, 8, 3) + GetTxt(105, 9, 3) + GetTxt(105, 10, 3) + GetTxt(105, 11, 3) + GetTxt(105, 12, 3) + GetTxt(105, 13, 3) + GetTxt(105, 14, 3) + GetTxt(105, 15, 3))));
            kd.TableText(105, 16, 4, Convert.ToString(GetTxt(105, 4, 4) - (GetTxt(105, 5, 4) + GetTxt(105, 6, 4) + GetTxt(105, 7, 4) + GetTxt(105, 8, 4) + GetTxt(105, 9, 4) + GetTxt(105, 10, 4) + GetTxt(105, 11, 4) + GetTxt(105, 12, 4) + GetTxt(105, 13, 4) + GetTxt(105, 14, 4) + GetTxt(105, 15, 4))));
            kd.TableText(105, 16, 5, Convert.ToString(GetTxt(105, 16, 4) - GetTxt(105, 16, 3)));
        }

        /// <summary>
        /// Copies tblSchReduction rows 1 to 4 into table 111 rows 2 to 5 using the four-amount
        /// reader. Row 6 is row 2 less rows 3 to 5 for each of columns 3 to 6. Column 7 of row 6 is
        /// column 6 minus column 4, matching how each source row's column 7 is cAmt4 minus cAmt2.
        /// </summary>
        private void PrintComputationofNetTurnover96G(string GrdType)
        {
            printtbldatasubNEW(1, 111, 2, GrdType);
            printtbldatasubNEW(2, 111, 3, GrdType);
            printtbldatasubNEW(3, 111, 4, GrdType);
            printtbldatasubNEW(4, 111, 5, GrdType);
            kd.TableText(111, 6, 3, Convert.ToString(GetTxt(111, 2, 3) - (GetTxt(111, 3, 3) + GetTxt(111, 4, 3) + GetTxt(111, 5, 3))));
            kd.TableText(111, 6, 4, Convert.ToString(GetTxt(111, 2, 4) - (GetTxt(111, 3, 4) + GetTxt(111, 4, 4) + GetTxt(111, 5, 4))));
            kd.TableText(111, 6, 5, Convert.ToString(GetTxt(111, 2, 5) - (GetTxt(111, 3, 5) + GetTxt(111, 4, 5) + GetTxt(111, 5, 5))));
            kd.TableText(111, 6, 6, Convert.ToString(GetTxt(111, 2, 6) - (GetTxt(111, 3, 6) + GetTxt(111, 4, 6) + GetTxt(111, 5, 6))));
            kd.TableText(111, 6, 7, Convert.ToString(GetTxt(111, 6, 6) - GetTxt(111, 6, 4) ));
        }

        /// <summary>
        /// Fills table 101 rows 2 to 12 from tblTableData, with row 10 coming from Sum81. Row 13 is
        /// then row 4 minus rows 5 to 12. Finally, table 103 row 2 is filled from source row 18.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule5(string GrdType)
        {
            printtbldatasub(1, 101, 2, GrdType);
            printtbldatasub(2, 101, 3, GrdType);
            // Row 4 is the difference of rows 2 and 3. It must exist before row 13 subtracts the
            // deductions from it.
            kd.TableText(101, 4, 3, Convert.ToString( GetTxt(101, 2, 3) - GetTxt(101, 3, 3)));
            kd.TableText(101, 4, 4, Convert.ToString(GetTxt(101, 2, 4) - GetTxt(101, 3, 4)));
            kd.TableText(101, 4, 5, Convert.ToString(GetTxt(101, 4, 4) - GetTxt(101, 4, 3)));
            printtbldatasub(4, 101, 5, GrdType);
            printtbldatasub(5, 101, 6, GrdType);
            printtbldatasub(6, 101, 7, GrdType);
            printtbldatasub(7, 101, 8, GrdType);
            printtbldatasub(8, 101, 9, GrdType);
            // Row 10 is a combined total of source rows 9 to 14, so those rows are not mapped one
            // by one. It must run before row 13 is computed.
            Sum81("NetTurnoverofSalesLiableSchedule5");
            printtbldatasub(15, 101, 11, GrdType);
            printtbldatasub(16, 101, 12, GrdType);
            kd.TableText(101, 13, 3, Convert.ToString(GetTxt(101, 4, 3) - (GetTxt(101, 5, 3) + GetTxt(101, 6, 3) + GetTxt(101, 7, 3) + GetTxt(101, 8, 3) + GetTxt(101, 9, 3) + GetTxt(101, 10, 3) + GetTxt(101, 11, 3) + GetTxt(101, 12, 3))));
            kd.TableText(101, 13, 4, Convert.ToString(GetTxt(101, 4, 4) - (GetTxt(101, 5, 4) + GetTxt(101, 6, 4) + GetTxt(101, 7, 4) + GetTxt(101, 8, 4) + GetTxt(101, 9, 4) + GetTxt(101, 10, 4) + GetTxt(101, 11, 4) + GetTxt(101, 12, 4))));
            kd.TableText(101, 13, 5, Convert.ToString(GetTxt(101, 13, 4) - GetTxt(101, 13, 3)));
            printtbldatasub(18, 103, 2, GrdType);
        }

        /// <summary>
        /// Looks up tblTableData for the current code number, financial year, table ID and row ID.
        /// It writes cAmt1, cAmt2, and cAmt2 minus cAmt1 into columns 3, 4 and 5 of the given
        /// report row. Only the first returned row is used. When nothing matches, the cells keep
        /// their template contents, which val reads as zero if empty.
        /// </summary>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {

            DataTable dtbl = new DataTable();
            string selDataSql = "";

            dtbl = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + @"'", "tblTableData");
            if (dtbl.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dtbl.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dtbl.Rows[0]["cAmt2"].ToString());
                // The difference uses the stored column values directly, not the text just written
                // into the cells.
                selDataSql = (Convert.ToDouble(dtbl.Rows[0]["cAmt2"]) - Convert.ToDouble(dtbl.Rows[0]["cAmt1"])).ToString();
                kd.TableText(vTblid, vRowID, 5, selDataSql);
            }
        }

        /// <summary>
        /// Fills table 102 in three blocks with subtotals. Source rows 1 to 18 go to report rows 4
        /// to 21 (report row = source row + 3), with subtotal row 22. Source rows 20 to 22 go to
        /// rows 23 to 25, with subtotal row 26. Source rows 24 and 25 go to rows 27 and 28, with
        /// subtotal row 29. Row 30 adds the three subtotals.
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
            // The GetSum arguments are table, column, first row and last row, the same order
            // GetTxt uses. So this sums column 4 over rows 4 to 21.
            kd.TableText(102, 22, 4, Convert.ToString(kd.GetSum(102, 4, 4, 21)));
            kd.TableText(102, 22, 5, Convert.ToString(kd.GetSum(102, 5, 4, 21)));
            kd.TableText(102, 22, 6, Convert.ToString(kd.GetSum(102, 6, 4, 21)));
            kd.TableText(102, 22, 7, Convert.ToString(kd.GetSum(102, 7, 4, 21)));
            kd.TableText(102, 22, 8, Convert.ToString(kd.GetSum(102, 8, 4, 21)));

            PrintSubTableRatePayData(GrdType, 20, 23);
            PrintSubTableRatePayData(GrdType, 21, 24);
            PrintSubTableRatePayData(GrdType, 22, 25);
            kd.TableText(102, 26, 4, Convert.ToString(kd.GetSum(102, 4, 23, 25)));
            kd.TableText(102, 26, 5, Convert.ToString(kd.GetSum(102, 5, 23, 25)));
            kd.TableText(102, 26, 6, Convert.ToString(kd.GetSum(102, 6, 23, 25)));
            kd.TableText(102, 26, 7, Convert.ToString(kd.GetSum(102, 7, 23, 25)));
            kd.TableText(102, 26, 8, Convert.ToString(kd.GetSum(102, 8, 23, 25)));

            PrintSubTableRatePayData(GrdType, 24, 27);
            PrintSubTableRatePayData(GrdType, 25, 28);
            kd.TableText(102, 29, 4, Convert.ToString(kd.GetSum(102, 4, 27, 28)));
            kd.TableText(102, 29, 5, Convert.ToString(kd.GetSum(102, 5, 27, 28)));
            kd.TableText(102, 29, 6, Convert.ToString(kd.GetSum(102, 6, 27, 28)));
            kd.TableText(102, 29, 7, Convert.ToString(kd.GetSum(102, 7, 27, 28)));
            kd.TableText(102, 29, 8, Convert.ToString(kd.GetSum(102, 8, 27, 28)));
            // Column 4 goes through GetTxt, while columns 5 to 8 use single-row GetSum calls.
            // GetTxt wraps the same single-row GetSum, so apart from its val parse both add rows
            // 22, 26 and 29.
            kd.TableText(102, 30, 4, Convert.ToString(GetTxt(102, 22, 4) + GetTxt(102, 26, 4) + GetTxt(102, 29, 4)));
            kd.TableText(102, 30, 5, Convert.ToString(kd.GetSum(102, 5, 22, 22) + kd.GetSum(102, 5, 26, 26) + kd.GetSum(102, 5, 29, 29)));
            kd.TableText(102, 30, 6, Convert.ToString(kd.GetSum(102, 6, 22, 22) + kd.GetSum(102, 6, 26, 26) + kd.GetSum(102, 6, 29, 29)));
            kd.TableText(102, 30, 7, Convert.ToString(kd.GetSum(102, 7, 22, 22) + kd.GetSum(102, 7, 26, 26) + kd.GetSum(102, 7, 29, 29)));
            kd.TableText(102, 30, 8, Convert.ToString(kd.GetSum(102, 8, 22, 22) + kd.GetSum(102, 8, 26, 26) + kd.GetSum(102, 8, 29, 29)));
        }

        /// <summary>
        /// Writes table 101 row 10 as the combined cAmt1 and cAmt2 of source rows 9 to 14, with
        /// their difference in column 5. An aggregate query without GROUP BY returns one row, so
        /// the branch runs even when nothing matches. In that case IIF(ISNULL(...)) turns the
        /// missing sums into 0.
        /// </summary>
        private void Sum81(string GrdType)
        {
            DataTable dtbl = new DataTable();
            string selDataSql = "";
            dtbl = od.setDataSet("select IIF(ISNULL(Sum(cAmt1)),0,Sum(cAmt1)) as `A1`  ,IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) as `A2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID In ('9','10','11','12','13','14') ", "tblTableData");
            if (dtbl.Rows.Count != 0)
            {
                kd.TableText(101, 10, 3, dtbl.Rows[0]["A1"].ToString());
                kd.TableText(101, 10, 4, dtbl.Rows[0]["A2"].ToString());
                selDataSql = (Convert.ToDouble(dtbl.Rows[0]["A2"]) - Convert.ToDouble(dtbl.Rows[0]["A1"])).ToString();
                kd.TableText(101, 10, 5, selDataSql);
            }
        }

        /// <summary>
        /// Copies one tblTableTaxPayData row into table 102 at row vRptRowID. It writes cRate in
        /// column 3, cAmt1 to cAmt4 in columns 4 to 7, and cAmt4 minus cAmt2 in column 8. Nothing
        /// is written when no row matches.
        /// </summary>
        private void PrintSubTableRatePayData(string GrdType, int vRowID, int vRptRowID)
        {
            DataTable dtbl = new DataTable();
            string selDataSql = "";

            selDataSql = "select * from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vRowID + "'";
            dtbl = od.setDataSet(selDataSql, "tblTableTaxPayData");
            if (dtbl.Rows.Count > 0)
            {
                // For report rows in this list, the rate column keeps its template content. Every
                // other row gets cRate written.
                if (!(vRptRowID == 6 || vRptRowID == 8 || vRptRowID == 10 || vRptRowID == 16 || vRptRowID == 18 || vRptRowID == 20 || vRptRowID == 22 || vRptRowID == 23 || vRptRowID == 24 || vRptRowID == 25 || vRptRowID == 26 || vRptRowID == 27))
                    kd.TableText(102, vRptRowID, 3, dtbl.Rows[0]["cRate"].ToString()); //--cRate
                kd.TableText(102, vRptRowID, 4, dtbl.Rows[0]["cAmt1"].ToString()); //--cAmt1
                kd.TableText(102, vRptRowID, 5, dtbl.Rows[0]["cAmt2"].ToString()); //--cAmt2
                kd.TableText(102, vRptRowID, 6, dtbl.Rows[0]["cAmt3"].ToString()); //--cAmt3
                kd.TableText(102, vRptRowID, 7, dtbl.Rows[0]["cAmt4"].ToString()); //--cAmt4                
                kd.TableText(102, vRptRowID, 8, Convert.ToString( Convert.ToDouble( dtbl.Rows[0]["cAmt4"])-Convert.ToDouble(dtbl.Rows[0]["cAmt2"]))); //--Difference
            }
        }

        /// <summary>
        /// Lays out per-rate amounts in table vTblID. A 12.5 rate row goes in row 1, a 4.0 rate row
        /// in row 2, every other rate from row 3 down, and the totals for the table ID in the
        /// table's last row. vRowCnt counts rows written so far and decides when extra rows are
        /// inserted.
        /// </summary>
        private void PrintTaxPayableEligibleSale(string GrdType, int vTblID)
        {
            DataTable dtbl = new DataTable();
            string selDataSql = "";
            int vRowCnt = 0, i;

            selDataSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            dtbl = od.setDataSet(selDataSql, "tblTableData");
            if (dtbl.Rows.Count > 0)
            {
                // val keeps only the leading numeric part before formatting, so a stored rate of
                // 12.5 shows as "12.50%".
                kd.TableText(vTblID, 1, 2, val(Convert.ToString(dtbl.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 1, 3, Convert.ToString(dtbl.Rows[0]["camt1"]));
                kd.TableText(vTblID, 1, 4, Convert.ToString(dtbl.Rows[0]["camt2"]));
                kd.TableText(vTblID, 1, 5, Convert.ToString(dtbl.Rows[0]["camt3"]));
                kd.TableText(vTblID, 1, 6, Convert.ToString(dtbl.Rows[0]["camt4"]));
                kd.TableText(vTblID, 1, 7, Convert.ToString((Convert.ToDouble(dtbl.Rows[0]["camt4"]) - Convert.ToDouble(dtbl.Rows[0]["camt2"]))));
                vRowCnt++;
            }

            selDataSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.0";
            dtbl = od.setDataSet(selDataSql, "tblTableData");
            if (dtbl.Rows.Count > 0)
            {
                kd.TableText(vTblID, 2, 2, val(Convert.ToString(dtbl.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 2, 3, Convert.ToString(dtbl.Rows[0]["camt1"]));
                kd.TableText(vTblID, 2, 4, Convert.ToString(dtbl.Rows[0]["camt2"]));
                kd.TableText(vTblID, 2, 5, Convert.ToString(dtbl.Rows[0]["camt3"]));
                kd.TableText(vTblID, 2, 6, Convert.ToString(dtbl.Rows[0]["camt4"]));
                kd.TableText(vTblID, 2, 7, Convert.ToString((Convert.ToDouble(dtbl.Rows[0]["camt4"]) - Convert.ToDouble(dtbl.Rows[0]["camt2"]))));
                vRowCnt++;
            }

            // This query excludes the two fixed rates, so neither is printed a second time.
            selDataSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4  and cRate<>12.5";
            dtbl = od.setDataSet(selDataSql, "tblTableRateData");

            for (i = 0; i < dtbl.Rows.Count; i++)
            {
                // Rows are inserted only once two rows are already counted. Example with both
                // fixed rates and two other rates: vRowCnt is 2, so for i = 0 a row is added after
                // row 3 before row 3 is filled, and after row 4 for i = 1. With only one fixed
                // rate, the first other rate fills row 3 without an insert.
                if (vRowCnt >= 2)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTblID).Cells.GetItem((i + 3), 7).Start;
                    kd.ctl.Tables.GetItem(vTblID).Rows.Add(TableAddPosition.After, 1);
                }
                // Column 1 gets the serial number i + 3, which is also the report row.
                kd.TableText(vTblID, i + 3, 1, (i + 3).ToString());
                kd.TableText(vTblID, i + 3, 2, val(Convert.ToString(dtbl.Rows[i]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, i + 3, 3, Convert.ToString(dtbl.Rows[i]["camt1"]));
                kd.TableText(vTblID, i + 3, 4, Convert.ToString(dtbl.Rows[i]["camt2"]));
                kd.TableText(vTblID, i + 3, 5, Convert.ToString(dtbl.Rows[i]["camt3"]));
                kd.TableText(vTblID, i + 3, 6, Convert.ToString(dtbl.Rows[i]["camt4"]));
                kd.TableText(vTblID, i + 3, 7, Convert.ToString((Convert.ToDouble(dtbl.Rows[i]["camt4"]) - Convert.ToDouble(dtbl.Rows[i]["camt2"]))));
                vRowCnt++;
            }

            // The totals cover every rate stored for this table ID, not just the rows printed
            // above. Columns are read by position, except diff, which is named.
            selDataSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dtbl = od.setDataSet(selDataSql, "tblTableRateData");
            if (dtbl.Rows.Count > 0)
            {
                // Rows.Count is read after any insertions, so the totals go into whatever row is
                // now last.
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, Convert.ToString(dtbl.Rows[0][0]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, Convert.ToString(dtbl.Rows[0][1]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, Convert.ToString(dtbl.Rows[0][2]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, Convert.ToString(dtbl.Rows[0][3]));
                kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, Convert.ToString(dtbl.Rows[0]["diff"]));
                
            }
        }

        /// <summary>
        /// Copies one tblSchReduction row into columns 3 to 6 of the given report row, and writes
        /// cAmt4 minus cAmt2 in column 7. Nothing is written when no row matches.
        /// </summary>
        private void printtbldatasubNEW(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {

            DataTable dtbl = new DataTable();
            string selDataSql = "";

            dtbl = od.setDataSet("select cAmt1,cAmt2, cAmt3,cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + @"'", "tblSchReduction");
            if (dtbl.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dtbl.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dtbl.Rows[0]["cAmt2"].ToString());
                kd.TableText(vTblid, vRowID, 5, dtbl.Rows[0]["cAmt3"].ToString());
                kd.TableText(vTblid, vRowID, 6, dtbl.Rows[0]["cAmt4"].ToString());
                selDataSql = (Convert.ToDouble(dtbl.Rows[0]["cAmt4"]) - Convert.ToDouble(dtbl.Rows[0]["cAmt2"])).ToString();
                kd.TableText(vTblid, vRowID, 7, selDataSql);
            }
        }

        /// <summary>
        /// Reads one cell as a number by calling kd.GetSum with vRow as both the first and last
        /// row, then passing the result's text through val. The column comes before the row in that
        /// call.
        /// </summary>
        private double GetTxt(int Tblid, int vRow, int vCol)
        {
            return val(Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }

        /// <summary>
        /// Parses the leading run of digits, '-' and '.', ignoring everything from the first other
        /// character. Examples: "" gives 0, "1250.75" gives 1250.75, "12.5%" gives 12.5, "1,200"
        /// gives 1 because the comma stops the scan, and "abc" gives 0 since nothing was collected.
        /// </summary>
        private double val(string vstr)
        {
            if (vstr == "")
            {
                // Prefixing "0" makes an empty string parse as 0.
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string vstr1 = "";
                char[] d = vstr.ToCharArray();
                for (int vX = 0; vX <= vstr.Length - 1; vX++)
                {
                    if ((d[vX] < '0' || d[vX] > '9') && (d[vX] != '-') && (d[vX] != '.'))
                    {
                        if (vstr1 == "")
                            return Convert.ToDouble("0" + vstr1);
                        return Convert.ToDouble(vstr1);
                    }
                    else
                        vstr1 = vstr1 + vstr.Substring(vX, 1);
                }
                return Convert.ToDouble(vstr1);
            }
        }

        /// <summary>
        /// Writes the combined cAmt1 and cAmt2 of tblTableData rows 6 and 7 into columns 3 and 4,
        /// with their difference in column 5. The SUM query returns one row even when nothing
        /// matches; the sums are then DBNull and print as empty text.
        /// </summary>
        private void printtbldatasubNEW(int vTblid,  int vRowID, string GrdType)
        {

            DataTable dtbl = new DataTable();
            string selDataSql = "";

            dtbl = od.setDataSet("select SUM(cAmt1) as `cAmt1`,SUM(cAmt2) as `cAmt2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + @"' and cRowID IN('6','7')", "tblTableData");
            if (dtbl.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dtbl.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dtbl.Rows[0]["cAmt2"].ToString());
                selDataSql = ((Program.val (dtbl.Rows[0]["cAmt2"].ToString() )- (Program.val(dtbl.Rows[0]["cAmt1"].ToString() )))).ToString();
                kd.TableText(vTblid, vRowID, 5, selDataSql);
            }
        }
    }
}
