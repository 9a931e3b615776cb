/*
 * Builds the annual schedule figures for one dealer and financial year. It reads the filed period
 * returns from database tables and writes the totals into DataGridView cells at fixed row and
 * column positions. Most public methods get the distinct periods of the year and ask
 * obCommon.FetchMaxReturnID for each period's return. They read that return's dealer type and add
 * only type-2 returns into running sums, which are written back to the grid as each period is
 * processed. Helpers return single figures, either for one return and period or summed over the
 * year, and the grid fillers combine these with totals from NewF. The dealer code and year come
 * from the static clsCommon.vCodeNo and clsCommon.nFyear, so both must be set before any call, and
 * each grid must already have the rows a method writes to.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace ValraNex
{
    /// <summary>
    /// Fills the annual schedule grids from filed returns. Each grid-filling method loops over the
    /// distinct tax periods of the current dealer (clsCommon.vCodeNo) and financial year
    /// (clsCommon.nFyear). For each period it reads only the return with the highest return ID, and
    /// only periods whose dealer type is 2 add to the totals.
    /// </summary>
    class ClsImportPreviousDataSch3
    {
        /// <summary>
        /// Shared scratch DataSet used by many methods. Callers clear it before each Merge, because
        /// Merge adds rows to a table of the same name and would otherwise mix results from
        /// different queries.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// Database object used by nearly every method. setDataSet results are merged into
        /// DataSets, exeSQLQuery runs the audit deletes, Execute returns a DataTable, and
        /// ExecuteResult returns a string that callers null-coalesce.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        ClsCalcAnnual obCalcA = new ClsCalcAnnual();
        ClsVATAnnual obVatA = new ClsVATAnnual();
        /// <summary>
        /// Supplies FetchMaxReturnID(period), which every per-period query uses to choose whose
        /// rows are read for that period.
        /// </summary>
        clsCommon obCommon = new clsCommon();
        ClsCalc obcal = new ClsCalc();
        /// <summary>
        /// Source of several year-level totals that this class adds into the net turnover grid and
        /// into GrandTotalCalc, and of last year's tax, which is written into two grids.
        /// </summary>
        ClsNewFunctionForSch3 NewF = new ClsNewFunctionForSch3();




        /// <summary>
        /// Reads the leading run of digits and minus signs and stops at the first other character.
        /// "12.50" gives 12, so decimals are dropped. "" and "abc" give 0. Grid cells and summed
        /// columns parsed through here lose their fractional part.
        /// </summary>
        private double val(string vstr)
        {
            if (vstr == "") return Convert.ToDouble("0" + vstr);

            // temp gathers the accepted characters in order, and it is the only text that finally
            // gets parsed.
            string temp = "";
            char[] values = vstr.ToCharArray();
            // Walks the string from the left, one character per pass, until a stop character or
            // the end.
            for (int i = 0; i <= vstr.Length - 1; i++)
            {
                // Digits skip this block and are appended below; anything else is checked further.
                if (values[i] < '0' || values[i] > '9')
                {
                    // A minus sign is kept like a digit, so "-75" parses as -75.
                    if (values[i] != '-')
                    {
                        // A non-digit in first position leaves temp empty. Prefixing "0" turns
                        // that into zero instead of a parse error.
                        if (temp == "") return Convert.ToDouble("0" + temp);
                        // Returns the digits gathered before the stop character, so "450 Rs" gives
                        // 450.
                        return Convert.ToDouble(temp);

                    }

                }
                // Appends the digit or minus sign read in this pass.
                temp = temp + vstr.Substring(i, 1);
            }
            // Reached only when every character was a digit or a minus sign, e.g. "3400" gives
            // 3400.
            return Convert.ToDouble(temp);
        }
        /// <summary>
        /// Fills the net-turnover-of-sales grid in column vCol. Each total is written back after
        /// every period, so once the loop ends each cell holds the sum over all type-2 periods.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule3Import(System.Windows.Forms.DataGridView dataGridView1,int vCol)
        {
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            clsImportDataPart12 objPeriod12 = new clsImportDataPart12();
            dsPeriod.Clear();
            // The totals are declared outside the period loop, so each period's amounts add to the
            // earlier ones. nPeriod1 and nTypeD are overwritten on every pass instead.
            double nPeriod1 = 0, nTradeRet1 = 0, nTypeD = 0, nVatSale = 0, nCST = 0, nOG = 0, nOGc = 0, nSaleL2 = 0, nSale83C = 0, nSale414 = 0, nSale84 = 0, nSale83 = 0, nSale83A = 0, nSale83B = 0, nSale82 = 0, nJobWorkCharge = 0, nOtherAllow = 0, nBCTrans = 0, nNetTurnVat = 0, nSchImp1 = 0;
            // This first read only decides whether earlier audit rows for this table are deleted.
            // If no period exists for the year, the stored rows stay.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            // Checks the first period read before any delete is run.
            if (dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Removes the rows SaveDetails wrote on an earlier import for this table, so the
                // save after the loop does not sit beside stale rows.
                obcon.exeSQLQuery("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='NetTurnoverofSalesLiableSchedule3'");
            }
            // Without this Clear, Merge would append a second copy of every period row, and the
            // loop would visit each period twice.
            dsPeriod.Clear();
            // Reloads the period list that drives the totals loop.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            // One pass per distinct period. With no periods the loop is skipped, and the cells it
            // fills keep whatever they held before.
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                // The period number is passed to FetchMaxReturnID and is also placed directly into
                // the SQL text of each query for this pass.
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                // Clearing first keeps Rows[0] pointing at this period's return rather than at a
                // row left from the previous period.
                dsReturn.Clear();
                // FetchMaxReturnID picks the latest return filed for the period. The dealer type
                // is read from that return only. Rows[0] expects a matching row; none would throw.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                // Converted to double so it can be compared with the literal 2 below.
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Emptied before the type check so no earlier query result can be read in this
                // pass.
                dSet.Clear();
                // Only dealer type 2 adds to this schedule. Periods of any other type leave the
                // totals unchanged.
                if (nTypeD == 2)
                {
                    // Running total of goods returned across periods. For each period it is the
                    // sum of the four return amounts built in SalesGoodsReturnAnnualCSTSch3.
                    nCST = nCST + Convert.ToDouble(SalesGoodsReturnAnnualCSTSch3(obCommon.FetchMaxReturnID(nPeriod1), nPeriod1));

                    // Written again on every type-2 period, so after the last one row 4 holds the
                    // year's goods-returned total. A year with no type-2 period leaves the cell as
                    // it was.
                    dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToString(nCST);
                    
                    
                    // Cleared so the tblOnGoing table holds only the single aggregate row of the
                    // query that follows.
                    dSet.Clear();
                    // Every SUM is wrapped in IIF(ISNULL(...),0,...), so a period with no rows
                    // still yields one row of zeros and the Rows.Count check passes.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax)) as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoing"));
                    // Guards the Rows[0] reads that follow. An aggregate without GROUP BY normally
                    // yields exactly one row.
                    if (dSet.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        // Row 22 takes the sub-contract deduction and row 21 the non-taxable
                        // deduction, both summed over all ongoing contracts of the period.
                        nSaleL2 = nSaleL2 + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                        // Example: sub-contract deductions of 200 and 300 in two type-2 periods
                        // leave row 22 showing 200 and then 500.
                        dataGridView1.Rows[22].Cells[vCol].Value = Convert.ToString(nSaleL2);
                        // The non-taxable total is kept in nTradeRet1 and rewritten to row 21 on
                        // each period.
                        nTradeRet1 = nTradeRet1 + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                        dataGridView1.Rows[21].Cells[vCol].Value = Convert.ToString(nTradeRet1);
                    }

                    dSet.Clear();
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax)) as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='Work' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + "  ", "tblOnGoing"));

                    dSet.Clear();
                    // This work-contract aggregate is what the net figure inside the next check
                    // reads.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax)) as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='Work' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoing"));
                    // With a row present, all three sums are used together to form the period's
                    // net work-contract figure.
                    if (dSet.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        // Net of work contracts for a period = turnover excluding tax −
                        // sub-contract − non-taxable. Example: 10000 − 1500 − 500 = 8000 added to
                        // row 7. val drops decimals from each part.
                        nOGc = nOGc + val(dSet.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - val(dSet.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) - val(dSet.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                        // Row 7 is written on every type-2 period, so it always shows the total
                        // over the periods processed so far.
                        dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToString(nOGc);
                        
                    }

                    dSet.Clear();
                    // The same three sums again, limited to lease contracts of this period's
                    // return.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnoverExcTax)),0,Sum(nTurnoverExcTax)) as `nTurnoverExcTax`,IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoing"));
                    if (dSet.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        // Same net rule for leases, written to row 8: turnover − sub-contract −
                        // non-taxable.
                        nOG = nOG + val(dSet.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - val(dSet.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) - val(dSet.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                        // Example: lease turnover 5000 with 1000 sub-contract and 0 non-taxable
                        // adds 4000 to row 8.
                        dataGridView1.Rows[8].Cells[vCol].Value = Convert.ToString(nOG);
                    }
                    dSet.Clear();
                    // One aggregate row of four sales-side sums from tblSalesPurchases for the
                    // period's return.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nSalesBCTransfer)),0,Sum(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(Sum(nSalesOthAllowChrg)),0,Sum(nSalesOthAllowChrg)) as `nSalesOthAllowChrg`,IIF(ISNULL(Sum(nSalesTaxFreeTurnover)),0,Sum(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(Sum(nSalesJobWorkCharge)),0,Sum(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`  from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSalesPurchases"));
                    // When the row exists, three of its sums update rows 24, 25 and 11.
                    if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // Row 24 takes job-work charges, row 25 other allowances and row 11 branch
                        // and consignment transfers, each summed over periods.
                        nJobWorkCharge = nJobWorkCharge + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                        dataGridView1.Rows[24].Cells[vCol].Value = Convert.ToString(nJobWorkCharge);
                        nOtherAllow = nOtherAllow + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                        dataGridView1.Rows[25].Cells[vCol].Value = Convert.ToString(nOtherAllow);
                        // Example: branch transfers of 700 and 300 in two periods leave row 11 at
                        // 1000.
                        nBCTrans = nBCTrans + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                        dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToString(nBCTrans);
                    }

                    dSet.Clear();
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTaxCollected)),0,Sum(nTaxCollected)) as `nTaxCollected` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblCSTDetails"));
                    dSet.Clear();
                    // Seven sale-deduction sums for the return, each replaced by 0 when there are
                    // no matching rows.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nSaleS82)),0,Sum(nSaleS82)) as `nSaleS82`,IIF(ISNULL(Sum(nSaleS83)),0,Sum(nSaleS83)) as `nSaleS83`,IIF(ISNULL(Sum(nSaleS83A)),0,Sum(nSaleS83A)) as `nSaleS83A`, IIF(ISNULL(Sum(nSaleS83B)),0,Sum(nSaleS83B)) as `nSaleS83B`, IIF(ISNULL(Sum(nSaleS83C)),0,Sum(nSaleS83C)) as `nSaleS83C`, IIF(ISNULL(Sum(nSaleS84)),0,Sum(nSaleS84)) as `nSaleS84`, IIF(ISNULL(Sum(nSaleS414)),0,Sum(nSaleS414)) as `nSaleS414` from tblSalesDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSalesDetails"));
                    // Guards the Rows[0] reads of the seven deduction sums.
                    if (dSet.Tables["tblSalesDetails"].Rows.Count > 0)
                    {

                        // Rows 13 to 19 take the sale deductions in the order 82, 83, 83A, 83B,
                        // 83C, 84, 414, each as a running total.
                        nSale82 = nSale82 + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS82"].ToString());
                        // Each of the seven follows the same steps: add this period's sum, then
                        // write the new running total to its row.
                        dataGridView1.Rows[13].Cells[vCol].Value = Convert.ToString(nSale82);
                        nSale83 = nSale83 + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS83"].ToString());
                        dataGridView1.Rows[14].Cells[vCol].Value = Convert.ToString(nSale83);
                        nSale83A = nSale83A + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS83A"].ToString());
                        // Row 15 holds the 83A running total.
                        dataGridView1.Rows[15].Cells[vCol].Value = Convert.ToString(nSale83A);
                        nSale83B = nSale83B + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS83B"].ToString());
                        dataGridView1.Rows[16].Cells[vCol].Value = Convert.ToString(nSale83B);
                        nSale83C = nSale83C + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS83C"].ToString());
                        // Row 17 holds the 83C running total.
                        dataGridView1.Rows[17].Cells[vCol].Value = Convert.ToString(nSale83C);
                        nSale84 = nSale84 + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS84"].ToString());
                        dataGridView1.Rows[18].Cells[vCol].Value = Convert.ToString(nSale84);
                        nSale414 = nSale414 + Convert.ToDouble(dSet.Tables["tblSalesDetails"].Rows[0]["nSaleS414"].ToString());
                        // Row 19 holds the 414 running total and is the last of the seven
                        // deduction rows.
                        dataGridView1.Rows[19].Cells[vCol].Value = Convert.ToString(nSale414);
                    }
                    // nSchImp in tblOption switches how row 2 is filled. Only the value 1 fills it
                    // from figures. Any other value, a missing value included, writes "0".
                    nSchImp1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
                    // VAT collected on invoiced sales, kept as a running sum over periods. It is
                    // used in row 2 and in row 10 after the loop.
                    nVatSale = nVatSale + Convert.ToDouble(CompSalesVATCollectedAnnualSch1(obCommon.FetchMaxReturnID(nPeriod1), nPeriod1));
                    // The option value is read again on every type-2 pass, so every period follows
                    // the current stored setting.
                    if (nSchImp1 == 1)
                    {
                        // Row 2 = running net turnover plus the VAT collected so far.
                        nNetTurnVat = nNetTurnVat + Convert.ToDouble(NetTurnOverVAT(obCommon.FetchMaxReturnID(nPeriod1), nPeriod1)) + nVatSale;
                        // nVatSale is itself a running total, so each period adds its own net
                        // turnover plus the whole VAT total so far. With net 1000 and VAT 50, then
                        // net 2000 and VAT 80, row 2 shows 1050 and then 1050 + 2000 + 130 = 3180.
                        dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToString(nNetTurnVat);
                    }
                    else
                    {
                        // With the option not set to 1, row 2 is reset to "0" on every type-2
                        // period, so no earlier figure stays in it.
                        dataGridView1.Rows[2].Cells[vCol].Value = "0";  
                    }
                }

                
            }
            // Saves the year's other-allowance total as both the return amount and the audit
            // amount under "Other Details".
            objPeriod12.SaveDetails("NetTurnoverofSalesLiableSchedule3", Program.val(nOtherAllow + ""), Program.val(nOtherAllow + ""), "Other Details");

            // Row 10 = tax on ongoing contracts for the year (vatPay) plus the VAT collected total
            // from the loop.
            dataGridView1.Rows[10].Cells[vCol].Value = Convert.ToDouble(vatPay()) + nVatSale;
            // Row 12 = inter-state sales + taxable inter-state total + CST collected, all computed
            // by NewF.
            dataGridView1.Rows[12].Cells[vCol].Value = Convert.ToString(Convert.ToDouble(NewF.InterStateSaleTotal()) + Convert.ToDouble(NewF.TaxableInterStateTot()) + Convert.ToDouble(NewF.CSTCollected()));
            // Row 23 takes NewF's tax-free detail sales value, converted to double and back to a
            // string.
            dataGridView1.Rows[23].Cells[vCol].Value = Convert.ToString(Convert.ToDouble(NewF.vTaxFreeDetailSale()));

            // Row 6 takes the value of NewF.CompTurnOver, converted to double and back to a string
            // in the same way.
            dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToString(Convert.ToDouble(NewF.CompTurnOver()));
            // Row 1 takes the grand total from GrandTotalCalc, which runs its own pass over all
            // periods.
            dataGridView1.Rows[1].Cells[vCol].Value = GrandTotalCalc();
            // Both locals start at 0 and are then set by reference.
            double vAmtAsPerReturn = 0, vAmtPerAudit = 0;
            // Loads the stored return and audit amounts for TaxPayableSchedule3 into locals.
            PointP1value("TaxPayableSchedule3", ref vAmtAsPerReturn, ref vAmtPerAudit);

            // Row 27 carries last year's tax in both column 2 and column 3.
            dataGridView1.Rows[27].Cells[2].Value = Program.val(NewF.SumlastYearTax() + "");
            // Both cells get the same figure, and SumlastYearTax is called once for each cell.
            dataGridView1.Rows[27].Cells[3].Value = Program.val(NewF.SumlastYearTax() + "");
        }
        /// <summary>
        /// Net turnover of invoiced sales for one return and period; 0 when there are no rows.
        /// </summary>
        public double NetTurnOverVAT(double vRetID, double nPrd)
        {
            // A local DataSet, so this helper does not touch the shared dSet that callers may be
            // using.
            DataSet dsVatSale = new DataSet();
            ClsNetTaxTurn objNetTurn = new ClsNetTaxTurn();
            double nVatSale1 = 0;


            // The query has a single unnamed column, so the value is read by position [0].
            dsVatSale.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSalesWithinInvoice"));
            // The aggregate query gives one row even when no invoices match, so this check mainly
            // covers an empty result set.
            if (dsVatSale.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                // Example: two invoice rows with net turnover 4000 and 6000 give 10000.
                nVatSale1 = Convert.ToDouble(dsVatSale.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());

            }
            // The value has already been copied into nVatSale1, so clearing here does not change
            // the result.
            dsVatSale.Clear();

            // The net turnover caller adds this figure to its row 2 running total.
            return nVatSale1;
        }
        /// <summary>
        /// Tax on sale output details for one return. The second addend is always 0 here, so the
        /// result equals the summed nTax.
        /// </summary>
        private double vatPayAnnualSch1(double vRetID, double nPrd)
        {
            // Holds the single aggregate row for the given return.
            DataSet dsTaxPay = new DataSet();
            double nTaxPay1 = 0;
            double nVatsaleCollSch1 = 0;
            double nVatPay1 = 0;
            // Sums nTax over all sale output detail rows of the given return and period. The
            // dealer type is not checked here.
            dsTaxPay.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleoutputDetails"));
            if (dsTaxPay.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                // Read by position because the SUM column carries no alias.
                nVatPay1 = Convert.ToDouble(dsTaxPay.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());

            }
            dsTaxPay.Clear();
            // Example: an nTax total of 750 returns 750.
            nTaxPay1 = nVatPay1 + nVatsaleCollSch1;
            return nTaxPay1;
        }

        /// <summary>
        /// Sum of VAT collected on invoiced sales for one return and period; 0 when nothing
        /// matches.
        /// </summary>
        private double CompSalesVATCollectedAnnualSch1(double vRetID, double nPrd)
        {
            // A local DataSet, independent of the shared dSet.
            DataSet dsVatColl = new DataSet();
            double VatColl1 = 0;


            // There is no dealer-type check here. The net turnover loop calls it only for type-2
            // periods.
            dsVatColl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleswithIninvoice"));
            if (dsVatColl.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                // Example: VAT collected of 180 and 220 on two invoices returns 400.
                VatColl1 = Convert.ToDouble(dsVatColl.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            return VatColl1;


        }

        /// <summary>
        /// Returns the stored totals of camt2 (as per return) and camt4 (as per audit) for one
        /// table ID. Both outputs are reset to 0 first, so they stay 0 when no rows match.
        /// </summary>
        public void PointP1value(string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;            
            // Built as text, with the dealer code and year from clsCommon placed into the query.
            string SQLQuery = "";
            DataTable dt=new DataTable();
            // Single quotes in the table ID are doubled so the value stays inside the SQL string
            // literal. A null ID becomes an empty string.
            SQLQuery = "select sum(camt2)as amt2,sum(camt4) as amt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + (vTableID ?? "").Replace("'", "''") + "'";
            // The DataTable comes back from obcon.Execute, with the table name and the third
            // argument passed through as given.
            dt = obcon.Execute(SQLQuery, "tblTableData", 1);
            // A SUM without GROUP BY returns one row, so this branch normally runs even when no
            // stored rows match.
            if (dt.Rows.Count > 0)
            {                
                // SUM over no rows gives DBNull. Convert.ToString of that is "", which val turns
                // into 0. Decimals in the sums are dropped.
                vAmtAsPerReturn = val(Convert.ToString(dt.Rows[0]["amt2"]));
                // Example: stored audit amounts of 1200 and 300 give vAmtAsPerAudit = 1500.
                vAmtAsPerAudit = val(Convert.ToString(dt.Rows[0]["amt4"]));
                
            }            
        }

        /// <summary>
        /// Fills rows 3 to 13 of a sales-output grid with running totals per column over type-2
        /// periods. It reads only the first tblSaleoutput row of each return.
        /// </summary>
        public void NewFunction(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            // Local DataSets for the period list and for each period's dealer type.
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // Seven running totals, one for each grid row written below. nRet1 is not related to
            // nRet despite the similar names; each total feeds its own row.
            double nPeriod1 = 0, nRet1 = 0, nReti = 0, nSalReti = 0, nTradeRet1 = 0, nRet = 0, nTypeD = 0, nSHV = 0, nLessSHV = 0;
            dsPeriod.Clear();
            // Same period list as the other fillers: one row per distinct period of the dealer's
            // year.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The dealer type is taken from the latest return of the period only.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Shared dSet is emptied here, so any content another method left in it is lost.
                dSet.Clear();
                if (nTypeD == 2)


                {
                    // SELECT * pulls every column of the return's sale output rows, but only the
                    // first returned row is read below.
                    dSet.Merge(obcon.setDataSet("SELECT * from tblSaleoutput where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + " ", "tblSaleoutput"));
                    // A period whose return has no sale output row adds nothing to any of the
                    // seven totals.
                    if (dSet.Tables["tblSaleoutput"].Rows.Count > 0)
                    {
                        // Row 3 takes nTotalTurnoverRet, row 4 nLessSalesRet, row 5
                        // nLessAllowableRet, row 8 nTotalTrunoverRest, row 10 nTotalTrunoverBaker,
                        // row 12 nTotalTrunoverSHV and row 13 nLessSalesSHV, each as a total over
                        // periods.
                        nReti = nReti + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString());
                        dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToString(nReti);
                        nSalReti = nSalReti + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString());
                        dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToString(nSalReti);
                        nRet = nRet + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                        dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToString(nRet);
                        nTradeRet1 = nTradeRet1 + Convert.ToDouble(" " + dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                        dataGridView1.Rows[8].Cells[vCol].Value = Convert.ToString(nTradeRet1);
                        nRet1 = nRet1 + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                        dataGridView1.Rows[10].Cells[vCol].Value = Convert.ToString(nRet1);
                        nSHV = nSHV + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString());
                        dataGridView1.Rows[12].Cells[vCol].Value = Convert.ToString(nSHV);
                        nLessSHV = nLessSHV + Convert.ToDouble(dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                        dataGridView1.Rows[13].Cells[vCol].Value = Convert.ToString(nLessSHV);

                    }
                    
                }


            }
            

            
        }

        /// <summary>
        /// Goods returned on sales for one return. It returns 0 unless that return's dealer type is
        /// 2.
        /// </summary>
        private double SalesGoodsReturnAnnualCSTSch3(double vRetID, double Period1)
        {
            DataSet dsSales = new DataSet();
            ClsVAT objVat = new ClsVAT();
            ClsCST objCst = new ClsCST();
            DataSet dsReturn = new DataSet();

            double nrt = 0, nrt1 = 0, nrt3 = 0, nLessGoodsRet = 0, nLessGoodsRet1 = 0, nTypeD1 = 0;

            dsReturn.Clear();
            // Distinct keeps one row per dealer type. The next line expects at least one row and
            // throws if the return is not found.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + "  and nPeriod=" + Period1 + "", "tblReturnTaxPeriod"));
            nTypeD1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            // For any other dealer type all four parts stay 0 and the method returns 0.
            if (nTypeD1 == 2)
            {
                dsSales.Clear();
                // Returns on tax-inclusive invoices (nTaxIncluded=1) count the goods value only.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + Period1 + "  and nTaxIncluded=1 ", "tblSalesWithinInvoice"));
                if (dsSales.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    // Example: tax-inclusive returns of 600 and 400 on two invoices give nrt =
                    // 1000.
                    nrt = Convert.ToDouble(Program.val(dsSales.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
                }
                dsSales.Clear();
                // Returns on tax-exclusive invoices also add the tax refunded. Example: goods 1000
                // plus tax 50 gives 1050.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + Period1 + "  and nTaxIncluded=0 ", "tblSalesWithinInvoice"));
                if (dsSales.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    // The goods value and the refunded tax are added for the tax-exclusive rows
                    // only.
                    nrt1 = Convert.ToDouble(dsSales.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(dsSales.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
                }

                dsSales.Clear();
                // Adds returns recorded against tax-free sales and against branch or consignment
                // sales, limited to the 'Sale' form type.
                dsSales.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + Period1 + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                if (dsSales.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    // Read by position because this SUM has no alias.
                    nLessGoodsRet = Convert.ToDouble(dsSales.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                }

                dsSales.Clear();
                dsSales.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + Period1 + " and cFormType = 'Sale'", "tblDetailBranchCon"));
                if (dsSales.Tables["tblDetailBranchCon"].Rows.Count > 0)
                {
                    // Branch and consignment returns for the 'Sale' form type, read the same way.
                    nLessGoodsRet1 = Convert.ToDouble(dsSales.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                }
            }

            // Total = inclusive returns + exclusive returns with tax + tax-free returns + branch
            // returns.
            nrt3 = nrt + nrt1 + nLessGoodsRet + nLessGoodsRet1;
            // Example: 1000 + 1050 + 200 + 0 = 2250, which the net turnover loop adds to row 4.
            return nrt3;

        }



        /// <summary>
        /// VAT collected for one return when the dealer type is 2, otherwise 0.
        /// </summary>
        private double CompSalesTaxIncludedAnnualSch3(double vRetID, double nPrd)
        {
            DataSet dsVatPay = new DataSet();
            DataSet dsReturn = new DataSet();
            double nTypeD = 0, VatPay1 = 0;
            // Both local sets start empty, so Rows[0] below can only be this return's type.
            dsVatPay.Clear();
            dsReturn.Clear();
            // The next line reads Rows[0], so the return must exist in tblReturnTaxPeriod.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + "  and nPeriod=" + nPrd + "", "tblReturnTaxPeriod"));
            nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            if (nTypeD == 2)
            {
                // Sums nVATCollected over every invoice row of the return, with no nTaxIncluded
                // filter.
                dsVatPay.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblSaleswithIninvoice"));
                if (dsVatPay.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
                {
                    // Example: VAT collected of 150 and 250 gives 400.
                    VatPay1 = Convert.ToDouble(dsVatPay.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
                }
            }

            // Stays 0 for returns whose dealer type is not 2.
            return VatPay1;

        }
        /// <summary>
        /// Tax payable for one return = tax on sale output details + tax on ongoing contract
        /// details. It is 0 unless the dealer type is 2. It uses its own connection object rather
        /// than the shared obcon.
        /// </summary>
        private double vatPayAnnualSch3(double vRetID, double nPrd)
        {
            DataSet dsTaxPay = new DataSet();
            clsDBConnection dbcon = new clsDBConnection();
            double nTypeD = 0, nTaxPay1 = 0;
            DataSet dsReturn = new DataSet();
            double nVatPay1 = 0, nVatsale1 = 0;

            dsTaxPay.Clear();
            dsReturn.Clear();
            // The dealer type is read through the local dbcon, like both queries below.
            dsReturn.Merge(dbcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + "  and nPeriod=" + nPrd + "", "tblReturnTaxPeriod"));
            nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            if (nTypeD == 2)
            {
                // Tax on sale output detail rows of the given return and period.
                dsTaxPay.Merge(dbcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleoutputDetails"));
                if (dsTaxPay.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    nVatPay1 = Convert.ToDouble(dsTaxPay.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }

                dsTaxPay.Clear();
                // Tax on ongoing contract detail rows of the same return and period.
                dsTaxPay.Merge(dbcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblOnGoingDtl"));
                if (dsTaxPay.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    nVatsale1 = Convert.ToDouble(dsTaxPay.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
            }

            // Example: 300 sale output tax plus 120 ongoing contract tax returns 420.
            nTaxPay1 = nVatPay1 + nVatsale1;
            return nTaxPay1;

        }

        /// <summary>
        /// Fills rows 2 to 4 for work contracts: exempt turnover, deduction 6 and deduction 6A,
        /// each summed over type-2 periods.
        /// </summary>
        public void ComputationofNetTurnover96GSch3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // nConga1 feeds row 2, nConga2 row 3 and nWork row 4. All three start at 0 and only
            // grow over type-2 periods.
            double nPeriod1 = 0, nTypeD = 0, nWork = 0, nConga1 = 0, nConga2 = 0;

            dsPeriod.Clear();
            // One row per distinct period of the year drives the loop.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The dealer type is read from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Shared dSet is emptied before the type test, so no earlier content is read.
                dSet.Clear();
                if (nTypeD == 2)
                {
                    dSet.Clear();
                    // Three sums over the work contracts of this return, one aggregate row.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe)) as `nLessTurnoverExe`,IIF(ISNULL(Sum(nLessDed6)),0,Sum(nLessDed6)) as `nLessDed6`,IIF(ISNULL(Sum(nDed6A)),0,Sum(nDed6A)) as `nDed6A` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='Work' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoing"));
                    if (dSet.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        // Example: exempt turnover of 100 and 250 in two periods leaves row 2 at
                        // 350.
                        nConga1 = nConga1 + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                        dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToString(nConga1);
                        // Deduction 6 is kept in nConga2 and written to row 3 after each period.
                        nConga2 = nConga2 + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                        dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToString(nConga2);
                        // Deduction 6A is kept in nWork and written to row 4 after each period.
                        nWork = nWork + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                        dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToString(nWork);
                    }
                }
            }
        }
        /// <summary>
        /// Fills row 2 with exempt turnover of leases summed over type-2 periods.
        /// </summary>
        public void ComputationofNetTurnover96FImport(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // nWorkln is the running exempt-turnover total written to row 2.
            double nPeriod1 = 0, nTypeD = 0, nWorkln = 0;

            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The type is read from the latest return of the period, as in the other fillers.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                dSet.Clear();
                if (nTypeD == 2)
                {
                    dSet.Clear();
                    // Lease contracts only, one aggregate row for the return.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe)) as `nLessTurnoverExe` from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoing"));
                    if (dSet.Tables["tblOnGoing"].Rows.Count > 0)
                    {
                        // Example: lease exempt turnover of 400 then 600 leaves row 2 at 1000.
                        nWorkln = nWorkln + Convert.ToDouble(dSet.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                        // Written only on type-2 periods, so with none the cell keeps what it held
                        // before.
                        dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToString(nWorkln);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tax-payable-by-rate grid. It rebuilds the layout, zeroes columns 2 and 3,
        /// then adds one row per rate found across the latest returns of type-2 periods.
        /// </summary>
        public void TaxPayableSchedule3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            // Local DataSets for the period list, the dealer type and the rate summary.
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            DataSet dsTAx = new DataSet();
            double nPeriod1 = 0, nTypeD = 0, nSchImp = 0;

            ClsScheduleMain S = new ClsScheduleMain();
            // The grid layout comes from ClsScheduleMain. Columns 2 and 3 are reset right after,
            // so values it may have placed there are replaced by zeros.
            S.TaxPayableSchedule3(dataGridView1);
            // Uses the grid's current row count, so every row in the rebuilt layout gets zeros,
            // any trailing blank row included.
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                // The cells get the number 0, not the string "0" that other fillers write.
                dataGridView1.Rows[r].Cells[2].Value = 0;
                dataGridView1.Rows[r].Cells[3].Value = 0;
            }
            // sQry collects one bracketed (period, return) condition for each type-2 period.
            string sQry = "";
            dsPeriod.Clear();

            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            // Every period is checked, but only type-2 periods add a condition.
            for (int j = 0; j < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                // The dealer type comes from the period's latest return.
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Periods of other dealer types add no condition, so their rows never reach the
                // rate query.
                if (nTypeD == 2)
                {
                    
                    // Builds an OR list of (period, latest return) pairs so one query covers every
                    // period. Example: "(nPeriod = 4 and nReturnid =2) or (nPeriod = 5 and
                    // nReturnid =1)", later wrapped in outer brackets.
                    if (sQry.Length > 0)
                        sQry = sQry + " or  (nPeriod = " + Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"])) + ")";
                    else
                        sQry = "(nPeriod = " + Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"])) + ")";


                }
            }
            // With no type-2 period there is nothing to query. The grid keeps its zeroed columns
            // and gets no rate rows.
            if (sQry == "") return;
            // The outer brackets keep the ORs from binding with the AND conditions around them in
            // the WHERE clauses.
            sQry="("+sQry+")";
            // Read from tblOption once per call, with a missing value treated as an empty string.
            nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            // Emptied so the rate summary table holds only this query's rows.
            dsTAx.Clear();
            // Three sources are summed per rate: invoiced sales, ongoing contract details and sale
            // output details. The outer query merges equal rates into one row. UNION (not UNION
            // ALL) drops rows that are identical in all four columns.
            dsTAx.Merge(obcon.setDataSet("select  first(Rate) as `MRATE`,sum(amt) as `MAMT`,sum(tax) as `MTAX`,first(A) as Tmp   from(" +
                "Select T1.nRate as `RATE`,SUM(T1.nNetTurnOver) as `AMT`,SUM(T1.nVatPayable) as `TAX`,'A' as A  " +
                "from tblSalesWithinInvoice as T1  where T1.ncodeNo= " + clsCommon.vCodeNo + " and T1.nFinYear =" + clsCommon.nFyear + "  and " + sQry + "   " +
                "Group by  T1.nRate " +
                "union " +
                "select T2.nRate as `RATE`,SUM(T2.nAmount)  as `AMT`,SUM(T2.nTaxAmount) as `TAX`,'B' as A  " +
                "from tblOnGoingDtl  as T2 where T2.ncodeNo= " + clsCommon.vCodeNo + " and T2.nFinYear =" + clsCommon.nFyear + "  and " + sQry + "  " +
                "Group by  T2.nRate " +
                "union " +
                "select T3.nRates as `RATE`,SUM(T3.nSalesAmt)  as `AMT`,SUM(T3.nTax) as `TAX`,'B' as A  " +
                "from tblSaleoutputDetails  as T3 where T3.ncodeNo= " + clsCommon.vCodeNo + " and T3.nFinYear =" + clsCommon.nFyear + "  and " + sQry + "   " +
                "Group by  T3.nRates) Asec group by rate", "tblSalesWithinInvoice1"));
            // Example: invoice rows at rate 5 summing 1000 and ongoing rows at rate 5 summing 200
            // end as one outer row with MRATE 5 and MAMT 1200.
            if (dsTAx.Tables["tblSalesWithinInvoice1"].Rows.Count > 0)
            {
                // One grid row per distinct rate, in the order the outer GROUP BY returns them.
                for (int s = 0; s < dsTAx.Tables["tblSalesWithinInvoice1"].Rows.Count; s++)
                {
                    // After Add, the new row sits at Count − 2 when the grid keeps its blank entry
                    // row last. Columns 2 and 4 both receive the amount.
                    dataGridView1.Rows.Add(1);
                    // The rate is shown with two decimals: 12.5 becomes "12.50".
                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToDouble(dsTAx.Tables["tblSalesWithinInvoice1"].Rows[s]["MRATE"].ToString()).ToString("0.00");
                    // The summed amount is converted to double before it goes into the cell.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = Convert.ToDouble(dsTAx.Tables["tblSalesWithinInvoice1"].Rows[s]["MAMT"].ToString());
                    // Column 4 gets the same amount as column 2.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = Convert.ToDouble(dsTAx.Tables["tblSalesWithinInvoice1"].Rows[s]["MAMT"].ToString());


                }
            }
            // The last row's first cell gets the row count.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;
        }
        /// <summary>
        /// Amount of ongoing contract details at one rate, summed over the latest returns of type-2
        /// periods.
        /// </summary>
        private double OnGoingAmt(double nRt)
        {
            // A local set, so the shared dSet stays untouched.
            DataSet dsSaleTax = new DataSet();
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            double nPeriod1 = 0, nSalReti = 0, nTypeD = 0;
            dsPeriod.Clear();
            // Loops over every distinct period of the year, independent of any caller's loop.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The dealer type is read from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Cleared each pass so the table holds only this period's aggregate row.
                dsSaleTax.Clear();
                if (nTypeD == 2)
                {
                    // The rate is written into the SQL text in its default numeric form, so only
                    // rows with exactly that nRate match.
                    dsSaleTax.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt,IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt   from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nRate=" + nRt + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblOnGoingDtl"));

                    if (dsSaleTax.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        // Example: 800 at rate 5 in one period and 400 in another return 1200 for
                        // nRt = 5.
                        nSalReti = nSalReti + Convert.ToDouble(dsSaleTax.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
                    }
                    
                }
            }
            
            // Returns 0 when no type-2 period has ongoing detail rows at this rate.
            return nSalReti;

        }
        /// <summary>
        /// Net turnover of invoiced sales at one rate, summed over type-2 periods.
        /// </summary>
        private double SaleWithinNetTurnover(double nRt)
        {
            DataSet dsSaleTax = new DataSet();
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // nSalReti gathers the per-period sums for the requested rate.
            double nPeriod1 = 0, nSalReti = 0, nTypeD = 0;
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // Each period contributes only through its latest return.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                dsSaleTax.Clear();
                if (nTypeD == 2)
                {
                    // Matches invoice rows whose nRate equals nRt exactly and sums their net
                    // turnover.
                    dsSaleTax.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nRate=" + nRt + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSalesWithinInvoice"));

                    if (dsSaleTax.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        // Example: net turnover of 3000 and 2000 at rate 12.5 across two periods
                        // returns 5000.
                        nSalReti = nSalReti + Convert.ToDouble(dsSaleTax.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
                    }
                    
                }
            }
            
            // Returns 0 when nothing matches at the rate.
            return nSalReti;
        }

        /// <summary>
        /// VAT payable on invoiced sales at one rate, summed over type-2 periods.
        /// </summary>
        private double SaleWithinNetTurnoverVATPayable(double nRt)
        {
            DataSet dsSaleTax = new DataSet();
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // nSalReti here gathers VAT payable, not turnover.
            double nPeriod1 = 0, nSalReti = 0, nTypeD = 0;
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                dsSaleTax.Clear();
                if (nTypeD == 2)
                {
                    // The same rate filter as SaleWithinNetTurnover, summing nVatPayable instead
                    // of nNetTurnOver.
                    dsSaleTax.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as  `nVatPayable` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nRate=" + nRt + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSalesWithinInvoice"));

                    if (dsSaleTax.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                    {
                        // Example: VAT payable of 125 and 250 at one rate returns 375.
                        nSalReti = nSalReti + Convert.ToDouble(dsSaleTax.Tables["tblSalesWithinInvoice"].Rows[0]["nVatPayable"].ToString());
                    }

                }
            }

            return nSalReti;
        }

        /// <summary>
        /// Sales amount in sale output details at one rate (column nRates), summed over type-2
        /// periods.
        /// </summary>
        private double SaleAmt(double nRt)
        {
            DataSet dsSaleTax = new DataSet();
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // nSalReti gathers the sales amounts for the requested rate.
            double nPeriod1 = 0, nSalReti = 0, nTypeD = 0;
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                dsSaleTax.Clear();
                if (nTypeD == 2)
                {
                    // Filters sale output detail rows on nRates, the rate column of that table.
                    dsSaleTax.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nRates=" + nRt + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSaleoutputDetails"));

                    if (dsSaleTax.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        // Example: sales of 1500 and 500 at rate 5 return 2000.
                        nSalReti = nSalReti + Convert.ToDouble(dsSaleTax.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
                    }
                    
                }
            }
            
            return nSalReti;
        }
        /// <summary>
        /// Fills the purchase turnover grid. Rows 5 to 14 build up by adding each period's value to
        /// the cell itself, so those cells must be zero before the loop.
        /// </summary>
        public void TurnoverofPurchaseSchedule3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // ndAmt1 ends as the year's net tax and nTotTax as the year's net purchases from the
            // register, both over type-2 periods.
            double nPeriod1 = 0, nTypeD = 0, ndAmt1 = 0, nTotTax = 0;
            DataSet dsTax = new DataSet();
            dsTax.Clear();
            // Records the per-period other-allowance amounts under this table ID.
            clsImportDataPart12 objPeriod12 = new clsImportDataPart12();
            // Zeroes rows 1 to Count − 4, which keeps the last three rows. Row 14 is zeroed on its
            // own in the next statement.
            for (int i = 1; i <= dataGridView1.Rows.Count - 4; i++)
            {
                dataGridView1.Rows[i].Cells[vCol].Value = "0";
            }
            dataGridView1.Rows[14].Cells[vCol].Value = "0";
            dsTax.Clear();


            // Row 4 = goods returned on purchases within the state plus goods returned on
            // inter-state purchases, both summed over the year.
            dataGridView1.Rows[4].Cells[vCol].Value = PurchaseGoodsReturnAnnualSch3() + PurchaseInterStateGoodsretSch3();


            // The DataTable from Execute is merged only to count periods, which decides whether
            // the delete runs.
            dsPeriod.Merge(obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod", 2));
            // Clears this table's earlier audit rows, but only when periods exist, before the
            // per-period SaveDetails calls below.
            if (dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                obcon.exeSQLQuery("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='TurnoverofPurchaseSchedule3'");   
            // Emptying the first result stops the reload below from doubling the period rows.
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                // The period number drives both the return lookup and the data queries of this
                // pass.
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Cleared each pass so the tables read below hold only this period's rows.
                dsTax.Clear();
                if (nTypeD == 2)
                {
                    // Five inter-state purchase sums for the return, one aggregate row.
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(Sum(nPurchaseTaxInterState)),0,Sum(nPurchaseTaxInterState)) as `nPurchaseTaxInterState`,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1, "tblInterStateTurnover"));
                    if (dsTax.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        // Row 7 combines taxable inter-state purchases and other exempt
                        // inter-state turnover.
                        dataGridView1.Rows[5].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString()));
                        // Each cell adds to its own value, so these rows end as year totals only
                        // because they were zeroed above. Example: row 6 goes 0, then 300, then
                        // 300 + 200 = 500.
                        dataGridView1.Rows[6].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString()));
                        // Example: 400 taxable plus 100 other exempt adds 500 to row 7.
                        dataGridView1.Rows[7].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) + Convert.ToDouble(dsTax.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString()));
                        // Row 8 gathers nPurchaseBrTrans in the same add-to-cell way.
                        dataGridView1.Rows[8].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString()));
                    }
                    dsTax.Clear();
                    // Six purchase-side sums from tblSalesPurchases for the return.
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(Sum(nPurchaseTaxFreeTurnover)),0,Sum(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1, "tblSalesPurchases"));
                    if (dsTax.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // Rows 9 to 14 follow the same add-to-cell pattern for BC transfer,
                        // unregistered, exempt, tax-free, other-allowance and registered
                        // purchases.
                        dataGridView1.Rows[9].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString()));
                        dataGridView1.Rows[10].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[10].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString()));
                        dataGridView1.Rows[11].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString()));
                        dataGridView1.Rows[12].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[12].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString()));
                        dataGridView1.Rows[13].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[13].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString()));
                        // Row 14 was zeroed separately above, so it can also be added to safely.
                        dataGridView1.Rows[14].Cells[vCol].Value = (Convert.ToDouble(dataGridView1.Rows[14].Cells[vCol].Value) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString()));
                        // Saves other allowances on purchases once per type-2 period, both as the
                        // return amount and the audit amount.
                        objPeriod12.SaveDetails("TurnoverofPurchaseSchedule3", Program.val(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() + ""), Program.val(dsTax.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() + ""), "Other Details");
                    }
                    dsTax.Clear();
                    // Net tax and net purchases from the register are added up across periods.
                    // They only feed the row 1 total and get no row of their own.
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblPurchaseRegister"));
                    // One aggregate row, so the net tax of the return is read from Rows[0].
                    if (dsTax.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        ndAmt1 = ndAmt1 + Convert.ToDouble(dsTax.Tables["tblPurchaseRegister"].Rows[0]["nNetTax"].ToString());
                    }
                    dsTax.Clear();
                    // A separate query over the same register rows, for net purchases.
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblPurchaseRegister"));
                    if (dsTax.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        // With rows 4 to 14 summing 9000, net purchases 20000 and net tax 1000,
                        // row 1 becomes 30000.
                        nTotTax = nTotTax + Convert.ToDouble(dsTax.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                    }
                }

            }
            // Row 1 = rows 4 to 14 + net purchases + net tax. Each part passes through val, so
            // decimals are dropped before adding.
            dataGridView1.Rows[1].Cells[vCol].Value = val(Convert.ToString(dataGridView1.Rows[4].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[5].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[6].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[7].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[8].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[9].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[10].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[11].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[12].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[13].Cells[vCol].Value)) +val(Convert.ToString(dataGridView1.Rows[14].Cells[vCol].Value)) +val(Convert.ToString(nTotTax)) +val(Convert.ToString(ndAmt1));
        }
        /// <summary>
        /// Alternative purchase fill. It adds up values in locals and writes rows 5 to 16 once
        /// after the loop. Row 16 repeats the registered-dealer purchases shown in row 14.
        /// </summary>
        public void TurnoverofPurchaseSchedule3ImportTemp(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
           

            // Shared dSet is emptied before any query here.
            dSet.Clear();

            // Row 4 here takes only the register-side goods returns, without the inter-state
            // returns that the other purchase fill adds.
            dataGridView1.Rows[4].Cells[vCol].Value = PurchaseGoodsReturnAnnualSch3();

            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // Locals gather the totals over all type-2 periods and are written to the grid once
            // the loop ends.
            double nPeriod1 = 0, nTax9 = 0, nBranch = 0, nTax5 = 0, nTax10 = 0, nTax11 = 0, nTax12 = 0, nTax13 = 0, nTaxFree = 0, nTax14 = 0, nNetTax = 0, nNet1 = 0, nWork = 0, nTypeD = 0;
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The dealer type comes from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);









                // Emptied before each period's queries.
                dSet.Clear();
                if (nTypeD == 2)
                {
                    // Reads column values without SUM, so only the first inter-state row of the
                    // return counts.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nPurchaseHighSeas),0,nPurchaseHighSeas) as `nPurchaseHighSeas`,IIF(ISNULL(nPurchaseDirectImport),0,nPurchaseDirectImport) as `nPurchaseDirectImport`,IIF(ISNULL(nPurchaseBrTrans),0,nPurchaseBrTrans) as `nPurchaseBrTrans`,IIF(ISNULL(nPurchaseTaxInterState),0,nPurchaseTaxInterState) as `nPurchaseTaxInterState` ,IIF(ISNULL(nPurchaseOthExmptTurnover),0,nPurchaseOthExmptTurnover) as `nPurchaseOthExmptTurnover` from  tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblInterStateTurnover"));

                    if (dSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        // nTax5 gathers high-seas purchases and nTax9 direct imports.
                        nTax5 = nTax5 + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                        nTax9 = nTax9 + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                        // nBranch gathers nPurchaseBrTrans for row 8.
                        nBranch = nBranch + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                        // The inter-state taxable and other-exempt purchases go together into one
                        // total, which is written to row 7.
                        nTax13 = nTax13 + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                    }

                    dSet.Clear();
                    // Also reads per-row values without SUM, so only the first tblSalesPurchases
                    // row of the return counts.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nPurchaseBCTransfer),0,nPurchaseBCTransfer) as `nPurchaseBCTransfer`,IIF(ISNULL(nPurchaseGoodsUnRegDealer),0,nPurchaseGoodsUnRegDealer) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(nPurchaseExemptTurnover),0,nPurchaseExemptTurnover) as `nPurchaseExemptTurnover`,IIF(ISNULL(nPurchaseTaxFreeTurnover),0,nPurchaseTaxFreeTurnover) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(nPurchaseOthAllowChrg),0,nPurchaseOthAllowChrg) as `nPurchaseOthAllowChrg`,IIF(ISNULL(nPurchaseGoodsRegDealer),0,nPurchaseGoodsRegDealer) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblSalesPurchases"));
                    if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // nTax10 to nTax14 and nTaxFree map to rows 9 to 13.
                        nTax10 = nTax10 + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                        nTax11 = nTax11 + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                        nTax12 = nTax12 + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());
                        nTaxFree = nTaxFree + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                        nTax14 = nTax14 + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                        // nNet1 and nWork both add nPurchaseGoodsRegDealer, so rows 14 and 16 end
                        // equal.
                        nNet1 = nNet1 + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                        nWork = nWork + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                    }
                }

            }
            // Written once after the loop, so a year with no type-2 period writes "0" to every one
            // of these rows.
            dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToString(nTax5);
            dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToString(nTax9);
            dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToString(nTax13);
            dataGridView1.Rows[8].Cells[vCol].Value = Convert.ToString(nBranch);
            dataGridView1.Rows[9].Cells[vCol].Value = Convert.ToString(nTax10);
            dataGridView1.Rows[10].Cells[vCol].Value = Convert.ToString(nTax11);
            dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToString(nTax12);
            dataGridView1.Rows[12].Cells[vCol].Value = Convert.ToString(nTaxFree);
            dataGridView1.Rows[13].Cells[vCol].Value = Convert.ToString(nTax14);
            dataGridView1.Rows[14].Cells[vCol].Value = Convert.ToString(nNet1);
            // Row 16 repeats the registered-dealer purchase total.
            dataGridView1.Rows[16].Cells[vCol].Value = Convert.ToString(nWork);


            dSet.Clear();
            // After the loop nPeriod1 holds the last period visited, so this reads that period's
            // register only.
            dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " ", "tblPurchaseRegister"));
            if (dSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                // val drops any decimals from the net tax before it is added.
                nNetTax = nNetTax + val(Convert.ToString(dSet.Tables["tblPurchaseRegister"].Rows[0]["nNetTax"]));
            }
            // Adds the net tax, rows 4 and 9 to 14, the year's net purchases
            // (PurchaseNetTaxTurnAnnualSch3 ignores its arguments) and the inter-state total of
            // the last period's return.
            nNetTax = nNetTax + val(Convert.ToString(dataGridView1.Rows[4].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[9].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[10].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[11].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[12].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[13].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[14].Cells[vCol].Value)) + val(Convert.ToString(val((PurchaseNetTaxTurnAnnualSch3(obCommon.FetchMaxReturnID(nPeriod1), nPeriod1) + ""))) + val(Convert.ToString(val(InterStatePurchaseTotalAnnualSch3(obCommon.FetchMaxReturnID(nPeriod1), nPeriod1) + ""))));

            // Row 1 takes the combined total computed just above.
            dataGridView1.Rows[1].Cells[vCol].Value = Convert.ToString(nNetTax);
        }

        /// <summary>
        /// Sum of nine inter-state sale columns for one return. Nulls count as 0. The result is 0
        /// unless the dealer type is 2.
        /// </summary>
        public double InterStatePurchaseTotalAnnualSch3(double vRetID, double Period1)
        {
            DataSet dsPurchase = new DataSet();
            double nPurReg = 0, nTypeD1 = 0;
            DataSet dsReturn = new DataSet();

            // The next line reads Rows[0], so the return must exist.
            dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + "  and nPeriod=" + Period1 + " ", "tblReturnTaxPeriod"));
            nTypeD1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            dsPurchase.Clear();
            // For other dealer types nPurReg stays 0.
            if (nTypeD1 == 2)
            {
                // The nine columns are added in SQL for each row, with null columns as 0. Only the
                // first row's total is read below.
                dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + Period1 + "  ", "tblInterStateTurnover"));
                if (dsPurchase.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    // Example: nSalesBrTrans 1000, nSalesOutState 500 and the rest null give 1500.
                    nPurReg = Convert.ToDouble(dsPurchase.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                }
            }
            dsPurchase.Clear();
            // Returns 0 when the return has no inter-state row.
            return nPurReg;
        }

        /// <summary>
        /// Net purchases summed over the latest returns of all type-2 periods. Both arguments are
        /// ignored; the whole year is read.
        /// </summary>
        public double PurchaseNetTaxTurnAnnualSch3(double vRetID, double Period1)
        {
            DataSet dsPurchase = new DataSet();
            double nPurReg = 0, nTypeD1 = 0;
            DataSet dsReturn = new DataSet();
            double nPeriod1 = 0;

            dsReturn.Clear();
            // The period list is held in dsReturn, and dsPurchase is reused for both the type and
            // the data.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsPurchase.Clear();
                // For this short step dsPurchase holds the period's dealer type.
                dsPurchase.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + "  and nPeriod=" + nPeriod1 + " ", "tblReturnTaxPeriod"));
                nTypeD1 = Convert.ToDouble(dsPurchase.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Emptied so the register sum merged next is read from a clean table.
                dsPurchase.Clear();
                if (nTypeD1 == 2)
                {
                    // One aggregate row of net purchases for the period's latest return.
                    dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + "  and nPeriod=" + nPeriod1 + " ", "tblPurchaseRegister"));
                    if (dsPurchase.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        // Example: net purchases of 12000 and 8000 in two type-2 periods return
                        // 20000.
                        nPurReg = nPurReg + Convert.ToDouble(dsPurchase.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                    }
                }
            }
            dsPurchase.Clear();

            return nPurReg;
        }
        /// <summary>
        /// Purchase goods returns for the year = goods returned + tax on the register + tax-free
        /// returns + branch returns. The last two are limited to form type 'Purchase'.
        /// </summary>
        private double PurchaseGoodsReturnAnnualSch3()
        {
            DataSet dsPurchase = new DataSet();
            DataSet dsReturn = new DataSet();
            // nPurReg gathers goods returned, nPurReg1 register tax, nTax3 tax-free returns and
            // nTax66 branch returns.
            double nPurReg = 0, nPurReg1 = 0, nTax66 = 0, nPurReg3 = 0, nTypeD1 = 0, nTax3 = 0, nPeriod1 = 0;
            dsReturn.Clear();
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsPurchase.Clear();
                dsPurchase.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + "", "tblReturnTaxPeriod"));
                // The type comes from the latest return of the period.
                nTypeD1 = Convert.ToDouble(dsPurchase.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsPurchase.Clear();
                if (nTypeD1 == 2)
                {
                    // Goods returned from the purchase register of the period's latest return.
                    dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + " ", "tblPurchaseRegister"));
                    if (dsPurchase.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        nPurReg = nPurReg + Convert.ToDouble(dsPurchase.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                    }
                    dsPurchase.Clear();
                    // Sums nTaxAmount over all register rows of the return, not only rows with
                    // goods returned.
                    dsPurchase.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod = " + nPeriod1 + " ", "tblPurchaseRegister"));
                    if (dsPurchase.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        nPurReg1 = nPurReg1 + Convert.ToDouble(dsPurchase.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                    }
                    dsPurchase.Clear();

                    // Tax-free goods returns on the 'Purchase' form type.
                    dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " and cFormType ='Purchase'", "tblDetailTaxFree"));
                    if (dsPurchase.Tables["tblDetailTaxFree"].Rows.Count > 0)
                    {
                        nTax3 = nTax3 + Convert.ToDouble(dsPurchase.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
                    }
                    
                    dsPurchase.Clear();
                    // Branch and consignment goods returns on the 'Purchase' form type.
                    dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet)) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + " and cFormType ='Purchase'", "tblDetailBranchCon"));
                    if (dsPurchase.Tables["tblDetailBranchCon"].Rows.Count > 0)
                    {
                        nTax66 = nTax66 + Convert.ToDouble(dsPurchase.Tables["tblDetailBranchCon"].Rows[0]["GoodsDet"].ToString());
                    }
                }
            }

            // Example: 800 + 40 + 100 + 60 = 1000.
            nPurReg3 = nPurReg + nPurReg1 + nTax3 + nTax66;

            return nPurReg3;
        }

        /// <summary>
        /// Goods returned on inter-state purchases for the year. Unlike the others, this sum is not
        /// filtered by dealer type.
        /// </summary>
        private double PurchaseInterStateGoodsretSch3()
        {
            DataSet dsPurchase = new DataSet();
            DataSet dsReturn = new DataSet();
            // nPurReg gathers the inter-state goods returns over all periods.
            double nPurReg = 0, nPeriod1 = 0, nPurReg2 = 0;
            dsReturn.Clear();
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsPurchase.Clear();
                // FetchMaxReturnID still limits each period to its latest return.
                dsPurchase.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodsReturn)),0,SUM(nGoodsReturn))  from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod1) + " and nPeriod=" + nPeriod1 + "  ", "TbltaxInterStateDtl"));
                if (dsPurchase.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
                {
                    // Example: inter-state goods returns of 250 and 150 give 400.
                    nPurReg = nPurReg + Convert.ToDouble(dsPurchase.Tables["TbltaxInterStateDtl"].Rows[0][0].ToString());
                }
            }

            nPurReg2 = nPurReg;
            // Returns 0 when no period has inter-state detail rows.
            return nPurReg2;
        }


        /// <summary>
        /// Fills the tax payable computation grid in column vCol. Most rows are running sums of
        /// input-tax-credit fields over type-2 periods.
        /// </summary>
        public void ComputationOfTaxPayableSchedule3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {

            int lPeriod = 0;
            lPeriod = nrPeriod();

            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            dsPeriod.Clear();

            // nLastPeriod is filled from the ranked period list after the loop.
            double nPeriod = 0, nTypeD = 0, nLastPeriod = 0;
            // Stays true until the first type-2 period has supplied the brought-forward credit.
            bool FlagExt = true;
            // Running totals, one per grid row written inside the loop.
            double nregDealer1 = 0, nceTax = 0, nceTaxs = 0, nGreentotalAR1 = 0, nTotalAr1 = 0, nexces = 0, nVat1 = 0, nclosgB1 = 0;

            ClsVATAnnual objVat = new ClsVATAnnual();
            // Row 2 takes the advance challan amount for the year from ClsVATAnnual.
            dataGridView1.Rows[2].Cells[vCol].Value = objVat.VATTaxChallanAmountAdvanceAnnual1();


            // The loop visits periods in the order the distinct query returns them, which also
            // decides which period the brought-forward credit comes from.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);

                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                // The dealer type comes from the period's latest return.
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // The shared dSet is emptied before the input-tax-credit query.
                dSet.Clear();
                if (nTypeD == 2)
                {
                    // Row 15 gets last year's tax in columns 2 and 3. This happens inside the
                    // loop, but every pass writes the same value.
                    dataGridView1.Rows[15].Cells[2].Value = Program.val(NewF.SumlastYearTax() + "");
                    // Both columns get the same value, and SumlastYearTax is called once for each.
                    dataGridView1.Rows[15].Cells[3].Value = Program.val(NewF.SumlastYearTax() + "");

                    // Nine sums from tblInputTaxCredit for the return, one aggregate row.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nExcessCrFwd)),0,Sum(nExcessCrFwd)) as `nExcessCrFwd`,IIF(ISNULL(Sum(nExcessCredit)),0,Sum(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(Sum(nEntryTax)),0,Sum(nEntryTax)) as `nEntryTax`,IIF(ISNULL(Sum(nCreditBF)),0,Sum(nCreditBF)) as `nCreditBF`,IIF(ISNULL(Sum(nTaxDeducted)),0,Sum(nTaxDeducted)) as `nTaxDeducted`,IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as `nAmtSalesTax`,IIF(ISNULL(Sum(nETPayable)),0,Sum(nETPayable)) as `nETPayable`,IIF(ISNULL(Sum(nInterestPayable)),0,Sum(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(Sum(nAdjmVat)),0,Sum(nAdjmVat)) as `nAdjmVat` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblInputTaxCredit"));


                    // Reads Rows[0] without a count check and relies on the aggregate row.
                    // Example: excess credit of 500 and 700 leaves row 3 at 1200.
                    nexces = nexces + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                    dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToString(nexces);
                    // Entry tax is kept in nceTax and written to row 4.
                    nceTax = nceTax + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                    dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToString(nceTax);
                    // Credit brought forward is taken only from the first type-2 period in the
                    // order the period query returns, not summed. FlagExt blocks later periods.
                    if (FlagExt)
                    {
                        // Taken from the first type-2 period processed. Example: 900 in that
                        // period and 400 in a later one leave row 6 at 900.
                        nceTaxs = nceTaxs + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                        dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToString(nceTaxs);
                        FlagExt = false;
                    }
                    // Tax deducted goes to row 7 as a running total.
                    nGreentotalAR1 = nGreentotalAR1 + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                    dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToString(nGreentotalAR1);
                    // VAT adjustments go to row 11.
                    nVat1 = nVat1 + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nAdjmVat"].ToString());
                    dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToString(nVat1);
                    // nETPayable goes to row 13.
                    nregDealer1 = nregDealer1 + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                    dataGridView1.Rows[13].Cells[vCol].Value = Convert.ToString(nregDealer1);
                    // Interest payable goes to row 16.
                    nclosgB1 = nclosgB1 + Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                    dataGridView1.Rows[16].Cells[vCol].Value = Convert.ToString(nclosgB1);

                    dSet.Clear();
                    // A new CST calculator is created for each type-2 period.
                    ClsCSTCalc obCST = new ClsCSTCalc();
                    // Row 12 takes the CST adjustment, recomputed on every type-2 period.
                    dataGridView1.Rows[12].Cells[vCol].Value = obCST.CalOfAdsutmentTowardsCSTforSchedule();





                    // Row 5 sums the RAO adjustments of nature 'VAT'.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtAdj)),0,Sum(nAmtAdj)) as `nAmtAdj` from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature='VAT' and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblVATTaxRAODetails"));
                    // The aggregate row is read directly. Example: RAO adjustments of 100 and 50
                    // leave row 5 at 150.
                    nTotalAr1 = nTotalAr1 + Convert.ToDouble(dSet.Tables["tblVATTaxRAODetails"].Rows[0]["nAmtAdj"].ToString());
                    dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToString(nTotalAr1);






                }

            }

            // Holds every period row of the year, ranked so the latest comes first.
            System.Data.DataSet dsPeriod1 = new System.Data.DataSet();
            dsPeriod1.Clear();
            // Ranks periods so the latest comes first. Periods 1 to 3 map to (p+9)*10, so 1 → 100
            // and 3 → 120. Periods 4 to 12 map to (p−3)*10, so 4 → 10 and 12 → 90. Periods 13 to
            // 16 map to (p−12)*30+1, giving 31, 61, 91 and 121. Period 17 maps to 65 and any other
            // to 200. So period 3 (120) ranks after period 12 (90).
            dsPeriod1.Merge(obcon.setDataSet("SELECT nFinYear, nPeriod, IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200))) AS NewPeriod FROM tblReturnTaxPeriod WHERE nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  ORDER BY nFinYear DESC , IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200)))  DESC", "tblReturnTaxPeriod"));

            // With no periods for the year, row 14 is left as it was.
            if (dsPeriod1.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // The top row is the last period of the year, and its excess credit carried
                // forward fills row 14.
                nLastPeriod = Convert.ToDouble(dsPeriod1.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]);
                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dSet.Clear();
                if (nTypeD == 2)
                {
                    // The year taken from the top ranked row equals clsCommon.nFyear, since the
                    // ranking query filters on it.
                    string chkAr = dsPeriod1.Tables["tblReturnTaxPeriod"].Rows[0]["nFinYear"].ToString();
                    dSet.Clear();

                    // The financial year comes from the ranked top row, and the period from
                    // nLastPeriod.
                    dSet.Merge(obcon.setDataSet("SELECT nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + chkAr + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod =  " + nLastPeriod + "", "tblInputTaxCredit"));
                    if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
                    {
                        // Written as a double. Row 14 keeps its value when no input-tax row
                        // matches.
                        dataGridView1.Rows[14].Cells[vCol].Value = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Fills the reduction grid. Rows 2 to 4 hold the purchase value in column 2 and the
        /// reduction in column 3, repeated as the closing balance in columns 4 and 5.
        /// </summary>
        public void ReductionSchedule3Import(System.Windows.Forms.DataGridView dataGridView1)
        {

            int lPeriod = 0;
            lPeriod = nrPeriod();

            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            dsPeriod.Clear();

            // nT91 and nTax9 gather the T1 and T2 totals, nTax10 to nTax14 the 531, 532 and 53
            // purchase and tax pairs, and nTotalIED the 53 tax.
            double nPeriod = 0, nTypeD = 0, nT91 = 0, nTax9 = 0, nTax10 = 0, nTax11 = 0, nTax12 = 0, nTax13 = 0, nTax14 = 0, nTotalIED = 0;
            ClsVATAnnual objVat = new ClsVATAnnual();

            // Periods of the year drive the loop, as in the other fillers.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);




                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                // The type comes from the period's latest return.
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Only type-2 periods read reduction rows.
                if (nTypeD == 2)
                {

                    // Emptied so only this period's row is read.
                    dSet.Clear();
                    // T1 sums the seven purchase-side reduction fields and T2 the matching
                    // tax-side fields. Nulls count as 0.
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTaxFreeP),0,(nTaxFreeP))+IIF(ISNULL(nBuDisP),0,(nBuDisP))+IIF(ISNULL(nResCoP),0,(nResCoP))+IIF(ISNULL(nSalesLessP),0,(nSalesLessP))+IIF(ISNULL(nLiqMRPP),0,(nLiqMRPP))+IIF(ISNULL(nGTDEP),0,(nGTDEP))+IIF(ISNULL(nProTexP),0,(nProTexP)) as `T1`,IIF(ISNULL(nTaxFreeT),0,(nTaxFreeT))+IIF(ISNULL(nBuDisT),0,(nBuDisT))+IIF(ISNULL(nResCoT),0,(nResCoT))+IIF(ISNULL(nSalesLessT),0,(nSalesLessT))+IIF(ISNULL(nLiqMRPT),0,(nLiqMRPT))+IIF(ISNULL(nGTDET),0,(nGTDET))+IIF(ISNULL(nProTexT),0,(nProTexT)) as `T2` ,IIF(ISNULL(nPurLess531),0,(nPurLess531)) as `nPurLess531`,IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(nPurLess532),0,(nPurLess532)) as `nPurLess532`,IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) as `nTaxLess532`,IIF(ISNULL(nPurLess53),0,(nPurLess53)) as `nPurLess53`,IIF(ISNULL(nTaxLess53),0,(nTaxLess53)) as `nTaxLess53` from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblReductionCredit"));
                    if (dSet.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        // Example: T1 totals of 300 and 200 give nT91 = 500, which is later added
                        // into row 4.
                        nT91 = nT91 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["T1"].ToString());
                        nTax9 = nTax9 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["T2"].ToString());
                        // Row 2 takes the nPurLess531 and nTaxLess531 totals, and row 3 takes the
                        // 532 pair.
                        nTax10 = nTax10 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                        dataGridView1.Rows[2].Cells[2].Value = Convert.ToString(nTax10);
                        nTax11 = nTax11 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                        dataGridView1.Rows[2].Cells[3].Value = Convert.ToString(nTax11);
                        nTax12 = nTax12 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                        dataGridView1.Rows[3].Cells[2].Value = Convert.ToString(nTax12);
                        nTax13 = nTax13 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                        dataGridView1.Rows[3].Cells[3].Value = Convert.ToString(nTax13);
                        // The 53 purchase total, which row 4 combines with T1.
                        nTax14 = nTax14 + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString());
                        // Row 4 adds the section-53 purchase total and the T1 total. Example: 2000
                        // + 500 gives 2500.
                        dataGridView1.Rows[4].Cells[2].Value = Convert.ToString(Program.val(nTax14 + "") + Program.val(nT91 + ""));
                        // The 53 tax total, which row 4 combines with T2.
                        nTotalIED = nTotalIED + Convert.ToDouble(dSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString());
                        // Row 4 tax = section-53 tax + T2 total.
                        dataGridView1.Rows[4].Cells[3].Value = Convert.ToString(Program.val(nTotalIED + "") + Program.val(nTax9 + ""));


                        //Closing Balance
                        dataGridView1.Rows[2].Cells[4].Value = Convert.ToString(nTax10);
                        // Closing-balance columns 4 and 5 mirror columns 2 and 3 of the same rows.
                        dataGridView1.Rows[2].Cells[5].Value = Convert.ToString(nTax11);


                        dataGridView1.Rows[3].Cells[4].Value = Convert.ToString(nTax12);
                        dataGridView1.Rows[3].Cells[5].Value = Convert.ToString(nTax13);



                        // Row 4's closing balance repeats the combined purchase and tax figures.
                        dataGridView1.Rows[4].Cells[4].Value = Convert.ToString(Program.val(nTax14 + "") + Program.val(nT91 + ""));
                        dataGridView1.Rows[4].Cells[5].Value = Convert.ToString(Program.val(nTotalIED + "") + Program.val(nTax9 + ""));





                    }
                }
                // Emptied after every period, whatever its type, so the next period cannot read
                // this period's row.
                dSet.Clear();
            }
        }



        /// <summary>
        /// Lists every VAT RAO entry of the year, one grid row each, with serial, RAO number,
        /// amount adjusted and payment date.
        /// </summary>
        public void TBRAOSch3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            // All rows are removed, and the method then fills one row per RAO entry.
            dataGridView1.Rows.Clear();
            DataSet dsPeriod = new DataSet();
            DataSet dsAmt = new DataSet();
            double nPeriod = 0;
            // j is the next grid row to fill, and k is the number of RAO entries listed so far.
            int j = 0, k = 0;


            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsAmt.Clear();
                // Every column of the VAT-nature RAO rows of the latest return. There is no
                // dealer-type filter here.
                dsAmt.Merge(obcon.setDataSet("SELECT * from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + "", "tblVATTaxRAODetails"));
                if (dsAmt.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {
                    // k counts all RAO rows listed so far, so the row after the last entry gets k
                    // + 1.
                    k = Convert.ToInt32(k) + dsAmt.Tables["tblVATTaxRAODetails"].Rows.Count;
                    // One grid row per RAO row of this period.
                    for (int m = 0; m < dsAmt.Tables["tblVATTaxRAODetails"].Rows.Count; m++)
                    {
                        // Cell 0 is written before Rows.Add, so row j must already exist. When the
                        // grid allows user-added rows, its trailing blank row provides it. The
                        // serial m + 1 starts again at 1 for each period.
                        dataGridView1.Rows[j].Cells[0].Value = m + 1;
                        dataGridView1.Rows.Add(1);
                        // The RAO number, amount and payment date are copied as text.
                        dataGridView1.Rows[j].Cells[1].Value = dsAmt.Tables["tblVATTaxRAODetails"].Rows[m]["cRAONo"].ToString();
                        dataGridView1.Rows[j].Cells[2].Value = dsAmt.Tables["tblVATTaxRAODetails"].Rows[m]["nAmtAdj"].ToString();
                        dataGridView1.Rows[j].Cells[3].Value = dsAmt.Tables["tblVATTaxRAODetails"].Rows[m]["cDateofPaymentRAO"].ToString();
                        // Moves to the next grid row for the following entry.
                        j++;
                    }


                }
                // Written after every period, so the final write marks the row after the last
                // listed entry.
                dataGridView1.Rows[k].Cells[0].Value = k + 1;
            }

        }
        /// <summary>
        /// Adds net purchases and the summed rates of all periods into row 0. The rate column adds
        /// rates together, so three rows at 5 give 15.
        /// </summary>
        public void Annex1Sch3Import(System.Windows.Forms.DataGridView dataGridView1)
        {
            double nPeriod = 0;
            DataSet dsPeriod = new DataSet();
            // Row 0 is written below right after Clear, so the grid's blank new row must be
            // present.
            dataGridView1.Rows.Clear();
            // No dealer-type filter is applied here, so every period's latest return counts.
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(Sum(nRate)),0,Sum(nRate)) as `nRate` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + "", "tblPurchaseRegister"));
                dataGridView1.Rows[0].Cells[2].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[2].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                // Example: two returns whose rates sum to 5 and 10 leave 15 in column 1.
                dataGridView1.Rows[0].Cells[1].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[1].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nRate"].ToString());
            }
        }
        /// <summary>
        /// Fills row 0 as Annex1Sch3Import does: net purchases add into column 2 and summed rates
        /// into column 1, for every period's latest return.
        /// </summary>
        public void Annex2Sch3Import(System.Windows.Forms.DataGridView dataGridView1)
        {
            double nPeriod = 0;
            DataSet dsPeriod = new DataSet();
            dataGridView1.Rows.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(Sum(nRate)),0,Sum(nRate)) as `nRate` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + "", "tblPurchaseRegister"));
                // Column 2 grows by each period's net purchases, starting from the empty cell's 0.
                dataGridView1.Rows[0].Cells[2].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[2].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                dataGridView1.Rows[0].Cells[1].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[1].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nRate"].ToString());
            }
        }
        /// <summary>
        /// Fills row 0 in the same way, from the same register sums, for every period.
        /// </summary>
        public void Annex3Sch3Import(System.Windows.Forms.DataGridView dataGridView1)
        {
            double nPeriod = 0;
            DataSet dsPeriod = new DataSet();
            dataGridView1.Rows.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(Sum(nRate)),0,Sum(nRate)) as `nRate` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + "", "tblPurchaseRegister"));
                // The net purchase total is built the same way as in the two methods above.
                dataGridView1.Rows[0].Cells[2].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[2].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                dataGridView1.Rows[0].Cells[1].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[1].Value) + Convert.ToDouble(dSet.Tables["tblPurchaseRegister"].Rows[0]["nRate"].ToString());
            }
        }

        /// <summary>
        /// Lists purchases of type-2 periods one grid row each. Rows typed "No Reduction" are
        /// skipped, so the serial in column 0 counts only listed rows.
        /// </summary>
        public void Annex5Sch3Import(System.Windows.Forms.DataGridView dataGridView1)
        {

            DataSet dsPeriod = new DataSet();
            DataSet dsList = new DataSet();
            dataGridView1.Rows.Clear();
            DataSet dsReturn = new DataSet();
            // nReturnType1 holds the period's dealer type despite its name.
            double nPeriod = 0, nReturnType1 = 0;
            // il is the next grid row and serial number. t1 counts every register row read,
            // skipped ones included.
            int il = 0, t1 = 0;
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The type comes from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                nReturnType1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nReturnType1 == 2)
                {
                    dsList.Clear();
                    // Every register row of the return is read, in the order the query returns
                    // them.
                    dsList.Merge(obcon.setDataSet("SELECT * from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + "", "tblPurchaseRegister"));
                    if (dsList.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        // t1 grows by all rows, including those skipped below.
                        t1 = Convert.ToInt32(t1) + dsList.Tables["tblPurchaseRegister"].Rows.Count;
                        for (int m = 0; m < dsList.Tables["tblPurchaseRegister"].Rows.Count; m++)
                        {
                            // ToString of a null column gives "", so a purchase with no type is
                            // listed.
                            if ((dsList.Tables["tblPurchaseRegister"].Rows[m]["cTypePurchase"].ToString() ?? "") != "No Reduction")
                            {
                                // A row is added only for listed purchases, so grid rows stay in
                                // step with il.
                                dataGridView1.Rows.Add(1);
                                // Serial numbers count listed rows only. Example: three rows with
                                // the middle one "No Reduction" get serials 1 and 2.
                                dataGridView1.Rows[il].Cells[0].Value = il + 1;
                                // Program.val of "" + value turns a null rate into 0 before
                                // formatting with two decimals.
                                dataGridView1.Rows[il].Cells[1].Value = Program.val(dsList.Tables["tblPurchaseRegister"].Rows[m]["nRate"] + "").ToString("0.00");
                                // Net purchases are copied as text.
                                dataGridView1.Rows[il].Cells[2].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nNetPurchases"].ToString();
                                // The reduction amount goes to column 6.
                                dataGridView1.Rows[il].Cells[6].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nReduction"].ToString();
                                // Advances to the next grid row only after a row was written.
                                il++;
                            }
                        }

                    }

                }

            }


        }
        /// <summary>
        /// Lists net purchases and net tax per rate across the latest returns of type-2 periods.
        /// Columns 2 and 4 hold purchases, and columns 3 and 5 hold tax.
        /// </summary>
        public void Annex4Sch3Import(System.Windows.Forms.DataGridView dataGridView1)
        {
            DataSet dsList = new DataSet();
            int t1 = 0;

            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            // The grid is emptied before any query, so an early return leaves it empty.
            dataGridView1.Rows.Clear();
            double nPeriod = 0, nReturnType1 = 0;
            double nSchImp1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            // sQry1 collects the (period, return) conditions of type-2 periods.
            string sQry1 = "";
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                dsReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                // The type comes from the period's latest return.
                nReturnType1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nReturnType1 == 2)
                {
                    // Same (period, latest return) OR list as in TaxPayableSchedule3Import. An
                    // empty list returns with the grid cleared.
                    if (sQry1.Length > 0)
                        sQry1 = sQry1 + " or  (nPeriod = " + Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                    else
                        sQry1 = "(nPeriod = " + Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                }
            }
            if (sQry1 == "") return;

            sQry1 = "(" + sQry1 + ")";
            dsList.Clear();
            // Grouped by nRate, so each rate gives one row. Example: rows at rate 5 of 4000 and
            // 6000 give one row with 10000.
            dsList.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,nRate, IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sQry1 + "   group by nRate  ", "tblPurchaseRegister"));
            if (dsList.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                // t1 ends as the number of rate rows.
                t1 = Convert.ToInt32(t1) + dsList.Tables["tblPurchaseRegister"].Rows.Count;
                // nFlagPurchase is true only while rows are being added and is reset afterwards.
                // It is not reset if an exception is thrown in between.
                clsCommon.nFlagPurchase = true;
                // m indexes both the result rows and the grid rows, since the grid was cleared.
                for (int m = 0; m <= dsList.Tables["tblPurchaseRegister"].Rows.Count - 1; m++)
                {
                    dataGridView1.Rows.Add(1);
                    // The rate is shown with two decimals, e.g. 4 as "4.00".
                    dataGridView1.Rows[m].Cells[1].Value = Convert.ToDouble(dsList.Tables["tblPurchaseRegister"].Rows[m]["nRate"]).ToString("0.00");
                    dataGridView1.Rows[m].Cells[2].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nNetPurchases"].ToString();
                    // Columns 2 and 4 get the same net purchase text.
                    dataGridView1.Rows[m].Cells[4].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nNetPurchases"].ToString();
                    dataGridView1.Rows[m].Cells[3].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nNetTax"].ToString();
                    // Columns 3 and 5 get the same net tax text.
                    dataGridView1.Rows[m].Cells[5].Value = dsList.Tables["tblPurchaseRegister"].Rows[m]["nNetTax"].ToString();

                }
                // The last row's first cell gets the row count.
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;
                // Runs only when rows were added, after the serial is written.
                clsCommon.nFlagPurchase = false;
            }
        }
        /// <summary>
        /// Lists every VAT challan of the year, one grid row each, with period dates, return type,
        /// amount, payment date, due date and interest.
        /// </summary>
        public void TBAmtPaidSch3Import(System.Windows.Forms.DataGridView dataGridView1, int vCol)
        {
            DataSet dsPeriod = new DataSet();
            // All rows are removed, and one row is added per challan.
            dataGridView1.Rows.Clear();
            dsPeriod.Clear();
            DataSet dsAmt = new DataSet();
            double nPeriod = 0;
            // j is the next grid row and serial number.
            int j = 0, k = 0;
            string ReturnType;

            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsAmt.Clear();
                // Every VAT challan row of the period's latest return. There is no dealer-type
                // filter.
                dsAmt.Merge(obcon.setDataSet("SELECT * from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblVATTaxChallanDtl"));
                if (dsAmt.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    k = Convert.ToInt32(k) + Convert.ToInt32(dsAmt.Tables["tblVATTaxChallanDtl"].Rows.Count);

                    for (int m = 0; m < dsAmt.Tables["tblVATTaxChallanDtl"].Rows.Count; m++)
                    {
                        // The row is added before it is written, unlike the RAO list.
                        dataGridView1.Rows.Add(1);
                        // Serial numbers run across all periods, e.g. two challans then three give
                        // 1 to 5.
                        dataGridView1.Rows[j].Cells[0].Value = j + 1;
                        // Start and end dates come from the period number stored on the challan
                        // row.
                        dataGridView1.Rows[j].Cells[1].Value = clsCommon.StartDateSch(Convert.ToInt32(dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["nPeriod"].ToString()));
                        dataGridView1.Rows[j].Cells[2].Value = clsCommon.EndDateSch(Convert.ToInt32(dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["nPeriod"].ToString()));
                        ReturnType = "";
                        // The return type of the period's latest return, read again for each
                        // challan row.
                        ReturnType = obcon.ExecuteResult("Select nReturnType from  tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "");

                        // Return type 0 is shown as Original, 1 as Revised and 2 as Fresh. Any
                        // other value leaves the cell empty.
                        if ((ReturnType.ToString() ?? "") == "0")
                        {
                            // Value "0" is shown as Original.
                            dataGridView1.Rows[j].Cells[3].Value = "Original";
                        }
                        else if ((ReturnType.ToString() ?? "") == "1")
                        {
                            dataGridView1.Rows[j].Cells[3].Value = "Revised";
                        }
                        else if ((ReturnType.ToString() ?? "") == "2")
                        {
                            dataGridView1.Rows[j].Cells[3].Value = "Fresh";
                        }
                        // Amount, payment date, due date and interest are copied as text.
                        dataGridView1.Rows[j].Cells[4].Value = dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["nAmtDeposited"].ToString();
                        dataGridView1.Rows[j].Cells[5].Value = dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["cDateofPayment"].ToString();
                        dataGridView1.Rows[j].Cells[6].Value = dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["cDueDate"].ToString();
                        // Interest amount in column 7.
                        dataGridView1.Rows[j].Cells[7].Value = dsAmt.Tables["tblVATTaxChallanDtl"].Rows[m]["nIntAmount"].ToString();
                        j++;
                    }
                }
            }
        }
        /// <summary>
        /// Grand total of sales for row 1. It adds NewF totals, collected VAT, tax on ongoing
        /// contracts, CST collected on tax-exclusive sales and the sales-purchase allowances, all
        /// summed over type-2 periods.
        /// </summary>
        private double GrandTotalCalc()
        {
            DataSet dsTax = new DataSet();
            // nCSTColl and nSalesPur gather the year's figures that are added beside the NewF
            // totals.
            double nGrandTotal = 0, nSalesPur = 0, nPeriod = 0, nTypeD = 0, nCSTColl = 0, nSaleTax = 0;
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            dsPeriod.Clear();
            dsTax.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The type comes from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTypeD == 2)
                {
                    dsTax.Clear();
                    // CST collected on tax-exclusive taxable inter-state rows only.
                    dsTax.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                    if (dsTax.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        // Example: CST collected of 200 and 100 in two periods gives 300.
                        nCSTColl = nCSTColl + Convert.ToDouble(dsTax.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
                    }
                    dsTax.Clear();
                    // Reads column values without SUM, so only the first tblSalesPurchases row of
                    // the return counts.
                    dsTax.Merge(obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer ),0,(nSalesBCTransfer )) as `nSalesBCTransfer`,IIF(ISNULL(nSalesTaxFreeTurnover ),0,(nSalesTaxFreeTurnover )) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge ),0,(nSalesJobWorkCharge )) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesOthAllowChrg ),0,(nSalesOthAllowChrg )) as `nSalesOthAllowChrg`,IIF(ISNULL(nSalesExemptTurnover ),0,(nSalesExemptTurnover )) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod, "tblSalesPurchases"));
                    if (dsTax.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        // Adds transfers, job work, other allowances and exempt turnover. Tax-free
                        // turnover is read but left out of this sum.
                        nSalesPur = nSalesPur + (Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(dsTax.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                    }
                    dsTax.Clear();
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + " ", "tblSaleoutputDetails"));
                    if (dsTax.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        nSaleTax = nSaleTax + Convert.ToDouble(dsTax.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                    }
                }
            }
            // Adds six NewF totals, the year's collected VAT, ongoing contract tax, the CST
            // collected and the allowances. Example: parts of 10000, 500, 200, 300 and 1000 give
            // 12000.
            nGrandTotal = Convert.ToDouble(NewF.SalesGoodsReturnAnnualCSTSch3()) + Convert.ToDouble(NewF.NetturnSalesAgTaxIncAnnualSch3()) + Convert.ToDouble(NewF.InterStateSaleTotal()) + Convert.ToDouble(NewF.TaxableInterStateTot()) + Convert.ToDouble(CompSalesVATCollected()) + Convert.ToDouble(vatPay()) + nCSTColl + Convert.ToDouble(NewF.vTaxFreeDetailSale()) + nSalesPur;
            // The round trip through a string and Program.val normalises the result returned to
            // row 1.
            nGrandTotal = Program.val(nGrandTotal + "");
            return nGrandTotal;
        }
        /// <summary>
        /// Tax-free sale turnover net of goods returned for one return, read from the first
        /// matching row only.
        /// </summary>
        public double vTaxFreeDetail(double vRetID, double nPrd)
        {
            DataSet dsSales = new DataSet();
            double nnRate = 0;
            DataSet dsReturn = new DataSet();
            double nTypeD = 0;

            dsReturn.Clear();
            // The next line reads Rows[0], so the return must exist.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblReturnTaxPeriod"));
            nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            dsSales.Clear();
            if (nTypeD == 2)
            {
                // Each row gives turnover minus goods returned, with nulls as 0, and only the
                // first row is read.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,(nGoodsTurnover)) - IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " and cFormType ='Sale'", "tblDetailTaxFree"));
                if (dsSales.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    // Example: turnover 5000 with returns 300 gives 4700.
                    nnRate = Convert.ToDouble(dsSales.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
                }
            }
            dsSales.Clear();
            


            // Returns 0 unless the dealer type is 2 and a 'Sale' row exists.
            return nnRate;

        }
        /// <summary>
        /// Goods returned on tax-free sales for one return, from the first matching row; 0 unless
        /// the dealer type is 2.
        /// </summary>
        public double vTaxFreeGoodsDetail(double vRetID, double nPrd)
        {
            DataSet dsSales = new DataSet();
            double nnRate = 0;
            DataSet dsReturn = new DataSet();
            double nTypeD = 0;
            dsReturn.Clear();
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblReturnTaxPeriod"));
            nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            if (nTypeD == 2)
            {
                dsSales.Clear();
                // Per-row value without SUM, so only the first 'Sale' row counts.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " and cFormType = 'Sale'", "tblDetailTaxFree"));
                if (dsSales.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    // Example: a first row with returns of 250 gives 250.
                    nnRate = Convert.ToDouble(dsSales.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
                }
            }
            return nnRate;

        }
        /// <summary>
        /// Turnover against tax-included sales for one return. It adds net invoiced turnover, the
        /// sale output total (passed through CheckNegative), work contract turnover, and the first
        /// lease row's turnover.
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch3(double vRetID, double nPrd)
        {
            DataSet dsSales = new DataSet();
            ClsNetTaxTurn objNetTurn = new ClsNetTaxTurn();

            // vNetTurnWith1 starts as the invoiced turnover and ends as the combined total.
            double vNetTurnWith1 = 0, VatTurn2 = 0, vBalance1 = 0, vOngoingWork1 = 0, vOngoingLease1 = 0, nTypeD = 0;
            DataSet dsReturn = new DataSet();
            dsReturn.Clear();
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblReturnTaxPeriod"));
            // The next line's Rows[0] needs the return to exist.
            nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            if (nTypeD == 2)
            {
                dsSales.Clear();
                // Net turnover over all invoice rows of the return.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSalesWithinInvoice"));
                if (dsSales.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    vNetTurnWith1 = Convert.ToDouble(dsSales.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
                dsSales.Clear();
                // The four sale output turnovers are added per row, and only the first row is
                // read.
                dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblSaleoutput"));
                if (dsSales.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    VatTurn2 = Convert.ToDouble(dsSales.Tables["tblSaleoutput"].Rows[0][0].ToString());
                }
                // CheckNegative is applied to the sale output total before it is added. The other
                // three parts are used as read.
                vBalance1 = clsCommon.CheckNegative(Convert.ToDouble(VatTurn2));
                // Merges into dsSales without clearing it, which adds a tblOnGoing table beside
                // the earlier one.
                dsSales.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + " ", "tblOnGoing"));
                if (dsSales.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    // Work-contract turnover summed over all work rows of the return.
                    vOngoingWork1 = Convert.ToDouble(dsSales.Tables["tblOnGoing"].Rows[0][0].ToString());
                }
                dsSales.Clear();
                // Reads per-row values without SUM, so only the first lease row counts.
                dsSales.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + vRetID + " and nPeriod =" + nPrd + "", "tblOnGoing"));
                if (dsSales.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    vOngoingLease1 = Convert.ToDouble(dsSales.Tables["tblOnGoing"].Rows[0][0].ToString());
                }
            }
            // Example: 10000 invoiced + 2000 sale output + 3000 work + 1000 lease returns 16000.
            vNetTurnWith1 = vNetTurnWith1 + vBalance1 + vOngoingWork1 + vOngoingLease1;
            return vNetTurnWith1;
        }
        /// <summary>
        /// Taxable inter-state total for one return = gross turnover of all rows + tax on
        /// tax-exclusive rows.
        /// </summary>
        private double TaxableInterStateTotAnnualSch3(double vRetID, double nPrd)
        {
            DataSet dsTax = new DataSet();
            double nTaxInter1 = 0, nTaxInter2 = 0, vTaxableTotal1 = 0;
            DataSet dsReturn = new DataSet();
            double nTypeD1 = 0;
            dsReturn.Clear();
            // The next line's Rows[0] needs the return to exist.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblReturnTaxPeriod"));
            nTypeD1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            dsTax.Clear();
            if (nTypeD1 == 2)
            {
                // Gross turnover of every taxable inter-state row, tax-included or not.
                dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblTaxableInterstateSale"));
                if (dsTax.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nTaxInter1 = Convert.ToDouble(dsTax.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
                dsTax.Clear();
                // Tax on the tax-exclusive rows only.
                dsTax.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxGrossSales)),0,SUM(nTaxGrossSales))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  And nTaxIncluded=0  and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblTaxableInterstateSale"));
                if (dsTax.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nTaxInter2 = Convert.ToDouble(dsTax.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
            }
            // Example: gross 10000 plus tax 200 returns 10200.
            vTaxableTotal1 = nTaxInter1 + nTaxInter2;
            return vTaxableTotal1;
        }
        /// <summary>
        /// Lowest period number of the year for a dealer present in tblClientMaster. Returns 0 when
        /// there is none or the value is not an integer.
        /// </summary>
        private int nrPeriod()
        {
            clsDBConnection dbcon = new clsDBConnection();
            DataSet dsMinPeriod = new DataSet();
            int nMinPeriod = 0;
            // The join returns no period unless the dealer code also exists in tblClientMaster.
            // MIN over no rows gives one null row.
            dsMinPeriod.Merge(dbcon.setDataSet("Select min(nPeriod) as `MinPeriod` from  tblReturnTaxPeriod as a , tblClientMaster as b Where a.nCodeNo= " + clsCommon.vCodeNo + " and a.nCodeNo= b.nCodeno and a.nFinYear=" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            if (dsMinPeriod.Tables[0].Rows.Count > 0)
            {
                // A null minimum gives "", TryParse fails, and nMinPeriod stays 0.
                int.TryParse(dsMinPeriod.Tables[0].Rows[0]["MinPeriod"].ToString(), out nMinPeriod);
            }
            return nMinPeriod;
        }
        /// <summary>
        /// Nine inter-state sale columns summed over every row of the latest return of each type-2
        /// period.
        /// </summary>
        public double InterStateSaleTotalAnnual()
        {
            DataSet dsSale = new DataSet();
            double nSaleInter2 = 0;
            // i is the row index for the inner loop and is reset for each period.
            int i = 0;
            dsSale.Clear();
            double nTypeD1 = 0;
            double nPeriod = 0 ;
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i1 = 0; i1 < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i1++)
            {
            nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i1]["nPeriod"]);
            dsReturn.Clear();
            // The type comes from the period's latest return.
            dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + "", "tblReturnTaxPeriod"));
            nTypeD1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            dsSale.Clear();
            if (nTypeD1 == 2)
            {
                // Nine columns are added per row, with nulls as 0.
                dsSale.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + "  ", "tblInterStateTurnover"));
                if (dsSale.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    i = 0;
                    // Unlike InterStatePurchaseTotalAnnualSch3, every returned row is added.
                    for (; i <= dsSale.Tables["tblInterStateTurnover"].Rows.Count - 1; i++)
                    {
                        // Example: two rows totalling 1500 and 500 add 2000.
                        nSaleInter2 = nSaleInter2 + Convert.ToDouble(dsSale.Tables["tblInterStateTurnover"].Rows[i][0].ToString());
                    }
                }
            }
            }
            dsSale.Clear();
            return nSaleInter2;
           
        }

        /// <summary>
        /// Taxable inter-state total for the year = gross turnover + tax on tax-exclusive sales,
        /// summed over type-2 periods.
        /// </summary>
        public double TaxableInterStateTotAnnual()
        {
            DataSet dsTax = new DataSet();
            // nTax gathers gross turnover and nTax1 the tax on tax-exclusive sales.
            double nTax = 0, nTax1 = 0, vTaxableTotal = 0;
            DataSet dsReturn = new DataSet();
            double nTypeD1 = 0, nPeriod = 0;
            
            DataSet dsPeriod = new DataSet();
            dsPeriod.Clear();
            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i < dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The type comes from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD1 = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                dsTax.Clear();
                if (nTypeD1 == 2)
                {
                    // Gross turnover of every taxable inter-state row of the return.
                    dsTax.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + "  ", "tblTaxableInterstateSale"));
                    if (dsTax.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        nTax = nTax + Convert.ToDouble(dsTax.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }

                    dsTax.Clear();
                    // Tax on tax-exclusive rows only.
                    dsTax.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxGrossSales)),0,SUM(nTaxGrossSales))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod =" + nPeriod + "  And nTaxIncluded=0", "tblTaxableInterstateSale"));
                    if (dsTax.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                    {
                        nTax1 = nTax1 + Convert.ToDouble(dsTax.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                    }
                }
            }
            // Example: gross 20000 and tax 400 over the year give 20400.
            vTaxableTotal = nTax + nTax1;
            return vTaxableTotal;
        }

        

        /// <summary>
        /// VAT collected on invoiced sales, summed over the latest returns of type-2 periods.
        /// </summary>
        public double CompSalesVATCollected()
        {
            DataSet dsVat = new DataSet();
            DataSet dsReturn = new DataSet();
            // dsVat1 holds each period's dealer type.
            DataSet dsVat1 = new DataSet();
            dsReturn.Clear();
            double nPeriod = 0, VatCollec = 0, nTypeD1 = 0;
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsVat1.Clear();
                // The type comes from the period's latest return.
                dsVat1.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD1 = Convert.ToDouble(dsVat1.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTypeD1 == 2)
                {
                    dsVat.Clear();
                    // VAT collected over all invoice rows of the return.
                    dsVat.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblSaleswithIninvoice"));
                    if (dsVat.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
                    {
                        // Example: 400 in one period and 600 in another give 1000.
                        VatCollec = VatCollec + Convert.ToDouble(dsVat.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
                    }
                }

            }
            dsVat.Clear();
            // Returns 0 when no type-2 period has invoice rows.
            return VatCollec;
        }

        /// <summary>
        /// Tax on ongoing contract details summed over type-2 periods. nTaxPay1 starts at 0, so the
        /// result equals that sum.
        /// </summary>
        public double vatPay()
        {
            DataSet dsTaxPay = new DataSet();
            DataSet dsReturn = new DataSet();
            DataSet dsVat1 = new DataSet();
            dsReturn.Clear();
            // nGreenTotalArrear gathers the per-period ongoing contract tax.
            double nPeriod = 0, nTaxPay1 = 0, nTypeD1 = 0, nGreenTotalArrear = 0;
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsVat1.Clear();
                // The type comes from the period's latest return.
                dsVat1.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD1 = Convert.ToDouble(dsVat1.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTypeD1 == 2)
                {
                    dsTaxPay.Clear();
                    // Tax on ongoing contract detail rows of the return.
                    dsTaxPay.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblOnGoingDtl"));
                    if (dsTaxPay.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        // Example: 150 and 250 in two periods give 400.
                        nGreenTotalArrear = nGreenTotalArrear + Convert.ToDouble(dsTaxPay.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                    }
                }
            }
            nTaxPay1 = nTaxPay1 + nGreenTotalArrear;
            return nTaxPay1;
        }



        /// <summary>
        /// Tax on sale output details summed over type-2 periods. It uses the shared dSet, so it
        /// overwrites whatever that held.
        /// </summary>
        private double VAT()
        {
            // vat1 gathers the per-period sale output tax.
            double vat1 = 0;
            DataSet dsPeriod = new DataSet();
            DataSet dsReturn = new DataSet();
            dsPeriod.Clear();
            double nPeriod = 0, nTypeD = 0;

            dsPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dsPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(dsPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dsReturn.Clear();
                // The type comes from the period's latest return.
                dsReturn.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeD = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                if (nTypeD == 2)
                {
                    // The shared dSet is emptied and refilled here.
                    dSet.Clear();
                    dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "  ", "tblSaleoutputDetails"));
                    if (dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                    {
                        // Example: tax of 300 and 200 in two periods gives 500.
                        vat1 = vat1 + Convert.ToDouble(dSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                    }
                }
            }
            return vat1;
        }
    }
}
