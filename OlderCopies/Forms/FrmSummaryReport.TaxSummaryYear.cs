/*
 * Builds a year-by-year tax summary in two grids for the dealer in clsCommon.vCodeNo: GrdTax gets
 * one column per selected financial year, holding amounts in fixed rows, and GrdDetailTax gets
 * three columns per year listing VAT challans. TaxSummaryYear lets ClsSum lay out both grids,
 * trims columns, and then builds the year list from the checked boxes. For each year it walks a
 * fixed list of period codes. For each period found in tblReturnTaxPeriod, it runs queries through
 * obcon filtered by code number, year, period and the return ID from obCommon.FetchMaxReturnID,
 * and adds the results into that year's column. Many rows are running totals across periods, while
 * others are overwritten or recomputed each period from cells filled earlier in the same pass, so
 * the order of steps within a period matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValraNex;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using ADODB;
using ADOX;
using System.Data.Odbc;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        /// <summary>
        /// Fills both grids in place and returns nothing; ClsSum must lay the grids out first,
        /// since every later write uses fixed row indices and column positions counted from the
        /// end.
        /// </summary>
        private void TaxSummaryYear()
        {
            DataTable dtblChallan = new DataTable();
            DataTable dtbl = new DataTable();
            int nPeriod = 0;
            int i = 0;
            Boolean Bolstatus = false;
            string[] arrPeriod = new string[1];
            string[] arrYear = new string[1];

            string vTxtYear = "";
            int nYear = 0;

            // Both design calls must run before any column is removed or added, because the
            // removals below use fixed indices into the columns these calls create.
            ClsSum.TaxSummary(GrdTax);
            ClsSum.TaxDetailChallanDesign(GrdDetailTax);

            // The detail grid's columns are removed from the highest index down, so each RemoveAt
            // still points at the intended original column; removing 1 first would shift 2 and 3
            // down by one.
            GrdTax.Columns.RemoveAt(2);
            GrdDetailTax.Columns.RemoveAt(3);
            GrdDetailTax.Columns.RemoveAt(2);
            GrdDetailTax.Columns.RemoveAt(1);

            double nOutputTax = 0;
            double nFromReturn = 0;

            // Every checked box adds its year, in this order, so several checked boxes yield
            // several years.
            if (Chk200809.Checked == true && Chk200910.Checked == true && Chk201011.Checked == true)
                vTxtYear = Chk200809.Text.Substring(0, 4).ToString() + "^" + Chk200910.Text.Substring(0, 4).ToString() + "^" + Chk201011.Text.Substring(0, 4).ToString();
            else
            {
                // The first four characters of each box's text are taken as the start year, so
                // each box's text must begin with a four-digit year for the conversion below.
                if (Chk200809.Checked == true)
                    vTxtYear = Chk200809.Text.Substring(0, 4);
                if (Chk200910.Checked == true)
                    vTxtYear += (vTxtYear == "" ? "" : "^") + Chk200910.Text.Substring(0, 4);
                if (Chk201011.Checked == true)
                    vTxtYear += (vTxtYear == "" ? "" : "^") + Chk201011.Text.Substring(0, 4);
            }


            // At least one box must be checked: with none, the split yields a single empty entry,
            // and Convert.ToInt32 throws a FormatException on it.
            arrYear = vTxtYear.Split(Convert.ToChar("^"));


            // Each pass adds exactly one column to GrdTax and three to GrdDetailTax, so until the
            // next year starts, Columns.Count - 1 on GrdTax and Count - 3, - 2 and - 1 on
            // GrdDetailTax address this year's columns.
            for (int y = 0; y < arrYear.Length; y++)
            {
                nYear = Convert.ToInt32(arrYear[y]);
                // The header and row 0 show the year as a pair; for a start year of 2009 the label
                // is "[2009] - [2010]".
                GrdTax.Columns.Add("", "Detail of Tax" + Environment.NewLine + "[" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]");
                clsSchMain.GrdAlignmentCol(GrdTax, GrdTax.Columns.Count - 1, DataGridViewContentAlignment.TopRight);
                GrdTax[GrdTax.Columns.Count - 1, 0].Value = "[" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]";
                GrdTax.Columns[GrdTax.Columns.Count - 1].Width = 150;

                // The three columns for this year are added in this order: challan number, date of
                // payment and amount.
                GrdDetailTax.Columns.Add("", "Challan No" + Environment.NewLine + " [" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                GrdDetailTax.Columns.Add("", "Date of Payment" + Environment.NewLine + " [" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                GrdDetailTax.Columns.Add("", "Challan Amount" + Environment.NewLine + " [" + nYear + "] - [" + Convert.ToInt32(nYear + 1) + "]");
                GrdDetailTax.Columns[GrdDetailTax.Columns.Count - 1].Width = 200;

                // Row 0 of the detail grid holds the labels, which is why the challan search
                // further down starts at row 1.
                GrdDetailTax[GrdDetailTax.Columns.Count - 3, 0].Value = "Challan No  [" + nYear + "][" + Convert.ToInt32(nYear + 1) + "]";
                GrdDetailTax[GrdDetailTax.Columns.Count - 2, 0].Value = "Date of Payment  [" + nYear + "][" + Convert.ToInt32(nYear + 1) + "]";
                GrdDetailTax[GrdDetailTax.Columns.Count - 1, 0].Value = "Challan Amount  [" + nYear + "][" + Convert.ToInt32(nYear + 1) + "]";



                string Period;
                // The period codes are visited in this listed order rather than in numeric order,
                // which sets the order in which challans are appended to the detail grid.
                Period = "4" + "^" + "5" + "^" + "6" + "^" + "13" + "^" + "7" + "^" + "8" + "^" + "9" + "^" + "14" + "^" + "17" + "^" + "10" + "^" + "11" + "^" + "12" + "^" + "15" + "^" + "1" + "^" + "2" + "^" + "3" + "^" + "16" + "^" + "18";
                arrPeriod = Period.Split(Convert.ToChar("^"));

                // These totals are declared inside the year loop, so they start at zero for every
                // year.
                double nOut2 = 0;

                double nG1 = 0;
                double nG2 = 0;
                double nG3 = 0;
                double nG4 = 0;
                double nG5 = 0;

                double nInput = 0;
                double aa = 0;
                double bb = 0;

                double ff = 0;

                double nNsp = 0;

                double e = 0;
                double netpayableCST = 0;
                double nNetBalanceofCST = 0;

                double CreditRefund = 0;
                double Interest = 0;
                double Criminal = 0;
                double InAmt = 0;


                // Codes with no row in tblReturnTaxPeriod for this dealer and year are skipped,
                // and nothing is added for them.
                for (i = 0; i < arrPeriod.Length; i++)
                {
                    // The query asks for distinct nPeriod values equal to a single code, so it
                    // returns at most one row, and the inner loop runs at most once.
                    dtbl = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod =" + arrPeriod[i] + " ", "tblReturnTaxPeriod");

                    if (dtbl.Rows.Count > 0)
                    {
                        for (int m = 0; m < dtbl.Rows.Count; m++)
                        {
                            nPeriod = Convert.ToInt32(dtbl.Rows[m]["nPeriod"]);

                            // nG3 is reset because a dealer type other than "0", "1" or "2"
                            // assigns nothing to it, and without the reset the previous period's
                            // value would be added again.
                            ff = 0;
                            nG3 = 0;

                            // The dealer type read from the return selects the table that supplies
                            // the output tax: "0" sums nVATPayable from tblSaleswithIninvoice, "1"
                            // sums nTax from tblSaleoutputDetails, and "2" adds vatPay to the
                            // tblSaleswithIninvoice sum.
                            string fstatus = obcon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod= " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + "");

                            if (fstatus == "0")
                                nG3 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            else if (fstatus == "1")
                                nG3 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            else if (fstatus == "2")
                            {
                                // For a type "2" dealer, an invoice total of 1000 and a vatPay of
                                // 250 give nG3 = 1250.
                                nOut2 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));

                                nG3 = Program.val(nOut2 + "") + Program.val(vatPay(obCommon.FetchMaxReturnID(nPeriod), nPeriod, nYear) + "");
                            }

                            // aa and bb are read from single columns of tblInputTaxCredit for this
                            // period's return, not from sums.
                            aa = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            bb = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            Interest = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " And  cNature='VAT' "));
                            CreditRefund = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            // Row 1 is a running total for the year. With nG3 1000, aa 50, bb 20,
                            // Interest 10 and CreditRefund 0, each such period adds 1080 to it.
                            GrdTax[GrdTax.Columns.Count - 1, 1].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 1].Value + "") + nG3 + aa + bb + Interest + CreditRefund;


                            // ff nets the reductions from tblReductionCredit: the five deductions
                            // are added, and nTaxAddAdj is subtracted.
                            nInput = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            ff = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " "));

                            // Row 3 never takes a negative share from a period. With nInput 700
                            // and ff 900 the period adds 0; with nInput 900 and ff 300 it adds
                            // 600.
                            if (nInput - ff < 0)
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 3].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + 0;
                            }
                            else
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 3].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + (nInput - ff);
                            }
                                // Row 4 is overwritten, not added to, and its query uses
                                // obCommon.nrPeriod() instead of the loop's period, so every pass
                                // writes the credit brought forward from that one period.
                                GrdTax[GrdTax.Columns.Count - 1, 4].Value = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(Program.val(obCommon.nrPeriod() + "")) + " and nPeriod=" + obCommon.nrPeriod() + " "));
                          
                            // Criminal is the sum of deposits plus interest on VAT challans for
                            // the period, and it is added to row 5.
                            Criminal = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " And  cNature='VAT' "));
                            GrdTax[GrdTax.Columns.Count - 1, 5].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 5].Value + "") + Program.val(Criminal + "");

                            // Row 6 accumulates the VAT adjustments from tblVATTaxRAODetails; the
                            // CST adjustments from the same table are read further down into nG5.
                            e = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " And  cNature='VAT'"));
                            GrdTax[GrdTax.Columns.Count - 1, 6].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 6].Value + "") + Program.val(e + "");

                            //Output TDS
                            double nR6 = Program.val(GrdTax[GrdTax.Columns.Count - 1, 7].Value + "");
                            GrdTax[GrdTax.Columns.Count - 1, 7].Value = nR6 + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") + "");
                           
                            double nAv7 = Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + "");
                            GrdTax[GrdTax.Columns.Count - 1, 8].Value = nAv7 + Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ") + "");

                            //Net Payable
                            GrdTax[GrdTax.Columns.Count - 1, 9].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 1].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 2].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 4].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 5].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 6].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 7].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + ""));

                            //Net Balance Of Output
                             nOutputTax = Program.val(GrdTax[GrdTax.Columns.Count - 1, 3].Value + "") + Program.val(GrdTax[GrdTax.Columns.Count - 1, 4].Value + "") + Program.val(Criminal + "") + Program.val(e + "")+ Program.val(GrdTax[GrdTax.Columns.Count - 1, 8].Value + "");
                             nFromReturn = Program.val(CreditRefund + "") + Program.val(nG3 + "") + Program.val(aa + "") +Program.val(bb + "")+Program.val(Interest + "");
                             netpayableCST = nOutputTax - nFromReturn;
                                
                            
                             // Row 10 accumulates GTVal for each period, and
                             // clsCommon.CheckNegative is applied to the running total each time.
                             GrdTax[GrdTax.Columns.Count - 1, 10].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 10].Value + "") + Program.val(GTVal(nPeriod) + ""));
                            
                             nG1 = 0;
                             nG2 = 0;
                             nG4 = 0;
                             nG5 = 0;
                             nNsp = 0;
                             InAmt = 0;
                             nNetBalanceofCST = 0;

                           

                            // The CST figures come from the interstate sales table and
                            // tblCSTDetails; the tblCSTDetails columns are added in SQL without
                            // the ISNULL guard used elsewhere.
                            nG1 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + ""));
                            nG2 = Program.val(obcon.ExecuteResult("SELECT nTaxCollected + nAddInterest from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " "));
                            nG4 = Program.val(obcon.ExecuteResult("SELECT nLessDeffered + nExcess from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " "));
                            // Net CST before payments is nG1 + nG2 - nG4; with 400, 100 and 50
                            // that gives 450.
                            nNsp = Program.val(nG1 + "") + Program.val(nG2 + "") - Program.val(nG4 + "");

                           
                            nG5 = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " And  cNature='CST'"));
                            
                            // Only advance challans of CST nature count here, with deposit and
                            // interest summed together.
                            InAmt = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnID = " + obCommon.FetchMaxReturnID(nPeriod) + " And  cNature='CST' and cChallanType='Advance'"));

                            // Continuing the example, with nG5 30 and InAmt 20, nNetBalanceofCST =
                            // 450 - 50 = 400.
                            nNetBalanceofCST = nNsp - (nG5 + InAmt);


                            // Row 11 gets the smaller of BalCrdt and the net CST balance. With
                            // BalCrdt 500 and a balance of 800 the test is negative, so 500 is
                            // added; with BalCrdt 900, 800 is added. BalCrdt is called again
                            // inside the branch.
                            if (Program.val(BalCrdt(nPeriod) + "") - nNetBalanceofCST < 0)
                            { 
                            GrdTax[GrdTax.Columns.Count - 1, 11].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + "") + clsCommon.CheckNegative(Program.val(BalCrdt(nPeriod) + ""));
                            }
                            else
                            {
                                GrdTax[GrdTax.Columns.Count - 1, 11].Value = Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + "") + clsCommon.CheckNegative(nNetBalanceofCST);
                            }
                         
                            // Rows 12 and 13 are recomputed from the running totals in rows 10 and
                            // 11 after each period, so they hold the year-to-date result once the
                            // last period is done.
                            GrdTax[GrdTax.Columns.Count - 1, 12].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 10].Value + "") - Program.val(GrdTax[GrdTax.Columns.Count - 1, 11].Value + ""));
                            // Rows 13 and 14 use the return for obCommon.nMaxPeriod() rather than
                            // for the current period, so the nExcessCrFwd they read is the same on
                            // every pass.
                            GrdTax[GrdTax.Columns.Count - 1, 13].Value = clsCommon.CheckNegative(Program.val(GrdTax[GrdTax.Columns.Count - 1, 12].Value + "") - Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCrFwd),0,nExcessCrFwd) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(obCommon.nMaxPeriod()) + " and nPeriod=" + obCommon.nMaxPeriod() + " ") + ""));
                            
                            GrdTax[GrdTax.Columns.Count - 1, 14].Value = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCrFwd),0,nExcessCrFwd) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(obCommon.nMaxPeriod()) + " and nPeriod=" + obCommon.nMaxPeriod() + " ") + "");

                           //taxchallan
                            dtblChallan = obcon.Execute("SELECT IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) + IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nChallanAmount`,cDateofPayment,cChallanNo from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nPeriod + " and nReturnId= " + obCommon.FetchMaxReturnID(nPeriod) + " and cNature ='VAT' group by cDateofPayment,cChallanNo ", "tblVATTaxChallanDtl");
                        
                            // VAT challans for the period are grouped by date and challan number,
                            // so each result row is one challan with its deposit and interest
                            // combined.
                            for (int k = 0; k < dtblChallan.Rows.Count; k++)
                            {
                                // The flag and match row are reset for each challan so that a
                                // match from a previous challan is not reused.
                                Bolstatus = false;
                                int nMatchRow = 0;

                                    // The search runs through the whole grid without stopping
                                    // early, so if several rows match, the last one is used.
                                    for (int j = 1; j < GrdDetailTax.Rows.Count; j++)
                                    {
                                        if ((dtblChallan.Rows[k]["cChallanNo"] + "") == (GrdDetailTax[1, j].Value + "") && (dtblChallan.Rows[k]["cDateofPayment"] + "") == (GrdDetailTax[2, j].Value + ""))
                                        {
                                            Bolstatus = true;
                                            nMatchRow = j;
                                        }
                                    }


                                    // A match adds the amount to the existing row's amount in this
                                    // year's column and records the date there, so a challan seen
                                    // again in a later period or year shares one row.
                                    if (Bolstatus == true)
                                    {
                                        GrdDetailTax[GrdDetailTax.Columns.Count - 2, nMatchRow].Value = dtblChallan.Rows[k]["cDateofPayment"] + "";
                                        GrdDetailTax[GrdDetailTax.Columns.Count - 1, nMatchRow].Value = Program.val(GrdDetailTax[GrdDetailTax.Columns.Count - 1, nMatchRow].Value + "") + Program.val(dtblChallan.Rows[k]["nChallanAmount"] + "");
                                    }
                                    else
                                    {
                                        // An unmatched challan gets a new row only if its amount
                                        // is above zero; challans with zero or negative totals are
                                        // left out.
                                        if (Program.val(dtblChallan.Rows[k]["nChallanAmount"] + "") > 0)
                                        {
                                            // After adding a row, the code writes to index
                                            // Rows.Count - 2, the row before the last one, and
                                            // puts that same index in column 0 as the serial
                                            // number.
                                            GrdDetailTax.Rows.Add(1);
                                            GrdDetailTax[0, GrdDetailTax.Rows.Count - 2].Value = (GrdDetailTax.Rows.Count - 2);
                                            // The challan number and the date are both stored as
                                            // text.
                                            GrdDetailTax[GrdDetailTax.Columns.Count - 3, GrdDetailTax.Rows.Count - 2].Value = dtblChallan.Rows[k]["cChallanNo"] + "";
                                            GrdDetailTax[GrdDetailTax.Columns.Count - 2, GrdDetailTax.Rows.Count - 2].Value = dtblChallan.Rows[k]["cDateofPayment"] + "";
                                            GrdDetailTax[GrdDetailTax.Columns.Count - 1, GrdDetailTax.Rows.Count - 2].Value = Program.val(dtblChallan.Rows[k]["nChallanAmount"] + "");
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
