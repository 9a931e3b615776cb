/*
 * Computes a tax-credit balance for the summary report. It walks each year from SummaryYears and,
 * within each year, a fixed sequence of return periods that have a row in tblReturnTaxPeriod. For
 * each such period, BalCrdt reads payable parts (output VAT chosen by dealer type, MVAT
 * adjustment, ET payable, VAT interest, sales tax) and credit parts (floored purchase credit,
 * brought-forward credit, deposits, RAO adjustments, excess credit and entry tax) in separate
 * queries tied to the return ID from obCommon.FetchMaxReturnID. It returns credits minus payable,
 * as text, for the requested period. vTaxFreeGoodsDetailBranch is a standalone lookup, and the two
 * checkbox handlers are empty.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms;

public partial class FrmSummaryReport : Form
{
    /// <summary>
    /// Returns the balance for period number nPeriod as text. The early return fires on the first
    /// visit to that period, so with several years it uses the first year, in SummaryYears order,
    /// that has the period recorded. If the period is never reached, the result is the balance of
    /// the last period processed, or "0" (Convert.ToString of 0.0) when no period had data.
    /// </summary>
    private string BalCrdt(int nPeriod)
    {
        DataTable dataTable = new DataTable();
        DataTable dataTable2 = new DataTable();
        int nRetPeriod = 0;
        int nPrdIndex = 0;
        string[] strPeriods = new string[1];
        string[] strYears = new string[1];
        string strYearwise = "";
        int nYear = 0;
        double nInvoiceVAT = 0.0;
        double nBalance = 0.0;
        double nOutputVAT = 0.0;
        // Every checked year is joined with '^', in this order.
        strYearwise = string.Join("^", SummaryYears());
        // An empty text (nothing checked) splits into no elements, so no year is visited.
        strYears = strYearwise.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strYears.Length; i++)
        {
            // Throws FormatException if an entry is not an integer; the parsed number, not the raw
            // text, is what every query below receives.
            nYear = Convert.ToInt32(strYears[i]);
            // Periods are visited in this fixed order, not numerically, so nBalance after any period
            // reflects the walk up to that point in this sequence; changing the order changes
            // which period the early return matches.
            string cPeriodOrder = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";
            strPeriods = cPeriodOrder.Split('^');
            nPrdIndex = 0;
            while (nPrdIndex < strPeriods.Length)
            {
                // DISTINCT on one column that is filtered to a single value returns at most one
                // row, so the inner loop runs once or not at all per period.
                dataTable = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod =" + strPeriods[nPrdIndex] + " ", "tblReturnTaxPeriod");
                if (dataTable.Rows.Count > 0)
                {
                    int nRow = 0;
                    while (nRow < dataTable.Rows.Count)
                    {
                        // This equals strPeriods[nPrdIndex] as a number, since the query filtered
                        // on it.
                        nRetPeriod = Convert.ToInt32(dataTable.Rows[nRow]["nPeriod"]);
                        double nPurchaseCredit = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        // Reset for each period, so a dealer type other than "0", "1" or "2"
                        // leaves output VAT at zero instead of carrying over the previous period's
                        // value.
                        nOutputVAT = 0.0;
                        // The dealer type, read for the same return ID, decides which sales table
                        // supplies output VAT.
                        string cDealerType = obcon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod= " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "");
                        if (cDealerType == "0")
                        {
                            nOutputVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        }
                        else if (cDealerType == "1")
                        {
                            nOutputVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        }
                        else if (cDealerType == "2")
                        {
                            // For type "2", invoice VAT is added to vatPay's amount for the same
                            // return, period and year. nInvoiceVAT is read only in this branch,
                            // right after being set, so an earlier period's value never leaks in.
                            nInvoiceVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                            nOutputVAT = Program.val(nInvoiceVAT.ToString()) + Program.val(vatPay(obCommon.FetchMaxReturnID(nRetPeriod), nRetPeriod, nYear).ToString());
                        }
                        // The MVAT adjustment, ET payable, VAT-nature challan interest and sales
                        // tax are each read on the same code, year, period and return ID. Together
                        // with nOutputVAT they make up nTotalPayable below.
                        double nMVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        double nET = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        double nIntVAT = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + " And  cNature='VAT' ") ?? "");
                        double nSalesTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        double nOutward = nOutputVAT + nMVAT + nET + nIntVAT + nSalesTax;
                        double nPurchaseTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + "") ?? "");
                        // Reductions add the three tax-less columns, the less adjustment and the
                        // refund, then subtract nTaxAddAdj. A large add adjustment can therefore
                        // make reductions negative and raise purchase credit above purchase tax.
                        double nReductions = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nRetPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nRetPeriod) + " ") ?? "");
                        // Purchase credit is floored at zero. For example, purchase tax 500 with
                        // reductions 700 gives 0, while 800 with reductions 300 gives 500.
                        if (nPurchaseTax - nReductions < 0.0)
                        {
                            nPurchaseCredit = 0.0;
                        }
                        else
                        {
                            nPurchaseCredit = nPurchaseTax - nReductions;
                        }
                        // string.Concat turns a null result into text, the same way ?? "" does in
                        // the other reads.
                        double nBroughtFwd = Program.val(string.Concat(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ")));
                        // Deposits include challan interest as well as the deposited amount, and
                        // only VAT-nature challans count.
                        double nDeposited = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " And  cNature='VAT' ") ?? "");
                        double nDepositedAmt = Program.val(nDeposited.ToString());
                        double nRAOAdj = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " And  cNature='VAT'") ?? "");
                        double nRAOAdjAmt = Program.val(nRAOAdj.ToString());
                        double nTDSAmt = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ") ?? "");
                        // Excess credit and entry tax are added inside the query into one credit
                        // figure.
                        double nExcessEntryTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nRetPeriod) + " and nPeriod=" + nRetPeriod + " ") ?? "");
                        double nNetDue = clsCommon.CheckNegative(Program.val(strPeriods.ToString()) - (Program.val(nPurchaseCredit.ToString()) + Program.val(nBroughtFwd.ToString()) + Program.val(nDepositedAmt.ToString()) + Program.val(nRAOAdjAmt.ToString()) + Program.val(nTDSAmt.ToString()) + Program.val(nExcessEntryTax.ToString())));
                        // Credits side: floored purchase credit, credit brought forward, deposits
                        // with interest, RAO adjustments, and excess credit plus entry tax. TDS
                        // (nTDSAmt) is not included here.
                        double nTotalCreditable = Program.val(nPurchaseCredit.ToString()) + Program.val(nBroughtFwd.ToString()) + Program.val(nDeposited.ToString()) + Program.val(nRAOAdj.ToString()) + Program.val(nExcessEntryTax.ToString());
                        // Repeats nOutward's terms; the balance is credits minus payable, e.g. 1200
                        // credits less 900 payable gives 300, and a negative result means tax is
                        // still due.
                        double nTotalPayable = Program.val(nSalesTax.ToString()) + Program.val(nOutputVAT.ToString()) + Program.val(nMVAT.ToString()) + Program.val(nET.ToString()) + Program.val(nIntVAT.ToString());
                        // nBalance holds only the current period's balance; periods are not carried
                        // forward here except through the stored nCreditBF.
                        nBalance = nTotalCreditable - nTotalPayable;
                        // Both sides are plain digit text, so this matches when the visited period
                        // equals nPeriod. The check sits inside the row loop, so a requested
                        // period with no tblReturnTaxPeriod row in this year is passed over and
                        // the walk goes on.
                        if (Convert.ToString(nPeriod) == Convert.ToString(strPeriods[nPrdIndex]))
                        {
                            return Convert.ToString(nBalance);
                        }
                        nRow++;
                    }
                }
                // Moves to the next period in the fixed order whether or not this one had data.
                nPrdIndex++;
            }
        }
        // Reached only when nPeriod was never matched. nBalance then holds the balance of the last
        // period with data in iteration order, or 0.0 if none had data.
        return Convert.ToString(nBalance);
    }

    /// <summary>
    /// Reads nLessGoodsRet from tblDetailBranchCon for one code, year, return ID, period and form
    /// type. It returns the first row's value, or 0 when no row matches. The double arguments are
    /// concatenated as text, so a whole number such as 3.0 appears in the SQL as 3.
    /// </summary>
    private double vTaxFreeGoodsDetailBranch(string vFormType, double vRetID, double nPrd, double nYear)
    {
        DataTable dataTable = new DataTable();
        double result = 0.0;
        // Single quotes in vFormType are doubled, so A'B becomes A''B and stays inside the SQL
        // literal. A null form type is sent as an empty literal.
        dataTable = obcon.Execute("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree");
        if (dataTable.Rows.Count > 0)
        {
            result = Convert.ToDouble(dataTable.Rows[0]["GoodsDet"].ToString());
        }
        return result;
    }

    /// <summary>
    /// The body is empty, so checking or unchecking this box triggers no work in this handler.
    /// </summary>
    private void Chk201011_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Like the handler above, this does nothing when the box changes.
    /// </summary>
    private void Chk200910_CheckedChanged(object sender, EventArgs e)
    {
    }
}
