/*
 * Works out a CST adjustment amount for the dealer in clsCommon.vCodeNo and the year in
 * clsCommon.nFyear from return data kept per tax period. Each of the four public calculations
 * lists the distinct periods in tblReturnTaxPeriod, then for each period pulls VAT and CST figures
 * through the private helpers. Each helper runs its own query keyed on dealer, year, period and
 * the period's latest return ID, and returns a double. No helper takes another helper's result as
 * input, so the order of calls within a period does not change any value. The first three
 * calculations return the check figure of the last period they accept, while
 * CalOfAdsutmentTowardsCSTforSchedule2 adds up a per-period choice across the whole year.
 */
#region Using Directives
using System;
using System.Data;
#endregion

namespace ValraNex
{
	/// <summary>
	/// Each instance owns one clsCommon and one clsDBConnection, created with the object and shared
	/// by every method. No method takes a dealer, year or period from its caller, so the figures
	/// reflect whatever clsCommon.vCodeNo, clsCommon.nFyear and clsCommon.vDealerType hold at the
	/// moment a calculation runs.
	/// </summary>
	class ClsCSTCalc
	{
		/// <summary>
		/// Used only to look up a period's latest return ID. Every query in the class calls
		/// FetchMaxReturnID afresh instead of keeping the value, so one period triggers that lookup
		/// many times within a single calculation.
		/// </summary>
		private clsCommon obCommon = new clsCommon();
		/// <summary>
		/// Runs every query in the class. Data from setDataSet is merged into a local DataSet under
		/// the table name passed with it, ExecuteResult supplies the single nSchImp value, and
		/// Execute supplies the tblOption rows tested for nCSTChallan.
		/// </summary>
		private clsDBConnection obcon = new clsDBConnection();

