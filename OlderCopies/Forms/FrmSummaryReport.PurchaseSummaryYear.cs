/*
 * Builds a year-wise purchase summary in two grids, with one set of columns for each financial
 * year ticked on the form. For each year it walks a fixed list of period codes, skips periods with
 * no row in tblReturnTaxPeriod, and for the rest queries the return chosen by
 * obCommon.FetchMaxReturnID. Those values are added into running per-year totals in GrdPurchase.
 * Per-rate purchase and tax sums from tblPurchaseRegister are merged into GrdDetailPurch. Both
 * grids must first be laid out by ClsSum, because every later write addresses cells by fixed row
 * numbers and by offsets from the last column.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        /// <summary>
        /// Fills GrdPurchase and GrdDetailPurch in place and returns nothing; it adds columns
        /// without clearing old ones, so calling it again on the same grids stacks another set of
        /// year columns.
        /// </summary>
        private void PurchaseSummaryYear()
        {

            DataTable dt = new DataTable();
            DataTable dtTaxDet = new DataTable();

            // nPeriod holds the period read back from the database; nPeriod1 and vFlag record the
            // detail-grid row matched for a tax rate.
            int nPeriod = 0, nPeriod1 = 0;
            bool vFlag = false;
            string[] ArrGetPrd = new string[1], ArrGetVal = new string[1];
            string vyr = "";
            int nYear = 0;
            // ClsSum sets up the base columns and rows; the removals below assume that layout, so
            // these two calls must come first.
            ClsSum.PurchaseSummary(GrdPurchase);
            ClsSum.TaxDetailDesign(GrdDetailPurch);
            GrdPurchase.Columns.RemoveAt(2);
            // Column 3 is removed before column 2 so that index 2 still names the original column
            // 2; in the other order the second removal would hit the original column 4.
            GrdDetailPurch.Columns.RemoveAt(3);
            GrdDetailPurch.Columns.RemoveAt(2);

            // All three boxes ticked gives three years joined by '^'. Otherwise only the first
            // ticked box, in the order 200809, 200910, 201011, is used, so ticking any two yields
            // one year. For example, if the box texts begin 2008, 2009 and 2010, all three ticked
            // gives "2008^2009^2010".
            if (Chk200809.Checked && Chk200910.Checked && Chk201011.Checked)
            {
                vyr = Chk200809.Text.Substring(0, 4) + "^" + Chk200910.Text.Substring(0, 4) + "^" + Chk201011.Text.Substring(0, 4);
            }
            else if (Chk200809.Checked)
            {
                vyr = Chk200809.Text.Substring(0, 4);
            }
            else if (Chk200910.Checked)
            {
                vyr = Chk200910.Text.Substring(0, 4);
            }
            else if (Chk201011.Checked)
            {
                vyr = Chk201011.Text.Substring(0, 4);
            }

            // With no box ticked vyr stays empty, Split returns one empty entry, and
            // Convert.ToInt32 below throws a FormatException.
            ArrGetVal = vyr.Split('^');
            for (int G = 0; G < ArrGetVal.Length; G++)
            {
                // nYear is the first four characters of a box text; labels show it as the start of
                // a span ending at nYear + 1.
                nYear = Convert.ToInt32(ArrGetVal[G]);

                // Each year gets its own new last column, so Columns.Count - 1 is that year's
                // column for every GrdPurchase write in this pass.
                GrdPurchase.Columns.Add("", "Detail of Purchase" + Environment.NewLine + "[" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]");
                clsSchMain.GrdAlignmentCol(GrdPurchase, GrdPurchase.Columns.Count - 1, DataGridViewContentAlignment.TopRight);

                // Row 0 carries the year span as a label; rows 1 and 3 to 14 receive the summed
                // amounts.
                GrdPurchase[GrdPurchase.Columns.Count - 1, 0].Value = "[" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]";
                GrdPurchase.Columns[GrdPurchase.Columns.Count - 1].Width = 150;

                // Two detail columns are added per year: Count - 2 holds taxable turnover and
                // Count - 1 holds tax amount for that year.
                GrdDetailPurch.Columns.Add("", "Taxable Turnover" + Environment.NewLine + " [" + nYear + "]- [" + Convert.ToInt32(nYear + 1) + "]");
                GrdDetailPurch.Columns[GrdDetailPurch.Columns.Count - 1].Width = 200;
                GrdDetailPurch.Columns.Add("", "Tax Amount" + Environment.NewLine + " [" + nYear + "]- [" + Convert.ToInt32(nYear + 1) + "]");
                GrdDetailPurch.Columns[GrdDetailPurch.Columns.Count - 1].Width = 200;
                GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, 0].Value = "Taxable Turnover  [" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]";
                GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, 0].Value = "Tax Amount  [" + nYear + "]- [" + Convert.ToInt32(nYear + 1) + "]";

                // Fixed list of period codes, split on '^' and visited in this order; it is
                // rebuilt for each year but never changes.
                string vGetPrd = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";
                ArrGetPrd = vGetPrd.Split('^');


                for (int Y = 0; Y < ArrGetPrd.Length; Y++)
                {
                    // The filter names one nPeriod, so DISTINCT returns at most one row; a period
                    // without a record for this code number and year is skipped.
                    dt = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod =" + ArrGetPrd[Y] + " ", "tblReturnTaxPeriod");
                    if (dt.Rows.Count > 0)
                    {
                        for (int Z = 0; Z < dt.Rows.Count; Z++)
                        {
                            // Every query below filters on clsCommon.vCodeNo, nYear, this period
                            // and the return ID from obCommon.FetchMaxReturnID for it; a null
                            // ExecuteResult is replaced by an empty string before Program.val.
                            nPeriod = Convert.ToInt32(dt.Rows[Z]["nPeriod"]);

                            // Row 3 accumulates interstate gross turnover less goods returned;
                            // IIF(ISNULL(x),0,x) turns null columns into 0 so the subtraction is
                            // not lost to a null.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 3].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 3].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + "") ?? "");

                            // Same query as the row 3 value, kept separately for the row 5
                            // difference.
                            double vtotaltaxablepurchase = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + "") ?? "");

                            // Goods returns are the sum of four parts: PurchaseGoodsReturn, the
                            // tax-free purchase details, the tax-free branch details, and
                            // nGoodsReturn from TbltaxInterStateDtl.
                            double vGoodsReturn = Program.val(PurchaseGoodsReturn(obCommon.FetchMaxReturnID(nPeriod), nPeriod, nYear) + "") + Program.val(vTaxFreeGoodsDetail("Purchase", obCommon.FetchMaxReturnID(nPeriod), nPeriod, nYear) + "") + Program.val(vTaxFreeGoodsDetailBranch("Purchase", obCommon.FetchMaxReturnID(nPeriod), nPeriod, nYear) + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGoodsReturn),0,nGoodsReturn) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " ") ?? "");

                            // Tax on purchases: the summed nNetTax of the purchase register for
                            // this period and return.
                            double vpurchasetax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister   where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + "") ?? "");

                            // Tax-free purchases: goods turnover less goods returned from
                            // tblDetailTaxFree, limited to rows with cFormType 'Purchase'.
                            double vtaxfreepurchase = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " and cFormType ='Purchase'") ?? "");

                            double vBranchTransferPur = Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "") ?? "");

                            // vStateTrade adds the raw tblInterStateTurnover sum (transfers,
                            // direct imports, high seas, other exempt), not passed through
                            // CheckNegative, to the interstate turnover value.
                            double vStateTrade = vBranchTransferPur + Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "") ?? "");

                            // Row 4 and vStateTax use the same tblInterStateTurnover sum but pass
                            // it through clsCommon.CheckNegative first.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 4].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 4].Value + "") + (clsCommon.CheckNegative(Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "") ?? "")));
                            double vStateTax = clsCommon.CheckNegative(Program.val(obcon.ExecuteResult(" SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "") ?? ""));

                            // Net purchases from the purchase register; it feeds both the row 1
                            // total and row 14.
                            double vTradeDefTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister   where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "") ?? "");

                            // vPurExp comes from a query listing five tblSalesPurchases sums, read
                            // through ExecuteResult.
                            double vPurExp = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");

                            // Row 1 is the period's grand total of purchases: the components above
                            // plus four tblSalesPurchases sums queried one by one. The cell's
                            // current text is read back through Program.val, so each period adds
                            // onto the year's running total.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 1].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 1].Value + "") + vStateTrade + vGoodsReturn + vpurchasetax + vtaxfreepurchase + vTradeDefTax + vPurExp
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");

                            // Same grand total held locally so row 5 can subtract from it without
                            // reading the accumulated cell.
                            double vpurchasevalue = vStateTrade + vGoodsReturn + vpurchasetax + vtaxfreepurchase + vTradeDefTax + vPurExp
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "")
                            + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");

                            // Row 5 is the total less interstate taxable purchases and state tax.
                            // For example, a total of 1000 with 300 and 200 adds 500 to the cell.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 5].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 5].Value + "") + (Program.val(vpurchasevalue + "") - (Program.val(vtotaltaxablepurchase + "") + Program.val(vStateTax + "")));
                            // Rows 6, 7 and 9 reuse values computed above, while rows 8 and 10 to
                            // 13 re-run the tblSalesPurchases sums one column at a time.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 6].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 6].Value + "") + Program.val(vGoodsReturn + "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 7].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 7].Value + "") + Program.val(vpurchasetax + "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 8].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 8].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 9].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 9].Value + "") + Program.val(vtaxfreepurchase + "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 10].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 10].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 11].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 11].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 12].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 12].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 13].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 13].Value + "") + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") ?? "");
                            // Row 14 repeats net purchases from the purchase register.
                            GrdPurchase[GrdPurchase.Columns.Count - 1, 14].Value = Program.val(GrdPurchase[GrdPurchase.Columns.Count - 1, 14].Value + "") + Program.val(vTradeDefTax + "");


                            // Grouping by nRate gives one row per rate, with net purchases and net
                            // tax summed over this period and return.
                            dtTaxDet = obcon.Execute("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnId= " + obCommon.FetchMaxReturnID(nPeriod) + " Group By nRate ", "tblPurchaseRegister");
                            for (int i = 0; i < dtTaxDet.Rows.Count; i++)
                            {
                                // Reset for each rate so a match from the previous rate cannot
                                // carry over into this one.
                                nPeriod1 = 0;
                                vFlag = false;
                                // Linear scan over every detail row, matching the rate held in
                                // column 1. If several rows hold the same rate, the last one wins
                                // because nPeriod1 is overwritten.
                                for (int j = 0; j < GrdDetailPurch.Rows.Count; j++)
                                {
                                    if (Program.val(dtTaxDet.Rows[i]["nRate"] + "") == Program.val(GrdDetailPurch[1, j].Value + ""))
                                    {
                                        vFlag = true;
                                        nPeriod1 = j;
                                    }
                                }
                                // A matched rate adds into the current year's two columns, so the
                                // same rate found in later periods or years shares one row.
                                if (vFlag)
                                {
                                    GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, nPeriod1].Value = Program.val(GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, nPeriod1].Value + "") + Program.val(dtTaxDet.Rows[i]["nNetPurchases"] + "");
                                    GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, nPeriod1].Value = Program.val(GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, nPeriod1].Value + "") + Program.val(dtTaxDet.Rows[i]["nNetTax"] + "");
                                }
                                else
                                {
                                    // An unmatched rate gets a new row only when its tax or
                                    // purchases are non-zero; all-zero rates are dropped.
                                    if (Program.val(dtTaxDet.Rows[i]["nNetTax"] + "") != 0 || Program.val(dtTaxDet.Rows[i]["nNetPurchases"] + "") != 0)
                                    {
                                        // Rows.Count - 2 addresses the row just added, which holds
                                        // while the grid keeps its blank new-row as the last row.
                                        GrdDetailPurch.Rows.Add(1);
                                        // Column 0 numbers the row with its own index, and column
                                        // 1 stores the rate so later rates and years can match it.
                                        GrdDetailPurch[0, GrdDetailPurch.Rows.Count - 2].Value = GrdDetailPurch.Rows.Count - 2;
                                        GrdDetailPurch[1, GrdDetailPurch.Rows.Count - 2].Value = Program.val(dtTaxDet.Rows[i]["nRate"] + "");
                                        GrdDetailPurch[GrdDetailPurch.Columns.Count - 2, GrdDetailPurch.Rows.Count - 2].Value = Program.val(dtTaxDet.Rows[i]["nNetPurchases"] + "");
                                        GrdDetailPurch[GrdDetailPurch.Columns.Count - 1, GrdDetailPurch.Rows.Count - 2].Value = Program.val(dtTaxDet.Rows[i]["nNetTax"] + "");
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
