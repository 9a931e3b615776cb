/*
 * Builds a year-by-year tax summary on two grids for the checked financial years. For each year it
 * adds one summary column to GrdTax and three challan columns to GrdDetailTax. It then walks a
 * fixed list of period codes, queries the database through obcon for each period that has a
 * return, and folds the results into that year's column. Most summary rows are running sums over
 * the periods; others are recomputed from those sums after each period, so they hold the year's
 * figure once the last period is done. The challan grid collects VAT challans by number and
 * payment date, merging repeats into one row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        /// <summary>
        /// Fills GrdTax and GrdDetailTax in place and returns nothing. ClsSum must design both
        /// grids first, because later steps write to fixed row indexes (0 to 14 in GrdTax) and
        /// remove columns by position.
        /// </summary>
        private void TaxSummaryYear()
        {

            // Reassigned for every period, so the empty table created here is only a starting
            // value.
            DataTable DtblMaxPeriod = new DataTable();
            DataTable DtbChallanHistory = new DataTable();

            int vPeriod = 0;
            int i = 0;
            // Set again for each challan row, so no result carries over from one challan to the
            // next.
            bool flagChallanHistory = false;
            string[] vSplitPeriod = new string[1];
            string[] vSplityear = new string[1];
            string vFinYear = "";
            int vFinancialYear = 0;

            // Both designs must exist before the column removals and before cells are addressed by
            // row index below.
            ClsSum.TaxSummary(GrdTax);
            ClsSum.TaxDetailChallanDesign(GrdDetailTax);

            // Removes the third designed column so that the year columns added below follow the
            // remaining ones.
            GrdTax.Columns.RemoveAt(2);

            // The detail columns are removed from the highest index down. Removing index 1 first
            // would shift the other columns left, so indexes 2 and 3 would then hit different
            // columns.
            GrdDetailTax.Columns.RemoveAt(3);
            GrdDetailTax.Columns.RemoveAt(2);
            GrdDetailTax.Columns.RemoveAt(1);

            // Declared outside the loops but reset for each period, so it only ever holds one
            // period's sale tax.
            double vTotSaleTax = 0;

            // Every checked year's start year is joined with '^' and each one becomes a column.
            // At least one box must be checked, since an empty vFinYear cannot be converted to
            // an int.
            vFinYear = string.Join("^", SummaryYears());
            
            // Splitting the joined string again gives one entry per checked year, in the order
            // SummaryYears returns them.
            vSplityear = vFinYear.Split(Convert.ToChar("^"));

            for (int iY = 0; iY < vSplityear.Length; iY++)
            {
                // Each entry is a start year; the column headers show it with the following year,
                // so a start year Y gives "[Y] - [Y+1]".
                vFinancialYear = Convert.ToInt32(vSplityear[iY]);

                // Nothing adds GrdTax columns after this one inside the year's loop, so
                // GrdTax.Columns.Count - 1 stays this year's column for every write below.
                GrdTax.Columns.Add("", "Detail of Tax" + Environment.NewLine + "[" + vFinancialYear + "] - [" + (vFinancialYear + 1) + "]");
                clsSchMain.GrdAlignmentCol(GrdTax, GrdTax.Columns.Count - 1, DataGridViewContentAlignment.TopRight);
                // Row 0 holds a text label for the year, and the numeric rows start at row 1.
                GrdTax[GrdTax.Columns.Count - 1, 0].Value = "[" + vFinancialYear + "] - [" + (vFinancialYear + 1) + "]";
                GrdTax.Columns[GrdTax.Columns.Count - 1].Width = 150;

                // The three detail columns are added in this order, so Columns.Count - 3, - 2 and
                // - 1 later mean challan number, payment date and amount for the current year.
                GrdDetailTax.Columns.Add("", "Challan No" + Environment.NewLine + " [" + vFinancialYear + "] - [" + (vFinancialYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                GrdDetailTax.Columns.Add("", "Date of Payment" + Environment.NewLine + " [" + vFinancialYear + "] - [" + (vFinancialYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                GrdDetailTax.Columns.Add("", "Challan Amount" + Environment.NewLine + " [" + vFinancialYear + "] - [" + (vFinancialYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                // Row 0 of the detail grid holds the labels, which is why the challan search
                // further down starts at row 1.
                GrdDetailTax[GrdDetailTax.Columns.Count - 3, 0].Value = "Challan No  [" + vFinancialYear + "][" + (vFinancialYear + 1) + "]";
                GrdDetailTax[GrdDetailTax.Columns.Count - 2, 0].Value = "Date of Payment  [" + vFinancialYear + "][" + (vFinancialYear + 1) + "]";
                GrdDetailTax[GrdDetailTax.Columns.Count - 1, 0].Value = "Challan Amount  [" + vFinancialYear + "][" + (vFinancialYear + 1) + "]";

                string vPeriodValue;
                // The list sets the order in which the periods are processed. That order decides
                // the order of new challan rows and which period last assigns the rows that are
                // set rather than summed.
                vPeriodValue = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";

                vSplitPeriod = vPeriodValue.Split(Convert.ToChar("^"));

                // These totals are declared once per year. Most are overwritten for each period,
                // and several are reused for different quantities in the CST part.
                double vCummRateSale = 0;
                double vCummRateCst = 0;
                double vCummInterest = 0;
                double vCummLiabiltyCst = 0;
                double vCummInterestCst = 0;
                double VCummLessTaxCst = 0;
                double vCummAdjtaxCst = 0;
                double vCummPayment = 0;
                double vCummPaymentCst = 0;
                double vCummBalCst = 0;

                for (i = 0; i < vSplitPeriod.Length; i++)
                {
                    // Acts as an existence check for the period: a period with no row in
                    // tblReturnTaxPeriod for this code and year is skipped. Because the query is
                    // Distinct on nPeriod with an equality filter, it returns at most one row, so
                    // the inner loop runs at most once.
                    DtblMaxPeriod = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + vFinancialYear + " and nPeriod =" + vSplitPeriod[i] + " ", "tblReturnTaxPeriod");
                    if (DtblMaxPeriod.Rows.Count > 0)
                    {
                        for (int j = 0; j < DtblMaxPeriod.Rows.Count; j++)
                        {
                            vPeriod = Convert.ToInt32(DtblMaxPeriod.Rows[j]["nPeriod"]);
                            vTotSaleTax = 0;

                            // Each query below filters on the return ID that
                            // obCommon.FetchMaxReturnID gives for the period, so all the figures
                            // for a period come from the same return.
                            String vquery = "SELECT nTypeDealer from tblReturnTaxPeriod " +
                                            " where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + vFinancialYear + " and nPeriod= " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "";

                            string vTypeDealer = obcon.ExecuteResult(vquery);
                            // The dealer type chooses the sale-tax source. For any result other
                            // than "0", "1" or "2", vTotSaleTax stays 0 for this period.
                            if (vTypeDealer == "0")
                            {
                                vTotSaleTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice " +
                                          " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");
                            }
                            else if (vTypeDealer == "1")
                            {
                                vTotSaleTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails " +
                                   " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");
                            }
                            else if (vTypeDealer == "2")
                            {
                                // In this branch vCummRateSale only holds the invoice sum until it
                                // is added to vatPay's result. The next statement after the
                                // branches then overwrites it with the input tax credit
                                // adjustment.
                                vCummRateSale = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice " +
                                    " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");

                                // Values are converted to text and parsed again with Program.val
                                // before they are added, as elsewhere in this method.
                                vTotSaleTax = Program.val(vCummRateSale + "") + Program.val(vatPay(obCommon.FetchMaxReturnID(vPeriod), vPeriod, vFinancialYear) + "");
                            }

                            // This value, and the three that follow, are read for each period and
                            // added into row 1 together with vTotSaleTax.
                            vCummRateSale = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");

                            vCummInterest = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");

                            vCummLiabiltyCst = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + ""
                                 + " And  cNature='VAT' ") + "");

                            vCummRateCst = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");


                            // Row 1 adds to its own earlier content, so after the last period it
                            // holds the year's sum of sale tax, adjustment, ET payable, VAT
                            // challan interest and nAmtSalesTax.
                            GrdTax[GrdTax.Columns.Count - 1, 1].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 1].Value + "") + vTotSaleTax + vCummRateSale + vCummInterest + vCummLiabiltyCst + vCummRateCst;

                            double vTotPurachase = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister " +
                                    " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");

                            // Reduction credit is the sum of the listed deductions and refund,
                            // less nTaxAddAdj.
                            double vTotAmtOfRevAvail = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit " +
                                     " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + " ") + "");

                            // A period whose purchase tax is below its reduction credit adds 0
                            // instead of a negative amount. For example, purchases of 300 against
                            // a credit of 500 add 0, while 700 against 500 adds 200.
                            if (vTotPurachase - vTotAmtOfRevAvail < 0)
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 3].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + 0;
                            }
                            else
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 3].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + (vTotPurachase - vTotAmtOfRevAvail);
                            }

                            // Row 4 is assigned, not added to, and its query uses
                            // obCommon.nrPeriod() rather than vPeriod. The value in place after
                            // the last processed period is the one that remains.
                            GrdTax[GrdTax.Columns.Count - 1, 4].Value =
                              Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit" +
                              " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nReturnID="
                              + obCommon.FetchMaxReturnID(Program.val(obCommon.nrPeriod() + "")) + " and nPeriod="
                              + obCommon.nrPeriod() + " ") + "");

                            // VAT challan deposits and interest for the period. Row 5 sums them
                            // across the year, and vAmtSales is reused for a CST figure further
                            // down.
                            double vAmtSales = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + "" +
                                 " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" +
                                 " and nPeriod=" + vPeriod + "" +
                                 " And  cNature='VAT' ") + "");

                            GrdTax[GrdTax.Columns.Count - 1, 5].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 5].Value + "") + Program.val(vAmtSales + "");

                            // VAT adjustments from tblVATTaxRAODetails, summed into row 6.
                            // vAdjAmtMvat is later reused for the CST adjustments.
                            double vAdjAmtMvat = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + "" +
                                 " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod=" + vPeriod + "" +
                                 " And  cNature='VAT'") + "");

                            GrdTax[GrdTax.Columns.Count - 1, 6].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 6].Value + "") + Program.val(vAdjAmtMvat + "");

                            GrdTax[GrdTax.Columns.Count - 1, 7].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 7].Value + "")
                                + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + ""
                                + " and nFinYear = " + vFinancialYear + " and nReturnID="
                                + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod="
                                + vPeriod + " ") + "");

                            // Row 8 sums excess credit and entry tax for each period.
                            GrdTax[GrdTax.Columns.Count - 1, 8].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + "")
                                + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + ""
                                + " and nFinYear = " + vFinancialYear + " and nReturnID="
                                + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod="
                                + vPeriod + " ") + "");

                            // Row 9 is recomputed from the running totals of rows 1 to 8 after
                            // every period, so its final value reflects the whole year. Row 1 is
                            // the amount, and rows 2 to 8 are subtracted from it; the result is
                            // passed through clsCommon.CheckNegative.
                            GrdTax[GrdTax.Columns.Count - 1, 9].Value =
                                clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 1].Value + "") -
                               (Program.val(GrdTax[GrdTax.Columns.Count - 1, 2].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 4].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 5].Value + "")
                               + Program.val(GrdTax[GrdTax.Columns.Count - 1, 6].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 7].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + "")));

                            double vSaleTaxDue = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 4].Value + "") + Program.val(vAmtSales + "") + Program.val(vAdjAmtMvat + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + "");

                            double vPaymentMade = Program.val(vCummRateCst + "") + Program.val(vTotSaleTax + "") + Program.val(vCummRateSale + "") + Program.val(vCummInterest + "") + Program.val(vCummLiabiltyCst + "");

                            double vBalance = vSaleTaxDue - vPaymentMade;

                            // Row 10 sums GTVal for each period, and the running total is passed
                            // through clsCommon.CheckNegative each time.
                            GrdTax[GrdTax.Columns.Count - 1, 10].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 10].Value + "") + Program.val(GTVal(vPeriod) + ""));


                            // CST
                            vCummPayment = 0;
                            vCummPaymentCst = 0;
                            VCummLessTaxCst = 0;
                            vCummAdjtaxCst = 0;
                            vCummInterestCst = 0;
                            vCummBalCst = 0;

                            // Total VAT payable on taxable interstate sales for the period; it
                            // starts the CST balance.
                            vCummPayment = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale " +
                                 " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + "") + "");

                            // This query and the next read single columns from tblCSTDetails
                            // without the IIF null guard that the other queries use.
                            vAmtSales = Program.val(obcon.ExecuteResult("SELECT nTaxCollected + nAddInterest from tblCSTDetails" +
                               " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + " ") + "");

                            vCummLiabiltyCst = Program.val(obcon.ExecuteResult("SELECT nLessDeffered + nExcess from tblCSTDetails" +
                                " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + " ") + "");

                            // CST payable = interstate VAT payable + tax collected and added
                            // interest − deferred and excess. For example, 1000 + 200 − 150 gives
                            // 1050.
                            vCummPaymentCst = Program.val(vCummPayment + "") + Program.val(vAmtSales + "") - Program.val(vCummLiabiltyCst + "");

                            vAdjAmtMvat = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails " +
                               " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + ""
                               + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod=" + vPeriod + "" +
                               " And  cNature='CST'") + "");

                            // Only CST challans of type 'Advance' count as deposits here.
                            double vAmtDeposit = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl " +
                                " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(vPeriod) + ""
                                + " And  cNature='CST' and cChallanType='Advance'") + "");

                            // Continuing the example, 1050 − (100 adjustment + 400 deposit) leaves
                            // a CST balance of 550.
                            vCummBalCst = vCummPaymentCst - (vAdjAmtMvat + vAmtDeposit);

                            // Adds the smaller of BalCrdt and the CST balance, each through
                            // CheckNegative. With BalCrdt 500 and balance 550, the difference is
                            // negative, so 500 is added; with BalCrdt 600, 550 is added.
                            if (Program.val(BalCrdt(vPeriod) + "") - vCummBalCst < 0)
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 11].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + "") + clsCommon.CheckNegative(Program.val(BalCrdt(vPeriod) + ""));
                            }
                            else
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 11].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + "") + clsCommon.CheckNegative(vCummBalCst);
                            }

                            // Row 12 is recomputed after each period from the running rows 10 and
                            // 11.
                            GrdTax[GrdTax.Columns.Count - 1, 12].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 10].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + ""));

                            // The subtracted value comes from obCommon.nMaxPeriod(), not vPeriod,
                            // so the same query is repeated for every period.
                            GrdTax[GrdTax.Columns.Count - 1, 13].Value =
                                  clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 12].Value + "") - Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCrFwd),0,nExcessCrFwd) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nReturnID="
                                  + obCommon.FetchMaxReturnID(obCommon.nMaxPeriod()) + " and nPeriod="
                                  + obCommon.nMaxPeriod() + " ") + ""));

                            // Row 14 is assigned rather than summed, so it holds the value read
                            // during the last processed period.
                            GrdTax[GrdTax.Columns.Count - 1, 14].Value =
                                  Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCrFwd),0,nExcessCrFwd) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nReturnID="
                                  + obCommon.FetchMaxReturnID(obCommon.nMaxPeriod()) + " and nPeriod="
                                  + obCommon.nMaxPeriod() + " ") + "");

                            // to Show Detail Challan
                            DtbChallanHistory = obcon.Execute("SELECT IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) + IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nChallanAmount`,cDateofPayment,cChallanNo from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + vFinancialYear + " and nPeriod = " + vPeriod + " and nReturnId= " + obCommon.FetchMaxReturnID(vPeriod) + " and cNature ='VAT' group by cDateofPayment,cChallanNo ", "tblVATTaxChallanDtl");
                            // Challans are grouped by payment date and number, so each DataTable
                            // row is one challan with its deposit and interest summed within the
                            // period.
                            for (int k = 0; k < DtbChallanHistory.Rows.Count; k++)
                            {
                                flagChallanHistory = false;
                                // If several rows match, the last one found is used, because the
                                // loop does not stop at the first match.
                                int nMatchRow = 0;
                                // The search starts at row 1 because row 0 holds the header
                                // labels. A match needs both the challan number and the payment
                                // date in this year's columns to be equal.
                                for (int iRow = 1; iRow < GrdDetailTax.Rows.Count; iRow++)
                                {
                                    // Only the current year's three columns are compared. Rows
                                    // added for an earlier year keep their values in that year's
                                    // columns, so this year's challans are placed on rows of their
                                    // own.
                                    if (Convert.ToString(DtbChallanHistory.Rows[k]["cChallanNo"]) == Convert.ToString(GrdDetailTax[GrdDetailTax.Columns.Count - 3, iRow].Value) && Convert.ToString(DtbChallanHistory.Rows[k]["cDateofPayment"]) == Convert.ToString(GrdDetailTax[GrdDetailTax.Columns.Count - 2, iRow].Value))
                                    {
                                        flagChallanHistory = true;
                                        nMatchRow = iRow;
                                    }
                                }

                                if (flagChallanHistory == true)
                                {
                                    // The date already equals the matched value, so writing it
                                    // again leaves the cell unchanged. The amount is added, which
                                    // merges a challan that shows up in more than one period into
                                    // one row.
                                    GrdDetailTax[GrdDetailTax.Columns.Count - 2, nMatchRow].Value = Convert.ToString(DtbChallanHistory.Rows[k]["cDateofPayment"]);
                                    GrdDetailTax[GrdDetailTax.Columns.Count - 1, nMatchRow].Value = Program.val(Convert.ToString(GrdDetailTax[GrdDetailTax.Columns.Count - 1, nMatchRow].Value)) + Program.val(Convert.ToString(DtbChallanHistory.Rows[k]["nChallanAmount"]));
                                }
                                else
                                {
                                    // A challan with no matching row gets a row only when its
                                    // amount is positive; a zero or negative amount is dropped.
                                    if (Program.val(Convert.ToString(DtbChallanHistory.Rows[k]["nChallanAmount"])) > 0)
                                    {
                                        // Rows.Count - 2 is then used as the new row's index,
                                        // which assumes the grid keeps its empty new-entry row at
                                        // the end after the added row.
                                        GrdDetailTax.Rows.Add(1);
                                        // Column 0 numbers the rows by their index. Row 0 is the
                                        // label row, so the first challan row gets 1.
                                        GrdDetailTax[0, GrdDetailTax.Rows.Count - 2].Value = (GrdDetailTax.Rows.Count - 2);
                                        // The challan number is stored as the raw text, as the
                                        // match above compares it.
                                        GrdDetailTax[GrdDetailTax.Columns.Count - 3, GrdDetailTax.Rows.Count - 2].Value = Convert.ToString(DtbChallanHistory.Rows[k]["cChallanNo"]);
                                        GrdDetailTax[GrdDetailTax.Columns.Count - 2, GrdDetailTax.Rows.Count - 2].Value = Convert.ToString(DtbChallanHistory.Rows[k]["cDateofPayment"]);
                                        // The amount is stored as a number from Program.val, which
                                        // the merge step above parses again when it adds to it.
                                        GrdDetailTax[GrdDetailTax.Columns.Count - 1, GrdDetailTax.Rows.Count - 2].Value = Program.val(Convert.ToString(DtbChallanHistory.Rows[k]["nChallanAmount"]));
                                    }
                                }
                            }

                            
                        }
                    }
                }
            }
        }
    }
}
