/*
 * Computes three annual totals for the current code (clsCommon.vCodeNo) and financial year
 * (clsCommon.nFyear) by visiting each distinct period in tblReturnTaxPeriod and adding up figures
 * from that period's return tables. Each method follows the same path: read the nSchImp option
 * once, list the periods, look up the dealer type for the period's return ID from
 * obCommon.FetchMaxReturnID, then run one SQL query per component and add its first cell to a
 * running double. Periods with dealer type 0 always contribute, type 2 contributes only when
 * nSchImp equals 1, and any other type adds nothing. A single scratch DataSet is cleared and
 * refilled before every query, and the running sums live in locals, so nothing is carried from one
 * call to the next.
 */
using System;
using System.Data;
namespace ValraNex
{
    partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Adds up goods returned on sales over the year in four separate sums: tax-included
        /// returns (nGoodsQuaseFour), tax-excluded returns with their tax (nGoodsRet4Aug), and the
        /// nLessGoodsRet amounts from tblDetailTaxFree and tblDetailBranchCon for sale-side rows.
        /// The four sums are added together only after the loop.
        /// </summary>
        public  double SalesGoodsReturnAnnualCSTSch1()
        {
            DataSet dsReturnperiod = new DataSet();
            ClsVAT ourfunctionAnnual = new ClsVAT();
            ClsCST ourfunctioncst = new ClsCST();
            DataSet dsrperiod = new DataSet();
            DataSet dsDetails = new DataSet();
            dsrperiod.Clear();
            double nRp;
            double nRpPeriod = 0;
            // Every running sum starts at 0, so a year with no periods, or only periods of other
            // dealer types, returns 0.
            double nTypeOfDelaer = 0;
            double nTaxFreeGoodsRet = 0;
            double nBranchConGoodReus = 0;
            double nGoodsRet4Aug = 0;
            double nGoodsQuaseFour = 0;
            double nTotal = 0;
            double nSchImp;
            // A null result from ExecuteResult is replaced by an empty string before Program.val
            // converts it; the number is read once and gates the dealer-type-2 branch inside the
            // loop.
            nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            // Periods are selected as distinct values, so a period with several return rows is
            // visited once; an empty result skips the loop entirely.
            dsrperiod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
            // The counter is a double, so it is converted to int before indexing Rows.
            for (nRp = 0; nRp <= dsrperiod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; nRp += 1)
            {
                nRpPeriod = Convert.ToDouble(dsrperiod.Tables["tblReturnTaxPeriod"].Rows[Convert.ToInt32(nRp)]["nPeriod"]);
                dsDetails.Clear();
                // This lookup and every component query for the period filter on
                // FetchMaxReturnID(nRpPeriod), which is called anew for each query.
                dsDetails.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) + "  and nPeriod=" + nRpPeriod + "", "tblReturnTaxPeriod"));
                // At least one row must match, since Rows[0] on an empty table throws; if several
                // distinct dealer types come back, only the first row decides the branch.
                nTypeOfDelaer = Convert.ToDouble(dsDetails.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTypeOfDelaer == 0)
                {
                    // Clear removes the rows but keeps the tables. Without it Merge would append
                    // the new result, and Rows[0] would still read the previous query's sum.
                    dsReturnperiod.Clear();
                // An aggregate without GROUP BY returns one row even when nothing matches, and
                // IIF(ISNULL(...)) turns that null sum into 0, so this check passes and a number
                // is added.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +"  and nTaxIncluded=1 ", "tblSalesWithinInvoice"));
                    if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        nGoodsQuaseFour = Convert.ToDouble(nGoodsQuaseFour) + Convert.ToDouble(Program.val(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
                    }
                    dsReturnperiod.Clear();
                dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +"  and nTaxIncluded=0 ", "tblSalesWithinInvoice"));
                    if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        // Tax-excluded returns are counted together with their tax. For example,
                        // nGoodReturned 1000 and nTaxSalesReturn 50 add 1050 to nGoodsRet4Aug.
                        nGoodsRet4Aug = Convert.ToDouble(nGoodsRet4Aug) + Convert.ToDouble(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
                    }
                dsReturnperiod.Clear();
                // The column has no alias, so it is read by position with Rows[0][0]. Only rows
                // with cFormType 'Sale' are summed.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" and cFormType = 'Sale'", "tblDetailTaxFree"));
                    if (dsReturnperiod.Tables["tblDetailTaxFree"].Rows.Count > 0)
                    {
                        nTaxFreeGoodsRet = Convert.ToDouble(nTaxFreeGoodsRet) + Convert.ToDouble(dsReturnperiod.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                    }
                     dsReturnperiod.Clear();
                // Same sum as the tax-free query, taken from tblDetailBranchCon into its own
                // running total.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" and cFormType = 'Sale'", "tblDetailBranchCon"));
                    if (dsReturnperiod.Tables["tblDetailBranchCon"].Rows.Count > 0)
                    {
                        nBranchConGoodReus = Convert.ToDouble(nBranchConGoodReus) + Convert.ToDouble(dsReturnperiod.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                    }
                }
                else if (nTypeOfDelaer == 2)
                {
                    // Type-2 periods repeat the four type-0 queries, but only when nSchImp is 1;
                    // otherwise the period adds nothing.
                    if (nSchImp == 1)
                    {
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +"  and nTaxIncluded=1 ", "tblSalesWithinInvoice"));
                        if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                        {
                            nGoodsQuaseFour = Convert.ToDouble(nGoodsQuaseFour) + Convert.ToDouble(Program.val(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
                        }
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +"  and nTaxIncluded=0 ", "tblSalesWithinInvoice"));
                        if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                        {
                            nGoodsRet4Aug = Convert.ToDouble(nGoodsRet4Aug) + Convert.ToDouble(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
                        }
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" and cFormType = 'Sale'", "tblDetailTaxFree"));
                        if (dsReturnperiod.Tables["tblDetailTaxFree"].Rows.Count > 0)
                        {
                            nTaxFreeGoodsRet = Convert.ToDouble(nTaxFreeGoodsRet) + Convert.ToDouble(dsReturnperiod.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                        }
                         dsReturnperiod.Clear();
                dsReturnperiod.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" and cFormType = 'Sale'", "tblDetailBranchCon"));
                        if (dsReturnperiod.Tables["tblDetailBranchCon"].Rows.Count > 0)
                        {
                            nBranchConGoodReus = Convert.ToDouble(nBranchConGoodReus) + Convert.ToDouble(dsReturnperiod.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                        }
                    }
                }
            }
            // Example: 200 tax-included, 1050 tax-excluded with tax, 300 tax-free and 150 branch
            // returns give 1700.
            nTotal = Convert.ToDouble(nGoodsQuaseFour) + Convert.ToDouble(nGoodsRet4Aug) + Convert.ToDouble(nTaxFreeGoodsRet) + Convert.ToDouble(nBranchConGoodReus);
            return nTotal;
        }

        /// <summary>
        /// Sums the year's net turnover from five parts: nNetTurnOver from tblSalesWithinInvoice,
        /// the four tblSaleoutput turnover columns passed through clsCommon.CheckNegative, Work and
        /// Lease nTurnOverExcTax from tblOnGoing, and a net NewWork figure.
        /// </summary>
        public  double NetturnSalesAgTaxIncAnnualSch1()
        {
            DataSet dsReturnperiod = new DataSet();
              ClsNetTaxTurn ourfunctionAnnual = new ClsNetTaxTurn();

            double nSGoods = 0;
            double nSAgOpstock = 0;
            double nSAgWork = 0;
            double nNewWork = 0;
            double nSAgLease = 0;
            double nNetturnover = 0;
            double nRp;
            double nRpPeriod;
            double nTypeOfDelaer;
            double nSchImp;
            DataSet dsrperiod = new DataSet();
            DataSet dsDetails = new DataSet();
            dsrperiod.Clear();
        // A null result is replaced before conversion, as in the returns method; the value decides
        // whether type-2 periods count.
        nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            dsrperiod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (nRp = 0; nRp <= dsrperiod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; nRp += 1)
            {
                nRpPeriod = Convert.ToDouble(dsrperiod.Tables["tblReturnTaxPeriod"].Rows[Convert.ToInt32(nRp)]["nPeriod"]);
                  dsDetails.Clear();
                // Rows[0] below needs at least one matching row; with several distinct dealer
                // types, only the first is used.
                dsDetails.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) + " and nPeriod =" + nRpPeriod + " ", "tblReturnTaxPeriod"));
                nTypeOfDelaer = Convert.ToDouble(dsDetails.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                if (nTypeOfDelaer == 0)
                {
                    dsReturnperiod.Clear();
                // All invoice rows of the period are summed here with no nTaxIncluded filter,
                // unlike the returns method.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +"" +" and nPeriod =" + nRpPeriod, "tblSalesWithinInvoice"));
                    if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        nSGoods = Convert.ToDouble(nSGoods) + Convert.ToDouble(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                    }
                    dsReturnperiod.Clear();
                // There is no SUM here, so one row comes back per tblSaleoutput record. Only the
                // first row's four-column total is added, and a period without a record adds
                // nothing. Each NULL column counts as 0, so 500 + NULL + 200 + 0 gives 700.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblSaleoutput"));
                    if (dsReturnperiod.Tables["tblSaleoutput"].Rows.Count > 0)
                    {
                        nNetturnover = Convert.ToDouble(nNetturnover) + Convert.ToDouble(dsReturnperiod.Tables["tblSaleoutput"].Rows[0][0].ToString());
                    }
                    // nSAgOpstock is overwritten, not added to. It holds CheckNegative applied to
                    // the running nNetturnover, so after the loop it reflects the total up to the
                    // last period that reached this line. For example, outputs of 700 and 300
                    // leave it as CheckNegative(1000).
                    nSAgOpstock = clsCommon.CheckNegative(nNetturnover);
                    dsReturnperiod.Clear();
                // Work rows are summed, while the Lease and NewWork queries below take only the
                // first matching row.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +"  and cNature ='Work' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" ", "tblOnGoing"));
                    if (dsReturnperiod.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        nSAgWork = Convert.ToDouble(nSAgWork) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing"].Rows[0][0].ToString());
                    }
                    dsReturnperiod.Clear();
                // Without SUM this returns one row per Lease record, and only the first is added;
                // when there is no Lease record the sum is unchanged.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +"  and cNature ='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblOnGoing"));
                    if (dsReturnperiod.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        nSAgLease = Convert.ToDouble(nSAgLease) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing"].Rows[0][0].ToString());
                    }
                    dsReturnperiod.Clear();
                // The NewWork figure is nTurnOverExcTax less nLessTurnoverExe, nLessDed6 and
                // nDed6A, each NULL read as 0: 10000 - (1000 + 500 + 250) = 8250. The separate
                // table name tblOnGoing1 keeps this aliased column apart from the tblOnGoing table
                // filled by the two queries above.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblOnGoing1"));
                    if (dsReturnperiod.Tables["tblOnGoing1"].Rows.Count > 0)
                    {
                        nNewWork = Convert.ToDouble(nNewWork) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing1"].Rows[0][0].ToString());
                    }
                }
                else if (nTypeOfDelaer == 2)
                {
                    // Type-2 periods run the same five queries as type 0, and only when nSchImp is
                    // 1.
                    if (nSchImp == 1)
                    {
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +" and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblSalesWithinInvoice"));
                        if (dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                        {
                            nSGoods = Convert.ToDouble(nSGoods) + Convert.ToDouble(dsReturnperiod.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                        }
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblSaleoutput"));
                        if (dsReturnperiod.Tables["tblSaleoutput"].Rows.Count > 0)
                        {
                            nNetturnover = Convert.ToDouble(nNetturnover) + Convert.ToDouble(dsReturnperiod.Tables["tblSaleoutput"].Rows[0][0].ToString());
                        }
                        // As in the type-0 branch, this replaces the value with CheckNegative of
                        // the running nNetturnover instead of accumulating.
                        nSAgOpstock = clsCommon.CheckNegative(nNetturnover);
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +"  and cNature ='Work' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod +" ", "tblOnGoing"));
                        if (dsReturnperiod.Tables["tblOnGoing"].Rows.Count > 0)
                        {
                            nSAgWork = Convert.ToDouble(nSAgWork) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing"].Rows[0][0].ToString());
                        }
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +"  and cNature ='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblOnGoing"));
                        if (dsReturnperiod.Tables["tblOnGoing"].Rows.Count > 0)
                        {
                            nSAgLease = Convert.ToDouble(nSAgLease) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing"].Rows[0][0].ToString());
                        }
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod =" + nRpPeriod, "tblOnGoing1"));
                        if (dsReturnperiod.Tables["tblOnGoing1"].Rows.Count > 0)
                        {
                            nNewWork = Convert.ToDouble(nNewWork) + Convert.ToDouble(dsReturnperiod.Tables["tblOnGoing1"].Rows[0][0].ToString());
                        }
                    }
                }
            }
            // nSGoods is reused as the result. It adds invoice net turnover, the CheckNegative
            // value, Work, Lease and NewWork; for example 5000 + 1000 + 800 + 200 + 8250 gives
            // 15250.
            nSGoods = Convert.ToDouble(nSGoods) + Convert.ToDouble(nSAgOpstock) + Convert.ToDouble(nSAgWork) + Convert.ToDouble(nSAgLease) + Convert.ToDouble(nNewWork);
            return nSGoods;
        }

        /*this function getting Total Amount*/

        public  double InterStateSaleTotalNEW()
        {
            // Totals the year's interstate turnover. For each qualifying period it adds the sum of
            // nine tblInterStateTurnover columns, from nSalesBrTrans through
            // nSalesOthExmptTurnover, into SBranch.
            DataSet dsReturnperiod = new DataSet();
            DataSet dsrperiod = new DataSet();
            DataSet dsDetails = new DataSet();
            dsrperiod.Clear();
            //variable declaration
            double SBranch = 0;
            double nrp;
            double nRpPeriod;
            int nTypeOfDelaer;
            double nSchImp;
            // Read once; a null result is replaced before Program.val converts it, and the value
            // gates the type-2 branch.
            nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            // Distinct periods are listed, so each is processed once; with none, SBranch stays 0.
            dsrperiod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (nrp = 0; nrp <= dsrperiod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; nrp += 1)
            {
                  nRpPeriod = Convert.ToDouble(dsrperiod.Tables["tblReturnTaxPeriod"].Rows[Convert.ToInt32(nrp)]["nPeriod"]);

                dsDetails.Clear();
                dsDetails.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) + "  and nPeriod=" + nRpPeriod  +"", "tblReturnTaxPeriod"));
                // Here the dealer type is converted to int. The two separate if blocks below
                // cannot both run, because the type holds a single value.
                nTypeOfDelaer = Convert.ToInt32(dsDetails.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                if (nTypeOfDelaer == 0)
                {
                    // Clearing first stops Merge from appending, which would otherwise leave an
                    // earlier period's row at Rows[0].
                    dsReturnperiod.Clear();
                // There is no SUM, so only the first tblInterStateTurnover row for the period
                // counts and NULL columns count as 0. A period without a row adds nothing. For
                // example, nSalesBrTrans 400 and nSalesOutState 600 with the rest NULL add 1000.
                dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod = " + nRpPeriod + " ", "tblInterStateTurnover"));
                    if (dsReturnperiod.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        SBranch = Convert.ToDouble(SBranch) + Convert.ToDouble(dsReturnperiod.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                    }
                }

                if (nTypeOfDelaer == 2)
                {
                    // Type-2 periods run the same interstate query, but only when nSchImp is 1.
                    if (nSchImp == 1)
                    {
                        dsReturnperiod.Clear();
                        dsReturnperiod.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo +" and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRpPeriod) +" and nPeriod = " + nRpPeriod + " ", "tblInterStateTurnover"));
                        if (dsReturnperiod.Tables["tblInterStateTurnover"].Rows.Count > 0)
                        {
                            SBranch = Convert.ToDouble(SBranch) + Convert.ToDouble(dsReturnperiod.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                        }
                    }
                }
            }
            // The scratch rows are cleared after the loop; the total has already been read into
            // SBranch.
            dsReturnperiod.Clear();
            return SBranch;
        }
    }
}
