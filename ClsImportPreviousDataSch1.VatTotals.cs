/*
 * Totals VAT, CST and turnover figures imported for the current dealer code and financial year by
 * querying the return tables through obcon. The period-based methods first list the distinct
 * periods in tblReturnTaxPeriod. For each period they resolve the latest return ID through
 * obCommon.FetchMaxReturnID, read that return's dealer type, and add that return's sums only for
 * the dealer types they accept. The nSchImp flag in tblOption decides whether dealer type 2 counts
 * alongside type 0. GrandTotalCalcNEWW combines its own per-period sums with the results of the
 * other totalling methods into one grand figure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using KDKWIN;
using Microsoft.VisualBasic;
namespace ValraNex
{
	partial class ClsImportPreviousDataSch1
	{
		/// <summary>
		/// Adds nVATCollected from tblSaleswithIninvoice across every period of the year, taking
		/// each period's latest return only. Returns with dealer type 0 always count, and dealer
		/// type 2 counts only when nSchImp equals 1. Example: period 1 is type 0 with a sum of 150,
		/// and period 2 is type 2 with a sum of 40. The result is 190 when nSchImp is 1, and 150
		/// otherwise.
		/// </summary>
		public double CompSalesVATCollectedNew()
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			System.Data.DataSet p_ds2 = new System.Data.DataSet();
			System.Data.DataSet p_ds3 = new System.Data.DataSet();
			p_ds2.Clear();
			double vPeriod = 0;
			double vTypeDealer = 0;
			double vSaving = 0;
            // The option is read once before the loop, so all periods are judged against the same
            // nSchImp value.
            double nSch1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") + "");
            // Only the distinct period numbers are needed here, because the return for each period
            // is chosen later by FetchMaxReturnID.
            p_ds2.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
			for (int i = 0; i <= p_ds2.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
			{
				vPeriod = Convert.ToDouble(p_ds2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				p_ds3.Clear();
				// The dealer type comes from the row of the period's highest return ID, so earlier
				// returns for the same period never decide the branch.
				p_ds3.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));
				// Only the first dealer-type row is read. If the latest return has no row in
				// tblReturnTaxPeriod, the Rows[0] access throws and the whole total fails.
				vTypeDealer = Convert.ToDouble(p_ds3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				if (vTypeDealer == 0)
				{
					// Clearing keeps the tables but drops their rows, so the Merge below leaves
					// this period's sum at Rows[0]. Without it, Rows[0] would keep returning the
					// first period's sum.
					ds.Clear();
					ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblSaleswithIninvoice"));
					if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
					{
						// The IIF in the query turns an empty SUM into 0, so a period with no
						// invoices adds nothing and the conversion still succeeds.
						vSaving = Convert.ToDouble(vSaving) + Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
					}
				}
                else if (vTypeDealer == 2)
                {
                    // Type 2 returns count only when the schedule-import option is exactly 1; any
                    // other value skips them entirely.
                    if (nSch1 == 1)
                    {
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblSaleswithIninvoice"));
                        if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
                        {
                            vSaving = (Convert.ToDouble(vSaving) + Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString()));
                        }
                    }
                }
			}
			ds.Clear();
			return vSaving;
		}
		/// <summary>
		/// Sums the tax of type 2 returns only, with no nSchImp check. For each period's latest
		/// return it adds nTax from tblSaleoutputDetails and nTaxAmount from tblOnGoingDtl, keeping
		/// the two running totals separate until the end.
		/// </summary>
		public double vatPay()
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			System.Data.DataSet p_ds2 = new System.Data.DataSet();
			System.Data.DataSet p_ds3 = new System.Data.DataSet();
			p_ds2.Clear();
			double vPeriod = 0;
			double vTypeDealer = 0;
			double vSaving = 0;
			double vVatTick = 0;
			double vVatCross = 0;
            p_ds2.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
			for (int i = 0; i <= p_ds2.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
			{
				vPeriod = Convert.ToDouble(p_ds2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				p_ds3.Clear();
				p_ds3.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));
				vTypeDealer = Convert.ToDouble(p_ds3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				// Type 0 and any other dealer type contribute nothing here, unlike vatPaySch1.
				if (vTypeDealer == 2)
				{
					ds.Clear();
					ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblSaleoutputDetails"));
					if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
					{
						vVatTick = Convert.ToDouble(vVatTick) + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
					}
					// The clear is needed before the second query so that Rows[0] of the
					// tblOnGoingDtl table holds this period's sum rather than an earlier period's.
					ds.Clear();
					ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblOnGoingDtl"));
					if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
					{
						vVatCross = Convert.ToDouble(vVatCross) + Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
					}
				}
			}
			// The result is the combined sales-output tax plus the ongoing-work tax over all
			// accepted periods.
			vSaving = Convert.ToDouble(vVatTick) + Convert.ToDouble(vVatCross);
			return vSaving;
		}
        /// <summary>
        /// Uses the same two tax sums as vatPay but a different dealer-type rule. Type 0 returns
        /// always count, and type 2 returns count only when nSchImp is 1. Example: period 1 is type
        /// 0 with a tick sum of 100 and a cross sum of 20. Period 2 is type 2 with 50 and 5. With
        /// nSchImp set to 1 the result is 175; otherwise it is 120.
        /// </summary>
        public double vatPaySch1()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet p_ds2 = new System.Data.DataSet();
            System.Data.DataSet p_ds3 = new System.Data.DataSet();
            p_ds2.Clear();
            double vPeriod = 0;
            double vTypeDealer = 0;
            double vSaving = 0;
            double vVatTick = 0;
            double vVatCross = 0;
            double nSch1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") + "");
            p_ds2.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= p_ds2.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                vPeriod = Convert.ToDouble(p_ds2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                p_ds3.Clear();
                p_ds3.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));
                vTypeDealer = Convert.ToDouble(p_ds3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Type 0 is accepted unconditionally here, which is the case vatPay leaves out.
                if (vTypeDealer == 0)
                {
                    ds.Clear();
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblSaleoutputDetails"));
                    if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        vVatTick = Convert.ToDouble(vVatTick) + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                    }
                    ds.Clear();
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblOnGoingDtl"));
                    if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        vVatCross = Convert.ToDouble(vVatCross) + Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                    }

                }
                else if (vTypeDealer == 2)
                {
                    // Type 2 periods add both sums only under the schedule-import option;
                    // otherwise they are skipped like any other type.
                    if (nSch1 == 1)
                    {
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblSaleoutputDetails"));
                        if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                        {
                            vVatTick = Convert.ToDouble(vVatTick) + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                        }
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + " ", "tblOnGoingDtl"));
                        if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                        {
                            vVatCross = Convert.ToDouble(vVatCross) + Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                        }
                    }
                }
            }
            // Both running totals stay at 0 when no period qualifies, so the method then returns
            // 0.
            vSaving = Convert.ToDouble(vVatTick) + Convert.ToDouble(vVatCross);
            return vSaving;
        }
		/// <summary>
		/// Returns the summed turnover of one given return and period rather than looping over
		/// periods. The four turnover columns of tblSaleoutput are added in SQL, with each null
		/// column counted as 0. The total then passes through clsCommon.CheckNegative.
		/// </summary>
		public double OtherTax(double vRetID, double nPrd)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			ClsNetTaxTurn netTaxturn = new ClsNetTaxTurn();
			double OtherTax = 0;
			double TotalTurnover = 0;
			double vatcollected = 0;
			double totalOthTax = 0;
			double turnAmt = 0;
			double ServicTax = 0;
			double LocalTax = 0;
			double TestTax = 0;
			ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSaleoutput"));
			if (ds.Tables["tblSaleoutput"].Rows.Count > 0)
			{
				// Only the first matching tblSaleoutput row is used if the return has several.
				turnAmt = turnAmt + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0][0].ToString());
			}
			ServicTax = clsCommon.CheckNegative(turnAmt);
			// TestTax is never assigned, so the result is the CheckNegative value of the turnover.
			LocalTax = Convert.ToDouble(ServicTax) + Convert.ToDouble(TestTax);
			return LocalTax;
		}
		/// <summary>
		/// Builds a net turnover figure for one given return and period. It adds the first
		/// tblSaleoutput row's four turnover columns, the tblOnGoing amounts for Work, Lease and
		/// NewWork, the summed nTax from tblSaleoutputDetails and the summed nTaxAmount from
		/// tblOnGoingDtl.
		/// </summary>
		public double NetTurnOverVAT(double vRetID, double nPrd)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			ClsNetTaxTurn netTaxturn = new ClsNetTaxTurn();
			double NetTurnover = 0;
			double TotalTurnover = 0;
			double TotalSale = 0;
			double compSale = 0;
			double LeaseWork = 0;
			double LeaseSale = 0;
			double NewLeaseWork = 0;
			double TotalVAT = 0;
			double vatcollected = 0;
			// The four turnover columns are added per row in SQL, each null counted as 0, and only
			// the first row is taken below.
			ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnOverRet),0,(nTotalTurnOverRet))+IIF(ISNULL(nTotalTrunOverSHV),0,(nTotalTrunOverSHV))+IIF(ISNULL(nTotalTrunOverRest),0,(nTotalTrunOverRest))+IIF(ISNULL(nTotalTrunOverBaker),0,(nTotalTrunOverBaker))  from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + vRetID + "  and nPeriod=" + nPrd + " ", "tblSaleoutput"));
			if (ds.Tables["tblSaleoutput"].Rows.Count > 0)
			{
				NetTurnover = NetTurnover + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0][0].ToString());
			}
			// TotalTurnover is never assigned, so TotalSale is CheckNegative applied to 0.
			TotalSale = clsCommon.CheckNegative(TotalTurnover);
			compSale = 0;
			// ds is not cleared between these merges, so each query gets its own table name. This
			// keeps every result in a separate DataTable, where Rows[0] is that query's row.
			ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblOnGoing"));
			if (ds.Tables["tblOnGoing"].Rows.Count > 0)
			{
				compSale = Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0][0].ToString());
			}
			LeaseWork = 0;
			// Unlike the Work query, the Lease query takes a single row's value without SUM, so
			// only the first Lease row counts when several exist.
			ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblOnGoingLease"));
			if (ds.Tables["tblOnGoingLease"].Rows.Count > 0)
			{
				LeaseWork = Convert.ToDouble(ds.Tables["tblOnGoingLease"].Rows[0][0].ToString());
			}
			// The clear empties every table in ds, which is safe here because the values already
			// read are held in local variables.
			ds.Clear();
			NewLeaseWork = 0;
			ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblOnGoingLeaseWorkC"));
			if (ds.Tables["tblOnGoingLeaseWorkC"].Rows.Count > 0)
			{
				NewLeaseWork = Convert.ToDouble(ds.Tables["tblOnGoingLeaseWorkC"].Rows[0][0].ToString());
			}
			ds.Clear();
			ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleoutputDetails"));
			if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
			{
				TotalVAT = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
			}
			// The sales-output tax is moved into vatcollected so that TotalVAT can be reused for
			// the ongoing-work tax.
			vatcollected = Convert.ToDouble(TotalVAT);
			TotalVAT = 0;
			ds.Clear();
			ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "  and nPeriod=" + nPrd + " ", "tblOnGoingDtl"));
			if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
			{
				TotalVAT = Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
			}
			// LeaseSale is never assigned, so it adds 0. Example: a turnover of 1000, a Work
			// amount of 200, a Lease amount of 50, NewWork of 0, tax of 120 and ongoing tax of 10
			// give 1380.
			NetTurnover = Convert.ToDouble(NetTurnover) + Convert.ToDouble(TotalSale) + Convert.ToDouble(compSale) + Convert.ToDouble(LeaseWork) + Convert.ToDouble(LeaseSale) + Convert.ToDouble(vatcollected) + Convert.ToDouble(TotalVAT) + Convert.ToDouble(NewLeaseWork);
			return NetTurnover;
		}
		/// <summary>
		/// Produces the grand total for schedule import. Per period it accepts the same dealer
		/// types as CompSalesVATCollectedNew and vatPaySch1, gathering CST collected into vSaving2
		/// and sales-purchase adjustments into vSaving. It then adds both to the results of seven
		/// other totalling methods, two of which (CompSalesVATCollectedNew and vatPaySch1) are
		/// defined above. Each called method runs its own queries, so the period loop is repeated
		/// inside them.
		/// </summary>
		private double GrandTotalCalcNEWW()
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			double vTotSaving = 0;
			double vSaving = 0;
			double vSaving2 = 0;
			double vPeriod = 0;
			double vTypeDealer = 0;
			double vSaving109 = 0;
            double nSch1 = 0;
			System.Data.DataSet p_ds2 = new System.Data.DataSet();
			System.Data.DataSet p_ds3 = new System.Data.DataSet();
			p_ds2.Clear();
			ds.Clear();
			nSch1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") + "");
			p_ds2.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
			for (int i = 0; i <= p_ds2.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
			{
				vPeriod = Convert.ToDouble(p_ds2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				p_ds3.Clear();
				p_ds3.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));
				vTypeDealer = Convert.ToDouble(p_ds3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				if (vTypeDealer == 0)
				{
					ds.Clear();
					// Only interstate sales marked nTaxIncluded=0 contribute CST here.
					ds.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
					if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
					{
						vSaving2 = vSaving2 + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
					}
					ds.Clear();
					ds.Merge(obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer ),0,(nSalesBCTransfer )) as `nSalesBCTransfer`,IIF(ISNULL(nSalesTaxFreeTurnover ),0,(nSalesTaxFreeTurnover )) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge ),0,(nSalesJobWorkCharge )) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesOthAllowChrg ),0,(nSalesOthAllowChrg )) as `nSalesOthAllowChrg`,IIF(ISNULL(nSalesExemptTurnover ),0,(nSalesExemptTurnover )) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + "", "tblSalesPurchases"));
					if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
					{
						// Four of the selected tblSalesPurchases columns are added for the
						// period's first row: branch transfers, job-work charges, other allowances
						// and exempt turnover.
						vSaving = vSaving + (Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
					}
				}
                else if (vTypeDealer == 2)
                {
                    // As in the other period loops, type 2 periods join the totals only when
                    // nSchImp is 1.
                    if (nSch1 == 1)
                    {
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod =" + vPeriod + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                        if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                        {
                            vSaving2 = vSaving2 + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
                        }
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer ),0,(nSalesBCTransfer )) as `nSalesBCTransfer`,IIF(ISNULL(nSalesTaxFreeTurnover ),0,(nSalesTaxFreeTurnover )) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge ),0,(nSalesJobWorkCharge )) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesOthAllowChrg ),0,(nSalesOthAllowChrg )) as `nSalesOthAllowChrg`,IIF(ISNULL(nSalesExemptTurnover ),0,(nSalesExemptTurnover )) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "  and nPeriod=" + vPeriod + "", "tblSalesPurchases"));
                        if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                        {
                            vSaving = vSaving + (Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                        }
                    }

                }
			}

			// This is where the separate totals meet. Changing the dealer-type rule in
			// CompSalesVATCollectedNew or vatPaySch1 changes this grand total too.
			vTotSaving = Convert.ToDouble(SalesGoodsReturnAnnualCSTSch1()) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch1()) + Convert.ToDouble(InterStateSaleTotalNEW()) + Convert.ToDouble(TaxableInterStateTotNew()) + Convert.ToDouble(CompSalesVATCollectedNew()) + Convert.ToDouble(vatPaySch1()) + Convert.ToDouble(vSaving2) + Convert.ToDouble(vTaxFreeDetailSaleSch1()) + Convert.ToDouble(vSaving);
			// The total is appended to an empty string and handed to Program.val before being
			// returned.
			vTotSaving = Program.val(vTotSaving + "");
			return vTotSaving;
		}
	}
}
