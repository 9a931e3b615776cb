using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms;

public partial class FrmSummaryReport : Form
{
    private string BalCrdt(int nPeriod)
    {
        DataTable dataTable = new DataTable();
        DataTable dataTable2 = new DataTable();
        int num = 0;
        int num2 = 0;
        string[] array = new string[1];
        string[] array2 = new string[1];
        string text = "";
        int num3 = 0;
        double result = 0.0;
        double num4 = 0.0;
        double num5 = 0.0;
        // Every checked year is joined with '^', in this order.
        text = string.Join("^", SummaryYears());
        // An empty text (nothing checked) splits into no elements, so no year is visited.
        array2 = text.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < array2.Length; i++)
        {
            num3 = Convert.ToInt32(array2[i]);
            // Periods are visited in this fixed order, not numerically, so num4 after any period
            // reflects the walk up to that point in this sequence; changing the order changes
            // which period the early return matches.
            string text2 = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";
            array = text2.Split('^');
            num2 = 0;
            while (num2 < array.Length)
            {
                // Each query uses the highest return ID for the period, so revised returns replace
                // earlier filings rather than adding to them.
                dataTable = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + num3 + " and nPeriod =" + array[num2] + " ", "tblReturnTaxPeriod");
                if (dataTable.Rows.Count > 0)
                {
                    int num6 = 0;
                    while (num6 < dataTable.Rows.Count)
                    {
                        num = Convert.ToInt32(dataTable.Rows[num6]["nPeriod"]);
                        // This turnover value is always overwritten below by the purchase-credit
                        // figure before any use.
                        double result2 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        // Reset per period so a dealer type other than "0", "1" or "2" adds no
                        // output tax rather than the previous period's.
                        num5 = 0.0;
                        string text3 = obcon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + num3 + " and nPeriod= " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "");
                        if (text3 == "0")
                        {
                            num5 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        }
                        else if (text3 == "1")
                        {
                            num5 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        }
                        else if (text3 == "2")
                        {
                            // Composite type "2" adds the invoice VAT to the vatPay figure for the
                            // same latest return.
                            result = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                            num5 = Program.val(result.ToString()) + Program.val(vatPay(obCommon.FetchMaxReturnID(num), num, num3).ToString());
                        }
                        double num7 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        double num8 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        double num9 = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + " And  cNature='VAT' ") ?? "");
                        double num10 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        // Total payable for the period: output tax plus the adjustment, ET,
                        // challan interest and sales-tax amounts.
                        double num11 = num5 + num7 + num8 + num9 + num10;
                        double num12 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + "") ?? "");
                        double num13 = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nPeriod = " + num + " and nReturnID = " + obCommon.FetchMaxReturnID(num) + " ") ?? "");
                        // Purchase tax net of reductions is floored at zero; for example 500
                        // purchase tax less 700 reductions gives 0, not -200.
                        if (num12 - num13 < 0.0)
                        {
                            result2 = 0.0;
                        }
                        else
                        {
                            result2 = num12 - num13;
                        }
                        double result3 = Program.val(string.Concat(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nReturnID=" + obCommon.FetchMaxReturnID(num) + " and nPeriod=" + num + " ")));
                        double num14 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nReturnID=" + obCommon.FetchMaxReturnID(num) + " and nPeriod=" + num + " And  cNature='VAT' ") ?? "");
                        double result4 = Program.val(num14.ToString());
                        double num15 = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nReturnID=" + obCommon.FetchMaxReturnID(num) + " and nPeriod=" + num + " And  cNature='VAT'") ?? "");
                        double result5 = Program.val(num15.ToString());
                        double num16 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nReturnID=" + obCommon.FetchMaxReturnID(num) + " and nPeriod=" + num + " ") ?? "");
                        double num17 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + num3 + " and nReturnID=" + obCommon.FetchMaxReturnID(num) + " and nPeriod=" + num + " ") ?? "");
                        double num18 = clsCommon.CheckNegative(Program.val(array.ToString()) - (Program.val(result2.ToString()) + Program.val(result3.ToString()) + Program.val(result4.ToString()) + Program.val(result5.ToString()) + Program.val(num16.ToString()) + Program.val(num17.ToString())));
                        // Credits side: floored purchase credit, credit brought forward, deposits
                        // with interest, RAO adjustments, and excess credit plus entry tax. TDS
                        // (num16) is not included here.
                        double num19 = Program.val(result2.ToString()) + Program.val(result3.ToString()) + Program.val(num14.ToString()) + Program.val(num15.ToString()) + Program.val(num17.ToString());
                        // Repeats num11's terms; the balance is credits minus payable, e.g. 1200
                        // credits less 900 payable gives 300, and a negative result means tax is
                        // still due.
                        double num20 = Program.val(num10.ToString()) + Program.val(num5.ToString()) + Program.val(num7.ToString()) + Program.val(num8.ToString()) + Program.val(num9.ToString());
                        // num4 holds only the current period's balance; periods are not carried
                        // forward here except through the stored nCreditBF.
                        num4 = num19 - num20;
                        // The early return fires on the first matching period in the walk order,
                        // so with several years checked only the earliest year in the list that
                        // holds nPeriod is reported.
                        if (Convert.ToString(nPeriod) == Convert.ToString(array[num2]))
                        {
                            return Convert.ToString(num4);
                        }
                        num6++;
                    }
                }
                num2++;
            }
        }
        // Falls through when nPeriod is never matched, returning the balance of the last period
        // visited, or "0" when no period row exists or no year is checked.
        return Convert.ToString(num4);
    }

    /// <summary>
    /// Returns the goods-return deduction for one branch-transfer form type, or 0 when no row
    /// matches; only the first row is read if several exist.
    /// </summary>
    private double vTaxFreeGoodsDetailBranch(string vFormType, double vRetID, double nPrd, double nYear)
    {
        DataTable dataTable = new DataTable();
        double result = 0.0;
        // Single quotes in the form type are doubled so the value stays inside the SQL string
        // literal.
        dataTable = obcon.Execute("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree");
        if (dataTable.Rows.Count > 0)
        {
            result = Convert.ToDouble(dataTable.Rows[0]["GoodsDet"].ToString());
        }
        return result;
    }

    private void Chk201011_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void Chk200910_CheckedChanged(object sender, EventArgs e)
    {
    }
}
