/*
 * Computes yearly VAT totals for the dealer and financial year held in the static fields
 * clsCommon.vCodeNo and clsCommon.nFyear, so callers must set those before calling any method.
 * Most methods first read the distinct periods for that dealer and year from tblReturnTaxPeriod.
 * For each period they query a detail table, limited to the return ID that FetchMaxReturnID gives
 * for that period, and add the result to a running double. Queries are built by string
 * concatenation and wrap sums in IIF(ISNULL(...),0,...) so an empty sum reads as 0. Several totals
 * are raised to 0 when negative. TotalCalcPurchaseAnnual instead reads the current period and
 * return from clsCommon and adds in figures from ClsCalc.
 */
using System;
using System.Linq;
using System.Data;
namespace ValraNex
{
    class ClsVATAnnual
    {
        /// <summary>
        /// Shared helper whose FetchMaxReturnID picks the return ID per period in most methods; the
        /// two Part2 methods create their own clsCommon instead.
        /// </summary>
        clsCommon obCommon = new clsCommon();

        /// <summary>
        /// Adds up nNetTax from tblPurchaseRegister over every period of the year, using only the
        /// return chosen for each period. Dealer types other than 0 and 2 get 0.
        /// </summary>
        public double VATCreditAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lPurchase = 0, vPeriod = 0;
            DataSet oDataSetPeriod = new DataSet();
            // DISTINCT makes each period appear once, so a period's tax is never added twice even
            // if tblReturnTaxPeriod holds repeated rows for it. With no periods the loop is
            // skipped and the method returns 0.
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                // The DataSet is reused across iterations. Clearing it removes the previous
                // period's row, so the Merge below leaves one row and Rows[0] belongs to this
                // period rather than an earlier one.
                ds.Clear();
                if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
                {
                    // An aggregate with no GROUP BY returns one row even when nothing matches, and
                    // the IIF wrap turns its null sum into 0. The row check below therefore
                    // normally passes and adds 0 for an empty period.
                    ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " ", "tblPurchaseRegister"));
                    if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        lPurchase += Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                    }
                }
                else
                {
                    // vDealerType does not change inside the loop, so for any other dealer type
                    // every pass resets the total and the method returns 0. The total is not
                    // raised to 0 when negative.
                    lPurchase = 0;
                }

            }
            return lPurchase;
        }

        /// <summary>
        /// Returns the year's net reduction of credit from tblReductionCredit for dealer types 0
        /// and 2, and 0 for all other types. The result is not raised to 0, so it can be negative.
        /// </summary>
        public double LessReductionAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0, vPeriod = 0;
            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();
                int a1 = 0;

                if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
                {
                    // No SUM is used, so each matching row yields its own net figure. The four
                    // "less" columns and nLessAmtRefund are added and nTaxAddAdj is subtracted,
                    // with nulls read as 0. For example, 100 + 20 + 0 + 5 + 0 - 30 gives 95.
                    ds.Merge(obConnection.setDataSet("SELECT  (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " ", "tblReductionCredit"));

                    if (ds.Tables["tblReductionCredit"].Rows.Count > 0)
                    {

                        // Because the query returns one row per record rather than one total,
                        // every row is added, not just Rows[0].
                        for (a1 = 0; a1 < ds.Tables["tblReductionCredit"].Rows.Count; a1++)
                        {
                            lSaletax += Convert.ToDouble(ds.Tables["tblReductionCredit"].Rows[a1][0].ToString());
                        }
                    }
                }
            }
            return lSaletax;
        }

        /// <summary>
        /// Adds up nAmtAdj from tblVATTaxRAODetails rows with cNature 'VAT' for each period's
        /// chosen return. It does not depend on dealer type.
        /// </summary>
        public double VATDetailRAOAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0, vPeriod = 0;
            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();

                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " And  cNature='VAT' ", "tblVATTaxRAODetails"));

                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {
                    lSaletax += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                }





            }
            // The floor is applied once, after all periods. Negative periods therefore offset
            // positive ones first: -50 and +20 give -30, which is returned as 0.
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            ds.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Adds the deposited amount plus interest from all VAT challans of each period's chosen
        /// return, whatever the challan type, and raises a negative total to 0.
        /// </summary>
        public double VATTaxChallanAmountAdvanceAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0, vPeriod = 0;

            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();
                #region "lick"
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))+ IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));

                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    lSaletax += Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
                #endregion
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            ds.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Runs the same query and the same floor as VATTaxChallanAmountAdvanceAnnual, so both
        /// return the same figure for the same data.
        /// </summary>
        public double VATTaxChallanAmountAdvanceAnnual1()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0, vPeriod = 0;

            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();
                #region "lick"
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))+ IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));

                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    lSaletax += Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
                #endregion
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            ds.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Adds deposit plus interest for 'Advance' VAT challans only, over each period's chosen
        /// return, and raises a negative total to 0.
        /// </summary>
        public double VATTaxChallanAmountAdvanceAnnualPart2()
        {
            DataSet dsAdvance = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            DataSet dsPeriod = new DataSet();
            clsCommon objcommon = new clsCommon();
            double lSaletax = 0, vPeriod = 0;
            dsPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                dsAdvance.Clear();
                dsAdvance.Merge(obConnection.setDataSet("SELECT nAmtDeposited +  nIntAmount  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' And cChallanType='Advance' and nPeriod=" + vPeriod + " and nReturnID=" + objcommon.FetchMaxReturnID(vPeriod), "tblVATTaxChallanDtl"));
                for (int j = 0; j < dsAdvance.Tables["tblVATTaxChallanDtl"].Rows.Count; j++)
                {
                    lSaletax = Convert.ToDouble(lSaletax) + Program.val(dsAdvance.Tables["tblVATTaxChallanDtl"].Rows[j][0].ToString());
                }
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }

            dsAdvance.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Runs the same per-period loop and 'Advance' filter as
        /// VATTaxChallanAmountAdvanceAnnualPart2, but adds up only nIntAmount.
        /// </summary>
        public double VATTaxInterestPart2()
        {
            DataSet dsAdvance = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            DataSet dsPeriod = new DataSet();
            clsCommon objcommon = new clsCommon();
            double lSaletax = 0, vPeriod = 0;
            dsPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                dsAdvance.Clear();
                dsAdvance.Merge(obConnection.setDataSet("SELECT  nIntAmount  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' And cChallanType='Advance' and nPeriod=" + vPeriod + " and nReturnID=" + objcommon.FetchMaxReturnID(vPeriod), "tblVATTaxChallanDtl"));
                for (int j = 0; j < dsAdvance.Tables["tblVATTaxChallanDtl"].Rows.Count; j++)
                {
                    lSaletax = Convert.ToDouble(lSaletax) + Program.val(dsAdvance.Tables["tblVATTaxChallanDtl"].Rows[j][0].ToString());
                }
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            dsAdvance.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Computes VAT payable for one period chosen by the caller. It adds the sums from
        /// tblSalesWithinInvoice, tblSaleoutputDetails and tblOnGoingDtl and raises a negative
        /// result to 0.
        /// </summary>
        public double VATTaxPayableAnnual2(double vPeriod)
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double dbTax = 0, lSaleInvoice = 0, lSaleOutput = 0, lOngoing = 0;


            // Unlike the annual methods, these queries have no nReturnID filter, so rows from
            // every return filed for the period are summed together.
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + vPeriod + " ", "tblSalesWithinInvoice"));

            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                lSaleInvoice = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            // Each Merge targets a differently named table, but clearing first keeps only the
            // current query's data in the DataSet.
            ds.Clear();
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + vPeriod + " ", "tblSaleoutputDetails"));

            if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                lSaleOutput = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            ds.Clear();
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + vPeriod + "  ", "tblOnGoingDtl"));

            if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                lOngoing = Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            // The floor applies to the combined figure, so a negative amount in one source can
            // cancel positive amounts in the others. For example, 100 + (-30) + 10 gives 80.
            dbTax = Convert.ToDouble(lSaleInvoice + lSaleOutput + lOngoing);
            if (dbTax < 0)
            {
                dbTax = 0;
            }
            ds.Clear();
            return dbTax;
        }

        /// <summary>
        /// Computes the year's VAT payable: the same three sources as VATTaxPayableAnnual2, added
        /// over every period but limited to each period's chosen return.
        /// </summary>
        public double VATTaxPayableAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double dbTax = 0, lSaleInvoice = 0, lSaleOutput = 0, lOngoing = 0, vPeriod = 0;

            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();

                // FetchMaxReturnID is called once for each of the three queries, so it runs three
                // times per period.
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod, "tblSalesWithinInvoice"));

                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    lSaleInvoice += Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());

                }
                ds.Clear();
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " ", "tblSaleoutputDetails"));

                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    lSaleOutput += Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());

                }
                ds.Clear();
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " ", "tblOnGoingDtl"));

                if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    lOngoing += Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());

                }
            }
            ds.Clear();
            // The floor is applied after all periods and all three sources are added together.
            dbTax = Convert.ToDouble(lSaleInvoice + lSaleOutput + lOngoing);
            if (dbTax < 0)
            {
                dbTax = 0;
            }
            ds.Clear();
            return dbTax;
        }

        /// <summary>
        /// Adds only sale output tax and ongoing tax over each period's chosen return. It leaves
        /// out tblSalesWithinInvoice and has no floor, so the result can be negative.
        /// </summary>
        public double vatPayAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double dbTax = 0, lSaleOutput = 0, lOngoing = 0, vPeriod = 0;

            DataSet oDataSetPeriod = new DataSet();
            oDataSetPeriod.Merge(obConnection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int a = 0; a < oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; a++)
            {
                vPeriod = Convert.ToDouble(oDataSetPeriod.Tables["tblReturnTaxPeriod"].Rows[a]["nPeriod"]);
                ds.Clear();

                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + "  ", "tblSaleoutputDetails"));

                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    lSaleOutput += Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());

                }
                ds.Clear();
                ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " ", "tblOnGoingDtl"));

                if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    lOngoing += Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());

                }
            }

            dbTax = Convert.ToDouble(lSaleOutput) + Convert.ToDouble(lOngoing);
            return dbTax;
        }

        /// <summary>
        /// Sums deposits, without interest, for VAT challans of type 'Alongwith Original Return'
        /// across the whole year. There is no period or return filter, so every return's challans
        /// are included.
        /// </summary>
        public double VATTaxChallanAmountRAndCAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0;
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' And cChallanType='Alongwith Original Return'", "tblVATTaxChallanDtl"));

            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                lSaletax = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            ds.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Same year-wide sum of deposits as VATTaxChallanAmountRAndCAnnual, but for challans of
        /// type 'With Fresh or Revised Return'.
        /// </summary>
        public double VATTaxChallanAmountFreshAnnual()
        {
            DataSet ds = new DataSet();
            clsDBConnection obConnection = new clsDBConnection();
            double lSaletax = 0;
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  And  cNature='VAT' And cChallanType='With Fresh or Revised Return'", "tblVATTaxChallanDtl"));
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                lSaletax = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            if (lSaletax < 0)
            {
                lSaletax = 0;
            }
            ds.Clear();
            return lSaletax;
        }

        /// <summary>
        /// Builds a total purchase figure by adding goods returns from ClsCalc, the purchase
        /// columns of tblInterStateturnover and tblSalesPurchases, and
        /// ClsCalc.PurchaseTaxIncludedAnnual. Unlike the other methods it does not loop over
        /// periods.
        /// </summary>
        public double TotalCalcPurchaseAnnual()
        {
            double lPurchaseReturn = 0, lPurchaseDirectImport = 0, lPurchaseHighSeas = 0, lPurchaseInterState = 0, lPurchaseOthExmptTurnover = 0, lPurchaseBCTransfer = 0, lPurchaseRegDealer = 0, lPurchaseUnRegDealer = 0, lPurchaseExemptTurnover = 0, lPurchaseTaxFreeTurnover = 0, lPurchaseBrTransfer = 0, lPurchaseOthChrg = 0, lTotalPurchase = 0;
            DataSet ds = new DataSet();
            ClsCalc objClsCalc = new ClsCalc();
            clsDBConnection obConnection = new clsDBConnection();
            lTotalPurchase = 0;
            // PurchaseGoodsReturn is added unconditionally, even if both queries below find
            // nothing.
            lPurchaseReturn = objClsCalc.PurchaseGoodsReturn();
            ds.Clear();
            // Only the period and return in clsCommon.nPeriodID and clsCommon.nReturnId are used
            // here, so those must be set before the call. nPurchaseOthExmptTurnover is selected
            // twice under the same alias.
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) as `nPurchaseTaxInterState`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));

            if (ds.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                lPurchaseDirectImport = Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"]);
                lPurchaseHighSeas = Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"]);
                // The other-exempt purchases are folded into lPurchaseInterState.
                // lPurchaseOthExmptTurnover itself is never assigned and contributes 0 to the
                // total.
                lPurchaseInterState = Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]);
                lPurchaseBrTransfer = Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]);
            }
            ds.Clear();
            // This query filters only by dealer and year, so it covers every period and return of
            // tblSalesPurchases, unlike the query above.
            ds.Merge(obConnection.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`,IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " " + " ", "tblSalesPurchases"));
            if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                lPurchaseBCTransfer = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]);
                lPurchaseUnRegDealer = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]);
                lPurchaseRegDealer = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]);
                lPurchaseExemptTurnover = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]);
                lPurchaseTaxFreeTurnover = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]);
                // PurchaseTaxIncludedAnnual is added only inside this branch; since an ungrouped
                // aggregate returns a row, it is normally included.
                lPurchaseOthChrg = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]) + objClsCalc.PurchaseTaxIncludedAnnual();
            }
            // Example: return 10, direct import 100, inter-state 200 + 50, branch transfer 30,
            // unregistered 40, registered 500, tax-free 20, other charges 5 + 15. These add up to
            // 970.
            lTotalPurchase = lPurchaseReturn + lPurchaseDirectImport + lPurchaseHighSeas + lPurchaseInterState + lPurchaseOthExmptTurnover + lPurchaseBCTransfer + lPurchaseUnRegDealer + lPurchaseRegDealer + lPurchaseExemptTurnover + lPurchaseTaxFreeTurnover + lPurchaseOthChrg;
            if (lTotalPurchase == 0)
            {
                lTotalPurchase = 0;
            }
            return lTotalPurchase;
        }
    }
}
