/*
 * Builds a year-by-year purchase summary in two grids of FrmSummaryReport. The layout helpers set
 * up GrdPurchase and GrdDetailPurch first. Each year returned by SummaryYears then gets one new
 * column in GrdPurchase and a pair of columns in GrdDetailPurch, and the method walks a fixed list
 * of period codes for that year. For each period that has a row in tblReturnTaxPeriod, it runs
 * queries filtered by clsCommon.vCodeNo, the year, the period and the return ID from
 * obCommon.FetchMaxReturnID, and adds the results into the current year's cells, so each column
 * ends up as a sum over the matching periods. The detail grid collects net purchases and net tax
 * per tax rate, and rows found by rate are shared across years.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using ADODB;
using Excel = Microsoft.Office.Interop.Excel;
using ADOX;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Calls the layout helpers first, because the column removals and all cell writes below
        /// use fixed row and column indexes into the layout they produce. All queries run
        /// synchronously, once per year, period and figure, so the query count grows with the
        /// number of years times the number of periods found.
        /// </summary>
        private void PurchaseSummaryYear()
        {
            DataTable MtblDetails = new DataTable();
            DataTable MtblRegister = new DataTable();
            int MPeriod = 0;
            int J = 0;
            bool MbooExists = false;
            string[] MarrPeriod = new string[1];
            string[] MarrYear = new string[1];
            string Myear = "";
            int Finyear = 0;

            ClsSum.PurchaseSummary(GrdPurchase);
            ClsSum.TaxDetailDesign(GrdDetailPurch);
            // GrdPurchase loses its column at index 2, and the year columns added later are
            // appended after the remaining ones.
            GrdPurchase.Columns.RemoveAt(2);
            // Index 3 is removed before index 2 so that both calls hit the columns the layout put
            // at those places. Removing 2 first would shift the old column 3 down to 2, and the
            // second call would then take the wrong one.
            GrdDetailPurch.Columns.RemoveAt(3);
            GrdDetailPurch.Columns.RemoveAt(2);

            // The start years of the checked boxes, joined with "^" and split again further down.
            // For example, a text starting "2008" gives Finyear 2008 and a header of
            // "[2008] - [2009]".
            Myear = string.Join("^", SummaryYears());

            // If no box is checked, Myear stays empty and the split yields no years, so no
            // year columns are added.
            MarrYear = Myear.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);

            // Each pass handles one selected year and fills only the columns added during that
            // pass.
            for (int mLoopYear = 0; mLoopYear < MarrYear.Length; mLoopYear++)
            {
                // Each entry must be an integer string. Otherwise Convert.ToInt32 throws and the
                // method stops with the grids partly filled.
                Finyear = Convert.ToInt32(MarrYear[mLoopYear]);

                // The column is appended last, so Columns.Count - 1 means the current year's
                // column for the rest of this pass, until the next year adds another.
                GrdPurchase.Columns.Add("", "Detail of Purchase" + Environment.NewLine + "[" + Finyear + "] - [" + (Finyear + 1) + "]");
                clsSchMain.GrdAlignmentCol(GrdPurchase, GrdPurchase.Columns.Count - 1, DataGridViewContentAlignment.TopRight);
                // Row 0 of the year column holds its label, and the figures go into rows 1 and 3
                // to 14 below. This method adds no rows to GrdPurchase, so those rows must already
                // exist in the layout.
                GrdPurchase[GrdPurchase.Columns.Count - 1, 0].Value = "[" + Finyear + "] - [" + (Finyear + 1) + "]";
                GrdPurchase.Columns[GrdPurchase.Columns.Count - 1].Width = 150;

                // Two columns are added per year. For the rest of this pass, Columns.Count - 2 is
                // the taxable turnover column and Columns.Count - 1 is the tax amount column.
                GrdDetailPurch.Columns.Add("", "Taxable Turnover" + Environment.NewLine + " [" + Finyear + "]- [" + (Finyear + 1) + "]");
                GrdDetailPurch.Columns[GrdDetailPurch.Columns.Count - 1].Width = 200; 
                GrdDetailPurch.Columns.Add("", "Tax Amount" + Environment.NewLine + " [" + Finyear + "]- [" + (Finyear + 1) + "]");
                GrdDetailPurch.Columns[GrdDetailPurch.Columns.Count - 1].Width = 200;

                GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, 0].Value = "Taxable Turnover  [" + Finyear + "] - [" + (Finyear + 1) + "]";
                GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, 0].Value = "Tax Amount  [" + Finyear + "]- [" + (Finyear + 1) + "]";

                // The fixed order of these period codes sets the order in which tax rates first
                // appear as new rows in the detail grid.
                MarrPeriod = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18".Split('^');
                for (J = 0; J < MarrPeriod.Length; J++)
                {

                    // A period with no tblReturnTaxPeriod row for this code number and year is
                    // skipped, and its figures are not added to any cell.
                    MtblDetails = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + Finyear + " and nPeriod =" + MarrPeriod[J] + " ", "tblReturnTaxPeriod");
                    if (MtblDetails.Rows.Count > 0)
                    {
                        // The query filters on one nPeriod and selects distinct values, so this
                        // loop runs at most once per period code.
                        for (int i = 0; i < MtblDetails.Rows.Count; i++)
                        {
                            MPeriod = Convert.ToInt32(MtblDetails.Rows[i]["nPeriod"]);
                            #region TotalPurchaseUptoDetail


                            // Every cell write follows the same pattern: read the cell, turn it
                            // into text ("" + null gives an empty string), convert it with
                            // Program.val, and add this period's value. For example, 500 from one
                            // period and 300 from a later one leave 800 in the cell. Row 3 sums
                            // gross turnover less goods return from TbltaxInterStateDtl.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 3].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 3].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nPeriod = " + MPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(MPeriod)));
                            // MTemp repeats the statement used for row 3 and holds this period's
                            // value alone, because the cell now holds the running total. It is
                            // subtracted again for row 5.
                            double MTemp = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nPeriod = " + MPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(MPeriod)));

                            // Three helper results for the same return, period and year are
                            // combined here before the goods-return column from
                            // TbltaxInterStateDtl is added.
                            double MGoodsRTran = Program.val("" + PurchaseGoodsReturn(obCommon.FetchMaxReturnID(MPeriod), MPeriod, Finyear)) + Program.val("" + vTaxFreeGoodsDetail("Purchase", obCommon.FetchMaxReturnID(MPeriod), MPeriod, Finyear)) + Program.val("" + vTaxFreeGoodsDetailBranch("Purchase", obCommon.FetchMaxReturnID(MPeriod), MPeriod, Finyear));
 
                            double MGoodsR = MGoodsRTran + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGoodsReturn),0,nGoodsReturn) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + " "));
                            double MGoodsP = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister   where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nPeriod = " + MPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + ""));
                            // Only tblDetailTaxFree rows with cFormType 'Purchase' count, taken as
                            // goods turnover less goods returned.
                            double MtblVat = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + " and cFormType ='Purchase'"));
                            // MSaleFree runs the same statement as MTemp, so this amount goes into
                            // the total through MExFeeTax and is then taken out of row 5 through
                            // MTemp.
                            double MSaleFree = Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod));
                            // Adds four purchase columns of tblInterStateTurnover. Each column
                            // counts as 0 when it is null.
                            double MSaleFreeInstate = Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + ""));

                            double MExFeeTax = MSaleFree + MSaleFreeInstate;

                            // Row 4 gets the same four-column sum, but passed through
                            // clsCommon.CheckNegative before it is added. MTaxTransTo keeps that
                            // adjusted value for this period so that row 5 can use it.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 4].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 4].Value) + clsCommon.CheckNegative(Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + "")));

                            double MTaxTransTo = clsCommon.CheckNegative(Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + "")));

                            double MNetPurchase = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister   where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " And  nReturnID = " + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod = " + MPeriod + ""));                            
                            // The four tblSalesPurchases sums other than nPurchaseBCTransfer are
                            // also queried one at a time below, for the totals and for rows 10 to
                            // 13.
                            double MBranchTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));

                            // Row 1 accumulates the full purchase total: MExFeeTax, goods returns,
                            // net tax, tax-free goods, net purchases, MBranchTax, and four
                            // separately queried tblSalesPurchases sums.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 1].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 1].Value) + MExFeeTax + MGoodsR + MGoodsP + MtblVat + MNetPurchase + MBranchTax
                                   + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                      + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                      + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                      + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));

                            // Computes the same ten-part total for this period alone. Row 1
                            // already holds earlier periods, so it cannot be used for the
                            // per-period difference in row 5.
                            double MTotalPurchases = MExFeeTax + MGoodsR + MGoodsP + MtblVat + MNetPurchase + MBranchTax
                                + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                               + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                               + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "))
                                                               + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));

                            // Row 5 adds this period's total less MTemp and MTaxTransTo. For
                            // example, a total of 1000 with MTemp 200 and MTaxTransTo 50 adds 750.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 5].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 5].Value) + (
                                Program.val("" + (MTotalPurchases))
                                - (Program.val("" + (MTemp)) + Program.val("" + (MTaxTransTo))));

                            // Rows 6 to 14 each accumulate one part of the total. In order they
                            // are goods returns, net tax, nPurchaseBCTransfer, tax-free goods,
                            // other allowed charges, exempt turnover, purchases from unregistered
                            // dealers, purchases from registered dealers, and net purchases.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 6].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 6].Value) + Program.val("" + (MGoodsR));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 7].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 7].Value) + Program.val("" + (MGoodsP));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 8].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 8].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 9].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 9].Value) + Program.val("" + (MtblVat));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 10].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 10].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 11].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 11].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 12].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 12].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 13].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 13].Value) + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nReturnID=" + obCommon.FetchMaxReturnID(MPeriod) + " and nPeriod=" + MPeriod + " "));
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 14].Value = Program.val("" + GrdPurchase[GrdPurchase.Columns.Count - 1, 14].Value) + Program.val("" + (MNetPurchase));

                            #endregion TotalPurchaseUptoDetail

                            // One result row per nRate, with null sums read as 0, so each rate's
                            // purchases and tax for this period arrive together.
                            MtblRegister = obcon.Execute("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + Finyear + " and nPeriod = " + MPeriod + " and nReturnId= " + obCommon.FetchMaxReturnID(MPeriod) + " Group By nRate ", "tblPurchaseRegister");
                            for (int k = 0; k < MtblRegister.Rows.Count; k++)
                            {
                                int temp4 = 0;
                                // The flag and the row index are reset for each rate, so a match
                                // from an earlier rate cannot carry over.
                                MbooExists = false;

                                // Scans every detail row, skipping those whose rate cell is blank.
                                // If several rows hold the same rate, the last one found is used.
                                for (int i1 = 0; i1 < GrdDetailPurch.Rows.Count; i1++)
                                {
                                    if (("" + GrdDetailPurch[1, i1].Value) != "" && Program.val("" + MtblRegister.Rows[k]["nRate"]) == Program.val("" + GrdDetailPurch[1, i1].Value))
                                    {
                                        MbooExists = true;
                                        temp4 = i1;
                                    }
                                }
                                // A rate already in the grid, possibly added in an earlier year or
                                // period, gets its amounts added into the current year's two
                                // columns on that same row.
                                if (MbooExists)
                                {
                                    GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, temp4].Value = Program.val("" + GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, temp4].Value) + Program.val("" + MtblRegister.Rows[k]["nNetPurchases"]);
                                    GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, temp4].Value = Program.val("" + GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, temp4].Value) + Program.val("" + MtblRegister.Rows[k]["nNetTax"]);
                                }
                                else
                                {
                                    // A rate that is not yet in the grid gets a new row only when
                                    // its tax or its net purchases is non-zero, so rates with
                                    // all-zero amounts add no rows.
                                    if (Program.val("" + MtblRegister.Rows[k]["nNetTax"]) != 0 || Program.val("" + MtblRegister.Rows[k]["nNetPurchases"]) != 0)
                                    {
                                        // The writes below use Rows.Count - 2 as the new row's
                                        // index. This assumes the grid keeps its blank entry row
                                        // last, so Rows.Add inserts just above it.
                                        GrdDetailPurch.Rows.Add();
                                        // Column 0 gets the row index as a serial number and
                                        // column 1 gets the rate. Only the current year's columns
                                        // are filled, so earlier years' cells on a rate first seen
                                        // in a later year stay blank.
                                        GrdDetailPurch[0, GrdDetailPurch.Rows.Count - 2].Value = GrdDetailPurch.Rows.Count - 2;
                                        GrdDetailPurch[1, GrdDetailPurch.Rows.Count - 2].Value = Program.val("" + MtblRegister.Rows[k]["nRate"]);
                                        GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, GrdDetailPurch.Rows.Count - 2].Value = Program.val("" + MtblRegister.Rows[k]["nNetPurchases"]);
                                        GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, GrdDetailPurch.Rows.Count - 2].Value = Program.val("" + MtblRegister.Rows[k]["nNetTax"]);
                                    }
                                }
                            }
                        }

                    }
                }
            }

        }
    }
}
