/*
 * Builds two annual totals for the current dealer code (clsCommon.vCodeNo) and financial year
 * (clsCommon.nFyear) by walking every distinct period in tblReturnTaxPeriod. For each period, both
 * methods look up the latest return ID through obCommon.FetchMaxReturnID and read that return's
 * dealer type. Periods of type 0 are always counted, type 2 only when the nSchImp option is 1, and
 * any other type adds nothing. TaxableInterStateTotNew sums interstate gross turnover and sales
 * returns, while vTaxFreeDetailSaleSch1 sums tax-free goods turnover net of goods returns.
 */
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using System;
using System.Runtime.Serialization.Formatters;
using System.Web;
using System.Security;
namespace ValraNex
{
	internal partial class ClsImportPreviousDataSch1
	{
		
		//new object for connection class
		private clsDBConnection obcon = new clsDBConnection();
		private ClsCalc obCls = new ClsCalc();
		private ClsCalcAnnual obCalcA = new ClsCalcAnnual();
		private ClsVATAnnual obVatA = new ClsVATAnnual();
		private clsCommon obCommon = new clsCommon();
		private ClsNewFunctionForSch3 NewF = new ClsNewFunctionForSch3();

		//function to calculate taxable interstate total new

		public double TaxableInterStateTotNew()
		{
			DataSet ds = new DataSet();
			DataSet ds1 = new DataSet();
			DataSet ds2 = new DataSet();
			
			double nPeriod = 0;
			double nTypeDealer = 0;
			
			double TotSale = 0;
			double TotSRet = 0;
			
			double TotFinal = 0;
			
		    // The option is read once before the loop, and a null result is passed to Program.val
		    // as an empty string.
		    double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
			
			ds1.Clear();
			ds1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
			for (int j = 0; j <= ds1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; j++)
			{
				nPeriod = Convert.ToDouble(ds1.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);
				
				// Merge appends rows, so without this Clear the Rows[0] read below would keep
				// returning the first period's dealer type.
				ds2.Clear();
				ds2.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
				
				// Only the first distinct dealer type is used, and a period with no row for its
				// latest return ID throws here.
				nTypeDealer = Convert.ToDouble(ds2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				
				if (nTypeDealer == 0)
				{
					// The same DataSet and table name are reused for both queries, so each must be
					// cleared first or Rows[0][0] would still hold the earlier sum.
					ds.Clear();
											
					// IIF(ISNULL(SUM(...)),0,...) turns an empty sum into 0, so a period with no
					// sales adds 0 rather than failing to convert.
					ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " ", "tblTaxableInterstateSale"));
					
					if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
					{
						TotSale = Convert.ToDouble(TotSale) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
					}
					ds.Clear();
					// Only sales returns with nTaxIncluded=0 are summed, while the gross turnover
					// above includes every row.
					ds.Merge(this.obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
					if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
					{
						TotSRet = Convert.ToDouble(TotSRet) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
					}
				}
				else if (nTypeDealer == 2)
				{
					// A type 2 dealer period contributes only when nSchImp is 1; with any other
					// option value it is skipped in both totals.
					if (nSchImp == 1)
					{
						ds.Clear();
						
						ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " ", "tblTaxableInterstateSale"));
						if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
						{
							TotSale = Convert.ToDouble(TotSale) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
						}
						ds.Clear();
						ds.Merge(this.obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
						if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
						{
							TotSRet = Convert.ToDouble(TotSRet) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
						}
					}
				}
			}
			
			// The result adds the two running totals, for example a type 0 period with gross
			// turnover 1000 and returns of 50 gives 1050.
			TotFinal =  (Convert.ToDouble(TotSale)) + Convert.ToDouble(TotSRet);
			return TotFinal;
		}

		/// <summary>
		/// Returns tax-free sale turnover summed over the year's periods, with the same dealer type
		/// and nSchImp rules as TaxableInterStateTotNew.
		/// </summary>
		public double vTaxFreeDetailSaleSch1()
		{
			DataSet ds = new DataSet();
			DataSet ds1 = new DataSet();
			DataSet ds2 = new DataSet();

			ds1.Clear();
			
			double nTurnover = 0;

			double nPeriod = 0;
			double nTypeDealer = 0;

			double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
			
			ds1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));
			for (int j = 0; j <= ds1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; j++)
			{
				nPeriod = Convert.ToDouble(ds1.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);
				
				ds2.Clear();
				ds2.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
				
				nTypeDealer = Convert.ToDouble(ds2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

				if (nTypeDealer == 0)
				{
					ds.Clear();
					// This query is not aggregated, so only the first matching 'Sale' row per
					// period is added below; each row's value is goods turnover minus goods
					// returns, with nulls read as 0.
					ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cFormType = 'Sale'", "tblDetailTaxFree"));
					if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
					{
						// For example, turnover 500 with returns 20 adds 480 for that period; a
						// period with no row adds nothing.
						nTurnover = nTurnover + Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
					}
				}
				else if (nTypeDealer == 2)
				{
					if (nSchImp == 1)
					{
						ds.Clear();
						ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cFormType = 'Sale'", "tblDetailTaxFree"));
						if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
						{
							nTurnover = nTurnover + Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
						}
					}
				}
			}
			// The total is 0 when no period qualifies.
			return nTurnover;
		}

	}
	
}
