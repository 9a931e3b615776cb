using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        /// <summary>
        /// Period-wise sales summary: one GrdSales column and two GrdDetail columns (turnover, tax)
        /// per return period of each chosen year.
        /// </summary>
        private void SalesSummary()
        {
            ClsSum.SalesSummary(GrdSales);
            ClsSum.TaxDetailDesign(GrdDetail);
            GrdSales.Columns.RemoveAt(2);
            // Columns 3 and 2 are removed in descending order. Removing 2 first would shift the
            // old column 3 down to index 2.
            GrdDetail.Columns.RemoveAt(3);
            GrdDetail.Columns.RemoveAt(2);
            PeriodWise(GrdSales, GrdDetail, "Sales Detail", new string[] { "Taxable Turnover", "Tax Amount" }, SalesFigures,
                (y, p) => AddRates(GrdDetail, RateRows("SUM(nNetTurnOver), SUM(nVatPayable)", "tblSalesWithinInvoice", y, p)));
        }

        /// <summary>
        /// Period-wise purchase summary, laid out as SalesSummary.
        /// </summary>
        private void PurchaseSummary()
        {
            ClsSum.PurchaseSummary(GrdPurchase);
            ClsSum.TaxDetailDesign(GrdDetailPurch);
            GrdPurchase.Columns.RemoveAt(2);
            GrdDetailPurch.Columns.RemoveAt(3);
            GrdDetailPurch.Columns.RemoveAt(2);
            PeriodWise(GrdPurchase, GrdDetailPurch, "Detail of Purchase", new string[] { "Taxable Turnover", "Tax Amount" }, PurchaseFigures,
                (y, p) => AddRates(GrdDetailPurch, RateRows("SUM(nNetPurchases), SUM(nNetTax)", "tblPurchaseRegister", y, p)));
        }

        /// <summary>
        /// Period-wise tax summary: one GrdTax column and three GrdDetailTax columns (challan no,
        /// date, amount) per return period; every VAT challan of the period gets a row.
        /// </summary>
        private void TaxSummary()
        {
            ClsSum.TaxSummary(GrdTax);
            ClsSum.TaxDetailChallanDesign(GrdDetailTax);
            GrdTax.Columns.RemoveAt(2);
            GrdDetailTax.Columns.RemoveAt(3);
            GrdDetailTax.Columns.RemoveAt(2);
            // Removal runs from the highest index down so each index still names the column it did
            // before any removal.
            GrdDetailTax.Columns.RemoveAt(1);
            PeriodWise(GrdTax, GrdDetailTax, "Detail of Tax", new string[] { "Challan No", "Date of Payment", "Challan Amount" }, TaxFigures, AddChallans);
        }

        /// <summary>
        /// Year-wise sales summary: one GrdSales column and two GrdDetail columns per chosen year,
        /// each the sum over the year's return periods.
        /// </summary>
        private void SalesSummaryYear()
        {
            ClsSum.SalesSummary(GrdSales);
            ClsSum.TaxDetailDesign(GrdDetail);
            GrdSales.Columns.RemoveAt(2);
            GrdDetail.Columns.RemoveAt(3);
            GrdDetail.Columns.RemoveAt(2);
            foreach (int nYear in SummaryYears())
            {
                string vYear = "[" + nYear + "] - [" + (nYear + 1) + "]";
                AddColumn(GrdSales, "Sales Detail" + Environment.NewLine + vYear, vYear);
                AddColumn(GrdDetail, "Taxable Turnover" + Environment.NewLine + vYear, "Taxable Turnover  " + vYear);
                AddColumn(GrdDetail, "Tax Amount" + Environment.NewLine + vYear, "Tax Amount  " + vYear);
                foreach (int nPeriod in SummaryPeriods(nYear))
                {
                    double[] vFig = SalesFigures(nYear, nPeriod);
                    for (int nRow = 1; nRow < vFig.Length; nRow++)
                    {
                        if (nRow != 2)
                        {
                            // Adds the period's figure to what the year column already holds, so
                            // after the period loop the column carries the year total.
                            GrdSales[GrdSales.Columns.Count - 1, nRow].Value = Program.val(GrdSales[GrdSales.Columns.Count - 1, nRow].Value + "") + vFig[nRow];
                        }
                    }
                    AddRates(GrdDetail, RateRows("SUM(nNetTurnOver), SUM(nVatPayable)", "tblSalesWithinInvoice", nYear, nPeriod));
                }
            }
        }

        /// <summary>
        /// Fills one column of grid (and the detail columns of detail) for every return period of
        /// every chosen year. Row 0 of each column reads "period [year]", the key the report groups
        /// columns by. Row 2 (a heading split into the rows below it) is left empty.
        /// </summary>
        private void PeriodWise(DataGridView grid, DataGridView detail, string vCaption, string[] vDetailCaptions, Func<int, int, double[]> figures, Action<int, int> fillDetail)
        {
            foreach (int nYear in SummaryYears())
            {
                foreach (int nPeriod in SummaryPeriods(nYear))
                {
                    // vName becomes both the row-0 key and part of the detail keys, so period name
                    // and year together must stay distinct across columns.
                    string vName = PeriodName(nPeriod) + " [" + nYear + "]";
                    AddColumn(grid, vCaption + Environment.NewLine + vName + Environment.NewLine + ReturnType(nPeriod, nYear), vName);
                    double[] vFig = figures(nYear, nPeriod);
                    for (int nRow = 1; nRow < vFig.Length; nRow++)
                    {
                        // Row 2 is a heading row whose parts follow in later rows, so it is never
                        // written. Row 0 holds the key written by AddColumn.
                        if (nRow != 2)
                        {
                            grid[grid.Columns.Count - 1, nRow].Value = vFig[nRow];
                        }
                    }
                    foreach (string vDetail in vDetailCaptions)
                    {
                        AddColumn(detail, vDetail + Environment.NewLine + vName, vDetail + " " + vName);
                    }
                    // Detail columns are added before fillDetail runs, so fillDetail can address
                    // them as the last columns of the grid.
                    fillDetail(nYear, nPeriod);
                }
            }
        }

        private void AddColumn(DataGridView grid, string vHeader, string vRow0)
        {
            grid.Columns.Add("", vHeader);
            grid.Columns[grid.Columns.Count - 1].Width = 150;
            clsSchMain.GrdAlignmentCol(grid, grid.Columns.Count - 1, DataGridViewContentAlignment.TopRight);
            // Row 0 must already exist, since the key is written into it right after the column is
            // added.
            grid[grid.Columns.Count - 1, 0].Value = vRow0;
        }

        /// <summary>
        /// Start years of the ticked year boxes, in the order of the boxes.
        /// </summary>
        private int[] SummaryYears()
        {
            CheckBox[] vBoxes = { Chk200809, Chk200910, Chk201011, chk201112, chk201213, chk201314, chk201415 };
            List<int> vYears = new List<int>();
            foreach (CheckBox vBox in vBoxes)
            {
                if (vBox.Checked)
                {
                    // Each box's text must start with a four-digit year, otherwise Substring or
                    // Convert throws.
                    vYears.Add(Convert.ToInt32(vBox.Text.Substring(0, 4)));
                }
            }
            return vYears.ToArray();
        }

        /// <summary>
        /// The client's return periods of the year, in the order of the financial year.
        /// </summary>
        private List<int> SummaryPeriods(int nYear)
        {
            DataTable dt = obcon.setDataSetParam("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo = ? and nFinYear = ?", "tblReturnTaxPeriod", clsCommon.vCodeNo, nYear);
            List<int> vPeriods = new List<int>();
            // This sequence fixes the display order of periods. A period present in the table but
            // absent from the list is never shown.
            foreach (string vPeriod in "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18".Split('^'))
            {
                if (dt.Select("nPeriod = " + vPeriod).Length > 0)
                {
                    vPeriods.Add(Convert.ToInt32(vPeriod));
                }
            }
            return vPeriods;
        }

        private string PeriodName(int nPeriod)
        {
            DataTable dt = obcon.setDataSetParam("Select cPeriod From tblPeriodMaster Where nID = ?", "tblPeriodMaster", nPeriod);
            // When the period has no master row, its number is shown instead.
            return dt.Rows.Count > 0 ? dt.Rows[0][0] + "" : nPeriod.ToString();
        }

        private double LatestReturn(int nPeriod)
        {
            return Program.val(obCommon.FetchMaxReturnID(nPeriod) + "");
        }

        /// <summary>
        /// First value of "SELECT vSelect FROM vTable" over the rows of one return (plus the
        /// extra condition); a missing row or a null counts 0.
        /// </summary>
        private double Amt(string vSelect, string vTable, int nYear, int nPeriod, string vAnd = "")
        {
            // vSelect, vTable and vAnd are pasted into the SQL text. Only the four values fill the
            // ? markers, in the order given.
            DataTable dt = obcon.setDataSetParam("SELECT " + vSelect + " FROM " + vTable + " WHERE nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?" + vAnd,
                "DATA", clsCommon.vCodeNo, nYear, nPeriod, LatestReturn(nPeriod));
            return dt.Rows.Count > 0 ? Program.val(dt.Rows[0][0] + "") : 0;
        }

        private DataTable RateRows(string vSums, string vTable, int nYear, int nPeriod)
        {
            // Grouping by nRate yields one row per rate. Columns 0 and 1 are the two sums in the
            // order given in vSums, and AddRates reads them by that position.
            return obcon.setDataSetParam("SELECT " + vSums + ", nRate FROM " + vTable + " WHERE nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? Group By nRate",
                "DATA", clsCommon.vCodeNo, nYear, nPeriod, LatestReturn(nPeriod));
        }

        /// <summary>
        /// Adds each rate's turnover and tax to the last two columns of the detail grid: to the
        /// rate's row when there is one, else to a new row (rates with nothing are left out).
        /// </summary>
        private void AddRates(DataGridView DG, DataTable dtRates)
        {
            foreach (DataRow vRate in dtRates.Rows)
            {
                double nAmt = Program.val(vRate[0] + ""), nTax = Program.val(vRate[1] + ""), nRate = Program.val(vRate["nRate"] + "");
                int nRow = -1;
                // Row 0 holds the column key and the last row is the new-row placeholder, so both
                // are skipped. If a rate appears on several rows, the last match wins.
                for (int i = 1; i < DG.Rows.Count - 1; i++)
                {
                    if (Program.val(DG[1, i].Value + "") == nRate)
                    {
                        nRow = i;
                    }
                }
                if (nRow == -1)
                {
                    // Only new rows are skipped when empty. A rate that already has a row still
                    // gets its zero amounts added.
                    if (nAmt == 0 && nTax == 0)
                    {
                        continue;
                    }
                    DG.Rows.Add();
                    // Rows.Add() inserts above the trailing new-row placeholder, so the added row
                    // sits second from last. This assumes the grid keeps that placeholder as its
                    // last row.
                    nRow = DG.Rows.Count - 2;
                    DG[0, nRow].Value = nRow;
                    DG[1, nRow].Value = nRate;
                }
                // Adding to the cell rather than overwriting lets SalesSummaryYear sum every
                // period of a year into the same two columns.
                DG[DG.Columns.Count - 2, nRow].Value = Program.val(DG[DG.Columns.Count - 2, nRow].Value + "") + nAmt;
                DG[DG.Columns.Count - 1, nRow].Value = Program.val(DG[DG.Columns.Count - 1, nRow].Value + "") + nTax;
            }
        }

        /// <summary>
        /// Lists the period's VAT challans (amount with interest) in the last three columns.
        /// </summary>
        private void AddChallans(int nYear, int nPeriod)
        {
            // Grouping by date and challan number merges repeated lines of one challan into a
            // single total with interest.
            DataTable dt = obcon.setDataSetParam("SELECT SUM(nAmtDeposited) + SUM(nIntAmount), cDateofPayment, cChallanNo FROM tblVATTaxChallanDtl WHERE nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and cNature = 'VAT' Group By cDateofPayment, cChallanNo",
                "DATA", clsCommon.vCodeNo, nYear, nPeriod, LatestReturn(nPeriod));
            foreach (DataRow vChallan in dt.Rows)
            {
                // Challans whose total is zero or negative get no row.
                if (Program.val(vChallan[0] + "") > 0)
                {
                    GrdDetailTax.Rows.Add(1);
                    int nRow = GrdDetailTax.Rows.Count - 2;
                    GrdDetailTax[0, nRow].Value = nRow;
                    GrdDetailTax[GrdDetailTax.Columns.Count - 3, nRow].Value = vChallan["cChallanNo"] + "";
                    GrdDetailTax[GrdDetailTax.Columns.Count - 2, nRow].Value = vChallan["cDateofPayment"] + "";
                    GrdDetailTax[GrdDetailTax.Columns.Count - 1, nRow].Value = Program.val(vChallan[0] + "");
                }
            }
        }

        /// <summary>
        /// Rows 1 to 13 of the sales summary (index = grid row) for the period's latest return.
        /// </summary>
        private double[] SalesFigures(int nYear, int nPeriod)
        {
            double nRet = LatestReturn(nPeriod);
            double[] v = new double[14];
            v[3] = TaxableInterState(nRet, nPeriod, nYear);
            v[4] = InterStateSaleTotalAnnual(nRet, nPeriod, nYear);
            v[6] = SalesGoodsReturn(nRet, nPeriod, nYear) + vTaxFreeGoodsDetail("Sale", nRet, nPeriod, nYear) + vTaxFreeGoodsDetailBranch("Sale", nRet, nPeriod, nYear);
            v[7] = Amt("SUM(nVatPayable)", "tblSalesWithinInvoice", nYear, nPeriod) + vatPay(nRet, nPeriod, nYear);
            v[8] = Amt("SUM(nSalesBCTransfer)", "tblSalesPurchases", nYear, nPeriod);
            v[9] = Amt("SUM(nGoodsTurnover) - SUM(nLessGoodsRet)", "tblDetailTaxFree", nYear, nPeriod, " and cFormType = 'Sale'");
            v[10] = Amt("SUM(nSalesJobWorkCharge)", "tblSalesPurchases", nYear, nPeriod);
            v[11] = Amt("SUM(nSalesOthAllowChrg)", "tblSalesPurchases", nYear, nPeriod);
            v[12] = Amt("SUM(nSalesExemptTurnover)", "tblSalesPurchases", nYear, nPeriod);
            v[13] = NetturnSalesAgTaxInc(nRet, nPeriod, nYear);
            // v[5] is the sum of rows 6 to 13. Row 1 is rows 3 + 4 + 5; for example, 100 + 50 + 30
            // = 180. v[0] and v[2] stay 0.
            for (int i = 6; i <= 13; i++)
            {
                v[5] += v[i];
            }
            v[1] = v[3] + v[4] + v[5];
            return v;
        }

        /// <summary>
        /// Rows 1 to 14 of the purchase summary for one period, as PurchaseSummaryYear adds them up
        /// for a year.
        /// </summary>
        private double[] PurchaseFigures(int nYear, int nPeriod)
        {
            double nRet = LatestReturn(nPeriod);
            double[] v = new double[15];
            double nInter = Amt("SUM(nGrossTurnover) - SUM(nGoodsReturn)", "TbltaxInterStateDtl", nYear, nPeriod);
            double nOtherInter = Amt("SUM(nPurchaseBrTrans) + SUM(nPurchaseDirectImport) + SUM(nPurchaseHighSeas) + SUM(nPurchaseOthExmptTurnover)", "tblInterStateTurnover", nYear, nPeriod);
            v[3] = nInter;
            v[4] = clsCommon.CheckNegative(nOtherInter);
            v[6] = PurchaseGoodsReturn(nRet, nPeriod, nYear) + vTaxFreeGoodsDetail("Purchase", nRet, nPeriod, nYear) + vTaxFreeGoodsDetailBranch("Purchase", nRet, nPeriod, nYear)
                + Amt("SUM(nGoodsReturn)", "TbltaxInterStateDtl", nYear, nPeriod);
            v[7] = Amt("SUM(nNetTax)", "tblPurchaseRegister", nYear, nPeriod);
            v[8] = Amt("SUM(nPurchaseBCTransfer)", "tblSalesPurchases", nYear, nPeriod);
            v[9] = Amt("SUM(nGoodsTurnover) - SUM(nLessGoodsRet)", "tblDetailTaxFree", nYear, nPeriod, " and cFormType = 'Purchase'");
            v[10] = Amt("SUM(nPurchaseOthAllowChrg)", "tblSalesPurchases", nYear, nPeriod);
            v[11] = Amt("SUM(nPurchaseExemptTurnover)", "tblSalesPurchases", nYear, nPeriod);
            v[12] = Amt("SUM(nPurchaseGoodsUnRegDealer)", "tblSalesPurchases", nYear, nPeriod);
            v[13] = Amt("SUM(nPurchaseGoodsRegDealer)", "tblSalesPurchases", nYear, nPeriod);
            v[14] = Amt("SUM(nNetPurchases)", "tblPurchaseRegister", nYear, nPeriod);
            // The total starts from the raw nOtherInter, not the CheckNegative value placed in
            // v[4].
            v[1] = nInter + nOtherInter;
            for (int i = 6; i <= 14; i++)
            {
                v[1] += v[i];
            }
            // Row 5 is the total less rows 3 and 4. For example, 100 inter-state, 20 other and 50
            // from rows 6 to 14 give v[1] = 170 and v[5] = 50 when v[4] equals 20.
            v[5] = v[1] - (v[3] + v[4]);
            return v;
        }

        /// <summary>
        /// Rows 1 to 14 of the tax summary for one period, as TaxSummaryYear computes them, with
        /// the period's own credit brought forward and carried forward.
        /// </summary>
        private double[] TaxFigures(int nYear, int nPeriod)
        {
            double nRet = LatestReturn(nPeriod);
            double[] v = new double[15];
            // This reads the first row's value, not a sum. No return row means type 0.
            double nDealer = Amt("nTypeDealer", "tblReturnTaxPeriod", nYear, nPeriod);
            double nOutput = 0;
            // The dealer type decides where output tax comes from. A type other than 0, 1 or 2
            // leaves nOutput at 0.
            if (nDealer == 0)
            {
                nOutput = Amt("SUM(nVatPayable)", "tblSalesWithinInvoice", nYear, nPeriod);
            }
            else if (nDealer == 1)
            {
                nOutput = Amt("SUM(nTax)", "tblSaleoutputDetails", nYear, nPeriod);
            }
            else if (nDealer == 2)
            {
                nOutput = Amt("SUM(nVatPayable)", "tblSalesWithinInvoice", nYear, nPeriod) + vatPay(nRet, nPeriod, nYear);
            }
            v[1] = nOutput + Amt("SUM(nAdjMVAT) + SUM(nETPayable) + SUM(nAmtSalesTax)", "tblInputTaxCredit", nYear, nPeriod)
                + Amt("SUM(nIntAmount)", "tblVATTaxChallanDtl", nYear, nPeriod, " and cNature = 'VAT'");
            // Purchase tax less its reductions is floored at 0, so reductions larger than the tax
            // never lower the credit below nothing.
            v[3] = Math.Max(0, Amt("SUM(nNetTax)", "tblPurchaseRegister", nYear, nPeriod)
                - Amt("SUM(nTaxLess531) + SUM(nTaxLess532) + SUM(nTaxLess53) + SUM(nTaxLessAdj) + SUM(nLessAmtRefund) - SUM(nTaxAddAdj)", "tblReductionCredit", nYear, nPeriod));
            v[4] = Amt("SUM(nCreditBF)", "tblInputTaxCredit", nYear, nPeriod);
            v[5] = Amt("SUM(nAmtDeposited) + SUM(nIntAmount)", "tblVATTaxChallanDtl", nYear, nPeriod, " and cNature = 'VAT'");
            v[6] = Amt("SUM(nAmtAdj)", "tblVATTaxRAODetails", nYear, nPeriod, " and cNature = 'VAT'");
            v[7] = Amt("SUM(nTaxDeducted)", "tblInputTaxCredit", nYear, nPeriod);
            v[8] = Amt("SUM(nExcessCredit) + SUM(nEntryTax)", "tblInputTaxCredit", nYear, nPeriod);
            v[9] = clsCommon.CheckNegative(v[1] - (v[3] + v[4] + v[5] + v[6] + v[7] + v[8]));
            // Unlike v[9], this balance leaves out v[7], so tax deducted does not count toward the
            // credit available for CST set-off or carry forward.
            double nBalance = v[3] + v[4] + v[5] + v[6] + v[8] - v[1];
            v[10] = clsCommon.CheckNegative(nBalance);
            double nCST = Amt("SUM(nVatPayable)", "tblTaxableInterstateSale", nYear, nPeriod)
                + Amt("SUM(nTaxCollected) + SUM(nAddInterest) - SUM(nLessDeffered) - SUM(nExcess)", "tblCSTDetails", nYear, nPeriod)
                - Amt("SUM(nAmtAdj)", "tblVATTaxRAODetails", nYear, nPeriod, " and cNature = 'CST'")
                - Amt("SUM(nAmtDeposited) + SUM(nIntAmount)", "tblVATTaxChallanDtl", nYear, nPeriod, " and cNature = 'CST' and cChallanType = 'Advance'");
            // The ternary picks the smaller of nBalance and nCST, so CST set off against the VAT
            // balance never exceeds either. For example, a balance of 500 and CST of 300 gives
            // 300, and v[12] is then 500 - 300 = 200.
            v[11] = clsCommon.CheckNegative(nBalance - nCST < 0 ? nBalance : nCST);
            v[12] = clsCommon.CheckNegative(v[10] - v[11]);
            // v[14] must be filled before v[13], which subtracts it.
            v[14] = Amt("SUM(nExcessCrFwd)", "tblInputTaxCredit", nYear, nPeriod);
            v[13] = clsCommon.CheckNegative(v[12] - v[14]);
            return v;
        }
    }
}
