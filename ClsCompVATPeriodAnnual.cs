/*
 * Builds an annual VAT computation report for one client and financial year and shows it as a
 * document. PeriodicReturnAnnual does all the work in a single pass. It reads the latest return of
 * each tax period from many tables, adds the figures across periods, and writes them into numbered
 * tables of a template in this order: sales and purchases, inter-state purchases, turnover, work,
 * new-work and lease contracts, rate-wise lists, credits, payables, reductions and challan lists.
 * The client code, financial year and current return ID are static members of clsCommon, read
 * throughout. nrPeriod and nlPeriod supply the first and last period for the brought-forward and
 * carried-forward credit, and vatPay supplies the tax total used in the tax-included sales figure.
 * Many cells are computed by reading back sums of cells written earlier, so the order of the
 * sections matters.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Holds one report object and builds the annual computation through PeriodicReturnAnnual. The
    /// two period helpers and vatPay build their own SQL and return plain numbers, so they hold no
    /// state between calls.
    /// </summary>
    class ClsCompVATPeriodAnnual
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Runs from top to bottom, and the client check is its only branch that skips everything.
        /// Each section declares or resets its own running totals and runs the period-list query
        /// again before it loops, so no section depends on another's loop variables.
        /// </summary>
        public void PeriodicReturnAnnual()
        {
            // dsTemp is shared by almost every query. Clear empties the rows of every table it
            // holds but keeps the tables, so a later Merge under a name it already holds refills
            // that table, while a new table name adds a new table beside the old ones.
            DataSet dsTemp = new DataSet();
            DataSet dsTemp1 = new DataSet();
            // ds is a separate DataSet used only for the CST query. Clearing it each pass
            // therefore leaves alone the tblSalesPurchases row that dsTemp still needs later in
            // the same pass.
            DataSet ds = new DataSet();
            clsDBConnection cn = new clsDBConnection();
            clsCommon cm = new clsCommon();
            // objClsCalc supplies the annual sales and purchase figures that are not summed period
            // by period here. Its methods are called inside the first loop, so they run again on
            // each pass and write the same annual value every time.
            ClsCalcAnnual objClsCalc = new ClsCalcAnnual();
            ClsVATAnnual objVAT = new ClsVATAnnual();
            ClsNetTaxTurnAnnual objComp = new ClsNetTaxTurnAnnual();
            ClsCSTCalc objCSTCalc = new ClsCSTCalc();

            // Period numbers are held as doubles and joined straight into the SQL text. A whole
            // value such as 3 prints as 3, so the nPeriod filter compares against a plain number.
            double vPeriodicTax = 0;
            int nIndex = 0;
            // This stays 0 unless table 113 gets at least one rate row. Near the end it is one of
            // the four amounts subtracted from dTotTaxPayable.
            double dTotTaxPayableForMar = 0;
           
            DateTime strDate;
            String strdatVal;

            double dTotTaxPayable = 0;

            double dAmtDeposited = 0;
            double dLateFees = 0;
            double dSalesvatpay = 0;
            double dtaxtot = 0;
            // dTCS, dTDS and dTCSTAdj are set only by the work, lease and new-work detail
            // sections. A section with no rows leaves its value at 0, so it takes nothing off the
            // aggregate in table 124 row 1.
            double dTCS = 0;
            double dTDS = 0;
            double dTCSTAdj = 0;
            // These setup calls come before the first query and before any field or cell is
            // written. FileOpen gets the template path, built from the application's startup
            // folder plus a fixed reports subfolder and file name.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\ReportComputation-VAT.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            dsTemp.Clear();
            dsTemp.Merge(cn.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // Only the first matching client row is read. If the code matches no client, the whole
            // body is skipped, so no section is computed and ShowWord at the end is never reached.
            if (dsTemp.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Fields 101 to 106 form the header: client name, address, TIN, today's date, the
                // period label and the year-end text.
                kd.SetFieldText(101, dsTemp.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(102, Convert.ToString(cm.FetchAddress(true)));
                kd.SetFieldText(103, dsTemp.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());

                // Convert.ToDateTime on a DateTime gives back the same value, so this is just the
                // current local time.
                strDate = Convert.ToDateTime(DateTime.Now);
                // The date text is the day, the month and the two-digit year, each zero-padded by
                // its format specifier and joined with literal slashes. Building it piece by piece
                // keeps the slash separator whatever date separator the current culture uses.
                strdatVal = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yy");
                kd.SetFieldText(104, strdatVal);
                kd.SetFieldText(105, "Year Ended");
                // The year end is 31 March of the year after nFyear, so nFyear is treated as the
                // starting year. For nFyear N, the text is 31/03/ followed by N + 1.
                kd.SetFieldText(106, "31/03/" + Convert.ToInt32(clsCommon.nFyear + 1));

                dsTemp.Clear();
                // dsTemp2 holds the distinct period list for the first loop. It is new here, so no
                // Clear is needed before the first Merge, unlike the later sections that reuse it.
                DataSet dsTemp2 = new DataSet();
                // Each running total below gets this period's value added, and its cell is
                // rewritten after every addition. The cell therefore ends up holding the sum over
                // all periods that ran.
                double dSalesGoodsReturn = 0;
                double dTaxFreeTurnover = 0;
                double dJobWorkCharge = 0;
                double dOthAllowChrg = 0;
                double dSalesExemptTurnover = 0;
                double dTaxableTurnOver = 0;
                double dIntState = 0;
                double dTaxableInterState = 0;
                double dCompSalesTaxIncluded = 0;
                double dNetTurnTaxInc = 0;
                double dTotAmtEx = 0;
                double dTotNetTurnTaxInc = 0;
                double dScCstCalc = 0;
                double dtaxInc = 0;
                double dPurchaseGoodsReturn = 0;
                double dGoodsPurRegDealer = 0;
                double dGoodsUnRegDealer = 0;
                double dPurBCTransfer = 0;
                double dSalesOnWorkOrder = 0;
                double dPurOthChrgs = 0;
                double dPurchaseTaxInc = 0;

                // The periods come from tblReturnTaxPeriod for this client and year. Each loop
                // below runs the same query again, and every total starts at zero when no period
                // exists, so the report then shows blanks or zeros.
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                // Periods are taken in whatever order the DISTINCT query returns them. The order
                // does not change the sums, but it does decide which pass last writes cells that
                // are overwritten each pass, such as rows 13 and 14.
                for (int l = 0; l < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; l++)
                {
                    // The same double goes both into FetchMaxReturnID and into the nPeriod filter,
                    // so each query pairs a period with that period's own return ID.
                    vPeriodicTax = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[l]["nPeriod"]);

                    //---------------*** Amount of Sale ***-----------------
                    dsTemp.Clear();
                    // This sums eleven sales and purchase columns for the current period's return.
                    // IIF(ISNULL(...)) replaces an empty sum with 0, so each column converts to a
                    // number.
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nSalesBCTransfer)),0,Sum(nSalesBCTransfer)) as `nSalesBCTransfer` , IIF(ISNULL(Sum(nSalesTaxFreeTurnover)),0,Sum(nSalesTaxFreeTurnover)) as  `nSalesTaxFreeTurnover`, IIF(ISNULL(Sum(nSalesJobWorkCharge)),0,Sum(nSalesJobWorkCharge)) as  `nSalesJobWorkCharge`,IIF(ISNULL(Sum(nSalesOthAllowChrg)),0,Sum(nSalesOthAllowChrg)) as  `nSalesOthAllowChrg`,IIF(ISNULL(Sum(nSalesExemptTurnover)),0,Sum(nSalesExemptTurnover)) as  `nSalesExemptTurnover`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as  `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as  `nPurchaseGoodsRegDealer`,IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as  `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseTaxFreeTurnover)),0,Sum(nPurchaseTaxFreeTurnover)) as  `nPurchaseTaxFreeTurnover`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as  `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as  `nPurchaseExemptTurnover`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax) + " and nPeriod =" + vPeriodicTax + "  ", "tblSalesPurchases"));

                    // The aggregate has no GROUP BY, so it returns a single row. This check
                    // therefore passes for each period the query runs for, and a period with no
                    // records adds zeros.
                    if (dsTemp.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // The column headings and the two tax-included labels are written again on
                        // every pass. Because they sit inside the check, they appear only once
                        // sales data has been read.
                        kd.TableText(101, 2, 1, "Gross Turnover  (Including Tax)");
                        kd.TableText(101, 2, 3, "Gross Turnover  (Including Tax)");
                        kd.TableText(101, 13, 1, "(ii) Tax Included");
                        kd.TableText(101, 17, 3, "(ii) Tax Included");

                        // Row 6 of column 2 shows the running branch-transfer sales. Periods with
                        // 40 and 60 leave 100 in the cell after the second pass.
                        dSalesGoodsReturn += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                        kd.TableText(101, 6, 2, Convert.ToString(dSalesGoodsReturn));

                        dTaxFreeTurnover += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString());
                        kd.TableText(101, 7, 2, Convert.ToString(dTaxFreeTurnover));

                        dJobWorkCharge += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                        kd.TableText(101, 8, 2, Convert.ToString(dJobWorkCharge));

                        // Other allowances go to row 10, and exempt turnover just below goes to
                        // row 9. The write order here does not follow the row order, but all of
                        // rows 6–10 are filled before row 2 sums them.
                        dOthAllowChrg += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                        kd.TableText(101, 10, 2, Convert.ToString(dOthAllowChrg));

                        dSalesExemptTurnover += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
                        kd.TableText(101, 9, 2, Convert.ToString(dSalesExemptTurnover));

                        // This is the sum of the five exempt or deductible sale columns for this
                        // period. It is kept apart from the cell values because row 11 takes it
                        // away from the taxable figure in row 4 after the loop. For example, 100 +
                        // 50 + 0 + 20 + 30 adds 200 to the running total.
                        dTotAmtEx += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
                        //---------------------------------------
                        //*** Sales-Tax Collected On Sales Within State ***
                        //---------------------------------------
                        if ((clsCommon.vDealerType == 0) || (clsCommon.vDealerType == 2))
                        {
                            // This runs only for dealer types 0 and 2. Row 12 takes the annual
                            // sales-return figure, which does not depend on the loop's period, so
                            // each pass writes the same value. It is one of rows 12–14 added into
                            // the gross in row 2.
                            kd.TableText(101, 12, 2, Convert.ToString(objClsCalc.SalesGoodsReturnAnnual()));

                            // ds is cleared on each pass. Without this, the CST table would gain
                            // one more row per period, and Rows[0] would keep reading the first
                            // period's sum.
                            ds.Clear();
                            ds.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected))  as `nCSTCollected`  from tblTaxableInterstateSale where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax) + " and nPeriod =" + vPeriodicTax + "  and nTaxIncluded =0  ", "tblTaxableInterstateSale"));
                            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                            {
                                // Only CST rows with nTaxIncluded = 0 are summed here. Row 3 adds
                                // this running total to the inter-state sale totals.
                                dScCstCalc = Convert.ToDouble(dScCstCalc) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"]);
                            }

                            // No Clear comes before this Merge, so dsTemp keeps the
                            // tblSalesPurchases row read at the top of the pass. The purchase
                            // block near the end of this pass still reads that row, while the new
                            // table name just adds a second table.
                            dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as `AmountSalesTax`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax) + " and nPeriod =" + vPeriodicTax + "   ", "tblInputTaxCredit"));

                            if (dsTemp.Tables["tblInputTaxCredit"].Rows.Count > 0)
                            {
                                // dtaxInc is assigned, not added to, so after the loop it holds
                                // only the last period's input-tax sales amount.
                                dtaxInc = Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["AmountSalesTax"]);
                            }

                            // The sum has no alias, so its value is read by position with
                            // Rows[0][0] rather than by column name.
                            dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nTax)),0,Sum(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax) + " and nPeriod =" + vPeriodicTax + "  ", "tblSaleoutputDetails"));

                            if (dsTemp.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                            {
                                // dNetTurnTaxInc grows by this period's sale-output tax before row
                                // 13 is computed. vatPay is called twice just below, once for row
                                // 13 and once for dTotTaxPayable, and it loops over every period
                                // each time. With four periods, that makes eight vatPay runs for
                                // this section.
                                dNetTurnTaxInc += Convert.ToDouble(dsTemp.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                            }
                            // The tax-included figure is the annual tax-included sales, plus
                            // vatPay(), minus the sale-output tax summed so far. dNetTurnTaxInc
                            // grows on every pass, so the value written in the last pass is the
                            // one that counts.
                            kd.TableText(101, 13, 2, Convert.ToString(Convert.ToDouble(objClsCalc.CompSalesTaxIncludedAnnual()) + Convert.ToDouble(vatPay()) - Convert.ToDouble(dNetTurnTaxInc)));

                            // This is the same figure as row 13, kept as a number. Later it is the
                            // starting point for dNetAggreGateTot. It stays 0 for any dealer type
                            // other than 0 or 2.
                            dTotTaxPayable = Program.val(Convert.ToString(objClsCalc.CompSalesTaxIncludedAnnual())) + Program.val(Convert.ToString(vatPay())) - Program.val(Convert.ToString(dNetTurnTaxInc));
                        }
                        // Row 14 is written for every dealer type, unlike rows 12 and 13, which
                        // need dealer type 0 or 2.
                        kd.TableText(101, 14, 2, Convert.ToString(objClsCalc.NetturnSalesAgTaxIncAnnual()));

                        // Row 3 adds the annual inter-state sales, the annual taxable inter-state
                        // total and the running CST sum. Values of 200, 80 and 20 give 300.
                        // dScCstCalc stays 0 for dealer types other than 0 and 2.
                        kd.TableText(101, 3, 2, Convert.ToString(Convert.ToDouble(objClsCalc.InterStateSaleTotalAnnual()) + Convert.ToDouble(objClsCalc.TaxableInterStateTotAnnual()) + Convert.ToDouble(dScCstCalc)));

                        // Row 2, the gross turnover, is read back from cells already written: rows
                        // 6–10, row 3 and rows 12–14. Those cells must be filled before this line,
                        // or the gross figure will leave them out.
                        kd.TableText(101, 2, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 6, 10)) + Convert.ToDouble(kd.GetSum(101, 2, 3, 3)) + Convert.ToDouble(kd.GetSum(101, 2, 12, 14))));

                        // Row 4 is gross turnover minus the inter-state figure in row 3, and both
                        // are read from the document. For example, gross 1000 and inter-state 300
                        // give 700.
                        kd.TableText(101, 4, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 2, 2)) - Convert.ToDouble(kd.GetSum(101, 2, 3, 3))));

                        // Row 11 is the taxable turnover: row 4 minus the running exempt total.
                        // For example, 700 − 200 = 500.
                        kd.TableText(101, 11, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 4, 4)) - Convert.ToDouble(dTotAmtEx)));
                        //-----------------------------------
                        //*** Purchase Amt ***
                        //-----------------------------------
                        dPurBCTransfer += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                        // Purchase rows 9–14 of column 4 read from the same tblSalesPurchases row
                        // fetched at the top of this pass. For example, branch-transfer purchases
                        // of 30 and 70 over two periods leave 100 in row 9.
                        kd.TableText(101, 9, 4, Convert.ToString(dPurBCTransfer));

                        dSalesOnWorkOrder += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                        kd.TableText(101, 10, 4, Convert.ToString(dSalesOnWorkOrder));

                        dPurchaseGoodsReturn += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());
                        kd.TableText(101, 11, 4, Convert.ToString(dPurchaseGoodsReturn));

                        // The unregistered-dealer column is added into dGoodsPurRegDealer, and row
                        // 13 takes the registered-dealer column. The variable names are swapped
                        // compared with the columns they hold.
                        dGoodsPurRegDealer += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                        kd.TableText(101, 12, 4, Convert.ToString(dGoodsPurRegDealer));

                        dGoodsUnRegDealer += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                        kd.TableText(101, 13, 4, Convert.ToString(dGoodsUnRegDealer));

                        dPurOthChrgs += Convert.ToDouble(dsTemp.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                        kd.TableText(101, 14, 4, Convert.ToString(dPurOthChrgs));

                        // Rows 16 and 17 hold annual purchase-return and tax-included figures and
                        // are rewritten the same way on each pass. They must be in place before
                        // the purchase gross in row 2 is summed, because that range runs up to row
                        // 17.
                        kd.TableText(101, 16, 4, Convert.ToString(Program.val(Convert.ToString(objClsCalc.PurchaseGoodsReturnAnnual()))));
                        kd.TableText(101, 17, 4, Convert.ToString(objClsCalc.PurchaseTaxIncludedAnnual()));

                    }

                }

                dsTemp.Clear();
                // dsTemp2 is cleared before the period query is merged again. Without a key on the
                // table, a second Merge would append another copy of every period, and each
                // inter-state total would be counted twice.
                dsTemp2.Clear();
                double dPurchaseBrTrans = 0;
                double dPurchaseDirectImport = 0;
                double dPurchaseHighSeas = 0;
                double dPurchaseTaxInterState = 0;
                double dPurchaseOthExmptTurnover = 0;
                double dPurInterTurnOver = 0;

                double vPeriodicTax1 = 0;
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int r = 0; r < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; r++)
                {
                    vPeriodicTax1 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[r]["nPeriod"]);

                    dsTemp.Clear();
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans))  as `nPurchaseBrTrans`,IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport))  as `nPurchaseDirectImport`,IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas))  as `nPurchaseHighSeas`,IIF(ISNULL(Sum(nPurchaseTaxInterState)),0,Sum(nPurchaseTaxInterState))  as `nPurchaseTaxInterState`,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover))  as `nPurchaseOthExmptTurnover`  from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax1) + " and nPeriod =" + vPeriodicTax1 + "  ", "tblInterStateTurnover"));
                    if (dsTemp.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        // Branch transfers go to row 5, direct imports to row 3 and high-seas
                        // purchases to row 4, so the write order differs from the row order. All
                        // four of rows 3–6 are in place before the purchase gross reads them.
                        dPurchaseBrTrans += Convert.ToDouble(dsTemp.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                        kd.TableText(101, 5, 4, Convert.ToString(dPurchaseBrTrans));

                        dPurchaseDirectImport += Convert.ToDouble(dsTemp.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                        kd.TableText(101, 3, 4, Convert.ToString(dPurchaseDirectImport));

                        dPurchaseHighSeas += Convert.ToDouble(dsTemp.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                        kd.TableText(101, 4, 4, Convert.ToString(dPurchaseHighSeas));

                        // Row 6 combines taxable inter-state purchases and other exempt
                        // inter-state purchases into one running figure. Values of 50 and 25 in
                        // one period add 75.
                        dPurInterTurnOver += Convert.ToDouble(dsTemp.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                        kd.TableText(101, 6, 4, Convert.ToString(dPurInterTurnOver));
                    }
                }

                // The purchase gross in row 2 can only be summed after both loops have filled rows
                // 3–6 and 9–17 of column 4. That is why it comes after the inter-state loop.
                kd.TableText(101, 2, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 3, 6)) + Convert.ToDouble(kd.GetSum(101, 4, 9, 17)) + Convert.ToDouble(objClsCalc.TaxableInterStateTotAnnualNew())));
                // Row 7 is the purchase gross minus the inter-state purchase rows 3–6. Row 15 then
                // takes away rows 9–14, and row 18 takes away rows 16–17.
                kd.TableText(101, 7, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 2, 2)) - Convert.ToDouble(kd.GetSum(101, 4, 3, 6))));
                // For example, a row 7 of 900 with rows 9–14 totalling 300 leaves 600 in row 15.
                // Rows 16–17 of 100 then leave 500 in row 18.
                kd.TableText(101, 15, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 7, 7)) - Convert.ToDouble(kd.GetSum(101, 4, 9, 14))));
                kd.TableText(101, 18, 4, Convert.ToString(kd.GetSum(101, 4, 15, 15) - kd.GetSum(101, 4, 16, 17)));

                //----------------------------
                //*** Computaion of TOR ***
                //---------------------------

                kd.TableText(103, 1, 2, Convert.ToString(objComp.CompTurnOverAnnual()));
                // Rows 1–5 of table 103 each take one annual turnover figure from objComp. None of
                // them depends on the period loops above.
                kd.TableText(103, 2, 2, Convert.ToString(objComp.CompTurnSaleOnWorkAnnual()));
                kd.TableText(103, 3, 2, Convert.ToString(objComp.CompTurnSaleNewWorkAnnual()));
                kd.TableText(103, 4, 2, Convert.ToString(objComp.CompTurnSaleOnLeaseAnnual()));
                kd.TableText(103, 5, 2, Convert.ToString(objComp.CompTurnSaleWithInAnnual()));
                // The total adds up the same five annual turnover calls that filled rows 1–5. Each
                // call runs again here, so its queries run a second time.
                kd.TableText(103, 6, 2, Convert.ToString(Convert.ToDouble(objComp.CompTurnSaleWithInAnnual() + Convert.ToDouble(objComp.CompTurnSaleOnLeaseAnnual() + Convert.ToDouble(objComp.CompTurnSaleOnWorkAnnual() + Convert.ToDouble(objComp.CompTurnOverAnnual()) + Convert.ToDouble(objComp.CompTurnSaleNewWorkAnnual()))))));
                //--------------------------------------------
                //*** New plant and Machinary and On Lease ***
                //--------------------------------------------
                double dTotDec = 0;
                // dTotDec was declared just above and is shared by the work, new-work and lease
                // sections. Each section sets or resets it before use.
                dsTemp.Clear();
                dsTemp2.Clear();
                double dTotTurnover = 0;
                double dTurnoverExcTax = 0;
                double dLessTurnoverExe = 0;
                double dLessDed6 = 0;
                double dDed6A = 0;
                double dLessSubContract = 0;
                double dLessNonTaxable = 0;

                double vPeriodicTax5 = 0;
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

                for (int t = 0; t < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; t++)
                {
                    vPeriodicTax5 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"]);
                    dsTemp.Clear();
                    // Only rows whose cNature is 'Work' are summed here. The new-work and lease
                    // sections below read the same table with other cNature values.
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax))  as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe))  as `nLessTurnoverExe`,IIF(ISNULL(Sum(nLessDed6)),0,Sum(nLessDed6))  as `nLessDed6`,IIF(ISNULL(Sum(nDed6A)),0,Sum(nDed6A))  as `nDed6A`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract))  as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable))  as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax5) + " and nPeriod =" + vPeriodicTax5 + "  and cNature='Work' ", "tblOnGoing"));
                    if (dsTemp.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        dTurnoverExcTax += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                        // Table 105 rows 1–4 show the running turnover, exempt amount and the two
                        // deductions for work contracts.
                        kd.TableText(105, 1, 2, Convert.ToString(dTurnoverExcTax));

                        dLessTurnoverExe += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                        kd.TableText(105, 2, 2, Convert.ToString(dLessTurnoverExe));

                        dLessDed6 += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                        kd.TableText(105, 3, 2, Convert.ToString(dLessDed6));

                        dDed6A += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                        kd.TableText(105, 4, 2, Convert.ToString(dDed6A));

                        // This is the period's turnover less the exempt amount and the two
                        // deductions. For example, 1000 − (100 + 50 + 25) = 825. It is added into
                        // dTotDec, and row 8 below then subtracts the subcontract and non-taxable
                        // amounts from it.
                        double dTotDec5 = Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - (Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                        dTotDec += dTotDec5;
                        kd.TableText(105, 5, 2, Convert.ToString(dTotDec));

                        dLessSubContract += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                        kd.TableText(105, 6, 2, Convert.ToString(dLessSubContract));

                        dLessNonTaxable += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                        kd.TableText(105, 7, 2, Convert.ToString(dLessNonTaxable));

                        // Row 8 is the running turnover after the two further deductions.
                        // Continuing a period net of 825 with subcontract 40 and non-taxable 10
                        // adds 775.
                        dTotTurnover += dTotDec5 - (Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                        kd.TableText(105, 8, 2, Convert.ToString(dTotTurnover));

                    }
                }

                // The work-contract accumulators are reset so the 'NewWork' loop starts from zero
                // and writes into table 140 instead of carrying over the table 105 totals.
                dTotDec = 0;
                dsTemp.Clear();
                dsTemp2.Clear();
                dTurnoverExcTax = 0;
                dLessTurnoverExe = 0;
                dLessDed6 = 0;
                dDed6A = 0;
                dTotDec = 0;
                dLessSubContract = 0;
                dLessNonTaxable = 0;
                dTotTurnover = 0;
                double vPeriodicTax6 = 0;
                // dsTemp2 was cleared just above, so this Merge gives a fresh period list for the
                // new-work loop.
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int t = 0; t < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; t++)
                {
                    vPeriodicTax6 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"]);
                    dsTemp.Clear();
                    // cNature='NewWork' limits this loop to new-work rows. Apart from that filter
                    // and the target table 140, the loop matches the work loop step for step, so a
                    // change made to one calculation is not picked up by the other unless it is
                    // made in both.
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax))  as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe))  as `nLessTurnoverExe`,IIF(ISNULL(Sum(nLessDed6)),0,Sum(nLessDed6))  as `nLessDed6`,IIF(ISNULL(Sum(nDed6A)),0,Sum(nDed6A))  as `nDed6A`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract))  as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable))  as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax6) + " and nPeriod =" + vPeriodicTax6 + "  and cNature='NewWork' ", "tblOnGoing"));
                    if (dsTemp.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        dTurnoverExcTax += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                        kd.TableText(140, 1, 2, Convert.ToString(dTurnoverExcTax));

                        dLessTurnoverExe += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                        kd.TableText(140, 2, 2, Convert.ToString(dLessTurnoverExe));

                        dLessDed6 += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                        kd.TableText(140, 3, 2, Convert.ToString(dLessDed6));

                        dDed6A += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                        kd.TableText(140, 4, 2, Convert.ToString(dDed6A));

                        double dTotDec2 = Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - (Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                        dTotDec += dTotDec2;
                        kd.TableText(140, 5, 2, Convert.ToString(dTotDec));

                        dLessSubContract += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                        kd.TableText(140, 6, 2, Convert.ToString(dLessSubContract));

                        dLessNonTaxable += Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                        kd.TableText(140, 7, 2, Convert.ToString(dLessNonTaxable));

                        dTotTurnover += dTotDec2 - (Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                        kd.TableText(140, 8, 2, Convert.ToString(dTotTurnover));
                    }
                }


                //-------------
                //*** Lease ***
                //-------------
                dsTemp.Clear();
                // Unlike the other sections, lease figures come only from the current nReturnId.
                // They are not summed period by period.
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax))  as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe))  as `nLessTurnoverExe`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract))  as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable))  as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + "  and cNature='Lease' ", "tblOnGoing"));
                if (dsTemp.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    // Rows 1, 2, 4 and 5 of table 109 take the query values as text with no
                    // conversion, while rows 3 and 6 show the computed nets.
                    kd.TableText(109, 1, 2, dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                    kd.TableText(109, 2, 2, dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                    // Lease net = turnover − exempt. Row 6 then takes away the subcontract and
                    // non-taxable amounts, for example (1000 − 100) − (50 + 25) = 825.
                    dTotDec = Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());

                    kd.TableText(109, 3, 2, Convert.ToString(dTotDec));
                    kd.TableText(109, 4, 2, dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                    kd.TableText(109, 5, 2, dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());

                    dTotDec = Convert.ToDouble(dTotDec) - (Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                    kd.TableText(109, 6, 2, Convert.ToString(dTotDec));

                }

                dsTemp.Clear();
                // Grouped by nRate, so each row is one tax rate's net turnover and VAT payable for
                // the current nReturnId only. Rates appear in whatever order the query returns
                // them.
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver))  as `nNetTurnOver`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable))  as `nVatPayable`,nRate from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + "  Group by nRate ", "tblSalesWithinInvoice"));
                // nIndex starts at 3 because the first inserted row goes after template row 2.
                // SumAmt is reused by the later rate tables, which reset it.
                nIndex = 3; double SumAmt = 0;
                if (dsTemp.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    // For two rates, rows 3 and 4 are inserted and filled in turn, and the total
                    // then goes to row 5.
                    for (int i = 0; i < dsTemp.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                    {
                        // Before each data row is written, the cursor is put in the row above and
                        // one row is inserted after it. This keeps the template's total row under
                        // the data, so nIndex always points at the newly inserted row.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(nIndex - 1, 3).Start;
                        kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(113, nIndex, 1, dsTemp.Tables["tblSalesWithinInvoice"].Rows[i]["nNetTurnOver"].ToString());
                        kd.TableText(113, nIndex, 2, dsTemp.Tables["tblSalesWithinInvoice"].Rows[i]["nRate"].ToString());
                        kd.TableText(113, nIndex, 3, dsTemp.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"].ToString());
                        // This total becomes dTotTaxPayableForMar, which is deducted from the
                        // aggregate payable later.
                        SumAmt += Convert.ToDouble(dsTemp.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"].ToString());
                        nIndex += 1;
                    }
                    // After the loop, nIndex points at the template's total row, just below the
                    // last inserted row.
                    kd.TableText(113, nIndex, 3, Convert.ToString(SumAmt));

                    dTotTaxPayableForMar = Program.val(Convert.ToString(SumAmt));
                }

                dsTemp.Clear();
                double dSalesExcTotal = 0;
                double dLessSalesRet = 0;
                double dLessSalesSHV = 0;
                double dLessAllowableRet = 0;
                double dNetTaxPayable = 0;
                double dVatPayable = 0;
                double dRetailSalesSHV = 0;
                double dSalesRetTotal = 0;
                double dSalesSHVTotal = 0;
                double dBakerySales = 0;
                double dRegSales = 0;
                double dSalesRestaurant = 0;
                double dNetSalesRestaurant = 0;
                double dNetBakerySales = 0;

                dsTemp2.Clear();
                double vPeriodicTax4 = 0;
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int v = 0; v < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; v++)
                {
                    vPeriodicTax4 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[v]["nPeriod"]);
                    dsTemp.Clear();
                    // This sums retail, SHV, restaurant and bakery turnover plus three deductions
                    // from the per-period summary table. It is separate from the detail table used
                    // for table 117.
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nTotalTurnoverRet)),0,Sum(nTotalTurnoverRet))  as `nTotalTurnoverRet`,IIF(ISNULL(Sum(nTotalTrunoverSHV)),0,Sum(nTotalTrunoverSHV))  as `nTotalTrunoverSHV`,IIF(ISNULL(Sum(nTotalTrunoverRest)),0,Sum(nTotalTrunoverRest))  as `nTotalTrunoverRest`,IIF(ISNULL(Sum(nTotalTrunoverBaker)),0,Sum(nTotalTrunoverBaker))  as `nTotalTrunoverBaker`,IIF(ISNULL(Sum(nLessSalesRet)),0,Sum(nLessSalesRet))  as `nLessSalesRet`,IIF(ISNULL(Sum(nLessSalesSHV)),0,Sum(nLessSalesSHV))  as `nLessSalesSHV`,IIF(ISNULL(Sum(nLessAllowableRet)),0,Sum(nLessAllowableRet))  as `nLessAllowableRet` from tblSaleoutput where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax4) + " and nPeriod =" + vPeriodicTax4 + "  ", "tblSaleoutput"));
                    if (dsTemp.Tables["tblSaleoutput"].Rows.Count > 0)
                    {
                        dSalesRetTotal += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString());
                        // Row 2 of table 115 holds the gross turnover in columns 2–5, in the order
                        // retail, SHV, restaurant and bakery.
                        kd.TableText(115, 2, 2, Convert.ToString(dSalesRetTotal));

                        dSalesSHVTotal += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString());
                        kd.TableText(115, 2, 3, Convert.ToString(dSalesSHVTotal));

                        dSalesRestaurant += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                        kd.TableText(115, 2, 4, Convert.ToString(dSalesRestaurant));

                        dBakerySales += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                        kd.TableText(115, 2, 5, Convert.ToString(dBakerySales));

                        dLessSalesRet += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString());
                        // Retail sales returns go to row 3 of column 2. Allowable retail returns
                        // and the SHV deduction share row 4, in columns 2 and 3.
                        kd.TableText(115, 3, 2, Convert.ToString(dLessSalesRet));

                        dLessSalesSHV += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                        kd.TableText(115, 4, 3, Convert.ToString(dLessSalesSHV));

                        dLessAllowableRet += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                        kd.TableText(115, 4, 2, Convert.ToString(dLessAllowableRet));

                        // CheckNegative is applied to the gross retail turnover alone, before the
                        // returns and allowances are taken off. The SHV line below applies it to
                        // the difference instead.
                        dSalesExcTotal += clsCommon.CheckNegative(Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString())) - (Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()) + Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString()));
                        kd.TableText(115, 5, 2, Convert.ToString(dSalesExcTotal));

                        dRetailSalesSHV += clsCommon.CheckNegative(Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()) - Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString()));
                        kd.TableText(115, 5, 3, Convert.ToString(dRetailSalesSHV));

                        // Restaurant and bakery turnover have no deductions here, so rows 2 and 5
                        // of columns 4 and 5 carry the same running totals.
                        dNetSalesRestaurant += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                        kd.TableText(115, 5, 4, Convert.ToString(dNetSalesRestaurant));

                        dNetBakerySales += Convert.ToDouble(dsTemp.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                        kd.TableText(115, 5, 5, Convert.ToString(dNetBakerySales));

                        // Row 6 adds up column 5 of rows 2–5, read back from the cells written
                        // just above.
                        kd.TableText(115, 6, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(115, 2, 5, 5)) + Convert.ToDouble(kd.GetSum(115, 3, 5, 5))+ Convert.ToDouble(kd.GetSum(115, 4, 5, 5))+ Convert.ToDouble(kd.GetSum(115, 5, 5, 5))));
                    }
                }

                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nSalesAmt)),0,Sum(nSalesAmt))  as `nSalesAmt`,IIF(ISNULL(Sum(nTax)),0,Sum(nTax))  as `nTax`, nRates  from tblSaleoutputDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + "  group by nRates ", "tblSaleoutputDetails"));
                // nIndex starts at 2, so table 117 has one template row above its data, one fewer
                // than table 113. SumAmt is reset because table 113 used it.
                nIndex = 2;
                SumAmt = 0;
                double dTaxPerMonth = 0;
                if (dsTemp.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    for (int i = 0; i < dsTemp.Tables["tblSaleoutputDetails"].Rows.Count; i++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(nIndex - 1, 3).Start;
                        kd.ctl.Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(117, nIndex, 1, dsTemp.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString());
                        kd.TableText(117, nIndex, 2, dsTemp.Tables["tblSaleoutputDetails"].Rows[i]["nRates"].ToString());
                        kd.TableText(117, nIndex, 3, dsTemp.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString());
                        SumAmt += Convert.ToInt32(dsTemp.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString());

                        dTaxPerMonth += Convert.ToInt32(dsTemp.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString());
                        nIndex += 1;
                    }
                    // The total row gets the sales amount in column 1 and the tax in column 3. The
                    // rate column, column 2, is left as it is in the template.
                    kd.TableText(117, nIndex, 1, Convert.ToString(SumAmt));
                    kd.TableText(117, nIndex, 3, Convert.ToString(dTaxPerMonth));
                }

                dsTemp.Clear();
                double dPrchsAmtWthOut = 0;
                double dTaxOnIp = 0;
                double dNetPurInput = 0;

                DataSet dsTemp3 = new DataSet();
                // strOnGoLs becomes the shared WHERE fragment for the purchase register and the
                // three contract-detail queries below.
                string strOnGoLs = "";
                string strReturn = "";
                string strFinal = "";

                dsTemp3.Clear();
                dsTemp3.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int t = 0; t < dsTemp3.Tables["tblReturnTaxPeriod"].Rows.Count; t++)
                {
                    // The first period starts both lists, and each later one is added after a
                    // comma. Periods 1, 2 and 3 with return IDs 5, 7 and 9 give the lists 1,2,3
                    // and 5,7,9.
                    if (strReturn.Length > 0)
                    {
                        // These build matching comma-separated lists of periods and their latest
                        // return IDs for the IN clauses below.
                        strReturn = strReturn + "," + Convert.ToDouble(dsTemp3.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"]);
                        strFinal = strFinal + "," + cm.FetchMaxReturnID(Convert.ToDouble(dsTemp3.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"]));
                    }
                    else
                    {
                        strReturn = Convert.ToString(dsTemp3.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"]);
                        strFinal = Convert.ToString(cm.FetchMaxReturnID(Convert.ToDouble(dsTemp3.Tables["tblReturnTaxPeriod"].Rows[t]["nPeriod"])));
                    }
                }

                // With IN on both columns, a row whose period and return ID each appear somewhere
                // in the lists is matched even if they come from different periods.
                strOnGoLs = (strReturn.Length > 0) ? "nPeriod In(" + strReturn + ") and nReturnid In (" + strFinal + ")" : "1=0";
                // When there are no periods the fragment is 1=0, which matches no row. The
                // purchase and contract tables then get no data rows.
                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases))  as `nNetPurchases` ,IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax))  as `nNetTax`,nRate  from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and " + strOnGoLs + "  group by nRate  ", "tblPurchaseRegister"));
                nIndex = 3;
                dPrchsAmtWthOut = 0;
                // Unlike the other rate tables, this loop has no row-count check, so the total
                // below is written even when the register has no rows.
                for (int i = 0; i < dsTemp.Tables["tblPurchaseRegister"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(nIndex - 1, 3).Start;
                    kd.ctl.Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    dPrchsAmtWthOut += Convert.ToDouble(dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"].ToString());
                    kd.TableText(119, nIndex, 1, Convert.ToString(Convert.ToDouble(dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"].ToString())));
                    // The rate is shown with a percent sign, so 5 becomes 5%.
                    kd.TableText(119, nIndex, 2, dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nRate"].ToString() + "%");
                    dNetTaxPayable += Convert.ToDouble(dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"].ToString());
                    kd.TableText(119, nIndex, 3, Convert.ToString(Convert.ToDouble(dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"].ToString())));
                    // dTaxOnIp rounds each tax to a whole number with Convert.ToInt32, while
                    // dNetTaxPayable keeps the exact values. The total cell shows the rounded sum.
                    dTaxOnIp += Convert.ToInt32(dsTemp.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"].ToString());
                    nIndex += 1;
                }

                // With no rate rows, nIndex is still 3, so the template's total row shows 0.
                kd.TableText(119, nIndex, 3, Convert.ToString(dTaxOnIp));

                dsTemp3.Clear();
                // Work-contract details are summed by rate across the periods and return IDs in
                // strOnGoLs, and written to table 107.
                dsTemp3.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount))  as `nAmount`,IIF(ISNULL(Sum(nTaxAmount)),0,Sum(nTaxAmount))  as `nTaxAmount`,nRate from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and " + strOnGoLs + "  And cNature= 'Work' group by nRate ", "tblOnGoingDtl"));
                nIndex = 2; SumAmt = 0; double dSumTaxAmt = 0;
                if (dsTemp3.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    for (int n = 0; n < dsTemp3.Tables["tblOnGoingDtl"].Rows.Count; n++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(nIndex - 1, 3).Start;
                        kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(107, nIndex, 1, dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nRate"].ToString() + "%");

                        string strAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString();
                        // dSalesvatpay and dtaxtot belong to the whole method and are overwritten
                        // for each row. The new-work table 142 below reuses them the same way.
                        dSalesvatpay = Convert.ToDouble(strAmt);
                        kd.TableText(107, nIndex, 2, Convert.ToString(dSalesvatpay));

                        string strTaxAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString();
                        dtaxtot = Convert.ToDouble(strTaxAmt);
                        kd.TableText(107, nIndex, 3, Convert.ToString(dtaxtot));


                        SumAmt += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString());
                        dSumTaxAmt += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString());
                        nIndex += 1;
                    }
                    kd.TableText(107, nIndex, 2, Convert.ToString(SumAmt));
                    kd.TableText(107, nIndex, 3, Convert.ToString(dSumTaxAmt));
                    // The summed work-contract tax is stored as dTCS and later taken off the
                    // aggregate payable.
                    dTCS = Program.val(Convert.ToString(dSumTaxAmt));
                }
                dsTemp3.Clear();
                // Lease details use the same fragment with cNature 'Lease' and go to table 111.
                // Their amount and tax variables are local to the loop.
                dsTemp3.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount))  as `nAmount`,IIF(ISNULL(Sum(nTaxAmount)),0,Sum(nTaxAmount))  as `nTaxAmount`,nRate from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and " + strOnGoLs + "   And cNature= 'Lease'  group by nRate ", "tblOnGoingDtl"));
                nIndex = 2; SumAmt = 0; double SumTaxAmt1 = 0;

                if (dsTemp3.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    for (int n = 0; n < dsTemp3.Tables["tblOnGoingDtl"].Rows.Count; n++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(nIndex - 1, 3).Start;
                        kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(111, nIndex, 1, dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nRate"].ToString() + "%");

                        string strAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString() ?? "";
                        double dSalesvatpay1 = Convert.ToDouble(strAmt);
                        kd.TableText(111, nIndex, 2, Convert.ToString(dSalesvatpay1));

                        string strTaxAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString() ?? "";
                        double dtaxtot1 = Convert.ToDouble(strTaxAmt);
                        kd.TableText(111, nIndex, 3, Convert.ToString(dtaxtot1));

                        SumAmt += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString());
                        SumTaxAmt1 += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString());
                        nIndex += 1;
                    }
                    kd.TableText(111, nIndex, 2, Convert.ToString(SumAmt));
                    kd.TableText(111, nIndex, 3, Convert.ToString(SumTaxAmt1));
                    // The lease tax total is stored as dTDS and takes part in the same deduction.
                    dTDS = SumTaxAmt1;
                }

                dsTemp3.Clear();
                // New-work details go to table 142. dSumTaxAmt is reset first, because the work
                // table left its total in it.
                dsTemp3.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount))  as `nAmount`,IIF(ISNULL(Sum(nTaxAmount)),0,Sum(nTaxAmount))  as `nTaxAmount`,nRate from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and " + strOnGoLs + "  And cNature= 'NewWork' group by nRate ", "tblOnGoingDtl"));
                nIndex = 2; SumAmt = 0; dSumTaxAmt = 0;
                if (dsTemp3.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    for (int n = 0; n < dsTemp3.Tables["tblOnGoingDtl"].Rows.Count; n++)
                    {
                        // As in the other rate tables, each new row is inserted after the row
                        // above nIndex, so the template's total row stays below the data.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(142).Cells.GetItem(nIndex - 1, 3).Start;
                        kd.ctl.Tables.GetItem(142).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(142, nIndex, 1, dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nRate"].ToString() + "%");

                        string strAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString();
                        dSalesvatpay = Convert.ToDouble(strAmt);
                        kd.TableText(142, nIndex, 2, Convert.ToString(dSalesvatpay));

                        string strTaxAmt = dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString();
                        dtaxtot = Convert.ToDouble(strTaxAmt);
                        kd.TableText(142, nIndex, 3, Convert.ToString(dtaxtot));

                        SumAmt += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nAmount"].ToString());
                        dSumTaxAmt += Convert.ToInt32(dsTemp3.Tables["tblOnGoingDtl"].Rows[n]["nTaxAmount"].ToString());
                        nIndex += 1;
                    }
                    kd.TableText(142, nIndex, 2, Convert.ToString(SumAmt));
                    kd.TableText(142, nIndex, 3, Convert.ToString(dSumTaxAmt));
                    // The new-work tax total is stored as dTCSTAdj and takes part in the same
                    // deduction.
                    dTCSTAdj = Program.val(Convert.ToString(dSumTaxAmt));
                }

                int nRprtPrd = 0;
                // Credit brought forward comes only from the first period's latest return, not
                // from a sum over all periods.
                nRprtPrd = nrPeriod();
                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nCreditBF)),0,Sum(nCreditBF))  as `nCreditBF` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(nRprtPrd) + " and nPeriod=" + nRprtPrd + "", "tblInputTaxCredit"));
                if (dsTemp.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    // Row 5 of table 122 is this brought-forward credit. It lies inside rows 4–11,
                    // which row 12 sums, so it counts toward the total credit.
                    kd.TableText(122, 5, 2, dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                }

                dsTemp.Clear();
                double dTotVat = 0;
                double dExcessCredit = 0;
                double dVatToCompl = 0;
                double dRAO = 0;
                double dNetVat = 0;
                double dTaxPaid = 0;
                double dTaxColeected = 0;
                double dAdjMVAT = 0;
                double dETPayable = 0;
                double dInterstPayble = 0;
                double dExcessTaxCr = 0;

                dsTemp2.Clear();
                double vPeriodicTax2 = 0;
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int i = 0; i < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
                {
                    vPeriodicTax2 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    dsTemp.Clear();
                    // Ten sums are fetched for each period's return. Columns used as running
                    // totals are added each pass, while some cells below are simply overwritten.
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nCreditBF)),0,Sum(nCreditBF))  as `nCreditBF`,IIF(ISNULL(Sum(nExcessCredit)),0,Sum(nExcessCredit))  as `nExcessCredit`,IIF(ISNULL(Sum(nEntryTax)),0,Sum(nEntryTax))  as `nEntryTax`,IIF(ISNULL(Sum(nTaxDeducted)),0,Sum(nTaxDeducted))  as `nTaxDeducted`,IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax))  as `nAmtSalesTax`,IIF(ISNULL(Sum(nAdjMVAT)),0,Sum(nAdjMVAT))  as `nAdjMVAT`,IIF(ISNULL(Sum(nETPayable)),0,Sum(nETPayable))  as `nETPayable`,IIF(ISNULL(Sum(nInterestPayable)),0,Sum(nInterestPayable))  as `nInterestPayable`,IIF(ISNULL(Sum(nExcessCrFwd)),0,Sum(nExcessCrFwd))  as `nExcessCrFwd`,IIF(ISNULL(Sum(nTaxColtAtSource)),0,Sum(nTaxColtAtSource)) as `nTaxColtAtSource` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax2) + " and nPeriod =" + vPeriodicTax2 + "  ", "tblInputTaxCredit"));
                    if (dsTemp.Tables["tblInputTaxCredit"].Rows.Count > 0)
                    {
                        // These annual figures do not depend on the loop row, so each pass writes
                        // the same values again.
                        kd.TableText(122, 2, 2, Convert.ToString(objVAT.VATCreditAnnual()));
                        kd.TableText(122, 3, 2, Convert.ToString(objVAT.LessReductionAnnual()));
                        // Row 4 is the credit minus the reduction, with both annual calls run
                        // again. A credit of 500 and a reduction of 120 give 380.
                        kd.TableText(122, 4, 2, Convert.ToString(Convert.ToDouble(objVAT.VATCreditAnnual()) - Convert.ToDouble(objVAT.LessReductionAnnual())));

                        dExcessCredit += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                        kd.TableText(122, 6, 2, Convert.ToString(dExcessCredit));

                        kd.TableText(122, 7, 2, Convert.ToString(objVAT.VATDetailRAOAnnual()));

                        dTaxPaid += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                        // Entry tax builds up in dTaxPaid for row 8, and tax deducted builds up in
                        // dTaxColeected for row 9.
                        kd.TableText(122, 8, 2, Convert.ToString(dTaxPaid));

                        dTaxColeected += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                        kd.TableText(122, 9, 2, Convert.ToString(dTaxColeected));

                        // This cell shows only the current period's value, not a running total, so
                        // the last period with data wins.
                        kd.TableText(122, 10, 2, dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nTaxColtAtSource"].ToString());

                        dAdjMVAT += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                        // Table 124 rows 3–5 take the MVAT adjustment, the ET payable and the
                        // interest. These rows fall inside rows 1–5, which the payable balance
                        // reads later.
                        kd.TableText(124, 3, 2, Convert.ToString(dAdjMVAT));

                        dETPayable += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                        kd.TableText(124, 4, 2, Convert.ToString(dETPayable));

                        dInterstPayble += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                        kd.TableText(124, 5, 2, Convert.ToString(dInterstPayble));

                        dExcessTaxCr += Convert.ToDouble(dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                        kd.TableText(124, 12, 2, Convert.ToString(dExcessTaxCr));
                    }
                }

                double dNetAggreGateTot = 0;
                // The aggregate is the tax-included payable minus the four rate-wise tax totals.
                // CheckNegative is applied before it is written to 124 row 1. For example, 1000 −
                // (100 + 50 + 300 + 0) = 550.
                dNetAggreGateTot = clsCommon.CheckNegative(dTotTaxPayable - (dTDS + dTCS + dTotTaxPayableForMar + dTCSTAdj));
                kd.TableText(124, 1, 2, Convert.ToString(dNetAggreGateTot));
                // Row 11 of table 122 is the annual advance challan amount. Rows 4–11 therefore
                // cover net credit, credit brought forward, excess credit, RAO, entry tax, tax
                // deducted, tax collected at source and this advance.
                kd.TableText(122, 11, 2, Convert.ToString(objVAT.VATTaxChallanAmountAdvanceAnnual()));
                // Row 12 adds up rows 4–11 of table 122, so every cell in that range must already
                // be written.
                kd.TableText(122, 12, 2, Convert.ToString(kd.GetSum(122, 2, 4, 11)));

                int nRprtPrd1 = 0;
                // nlPeriod gives the last period, so the excess credit carried forward comes from
                // that period's latest return.
                nRprtPrd1 = nlPeriod();
                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nExcessCrFwd)),0,Sum(nExcessCrFwd))  as `nExcessCrFwd` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + cm.FetchMaxReturnID(nRprtPrd1) + " and nPeriod=" + nRprtPrd1 + "", "tblInputTaxCredit"));
                if (dsTemp.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    // This brings forward the excess credit from the last period. It is
                    // overwritten further down by the computed row 11 value.
                    kd.TableText(124, 11, 2, dsTemp.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                }
                // Row 2 is written after row 1. Both, together with rows 3–5, must be set before
                // the row 7 total and the balance below read them.
                kd.TableText(124, 2, 2, Convert.ToString(objVAT.VATTaxPayableAnnual()));

                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cNature ='VAT'   ", "tblVATTaxChallanDtl"));
                nIndex = 2;

                // All VAT challans for the year are summed here for late fees. dAmtDeposited is
                // reset before it is used again below.
                for (int i = 0; i < dsTemp.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    dLateFees += Convert.ToDouble(Program.val(dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString()));
                    dAmtDeposited += Convert.ToDouble(dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString());
                    nIndex += 1;
                }
                kd.TableText(124, 6, 2, Convert.ToString(dLateFees));
                // Row 7 is the total payable, made of rows 1–6 of table 124. For example, 550 +
                // 200 + 30 + 10 + 5 + 15 = 810.
                kd.TableText(124, 7, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(124, 2, 1, 6))));
                double dTotTaxPayable1 = 0;
                double dNetTotPaybl1 = 0;

                double dCstAdj = 0;

                // The signed balance is total credit (122 row 12) minus payable rows 1–5 of table
                // 124. A negative result shows its absolute value in row 8, and a positive result
                // shows it in row 9.
                dTotTaxPayable1 = Convert.ToDouble(kd.GetSum(122, 2, 12, 12)) - Convert.ToDouble(kd.GetSum(124, 2, 1, 5));

                // The balance uses rows 1–5, so the late fees in row 6 count toward the row 7
                // total but not here. A credit of 800 against a payable of 1000 gives −200, so row
                // 8 shows 200 and row 9 shows 0.
                if (dTotTaxPayable1 < 0)
                {
                    kd.TableText(124, 8, 2, Convert.ToString(Convert.ToDouble(Math.Abs(dTotTaxPayable1))));
                    // Both branches copy the signed value into dNetTotPaybl1, so it is negative
                    // whenever row 8 carries the amount.
                    dNetTotPaybl1 = dTotTaxPayable1;

                    kd.TableText(124, 9, 2, "0");
                }
                else
                {
                    kd.TableText(124, 9, 2, Convert.ToString(dTotTaxPayable1));
                    dNetTotPaybl1 = dTotTaxPayable1;
                    kd.TableText(124, 8, 2, "0");
                }

                // The CST adjustment is only looked up when there is a positive payable. Otherwise
                // dCstAdj stays 0.
                if (dNetTotPaybl1 > 0)
                {
                    // dCstAdj, used for row 11, comes from the first CST method, while row 10
                    // shows the result of a second, separate call.
                    dCstAdj = objCSTCalc.CalOfAdsutmentTowardsCSTforSchedule();
                    kd.TableText(124, 10, 2, Convert.ToString(objCSTCalc.CalOfAdsutmentTowardsCSTforSchedule2()));
                }
                else
                {
                    kd.TableText(124, 10, 2, "0");
                }

                // This tests dTotTaxPayable1 itself, so a balance of exactly 0 writes 0 to row 11,
                // just as it leaves dCstAdj at 0 above.
                if (dTotTaxPayable1 > 0)
                {
                    kd.TableText(124, 11, 2, Convert.ToString(clsCommon.CheckNegative(Convert.ToDouble(dTotTaxPayable1)) - dCstAdj));
                }
                else
                {
                    kd.TableText(124, 11, 2, "0");
                }

                // This passes the range 11 to 10 to GetSum, which differs from the 10–10 and 11–11
                // ranges used on the next line.
                if (kd.GetSum(124, 2, 11, 10) > 0)
                {
                    // Row 13 is row 10 minus row 11. A CST adjustment of 80 against a row 11 of 50
                    // gives 30.
                    kd.TableText(124, 13, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(124, 2, 10, 10)) - Convert.ToDouble(kd.GetSum(124, 2, 11, 11))));
                }
                else
                {
                    kd.TableText(124, 13, 2, "0");
                }

                dsTemp.Clear();
                dsTemp2.Clear();
                double dSalesReturnDef = 0;
                double dDefPur = 0;
                double dMatTrans = 0;
                double dLimitTAbov = 0;
                double dLimitTBel = 0;
                double dLimitTTot = 0;
                double dTaxAddAdj = 0;
                double dTaxLessAdj = 0;
                double dAmtRef = 0;
                double dTaxAmt = 0;

                double vPeriodicTax3 = 0;
                dsTemp2.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int i = 0; i < dsTemp2.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
                {
                    vPeriodicTax3 = Convert.ToDouble(dsTemp2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);

                    dsTemp.Clear();
                    dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(Sum(nPurLess531)),0,Sum(nPurLess531))  as `nPurLess531`,IIF(ISNULL(Sum(nPurLess532)),0,Sum(nPurLess532))  as `nPurLess532`,IIF(ISNULL(Sum(nPurLess53)),0,Sum(nPurLess53))  as `nPurLess53`,IIF(ISNULL(Sum(nTaxLess531)),0,Sum(nTaxLess531))  as `nTaxLess531`,IIF(ISNULL(Sum(nTaxLess532)),0,Sum(nTaxLess532))  as `nTaxLess532`,IIF(ISNULL(Sum(nTaxLess53)),0,Sum(nTaxLess53))  as `nTaxLess53`,IIF(ISNULL(Sum(nTaxAddAdj)),0,Sum(nTaxAddAdj))  as `nTaxAddAdj`,IIF(ISNULL(Sum(nTaxLessAdj)),0,Sum(nTaxLessAdj))  as `nTaxLessAdj`,IIF(ISNULL(Sum(nLessAmtRefund)),0,Sum(nLessAmtRefund))  as `nLessAmtRefund` from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + @" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax3) + " and nPeriod =" + vPeriodicTax3 + " ", "tblReductionCredit"));
                    if (dsTemp.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        // The purchase amounts of the three reductions fill column 2 of rows 2–4,
                        // and their tax fills column 3 of the same rows.
                        dSalesReturnDef += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                        kd.TableText(121, 2, 2, Convert.ToString(dSalesReturnDef));

                        dDefPur += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                        kd.TableText(121, 3, 2, Convert.ToString(dDefPur));

                        dMatTrans += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString());
                        kd.TableText(121, 4, 2, Convert.ToString(dMatTrans));

                        dLimitTAbov += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                        kd.TableText(121, 2, 3, Convert.ToString(dLimitTAbov));

                        dLimitTBel += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                        kd.TableText(121, 3, 3, Convert.ToString(dLimitTBel));

                        dLimitTTot += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString());
                        kd.TableText(121, 4, 3, Convert.ToString(dLimitTTot));

                        dTaxAddAdj += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                        // Rows 5–7 of column 3 take the add-adjustment, the less-adjustment and
                        // the refund amount as running totals.
                        kd.TableText(121, 5, 3, Convert.ToString(dTaxAddAdj));

                        dTaxLessAdj += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString());
                        kd.TableText(121, 6, 3, Convert.ToString(dTaxLessAdj));

                        dAmtRef += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nLessAmtRefund"].ToString());
                        kd.TableText(121, 7, 3, Convert.ToString(dAmtRef));

                        // The reduction total is the three tax reductions plus the
                        // less-adjustment, minus the add-adjustment. For example, 10 + 20 + 5 + 3
                        // − 8 = 30.
                        dTaxAmt += Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"]) + Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"]) + Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"]) + Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"]) - Convert.ToDouble(dsTemp.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"]);
                        kd.TableText(121, 8, 3, Convert.ToString(dTaxAmt));
                    }

                }

                dsTemp.Clear();
                // The challan list covers only the current nReturnId, while the late-fee sum above
                // covers the whole year. dLateFees keeps growing here after its cell has already
                // been written.
                dsTemp.Merge(cn.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cNature ='VAT' and nReturnID = " + clsCommon.nReturnId + "   ", "tblVATTaxChallanDtl"));

                nIndex = 2;
                // With the reset here, the total at the foot of table 126 matches only the challan
                // rows listed above it.
                dAmtDeposited = 0;
                for (int i = 0; i < dsTemp.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    // Table 126 has five columns, so the cursor goes into column 5 of the row
                    // above, where the three-column tables use column 3.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(126).Cells.GetItem(nIndex - 1, 5).Start;
                    kd.ctl.Tables.GetItem(126).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(126, nIndex, 1, dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                    kd.TableText(126, nIndex, 2, dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                    kd.TableText(126, nIndex, 3, dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                    kd.TableText(126, nIndex, 4, dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                    kd.TableText(126, nIndex, 5, dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString());
                    dLateFees += Convert.ToDouble(Program.val(dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString()));
                    dAmtDeposited += Convert.ToDouble(dsTemp.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString());
                    nIndex += 1;
                }
                kd.TableText(126, nIndex, 5, Convert.ToString(dAmtDeposited));

                dsTemp.Clear();
                // The RAO rows for the current nReturnId with cNature 'VAT' are listed in table
                // 128, and nAmtAdj is added up for the total row.
                dsTemp.Merge(cn.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " AND cNature = 'VAT'", "tblVATTaxRAODetails"));
                nIndex = 2;
                double dSumAmt = 0;
                for (int i = 0; i < dsTemp.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(128).Cells.GetItem(nIndex - 1, 3).Start;
                    kd.ctl.Tables.GetItem(128).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(128, nIndex, 1, dsTemp.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(128, nIndex, 2, dsTemp.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    kd.TableText(128, nIndex, 3, dsTemp.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    // dSumAmt adds each row's adjusted amount. Two rows of 100 and 250 give 350 in
                    // the total row.
                    dSumAmt += Convert.ToDouble(dsTemp.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    nIndex += 1;
                }
                // After the loop, nIndex is the template's total row, which gets the label and the
                // rounded sum.
                kd.TableText(128, nIndex, 1, "Total");
                kd.TableText(128, nIndex, 2, Convert.ToString(dSumAmt));

                // The letterhead is applied last, just before the document is shown, once all
                // fields and tables are filled.
                FrmLetterHeadMaster frmLtrHedMst = new FrmLetterHeadMaster();
                frmLtrHedMst.SetHeader(kd);
                // This is the final call and sits inside the client check, so the document is
                // shown only when a client row was found.
                kd.ShowWord();
            }

        }

        /// <summary>
        /// Returns the earliest period for this client and year, or 0 if there is none. A NULL MIN
        /// would make the Int32 conversion throw.
        /// </summary>
        private int nrPeriod()
        {
            clsDBConnection cn = new clsDBConnection();

            DataSet dsTemp = new DataSet();
            int nMinPrd = 0;
            // The join with tblClientMaster means a minimum is returned only for a client code
            // that exists in the master table. The alias MinPeriod is read back by name.
            dsTemp.Merge(cn.setDataSet("Select min(nPeriod) as `MinPeriod` from  tblReturnTaxPeriod as a , tblClientMaster as b Where a.nCodeNo= " + clsCommon.vCodeNo + " and a.nCodeNo= b.nCodeno and a.nFinYear=" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                // The text form is parsed by Convert.ToInt32, so a period stored as 4 gives 4.
                nMinPrd = Convert.ToInt32(dsTemp.Tables[0].Rows[0]["MinPeriod"].ToString());
            }
            return nMinPrd;
        }
        /// <summary>
        /// Returns the latest period for this client and year. It has the same NULL case as
        /// nrPeriod.
        /// </summary>
        private int nlPeriod()
        {
            clsDBConnection cn = new clsDBConnection();
            DataSet dsTemp = new DataSet();
            int nMaxPrd = 0;
            // This is the same join as nrPeriod but with MAX. The result picks the period whose
            // excess credit is carried forward.
            dsTemp.Merge(cn.setDataSet("Select max(nPeriod) as `MaxPeriod` from  tblReturnTaxPeriod as a , tblClientMaster as b Where a.nCodeNo= " + clsCommon.vCodeNo + " and a.nCodeNo= b.nCodeno and a.nFinYear=" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                nMaxPrd = Convert.ToInt32(dsTemp.Tables[0].Rows[0]["MaxPeriod"].ToString());
            }
            return nMaxPrd;
        }
        /// <summary>
        /// Adds up the sale-output tax and the on-going contract tax (every nature together) across
        /// the latest return of each period. The dTotTaxPayableForMar in here is local and does not
        /// touch the report total of the same name.
        /// </summary>
        public Double vatPay()
        {
            DataSet dsTemp = new DataSet();
            clsDBConnection cn = new clsDBConnection();
            clsCommon cm = new clsCommon();
            double Total = 0;
            double dTotTaxPayableForMar = 0;
            double dTaxPerMonth = 0;

            dsTemp.Clear();
            double vPeriodicTax4 = 0;
            DataSet dSet = new DataSet();
            // Each call starts with a new DataSet and a fresh period list, so repeated calls on
            // unchanged data return the same total.
            dSet.Merge(cn.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int v = 0; v < dSet.Tables["tblReturnTaxPeriod"].Rows.Count; v++)
            {
                vPeriodicTax4 = Convert.ToDouble(dSet.Tables["tblReturnTaxPeriod"].Rows[v]["nPeriod"]);
                // dsTemp is cleared before each of the two queries, so Rows[0][0] always reads the
                // sum just fetched, not an earlier one.
                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax4) + " and nPeriod =" + vPeriodicTax4 + "  ", "tblSaleoutputDetails"));

                if (dsTemp.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    dTaxPerMonth += Convert.ToDouble(dsTemp.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
                dsTemp.Clear();
                dsTemp.Merge(cn.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + cm.FetchMaxReturnID(vPeriodicTax4) + " and nPeriod =" + vPeriodicTax4 + " ", "tblOnGoingDtl"));
                if (dsTemp.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    dTotTaxPayableForMar += Convert.ToDouble(dsTemp.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
            }

            // For example, sale-output tax of 400 and contract tax of 150 over all periods give
            // 550.
            Total = Convert.ToDouble(dTaxPerMonth) + Convert.ToDouble(dTotTaxPayableForMar);
            return Total;
        }
    }
}
