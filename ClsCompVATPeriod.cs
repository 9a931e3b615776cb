/*
 * Builds the periodic VAT computation report. PeriodicReturn loads a report template into the
 * KDKWord document held in kd. It then runs a series of queries filtered by the client code,
 * financial year, period and return ID kept in static clsCommon fields, writes the results into
 * numbered header fields and table cells, and displays the document. The sections run in a fixed
 * order, and many totals are read back from cells already written through kd.GetSum, so a cell
 * must be filled before any total that reads it. One DataSet is cleared and refilled for most
 * sections, while detail tables grow one row at a time by inserting rows through the TX Text
 * Control behind kd.ctl. Figures that need more than one stored row come from helper classes such
 * as ClsCalc, ClsVAT and ClsNetTaxTurn, and from VATTaxChallanAmountAdvance, which supplies the
 * challan total for the credit table; CompSalesVATCollected is a separate sum query in the same
 * style.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Apart from the kd document, the class keeps no state of its own. Every query here filters on
    /// the static client code, financial year, period and return ID in clsCommon, so those must be
    /// set before any method of this class is called.
    /// </summary>
    class ClsCompVATPeriod
    {
        /// <summary>
        /// kd holds the open template document; each call to PeriodicReturn opens the report file
        /// into it again.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Fills the VAT computation template for the current client, year, period and return. It
        /// then shows the report. Every field and total is written only when the client master row
        /// exists.
        /// </summary>
        public void PeriodicReturn()
        {
            // dsRegClientMaster is reused by nearly every section: each section calls Clear and
            // then Merge, so that Rows[0] belongs to the current query. DataSet.Clear empties the
            // rows of every table in the set but keeps the tables, so a later Merge into the same
            // table name starts from no rows.
            DataSet dsRegClientMaster = new DataSet();
            DataSet dsUnRegClientMaster = new DataSet();
            // dsOngoingData holds only the detail rows of the three contract-work sections, so the
            // parent tblOnGoing row in dsRegClientMaster stays readable while its details are
            // printed.
            DataSet dsOngoingData = new DataSet();
            clsDBConnection clsDbConObj = new clsDBConnection();
            clsCommon clsCmnObj = new clsCommon();
            // The helper objects are created fresh for this call. The figures they return are
            // written straight into cells or combined with values read back from the document.
            ClsCalc clsCalcObj = new ClsCalc();
            ClsVAT clsVATObj = new ClsVAT();
            ClsNetTaxTurn clsNetTaxObj = new ClsNetTaxTurn();

            // Running total for the challan list in table 126; it is only added to inside that
            // loop.
            double subAmount = 0;
            // Row cursor for the detail tables. Each section sets its own first data row after the
            // template's header rows, and the loop leaves it on the row after the last inserted
            // one, which is where totals are written.
            int nRow = 0;
            // Totamount is reused as the running total for tables 113, 117 and 128, and it is set
            // back to 0 before each of them.
            double Totamount = 0, TotTaxamount = 0, TotGross = 0, EndCredit = 0;
            string cEndDate = "";
            double TotVatPayable = 0;

            //load kdkword file
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template must sit in a reports folder under the application's startup folder.
            // Every later write addresses fields and tables by number, so those numbers must exist
            // in this template.
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\ReportComputation-VAT.BRAVETIX");
            // Program.MdiObj must already exist here, since its Icon is read for the caption.
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            //Main Details
            dsRegClientMaster.Clear();
            // vCodeNo is concatenated into the SQL unquoted, as a number; year, period and return
            // ID are placed the same way in every later query.
            dsRegClientMaster.Merge(clsDbConObj.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // Everything below, including the letterhead and the call that shows the document,
            // sits inside this check. When no client row exists, the template is loaded but never
            // shown.
            if (dsRegClientMaster.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Field 101 gets the client name from the first matching row only.
                kd.SetFieldText(101, dsRegClientMaster.Tables[0].Rows[0]["cClientName"].ToString());
                // cEndDate here holds the text returned by FetchAddress(true), which is printed in
                // field 102.
                cEndDate = clsCmnObj.FetchAddress(true);
                // FetchAddress can return text starting with a comma when its first part is blank;
                // the leading comma is removed before printing. An empty string would make
                // Substring(0, 1) throw.
                if (cEndDate.Substring(0, 1) == ",")
                {
                    // For example, ",Main Road" becomes "Main Road"; only one leading comma is
                    // removed.
                    cEndDate = cEndDate.Substring(1, cEndDate.Length - 1);
                }
                kd.SetFieldText(102, cEndDate);
                kd.SetFieldText(103, dsRegClientMaster.Tables[0].Rows[0]["cTINNO"].ToString());
                // Only the date part of the current time is used, so field 104 shows the day the
                // report is generated.
                DateTime cCurrentDate = Convert.ToDateTime(DateTime.Now);
                // The date is built from its parts so it always prints as dd/MM/yy whatever the
                // culture. For example, 5 March 2024 prints "05/03/24".
                string cDate = cCurrentDate.Date.ToString("dd") + "/" + cCurrentDate.Date.ToString("MM") + "/" + cCurrentDate.Date.ToString("yy");
                kd.SetFieldText(104, cDate);
                // Period IDs 1-12 are months, 13-16 quarters and 17-18 halves. Any other ID leaves
                // field 105 unset.
                if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
                {
                    kd.SetFieldText(105, "Monthly");
                }
                else if (clsCommon.nPeriodID >= 13 && clsCommon.nPeriodID <= 16)
                {
                    kd.SetFieldText(105, "Quarter");
                }
                else if (clsCommon.nPeriodID >= 17 && clsCommon.nPeriodID <= 18)
                {
                    kd.SetFieldText(105, "Half");
                }
                dsRegClientMaster.Clear();
                // IIF maps nReturnType 0 to 'Original', 1 to 'Revised' and any other value to
                // 'Fresh', in a column named Return that the loop below reads.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised','Fresh')) as   Return  from tblReturnTaxPeriod where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + "  ", "tblReturnTaxPeriod"));
                // The loop always reads row 0, so when there are several rows the field is written
                // again with the same text. When there are none, field 106 is not set.
                for (int i = 0; i <= dsRegClientMaster.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
                {
                    // The field reads the text from EndDateWithSlash followed by " ( Revised)"
                    // when nReturnType is 1, and likewise for the other labels.
                    kd.SetFieldText(106, clsCommon.EndDateWithSlash() + " ( " + dsRegClientMaster.Tables["tblReturnTaxPeriod"].Rows[0]["Return"].ToString() + ")");
                }

                //Registered Deler
                dsRegClientMaster.Clear();
                //Purchases Return Details
                DataTable dTPurTax = clsDbConObj.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0)))    " +
                                    "from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " +
                                    clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " Group by nTaxIncluded", "GetPurTax");
                // PurReturn adds up the grouped rows of the query above. For example, returns of
                // 400 with tax not included and 300 plus 30 tax included give rows of 400 and 330,
                // so PurReturn is 730. It stays 0 when no unregistered-dealer rows exist, and it
                // is later printed as part of purchase-column row 12 of table 101.
                double PurReturn = 0;
                if (dTPurTax.Rows.Count > 0)
                {
                    for (int i = 0; i < dTPurTax.Rows.Count; i++)
                    {
                        // The query groups by nTaxIncluded, so up to one row for each flag value
                        // is summed here. Rows with nTaxIncluded 0 add nPurReturn only, and rows
                        // with 1 add the return plus its tax.
                        PurReturn = PurReturn + Convert.ToDouble(dTPurTax.Rows[i][0]);
                    }
                }
                // When this query returns no row, the sales column of table 101 and purchase rows
                // 9-14 and 16-18 are left as the template has them, yet the purchase totals
                // further down are still computed from those cells.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (dsRegClientMaster.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    // Column 2 of table 101 is the sales side and column 4 the purchase side. Rows
                    // 6-10 take the sales breakdown, with row 7 computed by ClsVAT instead of read
                    // from this row.
                    kd.TableText(101, 6, 2, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());

                    kd.TableText(101, 7, 2, Convert.ToString(clsVATObj.vTaxFreeDetail("Sale")));

                    kd.TableText(101, 8, 2, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());

                    kd.TableText(101, 9, 2, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());

                    kd.TableText(101, 10, 2, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());

                    // TotGross adds five stored sales amounts. For example, 1000 + 2000 + 300 +
                    // 400 + 500 = 4200; if row 4 later holds 10000, row 11 becomes 5800.
                    TotGross = Convert.ToDouble(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString())
                        + Convert.ToDouble(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString())
                        + Convert.ToDouble(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());

                    // Total tax payable on unregistered-dealer purchases for this return. The same
                    // query runs again after this block for the credit tables, because this
                    // variable exists only inside this block.
                    string cPurVatPay = clsDbConObj.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                                    + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");

                    // Rows 12, 3 and 13 of the sales column are filled only for dealer types 0 and
                    // 2. For other types they stay as the template has them, yet the row 2 total
                    // below still reads them.
                    if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
                    {
                        // Sales-column row 12 = goods returns + tax-free goods returns +
                        // branch-transfer goods returns; for example 500 + 100 + 50 = 650.
                        kd.TableText(101, 12, 2, Convert.ToString(clsCalcObj.SalesGoodsReturn() + Convert.ToDouble(clsVATObj.vTaxFreeGoodsDetail("Sale"))
                                + Convert.ToDouble(clsVATObj.vBranchConGoodsRetDetail("Sale"))));
                        // Row 3 is the inter-state total: inter-state sales + taxable inter-state
                        // turnover + CST collected. Row 2 adds it in and row 4 takes it out again.
                        kd.TableText(101, 3, 2, Convert.ToString(Convert.ToDouble(clsCalcObj.InterStateSaleTotal()) + Convert.ToDouble(clsCalcObj.TaxableInterStateTot()) + Convert.ToDouble(clsCalcObj.CSTCollectedInterState())));

                        // This is merged without a Clear, into a table name of its own, so the
                        // tblSalesPurchases row that is still read below stays in place.
                        dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
                        // TotVatPayable is set here but not read later in this method.
                        if (dsRegClientMaster.Tables["tblInputTaxCredit"].Rows.Count > 0)
                        {
                            TotVatPayable = Convert.ToDouble(dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
                        }

                        double cTaxRev = 0;
                        // An aggregate with no GROUP BY returns exactly one row, and
                        // IIF(ISNULL(...)) turns an empty sum into 0, so cTaxRev gets a number
                        // even when no detail rows exist. This result lands in the same table name
                        // that the turnover-details section uses later.
                        dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                        if (dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                        {
                            cTaxRev = Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                        }


                        // Row 13 = VAT collected on invoices + vatPay - tax already in the sale
                        // output details.
                        kd.TableText(101, 13, 2, Convert.ToString((Convert.ToDouble(clsCalcObj.CompSalesVATCollected()) + Convert.ToDouble(clsVATObj.vatPay()) - Convert.ToDouble(cTaxRev))));
                    }



                    // Row 14 is written for every dealer type, unlike rows 3, 12 and 13 of this
                    // column.
                    kd.TableText(101, 14, 2, Convert.ToString(clsCalcObj.NetturnSalesAgTaxInc()));
                    // Row 2 of table 101 is the grand total of rows 6-10, 3 and 12-14. Each of
                    // those rows must be filled before this line runs, because GetSum reads what
                    // is currently in the document.
                    kd.TableText(101, 2, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 6, 10)) + Convert.ToDouble(kd.GetSum(101, 2, 3, 3)) + Convert.ToDouble(kd.GetSum(101, 2, 12, 14))));

                    // Row 4 = grand total minus inter-state row 3. This must run after row 2 is
                    // written.
                    kd.TableText(101, 4, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 2, 2)) - Convert.ToDouble(kd.GetSum(101, 2, 3, 3))));

                    // Row 11 = row 4 minus the gross of the five sales columns. TotGross uses
                    // nSalesTaxFreeTurnover, while row 7 shows vTaxFreeDetail("Sale"), so the two
                    // need not match.
                    kd.TableText(101, 11, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 4, 4)) - TotGross));

                    // Unregistered-dealer purchases add the purchase figure, the tax payable and
                    // the returns computed above. cPurVatPay may be null when no rows exist.
                    kd.TableText(101, 12, 4, Convert.ToString(Program.val(dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString()) +
                                                            Program.val(cPurVatPay ?? "") + Program.val(PurReturn.ToString())));
                    // Purchase-column rows 9-14 come straight from the stored row, except row 12
                    // which is computed above. Row 15 later subtracts all of rows 9-14 from row 7.
                    kd.TableText(101, 13, 4, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                    kd.TableText(101, 9, 4, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                    kd.TableText(101, 10, 4, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                    kd.TableText(101, 14, 4, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                    kd.TableText(101, 11, 4, dsRegClientMaster.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());

                    // Purchase-column row 16 adds four kinds of purchase returns: goods returns,
                    // tax-free goods returns, inter-state goods returns and branch-transfer goods
                    // returns.
                    kd.TableText(101, 16, 4, Convert.ToString(clsCalcObj.PurchaseGoodsReturn() + clsVATObj.vTaxFreeGoodsDetail("Purchase") + clsVATObj.vTaxInterStateGoodsReturn()
                                + clsVATObj.vBranchConGoodsRetDetail("Purchase")));
                    // Rows 17 and 18 come from ClsCalc. Together with row 16 they form the third
                    // block that is summed into the purchase total.
                    kd.TableText(101, 17, 4, Convert.ToString(clsCalcObj.PurchaseTaxIncluded()));
                    kd.TableText(101, 18, 4, Convert.ToString(clsCalcObj.PurchaseNetTaxTurn()));
                }

                //Interstate Turnover
                dsRegClientMaster.Clear();
                // This section runs whether or not a tblSalesPurchases row was found. It fills
                // purchase-column rows 3-6, the inter-state block that row 2 adds and row 7
                // subtracts again.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
                if (dsRegClientMaster.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    kd.TableText(101, 5, 4, dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                    kd.TableText(101, 3, 4, dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                    kd.TableText(101, 4, 4, dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                    // Row 6 adds three stored amounts; for example 2000 + 500 + 300 = 2800.
                    kd.TableText(101, 6, 4, Convert.ToString(
                                Convert.ToDouble(dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) +
                                Convert.ToDouble(dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString()) +
                                Program.val(dsRegClientMaster.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString())));
                }
                // The purchase column total uses rows 9-14, 3-6 and 16-18. Rows 3-6 may be empty
                // when no inter-state row exists.
                kd.TableText(101, 2, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 9, 14)) + Convert.ToDouble(kd.GetSum(101, 4, 3, 6)) + Convert.ToDouble(kd.GetSum(101, 4, 16, 18))));
                // Row 7 = purchase total minus inter-state rows 3-6, and row 15 then subtracts
                // rows 9-14 from it. These three lines must stay in this order.
                kd.TableText(101, 7, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 2, 2)) - Convert.ToDouble(kd.GetSum(101, 4, 3, 6))));
                // Worked through: rows 9-14 = 6000, rows 3-6 = 4000 and rows 16-18 = 1000 give row
                // 2 = 11000. Row 7 = 11000 - 4000 = 7000, and row 15 = 7000 - 6000 = 1000, so row
                // 15 ends up equal to the sum of rows 16-18.
                kd.TableText(101, 15, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 4, 7, 7)) - Convert.ToDouble(kd.GetSum(101, 4, 9, 14))));

                //Statement of Net Turnover
                kd.TableText(103, 1, 2, Convert.ToString(clsNetTaxObj.CompTurnOver()));
                // Table 103 lists five turnover parts in rows 1-5 and their total in row 6. Row 3
                // comes from clsCommon's method, while the others come from ClsNetTaxTurn.
                kd.TableText(103, 2, 2, Convert.ToString(clsNetTaxObj.CompTurnSaleOnWork()));
                kd.TableText(103, 3, 2, Convert.ToString(clsCmnObj.NetTurnOverSaleOnNewWork()));
                kd.TableText(103, 4, 2, Convert.ToString(clsNetTaxObj.CompTurnSaleOnLease()));
                // For example, parts of 1000, 200, 300, 400 and 500 give 2400 in row 6.
                kd.TableText(103, 5, 2, Convert.ToString(clsNetTaxObj.CompTurnSaleWithIn()));
                // The five net-turnover parts are added together, so each Comp* method is called
                // twice.
                kd.TableText(103, 6, 2, Convert.ToString(Convert.ToDouble(clsNetTaxObj.CompTurnSaleWithIn() +
                                                            Convert.ToDouble(clsNetTaxObj.CompTurnSaleOnLease() +
                                                                Convert.ToDouble(clsNetTaxObj.CompTurnSaleOnWork() +
                                                                    Convert.ToDouble(clsNetTaxObj.CompTurnOver() + Convert.ToDouble(clsCmnObj.NetTurnOverSaleOnNewWork())))))));

                //Details of OnGoing Contract Works
                double ongoingAmount = 0;
                // Three contract-work sections follow: Work, Lease and NewWork. Each reads the
                // first tblOnGoing row of its nature into a summary table and its tblOnGoingDtl
                // rows into a detail table. The Clear here stops an earlier section's tblOnGoing
                // row from being Rows[0].
                dsRegClientMaster.Clear();
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cNature='Work' ", "tblOnGoing"));
                if (dsRegClientMaster.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    // Summary table 105: rows 1-4 are the stored turnover and deductions, row 5 is
                    // the computed net, rows 6-7 are further deductions and row 8 is the final
                    // amount.
                    kd.TableText(105, 1, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                    kd.TableText(105, 2, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                    kd.TableText(105, 3, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                    kd.TableText(105, 4, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                    // Net turnover = turnover excluding tax - (exempt + deduction 6 + deduction
                    // 6A). For example, 100000 - (10000 + 5000 + 2000) = 83000. Subcontract and
                    // non-taxable amounts are then subtracted from it for row 8.
                    ongoingAmount = Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                    kd.TableText(105, 5, 2, Convert.ToString(ongoingAmount));
                    kd.TableText(105, 6, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                    kd.TableText(105, 7, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                    // Continuing the example above: 83000 - (8000 + 3000) = 72000 in row 8.
                    ongoingAmount = ongoingAmount - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                    kd.TableText(105, 8, 2, Convert.ToString(ongoingAmount));
                    // Cleared so that the detail table holds only this section's rows; the Lease
                    // and NewWork sections do the same before their merges.
                    dsOngoingData.Clear();
                    // Only the first tblOnGoing row's nOnID is used, so any further 'Work' rows
                    // are ignored.
                    dsOngoingData.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nOnID=" + dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nOnID"].ToString() + " And cNature= 'Work'  order By nId ", "tblOnGoingDtl"));
                    if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        // Detail rows start at row 2. Each new row is inserted after row nRow-1
                        // before it is written, so the template only needs a header row.
                        nRow = 2;
                        Totamount = 0;
                        if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                        {
                            // Each detail row prints rate, amount and tax. No total row is written
                            // for these contract detail tables.
                            for (int i = 0; i < dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count; i++)
                            {
                                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(107).Cells.GetItem(nRow - 1, 3).Start;
                                ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                                kd.TableText(107, nRow, 1, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nRate"].ToString());
                                kd.TableText(107, nRow, 2, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nAmount"].ToString());
                                kd.TableText(107, nRow, 3, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nTaxAmount"].ToString());
                                nRow = nRow + 1;
                            }
                        }
                    }
                }

                //Details of Lease Contract Works
                dsRegClientMaster.Clear();
                // Same pattern as the Work section, with table 109 as the summary and table 111
                // for details. ongoingAmount is reassigned here, not added to, so the Work result
                // does not carry over.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cNature='Lease' ", "tblOnGoing"));
                if (dsRegClientMaster.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    kd.TableText(109, 1, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                    kd.TableText(109, 2, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                    // Lease works have no deduction 6 or 6A rows, so only the exempt turnover is
                    // subtracted.
                    ongoingAmount = Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()));
                    kd.TableText(109, 3, 2, Convert.ToString(ongoingAmount));
                    kd.TableText(109, 4, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                    kd.TableText(109, 5, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                    // For example, 50000 - 5000 = 45000 in row 3, then 45000 - (4000 + 1000) =
                    // 40000 in row 6.
                    ongoingAmount = ongoingAmount - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                    kd.TableText(109, 6, 2, Convert.ToString(ongoingAmount));
                    dsOngoingData.Clear();
                    dsOngoingData.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nOnID=" + dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nOnID"].ToString() + " And cNature= 'Lease'  order By nId ", "tblOnGoingDtl"));
                    if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        // Detail rows are inserted after row 1 of table 111, so data starts at row
                        // 2.
                        nRow = 2;
                        Totamount = 0;
                        if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                        {
                            for (int i = 0; i < dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count; i++)
                            {
                                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(111).Cells.GetItem(nRow - 1, 3).Start;
                                ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                                kd.TableText(111, nRow, 1, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nRate"].ToString());
                                kd.TableText(111, nRow, 2, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nAmount"].ToString());
                                kd.TableText(111, nRow, 3, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nTaxAmount"].ToString());
                                nRow = nRow + 1;
                            }
                        }
                    }
                }

                //Details of 6(a) OnGoing Contract Works
                dsRegClientMaster.Clear();
                // NewWork contracts use the same eight-row layout and formula as Work, with table
                // 140 as the summary and table 142 for details.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoing where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cNature='NewWork' ", "tblOnGoing"));
                if (dsRegClientMaster.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    kd.TableText(140, 1, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString());
                    kd.TableText(140, 2, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                    kd.TableText(140, 3, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                    kd.TableText(140, 4, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                    ongoingAmount = Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nTurnoverExcTax"].ToString()) - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                    kd.TableText(140, 5, 2, Convert.ToString(ongoingAmount));
                    kd.TableText(140, 6, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString());
                    kd.TableText(140, 7, 2, dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString());
                    ongoingAmount = ongoingAmount - (Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessSubContract"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"].ToString()));
                    kd.TableText(140, 8, 2, Convert.ToString(ongoingAmount));
                    dsOngoingData.Clear();
                    // The detail query is tied to this section's parent by nOnID and to the nature
                    // 'NewWork', and it is ordered by nId so rows print in entry order.
                    dsOngoingData.Merge(clsDbConObj.setDataSet("SELECT * from tblOnGoingDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nOnID=" + dsRegClientMaster.Tables["tblOnGoing"].Rows[0]["nOnID"].ToString() + " And cNature= 'NewWork'  order By nId ", "tblOnGoingDtl"));
                    if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                    {
                        nRow = 2;
                        Totamount = 0;
                        if (dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count > 0)
                        {
                            for (int i = 0; i < dsOngoingData.Tables["tblOnGoingDtl"].Rows.Count; i++)
                            {
                                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(142).Cells.GetItem(nRow - 1, 3).Start;
                                ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(142).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                                kd.TableText(142, nRow, 1, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nRate"].ToString());
                                kd.TableText(142, nRow, 2, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nAmount"].ToString());
                                kd.TableText(142, nRow, 3, dsOngoingData.Tables["tblOnGoingDtl"].Rows[i]["nTaxAmount"].ToString());
                                nRow = nRow + 1;
                            }
                        }
                    }
                }

                //Details of Sales Within the State
                dsRegClientMaster.Clear();
                // Ordered by nId so invoice lines print in entry order. Table 113 takes net
                // turnover, rate and VAT payable for each line.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order By nId ", "tblSalesWithinInvoice"));
                // Table 113 has two header rows, so data starts at row 3. After the loop, nRow
                // points to the template's total row that follows the inserted rows.
                nRow = 3;
                Totamount = 0;
                if (dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    for (int i = 0; i < dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                    {
                        ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(113).Cells.GetItem(nRow - 1, 3).Start;
                        ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(113, nRow, 1, dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows[i]["nNetTurnOver"].ToString());
                        kd.TableText(113, nRow, 2, dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows[i]["nRate"].ToString());
                        kd.TableText(113, nRow, 3, dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"].ToString());
                        // Only nVatPayable is totalled. For example, 500 and 250 give 750 in
                        // column 3 of the row after the data.
                        Totamount = Totamount + Convert.ToDouble(dsRegClientMaster.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"].ToString());
                        nRow = nRow + 1;
                    }
                    // This is written only when rows exist. With none, the template's total row
                    // keeps whatever it already holds.
                    kd.TableText(113, nRow, 3, Convert.ToString(Totamount));
                }

                //SummaryofTax on Sales
                dsRegClientMaster.Clear();
                // tblSaleoutput fills a turnover summary in table 115, with one column (2 to 5)
                // for each turnover field.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblSaleoutput where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
                if (dsRegClientMaster.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    // Row 2 holds the four gross turnovers, rows 3-4 the deductions, and row 5 the
                    // net figures.
                    kd.TableText(115, 2, 2, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString());
                    kd.TableText(115, 2, 3, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString());
                    kd.TableText(115, 2, 4, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                    kd.TableText(115, 2, 5, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                    // Deductions are written only in columns 2 and 3. Columns 4 and 5 of row 5 are
                    // the gross amounts copied unchanged.
                    kd.TableText(115, 3, 2, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString());
                    kd.TableText(115, 4, 3, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                    kd.TableText(115, 4, 2, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                    // CheckNegative is applied only to the gross turnover, before the deductions
                    // are subtracted, so the result can still be negative.
                    kd.TableText(115, 5, 2, Convert.ToString(clsCommon.CheckNegative(Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString())) - (Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()) + Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString()))));
                    // For example, gross 10000 less 1500 gives 8500 in row 5, column 3.
                    kd.TableText(115, 5, 3, Convert.ToString(clsCommon.CheckNegative(Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString())) - Convert.ToDouble(dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString())));
                    kd.TableText(115, 5, 4, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                    kd.TableText(115, 5, 5, dsRegClientMaster.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                    // Row 6 adds column 5 of rows 2-5, that is the bakery-type column.
                    kd.TableText(115, 6, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(115, 2, 5, 5)) + Convert.ToDouble(kd.GetSum(115, 3, 5, 5)) + Convert.ToDouble(kd.GetSum(115, 4, 5, 5)) + Convert.ToDouble(kd.GetSum(115, 5, 5, 5))));
                }


                //Details of Turnover on Sales
                dsRegClientMaster.Clear();
                // The Clear before this merge also removes the one-row tax sum that the
                // dealer-type block put under this table name, so only detail rows are counted
                // here.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblSaleoutputDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order By nId ", "tblSaleoutputDetails"));
                // Rows are inserted after row 1 of table 117, so data starts at row 2.
                nRow = 2;
                Totamount = 0;
                if (dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    for (int i = 0; i < dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows.Count; i++)
                    {
                        ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(117).Cells.GetItem(nRow - 1, 3).Start;
                        ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(117, nRow, 1, dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString());
                        kd.TableText(117, nRow, 2, dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows[i]["nRates"].ToString());
                        kd.TableText(117, nRow, 3, dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString());
                        // The total here is of nSalesAmt, placed in column 1, not of the tax.
                        Totamount = Totamount + Convert.ToInt32(dsRegClientMaster.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString());
                        nRow = nRow + 1;
                    }
                    // The total goes into column 1 of the row after the data, and only when at
                    // least one row exists.
                    kd.TableText(117, nRow, 1, Convert.ToString(Totamount));
                }



                //Details of Purchases Registered Dealer
                dsRegClientMaster.Clear();
                // Registered-dealer purchases for each rate go into table 119, with data from row
                // 3. Each rate is combined with the unregistered-dealer purchases at the same
                // rate, and unregistered rates with no registered match are added afterwards.
                DataTable dtPurchaseRegister = clsDbConObj.Execute("SELECT nNetPurchases,nNetTax,nRate,nid  from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order By nid ", "tblPurchaseRegister");
                DataTable PurDS;
                nRow = 3;
                // dTaxAmount builds up across both loops or the else branch, and it is printed
                // once after them.
                double dTaxAmount = 0, dNetPur = 0, dPurTaxPayable = 0, dRt = 0;
                int nOrderId = 0;
                string RateStr = "";
                if (dtPurchaseRegister.Rows.Count > 0)
                {
                    for (int i = 0; i < dtPurchaseRegister.Rows.Count; i++)
                    {
                        ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Cells.GetItem(nRow - 1, 3).Start;
                        ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                        // These are reset for each rate, so a rate with no unregistered match adds
                        // 0 instead of the previous rate's figures.
                        dNetPur = 0; dPurTaxPayable = 0;
                        // Only the first unregistered row at this rate with nPurApplicable = 1 is
                        // used. For example, registered 10000 at rate 5 with tax 500, plus
                        // unregistered 2000 with tax 100, prints 12000 and 600.
                        PurDS = clsDbConObj.Execute("Select nRate,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  and nRate =" + dtPurchaseRegister.Rows[i]["nRate"].ToString() + " and nPurApplicable =1", "TBL");
                        if (PurDS.Rows.Count != 0)
                        {
                            dRt = Convert.ToDouble(PurDS.Rows[0]["nRate"].ToString());
                            dNetPur = Convert.ToDouble(PurDS.Rows[0]["nNetPur"].ToString());
                            dPurTaxPayable = Convert.ToDouble(PurDS.Rows[0]["nPurTaxPayable"].ToString());
                        }

                        // Rates are joined with commas for the NOT IN clause below. For example,
                        // rates 5 and 12.5 give "5,12.5".
                        RateStr = (RateStr.Length > 0 ? RateStr + "," : "") + Convert.ToDouble(dtPurchaseRegister.Rows[i]["nRate"]).ToString();
                        kd.TableText(119, nRow, 1, Convert.ToString(Program.val(dtPurchaseRegister.Rows[i]["nNetPurchases"].ToString()) + Program.val(dNetPur.ToString())));
                        kd.TableText(119, nRow, 2, dtPurchaseRegister.Rows[i]["nRate"].ToString());
                        kd.TableText(119, nRow, 3, Convert.ToString(Program.val(dtPurchaseRegister.Rows[i]["nNetTax"].ToString()) + Program.val(dPurTaxPayable.ToString())));
                        // Only the registered-dealer nNetTax goes into dTaxAmount, although column
                        // 3 above shows nNetTax plus the matched unregistered tax. Convert.ToInt32
                        // throws on a fractional string such as "12.5".
                        dTaxAmount = dTaxAmount + Convert.ToInt32(dtPurchaseRegister.Rows[i]["nNetTax"].ToString());
                        nRow = nRow + 1;
                    }

                    // RateStr lists every rate already printed from tblPurchaseRegister, so this
                    // query adds only unregistered-dealer rates that had no registered row. It is
                    // built from at least one rate here, so the NOT IN list is never empty.
                    PurDS = clsDbConObj.Execute("Select nRate as `nRate`,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nPurApplicable =1  and nRate Not in (" + RateStr + ") ", "TBL");
                    // Added rows print the unregistered figures alone, and their tax goes into
                    // dTaxAmount as well.
                    if (PurDS.Rows.Count > 0)
                    {
                        for (int i = 0; i < PurDS.Rows.Count; i++)
                        {
                            ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Cells.GetItem(nRow - 1, 3).Start;
                            ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                            kd.TableText(119, nRow, 1, PurDS.Rows[i]["nNetPur"].ToString());
                            kd.TableText(119, nRow, 2, PurDS.Rows[i]["nRate"].ToString());
                            kd.TableText(119, nRow, 3, PurDS.Rows[i]["nPurTaxPayable"].ToString());
                            dTaxAmount = dTaxAmount + Convert.ToInt32(PurDS.Rows[i]["nPurTaxPayable"].ToString());
                            nRow = nRow + 1;
                        }
                    }
                }
                else
                {
                    // With no registered rows there is nothing to exclude, so every applicable
                    // unregistered row is listed.
                    PurDS = clsDbConObj.Execute("Select nRate as `nRate`,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nPurApplicable =1  ", "TBL");
                    if (PurDS.Rows.Count > 0)
                    {
                        for (int i = 0; i < PurDS.Rows.Count; i++)
                        {
                            ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Cells.GetItem(nRow - 1, 3).Start;
                            ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                            kd.TableText(119, nRow, 1, PurDS.Rows[i]["nNetPur"].ToString());
                            kd.TableText(119, nRow, 2, PurDS.Rows[i]["nRate"].ToString());
                            kd.TableText(119, nRow, 3, PurDS.Rows[i]["nPurTaxPayable"].ToString());
                            dTaxAmount = dTaxAmount + Convert.ToInt32(PurDS.Rows[i]["nPurTaxPayable"].ToString());
                            nRow = nRow + 1;
                        }
                    }
                }

                // The tax total goes into the row after the last one added. If no rows were added,
                // that is row 3 of table 119.
                kd.TableText(119, nRow, 3, Convert.ToString(dTaxAmount));

                //TaxCreditDetails
                dsRegClientMaster.Clear();
                // Input tax credit figures fill credit table 122 (rows 5-10) and payable table 124
                // (rows 1, 3-6 and 12). With no row those cells keep the template's content, but
                // the totals below are still computed from them.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
                if (dsRegClientMaster.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    kd.TableText(122, 5, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                    kd.TableText(122, 6, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                    // Row 7 comes from ClsVAT's VATDetailRAO rather than from the stored row.
                    kd.TableText(122, 7, 2, Convert.ToString(clsVATObj.VATDetailRAO()));
                    kd.TableText(122, 8, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                    kd.TableText(122, 9, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                    kd.TableText(122, 10, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nTaxColtAtSource"].ToString());
                    // Table 124 row 1 is nAmtSalesTax; row 2 is filled after this block from
                    // VATTaxPayable.
                    kd.TableText(124, 1, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                    kd.TableText(124, 3, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                    kd.TableText(124, 4, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                    kd.TableText(124, 5, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                    kd.TableText(124, 6, 2, Convert.ToString(clsVATObj.VATTaxLateFeeAmount()));

                    // Row 12 of table 124 must be in place before row 13 is computed further down,
                    // because row 13 subtracts it.
                    kd.TableText(124, 12, 2, dsRegClientMaster.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                }

                // This is the same sum as in the sales block, run again because that variable is
                // out of scope here. It is added to both credit row 2 and payable row 2.
                string cVatPay = clsDbConObj.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                                    + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");

                // cVatPay may be null when the SUM has no rows; it is replaced with an empty
                // string before Program.val.
                kd.TableText(122, 2, 2, Convert.ToString(clsVATObj.VATCredit() + Program.val(cVatPay ?? "")));
                // Row 3 holds the reduction that table 121 details further down. Row 4 calls
                // VATCredit and LessReduction again instead of reading rows 2 and 3.
                kd.TableText(122, 3, 2, Convert.ToString(clsVATObj.LessReduction()));
                // Row 4 = VAT credit - reduction + unregistered-dealer purchase tax, which matches
                // row 2 minus row 3.
                kd.TableText(122, 4, 2, Convert.ToString(Convert.ToDouble(clsVATObj.VATCredit()) - Convert.ToDouble(clsVATObj.LessReduction()) + Program.val(cVatPay ?? "")));
                // The challan amount includes deposits and interest; the late fee is added on top.
                kd.TableText(122, 11, 2, Convert.ToString(VATTaxChallanAmountAdvance() + Program.val(clsVATObj.VATTaxLateFeeAmount().ToString())));
                // Row 12 sums rows 4 to 11. Rows 2 and 3 are left out because row 4 already holds
                // row 2 minus row 3.
                kd.TableText(122, 12, 2, Convert.ToString(kd.GetSum(122, 2, 4, 11)));

                // Row 7 below sums rows 1 to 6, so this row and the rows filled above must already
                // be written when it runs.
                kd.TableText(124, 2, 2, Convert.ToString(clsVATObj.VATTaxPayable() + Program.val(cVatPay ?? "")));
                // For example, rows 1-6 of 7000, 1200, 0, 300, 50 and 100 give 8650 in row 7.
                kd.TableText(124, 7, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(124, 2, 1, 6))));

                // dEndCredit is tested twice: once to split rows 8 and 9, and once to decide row
                // 11.
                double dEndCredit = 0;
                double dUnApprAmt = 0;
                // Closing position = total credit available (122 row 12) minus total payable (124
                // row 7). A negative value is tax payable and goes to row 8; a positive value is
                // excess credit and goes to row 9. For example, 5000 - 7000 = -2000 puts 2000 in
                // row 8 and 0 in row 9.
                dEndCredit = Convert.ToDouble(kd.GetSum(122, 2, 12, 12)) - Convert.ToDouble(kd.GetSum(124, 2, 7, 7));
                if (dEndCredit < 0)
                {
                    // Math.Abs turns the shortfall into a positive amount, and the other row is
                    // set to 0, so at most one of rows 8 and 9 is non-zero.
                    kd.TableText(124, 8, 2, Convert.ToString(Convert.ToDouble(Math.Abs(dEndCredit))));
                    kd.TableText(124, 9, 2, "0");
                }
                else
                {
                    kd.TableText(124, 9, 2, Convert.ToString(dEndCredit));
                    kd.TableText(124, 8, 2, "0");
                }
                // dUnApprAmt holds clsCommon's CST adjustment figure and is used in the row 11
                // calculation.
                dUnApprAmt = clsCmnObj.CalOfAdsutmentTowardsCST();
                // This calls CalOfAdsutmentTowardsCST a second time instead of reusing dUnApprAmt.
                kd.TableText(124, 10, 2, Convert.ToString(clsCmnObj.CalOfAdsutmentTowardsCST()));
                if (dEndCredit > 0)
                {
                    // The unadjusted CST amount is taken from the excess credit only when there is
                    // excess. For example, with dEndCredit 3000 and dUnApprAmt 1200, row 11 is
                    // 1800.
                    kd.TableText(124, 11, 2, Convert.ToString(Math.Abs(Convert.ToDouble(dEndCredit)) - dUnApprAmt));
                }
                else
                {
                    // With no excess credit, including a result of exactly 0, row 11 is 0.
                    kd.TableText(124, 11, 2, "0");
                }
                // GetSum is called with rows 11 to 10 here, unlike the single-row ranges used
                // elsewhere. What it returns for a reversed range depends on KDKWord.
                if (kd.GetSum(124, 2, 11, 10) > 0)
                {
                    // Row 13 = row 11 minus the carried-forward excess in row 12, which comes from
                    // nExcessCrFwd.
                    kd.TableText(124, 13, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(124, 2, 11, 11)) - Convert.ToDouble(kd.GetSum(124, 2, 12, 12))));
                }
                else
                {
                    kd.TableText(124, 13, 2, "0");
                }

                //Details of Reduction in Input Tax Credits except  RAO
                dsRegClientMaster.Clear();
                // Reduction details go into table 121: column 2 holds purchase amounts for rows
                // 2-4 and column 3 their tax, followed by the add and less adjustments and the
                // refund in rows 5-7. Nothing is written when no row exists.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT * from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblReductionCredit"));
                if (dsRegClientMaster.Tables["tblReductionCredit"].Rows.Count > 0)
                {
                    kd.TableText(121, 2, 2, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                    kd.TableText(121, 3, 2, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                    kd.TableText(121, 4, 2, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString());

                    kd.TableText(121, 2, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                    kd.TableText(121, 3, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                    kd.TableText(121, 4, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString());
                    kd.TableText(121, 5, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString());
                    kd.TableText(121, 6, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString());

                    // For example, 100 + 200 + 300 + 50 - 20 = 630 in row 8.
                    kd.TableText(121, 7, 3, dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nLessAmtRefund"].ToString());

                    // Total reduction = the three reduction taxes + less-adjustment -
                    // add-adjustment. nLessAmtRefund in row 7 is shown but not included.
                    kd.TableText(121, 8, 3, Convert.ToString(Convert.ToDouble(dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"]) + Convert.ToDouble(dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"]) + Convert.ToDouble(dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"]) + Convert.ToDouble(dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"]) - Convert.ToDouble(dsRegClientMaster.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"])));
                }

                //Statement of Challan deposited
                dsRegClientMaster.Clear();
                // The challan list for table 126 is limited to cNature 'VAT'. Each row is inserted
                // below the previous one, starting after header row 1, with the selection placed
                // in column 5.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='" + "VAT" + "'  ", "tblVATTaxChallanDtl"));
                nRow = 2;
                for (int i = 0; i < dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(126).Cells.GetItem(nRow - 1, 5).Start;
                    ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(126).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(126, nRow, 1, dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                    kd.TableText(126, nRow, 2, dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                    kd.TableText(126, nRow, 3, dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                    kd.TableText(126, nRow, 4, dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                    // The amount shown per challan is deposit + interest + late fee.
                    kd.TableText(126, nRow, 5, Convert.ToString(Program.val(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString()) + Program.val(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString())));
                    // For example, deposit 1000, interest 50 and late fee 100 add 1150 to the
                    // running total. Unlike VATTaxChallanAmountAdvance, this total includes late
                    // fees.
                    subAmount = subAmount + Convert.ToDouble(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString()) + Program.val(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString());
                    nRow = nRow + 1;
                }
                // subAmount is a method local starting at 0, so this total covers only this
                // challan list.
                kd.TableText(126, nRow, 5, Convert.ToString(subAmount));

                //Statement of Refund Amount
                dsRegClientMaster.Clear();
                // Refund adjustment orders for table 128, also limited to cNature 'VAT', with data
                // starting at row 2.
                dsRegClientMaster.Merge(clsDbConObj.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
                nRow = 2;
                // Set back to 0 here because Totamount still holds an earlier section's total.
                Totamount = 0;
                for (int i = 0; i < dsRegClientMaster.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(128).Cells.GetItem(nRow - 1, 3).Start;
                    ((TXTextControl.TextControlBase)kd.ctl).Tables.GetItem(128).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(128, nRow, 1, dsRegClientMaster.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(128, nRow, 2, dsRegClientMaster.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    kd.TableText(128, nRow, 3, dsRegClientMaster.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    // For example, adjustments of 700 and 300 give 1000 beside the Total label.
                    Totamount = Totamount + Convert.ToDouble(dsRegClientMaster.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    nRow = nRow + 1;
                }
                // The total row is the template row that follows the inserted refund rows.
                kd.TableText(128, nRow, 1, "Total");
                // The label and amount are written even when no rows exist, so an empty list shows
                // a total of 0 in row 2.
                kd.TableText(128, nRow, 2, Convert.ToString(Totamount));

                // The letterhead is applied after all tables are filled, just before the document
                // is shown.
                FrmLetterHeadMaster fClientHeader = new FrmLetterHeadMaster();
                // SetHeader receives the whole filled document, so it has to run after FileOpen
                // and before ShowWord.
                fClientHeader.SetHeader(kd);

                kd.ShowWord();
            }
        }
        /// <summary>
        /// Returns the VAT collected on within-state invoices for the current client, year, period
        /// and return, or 0 when there are none.
        /// </summary>
        public double CompSalesVATCollected()
        {
            // The DataSet and connection are local, so each call depends only on the clsCommon
            // filters and not on any state of PeriodicReturn.
            DataSet dsRegClientMaster = new DataSet();
            clsDBConnection clsDbConObj = new clsDBConnection();
            double subAmount = 0;
            // An aggregate with no GROUP BY yields one row, and IIF(ISNULL) gives 0 when no
            // invoices match. For example, 300 and 450 collected return 750.
            dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));
            if (dsRegClientMaster.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                subAmount = Convert.ToDouble(dsRegClientMaster.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            dsRegClientMaster.Clear();
            return subAmount;
        }
        /// <summary>
        /// Returns deposit + interest from VAT challans for the current return, with negative sums
        /// clamped to 0. Late fees are not included.
        /// </summary>
        public double  VATTaxChallanAmountAdvance()
        {
            // PeriodicReturn uses this value for credit-table row 11 and adds the late fee to it
            // separately.
            DataSet dsRegClientMaster = new DataSet();
            clsDBConnection clsDbConObj = new clsDBConnection();
            double subAmount = 0;
            
            // Each SUM is guarded on its own, so a null interest sum does not blank the deposit
            // total. For example, deposits of 3000 and 2000 with interest of 100 return 5100.
            dsRegClientMaster.Merge(clsDbConObj.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='VAT' ", "tblVATTaxChallanDtl"));
            if (dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                subAmount =  Convert.ToDouble(dsRegClientMaster.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            // A negative total, for example from corrections, is reported as 0 so it cannot raise
            // the credit total.
            if (subAmount < 0)
            {
                subAmount = 0;
            }
            dsRegClientMaster.Clear();
            return subAmount;
        }
    }
}
