/*
 * Reads per-period totals from database tables through obcon.setDataSet, filtered by the static
 * clsCommon.vCodeNo and clsCommon.nFyear, and either adds them into grid cells or returns them as
 * a double. The two Annex5 methods loop over every distinct period in tblReturnTaxPeriod, sum that
 * period's reduction-credit columns for the return id obCommon.FetchMaxReturnID gives, and add the
 * sums into fixed rows of a DataGridView at two caller-chosen columns. TotalValue and
 * NetturnSalesAgTaxIncAnnualSch1 work on one return and period, and TotalValue calls the latter.
 * GrandTotalCalc and CompSalesVATCollected also loop over periods, but only periods whose
 * nTypeDealer is 2 add to their totals. Every query is built by concatenating these values into
 * the SQL text.
 */
using System;
using System.Windows.Forms;

namespace ValraNex
{
    internal partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Clears the grid, then adds each period's reduction-credit sums into it. Purchase figures
        /// go to column nCol1 of rows 0 to 2, and tax figures go to column nCol2 of rows 0 to 5.
        /// Because the loop adds rather than assigns, the grid ends up holding the totals over all
        /// periods.
        /// </summary>
        public void Annex5Sch1Import(DataGridView dataGridView1, int nCol1, int nCol2)
        {

            // objDataset is reused for every period and cleared at the top of each pass.
            // objDataset1 holds the list of periods for the whole loop.
            System.Data.DataSet objDataset = new System.Data.DataSet();
            System.Data.DataSet objDataset1 = new System.Data.DataSet();
            double nPeriod = 0;
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(6);

            // If no period rows come back, the loop body never runs and the grid keeps its
            // cleared, empty rows.
            objDataset1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= objDataset1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(objDataset1.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                // Clearing removes the previous period's row, so Rows[0] below is always this
                // period's aggregate row.
                objDataset.Clear();
                // Each column is an aggregate wrapped in IIF(ISNULL(...),0,...). The query
                // therefore returns one row even when nothing matches, with every sum reading 0
                // instead of null. The return id comes from FetchMaxReturnID for this period.
                objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurLess531)),0,Sum(nPurLess531)) as `nPurLess531`, IIF(ISNULL(Sum(nTaxLess531)),0,Sum(nTaxLess531)) as `nTaxLess531`, IIF(ISNULL(Sum(nPurLess532)),0,Sum(nPurLess532)) as `nPurLess532`, IIF(ISNULL(Sum(nTaxLess532)),0,Sum(nTaxLess532)) as `nTaxLess532`, IIF(ISNULL(Sum(nPurLess53)),0,Sum(nPurLess53)) as `nPurLess53`, IIF(ISNULL(Sum(nTaxLess53)),0,Sum(nTaxLess53)) as `nTaxLess53`, IIF(ISNULL(Sum(nTaxAddAdj)),0,Sum(nTaxAddAdj)) as `nTaxAddAdj`, IIF(ISNULL(Sum(nTaxLessAdj)),0,Sum(nTaxLessAdj)) as `nTaxLessAdj`, IIF(ISNULL(Sum(nLessAmtRefund)),0,Sum(nLessAmtRefund)) as `nLessAmtRefund`from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblReductionCredit"));
                // Because the query is an ungrouped aggregate, this check normally sees exactly
                // one row.
                if (objDataset.Tables["tblReductionCredit"].Rows.Count > 0)
                {
                  
                    int k = objDataset.Tables["tblReductionCredit"].Rows.Count;
                    // Writes the serial numbers 1 to 7 into column 0 of rows 0 through 6. The grid
                    // must therefore hold at least seven rows by this point.
                    for (int i1 = 0; i1 <= 6; i1++)
                    {
                        dataGridView1.Rows[i1].Cells[0].Value = i1 + 1;
                        
                    }

                    // Worked example: the cell holds 100 from earlier periods and this period's
                    // nPurLess531 is 25, so the cell becomes 125. The sums are read back through
                    // ToString before conversion.
                    dataGridView1.Rows[0].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                    dataGridView1.Rows[1].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[1].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                    dataGridView1.Rows[2].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString());
                    dataGridView1.Rows[0].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                    dataGridView1.Rows[1].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[1].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                    dataGridView1.Rows[2].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString());
                    // The comparison is on the text form of the sum. Only a value whose string is
                    // exactly "0" takes the first branch; any other value is subtracted from the total.
                    if (objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString() == "0")
                    {
                        // Adding the zero leaves the total unchanged, but it still rewrites the
                        // cell as a double, so an empty cell becomes 0.
                        dataGridView1.Rows[3].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                    }
                    else
                    {
                        dataGridView1.Rows[3].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[nCol2].Value) - Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                    }
                    // Rows 3 to 5 receive values only in nCol2. Their nCol1 cells are never
                    // written here.
                    dataGridView1.Rows[4].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString());
                    dataGridView1.Rows[5].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nLessAmtRefund"].ToString());
                }
            }
        }
        /// <summary>
        /// Performs the same per-period accumulation as Annex5Sch1Import but neither clears the
        /// grid nor adds rows. The grid must already have at least seven rows, and its existing
        /// values are added onto. Calling this after Annex5Sch1Import on the same grid and columns
        /// counts each period's figures a second time.
        /// </summary>
        public void Annex5Sch1Import2(DataGridView dataGridView1, int nCol1, int nCol2)
        {

            System.Data.DataSet objDataset = new System.Data.DataSet();
            System.Data.DataSet objDataset1 = new System.Data.DataSet();
            double nPeriod = 0;

            objDataset1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= objDataset1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(objDataset1.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                objDataset.Clear();
               // This query is identical to the one in Annex5Sch1Import. It yields one zero-filled
               // row when nothing matches.
               objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurLess531)),0,Sum(nPurLess531)) as `nPurLess531`, IIF(ISNULL(Sum(nTaxLess531)),0,Sum(nTaxLess531)) as `nTaxLess531`, IIF(ISNULL(Sum(nPurLess532)),0,Sum(nPurLess532)) as `nPurLess532`, IIF(ISNULL(Sum(nTaxLess532)),0,Sum(nTaxLess532)) as `nTaxLess532`, IIF(ISNULL(Sum(nPurLess53)),0,Sum(nPurLess53)) as `nPurLess53`, IIF(ISNULL(Sum(nTaxLess53)),0,Sum(nTaxLess53)) as `nTaxLess53`, IIF(ISNULL(Sum(nTaxAddAdj)),0,Sum(nTaxAddAdj)) as `nTaxAddAdj`, IIF(ISNULL(Sum(nTaxLessAdj)),0,Sum(nTaxLessAdj)) as `nTaxLessAdj`, IIF(ISNULL(Sum(nLessAmtRefund)),0,Sum(nLessAmtRefund)) as `nLessAmtRefund`from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblReductionCredit"));
                if (objDataset.Tables["tblReductionCredit"].Rows.Count > 0)
                {
                  
                    int k = objDataset.Tables["tblReductionCredit"].Rows.Count;
                    // Renumbers column 0 of rows 0 to 6 on every period that returns a row. It
                    // overwrites any value already in that column.
                    for (int i1 = 0; i1 <= 6; i1++)
                    {
                        dataGridView1.Rows[i1].Cells[0].Value = i1 + 1;
                    }

                    dataGridView1.Rows[0].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                    dataGridView1.Rows[1].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[1].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                    dataGridView1.Rows[2].Cells[nCol1].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[nCol1].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString());
                    dataGridView1.Rows[0].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                    dataGridView1.Rows[1].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[1].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                    dataGridView1.Rows[2].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString());
                    // This branch follows the same rule as Annex5Sch1Import. Only a sum whose text
                    // is exactly "0" is added, and any other value is subtracted from row 3.
                    if (objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString() == "0")
                    {
                        dataGridView1.Rows[3].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                    }
                    else
                    {
                        dataGridView1.Rows[3].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[nCol2].Value) - Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                    }
                    dataGridView1.Rows[4].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString());
                    dataGridView1.Rows[5].Cells[nCol2].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[nCol2].Value) + Convert.ToDouble(objDataset.Tables["tblReductionCredit"].Rows[0]["nLessAmtRefund"].ToString());
                }
            }
        }
        /// <summary>
        /// Returns one combined turnover figure for a single return and period. It adds three sums
        /// read directly here to the results of six helper methods.
        /// </summary>
        public double TotalValue(double vRetID, double Period1)
        {
            // Calc is created but never read below.
            ClsCalc Calc = new ClsCalc();
            System.Data.DataSet objDataset = new System.Data.DataSet();
            double nTurnover = 0;
            double nTotSAles = 0;
            double tTot2 = 0;
            double nCST = 0;
            objDataset.Clear();
            objDataset.Clear();
            // Takes the CST collected for exactly the given vRetID and Period1. Unlike the grid
            // methods, it does not look up the maximum return id itself.
            objDataset.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nTaxCollected)),0,Sum(nTaxCollected)) as `nTaxCollected` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "   and nReturnID=" + vRetID + "  and nPeriod =" + Period1 + "", "tblCSTDetails"));
            if (objDataset.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                nCST = Convert.ToDouble(objDataset.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());

            }

            // Clearing before each Merge empties the tables merged earlier. It keeps only one
            // query's rows live at a time, though each table name stays in the dataset.
            objDataset.Clear();
            objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as `nAmtSalesTax` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + Period1 + " ", "tblInputTaxCredit"));
            if (objDataset.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                // nTurnover holds the summed nAmtSalesTax from tblInputTaxCredit. It is added at
                // the very end of tTot2.
                nTurnover = Convert.ToDouble(objDataset.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());

            }

            objDataset.Clear();
            objDataset.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nSalesBCTransfer)),0,Sum(nSalesBCTransfer)) as `nSalesBCTransfer`, IIF(ISNULL(Sum(nSalesTaxFreeTurnover)),0,Sum(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(Sum(nSalesJobWorkCharge)),0,Sum(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(Sum(nSalesExemptTurnover)),0,Sum(nSalesExemptTurnover)) as `nSalesExemptTurnover`,IIF(ISNULL(Sum(nSalesOthAllowChrg)),0,Sum(nSalesOthAllowChrg)) as `nSalesOthAllowChrg` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + Period1 + "", "tblSalesPurchases"));
            if (objDataset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                nTotSAles = Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
            }

            // The helper calls after nTotSAles are passed Period1. Each FetchMaxReturnID call is
            // also made with that same value.
            tTot2 = Convert.ToDouble(nTotSAles) + Convert.ToDouble(SalesGoodsReturnAnnualCSTSch1(vRetID, Period1)) + Convert.ToDouble(CompSalesTaxIncludedAnnualSch1(vRetID, Period1)) + Convert.ToDouble(vatPayAnnualSch1(obCommon.FetchMaxReturnID(Period1), Period1)) + Convert.ToDouble(InterStateSaleTotalAnnualSch1(obCommon.FetchMaxReturnID(Period1), Period1)) + Convert.ToDouble(TaxableInterStateTotAnnualSch1(obCommon.FetchMaxReturnID(Period1), Period1)) + Convert.ToDouble(nCST) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch1(obCommon.FetchMaxReturnID(Period1), Period1)) + Convert.ToDouble(nTurnover);

            // The first two helpers receive vRetID unchanged, while the next four receive the id
            // looked up for Period1. The two ids can differ whenever vRetID is not that looked-up
            // id.
            return tTot2;
        }


        /// <summary>
        /// Returns the sum of four turnover parts for one return and period. These are invoiced net
        /// turnover, the combined tblSaleoutput turnover, the summed 'Work' turnover and one
        /// 'Lease' turnover.
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch1(double vRetID, double nPrd)
        {
            System.Data.DataSet objDataset = new System.Data.DataSet();
            ClsNetTaxTurn nTrn = new ClsNetTaxTurn();
            double nVatSales = 0;
            double nWorkSales = 0;
            double nShvSales = 0;

            // The aggregate column has no alias, so it is read below by index 0.
            objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSalesWithinInvoice"));
            if (objDataset.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nVatSales = Convert.ToDouble(objDataset.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }

            objDataset.Clear();
            // This query adds four columns within each row and does not SUM across rows. When
            // several rows match, only Rows[0] is used below. When none match, nShvSales stays 0.
            objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSaleoutput"));
            if (objDataset.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                nShvSales = Convert.ToDouble(objDataset.Tables["tblSaleoutput"].Rows[0][0].ToString());
            }
            // Only the tblSaleoutput figure passes through clsCommon.CheckNegative. The other
            // three parts are added exactly as read.
            double VatSale = clsCommon.CheckNegative(nShvSales);
            nWorkSales = 0;
            // No Clear comes before this Merge. Reading is still correct because tblOnGoing is a
            // new table name, so its Rows[0] is this query's row.
            objDataset.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblOnGoing"));
            if (objDataset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nWorkSales = Convert.ToDouble(objDataset.Tables["tblOnGoing"].Rows[0][0].ToString());
            }
            double nLseSales = 0;
            // This Clear is required before the second tblOnGoing query. Without it, the merged
            // rows would follow the 'Work' row, and Rows[0] would still return the 'Work' sum.
            objDataset.Clear();
            // This query has no SUM. With several 'Lease' rows, only the first returned row
            // counts, and with none, nLseSales stays 0.
            objDataset.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblOnGoing"));
            if (objDataset.Tables["tblOnGoing"].Rows.Count > 0)
            {

                nLseSales = Convert.ToDouble(objDataset.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            // Example: invoiced 1000, checked tblSaleoutput turnover 200, Work 50 and no Lease
            // rows give 1000 + 200 + 50 + 0 = 1250.
            nVatSales = Convert.ToDouble(nVatSales) + Convert.ToDouble(VatSale) + Convert.ToDouble(nWorkSales) + Convert.ToDouble(nLseSales);

            return nVatSales;
        }

        /// <summary>
        /// Loops over all periods and adds CST and selected sales figures from dealer-type-2
        /// periods. It then combines them with helper results into one grand total.
        /// </summary>
        double GrandTotalCalc()
        {
            System.Data.DataSet objDataset = new System.Data.DataSet();
            double nGrandTotTax = 0;

            double nTaxPerc = 0;
            double nPeriod = 0;

            double nCST = 0;
            double nTotSAles = 0;
            double nSalesT = 0;

            System.Data.DataSet objDataset1 = new System.Data.DataSet();
            System.Data.DataSet objDataset2 = new System.Data.DataSet();
            objDataset1.Clear();
            objDataset.Clear();

            objDataset1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= objDataset1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(objDataset1.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);

                objDataset2.Clear();
                // The dealer type is read per period from the row matching that period's looked-up
                // return id.
                objDataset2.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                // This line expects at least one matching row. If several distinct types exist,
                // only the first returned one is tested.
                nTaxPerc = Convert.ToDouble(objDataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Only periods with nTypeDealer equal to 2 add to nCST and nSalesT. All other
                // periods are skipped.
                if (nTaxPerc == 2)
                {
                    objDataset.Clear();
                    // Counts only interstate sales rows whose nTaxIncluded is 0. Their CST sums
                    // are added across qualifying periods.
                    objDataset.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                    if (objDataset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        nCST = nCST + Convert.ToDouble(objDataset.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
                    }

                    objDataset.Clear();
                    // This query has no SUM, so only the first matching tblSalesPurchases row of
                    // the period is used.
                    objDataset.Merge(obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer ),0,(nSalesBCTransfer )) as `nSalesBCTransfer`,IIF(ISNULL(nSalesTaxFreeTurnover ),0,(nSalesTaxFreeTurnover )) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge ),0,(nSalesJobWorkCharge )) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesOthAllowChrg ),0,(nSalesOthAllowChrg )) as `nSalesOthAllowChrg`,IIF(ISNULL(nSalesExemptTurnover ),0,(nSalesExemptTurnover )) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblSalesPurchases"));
                    if (objDataset.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // Adds the branch-transfer, job-work, other-allowance and exempt columns
                        // of that row into the running nSalesT.
                        nSalesT = Convert.ToDouble(nSalesT) + (Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(objDataset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                    }

                    objDataset.Clear();
                    objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + " ", "tblSaleoutputDetails"));
                    if (objDataset.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        nTotSAles = Convert.ToDouble(nTotSAles) + Convert.ToDouble(objDataset.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                    }
                }
            }
            // Adds five helper results and this class's CompSalesVATCollected and vatPay, plus the
            // nCST and nSalesT gathered in the loop above. CompSalesVATCollected loops over all
            // periods again on its own.
            nGrandTotTax = Convert.ToDouble(NewF.SalesGoodsReturnAnnualCSTSch3()) + Convert.ToDouble(NewF.NetturnSalesAgTaxIncAnnualSch3()) + Convert.ToDouble(NewF.InterStateSaleTotal()) + Convert.ToDouble(NewF.TaxableInterStateTot()) + Convert.ToDouble(CompSalesVATCollected()) + Convert.ToDouble(vatPay()) + Convert.ToDouble(nCST) + Convert.ToDouble(NewF.vTaxFreeDetailSale()) + Convert.ToDouble(nSalesT);

            // The total is converted to its text form and passed through Program.val. The result
            // of that call is what the method returns.
            nGrandTotTax = Program.val(nGrandTotTax + "");

            return nGrandTotTax;
        }

        /// <summary>
        /// Sums invoiced VAT collected over all periods whose dealer type is 2. Example: periods
        /// with types 2, 1 and 2 and VAT sums of 500, 300 and 200 give 500 + 200 = 700.
        /// </summary>
        public double CompSalesVATCollected()
        {
            System.Data.DataSet objDataset = new System.Data.DataSet();
            System.Data.DataSet objDataset1 = new System.Data.DataSet();
            System.Data.DataSet objDataset2 = new System.Data.DataSet();
            objDataset1.Clear();
            double nPeriod = 0;
            double nTax = 0;
            double nTaxPerc = 0;
            objDataset1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= objDataset1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(objDataset1.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);


                objDataset2.Clear();
                // This uses the same dealer-type lookup as GrandTotalCalc. At least one row must
                // come back for the period, and only its first nTypeDealer is checked.
                objDataset2.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                nTaxPerc = Convert.ToDouble(objDataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTaxPerc == 2)
                {
                    objDataset.Clear();
                    // The SUM is wrapped in IIF(ISNULL(...),0,...), so a qualifying period with no
                    // invoice rows adds 0 rather than failing conversion.
                    objDataset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblSaleswithIninvoice"));
                    if (objDataset.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
                    {
                        nTax = Convert.ToDouble(nTax) + Convert.ToDouble(objDataset.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());

                    }
                }
            }
            objDataset.Clear();
            return nTax;

        }


    }
}
