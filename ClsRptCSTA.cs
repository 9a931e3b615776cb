/*
 * Builds an annual CST report for one client and financial year, chosen by the static
 * clsCommon.vCodeNo and clsCommon.nFyear, and writes the figures into numbered fields and tables
 * of a template loaded from the reports folder. RptCSTA is the entry point. It fills the client
 * header, one list table for each section of tblTaxableInterstateSale, the challan and RAO lists,
 * and then the summary rows that the helper methods compute. Nearly every helper first lists the
 * distinct periods in tblReturnTaxPeriod. For each period it limits its query to that period and
 * to the return ID that FetchMaxReturnID gives for it. RptCSTA and several helpers use the dSet
 * field as shared scratch space and clear and refill it, so rows read into dSet do not survive a
 * call to those helpers. Some summary rows are written, read back with GetSum and then
 * overwritten, so the order of the writes in RptCSTA matters.
 */
namespace ValraNex {
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Adds annual figures from the ClsCSTAnnual, ClsCalcAnnual and ClsVATAnnual objects to its own
    /// per-period sums. Apart from the form type passed to the tax-free helpers, no method takes
    /// arguments. Every query is therefore scoped by whatever clsCommon.vCodeNo and
    /// clsCommon.nFyear hold at the moment of the call.
    /// </summary>
    internal class ClsRptCSTA {
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Scratch DataSet shared by RptCSTA and several helpers. Each user clears it before
        /// merging a new query, and table names such as tblCSTDetails are reused. Calling one of
        /// those helpers while rows of dSet are still being read would therefore wipe those rows.
        /// </summary>
        private DataSet dSet = new DataSet();
        /// <summary>
        /// Supplies FetchMaxReturnID, which every per-period query here uses to choose the return
        /// ID for its period. It also supplies the annual adjustment figure that is compared with
        /// summary row 10.
        /// </summary>
        private clsCommon obCommon = new clsCommon();
        private DataView dview = new DataView();
        private ClsCSTAnnual obCstA = new ClsCSTAnnual();
        private ClsCalcAnnual obCalcA = new ClsCalcAnnual();
        private clsCommon ob = new clsCommon();
        private ClsVATAnnual obVatA = new ClsVATAnnual();
        private ClsCalc obCalc = new ClsCalc();
        /// <summary>
        /// Runs the queries for RptCSTA and for the helpers that do not create their own
        /// clsDBConnection. Callers read the merged result back by the name passed as the second
        /// argument, so the returned set must contain a table of that name.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();

