/*
 * Works out a refund-claim figure from VAT and CST return data, for the previous financial year
 * and for the current period. Most helpers take the previous year (nFyear minus one), find its
 * highest nPeriod in tblReturnTaxPeriod, and resolve that period's latest return with
 * FetchMaxReturnID. Each then sums one group of columns from a return table and adds the sums
 * across the rows of the period query. RefundClaim uses these totals to find the VAT excess left
 * after the CST due, and RefundClaim1 repeats the method for the current clsCommon period and
 * return through obVAT and ObCST. Every query is built from the shared clsCommon values vCodeNo
 * and nFyear and runs through obcon.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ADODB;

namespace ValraNex.Forms
{
    public partial class FrmSetting : Form
    {

        /// <summary>
        /// Adds up the VAT adjustments (cNature 'VAT') in tblVATTaxRAODetails over every distinct
        /// period of the previous year, reading each period at its latest return. VATDetailRAOFORRF
        /// reads only the highest period. A negative total is returned as 0.
        /// </summary>
        public double VATDetailRAO()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0;
            double PeriodID = 0;
            double nPrevYear;
            // Convert.ToInt16 throws OverflowException when nFyear is above 32767, so nFyear must
            // be a plain year number.
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PeriodID = Convert.ToDouble(dt.Rows[i]["nPeriod"]);
                // Clear empties the rows of every table already merged in and keeps the tables, so
                // after Merge the current period's sum is at Rows[0], with no row left from the
                // period before.
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod = " + PeriodID + " and nReturnID = " + FetchMaxReturnID(PeriodID) + " And  cNature='VAT' ", "tblVATTaxRAODetails"));
                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {
                    sum += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());

                }
            }
            // Every adjustment is still added first and the clamp is applied once, so a net total
            // of -50 comes back as 0 and not as a deduction.
            if (sum < 0)
            {
                sum = 0;
            }
            ds.Clear();
            return sum;
        }

        /// <summary>
        /// Returns the highest nReturnId held for the given period of the previous year, or 0 when
        /// there is none. Every period query below uses it to pick the latest return for that
        /// period. The value is a double only because it goes straight into the query strings.
        /// </summary>
        public double FetchMaxReturnID(double nrPeriod)
        {
            DataSet ds = new DataSet();
            double PeriodID = 0;
            double nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            ds.Merge(obcon.setDataSet("Select  IIF(ISNULL(Max(nReturnId)),0,Max(nReturnId))  as MaxId  from tblReturnTaxPeriod where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod=" + nrPeriod + " ", "TblReturnTaxPeriod")); ;
            if (ds.Tables["TblReturnTaxPeriod"].Rows.Count > 0)
            {
                PeriodID = Convert.ToDouble(ds.Tables["TblReturnTaxPeriod"].Rows[0]["MaxId"].ToString());
            }

            return PeriodID;
        }

        /// <summary>
        /// Works out the VAT refund claim for the previous year's final period. Total VAT credit =
        /// purchase credit less reductions, plus VAT challans and VAT adjustments, plus that
        /// return's input credits. Any part of that total above the VAT payable is reduced by the
        /// CST due, and the remainder is returned. The result is 0 when the period query gives no
        /// rows.
        /// </summary>
        double RefundClaim()
        {
            DataTable dtBf = new DataTable();
            double ret;
            double ITCTotal = 0;
            double nPeriodMax = 0;
            double nPrevYear;
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            //ITC
            double total = Program.val(VATCredit() + "");
            double reduction = Program.val(LessReduction() + "");
            double vATPayable = total - reduction;
            // This takes the highest-period VAT adjustment from VATDetailRAOFORRF. RefundClaim1
            // calls VATDetailRAO, which adds up every period instead.
            double RAODetailsSum = VATDetailRAOFORRF();
            double tAXChallanSum = VATTaxChallanAmount();

            // The three CST totals are fetched once, before the loop, and each loop pass adds the
            // tblCSTDetails figures to CSTPayable1.
            double CSTPayable1 = CSTDetailCalc();
            double CSTRAO1 = CSTDetailRAO();
            double CSTChallan1 = CSTTaxChallanAmountAdvance();


            // For example, credit 1,000, reductions 200, challans 300 and adjustments 100 give a
            // starting credit of 1,200.
            ret = vATPayable + tAXChallanSum + RAODetailsSum;

            ///  get maximum period here
            dtBf = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear, "tblReturnTaxPeriod");

            // The MAX query gives one aggregate row holding the latest period, and the body works
            // on that period.
            for (int i = 0; i < dtBf.Rows.Count; i++)
            {
                nPeriodMax = Program.val(dtBf.Rows[i][0] + "");
                dtBf.Clear();
                // Adds that return's input credits (brought forward, excess, entry tax and tax
                // deducted) to the credit total. The same query runs again as FetchMaxReturnID for
                // each statement below.
                dtBf = obcon.Execute("Select SUM(nCreditBF + nExcessCredit + nEntryTax + nTaxDeducted) as `nITC` From tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + nPeriodMax + "  and nReturnID = " + FetchMaxReturnID(nPeriodMax) + " ", "tblInputTaxCredit");
                if (dtBf.Rows.Count > 0)
                {
                    ret += Program.val(dtBf.Rows[0]["nITC"] + "");
                }
                double vatPayablecal1 = Program.val(VATTaxPayable(FetchMaxReturnID(nPeriodMax), nPeriodMax) + "");
                double vatPayablecal2 = 0;

                // The payable side is the adjustment, entry tax, interest and sales tax columns of
                // the same tblInputTaxCredit row, plus the value VATTaxPayable gives for that
                // return.
                dtBf = obcon.Execute("Select SUM(nAdjMVAT + nETPayable + nInterestPayable + nAmtSalesTax) as `nITC` From tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + nPeriodMax + "  and nReturnID = " + FetchMaxReturnID(nPeriodMax) + " ", "tblInputTaxCredit");
                if (dtBf.Rows.Count > 0)
                {
                    vatPayablecal2 += Program.val(dtBf.Rows[0]["nITC"] + "");
                }
                vatPayablecal2 += vatPayablecal1;


                double Excess = 0;
                double Payable = 0;
                double Zero = 0;
                // Only a positive excess can be refunded. With ret 1,200 and payable 900, Payable
                // is 300. With ret 800 and the same payable, Payable is 0 and Zero holds the 100
                // shortfall.
                Excess = ret - vatPayablecal2;
                if (Excess > 0)
                {
                    Payable = ret - vatPayablecal2;
                    Zero = 0;
                }
                else
                {
                    Zero = Math.Abs(ret - vatPayablecal2);
                    Payable = 0;
                }
                dtBf = obcon.Execute("SELECT * from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + nPeriodMax + "  and nReturnID = " + FetchMaxReturnID(nPeriodMax) + " ", "tblCSTDetails");
                if (dtBf.Rows.Count > 0)
                {

                    // The first tblCSTDetails row raises the CST payable by tax collected and
                    // added interest, and lowers it by the deferred amount and the excess.
                    CSTPayable1 = CSTPayable1 + Program.val(dtBf.Rows[0]["nTaxCollected"] + "") + Program.val(dtBf.Rows[0]["nAddInterest"] + "") - Program.val(dtBf.Rows[0]["nLessDeffered"] + "") - Program.val(dtBf.Rows[0]["nExcess"] + "");
                }


                // CST still owed = payable less CST adjustments less CST challans. Any of the
                // three can move it below zero.
                double cstDue = CSTPayable1 - CSTRAO1 - CSTChallan1;
                double Balance = 0;
                double totalPayable = 0;
                // When the CST due is larger than the VAT excess, the whole excess goes to CST.
                // For example, Payable 200 and cstDue 500 give Balance 200, so the refund is 0.
                if (Payable - cstDue < 0)
                {
                    Balance = Payable;
                }
                else
                {
                    Balance = clsCommon.CheckNegative(cstDue);
                }

                // The refund can't go below zero, so a Balance above Payable gives 0.
                if (Payable - Balance < 0)
                {
                    totalPayable = 0;
                }
                else
                {
                    totalPayable = Payable - Balance;
                }

                // ITCTotal is set again on each pass, so the value from the last pass is returned.
                ITCTotal = totalPayable;

            }

            return ITCTotal;
        }
        /// <summary>
        /// Adds the reduction columns of tblReductionCredit for the latest return of the previous
        /// year's highest period: the three tax-less columns, the less-adjustment column and the
        /// refund amount, minus the add-adjustment. Null columns count as 0. Dealer types other
        /// than 0 and 2 get 0.
        /// </summary>
        public double LessReduction()
        {
            
            DataTable dtBf = new DataTable();
            DataSet ds = new DataSet();
            double ReductionTotalBf = 0;
            double nPeriodMax = 0;

            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType==2)
            {
                double nPrevYear;
                nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
                dtBf = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear, "tblReturnTaxPeriod");

                for (int i = 0; i < dtBf.Rows.Count; i++)
                {
                    nPeriodMax = Program.val(dtBf.Rows[i][0] + "");
                    ds.Clear();
                    // This query has no SUM, so it gives one row per matching record and only the
                    // first row is read. When no record matches, the Rows.Count guard leaves the
                    // total unchanged.
                    ds.Merge(obcon.setDataSet("SELECT  (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + nPeriodMax + "  and nReturnID = " + FetchMaxReturnID(nPeriodMax) + " ", "tblReductionCredit"));
                    if (ds.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        ReductionTotalBf += Convert.ToDouble(ds.Tables["tblReductionCredit"].Rows[0][0].ToString());

                    }

                }
            }
            return ReductionTotalBf;
        }
        /// <summary>
        /// Adds nNetTax from tblPurchaseRegister for the latest return of the previous year's
        /// highest period. Dealer types other than 0 and 2 get 0, and RefundClaim then starts from
        /// a purchase credit of 0.
        /// </summary>
        public double VATCredit()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0;
            double PeriodID = 0;
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType==2)
            {
                double nPrevYear;
                nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
                dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    PeriodID = Program.val(dt.Rows[i][0] + "");
                    ds.Clear();
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + PeriodID + "  and nReturnID = " + FetchMaxReturnID(PeriodID) + " ", "tblPurchaseRegister"));
                    if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        sum += Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());

                    }


                }
            }
            return sum;

        }

        /// <summary>
        /// Adds the VAT challan deposits and their interest for the latest return of the previous
        /// year's highest period. A negative total is returned as 0.
        /// </summary>
        public double VATTaxChallanAmount()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0;
            double PeriodID = 0;

            double nPrevYear;
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PeriodID = Program.val(dt.Rows[i][0] + "");
                ds.Clear();
                // Each SUM gets its own 0 default, so a period with deposits and no interest still
                // gives the deposit total and not null.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + PeriodID + "  and nReturnID = " + FetchMaxReturnID(PeriodID) + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    sum += Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
            }
            if (sum < 0)
            {
                sum = 0;
            }
            ds.Clear();
            return sum;
        }

        /// <summary>
        /// Adds nVatPayable from tblTaxableInterstateSale for the latest return of the previous
        /// year's highest period. This is the starting CST payable in RefundClaim.
        /// </summary>
        public double CSTDetailCalc()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0; double PeriodID = 0;
            double nPrevYear;
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PeriodID = Program.val(dt.Rows[i][0] + "");
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + PeriodID + "  and nReturnID = " + FetchMaxReturnID(PeriodID) + " ", "tblTaxableInterstateSale"));
                if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    sum += Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());

                }

            }
            ds.Clear();
            return sum;
        }

        /// <summary>
        /// The CST counterpart of VATDetailRAOFORRF: it adds cNature 'CST' adjustments for the
        /// highest period. Unlike the VAT versions it has no clamp, so a negative total reaches
        /// cstDue as it is.
        /// </summary>
        public double CSTDetailRAO()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0; double PeriodID = 0;
            double nPrevYear;
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PeriodID = Program.val(dt.Rows[i][0] + "");
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + PeriodID + "  and nReturnID = " + FetchMaxReturnID(PeriodID) + " And  cNature='CST' ", "tblVATTaxRAODetails"));
                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {

                    sum += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                }
            }
            ds.Clear();
            return sum;
        }

        /// <summary>
        /// Adds CST challan deposits and interest for the latest return of the previous year's
        /// highest period. A setting in tblOption decides whether all CST challans count or only
        /// those marked Advance.
        /// </summary>
        public double CSTTaxChallanAmountAdvance()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0; double nPeriod = 0;
            string cQuery = "";
            // When any tblOption row has nCSTChallan = 1, cQuery stays empty and every CST challan
            // is counted. Otherwise the query is limited to cChallanType 'Advance'.
            dt = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (dt.Rows.Count > 0)
            {
                cQuery = "";
            }
            else
            {
                cQuery = " and cChallanType='Advance' ";
            }
            double nPrevYear;
            nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                nPeriod = Program.val(dt.Rows[i][0] + "");
                ds.Clear();
                // cQuery goes after the cNature filter and starts with its own " and ", so the
                // empty case still gives a valid WHERE clause.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod  = " + nPeriod + "  and nReturnID = " + FetchMaxReturnID(nPeriod) + " and cNature ='CST' " + cQuery + " ", "tblVATTaxChallanDtl"));
                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {

                    sum += Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
            }
            ds.Clear();
            return sum;
        }
        /// <summary>
        /// Like VATDetailRAO, but it reads only the previous year's highest period and not every
        /// distinct period. RefundClaim uses this version. A negative total is returned as 0.
        /// </summary>
        public double VATDetailRAOFORRF()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double sum = 0;
            double PeriodID = 0;
            double nPrevYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            dt = obcon.setDataSet("Select MAX(nPeriod) From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nPrevYear + "", "tblReturnTaxPeriod");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PeriodID = Program.val(dt.Rows[i][0] + "");
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nPrevYear + " and nPeriod = " + PeriodID + " and nReturnID = " + FetchMaxReturnID(PeriodID) + " And  cNature='VAT' ", "tblVATTaxRAODetails"));
                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {
                    sum += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                }
            }
            if (sum < 0)
            {
                sum = 0;
            }
            ds.Clear();
            return sum;
        }

        /// <summary>
        /// The current-period form of RefundClaim. The VAT and CST totals come from the obVAT and
        /// ObCST objects. The tblInputTaxCredit and tblCSTDetails rows are read for clsCommon's
        /// nFyear, nPeriodID and nReturnId and not for the previous year. The excess and the CST
        /// offset use the same steps as RefundClaim.
        /// </summary>
        double RefundClaim1()
        {
            DataTable dt = new DataTable();
            double ret;
            double payableTotal = 0;

            //ITC
            double total = Program.val(obVAT.VATCredit() + "");
            double reduction = Program.val(obVAT.LessReduction() + "");
            double vATPayable = total - reduction;
            double RAODetailsSum = obVAT.VATDetailRAO();
            double tAXChallanSum = obVAT.VATTaxChallanAmount();


            ret = vATPayable + tAXChallanSum + RAODetailsSum;


            // Unlike RefundClaim this selects row values without SUM, so only the first matching
            // row's credits are added.
            dt = obcon.Execute("Select (nCreditBF + nExcessCredit + nEntryTax + nTaxDeducted) as `nITC` From tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit");
            if (dt.Rows.Count > 0)
            {
                ret += Program.val(dt.Rows[0]["nITC"] + "");
            }
            // VATTaxPayable is called here with no arguments. RefundClaim passes the previous
            // year's return and period.
            double VATPayableLatest = obVAT.VATTaxPayable();
            double vatPayablecal2 = 0;
            //Vat Payable and ITC 
            dt = obcon.Execute("Select (nAdjMVAT + nETPayable + nInterestPayable + nAmtSalesTax) as `nITC` From tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit");
            if (dt.Rows.Count > 0)
            {
                vatPayablecal2 += Program.val(dt.Rows[0]["nITC"] + "");
            }
            vatPayablecal2 += VATPayableLatest;


            double Excess = 0;
            double Payable = 0;
            double Zero = 0;
            Excess = ret - vatPayablecal2;
            if (Excess > 0)
            {
                Payable = ret - vatPayablecal2;
                Zero = 0;
            }
            else
            {
                Zero = Math.Abs(ret - vatPayablecal2);
                Payable = 0;
            }

            //CST;

            double CSTPayable = 0;
            double CSTRAO = 0;
            double CSTChallan = 0;
            //CST Payable
            CSTPayable = ObCST.CSTDetailCalc();

            // The same tblCSTDetails changes as in RefundClaim, here for the current period's
            // return row.
            dt = obcon.Execute("SELECT * from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblCSTDetails");
            if (dt.Rows.Count > 0)
            {

                CSTPayable = CSTPayable + Program.val(dt.Rows[0]["nTaxCollected"] + "") + Program.val(dt.Rows[0]["nAddInterest"] + "") - Program.val(dt.Rows[0]["nLessDeffered"] + "") - Program.val(dt.Rows[0]["nExcess"] + "");

            }


            //CST RAO
            CSTRAO = ObCST.CSTDetailRAO();
            //CST Challan
            CSTChallan = ObCST.CSTTaxChallanAmountAdvance();

            // For example, CST payable 600, adjustments 100 and challans 200 give a cstDue of 300.
            double cstDue = CSTPayable - CSTRAO - CSTChallan;
            double Balance = 0;
            double total1 = 0;
            // When Payable is below cstDue, the whole excess goes against CST and the result is 0.
            if (Payable - cstDue < 0)
            {
                Balance = Payable;
            }
            else
            {
                Balance = clsCommon.CheckNegative(cstDue);
            }
            
            if (Payable - Balance < 0)
            {
                total1 = 0;
            }
            else
            {
                total1 = Payable - Balance;
            }
            payableTotal = total1;


            return payableTotal;


        }

        /// <summary>
        /// Opens FrmDisInfo maximised through the shared clsCommon.funOpenForm helper.
        /// </summary>
        private void btnDP_Click(object sender, EventArgs e)
        {

            FrmDisInfo ObjFrmDisInfo = new FrmDisInfo();
            ObjFrmDisInfo.WindowState = FormWindowState.Maximized;
            clsCommon.funOpenForm(ObjFrmDisInfo, true, false);
        }

        /// <summary>
        /// Shows the meaning of the chosen revised return type in LblType and in the combo box
        /// tooltip, for indexes 1, 3 and 4.
        /// </summary>
        private void CmbReturnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LblType.Text = "";
           toolTip1.ShowAlways = true;
           if (CmbReturnType.SelectedIndex == 1)
           {
               LblType.Text = "Revised u/s 20(4)(a) :- Revised Return for Omission or Incorrect Statement ";
               toolTip1.SetToolTip(CmbReturnType, "Revised u/s 20(4)(a) :- Revised Return for Omission or Incorrect Statement ");
           }

           else if (CmbReturnType.SelectedIndex == 3)
           {
               LblType.Text = "Revised u/s 20(4)(b) :- Revised Return for omission or incorrect statement due to Audit Report";
               toolTip1.SetToolTip(CmbReturnType, "Revised u/s 20(4)(b) :- Revised Return for omission or incorrect statement due to Audit Report");
           }
           else if (CmbReturnType.SelectedIndex == 4)
           {
               LblType.Text = "Revised u/s 20(4)(c) :- Revised Return for Omission or Incorrect Statement  due to Intimation u/s 63";
               toolTip1.SetToolTip(CmbReturnType, "Revised u/s 20(4)(c) :- Revised Return for Omission or Incorrect Statement  due to Intimation u/s 63");
           }
           else
           {
               // Indexes 0 and 2 land here. They clear only the label, and any tooltip text set
               // earlier stays on the combo box.
               LblType.Text = "";
           }
          toolTip1.Active = true;

        }

        private void VSPeriodList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Holds a key and display text for an item added to a list control. ToString returns the
        /// name, so a ComboBox with no DisplayMember shows the name while ID carries the key.
        /// </summary>
        public class ListItem
        {
            private string id = string.Empty;
            private string name = string.Empty;

            public ListItem(string sid, string sname)
            {
                id = sid;
                name = sname;

            }

            public override String ToString()
            {
                return name;
            }

            public string ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
        }

        /// <summary>
        /// For an Annual return this calls selectreturn first, and then copies SelPeriodId into the
        /// nPeriodMax field. The local variables of the same name in RefundClaim and LessReduction
        /// hide this field.
        /// </summary>
        private void CmbReturnPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbPeriodReturn.Text == "Annual")
            {
                this.selectreturn();
            }
            nPeriodMax = SelPeriodId;
           
        }

   }
}
