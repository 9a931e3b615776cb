/*
 * Works out year-level totals for an annual return schedule by walking every distinct tax period
 * stored for the current dealer code and financial year. Nearly every public method repeats one
 * pattern. It lists the periods, reads each period's dealer type through the return ID that
 * FetchMaxReturnID gives, then runs one or more queries for type-2 periods (or for every period,
 * in the Sch1 forms and TaxableInterStateTotNew) and adds a value from the first result row. All
 * filters come from the static clsCommon.vCodeNo and clsCommon.nFyear, so those must be set before
 * any method is called; no totals are kept between calls. CalOfAdsutmentTowardsCST combines eight
 * of the other totals and compares a VAT credit balance with net CST payable.
 */
namespace ValraNex
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    internal class ClsNewFunctionForSch3
    {
        /// <summary>
        /// Every query in this class goes through this one connection helper. setDataSet takes the
        /// SQL text and a table name, and the code then reads the merged result back under that
        /// same name.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Used only for FetchMaxReturnID, which supplies the return ID that every per-period query
        /// in this class filters on.
        /// </summary>
        private clsCommon obCommon = new clsCommon();

        /// <summary>
        /// The result depends on LessReduction, VATCredit, VATDetailRAO,
        /// VATTaxChallanAmountAdvance, CSTDetailCalc1, CSTDetailRAO, CSTTaxChallanAmountAdvance and
        /// VATTaxPayable, so a change to any of them changes this figure. The value returned is 0
        /// or a positive amount no larger than either excessVatCredit or netCstPayable.
        /// </summary>
        public double CalOfAdsutmentTowardsCST()
        {
            // Returns the part of the year's excess VAT credit that can be set off against net
            // CST, never below zero. The VAT side is totalled first and the CST side second,
            // because the result compares the two.
            DataSet dsResult = new DataSet();
            ClsVAT rvat = new ClsVAT();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double period = 0.0;
            double dealerType = 0.0;
            double creditBroughtForward = 0.0;
            double excessCredit = 0.0;
            double entryTax = 0.0;
            double taxDeducted = 0.0;
            double salesTaxAmount = 0.0;
            double adjustedMvat = 0.0;
            double entryTaxPayable = 0.0;
            double interestPayable = 0.0;
            double lessDeferred = 0.0;
            double addInterest = 0.0;
            double cstExcess = 0.0;
            double taxCollected = 0.0;
            // firstPeriod starts true and turns false at the first type-2 period that has a credit
            // row. It stays false for the rest of the call, which is what limits nCreditBF to one
            // period.
            bool firstPeriod = true;
            // These helper totals each run their own pass over the year's periods, so this method
            // reads every period many times over.
            double lessReduction = this.LessReduction();
            double vatCredit = this.VATCredit();
            // Reductions come off the purchase credit before any other credit is added. For
            // example, a credit of 1000 with reductions of 150 gives 850.
            double netVatCredit = vatCredit - lessReduction;
            double vatRao = this.VATDetailRAO();
            // VAT challans count deposits plus interest with no challan-type filter, unlike the
            // CST challans below, whose types depend on the nCSTChallan option.
            double vatChallan = this.VATTaxChallanAmountAdvance();
            // This CST payable total is not clamped, so a negative sum lowers netCstPayable
            // directly.
            double cstPayable = this.CSTDetailCalc1();
            double cstRao = this.CSTDetailRAO();
            // Which CST challans count is decided inside CSTTaxChallanAmountAdvance by the
            // tblOption row check: all types, or only 'Advance'.
            double cstChallan = this.CSTTaxChallanAmountAdvance();
            // VATTaxPayable clamps its total after every period, so the debit base it returns is
            // never negative.
            double vatPayable = this.VATTaxPayable();
            dsResult.Clear();
            // Each distinct period of this dealer and financial year is visited once. The database
            // decides the order of the rows, and that order matters below for the brought-forward
            // credit.
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (index <= (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
            {
                // The period is held as a double and concatenated into the SQL through
                // double.ToString, so period 3 is written into the query as 3.
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                // The dealer type is read from the row of the return ID that FetchMaxReturnID
                // gives for this period. Rows[0] throws if no such row exists.
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Only periods whose dealer type is 2 add to the totals. Periods of any other type
                // are skipped.
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Only the first row of tblInputTaxCredit is read for each period. Any further
                    // rows for the same period and return are ignored.
                    dsResult.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblInputTaxCredit"));
                    if (dsResult.Tables["tblInputTaxCredit"].Rows.Count > 0)
                    {
                        // The brought-forward credit is taken once only, from the first type-2
                        // period that has a credit row. Every later period's nCreditBF is left
                        // out, so it is not counted twice.
                        if (firstPeriod)
                        {
                            firstPeriod = false;
                            creditBroughtForward += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                        }
                        // Unlike nCreditBF, these seven columns are added for every type-2 period
                        // that has a credit row. For example, excess credits of 100 and 40 in two
                        // periods give 140.
                        excessCredit += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                        entryTax += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                        taxDeducted += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                        salesTaxAmount += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                        adjustedMvat += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                        entryTaxPayable += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                        interestPayable += Convert.ToDouble(dsResult.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                    }
                }
                index++;
            }
            // The credit side adds the net purchase credit, VAT adjustments, VAT challans (with
            // interest), the brought-forward credit, excess credit, entry tax and tax deducted.
            double totalCredit = netVatCredit + vatRao + vatChallan + creditBroughtForward + excessCredit + entryTax + taxDeducted;
            // The debit side adds the VAT payable on sales, MVAT adjustments, entry tax payable,
            // interest payable and the sales-tax amount.
            double totalDebit = vatPayable + adjustedMvat + entryTaxPayable + interestPayable + salesTaxAmount;
            // With the two examples above, 1250 - 1050 leaves an excess VAT credit of 200.
            double excessVatCredit = totalCredit - totalDebit;
            // A shortfall on the VAT side leaves no credit to carry over, so it is clamped to
            // zero. For example, credit 800 against debit 1000 gives 0, not -200.
            if (excessVatCredit < 0.0)
            {
                excessVatCredit = 0.0;
            }
            // The period list is cleared before it is loaded again. Merge would otherwise add the
            // same periods a second time.
            dsPeriods.Clear();
            // The CST pass uses the same period list and type-2 check as the VAT pass, so both
            // sides of the comparison cover the same periods.
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            index = 0;
            while (index <= (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
            {
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblCSTDetails"));
                    if (dsResult.Tables["tblCSTDetails"].Rows.Count > 0)
                    {
                        // lessDeferred is subtracted and addInterest added in netCstPayable.
                        // cstExcess is subtracted together with the CST adjustments and challans.
                        lessDeferred += Convert.ToDouble(dsResult.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
                        addInterest += Convert.ToDouble(dsResult.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                        cstExcess += Convert.ToDouble(dsResult.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                        taxCollected += Convert.ToDouble(dsResult.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
                    }
                }
                index++;
            }
            // Net CST is the CST payable less deferred tax, plus interest and tax collected, less
            // the excess, adjustments and challans. For example, 1000 - 100 + 20 + 30 - (50 + 40 +
            // 60) = 800.
            double netCstPayable = cstPayable - lessDeferred + addInterest + taxCollected - (cstExcess + cstRao + cstChallan);
            // If no CST is left to pay, nothing can be set off.
            if (netCstPayable < 0.0)
            {
                return 0.0;
            }
            // The set-off is the smaller of the two amounts. Excess 500 with net CST 800 gives
            // 500; excess 900 with net CST 800 gives 800.
            if ((excessVatCredit - netCstPayable) < 0.0)
            {
                return excessVatCredit;
            }
            // Reached when excessVatCredit is at least netCstPayable, including a tie. Excess 800
            // with net CST 800 returns 800, and net CST exactly 0 with any excess returns 0.
            return netCstPayable;
        }

        /// <summary>
        /// Adds the four sale-output turnover columns for every type-2 period. A column that is
        /// null counts as zero.
        /// </summary>
        public double CompTurnOver()
        {
            // dsPeriods holds the period list, dsDealer holds one period's dealer type and
            // dsResult holds one period's figure. Each is cleared before reuse because Merge
            // appends rows to a table of the same name.
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double total = 0.0;
            double period = 0.0;
            double dealerType = 0.0;
            // When no periods are stored for the dealer and year, the table is empty and the first
            // check below returns 0 at once.
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                // The loop ends here rather than in the while condition. index runs from 0 to
                // Count - 1 and moves on only at the end of each pass.
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                // Each period is judged by the dealer type on the return that FetchMaxReturnID
                // picks for it. Rows[0] below throws if no row matches that return and period.
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // The table name passed here is the key read back below, so the two must
                    // match.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnOverRet),0,(nTotalTurnOverRet))+IIF(ISNULL(nTotalTrunOverSHV),0,(nTotalTrunOverSHV))+IIF(ISNULL(nTotalTrunOverRest),0,(nTotalTrunOverRest))+IIF(ISNULL(nTotalTrunOverBaker),0,(nTotalTrunOverBaker))  from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblSaleoutput"));
                    // Each IIF turns a null column into 0 before the addition, because in SQL a
                    // single null term makes the whole sum null. For example, 500 + null + 200 + 0
                    // gives 700.
                    if (dsResult.Tables["tblSaleoutput"].Rows.Count > 0)
                    {
                        // Only the first result row of each period is added.
                        total += Convert.ToDouble(dsResult.Tables["tblSaleoutput"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the sub-contract deductions from tblOnGoing for type-2 periods. The filter uses
        /// the loop's period.
        /// </summary>
        public double CompTurnSaleSubLeaseWork()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double total = 0.0;
            double period = 0.0;
            double dealerType = 0.0;
            // If tblReturnTaxPeriod holds several rows for one period, Distinct keeps that period
            // from being added more than once.
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // This query uses SUM, so every tblOnGoing row of the period is added in SQL.
                    // The IIF turns the null that SUM gives over no rows into 0.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(sum(nLesssubContract)),0,sum(nLesssubContract))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblOnGoing"));
                    // An aggregate query without GROUP BY returns one row even when nothing
                    // matches, so an empty period normally takes this branch and adds 0.
                    if (dsResult.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblOnGoing"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the CST collected on tax-excluded interstate sales (nTaxIncluded=0) for type-2
        /// periods.
        /// </summary>
        public double CSTCollected()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                // A period of another dealer type still costs its dealer-type query, even though
                // it adds nothing.
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // nTaxIncluded=0 limits the sum to sales entered without tax included. For
                    // example, rows of 30 (tax excluded) and 50 (tax included) give 30.
                    dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
                    if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the nVatPayable column of tblTaxableInterstateSale for type-2 periods. The set-off
        /// calculation uses this as the CST payable.
        /// </summary>
        public double CSTDetailCalc1()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // There is no nTaxIncluded filter here, so every interstate sale row of the
                    // period counts, unlike CSTCollected.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblTaxableInterstateSale"));
                    if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        // The total is not clamped, so a negative period sum lowers the year's
                        // figure.
                        total += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }


        /// <summary>
        /// Adds the CST adjustment amounts from tblVATTaxRAODetails. The filter takes its period
        /// and return ID from the loop, so each type-2 period adds its own amount.
        /// </summary>
        public double CSTDetailRAO()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // cNature='CST' keeps apart the 'VAT' rows of the same table, which
                    // VATDetailRAO sums. Unlike VATDetailRAO, this total is never clamped at zero,
                    // so negative adjustments can make it negative.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST' ", "tblVATTaxRAODetails"));
                    if (dsResult.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds CST challan deposits of each type-2 period, filtered by that period and its return
        /// ID.
        /// </summary>
        public double CSTTaxChallanAmount()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Only nAmtDeposited is summed, with no interest and no challan-type filter.
                    // For example, deposits of 500 and 300 with interest 20 give 800 here.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST' ", "tblVATTaxChallanDtl"));
                    if (dsResult.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds CST challan deposits plus their interest for each type-2 period.
        /// </summary>
        public double CSTTaxChallanAmountAdvance()
        {
            string challanFilter;
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            DataTable table = new DataTable();
            // If any tblOption row has nCSTChallan = 1, every CST challan type counts. Otherwise
            // only challans of type 'Advance' count.
            table = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (table.Rows.Count > 0)
            {
                challanFilter = "";
            }
            else
            {
                challanFilter = " and cChallanType='Advance' ";
            }
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // challanFilter is either empty or starts with " and ", so it can be appended
                    // straight to the WHERE clause.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST' " + challanFilter + " ", "tblVATTaxChallanDtl"));
                    if (dsResult.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        // For example, an 'Advance' challan of 1000 with interest 25 adds 1025.
                        // With the option off, a challan of any other type adds nothing.
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds only the interest part of the CST challans of each type-2 period, filtered by that
        /// period and its return ID.
        /// </summary>
        public double CSTTaxChallanIntereset()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Only nIntAmount is summed, with no challan-type filter. For example,
                    // interest of 15 and 10 on two challans gives 25, whatever their deposits. Per
                    // period, CSTTaxChallanAmount plus this total equals
                    // CSTTaxChallanAmountAdvance when the nCSTChallan option is set, since all
                    // three use the same filter.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST'  ", "tblVATTaxChallanDtl"));
                    if (dsResult.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds CST deposits whose challan type is either of the two return types named in the
        /// query.
        /// </summary>
        public double CSTTaxChallanAmountRAndFC()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // AND binds tighter than OR, so each side of the OR repeats the full filter.
                    // If a side lost its filter, it would match rows of other dealers or years.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST' and cChallanType='Alongwith Original Return' OR  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + period + " and nReturnID = " + obCommon.FetchMaxReturnID(period) + " And  cNature='CST' and cChallanType='With Fresh or Revised Return'", "tblVATTaxChallanDtl"));
                    if (dsResult.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        // A challan whose type matches neither string exactly, such as 'Advance',
                        // adds nothing. One row cannot satisfy both OR branches, because
                        // cChallanType can equal only one of the two strings, so no deposit is
                        // counted twice.
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the nine turnover columns of tblInterStateTurnover for type-2 periods. A null
        /// column counts as zero.
        /// </summary>
        public double InterStateSaleTotal()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // The nine columns are added per row without SUM, so only the first
                    // tblInterStateTurnover row of the period counts. For example, branch
                    // transfers 1000 and exports 200, with the other seven columns null, give
                    // 1200.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " ", "tblInterStateTurnover"));
                    if (dsResult.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// This gives the same result as InterStateSaleTotal; the query is the same.
        /// </summary>
        public double InterStateSaleTotalNEW()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Like InterStateSaleTotal, this still skips every period whose dealer type is not
                // 2.
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " ", "tblInterStateTurnover"));
                    if (dsResult.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }


        /// <summary>
        /// Adds the credit reductions for type-2 periods. nTaxAddAdj is subtracted, so a period's
        /// figure can be negative. For example, 100 + 50 + 0 + 20 + 10 - 30 gives 150.
        /// </summary>
        public double LessReduction()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // The six columns are combined per row without SUM, so only the first
                    // tblReductionCredit row of each period counts. The total is not clamped: a
                    // period where nTaxAddAdj is larger than the other five lowers the year's
                    // figure.
                    dsResult.Merge(obcon.setDataSet("SELECT  (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblReductionCredit"));
                    if (dsResult.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        // CalOfAdsutmentTowardsCST subtracts this total from VATCredit, so a
                        // negative value raises the net credit. For example, VATCredit 1000 and a
                        // reduction of -50 give 1050.
                        total += Convert.ToDouble(dsResult.Tables["tblReductionCredit"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// The Sch1 form counts every period whatever the dealer type.
        /// NetturnSalesAgTaxIncAnnualSch3 counts type-2 periods only.
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch1()
        {
            DataSet dsResult = new DataSet();
            ClsNetTaxTurn turn = new ClsNetTaxTurn();
            double salesTurnover = 0.0;
            double saleOutputNet = 0.0;
            double saleOutput = 0.0;
            double leaseTurnover = 0.0;
            double workTurnover = 0.0;
            double newWorkTurnover = 0.0;
            double dealerType = 0.0;
            double period = 0.0;
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            // Every period is processed here, whatever its dealer type, and the dealer-type query
            // still runs for each one.
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // The result is the sum of the sales-within-invoice, sale-output, work, lease
                    // and new-work turnovers.
                    return salesTurnover + saleOutputNet + workTurnover + leaseTurnover + newWorkTurnover;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " ", "tblReturnTaxPeriod"));
                // The dealer type is read here but not used to filter, although Rows[0] still
                // throws if the row is missing.
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsResult.Clear();
                // SUM adds every tblSalesWithinInvoice row of the period, so this part, unlike
                // sale output and lease, is not limited to the first row.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblSalesWithinInvoice"));
                if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    salesTurnover += Convert.ToDouble(dsResult.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
                dsResult.Clear();
                // The four sale-output columns are combined per row without SUM, so only the first
                // tblSaleoutput row of each period adds to saleOutput.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblSaleoutput"));
                if (dsResult.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    saleOutput += Convert.ToDouble(dsResult.Tables["tblSaleoutput"].Rows[0][0].ToString());
                }
                // saleOutputNet is reset each period from the running saleOutput total, so
                // CheckNegative is applied to the year's total, not added once per period.
                saleOutputNet = clsCommon.CheckNegative(Convert.ToDouble(saleOutput));
                dsResult.Clear();
                // Work turnover is summed over every row with cNature='Work'. The Lease and
                // NewWork rows of the same table are kept out here and read by their own queries
                // below.
                dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " ", "tblOnGoing"));
                if (dsResult.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    workTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing"].Rows[0][0].ToString());
                }
                dsResult.Clear();
                // Lease turnover is not summed in SQL, so only the first matching row counts for
                // each period.
                dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblOnGoing"));
                if (dsResult.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    leaseTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing"].Rows[0][0].ToString());
                }
                dsResult.Clear();
                // New-work turnover is the turnover less the exempt turnover and the two
                // deductions. For example, 1000 - (100 + 50 + 20) = 830.
                dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblOnGoing1"));
                // The table name tblOnGoing1 keeps this result apart from the tblOnGoing table,
                // which Clear leaves in dsResult with its schema. Rows[0][0] therefore reads the
                // nNetTurnOver alias.
                if (dsResult.Tables["tblOnGoing1"].Rows.Count > 0)
                {
                    // Only the first NewWork row counts. Its value is negative when the deductions
                    // exceed the turnover, for example 100 - (150 + 0 + 0) = -50, which lowers the
                    // total.
                    newWorkTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing1"].Rows[0][0].ToString());
                }
                index++;
            }
        }

        /// <summary>
        /// This does the same as the Sch1 form, but only for type-2 periods.
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch3()
        {
            DataSet dsResult = new DataSet();
            ClsNetTaxTurn turn = new ClsNetTaxTurn();
            double salesTurnover = 0.0;
            double saleOutputNet = 0.0;
            double saleOutput = 0.0;
            double leaseTurnover = 0.0;
            double workTurnover = 0.0;
            double newWorkTurnover = 0.0;
            double dealerType = 0.0;
            double period = 0.0;
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // saleOutputNet holds CheckNegative of the running total as of the last type-2
                    // period. Periods of other types leave it unchanged, and with no type-2 period
                    // it stays 0.
                    return salesTurnover + saleOutputNet + workTurnover + leaseTurnover + newWorkTurnover;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " ", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Periods of other types skip all five queries, so none of the five parts includes
                // them.
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblSalesWithinInvoice"));
                    if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        salesTurnover += Convert.ToDouble(dsResult.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblSaleoutput"));
                    if (dsResult.Tables["tblSaleoutput"].Rows.Count > 0)
                    {
                        saleOutput += Convert.ToDouble(dsResult.Tables["tblSaleoutput"].Rows[0][0].ToString());
                    }
                    // As in Sch1, CheckNegative is applied to the running total, not to this
                    // period's value alone.
                    saleOutputNet = clsCommon.CheckNegative(Convert.ToDouble(saleOutput));
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " ", "tblOnGoing"));
                    if (dsResult.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        workTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblOnGoing"));
                    if (dsResult.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        leaseTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    // As in Sch1, the table name tblOnGoing1 keeps this aliased result apart from
                    // the tblOnGoing table filled just above.
                    dsResult.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period, "tblOnGoing1"));
                    if (dsResult.Tables["tblOnGoing1"].Rows.Count > 0)
                    {
                        newWorkTurnover += Convert.ToDouble(dsResult.Tables["tblOnGoing1"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the goods returned for every period whatever the dealer type. This covers
        /// tax-included invoice returns, tax-excluded returns with their tax, tax-free returns and
        /// branch returns.
        /// </summary>
        public double SalesGoodsReturnAnnualCSTSch1()
        {
            DataSet dsResult = new DataSet();
            ClsVAT rvat = new ClsVAT();
            ClsCST rcst = new ClsCST();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double period = 0.0;
            double taxIncludedReturns = 0.0;
            double taxFreeReturns = 0.0;
            double taxExcludedReturns = 0.0;
            double dealerType = 0.0;
            double branchReturns = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // For example, tax-included returns 100, tax-excluded returns 1050, tax-free
                    // returns 40 and branch returns 60 give 1250.
                    return taxIncludedReturns + taxExcludedReturns + taxFreeReturns + branchReturns;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                // dealerType is read but filters nothing here. Rows[0] still throws when no dealer
                // row exists for the period's return.
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsResult.Clear();
                // For tax-included rows only nGoodReturned is read; no tax column is added to
                // them.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + "  and nTaxIncluded=1 ", "tblSalesWithinInvoice"));
                if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    taxIncludedReturns += Convert.ToDouble(Program.val(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
                }
                dsResult.Clear();
                // This query reuses the name tblSalesWithinInvoice. Merge adds the nTaxSalesReturn
                // column to the cleared table, and both values are read by column name, so the
                // added column changes nothing in the reads.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + "  and nTaxIncluded=0 ", "tblSalesWithinInvoice"));
                if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    // For tax-excluded invoices the tax on the returned goods is added to their
                    // value. For example, goods 1000 with tax 50 give 1050.
                    taxExcludedReturns += Convert.ToDouble(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
                }
                dsResult.Clear();
                // cFormType = 'Sale' keeps rows of other form types out. The same filter applies
                // to tblDetailBranchCon below.
                dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                if (dsResult.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    taxFreeReturns += Convert.ToDouble(dsResult.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                }
                dsResult.Clear();
                dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " and cFormType = 'Sale'", "tblDetailBranchCon"));
                if (dsResult.Tables["tblDetailBranchCon"].Rows.Count > 0)
                {
                    branchReturns += Convert.ToDouble(dsResult.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                }
                index++;
            }
        }

        /// <summary>
        /// This does the same as SalesGoodsReturnAnnualCSTSch1, but only for type-2 periods.
        /// </summary>
        public double SalesGoodsReturnAnnualCSTSch3()
        {
            DataSet dsResult = new DataSet();
            ClsVAT rvat = new ClsVAT();
            ClsCST rcst = new ClsCST();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double period = 0.0;
            double taxIncludedReturns = 0.0;
            double taxFreeReturns = 0.0;
            double taxExcludedReturns = 0.0;
            double dealerType = 0.0;
            double branchReturns = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // Each of the four parts stays 0 when no type-2 period exists, so the method
                    // then returns 0.
                    return taxIncludedReturns + taxExcludedReturns + taxFreeReturns + branchReturns;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Periods of other types run only the dealer-type query and add nothing to any of
                // the four return parts.
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + "  and nTaxIncluded=1 ", "tblSalesWithinInvoice"));
                    if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        taxIncludedReturns += Convert.ToDouble(Program.val(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + "  and nTaxIncluded=0 ", "tblSalesWithinInvoice"));
                    if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        taxExcludedReturns += Convert.ToDouble(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(dsResult.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                    if (dsResult.Tables["tblDetailTaxFree"].Rows.Count > 0)
                    {
                        taxFreeReturns += Convert.ToDouble(dsResult.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " and cFormType = 'Sale'", "tblDetailBranchCon"));
                    if (dsResult.Tables["tblDetailBranchCon"].Rows.Count > 0)
                    {
                        branchReturns += Convert.ToDouble(dsResult.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }
        /// <summary>
        /// Adds the sales-tax amount from input tax credit for type-2 periods. This SUM has no IIF
        /// null guard, so the text is passed through Program.val.
        /// </summary>
        public double SumlastYearTax()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double total = 0.0;
            double period = 0.0;
            double dealerType = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // This sums every nAmtSalesTax row of the period. CalOfAdsutmentTowardsCST
                    // reads the same column from the first tblInputTaxCredit row only, so with
                    // several rows the two differ: rows of 60 and 40 give 100 here but 60 there.
                    dsResult.Merge(obcon.setDataSet("SELECT SUM(nAmtSalesTax) as `AMT1` from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblInputTaxCredit"));
                    if (dsResult.Tables["tblInputTaxCredit"].Rows.Count > 0)
                    {
                        total += Program.val(dsResult.Tables["tblInputTaxCredit"].Rows[0]["AMT1"].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the tax-free sale turnover less the goods returned, for type-2 periods. Only the
        /// first row of each period is read.
        /// </summary>
        public double vTaxFreeDetailSale()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double total = 0.0;
            double period = 0.0;
            double dealerType = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // There is no SUM, so the difference is taken per row and only the first
                    // 'Sale' row of the period is added. The value is negative when returns exceed
                    // turnover: 200 - 250 adds -50.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                    if (dsResult.Tables["tblDetailTaxFree"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
                    }
                }
                index++;
            }
        }
        /// <summary>
        /// This does the same as vTaxFreeDetailSale for every period, whatever the dealer type.
        /// </summary>
        public double vTaxFreeDetailSaleSch1()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double total = 0.0;
            double period = 0.0;
            double dealerType = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                // dealerType is read but filters nothing. Rows[0] still throws if the dealer row
                // is missing.
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsResult.Clear();
                // This runs the same query as vTaxFreeDetailSale for every period. For example,
                // type-2 periods giving 300 and a type-1 period giving 100 total 400 here and 300
                // there.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                if (dsResult.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    total += Convert.ToDouble(dsResult.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
                }
                index++;
            }
        }

        /// <summary>
        /// Adds only the tax-free goods returned, for type-2 periods.
        /// </summary>
        public double vTaxFreeGoodsDetail()
        {
            DataSet dsResult = new DataSet();
            double total = 0.0;
            double period = 0.0;
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            double dealerType = 0.0;
            dsPeriods.Clear();
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " ", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Only nLessGoodsRet of the first 'Sale' row is read, with no SUM. For
                    // example, a first row with returns of 70 adds 70, whatever its turnover.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod =" + period + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                    if (dsResult.Tables["tblDetailTaxFree"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the net tax from the purchase register for type-2 periods.
        /// </summary>
        public double VATCredit()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // The result is never negative, because each pass either clamps the total or
                    // resets it. For example, periods of types 2, 1 and 2 with net tax 500, 200
                    // and 300 return 300.
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // SUM adds nNetTax over every purchase register row of the period, so each
                    // period contributes its whole net tax.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblPurchaseRegister"));
                    if (dsResult.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                    }
                    // A negative running total is clamped to zero after each type-2 period. For
                    // example, -100 followed by 300 gives 300, not 200.
                    if (total < 0.0)
                    {
                        total = 0.0;
                    }
                }
                else
                {
                    // A period of any other dealer type resets the total to zero. Only type-2
                    // periods after the last such period count.
                    total = 0.0;
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the VAT adjustment amounts for type-2 periods. A negative running total is clamped
        /// to zero after each one.
        /// </summary>
        public double VATDetailRAO()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // cNature='VAT' picks the VAT rows. CSTDetailRAO sums the 'CST' rows of the
                    // same table.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " And  cNature='VAT' ", "tblVATTaxRAODetails"));
                    if (dsResult.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                    }
                    // For example, adjustments of -50 and then 80 give 80, because the -50 is
                    // clamped to 0 before the 80 is added. Unlike VATCredit, a period of another
                    // dealer type leaves the total unchanged.
                    if (total < 0.0)
                    {
                        total = 0.0;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds VAT challan deposits plus interest for type-2 periods. A negative running total is
        /// clamped to zero.
        /// </summary>
        public double VATTaxChallanAmountAdvance()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Unlike the CST version, this has no tblOption check and no challan-type
                    // filter, so every VAT challan's deposit and interest count. For example,
                    // deposit 400 with interest 10 adds 410.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
                    if (dsResult.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        total += Convert.ToDouble(dsResult.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                    }
                    // A period of another dealer type skips this clamp and leaves the total as it
                    // was.
                    if (total < 0.0)
                    {
                        total = 0.0;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the VAT on sales within invoice, the tax on sale output and the tax on ongoing
        /// work, over type-2 periods.
        /// </summary>
        public double VATTaxPayable()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double dealerType = 0.0;
            double period = 0.0;
            double total = 0.0;
            double salesVat = 0.0;
            double saleOutputTax = 0.0;
            double onGoingTax = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    dsResult.Clear();
                    return total;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Each of the three SUM queries returns one value for the period, and each
                    // value goes into its own running sum.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblSalesWithinInvoice"));
                    if (dsResult.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        salesVat += Convert.ToDouble(dsResult.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "  ", "tblSaleoutputDetails"));
                    if (dsResult.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        saleOutputTax += Convert.ToDouble(dsResult.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + " ", "tblOnGoingDtl"));
                    if (dsResult.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        onGoingTax += Convert.ToDouble(dsResult.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    // total is rebuilt from the three running sums rather than added to. Any clamp
                    // applied in an earlier period therefore has no effect on later ones.
                    total = Convert.ToDouble(salesVat + saleOutputTax + onGoingTax);
                }
                // This clamp runs after every period, including those of other dealer types. The
                // three sums are never reset, so a clamped negative comes back: sums of -100 after
                // the first period return 0 there, and +300 in the next type-2 period gives 200,
                // not 300.
                if (total < 0.0)
                {
                    total = 0.0;
                }
                index++;
            }
        }

        /// <summary>
        /// Adds the interstate gross turnover of type-2 periods to the sales returns on
        /// tax-excluded sales. For example, gross 5000 and returns 200 give 5200.
        /// </summary>
        public double TaxableInterStateTot()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double period = 0.0;
            double dealerType = 0.0;
            double grossTurnover = 0.0;
            double salesReturn = 0.0;
            double result = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    // The two running sums stay separate until here. With no type-2 period both
                    // are 0, and so is the result.
                    result = Convert.ToDouble(grossTurnover) + Convert.ToDouble(salesReturn);
                    return result;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (dealerType == 2.0)
                {
                    dsResult.Clear();
                    // Gross turnover covers every interstate sale row of the period, whatever
                    // nTaxIncluded is, while the returns below are limited to nTaxIncluded=0.
                    dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " ", "tblTaxableInterstateSale"));
                    if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        grossTurnover += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }
                    dsResult.Clear();
                    dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
                    if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        salesReturn += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// This does the same as TaxableInterStateTot for every period, whatever the dealer type.
        /// </summary>
        public double TaxableInterStateTotNew()
        {
            DataSet dsResult = new DataSet();
            DataSet dsPeriods = new DataSet();
            DataSet dsDealer = new DataSet();
            dsPeriods.Clear();
            double period = 0.0;
            double dealerType = 0.0;
            double grossTurnover = 0.0;
            double salesReturn = 0.0;
            double result = 0.0;
            dsPeriods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            int index = 0;
            while (true)
            {
                if (index > (dsPeriods.Tables["tblReturnTaxPeriod"].Rows.Count - 1))
                {
                    result = Convert.ToDouble(grossTurnover) + Convert.ToDouble(salesReturn);
                    return result;
                }
                period = Convert.ToDouble(dsPeriods.Tables["tblReturnTaxPeriod"].Rows[index]["nPeriod"]);
                dsDealer.Clear();
                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + "  and nPeriod=" + period + "", "tblReturnTaxPeriod"));
                // dealerType is read but filters nothing. Rows[0] still throws if the dealer row
                // is missing.
                dealerType = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsResult.Clear();
                // Every period counts here. For example, gross turnover of 5000 in a type-2 period
                // and 1000 in a type-1 period give 6000 plus returns, where TaxableInterStateTot
                // gives 5000 plus returns.
                dsResult.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " ", "tblTaxableInterstateSale"));
                if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    grossTurnover += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
                dsResult.Clear();
                dsResult.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(period) + " and nPeriod = " + period + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
                if (dsResult.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    salesReturn += Convert.ToDouble(dsResult.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
                index++;
            }
        }
    }
}
