/*
 * Fills the Schedule 3 report template with amounts from the database, then writes totals and
 * differences worked out from the document's own table cells. PrintSch3 is the only public method.
 * It opens the template, calls each section method in a fixed order, and then either saves the
 * result as RTF into clsCommon.bd1Kd or shows it with a letterhead. Each section method either
 * copies one stored row into a document row (printtbldatasub, printtbldatasubNEW) or reads cells
 * back with GetTxt and writes sums and differences. Those reads see only what earlier calls wrote,
 * so the call order matters. Every query filters on clsCommon.vCodeNo and clsCommon.nFyear, and
 * ChkNegative turns selected negative results into 0.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KDKWord;
using TXTextControl;
namespace ValraNex
{
    /// <summary>
    /// Every private Print* method writes into the document that PrintSch3 opens through kd, and in
    /// this class they are called only from PrintSch3, after FileOpen.
    /// </summary>
    internal class ClsRptSch3
    {

        private clsDBConnection od = new clsDBConnection();
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Returns "0" when the text parses to a negative number and returns the original text
        /// otherwise, so a clamped cell never shows a negative figure. For example "-250" becomes
        /// "0", while "300" and "" pass through unchanged. Parsing uses the local val, so only the
        /// leading numeric part of the text counts.
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (val(vstr) < 0)
                return "0";
            else
                return vstr;
        }

        /// <summary>
        /// Builds the whole Schedule 3 report in one pass. When bReportFor704 is true the document
        /// is not shown: its RTF is added to clsCommon.bd1Kd and the control is emptied. When it is
        /// false the letterhead is added and the document is displayed.
        /// </summary>
        public void PrintSch3(bool bReportFor704)
        {

            kd.SetReg(clsCommon.IsRegister.ToString());
            if (bReportFor704)
            {
                // Lets pending Windows messages run so the window keeps responding while the
                // report is built in 704 mode.
                Application.DoEvents();
            }
            // Opens the template from the Reports folder beside the executable; the table numbers
            // 100 to 115 used below index tables in this opened document.
            kd.FileOpen(Application.StartupPath + "\\Reports\\NewSchedule3.BRAVETIX");

            if (bReportFor704)
            {
                Application.DoEvents();
            }
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // Sum81 must run before the next call, because PrintNetTurnoverofSalesLiableSchedule3
            // reads table 100 row 15, which Sum81 writes, when it computes row 21.
            Sum81("NetTurnoverofSalesLiableSchedule3");
            PrintNetTurnoverofSalesLiableSchedule3("NetTurnoverofSalesLiableSchedule3");

            PrintNTComputation("NTCompositionSch3");
            PrintComputationofNetTurnover96G("ComputationofNetTurnover96G");
            PrintComputationofNetTurnover96F("ComputationofNetTurnover96F");

            PrintTaxPayableSchedule3("TaxPayableSchedule3");

            PrintTurnoverofPurchaseSchedule3("TurnoverofPurchaseSchedule3");
            PrintPurchasesEligible("Annex4Sch3");
            // PrintReducation fills table 110, which PrintComputationOfTaxPayableSchedule3 reads
            // for table 113 row 1, so these two calls must stay in this order.
            PrintReducation("cReductionSch3");
            PrintComputationOfTaxPayableSchedule3("ComputationOfTaxPayableSchedule3");
            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            if (bReportFor704)
            {
                // Content is saved only when the control has text. A page break is added, the text
                // is saved as RTF into clsCommon.bdKd and appended to clsCommon.bd1Kd, and bdKd is
                // reset so the next save starts from an empty string.
                if (kd.ctl.Text != "")
                {
                    kd.AddPageBreak();
                    kd.ctl.Save(out clsCommon.bdKd, StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    Application.DoEvents();
                }
                // In 704 mode the control is cleared whether or not anything was saved, so the
                // next content starts from an empty document.
                kd.ctl.Text = "";

                //'Create a footer
                kd.SetPageNo(HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
            }
            else
            {
                kd.SetPageNo(HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                // The letterhead header is set only on the branch that displays the document, not
                // when the text goes into bd1Kd.
                FrmLetterHeadMaster objHM = new FrmLetterHeadMaster();
                objHM.SetHeader(kd);
                kd.ShowWord();
            }
        }

        /// <summary>
        /// Fills tables 113, 114 and 115. Table 113 starts from the table 110 net figures, table
        /// 114 gathers values from the helper classes and stored rows, and table 115 compares the
        /// two totals. Each total reads cells written earlier in this method, or by PrintReducation
        /// for table 110, so statements can't be reordered freely.
        /// </summary>
        private void PrintComputationOfTaxPayableSchedule3(string GrdType)
        {
            ClsPrintSchCommon p1 = new ClsPrintSchCommon();
            ClsNewFunctionForSch3 clsSch = new ClsNewFunctionForSch3();

            double p1a = 0;
            double p2a = 0;

            p1.NetTaxPayable4Aa(ref p1a, ref p2a, "Schedule3");

            // Row 1 takes the table 110 net (row 1 minus rows 2 to 4) of column 4 into column 3
            // and of column 6 into column 4; these are the same figures PrintReducation puts in
            // row 5. Column 5 is then this row's column 4 minus column 3. Example: table 110
            // column 4 rows 1 to 4 of 1000, 100, 50 and 0 give 850.
            kd.TableText(113, 1, 3, System.Convert.ToString(GetTxt(110, 1, 4) - (GetTxt(110, 2, 4) + GetTxt(110, 3, 4) + GetTxt(110, 4, 4))));
            kd.TableText(113, 1, 4, System.Convert.ToString(GetTxt(110, 1, 6) - (GetTxt(110, 2, 6) + GetTxt(110, 3, 6) + GetTxt(110, 4, 6))));
            kd.TableText(113, 1, 5, System.Convert.ToString(Program.val(kd.GetSum(113, 4, 1, 1).ToString()) - Program.val(kd.GetSum(113, 3, 1, 1).ToString())));

            printtbldatasub(2, 113, 2, GrdType);
            printtbldatasub(3, 113, 3, GrdType);
            printtbldatasub(4, 113, 4, GrdType);
            printtbldatasub(5, 113, 5, GrdType);
            printtbldatasub(6, 113, 6, GrdType);
            printtbldatasub(7, 113, 7, GrdType);

            // Row 8 totals rows 1 to 7 for columns 3 and 4, and its column 5 is column 4 minus
            // column 3 of that total. A cell left blank because no record matched reads as 0
            // through GetTxt.
            kd.TableText(113, 8, 3, System.Convert.ToString(GetTxt(113, 3, 3) + GetTxt(113, 4, 3) + GetTxt(113, 5, 3) + GetTxt(113, 6, 3) + GetTxt(113, 7, 3) + GetTxt(113, 1, 3) + GetTxt(113, 2, 3)));
            kd.TableText(113, 8, 4, System.Convert.ToString(GetTxt(113, 3, 4) + GetTxt(113, 4, 4) + GetTxt(113, 5, 4) + GetTxt(113, 6, 4) + GetTxt(113, 7, 4) + GetTxt(113, 1, 4) + GetTxt(113, 2, 4)));
            kd.TableText(113, 8, 5, System.Convert.ToString(GetTxt(113, 8, 4) - GetTxt(113, 8, 3)));

            // PointP1value fills p1a and p2a for table 114 row 2; column 5 is p2a minus p1a.
            p1.PointP1value("TaxPayableSchedule3", ref p1a, ref p2a);
            kd.TableText(114, 2, 3, System.Convert.ToString(p1a));
            kd.TableText(114, 2, 4, System.Convert.ToString(p2a));
            kd.TableText(114, 2, 5, System.Convert.ToString(p2a - p1a));

            // Stored rows 20, 21, 22 and 27 map to document rows 3 to 6. The IDs are not
            // consecutive, so check both numbers when editing this mapping.
            printtbldatasub(20, 114, 3, GrdType);
            printtbldatasub(21, 114, 4, GrdType);
            printtbldatasub(22, 114, 5, GrdType);
            printtbldatasub(27, 114, 6, GrdType);

            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            double p1as = 0;
            double p2as = 0;

            double p1asa = 0;
            double p2asa = 0;

            clsObj.PointP1value("TaxPayableSchedule3", ref p1as, ref p2as);
            clsObj.ValueFromTblTableData("7", "NetTurnoverofSalesLiableSchedule3", ref p1asa, ref p2asa);
            // Row 7 shows the same clamped SumlastYearTax result in both amount columns, so the
            // column 5 difference computed next works out to 0.
            kd.TableText(114, 7, 3, ChkNegative(System.Convert.ToString(Program.val(clsSch.SumlastYearTax().ToString()))));
            kd.TableText(114, 7, 4, ChkNegative(System.Convert.ToString(Program.val(clsSch.SumlastYearTax().ToString()))));

            // Reads row 7 amount columns 4 and 3 of table 114, as elsewhere in this table.
            kd.TableText(114, 7, 5, System.Convert.ToString(val(System.Convert.ToString(GetTxt(114, 7, 4))) - val(System.Convert.ToString(GetTxt(114, 7, 3)))));

            printtbldatasub(24, 114, 8, GrdType);

            // Row 9 sums rows 2 to 8 for each amount column and is clamped to 0 if negative.
            // Column 5 is then computed from the clamped values.
            kd.TableText(114, 9, 3, ChkNegative(System.Convert.ToString(GetTxt(114, 7, 3) + GetTxt(114, 2, 3) + GetTxt(114, 3, 3) + GetTxt(114, 4, 3) + GetTxt(114, 5, 3) + GetTxt(114, 6, 3) + GetTxt(114, 8, 3))));
            kd.TableText(114, 9, 4, ChkNegative(System.Convert.ToString(GetTxt(114, 7, 4) + GetTxt(114, 2, 4) + GetTxt(114, 3, 4) + GetTxt(114, 4, 4) + GetTxt(114, 5, 4) + GetTxt(114, 6, 4) + GetTxt(114, 8, 4))));
            kd.TableText(114, 9, 5, System.Convert.ToString(GetTxt(114, 9, 4) - GetTxt(114, 9, 3)));

            // Table 115 row 1 copies the table 114 total (row 9), and row 2 copies the table 113
            // total (row 8).
            kd.TableText(115, 1, 3, System.Convert.ToString(GetTxt(114, 9, 3)));
            kd.TableText(115, 1, 4, System.Convert.ToString(GetTxt(114, 9, 4)));
            kd.TableText(115, 1, 5, System.Convert.ToString(GetTxt(114, 9, 5)));

            kd.TableText(115, 2, 3, System.Convert.ToString(GetTxt(113, 8, 3)));
            kd.TableText(115, 2, 4, System.Convert.ToString(GetTxt(113, 8, 4)));
            kd.TableText(115, 2, 5, System.Convert.ToString(GetTxt(113, 8, 5)));

            // Rows 3 and 4 split the gap between rows 1 and 2 by its sign. Row 3 holds row 1 minus
            // row 2 and row 4 holds row 2 minus row 1, each clamped to 0, so in each column at
            // most one of them is non-zero. Example: row 1 = 5000 and row 2 = 3000 give row 3 =
            // 2000 and row 4 = 0; equal rows give 0 in both.
            kd.TableText(115, 3, 3, ChkNegative(System.Convert.ToString(GetTxt(115, 1, 3) - GetTxt(115, 2, 3))));
            kd.TableText(115, 3, 4, ChkNegative(System.Convert.ToString(GetTxt(115, 1, 4) - GetTxt(115, 2, 4))));
            kd.TableText(115, 3, 5, System.Convert.ToString(GetTxt(115, 3, 4) - GetTxt(115, 3, 3)));

            kd.TableText(115, 4, 3, ChkNegative(System.Convert.ToString(GetTxt(115, 2, 3) - GetTxt(115, 1, 3))));
            kd.TableText(115, 4, 4, ChkNegative(System.Convert.ToString(GetTxt(115, 2, 4) - GetTxt(115, 1, 4))));
            kd.TableText(115, 4, 5, System.Convert.ToString(GetTxt(115, 4, 4) - GetTxt(115, 4, 3)));
        }

        /// <summary>
        /// Fills table 107 from stored rows of this table ID, then derives row 4 and the net row 16
        /// from the cells.
        /// </summary>
        private void PrintTurnoverofPurchaseSchedule3(string GrdType)
        {
            printtbldatasub(1, 107, 2, GrdType);
            printtbldatasub(2, 107, 3, GrdType);
            // Row 4 is row 2 minus row 3, clamped to 0. For example 1000 minus 1500 gives -500,
            // which prints as 0.
            kd.TableText(107, 4, 3, ChkNegative(System.Convert.ToString(GetTxt(107, 2, 3) - GetTxt(107, 3, 3))));
            kd.TableText(107, 4, 4, ChkNegative(System.Convert.ToString(GetTxt(107, 2, 4) - GetTxt(107, 3, 4))));
            kd.TableText(107, 4, 5, System.Convert.ToString(GetTxt(107, 4, 4) - GetTxt(107, 4, 3)));

            printtbldatasub(4, 107, 5, GrdType);
            printtbldatasub(5, 107, 6, GrdType);
            printtbldatasub(6, 107, 7, GrdType);
            printtbldatasub(7, 107, 8, GrdType);
            printtbldatasub(8, 107, 9, GrdType);
            printtbldatasub(9, 107, 10, GrdType);
            printtbldatasub(10, 107, 11, GrdType);

            // Stored row 14 goes to document row 12 and stored row 11 to row 13, out of numeric
            // order.
            printtbldatasub(14, 107, 12, GrdType);
            printtbldatasub(11, 107, 13, GrdType);
            // For financial years after 2010 the row 13 description in column 2 is replaced with
            // this longer wording; earlier years keep the template text.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(107, 13, 2, System.Convert.ToString("Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 but not covered under section 8(1)."));
            }

            printtbldatasub(12, 107, 14, GrdType);
            printtbldatasub(13, 107, 15, GrdType);

            // Row 16 is row 4 minus the sum of rows 5 to 15 for each amount column. It is not
            // clamped, so it can print a negative value.
            kd.TableText(107, 16, 3, System.Convert.ToString(GetTxt(107, 4, 3) - (GetTxt(107, 5, 3) + GetTxt(107, 6, 3) + GetTxt(107, 7, 3) + GetTxt(107, 8, 3) + GetTxt(107, 9, 3) + GetTxt(107, 10, 3) + GetTxt(107, 11, 3) + GetTxt(107, 12, 3) + GetTxt(107, 13, 3) + GetTxt(107, 14, 3) + GetTxt(107, 15, 3))));
            kd.TableText(107, 16, 4, System.Convert.ToString(GetTxt(107, 4, 4) - (GetTxt(107, 5, 4) + GetTxt(107, 6, 4) + GetTxt(107, 7, 4) + GetTxt(107, 8, 4) + GetTxt(107, 9, 4) + GetTxt(107, 10, 4) + GetTxt(107, 11, 4) + GetTxt(107, 12, 4) + GetTxt(107, 13, 4) + GetTxt(107, 14, 4) + GetTxt(107, 15, 4))));
            kd.TableText(107, 16, 5, System.Convert.ToString(GetTxt(107, 16, 4) - GetTxt(107, 16, 3)));
        }

        /// <summary>
        /// Fills table 104 with one row per tax rate. Rows 1 to 3 are fixed for 12.50, 8.00 and 4
        /// percent, records with any other rate get inserted rows, and the last row gets totals
        /// across all rates. Only the first matching record is used for each fixed rate; if none
        /// exists, that row keeps its template text.
        /// </summary>
        private void PrintTaxPayableSchedule3(string GrdType)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            int i = 0; int k = 0;
            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.50";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(104, 1, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(104, 1, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(104, 1, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(104, 1, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(104, 1, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                // Columns 3 to 6 show camt1 to camt4 as stored, and column 7 is camt4 minus camt2
                // of the same record.
                kd.TableText(104, 1, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }

            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8.00";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(104, 2, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(104, 2, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(104, 2, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(104, 2, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(104, 2, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(104, 2, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }
            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(104, 3, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(104, 3, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(104, 3, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(104, 3, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(104, 3, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(104, 3, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }
            // The remaining records, whatever their rate, each get their own row below row 3.
            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>12.5 and cRate<>8 and cRate<>4";
            dt = od.setDataSet(strsql, "tblTableRateData");
            // k starts at 4 and only grows, so the branch runs for every record and each record
            // gets its own inserted row.
            k = 4;
            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (k >= 4)
                {
                    // The selection is placed at row i+3, column 4, and one row is added after it,
                    // so record i lands in row i+4. The first extra rate goes in row 4, the second
                    // in row 5, and so on, and each insertion pushes the totals row down.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(i + 3, 4).Start;
                    kd.ctl.Tables.GetItem(104).Rows.Add(TableAddPosition.After, 1);
                }
                // Column 1 gets a letter label from character code 64 plus the row number: row 4
                // gives 'D' and row 5 gives 'E'.
                kd.TableText(104, i + 4, 1, ((char)(64 + i + 4)).ToString());
                kd.TableText(104, i + 4, 2, System.Convert.ToString(dt.Rows[i]["cRate"]) + "%");
                kd.TableText(104, i + 4, 3, System.Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(104, i + 4, 4, System.Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(104, i + 4, 5, System.Convert.ToString(dt.Rows[i]["camt3"]));
                kd.TableText(104, i + 4, 6, System.Convert.ToString(dt.Rows[i]["camt4"]));
                kd.TableText(104, i + 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[i]["camt4"]) - System.Convert.ToDouble(dt.Rows[i]["camt2"])));

                k = k + 1;
            }

            // The totals query sums over every rate for this table ID, fixed and extra alike. The
            // row index comes from Rows.Count, so the totals land in whatever row is last after
            // the insertions.
            strsql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(strsql, "tblTableRateData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
            }
        }

        /// <summary>
        /// Fills table 101: row 3 from ValueFromTblTableData item 22, seven rows from stored data,
        /// and rows 8, 16 and 17 as derived totals.
        /// </summary>
        private void PrintNTComputation(string GrdType)
        {

            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            double p1a = 0;
            double p2a = 0;
            clsObj.ValueFromTblTableData(22.ToString(), "NetTurnoverofSalesLiableSchedule3", ref p1a, ref p2a);

            // p1a goes to column 3 and p2a to column 4, and column 5 is p2a minus p1a.
            kd.TableText(101, 3, 4, System.Convert.ToString(p2a));
            kd.TableText(101, 3, 3, System.Convert.ToString(p1a));
            kd.TableText(101, 3, 5, System.Convert.ToString(p2a - p1a));

            printtbldatasub(5, 101, 5, GrdType);
            printtbldatasub(6, 101, 6, GrdType);
            printtbldatasub(7, 101, 7, GrdType);
            printtbldatasub(8, 101, 10, GrdType);
            printtbldatasub(9, 101, 12, GrdType);
            printtbldatasub(10, 101, 14, GrdType);
            printtbldatasub(11, 101, 15, GrdType);

            // Row 8 is row 5 minus rows 6 and 7 for each amount column; for this row, column 5 is
            // column 3 minus column 4.
            kd.TableText(101, 8, 3, System.Convert.ToString(GetTxt(101, 5, 3) - (GetTxt(101, 6, 3) + GetTxt(101, 7, 3))));
            kd.TableText(101, 8, 4, System.Convert.ToString(GetTxt(101, 5, 4) - (GetTxt(101, 6, 4) + GetTxt(101, 7, 4))));
            kd.TableText(101, 8, 5, System.Convert.ToString(GetTxt(101, 8, 3) - GetTxt(101, 8, 4)));

            // Row 16 is row 14 minus row 15, and row 17 is rows 8, 10, 12 and 16 added together;
            // both are clamped to 0. Row 17 reads row 16 after clamping, so a negative row 16 adds
            // 0.
            kd.TableText(101, 16, 3, ChkNegative(System.Convert.ToString(GetTxt(101, 14, 3) - GetTxt(101, 15, 3))));
            kd.TableText(101, 16, 4, ChkNegative(System.Convert.ToString(GetTxt(101, 14, 4) - GetTxt(101, 15, 4))));
            kd.TableText(101, 16, 5, System.Convert.ToString(GetTxt(101, 16, 3) - GetTxt(101, 16, 4)));

            kd.TableText(101, 17, 3, ChkNegative(System.Convert.ToString(GetTxt(101, 8, 3) + GetTxt(101, 10, 3) + GetTxt(101, 12, 3) + GetTxt(101, 16, 3))));
            kd.TableText(101, 17, 4, ChkNegative(System.Convert.ToString(GetTxt(101, 8, 4) + GetTxt(101, 10, 4) + GetTxt(101, 12, 4) + GetTxt(101, 16, 4))));
            kd.TableText(101, 17, 5, System.Convert.ToString(GetTxt(101, 17, 4) - GetTxt(101, 17, 3)));
        }

        /// <summary>
        /// Fills table 102: row 1 from item 5, rows 2 to 4 from stored rows 2 to 4, and row 5 as
        /// row 1 minus rows 2 to 4, unclamped. Example: 900 minus (100 + 200 + 0) gives 600.
        /// </summary>
        private void PrintComputationofNetTurnover96G(string GrdType)
        {

            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            double p1a = 0;
            double p2a = 0;
            clsObj.ValueFromTblTableData(5.ToString(), "NetTurnoverofSalesLiableSchedule3", ref p1a, ref p2a);

            kd.TableText(102, 1, 4, System.Convert.ToString(p2a));
            kd.TableText(102, 1, 3, System.Convert.ToString(p1a));
            kd.TableText(102, 1, 5, System.Convert.ToString(p2a - p1a));

            printtbldatasub(2, 102, 2, GrdType);
            printtbldatasub(3, 102, 3, GrdType);
            printtbldatasub(4, 102, 4, GrdType);
            kd.TableText(102, 5, 3, System.Convert.ToString(GetTxt(102, 1, 3) - (GetTxt(102, 2, 3) + GetTxt(102, 3, 3) + GetTxt(102, 4, 3))));
            kd.TableText(102, 5, 4, System.Convert.ToString(GetTxt(102, 1, 4) - (GetTxt(102, 2, 4) + GetTxt(102, 3, 4) + GetTxt(102, 4, 4))));
            kd.TableText(102, 5, 5, System.Convert.ToString(GetTxt(102, 5, 4) - GetTxt(102, 5, 3)));
        }

        /// <summary>
        /// Fills table 103: row 2 from item 6, row 3 from stored row 2, and row 4 as row 2 minus
        /// row 3, clamped to 0.
        /// </summary>
        private void PrintComputationofNetTurnover96F(string GrdType)
        {
            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            double p1a = 0;
            double p2a = 0;
            clsObj.ValueFromTblTableData(6.ToString(), "NetTurnoverofSalesLiableSchedule3", ref p1a, ref p2a);

            kd.TableText(103, 2, 4, System.Convert.ToString(p2a));
            kd.TableText(103, 2, 3, System.Convert.ToString(p1a));
            kd.TableText(103, 2, 5, System.Convert.ToString(p2a - p1a));
            printtbldatasub(2, 103, 3, GrdType);
            kd.TableText(103, 4, 3, ChkNegative(System.Convert.ToString(GetTxt(103, 2, 3) - GetTxt(103, 3, 3))));
            kd.TableText(103, 4, 4, ChkNegative(System.Convert.ToString(GetTxt(103, 2, 4) - GetTxt(103, 3, 4))));
            kd.TableText(103, 4, 5, System.Convert.ToString(GetTxt(103, 4, 4) - GetTxt(103, 4, 3)));
        }

        /// <summary>
        /// Sums cAmt1 and cAmt2 over stored rows 10 to 17 of the sales table into table 100 row 15.
        /// IIF(ISNULL(...)) yields 0 instead of NULL when no rows match. An aggregate query still
        /// returns one row in that case, so the row is written with zeros rather than skipped.
        /// </summary>
        private void Sum81(string GrdType)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            string strKV = "";
            strsql = "select IIF(ISNULL(Sum(cAmt1)),0,Sum(cAmt1)) as `A1`  ,IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) as `A2` " +
                     "from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                   " and cTableID='" + GrdType + "' " +
                   "and cRowID In ('10','11','12','13','14','15','16','17') ";

            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(100, 15, 3, dt.Rows[0]["A1"].ToString());
                kd.TableText(100, 15, 4, dt.Rows[0]["A2"].ToString());
                // Column 5 is A2 minus A1, the same direction printtbldatasub uses.
                strKV = (Convert.ToDouble(dt.Rows[0]["A2"]) - Convert.ToDouble(dt.Rows[0]["A1"])).ToString();
                kd.TableText(100, 15, 5, strKV);
            }
        }

        /// <summary>
        /// Fills table 100 from top to bottom. Each derived row subtracts rows written just before
        /// it, so the stored-row calls must come before the arithmetic that reads them. Row 15 is
        /// not filled here; it comes from Sum81, which PrintSch3 runs first.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule3(string GrdType)
        {
            ClsNewFunctionForSch3 clsSch = new ClsNewFunctionForSch3();

            printtbldatasub(1, 100, 3, GrdType);
            printtbldatasub(2, 100, 4, GrdType);

            // Row 5 is row 3 minus row 4, and row 7 is row 5 minus row 6, for each amount column.
            // Column 5 of these rows is column 3 minus column 4.
            kd.TableText(100, 5, 3, System.Convert.ToString(GetTxt(100, 3, 3) - GetTxt(100, 4, 3)));
            kd.TableText(100, 5, 4, System.Convert.ToString(GetTxt(100, 3, 4) - GetTxt(100, 4, 4)));
            kd.TableText(100, 5, 5, System.Convert.ToString(GetTxt(100, 5, 3) - GetTxt(100, 5, 4)));
            printtbldatasub(3, 100, 6, GrdType);
            kd.TableText(100, 7, 3, System.Convert.ToString(GetTxt(100, 5, 3) - GetTxt(100, 6, 3)));
            kd.TableText(100, 7, 4, System.Convert.ToString(GetTxt(100, 5, 4) - GetTxt(100, 6, 4)));
            kd.TableText(100, 7, 5, System.Convert.ToString(GetTxt(100, 7, 3) - GetTxt(100, 7, 4)));

            // Stored row 22 fills document row 8, ahead of stored rows 5 and 6, which fill rows 9
            // and 10.
            printtbldatasub(22, 100, 8, GrdType);
            printtbldatasub(5, 100, 9, GrdType);
            printtbldatasub(6, 100, 10, GrdType);
            kd.TableText(100, 11, 3, System.Convert.ToString(GetTxt(100, 7, 3) - (GetTxt(100, 8, 3) + GetTxt(100, 9, 3) + GetTxt(100, 10, 3))));
            kd.TableText(100, 11, 4, System.Convert.ToString(GetTxt(100, 7, 4) - (GetTxt(100, 8, 4) + GetTxt(100, 9, 4) + GetTxt(100, 10, 4))));
            kd.TableText(100, 11, 5, System.Convert.ToString(GetTxt(100, 11, 3) - GetTxt(100, 11, 4)));

            printtbldatasub(7, 100, 12, GrdType);
            printtbldatasub(8, 100, 13, GrdType);
            printtbldatasub(9, 100, 14, GrdType);
            printtbldatasub(18, 100, 16, GrdType);
            printtbldatasub(19, 100, 17, GrdType);
            printtbldatasub(20, 100, 18, GrdType);
            printtbldatasub(23, 100, 19, GrdType);
            printtbldatasub(21, 100, 20, GrdType);
            // Row 21 is row 11 minus rows 12 to 20, which includes the Sum81 figure in row 15.
            kd.TableText(100, 21, 3, System.Convert.ToString(GetTxt(100, 11, 3) - (GetTxt(100, 12, 3) + GetTxt(100, 13, 3) + GetTxt(100, 14, 3) + GetTxt(100, 15, 3) + GetTxt(100, 16, 3) + GetTxt(100, 17, 3) + GetTxt(100, 18, 3) + GetTxt(100, 19, 3) + GetTxt(100, 20, 3))));
            kd.TableText(100, 21, 4, System.Convert.ToString(GetTxt(100, 11, 4) - (GetTxt(100, 12, 4) + GetTxt(100, 13, 4) + GetTxt(100, 14, 4) + GetTxt(100, 15, 4) + GetTxt(100, 16, 4) + GetTxt(100, 17, 4) + GetTxt(100, 18, 4) + GetTxt(100, 19, 4) + GetTxt(100, 20, 4))));
            kd.TableText(100, 21, 5, System.Convert.ToString(GetTxt(100, 21, 3) - GetTxt(100, 21, 4)));

            ClsPrintSchCommon clsObj = new ClsPrintSchCommon();
            double p1a = 0;
            double p2a = 0;

            double p1sa = 0;
            double p2sa = 0;

            clsObj.PointP1value("TaxPayableSchedule3", ref p1a, ref p2a);
            clsObj.ValueFromTblTableData(7.ToString(), "NetTurnoverofSalesLiableSchedule3", ref p1sa, ref p2sa);
            kd.TableText(106, 2, 1, ChkNegative(System.Convert.ToString(p1sa - p1a)));
            kd.TableText(106, 2, 2, ChkNegative(System.Convert.ToString(p2sa - p2a)));

            // Columns 1 and 2 of table 106 row 2 take the clamped SumlastYearTax result, the same
            // figure table 114 row 7 shows later. Column 3 is column 2 minus column 1.
            kd.TableText(106, 2, 1, ChkNegative(Program.val(clsSch.SumlastYearTax().ToString()).ToString()));
            kd.TableText(106, 2, 2, ChkNegative(Program.val(clsSch.SumlastYearTax().ToString()).ToString()));

            kd.TableText(106, 2, 3, System.Convert.ToString(val(System.Convert.ToString(GetTxt(106, 2, 2))) - val(System.Convert.ToString(GetTxt(106, 2, 1)))));
        }

        /// <summary>
        /// Same steps as PrintTaxPayableSchedule3, applied to table 108. It writes fixed rows for
        /// 12.50, 8.00 and 4 percent, inserts rows for other rates starting at row 4, and puts the
        /// totals in the last row.
        /// </summary>
        private void PrintPurchasesEligible(string GrdType)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            int i = 0; int k = 0;
            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.50";
            dt = od.setDataSet(strsql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(108, 1, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(108, 1, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(108, 1, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(108, 1, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(108, 1, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(108, 1, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }

            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8.00";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(108, 2, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(108, 2, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(108, 2, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(108, 2, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(108, 2, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(108, 2, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }

            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(108, 3, 2, System.Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(108, 3, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(108, 3, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(108, 3, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(108, 3, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(108, 3, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));

                k = k + 1;
            }

            strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>12.5 and cRate<>8 and cRate<>4";
            dt = od.setDataSet(strsql, "tblTableRateData");
            // k starts at 3 and only grows, so every extra record gets an inserted row, as in
            // table 104.
            k = 3;
            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (k >= 3)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(i + 3, 4).Start;
                    kd.ctl.Tables.GetItem(108).Rows.Add(TableAddPosition.After, 1);
                }
                kd.TableText(108, i + 4, 1, ((char)(64 + i + 4)).ToString());
                kd.TableText(108, i + 4, 2, System.Convert.ToString(dt.Rows[i]["cRate"]) + "%");
                kd.TableText(108, i + 4, 3, System.Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(108, i + 4, 4, System.Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(108, i + 4, 5, System.Convert.ToString(dt.Rows[i]["camt3"]));
                kd.TableText(108, i + 4, 6, System.Convert.ToString(dt.Rows[i]["camt4"]));
                kd.TableText(108, i + 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[i]["camt4"]) - System.Convert.ToDouble(dt.Rows[i]["camt2"])));

                k = k + 1;
            }
            strsql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'"; dt = od.setDataSet(strsql, "tblTableRateData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
            }
        }

        /// <summary>
        /// Copies stored rows 1 to 4 of the reduction data into table 110 rows 1 to 4, four amounts
        /// each. Row 5 is then row 1 minus rows 2 to 4 for columns 3 to 6, unclamped. Table 113 row
        /// 1 later recomputes the column 4 and column 6 nets from these cells.
        /// </summary>
        private void PrintReducation(string GrdType)
        {
            printtbldatasubNEW(1, 110, 1, GrdType);
            printtbldatasubNEW(2, 110, 2, GrdType);
            printtbldatasubNEW(3, 110, 3, GrdType);
            printtbldatasubNEW(4, 110, 4, GrdType);
            kd.TableText(110, 5, 3, System.Convert.ToString(GetTxt(110, 1, 3) - (GetTxt(110, 2, 3) + GetTxt(110, 3, 3) + GetTxt(110, 4, 3))));
            kd.TableText(110, 5, 4, System.Convert.ToString(GetTxt(110, 1, 4) - (GetTxt(110, 2, 4) + GetTxt(110, 3, 4) + GetTxt(110, 4, 4))));
            kd.TableText(110, 5, 5, System.Convert.ToString(GetTxt(110, 1, 5) - (GetTxt(110, 2, 5) + GetTxt(110, 3, 5) + GetTxt(110, 4, 5))));
            kd.TableText(110, 5, 6, System.Convert.ToString(GetTxt(110, 1, 6) - (GetTxt(110, 2, 6) + GetTxt(110, 3, 6) + GetTxt(110, 4, 6))));

            // Column 7 of the net row is column 6 minus column 4, matching the camt4 minus camt2
            // rule in printtbldatasubNEW.
            kd.TableText(110, 5, 7, System.Convert.ToString(GetTxt(110, 5, 6) - GetTxt(110, 5, 4)));
        }

        /// <summary>
        /// Copies the stored row whose cRowID equals vTblRowid into document row vRowID of table
        /// vTblid. cAmt1 goes to column 3, cAmt2 to column 4, and cAmt2 minus cAmt1 to column 5. If
        /// no record matches, nothing is written and the cells keep their template text; a blank
        /// cell later reads as 0 through GetTxt. Example: cAmt1 = 400 and cAmt2 = 550 write 400,
        /// 550 and 150.
        /// </summary>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            string strKV = "";
            strsql = "select cAmt1,cAmt2 from tblTableData where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear= " + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
            dt = od.setDataSet(strsql, "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                strKV = (Convert.ToDouble(dt.Rows[0]["cAmt2"]) - Convert.ToDouble(dt.Rows[0]["cAmt1"])).ToString();
                kd.TableText(vTblid, vRowID, 5, strKV);
            }
        }
        /// <summary>
        /// Works like printtbldatasub, but reads four amounts from tblSchReduction into columns 3
        /// to 6 and writes cAmt4 minus cAmt2 into column 7. Only the first matching record is used.
        /// </summary>
        private void printtbldatasubNEW(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            string strKV = "";
            strsql = "select cAmt1,cAmt2, cAmt3,cAmt4 from tblSchReduction where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear= " + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
            dt = od.setDataSet(strsql, "tblSchReduction");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                kd.TableText(vTblid, vRowID, 5, dt.Rows[0]["cAmt3"].ToString());
                kd.TableText(vTblid, vRowID, 6, dt.Rows[0]["cAmt4"].ToString());
                strKV = (Convert.ToDouble(dt.Rows[0]["cAmt4"]) - Convert.ToDouble(dt.Rows[0]["cAmt2"])).ToString();
                kd.TableText(vTblid, vRowID, 7, strKV);
            }
        }

        /// <summary>
        /// Reads a cell back as a number. GetSum is given the column before the row and the row
        /// twice, so callers pass (table, row, column) in the same order as TableText. The result
        /// goes through val, so blank or non-numeric text gives 0.
        /// </summary>
        private double GetTxt(int Tblid, int vRow, int vCol)
        {
            return val(System.Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }
        
        private double val(string vstr)
        {
            if (vstr == "")
            {
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string s = "";
                char[] ca = new char[vstr.Length - 1 + 1];
                ca = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    // The first character outside the allowed set ends parsing. If nothing has
                    // been kept yet, "0" plus the empty s parses as 0.
                    if ((ca[i] < '0' || ca[i] > '9') && ca[i] != '-' && ca[i] != '.')
                    {
                        if (s == "")
                        {
                            return Convert.ToDouble("0" + s);
                        }
                        else
                        {
                            return Convert.ToDouble(s);
                        }
                    }
                    else
                    {
                        s = s + vstr.Substring(i, 1);
                    }
                }
                return Convert.ToDouble(s);
            }
        }
    }
}