        /// <summary>
        /// Fills the whole report in one pass and then shows it. The order is: client header,
        /// section tables, challan and RAO lists, summary table 0x6d and turnover table 0x65. The
        /// final block recomputes rows 1, 6, 10 and 12 of table 0x6d, and possibly rows 11 and 15,
        /// from figures already written. When tblClientMaster has no row for vCodeNo, nothing after
        /// the template setup runs and ShowWord is never reached.
        /// </summary>
        public void RptCSTA() {
            DataSet set = new DataSet();
            this.kd.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from Application.StartupPath, so the reports folder must
            // sit beside the executable.
            this.kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Repot-CST.BRAVETIX");
            this.kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Clearing here means a second call on the same instance does not mix in tables left
            // from an earlier run.
            this.dSet.Clear();
            string str = "";
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            // The client row decides whether the report is produced at all. Only Rows[0] is used,
            // so if ncodeNo is duplicated the first match is shown.
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + " ", "tblClientMaster"));
            if (this.dSet.Tables["tblClientMaster"].Rows.Count > 0) {
                this.kd.SetFieldText(0x65, this.dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                str = this.ob.FetchAddress(true);
                // A leading comma in the fetched address is removed, so ",X,Y" becomes "X,Y". The
                // check reads the first character, so it expects a non-empty string.
                if (str.Substring(0, 1) == ",") {
                    str = str.Substring(1, str.Length - 1);
                }
                this.kd.SetFieldText(0x66, str);
                this.kd.SetFieldText(0x67, this.dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                DateTime time = DateTime.Now;
                // Day, month and two-digit year of the local clock are joined with slashes, giving
                // the dd/MM/yy form.
                string str2 = time.Date.ToString("dd") + "/" + time.Date.ToString("MM") + "/" + time.Date.ToString("yy");
                if (str2 != "") {
                    this.kd.SetFieldText(0x68, str2);
                }
                this.kd.SetFieldText(0x69, "Year Ended");
                // The year-end field is "31/03/" followed by nFyear + 1, so a financial year value
                // Y prints the year after Y.
                this.kd.SetFieldText(0x6a, "31/03/" + Convert.ToInt32(clsCommon.nFyear + 1));
                // Clearing drops tblClientMaster before the section queries are merged into the
                // same DataSet.
                this.dSet.Clear();
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                double num8 = 0.0;
                double num9 = 0.0;
                double num10 = 0.0;
                double num11 = 0.0;
                set.Clear();
                string cPeriodList = "";
                string cReturnIdList = "";
                string cPeriodFilter = "";
                set.Clear();
                // These periods build the filter shared by the three section tables, the challan
                // list and the RAO list. Each distinct nPeriod adds its own value to cPeriodList
                // and its FetchMaxReturnID result to cReturnIdList.
                set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                    // Only the first period takes the else branch. Later periods are prefixed with
                    // a comma, so neither list starts with one.
                    if (cPeriodList.Length > 0) {
                        cPeriodList = cPeriodList + "," + Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                        cReturnIdList = cReturnIdList + "," + this.obCommon.FetchMaxReturnID(Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]));
                    }
                    else {
                        cPeriodList = Convert.ToString(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                        cReturnIdList = Convert.ToString(this.obCommon.FetchMaxReturnID(Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])));
                    }
                }
                // With periods 4 and 5 and return IDs 7 and 9, the filter reads nPeriod In(4,5)
                // and nReturnid In (7,9). The two lists are matched separately, not as pairs. With
                // no periods, 1=0 makes every query that uses the filter return no rows, so those
                // tables receive only a zero total.
                cPeriodFilter = (cPeriodList.Length > 0) ? "nPeriod In(" + cPeriodList + ") and nReturnid In (" + cReturnIdList + ")" : "1=0";
                this.dSet.Clear();
                // Section 8(1) rows are summed per tax rate. IIF(ISNULL(...)) turns a null sum
                // into 0, and grouping by nRate gives one row per rate.
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver))  as `nNetTurnOver`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable))  as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + cPeriodFilter + "  and cSection='8(1)' group by nRate ", "tblTaxableInterstateSale"));
                // Data starts at row 2. Each new row is inserted directly below row nRow - 1.
                int nRow = 2;
                num6 = 0.0;
                for (int j = 0; j < this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count; j++) {
                    // The selection is placed in the previous row before Rows.Add with
                    // TableAddPosition.After, so each new row appears directly beneath the last.
                    // With rates 2 and 4, the first pass inserts row 2 under row 1, the second
                    // inserts row 3 under row 2, and nRow finishes at 4.
                    this.kd.ctl.Selection.Start = this.kd.ctl.Tables.GetItem(0x67).Cells.GetItem(nRow - 1, 3).Start;
                    this.kd.ctl.Tables.GetItem(0x67).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // Column 1 receives a running serial number. It is 1 for the first rate
                    // because nRow starts at 2.
                    this.kd.TableText(0x67, nRow, 1, Convert.ToString(nRow - 1));
                    this.kd.TableText(0x67, nRow, 2, this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nRate"].ToString() + "%");
                    num5 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nNetTurnOver"].ToString());
                    this.kd.TableText(0x67, nRow, 3, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nNetTurnOver"].ToString())));
                    num7 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nVatPayable"].ToString());
                    this.kd.TableText(0x67, nRow, 4, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nVatPayable"].ToString())));
                    // num6 is this table's turnover total, written after the loop. num collects
                    // the 8(1) tax payable, which is later taken away from the CST collected
                    // figure for row 1.
                    num6 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nNetTurnOver"].ToString());
                    num += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[j]["nVatPayable"].ToString());
                    nRow++;
                }
                // After the loop, nRow points at the row that follows the last data row. This is
                // the template's trailing row, and it receives the turnover total.
                this.kd.TableText(0x67, nRow, 3, Convert.ToString(num6));
                this.dSet.Clear();
                // nRow and num6 are reset so that the 8(2) table starts at its own row 2 with its
                // own zero total. num2 collects this section's tax payable.
                nRow = 2;
                num6 = 0.0;
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver))  as `nNetTurnOver`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable))  as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + cPeriodFilter + " and cSection='8(2)' group by nRate ", "tblTaxableInterstateSale"));
                for (int k = 0; k < this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count; k++) {
                    this.kd.ctl.Selection.Start = this.kd.ctl.Tables.GetItem(0x69).Cells.GetItem(nRow - 1, 3).Start;
                    this.kd.ctl.Tables.GetItem(0x69).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    this.kd.TableText(0x69, nRow, 1, Convert.ToString(nRow - 1));
                    this.kd.TableText(0x69, nRow, 2, this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nRate"].ToString() + "%");
                    num8 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nNetTurnOver"].ToString());
                    this.kd.TableText(0x69, nRow, 3, this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nNetTurnOver"].ToString());
                    num9 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nVatPayable"].ToString());
                    this.kd.TableText(0x69, nRow, 4, this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nVatPayable"].ToString());
                    num6 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nNetTurnOver"].ToString());
                    num2 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[k]["nVatPayable"].ToString());
                    nRow++;
                }
                this.kd.TableText(0x69, nRow, 3, Convert.ToString(num6));
                double num15 = 0.0;
                this.dSet.Clear();
                nRow = 2;
                num6 = 0.0;
                // The 8(5) section fills table 0x6b the same way. num3 collects its tax payable
                // for the final row 1 figure.
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver))  as `nNetTurnOver`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable))  as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + cPeriodFilter + " and cSection='8(5)' group By nRate ", "tblTaxableInterstateSale"));
                for (int m = 0; m < this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count; m++) {
                    this.kd.ctl.Selection.Start = this.kd.ctl.Tables.GetItem(0x6b).Cells.GetItem(nRow - 1, 3).Start;
                    this.kd.ctl.Tables.GetItem(0x6b).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    this.kd.TableText(0x6b, nRow, 1, Convert.ToString(nRow - 1));
                    this.kd.TableText(0x6b, nRow, 2, this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nRate"].ToString() + "%");
                    num10 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nNetTurnOver"].ToString());
                    this.kd.TableText(0x6b, nRow, 3, this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nNetTurnOver"].ToString());
                    num11 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nVatPayable"].ToString());
                    this.kd.TableText(0x6b, nRow, 4, this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nVatPayable"].ToString());
                    num6 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nNetTurnOver"].ToString());
                    nRow++;
                    num15 = Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nVatPayable"].ToString());
                    num3 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[m]["nVatPayable"].ToString());
                }
                this.kd.TableText(0x6b, nRow, 3, Convert.ToString(num6));
                DataTable table = new DataTable();
                string cChallanTypeFilter = "";
                // When any tblOption row has nCSTChallan = 1, every CST challan is listed.
                // Otherwise only challans whose cChallanType is 'Advance' are listed.
                // CSTTaxChallanAmountAdvance applies the same rule.
                table = this.obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
                if (table.Rows.Count > 0) {
                    cChallanTypeFilter = "";
                }
                else {
                    cChallanTypeFilter = " and cChallanType='Advance' ";
                }
                this.dSet.Clear();
                double num16 = 0.0;
                this.dSet.Merge(this.obcon.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + cPeriodFilter + " and cNature ='CST' " + cChallanTypeFilter + " ", "tblVATTaxChallanDtl"));
                nRow = 2;
                for (int n = 0; n < this.dSet.Tables["tblVATTaxChallanDtl"].Rows.Count; n++) {
                    // The challan table has five columns, so the selection is placed in column 5
                    // of the previous row before a row is inserted. The deposited amounts are
                    // totalled under column 3.
                    this.kd.ctl.Selection.Start = this.kd.ctl.Tables.GetItem(0x6f).Cells.GetItem(nRow - 1, 5).Start;
                    this.kd.ctl.Tables.GetItem(0x6f).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    this.kd.TableText(0x6f, nRow, 1, this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["cChallanNo"].ToString());
                    this.kd.TableText(0x6f, nRow, 2, this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["cNameofBank"].ToString());
                    this.kd.TableText(0x6f, nRow, 3, this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["nAmtDeposited"].ToString());
                    this.kd.TableText(0x6f, nRow, 4, this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["cDateofPayment"].ToString());
                    this.kd.TableText(0x6f, nRow, 5, this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["cNameofBranch"].ToString());
                    // num16 totals nAmtDeposited only, while CSTTaxChallanAmountAdvance also adds
                    // nIntAmount, so the list total and row 9 can differ.
                    num16 += Convert.ToDouble(this.dSet.Tables["tblVATTaxChallanDtl"].Rows[n]["nAmtDeposited"].ToString());
                    nRow++;
                }
                this.kd.TableText(0x6f, nRow, 3, Convert.ToString(num16));
                this.dSet.Clear();
                // CST RAO rows are listed with their number, amount adjusted and date. Their total
                // goes under column 2, which is the amount column.
                this.dSet.Merge(this.obcon.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + cPeriodFilter + " AND cNature = 'CST'", "tblVATTaxRAODetails"));
                nRow = 2;
                double num12 = 0.0;
                for (int k = 0; k < this.dSet.Tables["tblVATTaxRAODetails"].Rows.Count; k++) {
                    this.kd.ctl.Selection.Start = this.kd.ctl.Tables.GetItem(0x71).Cells.GetItem(nRow - 1, 3).Start;
                    this.kd.ctl.Tables.GetItem(0x71).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    this.kd.TableText(0x71, nRow, 1, this.dSet.Tables["tblVATTaxRAODetails"].Rows[k]["cRAONo"].ToString());
                    this.kd.TableText(0x71, nRow, 2, this.dSet.Tables["tblVATTaxRAODetails"].Rows[k]["nAmtAdj"].ToString());
                    this.kd.TableText(0x71, nRow, 3, this.dSet.Tables["tblVATTaxRAODetails"].Rows[k]["cDateofPaymentRAO"].ToString());
                    num12 += Convert.ToDouble(this.dSet.Tables["tblVATTaxRAODetails"].Rows[k]["nAmtAdj"].ToString());
                    nRow++;
                }
                this.kd.TableText(0x71, nRow, 2, Convert.ToString(num12));
                this.dSet.Clear();
                double num17 = 0.0;
                double num18 = 0.0;
                double num19 = 0.0;
                double num20 = 0.0;
                double num21 = 0.0;
                double num22 = 0.0;
                set.Clear();
                double num23 = 0.0;
                set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                // For each period only the first tblCSTDetails row of its return is read. The
                // running totals are rewritten on every pass into rows 1, 3 and 4 of table 0x6d,
                // so after the loop each of those rows shows the year total. Row 1 is replaced
                // again near the end.
                for (int num24 = 0; num24 < set.Tables["tblReturnTaxPeriod"].Rows.Count; num24++) {
                    num23 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[num24]["nPeriod"]);
                    this.dSet.Clear();
                    this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(nTaxCollected),0,nTaxCollected) as `nTaxCollected`, IIF(ISNULL(nLessDeffered),0,(nLessDeffered)) as `nLessDeffered` , IIF(ISNULL(nAddInterest),0,(nAddInterest)) as `nAddInterest`,IIF(ISNULL(nExcess),0,(nExcess)) as `nExcess`,IIF(ISNULL(nExcessCredit),0,(nExcessCredit)) as `nExcessCredit` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num23) + " and nPeriod =" + num23 + " ", "tblCSTDetails"));
                    if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                        num18 += Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
                        this.kd.TableText(0x6d, 1, 2, Convert.ToString(num18));
                        num19 += Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
                        this.kd.TableText(0x6d, 3, 2, Convert.ToString(num19));
                        num20 += Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                        this.kd.TableText(0x6d, 4, 2, Convert.ToString(num20));
                        // The "tblCstDetails" spelling still finds the table because DataSet
                        // lookup by name ignores case when only one table matches.
                        num17 += Convert.ToDouble(this.dSet.Tables["tblCstDetails"].Rows[0]["nTaxCollected"].ToString());
                    }
                }
                int num25 = 0;
                int num26 = 0;
                this.dSet.Clear();
                set.Clear();
                // num26 is the value ExecuteResult returns for the distinct-period query, passed
                // through Program.val and truncated to an int. It selects the period whose credit
                // is read for row 14.
                num26 = Convert.ToInt32(Program.val(this.obcon.ExecuteResult("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ")));
                num25 = (num26 < 13) ? 4 : ((num26 < 0x11) ? 13 : 0x11);
                // CheckPrePeriod runs its own query on each of its two calls here, once for the
                // return ID and once for nPeriod. Row 7 takes nExcess from that period and stays
                // as it was when no row matches.
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(nExcess),0,(nExcess)) as `nExcess` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(this.CheckPrePeriod()) + " and nPeriod =" + this.CheckPrePeriod() + "  ", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num21 = Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                    this.kd.TableText(0x6d, 7, 2, Convert.ToString(num21));
                }
                int num27 = 0;
                int num28 = 0;
                this.dSet.Clear();
                set.Clear();
                num28 = Convert.ToInt32(Program.val(this.obcon.ExecuteResult("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ")));
                // The period for row 14 comes from num26. Below 13 gives 3, 13 to 16 gives 16, and
                // 17 or more gives 18. For example, num26 = 7 reads nExcessCredit for period 3.
                num27 = (num26 < 13) ? 3 : ((num26 < 0x11) ? 0x10 : 0x12);
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(nExcessCredit),0,(nExcessCredit)) as `nExcessCredit` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num27) + " and nPeriod =" + num27 + "  ", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num22 = Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString());
                    this.kd.TableText(0x6d, 14, 2, Convert.ToString(num22));
                }
                // From here rows 2, 5, 6, 8, 9, 10, 13 and 15 are filled by helper methods. Row 2
                // uses ClsCSTAnnual.CSTDetailCalc, not this class's method of the same name.
                // Several of these helpers clear and reload dSet, which is why they run only after
                // every direct read of dSet above.
                this.kd.TableText(0x6d, 2, 2, Convert.ToString(this.obCstA.CSTDetailCalc()));
                ClsCST ycst = new ClsCST();
                // The figure for row 5 comes from a new ClsCST instance.
                this.kd.TableText(0x6d, 5, 2, Convert.ToString(ycst.CSTTaxChallanLateFees()));
                this.kd.TableText(0x6d, 6, 2, Convert.ToString(clsCommon.CheckNegative(this.TOAMountPay())));
                this.kd.TableText(0x6d, 8, 2, Convert.ToString(clsCommon.CheckNegative(this.CSTDetailRAO())));
                this.kd.TableText(0x6d, 9, 2, Convert.ToString(clsCommon.CheckNegative(this.CSTTaxChallanAmountAdvance())));
                // The BalPay value written to row 10 is replaced further down by the figure
                // computed from rows 6 to 9.
                this.kd.TableText(0x6d, 10, 2, Convert.ToString(clsCommon.CheckNegative(this.BalPay())));
                this.kd.TableText(0x6d, 13, 2, Convert.ToString(clsCommon.CheckNegative(this.AmtRef())));
                this.kd.TableText(0x6d, 15, 2, Convert.ToString(clsCommon.CheckNegative(this.RefundCla())));
                // Less runs TotalSale and LocalSale in full to produce row 4 of table 0x65.
                this.kd.TableText(0x65, 4, 2, Convert.ToString(this.Less()));
                this.dSet.Clear();
                double num29 = 0.0;
                double num30 = 0.0;
                double num31 = 0.0;
                double num32 = 0.0;
                double num33 = 0.0;
                double num34 = 0.0;
                double num35 = 0.0;
                double num36 = 0.0;
                double num38 = 0.0;
                double num39 = 0.0;
                double num40 = 0.0;
                set.Clear();
                double num41 = 0.0;
                set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                // For each period, the turnover figures of table 0x65 are accumulated and
                // rewritten on every pass. Once the loop ends, rows 6 to 15 and row 17 hold year
                // totals. Row 14 combines nSalesTurnoverAgI, nSalesTurnoverExmpt and
                // nSalesOthExmptTurnover.
                for (int num42 = 0; num42 < set.Tables["tblReturnTaxPeriod"].Rows.Count; num42++) {
                    num41 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[num42]["nPeriod"]);
                    this.dSet.Clear();
                    this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nSalesTurnoverAgJ)),0,Sum(nSalesTurnoverAgJ)) as `nSalesTurnoverAgJ`,IIF(ISNULL(Sum(nSalesOutState)),0,Sum(nSalesOutState)) as `nSalesOutState`,IIF(ISNULL(Sum(nSalesExTurnover)),0,Sum(nSalesExTurnover)) as `nSalesExTurnover`,IIF(ISNULL(Sum(nSalesDirectImport)),0,Sum(nSalesDirectImport)) as `nSalesDirectImport`,IIF(ISNULL(Sum(nSalesBrTrans)),0,Sum(nSalesBrTrans)) as `nSalesBrTrans`,IIF(ISNULL(Sum(nSalesTurnoverAgCE)),0,Sum(nSalesTurnoverAgCE)) as `nSalesTurnoverAgCE`,IIF(ISNULL(Sum(nSalesTurnoverAgI)),0,Sum(nSalesTurnoverAgI)) as `nSalesTurnoverAgI`,IIF(ISNULL(Sum(nSalesTurnoverExmpt)),0,Sum(nSalesTurnoverExmpt)) as `nSalesTurnoverExmpt`,IIF(ISNULL(Sum(nSalesOthExmptTurnover)),0,Sum(nSalesOthExmptTurnover)) as `nSalesOthExmptTurnover` from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num41) + " and nPeriod =" + num41 + "", "tblInterStateTurnover"));
                    if (this.dSet.Tables["tblInterStateTurnover"].Rows.Count > 0) {
                        num29 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"].ToString());
                        this.kd.TableText(0x65, 6, 2, Convert.ToString(num29));
                        num30 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"].ToString());
                        this.kd.TableText(0x65, 8, 2, Convert.ToString(num30));
                        num31 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString());
                        this.kd.TableText(0x65, 9, 2, Convert.ToString(num31));
                        num32 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString());
                        this.kd.TableText(0x65, 10, 2, Convert.ToString(num32));
                        num33 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"].ToString());
                        this.kd.TableText(0x65, 11, 2, Convert.ToString(num33));
                        num34 += Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"].ToString());
                        this.kd.TableText(0x65, 15, 2, Convert.ToString(num34));
                        num35 = ((num35 + Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"].ToString());
                        this.kd.TableText(0x65, 14, 2, Convert.ToString(num35));
                    }
                    // num43 holds this period's nTaxSalesReturn for rows with nTaxIncluded = 0. It
                    // is added together with nGoodReturned to row 7's running total.
                    double num43 = 0.0;
                    this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nTaxSalesReturn)),0,Sum(nTaxSalesReturn)) as `nTaxSalesReturn` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num41) + " and nPeriod =" + num41 + " and nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                    if (this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                        num43 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nTaxSalesReturn"]);
                    }
                    else {
                        num43 = 0.0;
                    }
                    // This clear is needed before tblTaxableInterstateSale is queried again. A
                    // merge would otherwise add rows to the existing table, and Rows[0] would
                    // still be the earlier query's row.
                    this.dSet.Clear();
                    this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nGoodReturned)),0,Sum(nGoodReturned)) as `nGoodReturned`,IIF(ISNULL(Sum(nFreight)),0,Sum(nFreight)) as `nFreight`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable)) as `nVatPayable` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num41) + " and nPeriod =" + num41 + " ", "tblTaxableInterstateSale"));
                    if (this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                        num36 = (num36 + num43) + Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nGoodReturned"].ToString());
                        this.kd.TableText(0x65, 7, 2, Convert.ToString(num36));
                        num38 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nFreight"].ToString());
                        this.kd.TableText(0x65, 13, 2, Convert.ToString(num38));
                        // num15 receives this period's nVatPayable on top of the value it took in
                        // the 8(5) loop.
                        num15 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nVatPayable"].ToString());
                    }
                    this.dSet.Clear();
                    this.dSet.Clear();
                    this.dSet.Merge(this.obcon.setDataSet("Select  IIF(ISNULL(Sum(nSalesExemptTurnover)),0,Sum(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num41) + " and nPeriod =" + num41 + "", "tblSalesPurchases"));
                    if (this.dSet.Tables["tblSalesPurchases"].Rows.Count > 0) {
                        num39 += Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
                        this.kd.TableText(0x65, 12, 2, Convert.ToString(num39));
                    }
                    // No clear is needed here because tblTaxableInterstateSale was dropped at the
                    // start of this block, so its Rows[0] is this query's net turnover for row 17.
                    this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num41) + " and nPeriod =" + num41 + " ", "tblTaxableInterstateSale"));
                    if (this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                        num40 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nNetTurnOver"].ToString());
                        this.kd.TableText(0x65, 0x11, 2, Convert.ToString(num40));
                    }
                }
                // TotalSale, LocalSale and Less each rerun all of their queries to fill rows 2 to
                // 4. Less runs the first two again.
                this.kd.TableText(0x65, 2, 2, Convert.ToString(this.TotalSale()));
                this.kd.TableText(0x65, 3, 2, Convert.ToString(this.LocalSale()));
                this.kd.TableText(0x65, 4, 2, Convert.ToString(this.Less()));
                this.kd.TableText(0x65, 0x10, 2, Convert.ToString(this.CSTCollectedInterState()));
                // num4 is the CST collected figure passed through a string and Program.val. It is
                // the starting point for row 1.
                num4 = Program.val(Convert.ToString(this.CSTCollectedInterState()));
                double num44 = 0.0;
                // Row 1 becomes CST collected minus the tax payable of sections 8(1), 8(2) and
                // 8(5), passed through clsCommon.CheckNegative. For example, 1000 collected
                // against 300, 200 and 100 payable gives 400.
                num44 = clsCommon.CheckNegative(num4 - ((num + num2) + num3));
                this.kd.TableText(0x6d, 1, 2, Convert.ToString(num44));
                this.kd.TableText(0x6d, 6, 2, Convert.ToString(clsCommon.CheckNegative(this.TOAMountPay())));
                // Row 15 is replaced by the unchecked AmtRef value only when the checked RefundCla
                // figure is larger than the checked AmtRef figure. Otherwise the earlier row 15
                // value stays.
                if (clsCommon.CheckNegative(this.RefundCla()) > clsCommon.CheckNegative(this.AmtRef())) {
                    this.kd.TableText(0x6d, 15, 2, Convert.ToString(this.AmtRef()));
                }
                // Row 10 is recomputed from the figures already written into the document. The sum
                // read back from row 6 has the sum of rows 7 to 9 taken away from it. It therefore
                // depends on those rows being filled first, and it replaces the BalPay value
                // written earlier.
                this.kd.TableText(0x6d, 10, 2, Convert.ToString(this.kd.GetSum(0x6d, 2, 6, 6) - this.kd.GetSum(0x6d, 2, 7, 9)));
                // Row 11 takes row 10's value only when the annual adjustment exceeds it;
                // otherwise row 11 keeps its template value. Row 12 is then row 10 minus row 11.
                // With row 10 at 500 and an adjustment of 800, row 11 becomes 500 and row 12
                // becomes 0.
                if (this.obCommon.CalOfAdsutmentTowardsCSTAnnual() > this.kd.GetSum(0x6d, 2, 10, 10)) {
                    this.kd.TableText(0x6d, 11, 2, Convert.ToString(this.kd.GetSum(0x6d, 2, 10, 10)));
                }
                this.kd.TableText(0x6d, 12, 2, Convert.ToString(this.kd.GetSum(0x6d, 2, 10, 10) - this.kd.GetSum(0x6d, 2, 11, 11)));
                // SetHeader receives the filled object before ShowWord, which is the last call of
                // the method.
                FrmLetterHeadMaster master = new FrmLetterHeadMaster();
                master.SetHeader(this.kd);
                this.kd.ShowWord();
            }
        }

        /// <summary>
        /// Returns the period value from the distinct-period query when it lies from 1 to 18, and 0
        /// otherwise. For example, 14 returns 14 and 20 returns 0. Each branch matches only when
        /// the value equals its own constant, so the range and inequality tests add nothing to the
        /// result. Unlike CheckPrePeriod, it passes ExecuteResult straight to Convert.ToInt32
        /// without Program.val. It also clears the shared dSet.
        /// </summary>
        public int CheckLastPeriod() {
            int num = 0;
            int num2 = 0;
            this.dSet.Clear();
            num2 = Convert.ToInt32(this.obcon.ExecuteResult("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " "));
            if ((num2 < 13) && (num2 == 3)) {
                num = 3;
            }
            else if (((num2 < 13) && (num2 != 3)) && (num2 == 2)) {
                num = 2;
            }
            else if (((num2 < 13) && (num2 != 2)) && (num2 == 1)) {
                num = 1;
            }
            else if (((num2 < 13) && (num2 != 1)) && (num2 == 12)) {
                num = 12;
            }
            else if (((num2 < 13) && (num2 != 12)) && (num2 == 11)) {
                num = 11;
            }
            else if (((num2 < 13) && (num2 != 11)) && (num2 == 10)) {
                num = 10;
            }
            else if (((num2 < 13) && (num2 != 10)) && (num2 == 9)) {
                num = 9;
            }
            else if (((num2 < 13) && (num2 != 9)) && (num2 == 8)) {
                num = 8;
            }
            else if (((num2 < 13) && (num2 != 8)) && (num2 == 7)) {
                num = 7;
            }
            else if (((num2 < 13) && (num2 != 7)) && (num2 == 6)) {
                num = 6;
            }
            else if (((num2 < 13) && (num2 != 6)) && (num2 == 5)) {
                num = 5;
            }
            else if (((num2 < 13) && (num2 != 5)) && (num2 == 4)) {
                num = 4;
            }
            else if ((num2 < 0x11) && (num2 == 0x10)) {
                num = 0x10;
            }
            else if (((num2 < 0x11) && (num2 != 0x10)) && (num2 == 15)) {
                num = 15;
            }
            else if (((num2 < 0x11) && (num2 != 15)) && (num2 == 14)) {
                num = 14;
            }
            else if (((num2 < 0x11) && (num2 != 14)) && (num2 == 13)) {
                num = 13;
            }
            else if ((num2 <= 0x12) && (num2 == 0x12)) {
                num = 0x12;
            }
            else if (((num2 <= 0x12) && (num2 != 0x12)) && (num2 == 0x11)) {
                num = 0x11;
            }
            return num;
        }

        /// <summary>
        /// Maps the period value from the distinct-period query to a period from 1 to 18, for
        /// example 4 gives 4 and 17 gives 17. Any value outside 1 to 18 gives 0. It clears the
        /// shared dSet as a side effect and runs its query again on every call.
        /// </summary>
        public int CheckPrePeriod() {
            int num = 0;
            int num2 = 0;
            this.dSet.Clear();
            num2 = Convert.ToInt32(Program.val(this.obcon.ExecuteResult("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ")));
            if ((num2 < 13) && (num2 == 4)) {
                num = 4;
            }
            else if (((num2 < 13) && (num2 != 4)) && (num2 == 5)) {
                num = 5;
            }
            else if (((num2 < 13) && (num2 != 5)) && (num2 == 6)) {
                num = 6;
            }
            else if (((num2 < 13) && (num2 != 6)) && (num2 == 7)) {
                num = 7;
            }
            else if (((num2 < 13) && (num2 != 7)) && (num2 == 8)) {
                num = 8;
            }
            else if (((num2 < 13) && (num2 != 8)) && (num2 == 9)) {
                num = 9;
            }
            else if (((num2 < 13) && (num2 != 9)) && (num2 == 10)) {
                num = 10;
            }
            else if (((num2 < 13) && (num2 != 10)) && (num2 == 11)) {
                num = 9;
            }
            else if (((num2 < 13) && (num2 != 11)) && (num2 == 12)) {
                num = 12;
            }
            else if (((num2 < 13) && (num2 != 12)) && (num2 == 1)) {
                num = 1;
            }
            else if (((num2 < 13) && (num2 != 1)) && (num2 == 2)) {
                num = 2;
            }
            else if (((num2 < 13) && (num2 != 2)) && (num2 == 3)) {
                num = 3;
            }
            else if ((num2 < 0x11) && (num2 == 13)) {
                num = 13;
            }
            else if (((num2 < 0x11) && (num2 != 13)) && (num2 == 14)) {
                num = 14;
            }
            else if (((num2 < 0x11) && (num2 != 14)) && (num2 == 15)) {
                num = 15;
            }
            else if (((num2 < 0x11) && (num2 != 15)) && (num2 == 0x10)) {
                num = 0x10;
            }
            else if ((num2 <= 0x12) && (num2 == 0x11)) {
                num = 0x11;
            }
            else if (((num2 <= 0x12) && (num2 != 0x11)) && (num2 == 0x12)) {
                num = 0x12;
            }
            return num;
        }

        /// <summary>
        /// Totals nCSTCollected over all periods, each limited to its FetchMaxReturnID result. The
        /// unnamed SUM column is read by index 0. RptCSTA uses it for row 16 of table 0x65 and for
        /// the row 1 calculation, and it runs the same query as CSTDetailCalc.
        /// </summary>
        public double CSTCollectedInterState() {
            DataSet set2 = new DataSet();
            double num = 0.0;
            DataSet set = new DataSet();
            double num2 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set2.Clear();
                set2.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nPeriod =" + num2 + " and nReturnID = " + this.obCommon.FetchMaxReturnID(num2) + "  ", "tblTaxableInterstateSale"));
                if (set2.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                    num = Convert.ToDouble(num) + Convert.ToDouble(set2.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Produces the same total as CSTCollectedInterState, using its own clsDBConnection and
        /// local DataSets, so it leaves dSet untouched. TOAMountPay and TOAMountPayNew return this
        /// value.
        /// </summary>
        public double CSTDetailCalc() {
            DataSet set = new DataSet();
            DataSet set2 = new DataSet();
            clsDBConnection connection = new clsDBConnection();
            double num = 0.0;
            double num2 = 0.0;
            set2.Merge(connection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                // set3 is only a second reference to set, so the merge fills set, which the
                // following lines read.
                DataSet set3 = set;
                set3.Merge(connection.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " ", "tblTaxableInterstateSale"));
                if (set.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
            }
            set.Clear();
            return num;
        }

        /// <summary>
        /// Sums nAmtAdj of CST RAO rows across all periods, using local DataSets so that dSet is
        /// left alone. The result feeds row 8 and AmtRef.
        /// </summary>
        public double CSTDetailRAO() {
            DataSet set = new DataSet();
            clsDBConnection connection = new clsDBConnection();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            set2.Merge(connection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                set3.Merge(connection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " And  cNature='CST' ", "tblVATTaxRAODetails"));
                if (set.Tables["tblVATTaxRAODetails"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
                }
            }
            set.Clear();
            return num;
        }

        /// <summary>
        /// Sums deposited amount plus interest of CST challans across all periods. It uses the same
        /// tblOption rule as the challan list: no type filter when any row has nCSTChallan = 1,
        /// otherwise Advance challans only. For example, 500 deposited with 20 interest in one
        /// period and 300 with no interest in another give 820.
        /// </summary>
        public double CSTTaxChallanAmountAdvance() {
            DataSet set = new DataSet();
            clsDBConnection connection = new clsDBConnection();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            DataTable table = new DataTable();
            string str = "";
            table = connection.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (table.Rows.Count > 0) {
                str = "";
            }
            else {
                str = " and cChallanType='Advance' ";
            }
            set2.Merge(connection.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                // Each SUM is null-guarded separately, so a period with deposits but no interest
                // still contributes its deposits.
                set3.Merge(connection.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))+ IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " And  cNature='CST' " + str + " ", "tblVATTaxChallanDtl"));
                if (set.Tables["tblVATTaxChallanDtl"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
            }
            set.Clear();
            return num;
        }

        /// <summary>
        /// For each period, adds nSalesBCTransfer, nSalesJobWorkCharge and nSalesOthAllowChrg from
        /// the first tblSalesPurchases row, and collects tax from tblSaleoutputDetails to subtract.
        /// The annual figures and both "Sale" tax-free sums are added once at the end. It clears
        /// dSet on entry and on exit.
        /// </summary>
        public double LocalSale() {
            double num;
            double num2 = 0.0;
            double num3 = 0.0;
            this.dSet.Clear();
            DataSet set = new DataSet();
            double num4 = 0.0;
            double num5 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num4 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as `nAmtSalesTax` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + " ", "tblInputTaxCredit"));
                if (this.dSet.Tables["tblInputTaxCredit"].Rows.Count > 0) {
                    num2 += Convert.ToDouble(this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                }
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "", "tblSalesPurchases"));
                if (this.dSet.Tables["tblSalesPurchases"].Rows.Count > 0) {
                    num3 = ((num3 + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                }
                // dSet is not cleared before this merge, but tblSaleoutputDetails is a new table
                // name, so Rows[0] is this query's sum.
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  ", "tblSaleoutputDetails"));
                if (this.dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0) {
                    num5 += Convert.ToDouble(this.dSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
            }
            this.dSet.Clear();
            // The result is num3 + SalesGoodsReturnAnnual + CompSalesTaxIncludedAnnual +
            // vatPayAnnual - num5 + NetturnSalesAgTaxIncAnnual + vTaxFreeGoodsDetail("Sale") +
            // vTaxFreeDetail("Sale"). The last two terms run their own loops over the periods.
            num = (((((Convert.ToDouble(num3) + Convert.ToDouble(this.obCalcA.SalesGoodsReturnAnnual())) + (Convert.ToDouble(this.obCalcA.CompSalesTaxIncludedAnnual()) + Convert.ToDouble(this.obVatA.vatPayAnnual()))) - Convert.ToDouble(num5)) + Convert.ToDouble(this.obCalcA.NetturnSalesAgTaxIncAnnual())) + Convert.ToDouble(this.vTaxFreeGoodsDetail("Sale"))) + Convert.ToDouble(this.vTaxFreeDetail("Sale"));
            return num;
        }

        /// <summary>
        /// For each period, num2 takes that period's nExcessCredit sum and keeps the previous value
        /// when no row comes back. AmtRef() - num2 is then added, so AmtRef is recomputed and
        /// counted once per period. With two periods, AmtRef 100 and credits 30 and 20, the result
        /// is (100 - 30) + (100 - 20) = 150.
        /// </summary>
        private double RefundCla() {
            double num = 0.0;
            double num2 = 0.0;
            DataSet set = new DataSet();
            double num3 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num3 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nExcessCredit)),0,Sum(nExcessCredit)) as `nExcessCredit` from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + " ", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num2 = Program.val(this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString());
                }
                num = Convert.ToDouble(num) + (Convert.ToDouble(this.AmtRef()) - Convert.ToDouble(num2));
            }
            return num;
        }

        /// <summary>
        /// For each period, sums CST collected on nTaxIncluded = 0 rows (num4), four
        /// tblSalesPurchases columns (num2) and output tax (num6). nSalesExemptTurnover is counted
        /// here but not in LocalSale. The final figure adds the annual interstate totals and the
        /// same annual and tax-free figures as LocalSale, then subtracts num6. Less subtracts
        /// LocalSale from this result.
        /// </summary>
        public double TotalSale() {
            ClsCalc calc = new ClsCalc();
            double num = 0.0;
            double num2 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            DataSet set = new DataSet();
            double num7 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num7 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num7) + " and nPeriod =" + num7 + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
                if (this.dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0) {
                    num4 += Convert.ToDouble(this.dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
                }
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as `nAmtSalesTax` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num7) + " and nPeriod =" + num7 + " ", "tblInputTaxCredit"));
                if (this.dSet.Tables["tblInputTaxCredit"].Rows.Count > 0) {
                    num += Convert.ToDouble(this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                }
                // Clearing drops the two tables read above before tblSalesPurchases and
                // tblSaleoutputDetails are merged. Both of those are then read from their own
                // Rows[0].
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer),0,nSalesBCTransfer) as `nSalesBCTransfer`, IIF(ISNULL(nSalesTaxFreeTurnover),0,nSalesTaxFreeTurnover) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge),0,nSalesJobWorkCharge) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesExemptTurnover),0,nSalesExemptTurnover) as `nSalesExemptTurnover`,IIF(ISNULL(nSalesOthAllowChrg),0,nSalesOthAllowChrg) as `nSalesOthAllowChrg` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num7) + " and nPeriod =" + num7 + "", "tblSalesPurchases"));
                if (this.dSet.Tables["tblSalesPurchases"].Rows.Count > 0) {
                    num2 = Convert.ToDouble(num2) + (((Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()));
                }
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num7) + " and nPeriod =" + num7 + " ", "tblSaleoutputDetails"));
                if (this.dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0) {
                    num6 += Convert.ToDouble(this.dSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
            }
            // The sum is num2 + SalesGoodsReturnAnnual + CompSalesTaxIncludedAnnual +
            // InterStateSaleTotalAnnual + TaxableInterStateTotAnnual + num4 + vatPayAnnual - num6
            // + NetturnSalesAgTaxIncAnnual + the two "Sale" tax-free sums.
            num5 = ((((((((Convert.ToDouble(num2) + Convert.ToDouble(this.obCalcA.SalesGoodsReturnAnnual())) + Convert.ToDouble(this.obCalcA.CompSalesTaxIncludedAnnual())) + Convert.ToDouble(this.obCalcA.InterStateSaleTotalAnnual())) + Convert.ToDouble(this.obCalcA.TaxableInterStateTotAnnual())) + Convert.ToDouble(num4)) + Convert.ToDouble(this.obVatA.vatPayAnnual())) - Convert.ToDouble(num6)) + Convert.ToDouble(this.obCalcA.NetturnSalesAgTaxIncAnnual())) + Convert.ToDouble(this.vTaxFreeDetail("Sale")) + Convert.ToDouble(this.vTaxFreeGoodsDetail("Sale"));
            return num5;
        }

        /// <summary>
        /// Returns CSTDetailCalc's total of CST collected, for example 1000 when two periods
        /// collected 600 and 400. Along the way it clears and reloads dSet once per period.
        /// </summary>
        private double TOAMountPay() {
            double num = 0.0;
            double num2 = 0.0;
            DataSet set = new DataSet();
            set.Clear();
            double num3 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num3 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nTaxCollected),0,nTaxCollected) as `nTaxCollected`,IIF(ISNULL(nLessDeffered),0,nLessDeffered) as `nLessDeffered`,IIF(ISNULL(nAddInterest),0,nAddInterest) as `nAddInterest` from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + " ", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num += ((Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString()) + Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString()));
                }
            }
            return (num2 = Convert.ToDouble(this.CSTDetailCalc()));
        }

        /// <summary>
        /// Returns the same CSTDetailCalc total as TOAMountPay and clears dSet once per period.
        /// AmtRef subtracts this value.
        /// </summary>
        private double TOAMountPayNew() {
            double num = 0.0;
            double num2 = 0.0;
            DataSet set = new DataSet();
            double num3 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num3 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nTaxCollected),0,nTaxCollected) as `nTaxCollected`,IIF(ISNULL(nLessDeffered),0,nLessDeffered) as `nLessDeffered`,IIF(ISNULL(nAddInterest),0,nAddInterest) as `nAddInterest` from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + " ", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num += ((Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString()) - Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString())) + Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString()));
                }
            }
            return (num2 = Convert.ToDouble(this.CSTDetailCalc()));
        }

        /// <summary>
        /// For each period, adds nGoodsTurnover minus nLessGoodsRet from the first tblDetailTaxFree
        /// row of the given form type, with nulls read as 0. For example, 1000 turnover with 100
        /// returned in one period and 500 with nothing returned in another give 1400.
        /// </summary>
        public double vTaxFreeDetail(string vFormType) {
            DataSet set = new DataSet();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            set2.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                set3.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,(nGoodsTurnover)) - IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
                if (set.Tables["tblDetailTaxFree"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Applies the same turnover-minus-returns sum as vTaxFreeDetail, read from
        /// tblDetailBranchCon instead.
        /// </summary>
        public double vTaxFreeDetailBranchCon(string vFormType) {
            DataSet set = new DataSet();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            set2.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                set3.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,(nGoodsTurnover)) - IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet))  as  `vDetail` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
                if (set.Tables["tblDetailBranchCon"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblDetailBranchCon"].Rows[0]["vDetail"].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// For each period, adds only nLessGoodsRet from the first matching tblDetailTaxFree row.
        /// LocalSale and TotalSale add this value and vTaxFreeDetail together, which for the same
        /// rows equals the nGoodsTurnover sum, for example (1000 - 100) + 100 = 1000.
        /// </summary>
        public double vTaxFreeGoodsDetail(string vFormType) {
            DataSet set = new DataSet();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            set2.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                set3.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " and cFormType ='" + vFormType + "'", "tblDetailTaxFree"));
                if (set.Tables["tblDetailTaxFree"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Sums nLessGoodsRet the same way as vTaxFreeGoodsDetail, read from tblDetailBranchCon.
        /// </summary>
        public double vTaxFreeGoodsDetailBranchCon(string vFormType) {
            DataSet set = new DataSet();
            double num = 0.0;
            DataSet set2 = new DataSet();
            double num2 = 0.0;
            set2.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set2.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                set.Clear();
                DataSet set3 = set;
                set3.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,(nLessGoodsRet)) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " and cFormType ='" + vFormType + "'", "tblDetailBranchCon"));
                if (set.Tables["tblDetailBranchCon"].Rows.Count > 0) {
                    num += Convert.ToDouble(set.Tables["tblDetailBranchCon"].Rows[0]["GoodsDet"].ToString());
                }
            }
            return num;
        }

        /// <summary>
        /// Every call reruns all the queries of TotalSale and LocalSale. For example, TotalSale
        /// 5000 and LocalSale 3000 give 2000.
        /// </summary>
        private double Less() {
            return (Convert.ToDouble(this.TotalSale()) - Convert.ToDouble(this.LocalSale()));
        }

        /// <summary>
        /// For each period, num2 accumulates nExcess, and the period adds TOAMountPay minus (num2
        /// plus the checked ClsCSTAnnual advance plus this class's checked advance). The subtracted
        /// advances are year totals recomputed on every pass. With two periods, TOAMountPay 1000,
        /// excess 50 then 30 and advances 100 and 200, the passes give 650 and 620, for a result of
        /// 1270.
        /// </summary>
        private double NetCstPay() {
            double num = 0.0;
            double num2 = 0.0;
            DataSet set = new DataSet();
            double num3 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num3 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nExcess)),0,Sum(nExcess)) as `nExcess` from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + "", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num2 += Program.val(this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                }
                num += (Convert.ToDouble(this.TOAMountPay()) - ((Convert.ToDouble(num2) + Convert.ToDouble(clsCommon.CheckNegative(this.obCstA.CSTTaxChallanAmountAdvance()))) + Convert.ToDouble(clsCommon.CheckNegative(this.CSTTaxChallanAmountAdvance()))));
            }
            return num;
        }

        /// <summary>
        /// For each period, adds NetCstPay minus the annual CST adjustment. NetCstPay loops over
        /// all periods itself, so two periods give 2 × NetCstPay - 2 × adjustment, and the number
        /// of queries grows much faster than the period count.
        /// </summary>
        private double BalPay() {
            double num = 0.0;
            DataSet set = new DataSet();
            double num2 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num2 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                num = (num + Convert.ToDouble(this.NetCstPay())) - Convert.ToDouble(this.obCommon.CalOfAdsutmentTowardsCSTAnnual());
            }
            return num;
        }

        /// <summary>
        /// Sums nExcess over all periods, adds the checked CSTDetailRAO and ClsCSTAnnual advance
        /// figures, then subtracts TOAMountPayNew, which is CSTDetailCalc's collected total. For
        /// example, excess 50, RAO 100, advance 200 and collected 300 give 50. The result feeds
        /// rows 13 and 15 and RefundCla.
        /// </summary>
        private double AmtRef() {
            double num = 0.0;
            double num2 = 0.0;
            DataSet set = new DataSet();
            double num3 = 0.0;
            set.Merge(this.obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < set.Tables["tblReturnTaxPeriod"].Rows.Count; i++) {
                num3 = Convert.ToDouble(set.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                this.dSet.Clear();
                this.dSet.Merge(this.obcon.setDataSet("SELECT IIF(ISNULL(Sum(nExcess)),0,Sum(nExcess)) as `nExcess` from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + "", "tblCSTDetails"));
                if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0) {
                    num += Convert.ToDouble(this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                }
            }
            return (num2 = ((Convert.ToDouble(num) + Convert.ToDouble(clsCommon.CheckNegative(this.CSTDetailRAO()))) + Convert.ToDouble(clsCommon.CheckNegative(this.obCstA.CSTTaxChallanAmountAdvance()))) - Convert.ToDouble(this.TOAMountPayNew()));
        }
    }
}
