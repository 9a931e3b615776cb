/*
 * Builds the summary report for the current client in a KDKWord control and then shows it. The
 * report opens with a centred title and the client's name, address and TIN from tblClientMaster.
 * In period-wise mode, each grid's header row is split into runs of adjacent columns that share a
 * four-character key. The run lengths are kept as '^'-separated counts, and the print loops walk
 * each summary grid's counts in step with its detail grid's counts. They pass running start
 * positions and counts to the ClsSummaryRpt fill methods and carry the serial number Slno from one
 * call into the next. GTVal separately computes a net payable figure for one return period by
 * querying the stored return tables for each selected year.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using TXTextControl;
using KDKWord;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        /// <summary>
        /// Writes the title and client header, then one of two bodies chosen by the option buttons,
        /// and calls ShowWord in every case. When neither option is checked, the shown document
        /// holds only the title and client lines.
        /// </summary>
        private void CmdReport_Click(object sender, EventArgs e)
        {
            ClsSummaryRpt Obj = new ClsSummaryRpt();
            // Serial number carried through every fill call. Each call returns the value that the
            // next call starts from.
            int Slno = 100;
            KDKWord.KDKWord ctl = new KDKWord.KDKWord();
            // Length of the current run of columns whose keys match. It is reset before each grid
            // is scanned.
            int nloop = 0;
            // Each of these separators starts as a lone '^'. Because of that, splitting it always
            // yields an empty first element, so index 0 of every count array below is "".
            string S1 = "^", S2 = "^", S3 = "^";
            // Count arrays for the Sales, Purchase and Tax summary grids. Each one is replaced
            // wholesale by Array.Resize and Array.Copy once its grid has been scanned.
            string[] str200809 = new string[1];
            string[] str200910 = new string[1];
            string[] str201011 = new string[1];

            // Matching count arrays for the three detail grids. The print loops read them at the
            // same index as the summary arrays, so each must be at least as long as its partner.
            string[] str200809T = new string[1];
            string[] str200910T = new string[1];
            string[] str201011T = new string[1];

            DataSet ds = new DataSet();

            ctl.SetReg(clsCommon.IsRegister.ToString());
            ctl.SetOrient_Style(true);
            ctl.SetCaption("MVAT", Program.MdiObj.Icon);

            // Only the first of the 14 tab stops is given a type and a position.
            TXTextControl.TabType[] tabTypes = new TXTextControl.TabType[14];
            tabTypes[0] = TXTextControl.TabType.LeftTab;
            int[] tabPositions = new int[14];
            tabPositions[0] = 10000; //In twips

            ctl.ctl.Selection.ParagraphFormat.TabPositions = tabPositions;
            ctl.ctl.Selection.ParagraphFormat.TabTypes = tabTypes;

            ctl.ctl.Selection.Bold = true;
            ctl.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            ctl.ctl.Selection.FontSize = 250;
            ctl.ctl.Selection.Text = "Summary Report";
            ctl.ctl.Selection.FontSize = 190;

            // The client row is merged into ds under the table name tblClientMaster. If no row
            // matches clsCommon.vCodeNo, the name, address and TIN lines are left out.
            ds.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                ctl.ctl.Selection.Text = "\n\n\n" + ds.Tables["tblClientMaster"].Rows[0]["cClientName"];
                ctl.ctl.Selection.Text = "\n" + obCommon.FetchAddress(true);
                ctl.ctl.Selection.Text = "\n" + ds.Tables["tblClientMaster"].Rows[0]["cTINNO"];
            }

            // Period-wise mode groups columns by the key found in each grid's header row, row 0,
            // from column 2 onwards. Every header in that range must be non-null and at least five
            // characters long, or the Substring calls throw.
            if (OptPeriodWise.Checked == true)
            {
                #region Sales
                // Columns 0 and 1 are not counted. Column 2 has no earlier column to compare with,
                // so it is compared with itself and always joins the current run. Example: keys A,
                // A, B give nloop 2 when B is reached, then S1 = "^2^", and the final count makes
                // S1 "^2^1".
                for (int ncol = 2; ncol < GrdSales.Columns.Count; ncol++)
                {
                    // ColLen is the key offset in the previous column's header, and ColLen1 is the
                    // key offset in the current header. The key is the four characters that start
                    // five from the end. Example: a 12-character header gives offset 7, which
                    // covers characters 7 to 10 and leaves out the last character.
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdSales[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        // The offset comes from the previous header's own length, so headers of
                        // different lengths still line up on their last five characters.
                        ColLen = GrdSales[ncol - 1, 0].Value.ToString().Length - 5;
                    }

                    ColLen1 = GrdSales[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    // When ncol is 2, the previous-column branch is not taken, so both strings
                    // come from the same header and always match.
                    if (ncol - 1 != 1)
                        strPrev = GrdSales[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdSales[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdSales[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        // S1 is appended to here. After the loop, the array holds the count of
                        // every run closed at a key change, followed by the count of the last run.
                        S1 = S1 + System.Convert.ToString(nloop) + "^";
                        // Split returns a new array each time, and Resize plus Copy overwrite all
                        // of str200809 with it. Only the copy made after the loop is what the
                        // print loop reads.
                        string[] sList = S1.Split('^');
                        Array.Resize(ref str200809, sList.Length);
                        Array.Copy(sList, str200809, sList.Length);
                        // The column that broke the run starts the next one, so the count restarts
                        // at 1, not 0.
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }

                // The last run is appended without a trailing '^', so it becomes the final
                // element. A grid with two or fewer columns gives "^0", which is the array "",
                // "0", and the print loop still makes one call with a count of 0.
                S1 = S1 + System.Convert.ToString(nloop);
                string[] sList1 = S1.Split('^');
                Array.Resize(ref str200809, sList1.Length);
                Array.Copy(sList1, str200809, sList1.Length);

                // S1 is reused for the detail grid, so it must be cleared, and nloop with it.
                // Otherwise the sales counts would be prefixed to the detail counts.
                S1 = "^";
                nloop = 0;

                // GrdDetail is keyed the same way, and its counts go into str200809T. Run i of
                // GrdSales is later paired with run i of GrdDetail, so both grids should yield the
                // same number of runs.
                for (int ncol = 2; ncol < GrdDetail.Columns.Count; ncol++)
                {
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdDetail[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        ColLen = GrdDetail[ncol - 1, 0].Value.ToString().Length - 5;
                    }

                    ColLen1 = GrdDetail[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    if (ncol - 1 != 1)
                        strPrev = GrdDetail[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdDetail[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdDetail[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        S1 = S1 + System.Convert.ToString(nloop) + "^";
                        string[] sList = S1.Split('^');
                        Array.Resize(ref str200809T, sList.Length);
                        Array.Copy(sList, str200809T, sList.Length);
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }

                S1 = S1 + System.Convert.ToString(nloop);
                string[] sList2 = S1.Split('^');
                Array.Resize(ref str200809T, sList2.Length);
                Array.Copy(sList2, str200809T, sList2.Length);

                #endregion

                #region Purchase
                // Purchase repeats the same run counting with S2, writing GrdPurchase counts to
                // str200910 and GrdDetailPurch counts to str200910T.
                S2 = "^";
                nloop = 0;
                for (int ncol = 2; ncol < GrdPurchase.Columns.Count; ncol++)
                {
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdPurchase[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        ColLen = GrdPurchase[ncol - 1, 0].Value.ToString().Length - 5;
                    }

                    ColLen1 = GrdPurchase[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    if (ncol - 1 != 1)
                        strPrev = GrdPurchase[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdPurchase[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdPurchase[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        S2 = S2 + System.Convert.ToString(nloop) + "^";
                        string[] sList = S2.Split('^');
                        Array.Resize(ref str200910, sList.Length);
                        Array.Copy(sList, str200910, sList.Length);
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }

                S2 = S2 + System.Convert.ToString(nloop);
                string[] sList3 = S2.Split('^');
                Array.Resize(ref str200910, sList3.Length);
                Array.Copy(sList3, str200910, sList3.Length);

                S2 = "^";
                nloop = 0;
                for (int ncol = 2; ncol < GrdDetailPurch.Columns.Count; ncol++)
                {
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdDetailPurch[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        ColLen = GrdDetailPurch[ncol - 1, 0].Value.ToString().Length - 5;
                    }

                    ColLen1 = GrdDetailPurch[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    if (ncol - 1 != 1)
                        strPrev = GrdDetailPurch[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdDetailPurch[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdDetailPurch[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        S2 = S2 + System.Convert.ToString(nloop) + "^";
                        string[] sList = S2.Split('^');
                        Array.Resize(ref str200910T, sList.Length);
                        Array.Copy(sList, str200910T, sList.Length);
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }
                S2 = S2 + System.Convert.ToString(nloop);
                string[] sList4 = S2.Split('^');
                Array.Resize(ref str200910T, sList4.Length);
                Array.Copy(sList4, str200910T, sList4.Length);
                #endregion

                #region Tax
                // Tax repeats the scheme with S3, writing GrdTax counts to str201011 and
                // GrdDetailTax counts to str201011T.
                S3 = "^";
                nloop = 0;
                for (int ncol = 2; ncol < GrdTax.Columns.Count; ncol++)
                {
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdTax[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        ColLen = GrdTax[ncol - 1, 0].Value.ToString().Length - 5;
                    }

                    ColLen1 = GrdTax[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    if (ncol - 1 != 1)
                        strPrev = GrdTax[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdTax[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdTax[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        S3 = S3 + System.Convert.ToString(nloop) + "^";
                        string[] sList = S3.Split('^');
                        Array.Resize(ref str201011, sList.Length);
                        Array.Copy(sList, str201011, sList.Length);
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }
                S3 = S3 + System.Convert.ToString(nloop);
                string[] sList5 = S3.Split('^');
                Array.Resize(ref str201011, sList5.Length);
                Array.Copy(sList5, str201011, sList5.Length);

                S3 = "^";
                // Column 1, the first challan column, where the print reads them from, is not
                // compared, so it starts the first run here.
                nloop = 1;
                for (int ncol = 2; ncol < GrdDetailTax.Columns.Count; ncol++)
                {
                    int ColLen, ColLen1;
                    if (ncol - 1 == 1)
                    {
                        ColLen = GrdDetailTax[ncol, 0].Value.ToString().Length;
                    }
                    else
                    {
                        ColLen = GrdDetailTax[ncol - 1, 0].Value.ToString().Length - 5;
                    }
                    ColLen1 = GrdDetailTax[ncol, 0].Value.ToString().Length - 5;
                    string strPrev, strCurr;
                    if (ncol - 1 != 1)
                        strPrev = GrdDetailTax[ncol - 1, 0].Value.ToString().Substring(ColLen, 4);
                    else
                        strPrev = GrdDetailTax[ncol, 0].Value.ToString().Substring(ColLen1, 4);

                    strCurr = GrdDetailTax[ncol, 0].Value.ToString().Substring(ColLen1, 4);
                    if (strPrev != strCurr)
                    {
                        S3 = S3 + System.Convert.ToString(nloop) + "^";
                        string[] sList = S3.Split('^');
                        Array.Resize(ref str201011T, sList.Length);
                        Array.Copy(sList, str201011T, sList.Length);
                        nloop = 0;
                        nloop = nloop + 1;
                    }
                    else
                    {
                        nloop = nloop + 1;
                    }
                }

                S3 = S3 + System.Convert.ToString(nloop);
                string[] sList6 = S3.Split('^');
                Array.Resize(ref str201011T, sList6.Length);
                Array.Copy(sList6, str201011T, sList6.Length);

                #endregion

                // Both start at column 2, the first column the scan counted. The same two
                // variables are reused as the running start for the purchase and tax loops, and
                // are reset before each of them.
                int SalSkip200809 = 2;
                int SalTake200809 = 2;

                // Index 0 is always the empty element from the leading '^', and the check below
                // skips it. Each later index is one group of columns.
                for (int mloopR = 0; mloopR < str200809.Length; mloopR++)
                {
                    if (str200809[mloopR] != "")
                    {
                        // Placing the selection past the end of the existing text makes the
                        // heading and the fill output append instead of replacing earlier content.
                        ctl.ctl.Selection.Start = ctl.ctl.Text.Length + 1;
                        ctl.ctl.Selection.Bold = true;
                        ctl.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;

                        ctl.ctl.Selection.FontSize = 190;
                        ctl.ctl.Selection.Text = "\n\n Sales Details";
                        ctl.ctl.Selection.FontSize = 190;

                        // The arguments are the summary start and count, then the detail start and
                        // count for this group. Example: counts "2","1" with detail counts "3","2"
                        // give the calls (2,2,2,3) and then (4,1,5,2).
                        Slno = Obj.FillDataSales(Slno, GrdSales, GrdDetail, SalSkip200809, System.Convert.ToInt32(str200809[mloopR]), SalTake200809, System.Convert.ToInt32(str200809T[mloopR]), ctl);
                        // The next start is the running total: this group's count is added to the
                        // current start. Example: a start of 2 and a count of 3 give a next
                        // start of 5.
                        SalSkip200809 = SalSkip200809 + System.Convert.ToInt32(str200809[mloopR]);
                        SalTake200809 = SalTake200809 + System.Convert.ToInt32(str200809T[mloopR]);
                    }
                }

                SalSkip200809 = 2;
                SalTake200809 = 2;

                for (int mloopR = 0; mloopR < str200910.Length; mloopR++)
                {
                    if (str200910[mloopR] != "")
                    {
                        ctl.ctl.Selection.Start = ctl.ctl.Text.Length + 1;
                        ctl.ctl.Selection.Bold = true;
                        ctl.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;

                        ctl.ctl.Selection.FontSize = 190;
                        ctl.ctl.Selection.Text = "\n\n Purchase Details";
                        ctl.ctl.Selection.FontSize = 190;

                        // Purchase and tax calls pass Slno + 1, so their numbering continues one
                        // past the value returned by the previous call. A page break follows every
                        // purchase group and every tax group, but no sales group.
                        Slno = Obj.FillDataPurchase(Slno + 1, GrdPurchase, GrdDetailPurch, SalSkip200809, System.Convert.ToInt32(str200910[mloopR]), SalTake200809, System.Convert.ToInt32(str200910T[mloopR]), ctl);
                        SalSkip200809 = SalSkip200809 + System.Convert.ToInt32(str200910[mloopR]);
                        SalTake200809 = SalTake200809 + System.Convert.ToInt32(str200910T[mloopR]);
                        ctl.AddPageBreak();
                    }
                }

                // The tax detail start is 1 because the GrdDetailTax counts include column 1.
                // Example: detail keys A, A, B in columns 2 to 4 give counts "3","1", so the first
                // group covers columns 1 to 3 and the next one starts at 4.
                SalSkip200809 = 2;
                SalTake200809 = 1;

                for (int mloopR = 0; mloopR < str201011.Length; mloopR++)
                {
                    if (str201011[mloopR] != "")
                    {
                        ctl.ctl.Selection.Start = ctl.ctl.Text.Length + 1;
                        ctl.ctl.Selection.Bold = true;
                        ctl.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;

                        ctl.ctl.Selection.FontSize = 190;
                        ctl.ctl.Selection.Text = "\n\n Tax Details";
                        ctl.ctl.Selection.FontSize = 170;

                        Slno = Obj.FillDataTaxDetail(Slno + 1, GrdTax, GrdDetailTax, SalSkip200809, System.Convert.ToInt32(str201011[mloopR]), SalTake200809, System.Convert.ToInt32(str201011T[mloopR]), ctl);

                        ctl.ctl.Selection.Bold = true;
                        SalSkip200809 = SalSkip200809 + System.Convert.ToInt32(str201011[mloopR]);
                        SalTake200809 = SalTake200809 + System.Convert.ToInt32(str201011T[mloopR]);
                        ctl.AddPageBreak();
                    }
                }

            }
            else if (OptYearWise.Checked == true)
            {
                // Year-wise mode makes a single call per section. The summary count leaves out the
                // first two columns, while the detail count is the full column count. Example: an
                // 8-column GrdSales passes 6.
                Slno = Obj.FillDataSales(Slno, GrdSales, GrdDetail, GrdSales.Columns.Count - 2, GrdDetail.Columns.Count, ctl);
                // Slno still flows from sales into purchase into tax, with the same + 1 as in
                // period-wise mode.
                Slno = Obj.FillDataPurchase(Slno + 1, GrdPurchase, GrdDetailPurch, GrdPurchase.Columns.Count - 2, GrdDetailPurch.Columns.Count, ctl);
                Slno = Obj.FillDataTaxDetail(Slno + 1, GrdTax, GrdDetailTax, GrdTax.Columns.Count - 2, GrdDetailTax.Columns.Count, ctl);
            }

            // Called once after whichever body was written, including when neither option was
            // checked.
            ctl.ShowWord();

        }



        /// <summary>
        /// Computes the amount for a given return period from the stored return data of the selected years
        /// </summary>
        /// <param name="nPeriod">Return period whose amount is returned</param>
        /// <returns>The computed amount as text</returns>
        private string GTVal(int nPeriod)
        {
            #region Variable Declaration
            // Computes the net figure for one return period. Years are scanned in the order
            // SummaryYears returns them, and periods in the fixed list below. Each stored period
            // is computed in turn until the requested one is reached.
            DataTable DT = new DataTable();

            int nRetPeriod = 0;
            int i = 0;
            string[] nPrd = new string[1];
            string[] strYear = new string[1];

            string strYearwise = "";
            int nYear = 0;
            double nSTCredits = 0;
            double nVATCredits = 0;
            string nSal = "0";
            #endregion

            // Every checked box adds its year, in this order. If none is checked, strYearwise
            // stays empty and Convert.ToInt32 fails on it.
            strYearwise = string.Join("^", SummaryYears());

            // The years are joined with '^' and split back into one string per year. Each must
            // parse as an integer for Convert.ToInt32.
            strYear = strYearwise.Split('^');
            for (i = 0; i < strYear.Length; i++)
            {
                nYear = System.Convert.ToInt32(strYear[i]);
                // The order of this list decides which periods are computed before the requested
                // one is reached. Example: for nPeriod 13, periods 4, 5 and 6 are computed first
                // if they are stored.
                string tmpPrd = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";
                nPrd = tmpPrd.Split('^');
                for (int nOk = 0; nOk < nPrd.Length; nOk++)
                {
                    // Distinct combined with the equality filter on nPeriod yields at most one
                    // row. A period with no stored return for that year yields zero rows and is
                    // skipped.
                    DT = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod =" + nPrd[nOk] + " ", "tblReturnTaxPeriod");
                    if (DT.Rows.Count > 0)
                    {
                        for (int k = 0; k < DT.Rows.Count; k++)
                        {
                            nRetPeriod = System.Convert.ToInt32(DT.Rows[k]["nPeriod"]);
                            #region 
                            nSTCredits = Program.val(obcon.ExecuteResult(
                             "SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl " +
                             " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");

                            nVATCredits = 0;
                            // nTypeDealer picks where the output VAT comes from. "0" reads
                            // nVATPayable from tblSaleswithIninvoice, "1" reads nTax from
                            // tblSaleoutputDetails, and "2" adds vatPay to the nVATPayable sum.
                            // Any other value, or null, leaves nVATCredits at 0.
                            string strReturnType = obcon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod= " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "");
                            if (strReturnType == "0")
                            {
                                nVATCredits = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            }
                            else if (strReturnType == "1")
                            {
                                nVATCredits = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            }
                            else if (strReturnType == "2")
                            {
                                #region Item Wise
                                // nSal is used here as temporary text for the invoice VAT sum. It
                                // is replaced by the net figure further down before anything
                                // returns it.
                                nSal = (obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                                nVATCredits = Program.val(nSal) + Program.val(System.Convert.ToString(vatPay(obCommon.FetchMaxReturnID(nRetPeriod), nRetPeriod, nYear)));
                                #endregion
                            }

                            // For Out Put ,Purchase Return And Excess Output
                            double nMVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            // Every lookup here is keyed on the same code number, year, period and
                            // the return ID from obCommon.FetchMaxReturnID. IIF(ISNULL(...),0,...)
                            // turns a null column into 0 in the query itself, and ?? "" turns a
                            // null result into an empty string before Program.val reads it.
                            double nET = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            double nIntVAT = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear +
                             " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + " And  cNature='VAT' ") ?? "");
                            double nCST = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");

                            double nOutward = nVATCredits + nMVAT + nET + nIntVAT + nCST;

                            // For Input
                            double nPur = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            // The reduction total adds five reduction columns and subtracts
                            // nTaxAddAdj, with each null column counted as 0.
                            double nIncr = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531))" +
                                " +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj)))" +
                                                                    " from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + " ") ?? "");

                            // Input credit is purchase tax less reductions, floored at zero.
                            // Example: 700 less 500 gives 200, while 500 less 700 gives 0.
                            if (nPur - nIncr < 0)
                                nSTCredits = 0; /*No Need of Minus Credit*/
                            else
                                nSTCredits = nPur - nIncr;

                            double nCBF = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + "" +
                                                " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ") ?? "");

                            // nICST adds the VAT deposits and VAT interest recorded in the challan
                            // table for this return.
                            double nICST = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " And  cNature='VAT' ") ?? "");
                            double nBR = Program.val(System.Convert.ToString(nICST));
                            double nIVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + "" +
                                                " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " And  cNature='VAT'") ?? "");
                            double nIVATB = Program.val(System.Convert.ToString(nIVAT));

                            double nTDS = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + "" +
                                " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ") ?? "");

                            double nET1 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + "" +
                              " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ") ?? "");

                            // Net is credits minus dues. Example: credits 200 + 50 + 100 + 0 + 30
                            // = 380 against dues of 500 give a net of -120, which is then passed
                            // to clsCommon.CheckNegative.
                            double nTotalCreditable = Program.val(System.Convert.ToString(nSTCredits)) + Program.val(System.Convert.ToString(nCBF)) + Program.val(System.Convert.ToString(nICST)) + Program.val(System.Convert.ToString(nIVAT)) + Program.val(System.Convert.ToString(nET1));
                            double nTotalPayable = Program.val(System.Convert.ToString(nCST)) + Program.val(System.Convert.ToString(nVATCredits)) + Program.val(System.Convert.ToString(nMVAT)) + Program.val(System.Convert.ToString(nET)) + Program.val(System.Convert.ToString(nIntVAT));
                            double nNetPayable = nTotalCreditable - nTotalPayable;


                            // This value is what gets returned, either at the match below or at
                            // the end of the method.
                            nSal = System.Convert.ToString(clsCommon.CheckNegative(nNetPayable));

                            // The comparison is done on text, after the figure has been computed.
                            // The first selected year that has the requested period stored
                            // supplies the result.
                            if (System.Convert.ToString(nPeriod) == System.Convert.ToString(nPrd[nOk]))
                            {
                                return System.Convert.ToString(nSal);
                            }
                            #endregion
                        }
                    }
                }
            }
            // Reached only when no selected year stores the requested period. The result is then
            // the figure of the last period computed, or "0" when no period was found at all.
            return System.Convert.ToString(nSal);
        }
    }
}
