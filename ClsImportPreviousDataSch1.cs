/*
 * Fills DataGridView cells with totals gathered from earlier return data for the current code
 * number and financial year, one tax period at a time. Both import methods read the distinct
 * periods from tblReturnTaxPeriod and use the highest return id of each period from
 * obCommon.FetchMaxReturnID. A period counts only if that return's dealer type is 0, or if it is 2
 * and tblOption.nSchImp equals 1. The turnover import adds amounts into fixed rows of one grid
 * column, and the tax import rebuilds a grid with one row per tax rate. The private val helper
 * parses the leading whole-number part of a string.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsImportPreviousDataSch1
    {
        private double Atot;

        /// <summary>
        /// Parses the leading run of digits and minus signs in vstr and ignores everything from the
        /// first other character on, so any decimal part is dropped. For example, "12.50" gives 12,
        /// "abc" gives 0 and "" gives 0.
        /// </summary>
        private double val(string vstr)
        {
            if (vstr == "")
            {
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string vNum = "";
                char[] vChars = vstr.ToCharArray();
                for (int nPos = 0; nPos <= vstr.Length - 1; nPos++)
                {
                    // Parsing stops at the first character that is neither a digit nor '-'. If
                    // nothing has been collected yet, "0" is parsed instead, so text that starts
                    // with a letter returns 0.
                    if ((vChars[nPos] < '0' || vChars[nPos] > '9') && vChars[nPos] != '-')
                    {
                        if (vNum == "")
                            return Convert.ToDouble("0" + vNum);
                        return Convert.ToDouble(vNum);
                    }
                    vNum += vstr.Substring(nPos, 1);
                }
                // Reached only when every character was a digit or '-', so the whole string is
                // parsed.
                return Convert.ToDouble(vNum);
            }
        }

        /// <summary>
        /// Rebuilds column vCol of a grid that needs at least 20 rows, because rows 1, 2, 4–9 and
        /// 17–19 are addressed by fixed index. Each qualifying period's amounts are added onto what
        /// earlier periods already put in those cells.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule1Import(DataGridView dataGridView1, int vCol)
        {
            DataSet dt = new DataSet();
            DataSet ds4 = new DataSet();
            DataSet ds6 = new DataSet();

            clsImportDataPart12 objclass = new clsImportDataPart12();
            double nType = 0;
            double nPeriod = 0;
            double NetTurnOver = 0, salesOth = 0, netSale = 0;
            double vSchImp;

            dt.Clear();
            ds6.Clear();
            for (int nLoop = 1; nLoop <= dataGridView1.Rows.Count - 1; nLoop++)
            {
                dataGridView1.Rows[nLoop].Cells[vCol].Value = "0";
            }
            // Read once before the loop. Only the value 1 lets periods with dealer type 2 into the
            // totals.
            vSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            dt.Clear();
            dt.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            // Old tblAuditSpecify rows for this code number, year and table id are deleted only
            // when there is at least one period. This keeps the SaveDetails calls in the loop,
            // which use the same id, from adding to entries left by an earlier run.
            if ((dt.Tables["tblReturnTaxPeriod"].Rows.Count) > 0)
            {
                obcon.exeSQLQuery("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='NetTurnoverofSalesLiableSchedule1'");
            }
            for (int i = 0; i < (dt.Tables["tblReturnTaxPeriod"].Rows.Count); i++)
            {
                nPeriod = Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);

                ds4.Clear();
                // The dealer type comes from the latest return of the period. Rows[0] below needs
                // that return row to exist, or the indexer throws.
                ds4.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod, "tblReturnTaxPeriod"));
                nType = Convert.ToDouble(ds4.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Type 0 is always taken in. Type 2 is handled in the else branch, and any other
                // type adds nothing to the grid.
                if (nType == 0)
                {
                    // Row 4 gets the period's sales-return amount plus the tax-free goods sale
                    // amounts, both direct and branch, from the helper methods.
                    dataGridView1.Rows[4].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + Convert.ToDouble(SalesGoodsReturnAnnualCSTSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod) + Convert.ToDouble(vTaxFreeGoodsDetail(obCommon.FetchMaxReturnID(nPeriod), nPeriod, "Sale")) + Convert.ToDouble(vTaxFreeGoodsDetailBranchCon(obCommon.FetchMaxReturnID(nPeriod), nPeriod, "Sale")));
                    ds6.Clear();
                    dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(CompSalesVATCollectedAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                    ds6.Clear();
                    // Only the first row returned for this period's latest return is read. It
                    // feeds rows 6, 8, 17 and 18.
                    ds6.Merge(obcon.setDataSet("Select nSalesBCTransfer, nSalesTaxFreeTurnover,nSalesExemptTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod,"tblSalesPurchases"));
                    if (ds6.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                        dataGridView1.Rows[8].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString());
                        dataGridView1.Rows[17].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[17].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                        dataGridView1.Rows[18].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[18].Cells[vCol].Value) + Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? "");
                        salesOth += (Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""));
                        // The period's nSalesOthAllowChrg amount is passed twice to SaveDetails
                        // under the same table id that the delete before the loop cleared,
                        // labelled "Other Details".
                        objclass.SaveDetails("NetTurnoverofSalesLiableSchedule1", Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""), Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""), "Other Details");
                    }
                    ds6.Clear();
                    // Sums CST collected only on sales with nTaxIncluded = 0. IIF/ISNULL turns a
                    // null sum into 0, so a row comes back even when no sales match.
                    ds6.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " and nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                    if (ds6.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());

                    }
                    // Row 7 also gets the inter-state sale totals, on top of any CST amount added
                    // just above.
                    dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(InterStateSaleTotalAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod)) + Convert.ToDouble(TaxableInterStateTotAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                    ds6.Clear();
                    ds6.Merge(obcon.setDataSet("SELECT nSaleS82,nSaleS83,nSaleS83A, nSaleS83B, nSaleS83C, nSaleS84, nSaleS414 from tblSalesDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod,"tblSalesDetails"));
                    if (ds6.Tables["tblSalesDetails"].Rows.Count > 0)
                    {
                        // Row 9 is the sum of the seven nSale columns of the period's
                        // tblSalesDetails row.
                        dataGridView1.Rows[9].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS82"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83A"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83B"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83C"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS84"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS414"].ToString());
                    }
                    // netSale and NetTurnOver are running totals across periods, and rows 19 and 2
                    // are overwritten with them rather than added to. For example, periods giving
                    // 100 and then 50 leave row 19 as "100" and then "150".
                    netSale = Convert.ToDouble(netSale) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                    NetTurnOver = Convert.ToDouble(NetTurnOver) + Convert.ToDouble(NetTurnOverVAT(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                    dataGridView1.Rows[19].Cells[vCol].Value = Convert.ToString(netSale);
                    // Row 1 is recomputed on every qualifying period, after this period's amounts
                    // are already in the other rows.
                    dataGridView1.Rows[1].Cells[vCol].Value = GrandTotalCalcNEWW();
                    dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToString(NetTurnOver);
                }
                else if (nType == 2)
                {
                    // The steps for type 2 are a copy of the type 0 branch and run only when
                    // nSchImp is 1. A change to one branch has to be repeated in the other, or the
                    // two dealer types will total differently.
                    if (vSchImp == 1)
                    {
                        dataGridView1.Rows[4].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + Convert.ToDouble(SalesGoodsReturnAnnualCSTSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod) + Convert.ToDouble(vTaxFreeGoodsDetail(obCommon.FetchMaxReturnID(nPeriod), nPeriod, "Sale")) + Convert.ToDouble(vTaxFreeGoodsDetailBranchCon(obCommon.FetchMaxReturnID(nPeriod), nPeriod, "Sale")));
                        ds6.Clear();
                        dataGridView1.Rows[5].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(CompSalesVATCollectedAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                        ds6.Clear();
                        ds6.Merge(obcon.setDataSet("Select nSalesBCTransfer, nSalesTaxFreeTurnover,nSalesExemptTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod,"tblSalesPurchases"));
                        if (ds6.Tables["tblSalesPurchases"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                            dataGridView1.Rows[8].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString());
                            dataGridView1.Rows[17].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[17].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                            dataGridView1.Rows[18].Cells[vCol].Value  = Convert.ToDouble(dataGridView1.Rows[18].Cells[vCol].Value) + Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? "");
                            salesOth += (Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""));
                            objclass.SaveDetails("NetTurnoverofSalesLiableSchedule1", Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""), Program.val(ds6.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString() ?? ""), "Other Details");
                        }
                        ds6.Clear();
                        ds6.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + " and nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                 
                        if (ds6.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[7].Cells[vCol].Value   = Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());

                        }
                        dataGridView1.Rows[7].Cells[vCol].Value   = Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(InterStateSaleTotalAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod)) + Convert.ToDouble(TaxableInterStateTotAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod));

                        ds6.Clear();
                        ds6.Merge(obcon.setDataSet("SELECT nSaleS82,nSaleS83,nSaleS83A, nSaleS83B, nSaleS83C, nSaleS84, nSaleS414 from tblSalesDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod,"tblSalesDetails"));
                        if (ds6.Tables["tblSalesDetails"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[9].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS82"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83A"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83B"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS83C"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS84"].ToString()) + Convert.ToDouble(ds6.Tables["tblSalesDetails"].Rows[0]["nSaleS414"].ToString());
                        }
                        netSale = Convert.ToDouble(netSale) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch1(obCommon.FetchMaxReturnID(nPeriod), nPeriod)); 
                        NetTurnOver = Convert.ToDouble(NetTurnOver) + Convert.ToDouble(NetTurnOverVAT(obCommon.FetchMaxReturnID(nPeriod), nPeriod));
                        dataGridView1.Rows[19].Cells[vCol].Value = Convert.ToString(netSale);
                        dataGridView1.Rows[1].Cells[vCol].Value = GrandTotalCalcNEWW();
                        dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToString(NetTurnOver);
                    }
                }
            }
        }
        /// <summary>
        /// Empties the grid, then adds one row per tax rate, holding the summed net turnover from
        /// tblSalesWithinInvoice across every qualifying period's latest return. When no period
        /// qualifies, the grid is left empty.
        /// </summary>
        public void ComputationOfTaxPayableSchedule1Import(DataGridView dataGridView1)
        {
            DataSet dt = new DataSet();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            double nType = 0;
            double nPeriod = 0;
            ds1.Clear();
            int count = 0;
            bool flag = false;
            // All rows are removed first, so each call rebuilds the grid instead of adding to an
            // earlier result.
            dataGridView1.Rows.Clear();
            ClsScheduleMain objclsMain = new ClsScheduleMain();
            double vSchImp;
            vSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            string vPDCond = "";
            dt.Clear();
            dt.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int i = 0; i < (dt.Tables["tblReturnTaxPeriod"].Rows.Count); i++)
            {
                nPeriod = Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                ds.Clear();
                ds.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod, "tblReturnTaxPeriod"));
                nType = Convert.ToDouble(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nType == 0)
                {
                    // Each qualifying period adds one "(nPeriod = p and nReturnid = id)" term,
                    // joined with "or", so only the latest return of each period is matched in the
                    // query below.
                    if (vPDCond.Length > 0)
                        vPDCond = vPDCond + " or  (nPeriod = " + Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                    else
                        vPDCond = "(nPeriod = " + Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";

                }
                // Type 2 periods join the condition only when nSchImp is 1, the same rule the
                // turnover import uses.
                if (nType == 2)
                {
                    if (vSchImp == 1)
                    {

                        if (vPDCond.Length > 0)
                            vPDCond = vPDCond + " or  (nPeriod = " + Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                        else
                            vPDCond = "(nPeriod = " + Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dt.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                    }                
                }
            }
            // With no qualifying period there is no condition to filter on, so the method returns
            // before any query runs.
            if (vPDCond == "") return;
            // The outer parentheses keep the whole or-list inside the and-chain of the WHERE
            // clause. For example, periods 1 and 2 with latest ids 5 and 7 give "((nPeriod = 1 and
            // nReturnid =5) or  (nPeriod = 2 and  nReturnid =7))".
            vPDCond = "(" + vPDCond + ")";
            ds1.Clear(); flag = false;
            // Grouping by nRate yields one row per distinct rate, with the turnover total, and
            // IIF/ISNULL turns a null sum into 0.
            ds1.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`,nRate from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and " + vPDCond + " group by nRate ", "tblSalesWithinInvoice"));
            if (ds1.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                for (int nLoop = 0; nLoop <= Convert.ToInt32(ds1.Tables["tblSalesWithinInvoice"].Rows.Count) - 1; nLoop++)
                {
                    // One grid row is added per rate row, and index nLoop is used to reach it. The
                    // grid therefore lines up with the query rows in the same order.
                    dataGridView1.Rows.Add(1);
                    dataGridView1.Rows[nLoop].Cells[1].Value = Convert.ToDouble(ds1.Tables["tblSalesWithinInvoice"].Rows[nLoop]["nRate"]).ToString("0.00");
                    // Cells 2 and 4 both receive the same turnover sum, added to whatever the new
                    // row's cell holds.
                    dataGridView1.Rows[nLoop].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[nLoop].Cells[2].Value)) + Program.val(ds1.Tables["tblSalesWithinInvoice"].Rows[nLoop]["nNetTurnOver"].ToString() ?? "");
                    dataGridView1.Rows[nLoop].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[nLoop].Cells[4].Value)) + Program.val(ds1.Tables["tblSalesWithinInvoice"].Rows[nLoop]["nNetTurnOver"].ToString() ?? "");
                }
            }
            // Writes the grid's current row count into column 0 of its last row.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;         
        }
    }
}
