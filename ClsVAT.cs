/*
 * Computes figures for a VAT return, using the dealer, financial year, period and return currently
 * held in the static fields of clsCommon. Each public method runs one or more SELECTs through the
 * shared obcon helper and returns a single double. Every query is built by pasting those clsCommon
 * values into the SQL text, so they must be set before any call, and each call reads them again.
 * For period IDs 19 to 21 most methods change the filter from nPeriod = nPeriodID to nPeriod <>
 * nPeriodID and sum over every other period of the same return; for any other ID they read only
 * the current period. Some methods also branch on clsCommon.vDealerType or raise negative totals
 * to zero, and TotalCalcPurchase combines its own queries with results from ClsCalc and from
 * vTaxInterStateNetTurnDetail.
 */
namespace ValraNex
{
    using System;
    using System.Data;

    /// <summary>
    /// Holds no state of its own apart from obcon, and every input comes from clsCommon, so any
    /// instance reads the same inputs as any other.
    /// </summary>
    internal class ClsVAT
    {
        /// <summary>
        /// Database helper used by every method here. setDataSet is given the SQL text and a table
        /// name, and after merging, each caller looks the result up by that same name, so the
        /// returned data must carry a table under that name.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();

        /// <summary>
        /// Returns the summed nNetTax of tblPurchaseRegister for the current return. When
        /// vDealerType is neither 0 nor 2, no query runs and 0 is returned. A negative sum is
        /// returned as it is, unlike the challan methods below, which raise it to 0.
        /// </summary>
        public double VATCredit()
        {
            // A new DataSet on each call keeps tables and rows from earlier calls out of this
            // one's lookup.
            DataSet mDataSet = new DataSet();
            //tblPurchaseRegister
            double num = 0.0;
            if ((clsCommon.vDealerType == 0) || (clsCommon.vDealerType == 2))
            {
                // Period IDs 19, 20 and 21 sum over every other period of the same year and
                // return. For example, with nPeriodID 20, rows of periods 19, 21 and any others
                // count but period 20 does not; nPeriodID 18 or 22 takes only its own period.
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    // The clsCommon values go into the text without quotes, so vCodeNo, nFyear,
                    // nPeriodID and nReturnId must render as plain numerals for the SQL to parse.
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
                }
                // An aggregate without GROUP BY yields one row even when no record matches, and
                // IIF(ISNULL(...),0,...) turns that empty sum into 0, so this check passes in both
                // branches.
                if (mDataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    // The field is turned into text and parsed back into a double, both under the
                    // current culture, so the number makes the round trip intact.
                    num = Convert.ToDouble(mDataSet.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Returns net reductions: the twelve added columns of tblReductionCredit minus nTaxAddAdj,
        /// with each null counted as 0. Dealer types other than 0 and 2 get 0. For example, added
        /// columns totalling 500 with nTaxAddAdj 80 give 420; a result below zero is kept.
        /// </summary>
        public double LessReduction()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            if ((clsCommon.vDealerType == 0) || (clsCommon.vDealerType == 2))
            {
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    // In this branch each column is summed over all matching rows before the
                    // columns are combined, so a column that is null in every row adds 0 instead
                    // of nulling the whole expression.
                    mDataSet.Merge(this.obcon.setDataSet("SELECT  (IIF(ISNULL(Sum(nTaxFreeT)),0,(Sum(nTaxFreeT))) +IIF(ISNULL(Sum(nBuDisT)),0,(Sum(nBuDisT))) +IIF(ISNULL(Sum(nResCoT)),0,(Sum(nResCoT))) +IIF(ISNULL(Sum(nSalesLessT)),0,(Sum(nSalesLessT))) +IIF(ISNULL(Sum(nLiqMRPT)),0,(Sum(nLiqMRPT))) +IIF(ISNULL(Sum(nGTDET)),0,(Sum(nGTDET))) +IIF(ISNULL(Sum(nProTexT)),0,(Sum(nProTexT)))+IIF(ISNULL(Sum(nTaxLess531)),0,(Sum(nTaxLess531))) +IIF(ISNULL(Sum(nTaxLess532)),0,(Sum(nTaxLess532))) +IIF(ISNULL(Sum(nTaxLess53)),0,(Sum(nTaxLess53)))+IIF(ISNULL(Sum(nTaxLessAdj)),0,(Sum(nTaxLessAdj)))+ IIF(ISNULL(Sum(nLessAmtRefund)),0,(Sum(nLessAmtRefund))) - IIF(ISNULL(Sum(nTaxAddAdj)),0,(Sum(nTaxAddAdj)))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblReductionCredit"));
                }
                else
                {
                    // This branch has no SUM, so it yields one row per matching record and only
                    // the first row is read below. When no record matches, the Rows.Count check
                    // leaves num at 0.
                    mDataSet.Merge(this.obcon.setDataSet("SELECT  (IIF(ISNULL(nTaxFreeT),0,(nTaxFreeT)) +IIF(ISNULL(nBuDisT),0,(nBuDisT)) +IIF(ISNULL(nResCoT),0,(nResCoT)) +IIF(ISNULL(nSalesLessT),0,(nSalesLessT)) +IIF(ISNULL(nLiqMRPT),0,(nLiqMRPT)) +IIF(ISNULL(nGTDET),0,(nGTDET)) +IIF(ISNULL(nProTexT),0,(nProTexT))+IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblReductionCredit"));
                }
                if (mDataSet.Tables["tblReductionCredit"].Rows.Count > 0)
                {
                    num = Convert.ToDouble(mDataSet.Tables["tblReductionCredit"].Rows[0][0].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Sums nAmtAdj of tblVATTaxRAODetails rows whose cNature is 'VAT', for every dealer type,
        /// and raises the result to 0 if it is below zero; net adjustments of -250 therefore return
        /// 0.
        /// </summary>
        public double VATDetailRAO()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxRAODetails"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxRAODetails"));
            }
            if (mDataSet.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
            }
            // Raising the value to 0 makes a net negative adjustment read as no adjustment.
            // VATCredit and LessReduction return negative values unchanged.
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns goods turnover less goods returned from tblDetailBranchCon for one cFormType,
        /// read from the vDetail alias. For example, turnover 10000 with returns 1500 gives 8500.
        /// </summary>
        public double vBranchTransfer(string vFormType)
        {
            DataSet mDataSet = new DataSet();
            //tblDetailBranchCon
            double num = 0.0;
            // Doubling each apostrophe keeps the value inside the quoted cFormType literal. A null
            // argument becomes an empty string so that Replace has an object to call on.
            vFormType = (vFormType ?? "").Replace("'", "''");
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                // In the range branch the two columns are summed separately and then subtracted,
                // so a null sum on either side counts as 0 rather than making the difference null.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nGoodsTurnover)),0,Sum(nGoodsTurnover)) - IIF(ISNULL(Sum(nLessGoodsRet)),0,Sum(nLessGoodsRet))  as  `vDetail` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
            }
            else
            {
                // The single-period branch subtracts row by row. With several rows of this form
                // type, only the first row's difference is returned.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
            }
            if (mDataSet.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                // Read by alias, not by position, so the alias in both SQL texts must stay
                // vDetail.
                num = Convert.ToDouble(mDataSet.Tables["tblDetailBranchCon"].Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Returns only the goods-returned part of tblDetailBranchCon for one cFormType, the amount
        /// vBranchTransfer subtracts. It uses the same period rule and reads the GoodsDet alias.
        /// </summary>
        public double vBranchConGoodsRetDetail(string vFormType)
        {
            DataSet mDataSet = new DataSet();
            //tblDetailBranchCon
            double num = 0.0;
            // Same quoting and null handling as vBranchTransfer before the form type goes into the
            // literal.
            vFormType = (vFormType ?? "").Replace("'", "''");
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nLessGoodsRet)),0,Sum(nLessGoodsRet)) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
            }
            if (mDataSet.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblDetailBranchCon"].Rows[0]["GoodsDet"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Computes the same difference as vBranchTransfer but always filters on nPeriod =
        /// nPeriodID, with no range branch. For period IDs 19 to 21 it therefore reads the current
        /// period's first row instead of summing the other periods.
        /// </summary>
        public double vTaxFreeBranchConDetail(string vFormType)
        {
            DataSet mDataSet = new DataSet();
            //tblDetailBranchCon
            double num = 0.0;
            vFormType = (vFormType ?? "").Replace("'", "''");
            mDataSet.Clear();
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
            if (mDataSet.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblDetailBranchCon"].Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Sums deposit, interest and late fees of 'VAT' challans of type 'Advance' for the current
        /// period only. For example, 5000 + 120 + 50 gives 5170; a negative total becomes 0.
        /// </summary>
        public double VATTaxChallanAmountAdvance()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            // No range branch: this filter always matches the current period, whatever nPeriodID
            // is.
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' And cChallanType='Advance'", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Gives the same three-part total over all 'VAT' challans whatever their cChallanType,
        /// under the period rule, and raises a negative result to 0.
        /// </summary>
        public double VATTaxChallanAmount()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
            }
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns only nAmtDeposited of the current period's 'VAT' challans, without interest or
        /// late fees. With deposits 5000, interest 120 and fees 50 it returns 5000, where
        /// VATTaxChallanAmount gives 5170.
        /// </summary>
        public double VATTaxChallanAmtRemain()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Both branches build the same SQL as VATTaxChallanAmount, so for the same clsCommon state
        /// and data the two methods return the same value.
        /// </summary>
        public double VATTaxChallanAmountForEfilling()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
            }
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns deposit plus interest, without late fees, over 'VAT' challans of the current
        /// period typed 'Advance' or 'Alongwith Original Return'. For example, 5000 + 120 gives
        /// 5120.
        /// </summary>
        public double VATTaxChallanAmountAdvance231()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            // IN matches either challan type; challans of any other type are left out of both
            // sums.
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' And cChallanType In ('Advance','Alongwith Original Return') ", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns deposit plus interest over every 'VAT' challan of the current period, with no
        /// cChallanType filter and no late fees, floored at 0.
        /// </summary>
        public double VATTaxChallanAmountAdvance2313()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT'  ", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Chooses the source of output tax by vDealerType. Type 0 sums nVatPayable of
        /// tblSalesWithinInvoice, type 1 sums nTax of tblSaleoutputDetails, and type 2 adds both of
        /// these to nTaxAmount of tblOnGoingDtl. Any other type returns 0 without a query. No floor
        /// at 0 is applied.
        /// </summary>
        public double VATTaxPayable()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            double nInvoiceVAT = 0.0;
            double nOutputTax = 0.0;
            double nOngoingTax = 0.0;
            // Types 0 and 2 both use the invoice query; type 1 reads only the output-details
            // table.
            if (clsCommon.vDealerType == 0)
            {
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                }
                if (mDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    num = Convert.ToDouble(mDataSet.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
            }
            else if (clsCommon.vDealerType == 1)
            {
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                if (mDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    num = Convert.ToDouble(mDataSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
            }
            else if (clsCommon.vDealerType == 2)
            {
                // Type 2 runs three queries one after another against the same DataSet, each into
                // its own table name, and keeps each result in its own local.
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                }
                if (mDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    nInvoiceVAT = Convert.ToDouble(mDataSet.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
                // Clear removes the rows already read before the next Merge; nInvoiceVAT already
                // holds its value, so the final sum does not depend on this table afterwards.
                mDataSet.Clear();
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                if (mDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    nOutputTax = Convert.ToDouble(mDataSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
                mDataSet.Clear();
                if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
                }
                else
                {
                    mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
                }
                if (mDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    nOngoingTax = Convert.ToDouble(mDataSet.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
                mDataSet.Clear();
                // For example, invoice VAT 1200, output tax 300 and ongoing tax 50 give 1550.
                num = (nInvoiceVAT + nOutputTax) + nOngoingTax;
            }            
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns output tax plus ongoing tax, the same two parts that VATTaxPayable adds for type
        /// 2, but for every dealer type and without the invoice VAT. For example, 300 + 50 gives
        /// 350.
        /// </summary>
        public double vatPay()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            double nOutputTax = 0.0;
            double nOngoingTax = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            }
            if (mDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nOutputTax = Convert.ToDouble(mDataSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            // The first table's rows are cleared before the second query is merged; nOutputTax
            // already holds its value.
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
            }
            if (mDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                nOngoingTax = Convert.ToDouble(mDataSet.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }
            // With no matching rows in either table, both parts stay 0 and the result is 0.
            num = nOutputTax + nOngoingTax;
            return num;
        }

        /// <summary>
        /// Three-part total (deposit, interest, late fees) for 'VAT' challans of type 'Alongwith
        /// Original Return', under the period rule, floored at 0.
        /// </summary>
        public double VATTaxChallanAmountRAndC()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))     from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' And cChallanType='Alongwith Original Return'", "tblVATTaxChallanDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))     from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' And cChallanType='Alongwith Original Return'", "tblVATTaxChallanDtl"));
            }
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Three-part total for 'VAT' challans of type 'With Fresh or Revised Return', current
        /// period only with no range branch, floored at 0.
        /// </summary>
        public double VATTaxChallanAmountFresh()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' And cChallanType='With Fresh or Revised Return'", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns only nIntAmount of 'VAT' challans, under the period rule, floored at 0. It is
        /// the interest part of VATTaxChallanAmount's total.
        /// </summary>
        public double VATTaxInterestAmount()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
            }
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns only nLateFees of 'VAT' challans, under the period rule, floored at 0. It is the
        /// late-fee part of VATTaxChallanAmount's total.
        /// </summary>
        public double VATTaxLateFeeAmount()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + "  and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
            }
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Returns late fees of challans whose cNature is 'CST' rather than 'VAT'. It always uses
        /// the current period only, with no range branch, and is floored at 0.
        /// </summary>
        public double VATTaxLateFeeAmountCST()
        {
            DataSet mDataSet = new DataSet();
            //tblVATTaxChallanDtl
            double num = 0.0;
            mDataSet.Merge(this.obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' ", "tblVATTaxChallanDtl"));
            if (mDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            mDataSet.Clear();
            return num;
        }

        /// <summary>
        /// Adds twelve purchase figures into one total: goods returns from ClsCalc, four columns of
        /// tblInterStateturnover, the inter-state net turnover, five columns of tblSalesPurchases,
        /// and other allowances plus ClsCalc's tax-included purchases. No dealer-type check is made
        /// and a negative total is kept.
        /// </summary>
        public double TotalCalcPurchase()
        {
            double nGoodsReturn = 0.0;
            double nDirectImport = 0.0;
            double nHighSeas = 0.0;
            double nOtherExempt = 0.0;
            double nInterStateNet = 0.0;
            double nBranchTransfer = 0.0;
            double nBCTransfer = 0.0;
            double nUnRegDealer = 0.0;
            double nRegDealer = 0.0;
            double nExempt = 0.0;
            double nTaxFree = 0.0;            
            double nAllowancesTaxIncluded = 0.0;
            double nTotal;
            DataSet mDataSet = new DataSet();
            ClsCalc calc = new ClsCalc();
            // A separate ClsVAT instance, with its own obcon, supplies the inter-state net
            // turnover; it reads the same clsCommon values as this instance.
            ClsVAT ovat = new ClsVAT();
            nTotal = 0.0;
            // Fetched before any query here, so its value enters the total whatever the tables
            // below contain.
            nGoodsReturn = calc.PurchaseGoodsReturn();
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                // The range branch names each sum after its column so the reads below work in both
                // branches. The else branch relies on SELECT * returning columns with those same
                // names.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as nPurchaseDirectImport,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as nPurchaseHighSeas,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as nPurchaseOthExmptTurnover,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as nPurchaseBrTrans from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            if (mDataSet.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                nDirectImport = Convert.ToDouble(mDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"]);
                nHighSeas = Convert.ToDouble(mDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"]);
                nOtherExempt = Convert.ToDouble(mDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]);
                nBranchTransfer = Convert.ToDouble(mDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]);
            }
            // Uses the same period rule as this method, so both parts of the total cover the same
            // periods.
            nInterStateNet = ovat.vTaxInterStateNetTurnDetail();
            // Clear empties the tblInterStateturnover rows, whose values are already in locals,
            // before the second table is merged.
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as nPurchaseBCTransfer,IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as nPurchaseGoodsUnRegDealer,IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as nPurchaseGoodsRegDealer,IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as nPurchaseExemptTurnover,IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as nPurchaseTaxFreeTurnover,IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as nPurchaseOthAllowChrg from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            }
            // When tblSalesPurchases has no matching row, all six of its figures stay 0.
            if (mDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                nBCTransfer = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]);
                nUnRegDealer = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]);
                nRegDealer = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]);
                nExempt = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]);
                nTaxFree = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]);
                // PurchaseTaxIncluded is added only when tblSalesPurchases has a row. With no row,
                // nAllowancesTaxIncluded stays 0 and ClsCalc is not called for it.
                nAllowancesTaxIncluded = Convert.ToDouble(mDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]) + calc.PurchaseTaxIncluded();

            }
            nTotal = nGoodsReturn + nDirectImport + nHighSeas + nOtherExempt + nBranchTransfer + nBCTransfer + nUnRegDealer + nRegDealer + nExempt + nTaxFree + nAllowancesTaxIncluded + nInterStateNet;
            // The test is also true for negative zero, so this assignment turns -0.0 into +0.0 and
            // leaves every other total unchanged.
            if (nTotal == 0.0)
            {
                nTotal = 0.0;
            }
            return nTotal;
        }



        /// <summary>
        /// Gives the same turnover-less-returns figure as vBranchTransfer, taken from
        /// tblDetailTaxFree for one cFormType. For example, 8000 - 500 gives 7500.
        /// </summary>
        public double vTaxFreeDetail(string vFormType)
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            // Same quoting and null handling as vBranchTransfer before the form type goes into the
            // literal.
            vFormType = (vFormType ?? "").Replace("'", "''");
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nGoodsTurnover)),0,Sum(nGoodsTurnover)) - IIF(ISNULL(Sum(nLessGoodsRet)),0,Sum(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
            }
            else
            {
                // Without SUM, only the first matching row's difference is read.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
            }
            if (mDataSet.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Returns the goods-returned part of tblDetailTaxFree for one cFormType, read from the
        /// GoodsDet alias, under the period rule.
        /// </summary>
        public double vTaxFreeGoodsDetail(string vFormType)
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            vFormType = (vFormType ?? "").Replace("'", "''");
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nLessGoodsRet)),0,Sum(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
            }
            else
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
            }
            if (mDataSet.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Returns gross turnover less goods returned from TbltaxInterStateDtl, with no form-type
        /// or dealer-type condition. For example, 20000 - 2000 gives 18000. TotalCalcPurchase adds
        /// this value into its total.
        /// </summary>
        public double vTaxInterStateNetTurnDetail()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nGrossTurnover)),0,Sum(nGrossTurnover)) - IIF(ISNULL(Sum(nGoodsReturn)),0,Sum(nGoodsReturn))  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod <> " + clsCommon.nPeriodID + " ", "TbltaxInterStateDtl"));
            }
            else
            {
                // Without SUM, only the first matching row's difference is returned.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " ", "TbltaxInterStateDtl"));
            }
            if (mDataSet.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["TbltaxInterStateDtl"].Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        /// <summary>
        /// Returns the nGoodsReturn part alone, under the same period rule, read from the GoodsDet
        /// alias.
        /// </summary>
        public double vTaxInterStateGoodsReturn()
        {
            DataSet mDataSet = new DataSet();
            double num = 0.0;
            mDataSet.Clear();
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22))
            {
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nGoodsReturn)),0,Sum(nGoodsReturn)) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " ", "TbltaxInterStateDtl"));
            }
            else
            {
                // The single-period branch returns the first matching row's value only.
                mDataSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsReturn),0,nGoodsReturn) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + clsCommon.nReturnId + " and nPeriod = " + clsCommon.nPeriodID + " ", "TbltaxInterStateDtl"));
            }
            if (mDataSet.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
            {
                num = Convert.ToDouble(mDataSet.Tables["TbltaxInterStateDtl"].Rows[0]["GoodsDet"].ToString());
            }
            return num;
        }
    }
}