		/// <summary>
		/// Returns the check figure of the last period, in the order the period query yields them,
		/// whose latest return has dealer type 0, or type 2 when nSchImp is 1, and whose check
		/// figure is zero or more. If no period qualifies, the result stays 0. Example: two type 0
		/// periods with checks 450 then -20 return 450, because the second, negative period leaves
		/// nI as it was.
		/// </summary>
		public double CalOfAdsutmentTowardsCSTforScheduleSCh1()
		{
			// This scratch set is reused for the input-credit and CST-detail reads of every
			// period. It is cleared before each merge so that Rows[0] belongs to the query just
			// run; without the clear, merged rows would pile up and Rows[0] would keep pointing at
			// an earlier read.
			DataSet ods1 = new DataSet();
			// Holds the dealer-type row of the current period. It is cleared on each pass for the
			// same reason, because Rows[0] is read from it.
			DataSet ods2 = new DataSet();

			double nPeriod = 0;
			int j = 0;
			ClsVATAnnual mObClsVATAnnual = new ClsVATAnnual();

			// The value returned. It starts at 0, which is also what comes back when the year has
			// no periods or none of them qualifies.
			double nI = 0;
			DataSet ods = new DataSet();

			//Non SCh-II Purchase
			double lnLessReductioncredit, lnVATCreditAnnual, lnVATDetailRAOAnnual, lnVATTaxChallanAmountAnnual, lnVATTaxPayableAnnual;

			// The next eight fields hold columns of the period's tblInputTaxCredit row and stay 0
			// when the period has no such row. lnAmtPaidTowardsVAT instead holds the VAT credit
			// less reductions.
			double lnCreditBFVOnFormIForm = 0;
			double lnCarryOverExceeOfVOnFormI = 0;
			double lnEntryTaxAdjTowardsSalesTax = 0;
			double lnTaxDeductedAtSrcTowardsSalesTax = 0;
			double lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
			double lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
			double lnExtraTaxPayableTowardsSalesTax = 0;
			double lnInterestPayableTowardsSalesTax = 0;
			double lnAmtPaidTowardsVAT = 0;

			//Computations
			double lnTotalRefundableSalesTax = 0;
			double lnPayableSalesTaxToBeAdj = 0;
			// The CST check figure. A period changes the result only when this is zero or more.
			double lnFinalTotalFiguresSalesTaxCheck = 0;


			//htForSchII_Ch1
			double lnLeesDefferedRebateSaleTax = 0;//LessDefferedRebateSalesTAxSchCh1 
			// These three, with lnLeesDefferedRebateSaleTax above, take nExcess, nAddInterest,
			// nTaxCollected and nLessDeffered from the period's tblCSTDetails row, and stay 0 when
			// that row is absent.
			double lnExcessCarriedOnFormISchCh1 = 0;
			double lnInterestPaidOnAmtCh1 = 0;
			double lnTaxCollectedSalesOfDecTaxableCh1 = 0;
			// Holds the CSTDetailCalc total, which is nVatPayable summed over
			// tblTaxableInterstateSale. It is the positive base of the check figure.
			double lnTaxDeductedAtSrcCh1 = 0;
			// Holds the CSTDetailRAO total of CST-nature adjustments, which is subtracted in the
			// check figure.
			double lnPaymentOfTaxChallanCh1 = 0;

			//Computations
			double lnTotalPayableSalesTax = 0;
			// Holds the CSTTaxChallanAmountAdvanceSch total of CST challans, which is also
			// subtracted in the check figure.
			double lnFinalAdjustmentAmountToCST = 0;

			// The nSchImp option from tblOption. Only the value 1 lets periods of dealer type 2
			// count.
			double nOpForSch = 0;

			ods.Clear();
			// Returns one row per distinct period of the dealer and year. The query has no ORDER
			// BY, so which period is treated as last depends on the order the database returns.
			// With no rows, the loop is skipped and 0 is returned.
			ods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

			// Each distinct period of the current dealer and financial year is handled once. Every
			// figure below is read from that period's latest return, identified by
			// FetchMaxReturnID.
			for (j = 0; j < ods.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
			{
				// All totals are reset on each pass because the reads below add to them. Without
				// the reset, one period's figures would carry into the next.
				lnCreditBFVOnFormIForm = 0;
				lnCarryOverExceeOfVOnFormI = 0;
				lnEntryTaxAdjTowardsSalesTax = 0;
				lnTaxDeductedAtSrcTowardsSalesTax = 0;
				lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
				lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
				lnExtraTaxPayableTowardsSalesTax = 0;
				lnInterestPayableTowardsSalesTax = 0;
				lnAmtPaidTowardsVAT = 0;
				lnVATCreditAnnual = 0;
				lnTotalPayableSalesTax = 0;
				lnPayableSalesTaxToBeAdj = 0;
				lnTotalRefundableSalesTax = 0;

				lnLeesDefferedRebateSaleTax = 0;
				lnExcessCarriedOnFormISchCh1 = 0;
				lnTaxCollectedSalesOfDecTaxableCh1 = 0;
				lnInterestPaidOnAmtCh1 = 0;
				lnTaxDeductedAtSrcCh1 = 0;
				lnPaymentOfTaxChallanCh1 = 0;
				lnFinalAdjustmentAmountToCST = 0;
				lnFinalTotalFiguresSalesTaxCheck = 0;

				//Check for SCH IMP or NOT 

				nOpForSch = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") + "");
				//nSchImp = 0, nSchImp = 1

				nPeriod = System.Convert.ToDouble(ods.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);
				ods2.Clear();
				// The dealer type is read from the period's latest return, so a later return with
				// a different type decides the branch for the whole period.
				ods2.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
				// Rows[0] assumes the period has a return row. If the query finds no row, an
				// exception is thrown.
				double lnTypeOfDealer = System.Convert.ToDouble(ods2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				// Only dealer type 0 and composition dealers of type 2 are counted here. Periods
				// with any other type add nothing and leave nI unchanged.
				if (lnTypeOfDealer == 0) //Non SCh III &IV input details
				{
					//To fetch the name fields either opening balance or SCH II
					ods1.Clear();
					// When the period has no input tax credit row, the credit brought forward
					// stays at 0 instead of failing.
					ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
					if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
					{
						lnCreditBFVOnFormIForm = lnCreditBFVOnFormIForm + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
					}
					//Forms sub routines for NON-SCH-II
					lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
					// VATCreditAnnual and LessReductionAnnual test the static
					// clsCommon.vDealerType rather than lnTypeOfDealer. These two figures
					// therefore depend on the dealer type set for the session, not on the type
					// stored with this period's return.
					lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
					// The net VAT credit can be negative when reductions exceed the credit. It is
					// not clamped before it enters the refundable total.
					lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
					// These are VAT-nature adjustments for the period. Like the credit, the helper
					// floors its total at 0.
					lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
					// All VAT challans of the period, deposit plus interest, floored at 0. This
					// feeds the refundable side.
					lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
					// VAT on sales from the three sales registers, floored at 0. It is the main
					// term of the payable side.
					lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


					ods1.Clear();
					// This runs the same table and filter as the read above, this time to take the
					// remaining columns from the same row; the earlier read supplies only
					// nCreditBF.
					ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
					if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
					{
						// Each column is added to a total that was reset to 0 at the top of the
						// pass, so with one row the total equals the column value. Only Rows[0] is
						// read, even if the query returns more rows.
						lnCarryOverExceeOfVOnFormI = lnCarryOverExceeOfVOnFormI + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
						lnEntryTaxAdjTowardsSalesTax = lnEntryTaxAdjTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
						lnTaxDeductedAtSrcTowardsSalesTax = lnTaxDeductedAtSrcTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
						lnSalesTaxPaidInInterstateSalePdTowardsVAT = lnSalesTaxPaidInInterstateSalePdTowardsVAT + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
						lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
						lnExtraTaxPayableTowardsSalesTax = lnExtraTaxPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
						lnInterestPayableTowardsSalesTax = lnInterestPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
					}
					// The refundable side is VAT credit net of reductions, plus VAT adjustments,
					// VAT challans, credit brought forward, excess credit, entry tax and tax
					// deducted at source.
					lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
					// The payable side is VAT on sales, plus the MVAT adjustment, extra tax,
					// interest payable and sales tax paid on interstate sales.
					lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
					// A shortfall is clamped to 0, so only a surplus of refundable over payable is
					// kept. Example: 1200 refundable against 900 payable gives 300, while 900
					// against 1200 gives 0.
					lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
					if (lnPayableSalesTaxToBeAdj < 0)
					{
						lnPayableSalesTaxToBeAdj = 0;
					}

					ods1.Clear();
					// CST details of the same latest return; only the first row is used. A period
					// with no row leaves the four CST figures at 0, so its check figure comes from
					// the helper totals alone.
					ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
					if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
					{
						lnLeesDefferedRebateSaleTax = lnLeesDefferedRebateSaleTax + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
						lnInterestPaidOnAmtCh1 = lnInterestPaidOnAmtCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
						lnExcessCarriedOnFormISchCh1 = lnExcessCarriedOnFormISchCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
						lnTaxCollectedSalesOfDecTaxableCh1 = lnTaxCollectedSalesOfDecTaxableCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
					}

					// Cleared after use so the next period's first read starts from an empty set.
					ods1.Clear();
					// CSTDetailRAO and the challan total are subtracted from the check figure.
					// CSTDetailCalc is added to it.
					lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
					lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);
					lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
					// The CST check is tax on taxable interstate sales, minus the deferred rebate,
					// plus interest and tax collected, minus the excess carried, CST adjustments
					// and CST challans. Example: 1000 - 100 + 50 + 0 - (200 + 0 + 300) gives 450.
					lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 - lnLeesDefferedRebateSaleTax + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);
					// A negative check figure leaves nI as an earlier period set it. It neither
					// resets the result nor subtracts from it.
					if (lnFinalTotalFiguresSalesTaxCheck < 0)
					{
						nI += 0; //we need to exclude all the value if we have a negative figures
					}
					else
					{
						if (lnFinalTotalFiguresSalesTaxCheck < 0) //lnFinalTotalFiguresSalesTaxCheck < 0
						{
							nI = lnPayableSalesTaxToBeAdj;
						}
						else //lnFinalTotalFiguresSalesTaxCheck > 0
						{
							// nI is overwritten rather than added to, so the value returned is the
							// one from the last period in the list whose check figure is not
							// negative.
							nI = lnFinalTotalFiguresSalesTaxCheck;
						}
					}
				}
				else if (lnTypeOfDealer == 2)//Composition Dealer
				{
					// Composition dealers are counted only when the nSchImp option equals 1.
					// Otherwise the period contributes nothing.
					if (nOpForSch == Convert.ToDouble(1)) //If it is SCh imp then 
					{
						//To fetch the name fields either opening balance or SCH II
						ods1.Clear();
						// From here the steps repeat the type 0 branch term for term. A change to
						// any formula has to be made here, in the type 0 branch, and in the three
						// other calculations to keep them giving the same figures.
						ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
						if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
						{
							lnCreditBFVOnFormIForm = lnCreditBFVOnFormIForm + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
						}

						//Forms sub routines for NON-SCH-II
						lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
						lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
						lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
						lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
						lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
						lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


						ods1.Clear();
						ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
						if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
						{
							lnCarryOverExceeOfVOnFormI = lnCarryOverExceeOfVOnFormI + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
							lnEntryTaxAdjTowardsSalesTax = lnEntryTaxAdjTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
							lnTaxDeductedAtSrcTowardsSalesTax = lnTaxDeductedAtSrcTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
							lnSalesTaxPaidInInterstateSalePdTowardsVAT = lnSalesTaxPaidInInterstateSalePdTowardsVAT + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
							lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
							lnExtraTaxPayableTowardsSalesTax = lnExtraTaxPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
							lnInterestPayableTowardsSalesTax = lnInterestPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
						}
						lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
						lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
						lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
						if (lnPayableSalesTaxToBeAdj < 0)
						{
							lnPayableSalesTaxToBeAdj = 0;
						}

						ods1.Clear();
						ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
						if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
						{
							lnLeesDefferedRebateSaleTax = lnLeesDefferedRebateSaleTax + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
							lnInterestPaidOnAmtCh1 = lnInterestPaidOnAmtCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
							lnExcessCarriedOnFormISchCh1 = lnExcessCarriedOnFormISchCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
							lnTaxCollectedSalesOfDecTaxableCh1 = lnTaxCollectedSalesOfDecTaxableCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
						}

						ods1.Clear();
						lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
						lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);

						lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
						// Same check formula as the type 0 branch. Example: CST tax 600, rebate 0,
						// interest 0, tax collected 0, excess 100, adjustments 0 and challans 700
						// give 600 - 800 = -200, so this period leaves nI unchanged.
						lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 - lnLeesDefferedRebateSaleTax + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);

						if (lnFinalTotalFiguresSalesTaxCheck < 0)
						{
							nI += 0; //we need to exclude all the value if we have a negative figures
						}
						else
						{
							if (lnFinalTotalFiguresSalesTaxCheck < 0) //lnFinalTotalFiguresSalesTaxCheck < 0
							{
								nI = lnPayableSalesTaxToBeAdj;
							}
							else //lnFinalTotalFiguresSalesTaxCheck > 0
							{
								nI = lnFinalTotalFiguresSalesTaxCheck;
							}
						}
					}
				}
			}
			// The value is one period's figure, not a total over the year; adding across periods
			// happens only in CalOfAdsutmentTowardsCSTforSchedule2.
			return nI;
		}
		/// <summary>
		/// Takes the same steps as the SCh1 calculation, but the period's stored dealer type must
		/// be 1, or 2 with nSchImp equal to 1. LessReductionAnnual and VATCreditAnnual return 0
		/// unless clsCommon.vDealerType is 0 or 2. With a session type of 1, the net VAT credit of
		/// a type 1 period is therefore 0.
		/// </summary>
		public double CalOfAdsutmentTowardsCSTforScheduleSCh2()
		{
			// Scratch set for the per-period reads, cleared before each merge so Rows[0] belongs
			// to the current query.
			DataSet ods1 = new DataSet();
			DataSet ods2 = new DataSet();

			double nPeriod = 0;
			int j = 0;
			ClsVATAnnual mObClsVATAnnual = new ClsVATAnnual();

			double nI = 0;
			DataSet ods = new DataSet();

			//Non SCh-II Purchase
			double lnLessReductioncredit, lnVATCreditAnnual, lnVATDetailRAOAnnual, lnVATTaxChallanAmountAnnual, lnVATTaxPayableAnnual;

			double lnCreditBFVOnFormIForm = 0;
			double lnCarryOverExceeOfVOnFormI = 0;
			double lnEntryTaxAdjTowardsSalesTax = 0;
			double lnTaxDeductedAtSrcTowardsSalesTax = 0;
			double lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
			double lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
			double lnExtraTaxPayableTowardsSalesTax = 0;
			double lnInterestPayableTowardsSalesTax = 0;
			double lnAmtPaidTowardsVAT = 0;

			//Computations
			double lnTotalRefundableSalesTax = 0;
			double lnPayableSalesTaxToBeAdj = 0;
			double lnFinalTotalFiguresSalesTaxCheck = 0;


			//htForSchII_Ch1
			double lnLeesDefferedRebateSaleTax = 0;//LessDefferedRebateSalesTAxSchCh1 
			double lnExcessCarriedOnFormISchCh1 = 0;
			double lnInterestPaidOnAmtCh1 = 0;
			double lnTaxCollectedSalesOfDecTaxableCh1 = 0;
			double lnTaxDeductedAtSrcCh1 = 0;
			double lnPaymentOfTaxChallanCh1 = 0;

			//Computations
			double lnTotalPayableSalesTax = 0;
			double lnFinalAdjustmentAmountToCST = 0;

			double nOpForSch = 0;

			ods.Clear();
			// This is the same period list as the SCh1 calculation. Each period is then filtered
			// by the dealer type stored with its own latest return.
			ods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

			for (j = 0; j < ods.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
			{
				lnCreditBFVOnFormIForm = 0;
				lnCarryOverExceeOfVOnFormI = 0;
				lnEntryTaxAdjTowardsSalesTax = 0;
				lnTaxDeductedAtSrcTowardsSalesTax = 0;
				lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
				lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
				lnExtraTaxPayableTowardsSalesTax = 0;
				lnInterestPayableTowardsSalesTax = 0;
				lnAmtPaidTowardsVAT = 0;
				lnVATCreditAnnual = 0;
				lnTotalPayableSalesTax = 0;
				lnPayableSalesTaxToBeAdj = 0;
				lnTotalRefundableSalesTax = 0;

				lnLeesDefferedRebateSaleTax = 0;
				lnExcessCarriedOnFormISchCh1 = 0;
				lnTaxCollectedSalesOfDecTaxableCh1 = 0;
				lnInterestPaidOnAmtCh1 = 0;
				lnTaxDeductedAtSrcCh1 = 0;
				lnPaymentOfTaxChallanCh1 = 0;
				lnFinalAdjustmentAmountToCST = 0;
				lnFinalTotalFiguresSalesTaxCheck = 0;

				//Check for SCH IMP or NOT 

				nOpForSch = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") + "");
				//nSchImp = 0, nSchImp = 1

				nPeriod = System.Convert.ToDouble(ods.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);
				// Cleared before the merge so that Rows[0] below is this period's dealer type. A
				// period with no matching return row throws at that read.
				ods2.Clear();
				ods2.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
				// The type is compared as a double, so only the exact stored values 1 and 2 select
				// a branch. Any other type, including 0, adds nothing for the period.
				double lnTypeOfDealer = System.Convert.ToDouble(ods2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
				// This calculation counts dealer type 1 and, when nSchImp is 1, type 2. Type 0
				// periods are skipped.
				if (lnTypeOfDealer == 1) //Non SCh III &IV input details
				{
					//To fetch the name fields either opening balance or SCH II
					ods1.Clear();
					// From here to the check figure, the steps match the SCh1 calculation and read
					// the same tables for the period's latest return.
					ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
					if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
					{
						lnCreditBFVOnFormIForm = lnCreditBFVOnFormIForm + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
					}
					//Forms sub routines for NON-SCH-II
					lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
					lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
					// Net VAT credit. When the session dealer type is neither 0 nor 2, both
					// helpers return 0, so this is 0 as well.
					lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
					lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
					lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
					lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


					ods1.Clear();
					ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
					if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
					{
						lnCarryOverExceeOfVOnFormI = lnCarryOverExceeOfVOnFormI + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
						lnEntryTaxAdjTowardsSalesTax = lnEntryTaxAdjTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
						lnTaxDeductedAtSrcTowardsSalesTax = lnTaxDeductedAtSrcTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
						lnSalesTaxPaidInInterstateSalePdTowardsVAT = lnSalesTaxPaidInInterstateSalePdTowardsVAT + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
						lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
						lnExtraTaxPayableTowardsSalesTax = lnExtraTaxPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
						lnInterestPayableTowardsSalesTax = lnInterestPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
					}
					// Example of the refundable side: net credit 200, VAT adjustments 0, challans
					// 300, brought forward 100, excess 0, entry tax 50 and tax deducted 0 give
					// 650.
					lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
					// Example of the payable side: VAT on sales 500 plus MVAT adjustment 0, extra
					// tax 0, interest 20 and interstate sales tax 30 give 550. Against the 650
					// above, the balance is 100.
					lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
					lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
					if (lnPayableSalesTaxToBeAdj < 0)
					{
						lnPayableSalesTaxToBeAdj = 0;
					}

					ods1.Clear();
					ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
					if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
					{
						lnLeesDefferedRebateSaleTax = lnLeesDefferedRebateSaleTax + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
						lnInterestPaidOnAmtCh1 = lnInterestPaidOnAmtCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
						lnExcessCarriedOnFormISchCh1 = lnExcessCarriedOnFormISchCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
						lnTaxCollectedSalesOfDecTaxableCh1 = lnTaxCollectedSalesOfDecTaxableCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
					}

					ods1.Clear();
					// The branch has already tested for type 1, so CSTDetailCalc always runs here.
					// The type 2 branch calls it without a test.
					if (lnTypeOfDealer == 1)//Non SCh III &IV input details
					{
						lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
					}
					lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);

					lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
					// Example: CST tax 800 with no rebate, interest or tax collected, excess 0,
					// adjustments 100 and challans 800 gives -100, so nI is left as it was.
					lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 - lnLeesDefferedRebateSaleTax + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);
					if (lnFinalTotalFiguresSalesTaxCheck < 0)
					{
						nI += 0; //we need to exclude all the value if we have a negative figures
					}
					else
					{
						if (lnFinalTotalFiguresSalesTaxCheck < 0) //lnFinalTotalFiguresSalesTaxCheck < 0
						{
							nI = lnPayableSalesTaxToBeAdj;
						}
						else //lnFinalTotalFiguresSalesTaxCheck > 0
						{
							nI = lnFinalTotalFiguresSalesTaxCheck;
						}
					}
				}
				else if (lnTypeOfDealer == 2)//Composition Dealer
				{
					// nOpForSch is read again on every pass, so the option value that applies is
					// the one in the table when that period is reached.
					if (nOpForSch == Convert.ToDouble(1)) //If it is SCh imp then 
					{
						//To fetch the name fields either opening balance or SCH II
						ods1.Clear();
						// The type 2 steps below repeat the type 1 branch, apart from the
						// CSTDetailCalc call, which has no type test here.
						ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
						if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
						{
							lnCreditBFVOnFormIForm = lnCreditBFVOnFormIForm + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
						}

						//Forms sub routines for NON-SCH-II
						lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
						lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
						lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
						lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
						lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
						lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


						ods1.Clear();
						ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
						if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
						{
							lnCarryOverExceeOfVOnFormI = lnCarryOverExceeOfVOnFormI + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
							lnEntryTaxAdjTowardsSalesTax = lnEntryTaxAdjTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
							lnTaxDeductedAtSrcTowardsSalesTax = lnTaxDeductedAtSrcTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
							lnSalesTaxPaidInInterstateSalePdTowardsVAT = lnSalesTaxPaidInInterstateSalePdTowardsVAT + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
							lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
							lnExtraTaxPayableTowardsSalesTax = lnExtraTaxPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
							lnInterestPayableTowardsSalesTax = lnInterestPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
						}
						lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
						lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
						lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
						if (lnPayableSalesTaxToBeAdj < 0)
						{
							lnPayableSalesTaxToBeAdj = 0;
						}

						ods1.Clear();
						ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
						if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
						{
							lnLeesDefferedRebateSaleTax = lnLeesDefferedRebateSaleTax + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
							lnInterestPaidOnAmtCh1 = lnInterestPaidOnAmtCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
							lnExcessCarriedOnFormISchCh1 = lnExcessCarriedOnFormISchCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
							lnTaxCollectedSalesOfDecTaxableCh1 = lnTaxCollectedSalesOfDecTaxableCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
						}

						ods1.Clear();
						lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
						lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);

						lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
						lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 - lnLeesDefferedRebateSaleTax + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);

						if (lnFinalTotalFiguresSalesTaxCheck < 0)
						{
							nI += 0; //we need to exclude all the value if we have a negative figures
						}
						else
						{
							if (lnFinalTotalFiguresSalesTaxCheck < 0) //lnFinalTotalFiguresSalesTaxCheck < 0
							{
								nI = lnPayableSalesTaxToBeAdj;
							}
							else //lnFinalTotalFiguresSalesTaxCheck > 0
							{
								nI = lnFinalTotalFiguresSalesTaxCheck;
							}
						}
					}
				}
			}
			// As in SCh1, the value is one accepted period's check figure, or 0.
			return nI;
		}

		/// <summary>
		/// This is the same calculation as the schedule versions, applied to every period whatever
		/// the dealer type and option.
		/// </summary>
		public double CalOfAdsutmentTowardsCSTforSchedule()
		{
			// Scratch set for the per-period reads, cleared before each merge as in the schedule
			// calculations.
			DataSet ods1 = new DataSet();
			double nPeriod = 0;
			int j = 0;
			ClsVATAnnual mObClsVATAnnual = new ClsVATAnnual();

			double nI = 0;
			DataSet ods = new DataSet();

			//Non SCh-II Purchase
			double lnLessReductioncredit, lnVATCreditAnnual, lnVATDetailRAOAnnual, lnVATTaxChallanAmountAnnual, lnVATTaxPayableAnnual;

			double lnCreditBFVOnFormIForm = 0;
			double lnCarryOverExceeOfVOnFormI = 0;
			double lnEntryTaxAdjTowardsSalesTax = 0;
			double lnTaxDeductedAtSrcTowardsSalesTax = 0;
			double lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
			double lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
			double lnExtraTaxPayableTowardsSalesTax = 0;
			double lnInterestPayableTowardsSalesTax = 0;
			double lnAmtPaidTowardsVAT = 0;

			//Computations
			double lnTotalRefundableSalesTax = 0;
			double lnPayableSalesTaxToBeAdj = 0;
			double lnFinalTotalFiguresSalesTaxCheck = 0;


			//htForSchII_Ch1
			double lnLeesDefferedRebateSaleTax = 0;//LessDefferedRebateSalesTAxSchCh1 
			double lnExcessCarriedOnFormISchCh1 = 0;
			double lnInterestPaidOnAmtCh1 = 0;
			double lnTaxCollectedSalesOfDecTaxableCh1 = 0;
			double lnTaxDeductedAtSrcCh1 = 0;
			double lnPaymentOfTaxChallanCh1 = 0;

			//Computations
			double lnTotalPayableSalesTax = 0;
			double lnFinalAdjustmentAmountToCST = 0;



			ods.Clear();
			// Every distinct period is processed. There is no dealer-type read and no nSchImp test
			// in this calculation.
			ods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

			for (j = 0; j < ods.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
			{
				lnCreditBFVOnFormIForm = 0;
				lnCarryOverExceeOfVOnFormI = 0;
				lnEntryTaxAdjTowardsSalesTax = 0;
				lnTaxDeductedAtSrcTowardsSalesTax = 0;
				lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
				lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
				lnExtraTaxPayableTowardsSalesTax = 0;
				lnInterestPayableTowardsSalesTax = 0;
				lnAmtPaidTowardsVAT = 0;
				lnVATCreditAnnual = 0;
				lnTotalPayableSalesTax = 0;
				lnPayableSalesTaxToBeAdj = 0;
				lnTotalRefundableSalesTax = 0;

				lnLeesDefferedRebateSaleTax = 0;
				lnExcessCarriedOnFormISchCh1 = 0;
				lnTaxCollectedSalesOfDecTaxableCh1 = 0;
				lnInterestPaidOnAmtCh1 = 0;
				lnTaxDeductedAtSrcCh1 = 0;
				lnPaymentOfTaxChallanCh1 = 0;
				lnFinalAdjustmentAmountToCST = 0;
				lnFinalTotalFiguresSalesTaxCheck = 0;

				nPeriod = System.Convert.ToDouble(ods.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

				//To fetch the name fields either opening balance or SCH II

				ods1.Clear();
				// Input credit for the period's latest return. Only nCreditBF is taken from this
				// read.
				ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
				if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
				{
					lnCreditBFVOnFormIForm = lnCreditBFVOnFormIForm + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
				}

				//Forms sub routines for NON-SCH-II

				lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
				// Although this calculation ignores each period's stored type, VATCreditAnnual and
				// LessReductionAnnual still test clsCommon.vDealerType. For a session type other
				// than 0 or 2, both return 0.
				lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
				lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
				lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
				lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
				lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


				ods1.Clear();
				// A second read of the same row, this time for the remaining input-credit columns.
				ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
				if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
				{
					lnCarryOverExceeOfVOnFormI = lnCarryOverExceeOfVOnFormI + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
					lnEntryTaxAdjTowardsSalesTax = lnEntryTaxAdjTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
					lnTaxDeductedAtSrcTowardsSalesTax = lnTaxDeductedAtSrcTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
					lnSalesTaxPaidInInterstateSalePdTowardsVAT = lnSalesTaxPaidInInterstateSalePdTowardsVAT + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
					lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
					lnExtraTaxPayableTowardsSalesTax = lnExtraTaxPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
					lnInterestPayableTowardsSalesTax = lnInterestPayableTowardsSalesTax + System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
				}
				// The totals are built exactly as in the schedule calculations, so the balance
				// below is floored at 0.
				lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
				lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
				lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
				if (lnPayableSalesTaxToBeAdj < 0)
				{
					lnPayableSalesTaxToBeAdj = 0;
				}

				ods1.Clear();
				// CST details of the same return; with no row, the four CST figures stay 0.
				ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
				if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
				{
					lnLeesDefferedRebateSaleTax = lnLeesDefferedRebateSaleTax + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
					lnInterestPaidOnAmtCh1 = lnInterestPaidOnAmtCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
					lnExcessCarriedOnFormISchCh1 = lnExcessCarriedOnFormISchCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
					lnTaxCollectedSalesOfDecTaxableCh1 = lnTaxCollectedSalesOfDecTaxableCh1 + System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
				}

				ods1.Clear();

				// The three CST helpers supply the base and two of the deductions in the check
				// figure. Each queries the period's latest return on its own.
				lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
				lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);

				lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
				// Example: base 300, rebate 50, interest 10, tax collected 0, excess 0,
				// adjustments 20 and challans 100 give 300 - 50 + 10 - 120 = 140.
				lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 - lnLeesDefferedRebateSaleTax + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);
				// As in the other calculations, a negative check figure leaves nI unchanged.
				if (lnFinalTotalFiguresSalesTaxCheck < 0)
				{
					nI += 0; //we need to exclude all the value if we have a negative figures
				}
				else
				{
					if (lnFinalTotalFiguresSalesTaxCheck < 0) //lnFinalTotalFiguresSalesTaxCheck < 0
					{
						nI = lnPayableSalesTaxToBeAdj;
					}
					else //lnFinalTotalFiguresSalesTaxCheck > 0
					{
						nI = lnFinalTotalFiguresSalesTaxCheck;
					}
				}
			}
			// The result is the last non-negative check figure among all periods, or 0.
			return nI;
		}

		/// <summary>
		/// This is the year total across all periods. Each period adds either its refundable
		/// balance or its CST check figure.
		/// </summary>
		public double CalOfAdsutmentTowardsCSTforSchedule2()
		{
			// Scratch set for the per-period reads, cleared before each merge.
			DataSet ods1 = new DataSet();
			double nPeriod = 0;
			int j = 0;
			ClsVATAnnual mObClsVATAnnual = new ClsVATAnnual();

			double nI = 0;
			DataSet ods = new DataSet();

			//Non SCh-II Purchase
			double lnLessReductioncredit, lnVATCreditAnnual, lnVATDetailRAOAnnual, lnVATTaxChallanAmountAnnual, lnVATTaxPayableAnnual;

			double lnCreditBFVOnFormIForm = 0;
			double lnCarryOverExceeOfVOnFormI = 0;
			double lnEntryTaxAdjTowardsSalesTax = 0;
			double lnTaxDeductedAtSrcTowardsSalesTax = 0;
			double lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
			double lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
			double lnExtraTaxPayableTowardsSalesTax = 0;
			double lnInterestPayableTowardsSalesTax = 0;
			double lnAmtPaidTowardsVAT = 0;

			//Computations
			double lnTotalRefundableSalesTax = 0;
			double lnPayableSalesTaxToBeAdj = 0;
			double lnFinalTotalFiguresSalesTaxCheck = 0;


			//htForSchII_Ch1
			double lnLeesDefferedRebateSaleTax = 0;//LessDefferedRebateSalesTAxSchCh1 
			double lnExcessCarriedOnFormISchCh1 = 0;
			double lnInterestPaidOnAmtCh1 = 0;
			double lnTaxCollectedSalesOfDecTaxableCh1 = 0;
			double lnTaxDeductedAtSrcCh1 = 0;
			double lnPaymentOfTaxChallanCh1 = 0;

			//Computations
			double lnTotalPayableSalesTax = 0;
			double lnFinalAdjustmentAmountToCST = 0;



			ods.Clear();
			// Every distinct period of the dealer and year adds exactly one amount to the total.
			ods.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

			for (j = 0; j < ods.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
			{
				lnCreditBFVOnFormIForm = 0;
				lnCarryOverExceeOfVOnFormI = 0;
				lnEntryTaxAdjTowardsSalesTax = 0;
				lnTaxDeductedAtSrcTowardsSalesTax = 0;
				lnSalesTaxPaidInInterstateSalePdTowardsVAT = 0;
				lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = 0;
				lnExtraTaxPayableTowardsSalesTax = 0;
				lnInterestPayableTowardsSalesTax = 0;
				lnAmtPaidTowardsVAT = 0;
				lnVATCreditAnnual = 0;
				lnTotalPayableSalesTax = 0;
				lnPayableSalesTaxToBeAdj = 0;
				lnTotalRefundableSalesTax = 0;

				lnLeesDefferedRebateSaleTax = 0;
				lnExcessCarriedOnFormISchCh1 = 0;
				lnTaxCollectedSalesOfDecTaxableCh1 = 0;
				lnInterestPaidOnAmtCh1 = 0;
				lnTaxDeductedAtSrcCh1 = 0;
				lnPaymentOfTaxChallanCh1 = 0;
				lnFinalAdjustmentAmountToCST = 0;
				lnFinalTotalFiguresSalesTaxCheck = 0;

				nPeriod = System.Convert.ToDouble(ods.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

				//To fetch the name fields either opening balance or SCH II
				ods1.Clear();
				// Input credit of the latest return; only nCreditBF is read here.
				ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblInputTaxCredit"));
				if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
				{
					// These reads assign rather than add. Because every field is reset at the top
					// of the loop, the result matches the += form used in the other calculations.
					lnCreditBFVOnFormIForm = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
				}
				//Forms sub routines for NON-SCH-II

				lnLessReductioncredit = LessReductionAnnual(nPeriod);//LessReduction
				lnVATCreditAnnual = VATCreditAnnual(nPeriod);//VATCredit
				lnAmtPaidTowardsVAT = lnVATCreditAnnual - lnLessReductioncredit;
				lnVATDetailRAOAnnual = VATDetailRAOAnnual(nPeriod);//VATRAO
				lnVATTaxChallanAmountAnnual = VATTaxChallanAmountAnnual(nPeriod);//VATPayment
				lnVATTaxPayableAnnual = VATTaxPayableAnnual(nPeriod);//VATSales


				ods1.Clear();
				ods1.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblInputTaxCredit"));
				if (ods1.Tables["tblInputTaxCredit"].Rows.Count > 0)
				{
					// Plain assignment. With no row, these keep the 0 set at the top of the pass.
					lnCarryOverExceeOfVOnFormI = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
					lnEntryTaxAdjTowardsSalesTax = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
					lnTaxDeductedAtSrcTowardsSalesTax = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
					lnSalesTaxPaidInInterstateSalePdTowardsVAT = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
					lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
					lnExtraTaxPayableTowardsSalesTax = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
					lnInterestPayableTowardsSalesTax = System.Convert.ToDouble(ods1.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
				}
				lnTotalRefundableSalesTax = lnAmtPaidTowardsVAT + lnVATDetailRAOAnnual + lnVATTaxChallanAmountAnnual + lnCreditBFVOnFormIForm + lnCarryOverExceeOfVOnFormI + lnEntryTaxAdjTowardsSalesTax + lnTaxDeductedAtSrcTowardsSalesTax;
				lnTotalPayableSalesTax = lnVATTaxPayableAnnual + lnAdjTowardsAnyOtherMVATOnPurchasePdTowardsSalesTax + lnExtraTaxPayableTowardsSalesTax + lnInterestPayableTowardsSalesTax + lnSalesTaxPaidInInterstateSalePdTowardsVAT;
				lnPayableSalesTaxToBeAdj = lnTotalRefundableSalesTax - lnTotalPayableSalesTax;
				if (lnPayableSalesTaxToBeAdj < 0)
				{
					lnPayableSalesTaxToBeAdj = 0;
				}

				ods1.Clear();
				ods1.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblCSTDetails"));
				if (ods1.Tables["tblCSTDetails"].Rows.Count > 0)
				{
					// Also plain assignment. With no tblCSTDetails row, all four CST figures stay
					// 0 for this period.
					lnLeesDefferedRebateSaleTax = System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
					lnInterestPaidOnAmtCh1 = System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
					lnExcessCarriedOnFormISchCh1 = System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
					lnTaxCollectedSalesOfDecTaxableCh1 = System.Convert.ToDouble(ods1.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
				}

				ods1.Clear();

				// Base of the check figure: tax on taxable interstate sales, not floored at 0.
				lnTaxDeductedAtSrcCh1 = CSTDetailCalc(nPeriod);
				lnPaymentOfTaxChallanCh1 = CSTDetailRAO(nPeriod);

				lnFinalAdjustmentAmountToCST = CSTTaxChallanAmountAdvanceSch(nPeriod);
				// This differs from the other three calculations only in where the deferred rebate
				// sits: it is grouped with the deductions inside the brackets, which gives the
				// same value as subtracting it outside.
				lnFinalTotalFiguresSalesTaxCheck = lnTaxDeductedAtSrcCh1 + lnInterestPaidOnAmtCh1 + lnTaxCollectedSalesOfDecTaxableCh1 - (lnLeesDefferedRebateSaleTax + lnExcessCarriedOnFormISchCh1 + lnPaymentOfTaxChallanCh1 + lnFinalAdjustmentAmountToCST);

				// The two figures are compared: when the refundable balance is below the CST check
				// figure, the refundable balance is added, otherwise the check figure is added
				// after passing through clsCommon.CheckNegative. Example: a balance of 500 against
				// a check of 800 adds 500 for that period.
				if (Program.val(lnPayableSalesTaxToBeAdj + "") - Program.val(lnFinalTotalFiguresSalesTaxCheck + "") < 0)
				{
					// nI accumulates here, so the result is a sum over all periods of the year
					// rather than the figure of one period.
					nI += Program.val(lnPayableSalesTaxToBeAdj + "");
				}
				else
				{
					// This branch is also taken when the two figures are equal. Example, taking
					// Program.val as giving back the number written: a balance of 900 against a
					// check of 300 gives 600, which is not below 0, so CheckNegative(300) is
					// added. A balance of 0 against a check of -50 gives 50, so CheckNegative(-50)
					// is passed on instead of the zero balance.
					nI += clsCommon.CheckNegative(Program.val(lnFinalTotalFiguresSalesTaxCheck + ""));
				}
			}
			// Example: periods adding 500 and CheckNegative(300) return the sum of the two. A year
			// with no periods returns 0.
			return nI;
		}


		/// <summary>
		/// Reductions are summed only for dealer types 0 and 2 as set in clsCommon.vDealerType.
		/// Other types give 0.
		/// </summary>
		private double LessReductionAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			// Stays 0 when the dealer-type test fails or when the period has no reduction row.
			double nAmount = 0;

			// This tests the static session dealer type, not the type stored with the period's
			// return.
			if ((clsCommon.vDealerType == 0) || (clsCommon.vDealerType == 2))
			{
				// Each null column counts as 0. The added-adjustment column is subtracted, so the
				// result can be negative.
				ods2.Merge(obcon.setDataSet("SELECT  (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblReductionCredit"));
				// The query has no SUM, so it returns one row per matching tblReductionCredit row,
				// and the loop adds them. Example: rows worth 120 and -30 give 90.
				for (int i = 0; i < ods2.Tables["tblReductionCredit"].Rows.Count; i++)
				{
					// Column 0 is the computed expression. Every term is already defaulted to 0
					// when null, so the row value is a number.
					nAmount += Convert.ToDouble(ods2.Tables["tblReductionCredit"].Rows[i][0].ToString());
				}
			}
			return nAmount;
		}
		/// <summary>
		/// Sums nNetTax over the purchase register of the period's latest return. The SUM query
		/// yields a single row that is already 0 when no purchases match, so the loop adds just
		/// that one value.
		/// </summary>
		private double VATCreditAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			double nAmount = 0;

			// Purchase credit is counted only for dealer types 0 and 2, and it is clamped at 0.
			if ((clsCommon.vDealerType == 0) || (clsCommon.vDealerType == 2))
			{
				ods2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  ", "tblPurchaseRegister"));
				for (int i = 0; i < ods2.Tables["tblPurchaseRegister"].Rows.Count; i++)
				{
					nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods2.Tables["tblPurchaseRegister"].Rows[i][0].ToString());
				}
			}
			// A negative purchase total cannot reduce the refundable side. Example: a total of -75
			// becomes 0.
			if (nAmount < 0)
				nAmount = 0;

			return nAmount;
		}

		//Sub - Routine
		private double VATDetailRAOAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			double nAmount = 0;
			// Only adjustments of nature VAT are summed here. CSTDetailRAO reads the same table
			// with nature CST.
			ods2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblVATTaxRAODetails"));
			// The SUM yields one row, so this loop adds a single value.
			for (int i = 0; i < ods2.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods2.Tables["tblVATTaxRAODetails"].Rows[i][0].ToString());
			}
			// A negative VAT adjustment total becomes 0. CSTDetailRAO has no such floor, so a
			// negative CST total there raises the check figure.
			if (nAmount < 0)
				nAmount = 0;

			return nAmount;
		}
		/// <summary>
		/// Same query as VATTaxChallanAmountAnnual, limited to Advance challans, and floored at 0
		/// in the same way.
		/// </summary>
		private double VATTaxChallanAmountAdvanceAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			double nAmount = 0;
			// This counts only Advance challans of nature VAT, including interest, and is clamped
			// at 0.
			ods2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' And cChallanType='Advance' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblVATTaxChallanDtl"));
			for (int i = 0; i < ods2.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods2.Tables["tblVATTaxChallanDtl"].Rows[i][0].ToString());
			}
			if (nAmount < 0)
				nAmount = 0;

			return nAmount;
		}
		/// <summary>
		/// Supplies the challan term of every calculation's refundable side. Example: deposits of
		/// 1000 and 200 with 15 interest give 1215.
		/// </summary>
		private double VATTaxChallanAmountAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			double nAmount = 0;
			// All VAT challans are counted whatever their type, deposit plus interest, clamped at
			// 0.
			ods2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='VAT' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "", "tblVATTaxChallanDtl"));
			for (int i = 0; i < ods2.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods2.Tables["tblVATTaxChallanDtl"].Rows[i][0].ToString());
			}
			// A negative challan total becomes 0.
			if (nAmount < 0)
				nAmount = 0;

			return nAmount;
		}

		/// <summary>
		/// VAT payable on sales adds tax from three registers: within-state invoices, sale output
		/// details and ongoing contracts. The total is clamped at 0. Example: 400 + 250 + 0 gives
		/// 650.
		/// </summary>
		private double VATTaxPayableAnnual(double nPeriod)
		{
			DataSet ods = new DataSet();
			DataSet ods2 = new DataSet();

			// There are three partial totals, one per register. Each defaults to 0 through the IIF
			// in its query.
			double nAmount = 0;
			double ColRedC = 0;
			double vcol12 = 0;
			double col16 = 0;
			ods.Clear();
			// First register: nVatPayable of within-state invoices for the latest return.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblSalesWithinInvoice"));
			for (int i = 0; i < ods.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
			{
				ColRedC = Convert.ToDouble(ColRedC) + Convert.ToDouble(ods.Tables["tblSalesWithinInvoice"].Rows[i][0].ToString());
			}
			// Cleared so the next merge, under a different table name, starts from an empty set;
			// the earlier table's rows are removed too.
			ods.Clear();
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblSaleoutputDetails"));

			for (int i = 0; i < ods.Tables["tblSaleoutputDetails"].Rows.Count; i++)
			{
				vcol12 = Convert.ToDouble(vcol12) + Convert.ToDouble(ods.Tables["tblSaleoutputDetails"].Rows[i][0].ToString());
			}

			ods.Clear();
			// Third register: nTaxAmount of ongoing contracts, with the same dealer, year, period
			// and return filter.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblOnGoingDtl"));

			for (int i = 0; i < ods.Tables["tblOnGoingDtl"].Rows.Count; i++)
			{
				col16 = Convert.ToDouble(col16) + Convert.ToDouble(ods.Tables["tblOnGoingDtl"].Rows[i][0].ToString());
			}


			nAmount = Convert.ToDouble((ColRedC + vcol12 + col16));
			// Only the combined total is floored, so a negative register offsets the others.
			// Example: 400 + (-100) + 0 gives 300.
			if (nAmount < 0)
				nAmount = 0;
			ods.Clear();

			return nAmount;
		}

		//Sub -Routine
		private double CSTDetailCalc(double nPeriod)
		{
			// A fresh DataSet per call, so nothing carries over between periods.
			DataSet ods = new DataSet();
			double nAmount = 0;

			ods.Clear();
			// Sums nVatPayable over taxable interstate sales of the latest return. Unlike the VAT
			// helpers, the total is not floored, so a negative value goes straight into the check
			// figure.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblTaxableInterstateSale"));
			for (int i = 0; i < ods.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods.Tables["tblTaxableInterstateSale"].Rows[i][0].ToString());
			}

			return nAmount;
		}

		//Sub - Routine
		private double CSTDetailRAO(double nPeriod)
		{
			DataSet ods = new DataSet();
			double nAmount = 0;

			ods.Clear();
			// Filtered to cNature='CST'. The total is subtracted in the check figure and is not
			// floored, so -40 here raises the check figure by 40.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblVATTaxRAODetails"));
			for (int i = 0; i < ods.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods.Tables["tblVATTaxRAODetails"].Rows[i][0].ToString());
			}

			ods.Clear();
			return nAmount;
		}

		//Sub - Routine
		private double CSTTaxChallanAmountAdvance(double nPeriod)
		{
			DataSet ods = new DataSet();
			double nAmount = 0;

			ods.Clear();
			// Counts only nAmtDeposited of Advance CST challans, without interest.
			// CSTTaxChallanAmountAdvanceSch is the variant that adds interest and can include
			// every challan type.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and cChallanType='Advance' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " ", "tblVATTaxChallanDtl"));
			for (int i = 0; i < ods.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods.Tables["tblVATTaxChallanDtl"].Rows[i][0].ToString());
			}
			return nAmount;
		}
		/// <summary>
		/// Sums CST challans, deposit plus interest. When any option row has nCSTChallan = 1, all
		/// challan types count; otherwise only Advance challans count.
		/// </summary>
		private double CSTTaxChallanAmountAdvanceSch(double nPeriod)
		{

			DataSet ods = new DataSet();
			double nAmount = 0;
			// The option lookup runs on every call, which means once per period in each
			// calculation.
			DataTable dtsch3 = new DataTable();
			String strTypeSch = "";
			dtsch3 = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
			if (dtsch3.Rows.Count > 0)
			{
				strTypeSch = "";
			}
			else
			{
				// The leading and trailing spaces let this clause follow the nReturnID condition
				// directly in the joined SQL text.
				strTypeSch = " and cChallanType='Advance' ";
			}

			ods.Clear();
			// The doubled plus acts as a unary plus on the interest sum, so the amount is still
			// deposit plus interest.
			ods.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))   from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and nPeriod=" + nPeriod + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " " + strTypeSch + " ", "tblVATTaxChallanDtl"));
			// The SUM gives one row. Its value is not floored at 0 and is subtracted in the check
			// figure, so a larger challan total lowers the figure one for one.
			for (int i = 0; i < ods.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
			{
				nAmount = Convert.ToDouble(nAmount) + Convert.ToDouble(ods.Tables["tblVATTaxChallanDtl"].Rows[i][0].ToString());
			}
			return nAmount;
		}
	}
}
