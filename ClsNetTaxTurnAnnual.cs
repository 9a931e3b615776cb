/*
 * Computes yearly figures for the dealer and financial year held in the static clsCommon.vCodeNo
 * and clsCommon.nFyear, so those must be set before any method is called. Each method lists the
 * distinct periods recorded in tblReturnTaxPeriod for that dealer and year. For each period it
 * asks obCommon.FetchMaxReturnID for a return ID and queries one table for that return and period.
 * It then adds the returned values into a running double. The methods differ only in the table,
 * column expression and cNature filter they query, and none of them writes to the database.
 */
namespace ValraNex
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	class ClsNetTaxTurnAnnual
	{
		/// <summary>
		/// Shared helper whose FetchMaxReturnID picks the return ID that every per-period query in
		/// this class filters on.
		/// </summary>
		clsCommon obCommon = new clsCommon();
		/// <summary>
		/// Adds up the four sale-output turnover columns across all periods; a row holding 1000,
		/// null, 200 and null contributes 1000 + 0 + 200 + 0 = 1200.
		/// </summary>
		public double CompTurnOverAnnual()
		{
			DataSet dsSaleOut = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			// Builds the list of periods to visit; if the dealer has no rows for the year, the
			// loop below never runs and the method returns 0.
			dsPeriod.Merge(dbclsRetMain.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				// DataSet.Merge appends rows, so clearing first stops rows from the previous
				// period being summed again in this pass.
				dsSaleOut.Clear();
				// FetchMaxReturnID runs once per period inside the query text, and
				// IIF(ISNULL(...),0,...) turns each null column into 0 so one missing amount does
				// not make the whole row total null.
				dsSaleOut.Merge(dbclsRetMain.setDataSet("SELECT IIF(ISNULL(nTotalTurnOverRet),0,(nTotalTurnOverRet))+IIF(ISNULL(nTotalTrunOverSHV),0,(nTotalTrunOverSHV))+IIF(ISNULL(nTotalTrunOverRest),0,(nTotalTrunOverRest))+IIF(ISNULL(nTotalTrunOverBaker),0,(nTotalTrunOverBaker))  from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dSrlNo) + " and nPeriod =" + dSrlNo + "  ", "tblSaleoutput"));
				if (dsSaleOut.Tables["tblSaleoutput"].Rows.Count > 0)
				{
					for (int J = 0; J <= dsSaleOut.Tables["tblSaleoutput"].Rows.Count - 1; J++)
					{
						// The query returns one row per matching tblSaleoutput record, so several
						// records in the same return and period are all added.
						dOverAnnual += Convert.ToDouble(dsSaleOut.Tables["tblSaleoutput"].Rows[J][0].ToString());
					}
				}
			}
			dsSaleOut.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Sums the tax-excluded turnover of tblOnGoing rows whose cNature is exactly 'Work', row
		/// by row with nulls read as 0.
		/// </summary>
		public double CompTurnSaleOnWorkAnnual()
		{
			DataSet dsOnGoing = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			dsPeriod.Merge(dbclsRetMain.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsOnGoing.Clear();
				dsOnGoing.Merge(dbclsRetMain.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dSrlNo) + " and nPeriod =" + dSrlNo + " and cNature ='Work' ", "tblOnGoing"));
				if (dsOnGoing.Tables["tblOnGoing"].Rows.Count > 0)
				{
					for (int J = 0; J <= dsOnGoing.Tables["tblOnGoing"].Rows.Count - 1; J++)
					{
						dOverAnnual += Convert.ToDouble(dsOnGoing.Tables["tblOnGoing"].Rows[J][0].ToString());
					}
				}
			}
			dsOnGoing.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Net turnover for 'NewWork' rows: the tax-excluded turnover less the exempt amount and
		/// both deductions, each null read as 0.
		/// </summary>
		public double CompTurnSaleNewWorkAnnual()
		{
			DataSet dsOnGoing = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			dsPeriod.Merge(dbclsRetMain.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsOnGoing.Clear();
				// The expression is aliased nNetTurnOver so the loop can read it by name; for
				// example, 5000 - (300 + null→0 + 200) gives 4500 for that row.
				dsOnGoing.Merge(dbclsRetMain.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dSrlNo) + " and nPeriod =" + dSrlNo + " and cNature ='NewWork' ", "tblOnGoing"));
				if (dsOnGoing.Tables["tblOnGoing"].Rows.Count > 0)
				{
					for (int J = 0; J <= dsOnGoing.Tables["tblOnGoing"].Rows.Count - 1; J++)
					{
						dOverAnnual += Convert.ToDouble(dsOnGoing.Tables["tblOnGoing"].Rows[J]["nNetTurnOver"].ToString());
					}
				}
			}
			dsOnGoing.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Same per-row sum as the 'Work' method, but only for tblOnGoing rows whose cNature is
		/// 'Lease'.
		/// </summary>
		public double CompTurnSaleOnLeaseAnnual()
		{
			DataSet dsOnGoing = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			dsPeriod.Merge(dbclsRetMain.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsOnGoing.Clear();
				dsOnGoing.Merge(dbclsRetMain.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dSrlNo) + " and nPeriod =" + dSrlNo + " and cNature ='Lease' ", "tblOnGoing"));
				if (dsOnGoing.Tables["tblOnGoing"].Rows.Count > 0)
				{
					for (int J = 0; J <= dsOnGoing.Tables["tblOnGoing"].Rows.Count - 1; J++)
					{
						dOverAnnual += Convert.ToDouble(dsOnGoing.Tables["tblOnGoing"].Rows[J][0].ToString());
					}
				}
			}
			dsOnGoing.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Totals nNetTurnover from tblSaleswithIninvoice for each period's chosen return.
		/// </summary>
		public double CompTurnSaleWithInAnnual()
		{
			DataSet dsSaleWithin = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			dsPeriod.Merge(dbclsRetMain.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsSaleWithin.Clear();
				// The aggregate SUM always returns a single row, and with no matching records it
				// is null and becomes 0, so only row 0 is read.
				dsSaleWithin.Merge(dbclsRetMain.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnover)),0,SUM(nNetTurnover))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dSrlNo) + " and nPeriod =" + dSrlNo + " ", "tblSaleswithIninvoice"));
				if (dsSaleWithin.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
				{
					dOverAnnual = dOverAnnual + Convert.ToDouble(dsSaleWithin.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
				}
			}
			dsSaleWithin.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Sums nLesssubContract from tblOnGoing per period, using SUM in the query so each period
		/// yields one value.
		/// </summary>
		public double CompTurnSaleSubLeaseWorkAnnual()
		{
			DataSet dsOnGoing = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			// This deduction covers the whole financial year across every nature, taken from the
			// latest return per period as in the methods above.
			dsPeriod.Merge(dbclsRetMain.setDataSetParam("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo = ? and nFinYear = ?", "tblReturnTaxPeriod", clsCommon.vCodeNo, clsCommon.nFyear));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsOnGoing.Clear();
				// The dealer code and year are still joined into the text while the return ID and
				// period go in as ? placeholders; OleDb matches ? marks by position, so the
				// trailing values must stay in this order.
				dsOnGoing.Merge(dbclsRetMain.setDataSetParam("SELECT IIF(ISNULL(sum(nLesssubContract)),0,sum(nLesssubContract))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = ? and nPeriod = ?", "tblOnGoing", obCommon.FetchMaxReturnID(dSrlNo), dSrlNo));
				if (dsOnGoing.Tables["tblOnGoing"].Rows.Count > 0)
				{
					// Only row 0 is read because the SUM query yields exactly one row, 0 when
					// nothing matches.
					dOverAnnual += Convert.ToDouble(dsOnGoing.Tables["tblOnGoing"].Rows[0][0].ToString());
				}
			}
			dsOnGoing.Clear();
			return dOverAnnual;
		}
		/// <summary>
		/// Same pattern as the sub-contract method above, but totals nLessNonTaxable instead.
		/// </summary>
		public double CompTurnSaleSubLeaseWorkExceAnnual()
		{
			DataSet dsOnGoing = new DataSet();
			clsDBConnection dbclsRetMain = new clsDBConnection();
			double dOverAnnual = 0;
			double dSrlNo;
			DataSet dsPeriod = new DataSet();
			// This is the yearly non-taxable deduction, taken over the tblOnGoing rows of the
			// dealer and year in the latest return of each period, whichever nature they belong to.
			dsPeriod.Merge(dbclsRetMain.setDataSetParam("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo = ? and nFinYear = ?", "tblReturnTaxPeriod", clsCommon.vCodeNo, clsCommon.nFyear));
			for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
			{
				dSrlNo = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
				dsOnGoing.Clear();
				// Placeholder order matters here too: the return ID fills the first ? and the
				// period the second.
				dsOnGoing.Merge(dbclsRetMain.setDataSetParam("SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = ? and nPeriod = ?", "tblOnGoing", obCommon.FetchMaxReturnID(dSrlNo), dSrlNo));
				if (dsOnGoing.Tables["tblOnGoing"].Rows.Count > 0)
				{
					dOverAnnual += Convert.ToDouble(dsOnGoing.Tables["tblOnGoing"].Rows[0][0].ToString());
				}
			}
			dsOnGoing.Clear();
			return dOverAnnual;
		}
	}
}
