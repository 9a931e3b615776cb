/*
 * Builds the annual annexure document by opening a word-processing template through one shared
 * KDKWord wrapper and filling its numbered tables from database queries. The dealer and year come
 * from clsCommon. ReportAnnexure runs one section per table in a fixed order. Each section queries
 * through a single clsDBConnection, then inserts rows or writes fixed cells, numbers the rows with
 * SetSrNo, and reads totals back from the document through GetTotal or the wrapper's GetSum. Long
 * lists are capped, and later rows are folded into one running-total row; AnnK then fills the
 * balance-sheet table before a page-header table, the letterhead and the final display. The
 * template must be open before any table call, and each table's totals must be read only after its
 * detail rows are written.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    /// <summary>
    /// Fills the annual VAT annexure template for the dealer in clsCommon.vCodeNo and the year in
    /// clsCommon.nFyear. The table ids used below (102, 104, 105 and so on) are ids of tables
    /// inside the Annexure.bravetix template, so the template and this code must keep the same ids,
    /// column positions and header row counts.
    /// </summary>
    class ClsAnnexure
    {
        /// <summary>
        /// One word-processing wrapper is shared by ReportAnnexure and AnnK, so both write into the
        /// same open document. Creating a new instance between them would lose the tables filled so
        /// far.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        #region
        /// <summary>
        /// Most list annexures below follow one pattern. The first N rows each get their own
        /// inserted table row. Row N+1 of the data adds one extra row, and every later data row is
        /// added into that one row as running totals. The last row of each template table is
        /// treated as its totals row.
        /// </summary>
        public void ReportAnnexure()
        {
            // dt is reused by every section, and each setDataSet call replaces it. A section must
            // therefore read everything it needs from dt before the next query is issued further
            // down.
            DataTable dt = new DataTable();
            // One connection object serves every query in this method and is handed on to AnnK, so
            // both methods query through the same instance.
            clsDBConnection obcon = new clsDBConnection();
            ClsCST ocst = new ClsCST();
            // r is the row cursor shared by every list section. Each section sets it to its first
            // data row before its loop: 2 for tables with one header row, 3 for tables with two.
            int r = 0;
            // k and j hold running totals for remainder rows. They start at 0 here, and later
            // sections that use them set them back to 0 before their loop, so one table's sums do
            // not carry into the next.
            double k = 0;
            double j = 0;
            // The registration state is passed to the wrapper before the template is opened,
            // keeping the same order as the wrapper's own setup.
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template is loaded from the reports folder beside the executable. Every later
            // TableText call needs this document to be open.
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Annexure.bravetix");
            // The caption text and the main MDI form's icon are handed to the wrapper for its
            // window before any content is written.
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Row 1 of table 102 is its header, so the first data row is 2. r always points at the
            // next row to fill.
            r = 2;
            k = 0;
            // Rows are sorted by amount, largest first. This means the rows folded into the
            // remainder row are always the smallest ones.
            dt = obcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch5' or cTableID='TBAmtPaidSch1' or cTableID='TBAmtPaidSch2' or cTableID='TBAmtPaidSch3' or cTableID='TBAmtPaidSch4') Order by  cAmt Desc", "DATA");
            // One pass per challan row. The cap appears twice, in the i < 98 test and in the i ==
            // 98 test that inserts the remainder row, and the two values must change together for
            // the remainder row to be inserted exactly once.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // With N = 98, data rows 0..97 each get their own line, in table rows 2..99.
                if (i < 98)
                {
                    // Placing the caret in the last cell of row r-1 and adding After inserts the
                    // new row directly below it. The new row becomes row r. This keeps the totals
                    // row at the end of the table.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(r - 1, 9).Start;
                    kd.ctl.Tables.GetItem(102).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // Columns 2 to 9 are filled in the template's column order. Column 1 is left
                    // empty here and numbered by SetSrNo once the loop has finished.
                    kd.TableText(102, r, 2, dt.Rows[i]["cPeriodFrom"].ToString());
                    kd.TableText(102, r, 3, dt.Rows[i]["cPeriodTo"].ToString());
                    kd.TableText(102, r, 4, dt.Rows[i]["cDueDate"].ToString());
                    kd.TableText(102, r, 5, dt.Rows[i]["cType"].ToString());
                    kd.TableText(102, r, 6, dt.Rows[i]["cAmt"].ToString());
                    kd.TableText(102, r, 7, dt.Rows[i]["cPayDate"].ToString());
                    kd.TableText(102, r, 8, dt.Rows[i]["cQuantum"].ToString());
                    // Columns 8 and 9 both receive cQuantum, so in every itemised row the two
                    // cells match, and the two column totals written after the loop come out
                    // equal.
                    kd.TableText(102, r, 9, dt.Rows[i]["cQuantum"].ToString());
                    // r advances only for itemised rows. The next insert then lands directly below
                    // the row just filled, still above the template's totals row.
                    r++;
                }
                else
                {
                    // At i == 98 one more row is inserted for the remainder. r does not advance
                    // after this, so rows 99 onward all overwrite the same row with growing
                    // totals.
                    if (i == 98)
                    {
                        // The remainder row is inserted with the same caret rule as the detail
                        // rows. It therefore sits directly below the last itemised row and above
                        // the totals row.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(r - 1, 9).Start;
                        kd.ctl.Tables.GetItem(102).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // k and j hold the running sums of the remainder rows only. For example, if
                    // rows 98 and 99 hold 40 and 10, the remainder row shows 40 and then 50.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmt"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["cQuantum"] + "");
                    // Each remainder pass rewrites only the amount columns 6, 8 and 9 of row r.
                    // The period, date and type columns of the remainder row stay as inserted,
                    // with no text.
                    kd.TableText(102, r, 6, Convert.ToString(k));
                    kd.TableText(102, r, 8, Convert.ToString(j));
                    kd.TableText(102, r, 9, Convert.ToString(j));
                }
            }
            // When there is no remainder row, r is one past the last data row. Decrementing it
            // makes r-1 equal the data row count. Example: 5 rows give r = 7, then 6, and r-1 = 5.
            // With 98 or more rows, r-1 = 99, which counts 98 detail rows plus 1 remainder row.
            if (dt.Rows.Count < 98)
                r--;
            // Numbers the rows after header row 1, that is rows 2..r, as 1..r-1.
            SetSrNo(kd, r - 1, 102, 1, 1);
            // The total goes into the last table row, whatever the template's row count is after
            // the inserts.
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 6, GetTotal(kd, r - 1, 102, 2, 6));
            // Each GetTotal call is evaluated before its TableText call runs. The sum is therefore
            // read from the document before the totals cell is written, and the three column
            // totals do not depend on one another.
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 8, GetTotal(kd, r - 1, 102, 2, 8));
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 9, GetTotal(kd, r - 1, 102, 2, 9));
            //Annex2
            r = 2;
            // j is reset along with k, although this section only accumulates k, because table 104
            // has a single amount column.
            k = 0;
            j = 0;
            // Sorted by adjusted amount, largest first, so the smallest adjustments are the ones
            // summed into the remainder row.
            dt = obcon.setDataSet("select  * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBRAOSch5' or cTableID='TBRAOSch1' or cTableID='TBRAOSch2' or cTableID='TBRAOSch3' or cTableID='TBRAOSch4')Order by  cAmtAdj Desc", "DATA");
            // Uses the same cap-and-fold loop as table 102, with a cap of 14 itemised rows and
            // three data columns.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 14)
                {
                    // The caret goes to column 4 of the row above the insert point. Column 4 is
                    // the last column of table 104 that this section writes.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(r - 1, 4).Start;
                    kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // Column 2 takes the order number, column 3 the adjusted amount and column 4
                    // its date. Column 1 is numbered after the loop.
                    kd.TableText(104, r, 2, dt.Rows[i]["cRAONo"].ToString());
                    kd.TableText(104, r, 3, dt.Rows[i]["cAmtAdj"].ToString());
                    kd.TableText(104, r, 4, dt.Rows[i]["cRAODate"].ToString());
                    r++;
                }
                else
                {
                    // Index 14 is the fifteenth data row. It creates the remainder row, and every
                    // row after it only updates that row's amount.
                    if (i == 14)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(r - 1, 4).Start;
                        kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Only the amount in column 3 is summed into the remainder row. For example,
                    // remainder amounts 30, 20 and 5 show 30, then 50, then 55.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmtAdj"] + "");
                    kd.TableText(104, r, 3, Convert.ToString(k));
                }
            }
            // Leaves r-1 equal to the number of filled rows: either the data count, or 15 when a
            // remainder row exists.
            if (dt.Rows.Count < 14)
                r--;
            SetSrNo(kd, r - 1, 104, 1, 1);
            // Table 104 has one total, for column 3. It is summed from row 2 over the rows counted
            // by r-1.
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, GetTotal(kd, r - 1, 104, 2, 3));
            //Annex3
            r = 2;
            k = 0;
            j = 0;
            // Table 105 takes the schedule 6 challan rows. It uses the same eight data columns as
            // table 102, with a cap of 49 itemised rows.
            dt = obcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch6' or cTableID='TBAmtPaidSch6') Order by  cAmt Desc", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 49)
                {
                    // Caret column 9 is the last column table 105 uses, so each new row goes
                    // directly below row r-1.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(r - 1, 9).Start;
                    kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(105, r, 2, dt.Rows[i]["cPeriodFrom"].ToString());
                    kd.TableText(105, r, 3, dt.Rows[i]["cPeriodTo"].ToString());
                    kd.TableText(105, r, 4, dt.Rows[i]["cDueDate"].ToString());
                    kd.TableText(105, r, 5, dt.Rows[i]["cType"].ToString());
                    kd.TableText(105, r, 6, dt.Rows[i]["cAmt"].ToString());
                    kd.TableText(105, r, 7, dt.Rows[i]["cPayDate"].ToString());
                    kd.TableText(105, r, 8, dt.Rows[i]["cQuantum"].ToString());
                    kd.TableText(105, r, 9, dt.Rows[i]["cQuantum"].ToString());
                    r++;
                }
                else
                {
                    // At index 49 the single remainder row is created. Every later row only
                    // updates its running amount.
                    if (i == 49)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(r - 1, 9).Start;
                        kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Only column 6 of the remainder row is written here. The totals after the
                    // loop also cover columns 8 and 9.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmtAdj"] + "");
                    kd.TableText(105, r, 6, Convert.ToString(k));
                }
            }
            if (dt.Rows.Count < 49)
                r--;
            SetSrNo(kd, r - 1, 105, 1, 1);
            // The three totals are independent of one another. Writing columns 6, 9 and 8 in this
            // order gives the same cells as any other order.
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 6, GetTotal(kd, r - 1, 105, 2, 6));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 9, GetTotal(kd, r - 1, 105, 2, 9));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 8, GetTotal(kd, r - 1, 105, 2, 8));
            //Annex4
            r = 2;
            k = 0;
            j = 0;
            // Table 107 mirrors table 104 for the schedule 6 order rows: a cap of 14, columns 2 to
            // 4, and rows sorted by adjusted amount, largest first.
            dt = obcon.setDataSet("select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBRAOSch6' or cTableID='TBRAOSch6') Order by  cAmtAdj Desc", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 14)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(r - 1, 4).Start;
                    kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // The written columns match table 104: order number in column 2, adjusted
                    // amount in column 3 and date in column 4.
                    kd.TableText(107, r, 2, dt.Rows[i]["cRAONo"].ToString());
                    kd.TableText(107, r, 3, dt.Rows[i]["cAmtAdj"].ToString());
                    kd.TableText(107, r, 4, dt.Rows[i]["cRAODate"].ToString());
                    r++;
                }
                else
                {
                    if (i == 14)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(r - 1, 4).Start;
                        kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // As in table 104, only the column 3 amount is accumulated for the remainder
                    // row.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmtAdj"] + "");
                    kd.TableText(107, r, 3, Convert.ToString(k));
                }
            }
            // With fewer than 14 rows this leaves r-1 at the data count. For example, 6 rows give
            // r = 8, then 7, and r-1 = 6.
            if (dt.Rows.Count < 14)
                r--;
            SetSrNo(kd, r - 1, 107, 1, 1);
            // The single total goes into column 3 of the last row of table 107.
            kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 3, GetTotal(kd, r - 1, 107, 2, 3));
            //Annex9
            r = 2;
            k = 0;
            j = 0;
            // Ordered by nID, not by amount. The remainder row therefore holds the last entries by
            // id, not the smallest amounts.
            dt = obcon.setDataSet("select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='AnnexC' or cTableID='AnnexCSch2' or cTableID='AnnexCSch3' or cTableID='AnnexCSch4') order by nID", "DATA");
            // Unlike the earlier lists, this loop writes the serial number into column 1 itself.
            // SetSrNo after the loop writes the same numbers into column 1 again.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 108 allows 99 itemised rows, table rows 2 to 100, before the remainder
                // row.
                if (i < 99)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(r - 1, 6).Start;
                    kd.ctl.Tables.GetItem(108).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // The first row gets "1" in table row 2. SetSrNo later writes "1" into row 2
                    // as well, so the two writes agree for every itemised row.
                    kd.TableText(108, r, 1, (i + 1).ToString());
                    kd.TableText(108, r, 2, dt.Rows[i]["cName"].ToString());
                    kd.TableText(108, r, 3, dt.Rows[i]["cAddress"].ToString());
                    kd.TableText(108, r, 4, dt.Rows[i]["cTIN"].ToString());
                    kd.TableText(108, r, 5, dt.Rows[i]["cCertDate"].ToString());
                    // nAmount goes into column 6. It is the only amount column of table 108 and
                    // the only one totalled.
                    kd.TableText(108, r, 6, dt.Rows[i]["nAmount"].ToString());
                    r++;
                }
                else
                {
                    // At index 99 the remainder row is inserted below table row 100. It becomes
                    // table row 101.
                    if (i == 99)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(r - 1, 6).Start;
                        kd.ctl.Tables.GetItem(108).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // With the 99-row cap the remainder row is table row 101. SetSrNo then numbers
                    // rows 2 to 101 as 1 to 100, so the remainder row shows 100 in column 1.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nAmount"] + "");
                    kd.TableText(108, r, 6, Convert.ToString(k));
                    // The label is rewritten on every remainder pass. Only its final value
                    // matters.
                    kd.TableText(108, r, 2, "Total of remaining TDS Certs Received");
                }
            }
            // With fewer than 99 rows this leaves r-1 at the data count. For example, 10 rows give
            // r = 12, then 11, and r-1 = 10.
            if (dt.Rows.Count < 99)
                r--;
            SetSrNo(kd, r - 1, 108, 1, 1);
            // Only column 6 of table 108 is totalled, into its last row.
            kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 6, GetTotal(kd, r - 1, 108, 2, 6));
            //Annex10
            r = 2;
            k = 0;
            j = 0;
            // These accumulators feed only the remainder row of table 109. They are reset to 0
            // here because this section starts fresh.
            double dblc3a = 0;
            double dblTotal9 = 0;
            double dbl6kTotal = 0;
            // The left join keeps tax rows that have no matching contractor. The name and
            // registration cells then come from the per-row lookups below.
            dt = obcon.setDataSet("select TaxData.nContid as `nContid`,TaxData.cAmt1 as `cAmt1`,TaxData.cAmt2 as `cAmt2`,TaxData.cAmt3 as `cAmt3`,TaxData.cPayDate as `cPayDate`,TaxData.cQuantum as `cQuantum` from tblTableTaxData  as `TaxData` left join tblContractorMaster as `tblCont` On  TaxData.nContid=tblCont.Nid where TaxData.nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBTDSSch1' or cTableID='TBTDSSch5' or cTableID='TBTDSSch4' or cTableID='TBTDSSch3' or cTableID='TBTDSSch2')", "DATA");
            // No ORDER BY is given here, so the itemised rows follow the order in which the query
            // returns them, not sorted by amount.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 109 allows 499 itemised rows before the remainder row.
                if (i < 499)
                {
                    // Caret column 8 is the last column of table 109 written in this section.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(109).Cells.GetItem(r - 1, 8).Start;
                    kd.ctl.Tables.GetItem(109).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // As in table 108, column 1 is written here and then written again by SetSrNo
                    // after the loop.
                    kd.TableText(109, r, 1, (i + 1).ToString());
                    // There is one lookup query per row for each of the name and the registration
                    // number. A list of 499 rows therefore issues about 998 extra queries.
                    kd.TableText(109, r, 2, obcon.ExecuteResult("select cContName from tblContractorMaster where nCodeNo = " + clsCommon.vCodeNo + " and nId = " + Program.val(dt.Rows[i]["nContid"] + "") + " "));
                    kd.TableText(109, r, 3, obcon.ExecuteResult("select cRcNo from tblContractorMaster where nCodeNo = " + clsCommon.vCodeNo + " and nId = " + Program.val(dt.Rows[i]["nContid"] + "") + " "));
                    // Columns 4 to 8 take cAmt1, cAmt2 twice, cQuantum and cAmt3. Columns 5 and 6
                    // therefore show the same value in every itemised row.
                    kd.TableText(109, r, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(109, r, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(109, r, 6, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(109, r, 7, dt.Rows[i]["cQuantum"].ToString());
                    kd.TableText(109, r, 8, dt.Rows[i]["cAmt3"].ToString());
                    r++;
                }
                else
                {
                    // The remainder row for table 109 is created at index 499. Every later row
                    // adds into it.
                    if (i == 499)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(109).Cells.GetItem(r - 1, 8).Start;
                        kd.ctl.Tables.GetItem(109).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // k sums cAmt1 for column 4 and j sums cAmt2 for column 5 of the remainder
                    // row.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmt1"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["cAmt2"] + "");
                    // dbl6kTotal sums the same cAmt2 values as j. Columns 5 and 6 of the remainder
                    // row therefore match, just as they do in the itemised rows.
                    dbl6kTotal = Program.val(dbl6kTotal + "") + Program.val(dt.Rows[i]["cAmt2"] + "");
                    // dblTotal9 sums cQuantum for column 7, and dblc3a sums cAmt3 for column 8.
                    // For example, remainder cAmt3 values 12 and 8 show 12, then 20.
                    dblTotal9 = Program.val(dblTotal9 + "") + Program.val(dt.Rows[i]["cQuantum"] + "");
                    dblc3a = Program.val(dblc3a + "") + Program.val(dt.Rows[i]["cAmt3"] + "");
                    // Only the amount columns 4 to 8 of this remainder row are written. No label
                    // goes into column 2, unlike the remainder rows of tables 108, 120 and 121.
                    kd.TableText(109, r, 4, Convert.ToString(k));
                    kd.TableText(109, r, 5, Convert.ToString(j));
                    kd.TableText(109, r, 6, Convert.ToString(dbl6kTotal));
                    kd.TableText(109, r, 7, Convert.ToString(dblTotal9));
                    kd.TableText(109, r, 8, Convert.ToString(dblc3a));
                }
            }
            // Same rule as above: r-1 becomes the data count, or 500 when a remainder row exists.
            if (dt.Rows.Count < 499)
                r--;
            SetSrNo(kd, r - 1, 109, 1, 1);
            // There are five totals, one per amount column from 4 to 8. All are summed over the
            // same row range.
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 4, GetTotal(kd, r - 1, 109, 2, 4));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 5, GetTotal(kd, r - 1, 109, 2, 5));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 6, GetTotal(kd, r - 1, 109, 2, 6));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 7, GetTotal(kd, r - 1, 109, 2, 7));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 8, GetTotal(kd, r - 1, 109, 2, 8));
            //Annex1
            r = 3;
            // Grouping by cRate gives one row per tax rate, with cAmt1 and cAmt2 summed across the
            // five schedules.
            dt = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch1' or cTableID='Annex1Sch2'  or cTableID='Annex1Sch3'  or cTableID='Annex1Sch4' or cTableID='Annex1Sch5') group by cRate", "tblTableData");
            // Every grouped rate gets its own row. This table has no cap and no remainder row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 110 has two header rows, so the first insert goes after row 2. The caret
                // sits in column 7, the last column written.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(r - 1, 7).Start;
                kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(110, r, 2, Convert.ToString(dt.Rows[i]["cRate"]));
                // The lower-case names "camt1" and "camt2" still find the cAmt1 and cAmt2 columns.
                // When no column has the exact case, DataRow lookup by name falls back to a
                // case-insensitive match.
                kd.TableText(110, r, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(110, r, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                // Column 7 is the sum of the two grouped amounts. Example: 1000 + 50 gives 1050.
                kd.TableText(110, r, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                r++;
            }
            // Numbering starts after row 2, so the rate rows 3..n+2 are numbered 1..n.
            SetSrNo(kd, dt.Rows.Count, 110, 2, 1);
            // With start row 3 and count n, GetTotal sums rows 3 to 3+n.
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 3, GetTotal(kd, dt.Rows.Count, 110, 3, 3));
            // The five totals cover columns 3 to 7 of table 110, all over rows 3 to 3+n.
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 4, GetTotal(kd, dt.Rows.Count, 110, 3, 4));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 5, GetTotal(kd, dt.Rows.Count, 110, 3, 5));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 6, GetTotal(kd, dt.Rows.Count, 110, 3, 6));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 7, GetTotal(kd, dt.Rows.Count, 110, 3, 7));

            // Table 142 has fixed rows, one per rule letter from 54 (a) to 54 (k), in rows 3 to
            // 13. A rule text that matches none of them is not written. If two groups share a rule
            // but differ in rate, the later group overwrites the earlier one.
            dt = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRules from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex3Sch1' or cTableID='Annex3Sch2'  or cTableID='Annex3Sch3'  or cTableID='Annex3Sch4' or cTableID='Annex3Sch5') group by cRate,cRules", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The test is an ordinal, case-sensitive string match, and spacing counts: "54
                // (a)" with a space matches, but "54(a)" would not. A DBNull rule converts to an
                // empty string and matches none of the tests.
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (a)")
                {
                    // Column 4 takes the first sum, column 5 the second and column 6 their total.
                    // For example, 2000 and 100 give 2100.
                    kd.TableText(142, 3, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 3, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 3, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                // Each test is a separate if, not an else-if. Because the rule texts all differ,
                // at most one test matches a given row, so the order of the tests does not change
                // the result.
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (b)")
                {
                    kd.TableText(142, 4, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 4, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 4, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (c)")
                {
                    kd.TableText(142, 5, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 5, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 5, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (d)")
                {
                    kd.TableText(142, 6, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 6, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 6, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (e)")
                {
                    kd.TableText(142, 7, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 7, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 7, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (f)")
                {
                    kd.TableText(142, 8, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 8, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 8, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (g)")
                {
                    kd.TableText(142, 9, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 9, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 9, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (h)")
                {
                    kd.TableText(142, 10, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 10, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 10, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (i)")
                {
                    kd.TableText(142, 11, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 11, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 11, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (j)")
                {
                    kd.TableText(142, 12, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 12, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 12, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                // "54 (k)" maps to row 13, the last fixed data row. Row 14 below it is the totals
                // row.
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "54 (k)")
                {
                    kd.TableText(142, 13, 4, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(142, 13, 5, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(142, 13, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
            }
            // Row 14 holds the column totals of fixed rows 3 to 13, summed from the values now in
            // the document. This means it must run after the loop.
            kd.TableText(142, 14, 4, Convert.ToString(kd.GetSum(142, 4, 3, 13)));
            kd.TableText(142, 14, 5, Convert.ToString(kd.GetSum(142, 5, 3, 13)));
            kd.TableText(142, 14, 6, Convert.ToString(kd.GetSum(142, 6, 3, 13)));
            //Annex2
            r = 3;
            // The date-free concatenation runs nFyear straight into "and". The query text depends
            // on the spaces around the values.
            dt = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "and (cTableID='Annex2Sch1' or cTableID='Annex2Sch2'  or cTableID='Annex2Sch3'  or cTableID='Annex2Sch4' or cTableID='Annex2Sch5') group by cRate", "tblTableData");
            // Like table 110, this gives one row per rate, with no cap or remainder row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 111 has two header rows, and this section writes columns 2 to 5. The caret
                // therefore goes to column 5 of row r-1.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(r - 1, 5).Start;
                kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(111, r, 2, Convert.ToString(dt.Rows[i]["cRate"]));
                kd.TableText(111, r, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(111, r, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                // Column 5 is the sum of the two amounts. For example, 600 + 30 gives 630.
                kd.TableText(111, r, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                r++;
            }
            // Rows 3 to n+2 are numbered 1 to n, the same as in table 110.
            SetSrNo(kd, dt.Rows.Count, 111, 2, 1);
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 3, GetTotal(kd, dt.Rows.Count, 111, 3, 3));
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 4, GetTotal(kd, dt.Rows.Count, 111, 3, 4));
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 5, GetTotal(kd, dt.Rows.Count, 111, 3, 5));

            //Annex5
            r = 3;
            // The query groups by rule and rate. A rule with two rates yields two rows that write
            // the same fixed row, so only the one processed later remains in the table.
            dt = obcon.setDataSet("select cRule,cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRule,sum(nReduction)as nReduction from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex5Sch1' or cTableID='Annex5Sch2'  or cTableID='Annex5Sch3'  or cTableID='Annex5Sch4' or cTableID='Annex5Sch5') group by cRule,cRate", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The rule texts here have no space before the bracket, unlike those for table
                // 142. A match needs exactly this text.
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(1)")
                {
                    kd.TableText(112, 3, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 3, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 3, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    // Column 7 shows the summed reduction. Column 8 subtracts it from cAmt2 alone,
                    // not from the column 6 total.
                    kd.TableText(112, 3, 7, dt.Rows[i]["nReduction"].ToString());
                    // Column 8 is cAmt2 less the reduction. Example: 500 - 120 gives 380.
                    // Program.val is applied to both values before subtracting.
                    kd.TableText(112, 3, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(2)")
                {
                    kd.TableText(112, 4, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 4, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 4, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 4, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 4, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(3)")
                {
                    kd.TableText(112, 5, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 5, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 5, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 5, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 5, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(4)")
                {
                    kd.TableText(112, 6, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 6, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 6, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 6, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 6, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(5)")
                {
                    kd.TableText(112, 7, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 7, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 7, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 7, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 7, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                // Rules "53(6)(a)" and "53(6)(b)" each have their own row, rows 8 and 9.
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(6)(a)")
                {
                    kd.TableText(112, 8, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 8, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 8, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 8, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 8, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(6)(b)")
                {
                    kd.TableText(112, 9, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 9, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 9, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 9, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 9, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(7)")
                {
                    kd.TableText(112, 10, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 10, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 10, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 10, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 10, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                // The comparison is case-sensitive, so a rule text must use the upper-case "(A)"
                // to reach row 11. A lower-case "(a)" would match nothing.
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(7)(A)")
                {
                    kd.TableText(112, 11, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 11, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 11, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 11, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 11, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(7)(B)")
                {
                    kd.TableText(112, 12, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 12, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 12, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 12, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 12, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
                // "53(10)" is the eleventh rule text in this list and fills row 13. That completes
                // the fixed rows 3 to 13 that the totals in row 14 sum.
                if (Convert.ToString(dt.Rows[i]["cRule"]) == "53(10)")
                {
                    kd.TableText(112, 13, 4, dt.Rows[i]["cAmt1"].ToString());
                    kd.TableText(112, 13, 5, dt.Rows[i]["cAmt2"].ToString());
                    kd.TableText(112, 13, 6, Convert.ToString(Convert.ToDouble(dt.Rows[i]["cAmt1"]) + Convert.ToDouble(dt.Rows[i]["cAmt2"])));
                    kd.TableText(112, 13, 7, dt.Rows[i]["nReduction"].ToString());
                    kd.TableText(112, 13, 8, Convert.ToString(Program.val(dt.Rows[i]["cAmt2"] + "") - Program.val(dt.Rows[i]["nReduction"] + "")));
                }
            }
            // Row 14 sums rows 3 to 13 for each of columns 4 to 8, reading them back from the
            // document after the loop has filled them.
            kd.TableText(112, 14, 4, Convert.ToString(kd.GetSum(112, 4, 3, 13)));
            kd.TableText(112, 14, 5, Convert.ToString(kd.GetSum(112, 5, 3, 13)));
            kd.TableText(112, 14, 6, Convert.ToString(kd.GetSum(112, 6, 3, 13)));
            kd.TableText(112, 14, 7, Convert.ToString(kd.GetSum(112, 7, 3, 13)));
            kd.TableText(112, 14, 8, Convert.ToString(kd.GetSum(112, 8, 3, 13)));
            //Annex6
            r = 3;
            // The IN list selects the same rows as the OR chains used elsewhere. Grouping by cRule
            // and cRate while selecting only cRate gives one row per rule-and-rate pair, so the
            // same rate can appear on more than one row.
            dt = obcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID IN ('AnnexFullSetSch1','AnnexFullSetSch2','AnnexFullSetSch3','AnnexFullSetSch4','AnnexFullSetSch5') group by cRule,cRate", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 113 follows the layout of table 111: two header rows, rate in column 2,
                // two sums in columns 3 and 4, and their total in column 5.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(r - 1, 5).Start;
                kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(113, r, 2, Convert.ToString(dt.Rows[i]["cRate"]));
                kd.TableText(113, r, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(113, r, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(113, r, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) + Convert.ToDouble(dt.Rows[i]["camt2"])));
                r++;
            }
            // The count is the query's row count, so numbering and totals cover the rows from 3
            // onward.
            SetSrNo(kd, dt.Rows.Count, 113, 2, 1);
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 3, GetTotal(kd, dt.Rows.Count, 113, 3, 3));
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 4, GetTotal(kd, dt.Rows.Count, 113, 3, 4));
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 5, GetTotal(kd, dt.Rows.Count, 113, 3, 5));
            //Annex7
            r = 2;
            // Four fixed rule texts map to rows 3 to 6 of table 114. Groups with any other text
            // are not written, and a rule with several rates keeps whichever group the loop
            // reaches last.
            dt = obcon.setDataSet("select cRules,cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='AmtSetoff' or cTableID='AmtSetoffSch2'  or cTableID='AmtSetoffSch3'  or cTableID='AmtSetoffSch4' or cTableID='AmtSetoffSch5') group by cRate,cRules", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "Gross Input Tax")
                {
                    // Column 3 takes the first sum and column 4 the second. Column 5 here is their
                    // difference, not the sum used in tables 110 to 113.
                    kd.TableText(114, 3, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(114, 3, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                    // Column 5 is the first amount less the second. Example: 800 - 300 gives 500.
                    kd.TableText(114, 3, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "Setoff(ITC) Not Admissible")
                {
                    kd.TableText(114, 4, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(114, 4, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(114, 4, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                // The text must match exactly, including the double space in "Reduction in
                // Set-off(ITC)". A single space would not match.
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "Reduction in  Set-off(ITC)")
                {
                    kd.TableText(114, 5, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(114, 5, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(114, 5, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
                if (Convert.ToString(dt.Rows[i]["cRules"]) == "Balance Available Set-off(ITC)")
                {
                    kd.TableText(114, 6, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                    kd.TableText(114, 6, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                    kd.TableText(114, 6, 5, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt1"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                }
            }
            // Row 7 totals fixed rows 3 to 6 from what the loop wrote.
            kd.TableText(114, 7, 3, Convert.ToString(kd.GetSum(114, 3, 3, 6)));
            kd.TableText(114, 7, 4, Convert.ToString(kd.GetSum(114, 4, 3, 6)));
            kd.TableText(114, 7, 5, Convert.ToString(kd.GetSum(114, 5, 3, 6)));
            //UCarryData1
            string a = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AmtSetoff'");
            string d = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch2'  ");
            string sftotal = obcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch3'");
            // TrimEnd removes only trailing commas. For example, "x,," becomes "x". Empty values
            // at the start or middle still leave their commas, as in ",y,z".
            kd.TableText(115, 2, 1, (a + "," + d + "," + sftotal).TrimEnd(','));
            //Annex3a
            string selectColumns = "";
            // Each ratio is guarded by IIF so a zero divisor yields 0 instead of a division error.
            // The ratio is formatted to 5 decimals in the query. R columns use cAmt1 and P columns
            // use cAmt2 from the same BI1 rows.
            selectColumns = "Select IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0) as R1 ";
            // R2 divides the row 18 sum of cAmt1 by the row 6 sum, with the same zero guard as R1.
            // R3 does the same with row 19.
            selectColumns += ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R2 ";
            selectColumns += ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='19',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R3 ";
            selectColumns += ",IIF(sum(iif(cRowID='18',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt1,0)),'0.00000'),0)as R4 ";
            // R5 to R8 share the divisor row 4 plus row 17. For example, row 4 = 300 and row 17 =
            // 100 give R5 = 300 / 400 = 0.75000, which table 118 shows as 75.00.
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='4',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R5 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='17',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R6 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='8',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R7 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='7',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R8 ";
            // R9 divides row 20 by row 3. Row 3 is the same divisor that R1A and R2A use.
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='20',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0)as R9 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='14',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R10 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R11 ";
            // R12 adds rows 13 and 22 and divides the sum by rows 4 and 17. For example, (40 + 20)
            // / 400 gives 0.15000.
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format((sum(iif(cRowID='13',cAmt1,0))+sum(iif(cRowID='22',cAmt1,0))) /(sum(iif(cRowID='4',cAmt1,0))+sum(iif(cRowID='17' ,cAmt1,0))),'0.00000'),0)as R12 ";
            // R13 and R14 are plain sums of rows 11 and 12, not ratios, so they carry no zero
            // guard.
            selectColumns += ",sum(iif(cRowID='11',cAmt1,0)) as R13 ";
            selectColumns += ",sum(iif(cRowID='12',cAmt1,0)) as R14 ";
            // R1A and R2A divide rows 1 and 2 by row 3. For example, 30 / 120 gives 0.25000, which
            // table 116 shows as 0.25.
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='1',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R1A ";
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='2',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R2A ";
            // The P columns repeat the R formulas on cAmt2. Each P must stay paired with the R of
            // the same number, because table 118 writes R into column 3 and P into column 4 of the
            // same row.
            selectColumns += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0)as P1 ";
            selectColumns += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='18',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P2 ";
            selectColumns += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='19',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P3 ";
            selectColumns += ",IIF(sum(iif(cRowID='18',cAmt2,0))<>0,Format(sum(iif( cRowID='18',cAmt2,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt2,0)),'0.00000'),0) as P4 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='4',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P5 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='17',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P6 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='8',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P7 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='7',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P8 ";
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='20',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P9 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='14',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P10 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P11 ";
            selectColumns += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format((sum(iif(cRowID='13',cAmt2,0))+sum(iif(cRowID='22',cAmt2,0))) /(sum(iif(cRowID='4',cAmt2,0))+sum(iif(cRowID='17' ,cAmt2,0))),'0.00000'),0) as P12 ";
            selectColumns += ",sum(iif(cRowID='11',cAmt2,0)) as P13 ";
            selectColumns += ",sum(iif(cRowID='12',cAmt2,0)) as P14 ";
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='1',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P1A ";
            selectColumns += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='2',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P2A ";
            // The column list ends with a trailing space, so "From" can be appended directly.
            selectColumns = (selectColumns + "From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear);
            // The query returns one row holding the named R and P columns that are read below.
            dt = obcon.setDataSet(selectColumns, "DATA");
            // This is an aggregate query, so it normally returns one row even when no BI1 rows
            // exist, and its ratios then come back as 0.
            if (dt.Rows.Count > 0)
            {
                // R1A, R2A, P1A and P2A are shown as the plain ratio with 2 decimals, without
                // scaling to a percentage.
                kd.TableText(116, 2, 2, Program.val(dt.Rows[0]["R1A"] + "").ToString("0.00"));
                // In table 116, row 2 takes R1A and P1A and row 3 takes R2A and P2A. R values go
                // in column 2 and P values in column 3.
                kd.TableText(116, 3, 2, Program.val(dt.Rows[0]["R2A"] + "").ToString("0.00"));
                kd.TableText(116, 2, 3, Program.val(dt.Rows[0]["P1A"] + "").ToString("0.00"));
                kd.TableText(116, 3, 3, Program.val(dt.Rows[0]["P2A"] + "").ToString("0.00"));
                // Table 118 shows percentages. For example, a stored ratio of 0.25000 is shown as
                // 25.00.
                kd.TableText(118, 1, 3, (100 * Program.val(dt.Rows[0]["R1"] + "")).ToString("0.00"));
                kd.TableText(118, 2, 3, (100 * Program.val(dt.Rows[0]["R2"] + "")).ToString("0.00"));
                kd.TableText(118, 3, 3, (100 * Program.val(dt.Rows[0]["R3"] + "")).ToString("0.00"));
                kd.TableText(118, 4, 3, (100 * Program.val(dt.Rows[0]["R4"] + "")).ToString("0.00"));
                kd.TableText(118, 5, 3, (100 * Program.val(dt.Rows[0]["R5"] + "")).ToString("0.00"));
                kd.TableText(118, 6, 3, (100 * Program.val(dt.Rows[0]["R6"] + "")).ToString("0.00"));
                kd.TableText(118, 7, 3, (100 * Program.val(dt.Rows[0]["R7"] + "")).ToString("0.00"));
                kd.TableText(118, 8, 3, (100 * Program.val(dt.Rows[0]["R8"] + "")).ToString("0.00"));
                kd.TableText(118, 9, 3, (100 * Program.val(dt.Rows[0]["R9"] + "")).ToString("0.00"));
                kd.TableText(118, 10, 3, (100 * Program.val(dt.Rows[0]["R10"] + "")).ToString("0.00"));
                kd.TableText(118, 11, 3, (100 * Program.val(dt.Rows[0]["R11"] + "")).ToString("0.00"));
                kd.TableText(118, 12, 3, (100 * Program.val(dt.Rows[0]["R12"] + "")).ToString("0.00"));
                // Row 13 shows the raw cAmt1 of BI1 row 33 as returned, without scaling.
                kd.TableText(118, 13, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' "));

                // Column 4 of table 118 mirrors column 3, with P1 to P12 scaled to percentages in
                // rows 1 to 12.
                kd.TableText(118, 1, 4, (100 * Program.val(dt.Rows[0]["P1"] + "")).ToString("0.00"));
                kd.TableText(118, 2, 4, (100 * Program.val(dt.Rows[0]["P2"] + "")).ToString("0.00"));
                kd.TableText(118, 3, 4, (100 * Program.val(dt.Rows[0]["P3"] + "")).ToString("0.00"));
                kd.TableText(118, 4, 4, (100 * Program.val(dt.Rows[0]["P4"] + "")).ToString("0.00"));
                kd.TableText(118, 5, 4, (100 * Program.val(dt.Rows[0]["P5"] + "")).ToString("0.00"));
                kd.TableText(118, 6, 4, (100 * Program.val(dt.Rows[0]["P6"] + "")).ToString("0.00"));
                kd.TableText(118, 7, 4, (100 * Program.val(dt.Rows[0]["P7"] + "")).ToString("0.00"));
                kd.TableText(118, 8, 4, (100 * Program.val(dt.Rows[0]["P8"] + "")).ToString("0.00"));
                kd.TableText(118, 9, 4, (100 * Program.val(dt.Rows[0]["P9"] + "")).ToString("0.00"));
                kd.TableText(118, 10, 4, (100 * Program.val(dt.Rows[0]["P10"] + "")).ToString("0.00"));
                kd.TableText(118, 11, 4, (100 * Program.val(dt.Rows[0]["P11"] + "")).ToString("0.00"));
                kd.TableText(118, 12, 4, (100 * Program.val(dt.Rows[0]["P12"] + "")).ToString("0.00"));
                // As in column 3, row 13 gets the raw cAmt2 of BI1 row 33, not a percentage.
                kd.TableText(118, 13, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' "));

                // Each cell of table 146 is a separate query for one BI1 row id. Column 3 takes
                // cAmt1 and column 4 takes cAmt2, in the fixed row order 25, 26, 28, 29, 30, 21,
                // 13, 22, 23, 24, 31, 20, 3, 10, 32.
                kd.TableText(146, 1, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' "));
                kd.TableText(146, 2, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' "));
                kd.TableText(146, 3, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' "));
                kd.TableText(146, 4, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' "));
                kd.TableText(146, 5, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' "));
                kd.TableText(146, 6, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' "));
                kd.TableText(146, 7, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' "));
                kd.TableText(146, 8, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' "));
                kd.TableText(146, 9, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' "));
                kd.TableText(146, 10, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' "));
                kd.TableText(146, 11, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' "));
                kd.TableText(146, 12, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' "));
                kd.TableText(146, 13, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' "));
                kd.TableText(146, 14, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' "));
                kd.TableText(146, 15, 3, obcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' "));

                // Column 4 repeats the same fifteen row ids in the same order, reading cAmt2. The
                // two lists must stay aligned row for row.
                kd.TableText(146, 1, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' "));
                kd.TableText(146, 2, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' "));
                kd.TableText(146, 3, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' "));
                kd.TableText(146, 4, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' "));
                kd.TableText(146, 5, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' "));
                kd.TableText(146, 6, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' "));
                kd.TableText(146, 7, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' "));
                kd.TableText(146, 8, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' "));
                kd.TableText(146, 9, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' "));
                kd.TableText(146, 10, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' "));
                kd.TableText(146, 11, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' "));
                kd.TableText(146, 12, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' "));
                kd.TableText(146, 13, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' "));
                kd.TableText(146, 14, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' "));
                kd.TableText(146, 15, 4, obcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' "));
            }
            //Annex8
            r = 3;
            k = 0;
            // Table 120 lists the ConsignSupported form rows, largest amount first. It allows 199
            // itemised rows before the remainder row.
            dt = obcon.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ConsignSupported' Order by  cAmt Desc", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Index 199 is the first row folded into the remainder row. Indexes 0 to 198 get
                // their own rows.
                if (i < 199)
                {
                    // The caret goes to column 8 of table 120, one column past the last one
                    // written here, so each insert lands below row r-1.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(120).Cells.GetItem(r - 1, 8).Start;
                    kd.ctl.Tables.GetItem(120).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(120, r, 2, dt.Rows[i]["cName"].ToString());
                    kd.TableText(120, r, 3, dt.Rows[i]["cTIn"].ToString());
                    kd.TableText(120, r, 4, dt.Rows[i]["cIno"].ToString());
                    kd.TableText(120, r, 5, dt.Rows[i]["cDate"].ToString());
                    kd.TableText(120, r, 6, dt.Rows[i]["cAmt"].ToString());
                    // nTaxRt in column 7 is shown but not totalled. Only column 6 gets a total.
                    kd.TableText(120, r, 7, dt.Rows[i]["nTaxRt"].ToString());
                    r++;
                }
                else
                {
                    if (i == 199)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(120).Cells.GetItem(r - 1, 8).Start;
                        kd.ctl.Tables.GetItem(120).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Only the amount in column 6 is summed into the remainder row. For example,
                    // 400 then 150 show 400, then 550.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmt"] + "");
                    kd.TableText(120, r, 6, Convert.ToString(k));
                    kd.TableText(120, r, 2, "Remaining Transaction Total");
                }
            }
            // With 199 or more rows, r-1 becomes 200: 199 detail rows plus the remainder row.
            if (dt.Rows.Count < 199)
                r--;
            // Numbering starts after row 2, because table 120 has two header rows.
            SetSrNo(kd, r - 1, 120, 2, 1);
            // Table 120 has two header rows, so its total is summed starting from row 3.
            kd.TableText(120, kd.ctl.Tables.GetItem(120).Rows.Count, 6, GetTotal(kd, r - 1, 120, 3, 6));
            //Annex9
            r = 3;
            k = 0;
            j = 0;
            // dblDue sums the rounded tax due of the remainder rows, and dblSTTotal is recomputed
            // from it on each pass. dbl6kTotal is set back to 0, since it still holds the sum left
            // from table 109.
            double dblDue = 0;
            double dblSTTotal = 0;
            dbl6kTotal = 0;
            // Reads the SalesSupported rows, largest amount first. The cap is 999 itemised rows.
            dt = obcon.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesSupported' Order by  cAmt Desc", "DATA123");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Index 999 is where the remainder row starts, so table 121 holds at most 999
                // itemised rows plus one remainder row.
                if (i < 999)
                {
                    // Caret column 11 is the last column of table 121, which takes data in columns
                    // 2 to 11.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(r - 1, 11).Start;
                    kd.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(121, r, 2, dt.Rows[i]["cName"].ToString());
                    kd.TableText(121, r, 3, dt.Rows[i]["cTIn"].ToString());
                    kd.TableText(121, r, 4, dt.Rows[i]["cDeclaration"].ToString());
                    kd.TableText(121, r, 5, dt.Rows[i]["cIno"].ToString());
                    kd.TableText(121, r, 6, dt.Rows[i]["cDate"].ToString());
                    kd.TableText(121, r, 7, dt.Rows[i]["cAmt"].ToString());
                    // Column 8 holds the tax collected and column 9 the rate. Both feed the
                    // derived columns 10 and 11 written next.
                    kd.TableText(121, r, 8, dt.Rows[i]["nTaxAmt1"].ToString());
                    kd.TableText(121, r, 9, dt.Rows[i]["nTaxRt"].ToString());
                    // The tax due is the amount times the rate over 100, with halves rounded away
                    // from zero. Example: 1050 at 5% is 52.5, which becomes 53.
                    kd.TableText(121, r, 10, Convert.ToString(Math.Round(Program.val(dt.Rows[i]["cAmt"].ToString()) * Program.val(dt.Rows[i]["nTaxRt"].ToString()) / 100, MidpointRounding.AwayFromZero)));
                    // Column 11 is due less collected, read back from cells 10 and 8 of this same
                    // row. It must stay after the two writes above.
                    kd.TableText(121, r, 11, Convert.ToString(Program.val(kd.GetSum(121, 10, r, r) + "") - Program.val(Program.val(kd.GetSum(121, 8, r, r) + "") + "")));
                    // r moves on only after column 11 is written, so GetSum(121, 10, r, r) and
                    // GetSum(121, 8, r, r) read the row just filled. For example, a due of 53 and
                    // a collected amount of 40 give 13.
                    r++;
                }
                else
                {
                    // The remainder row is inserted once, below the last itemised row, and then
                    // only updated.
                    if (i == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(r - 1, 11).Start;
                        kd.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cAmt"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nTaxAmt1"] + "");
                    // The tax due is rounded per row before it is added. The remainder total can
                    // therefore differ from rounding the sum: dues of 52.5 and 20.5 round to 53
                    // and 21, giving 74, while their sum of 73 rounds to 73.
                    dblDue = Program.val(dblDue + "") + Math.Round(Program.val(dt.Rows[i]["cAmt"].ToString()) * Program.val(dt.Rows[i]["nTaxRt"].ToString()) / 100, MidpointRounding.AwayFromZero);
                    // dblSTTotal is the running due less the running collected amount, not a
                    // separate sum. After dues of 53 and 21 and collected amounts of 40 and 15, it
                    // is 74 - 55 = 19.
                    dblSTTotal = Program.val(dblDue + "") - Program.val(j + "");
                    kd.TableText(121, r, 7, Convert.ToString(k));
                    kd.TableText(121, r, 8, Convert.ToString(j));
                    kd.TableText(121, r, 10, Convert.ToString(dblDue));
                    kd.TableText(121, r, 11, Convert.ToString(dblSTTotal));
                    // Column 2 of the remainder row gets a fixed label. Column 9, the rate, is
                    // left empty in that row.
                    kd.TableText(121, r, 2, "Remaining Transaction Total");
                }
            }
            // With 999 or more rows, r-1 becomes 1000.
            if (dt.Rows.Count < 999)
                r--;
            SetSrNo(kd, r - 1, 121, 2, 1);
            // There are four totals, for columns 7, 8, 10 and 11. The rate column 9 is not summed.
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 7, GetTotal(kd, r - 1, 121, 3, 7));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 8, GetTotal(kd, r - 1, 121, 3, 8));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 10, GetTotal(kd, r - 1, 121, 3, 10));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 11, GetTotal(kd, r - 1, 121, 3, 11));
            //Annex11
            r = 2;
            k = 0;
            j = 0;
            double dblTotaltAX = 0;
            // Table 119 lists the DOPNEW annexure rows by gross amount, largest first. It has one
            // header row and a cap of 999 itemised rows.
            dt = obcon.setDataSet("select * from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = 'DOPNEW' Order by  cGrossAmt Desc ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 999)
                {
                    // Caret column 8 is the last column of table 119 written in this section.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(r - 1, 8).Start;
                    kd.ctl.Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(119, r, 2, dt.Rows[i]["cDealerName"].ToString());
                    kd.TableText(119, r, 3, dt.Rows[i]["cTinNo"].ToString());
                    kd.TableText(119, r, 4, dt.Rows[i]["cDealerType"].ToString());
                    kd.TableText(119, r, 5, dt.Rows[i]["cFormIssued"].ToString());
                    kd.TableText(119, r, 6, dt.Rows[i]["cDCNo"].ToString());
                    kd.TableText(119, r, 7, dt.Rows[i]["cGrossAmt"].ToString());
                    // Column 7 takes the gross amount and column 8 cAmtW. Only these two columns
                    // are totalled.
                    kd.TableText(119, r, 8, dt.Rows[i]["cAmtW"].ToString());
                    r++;
                }
                else
                {
                    if (i == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(r - 1, 8).Start;
                        kd.ctl.Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // k and j keep separate running sums for columns 7 and 8 of the remainder row.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["cGrossAmt"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["cAmtW"] + "");
                    kd.TableText(119, r, 7, Convert.ToString(k));
                    kd.TableText(119, r, 8, Convert.ToString(j));
                    kd.TableText(119, r, 2, "Remaining transaction total");
                }
            }
            // With fewer than 999 rows this leaves r-1 at the data count. For example, 3 rows give
            // r = 5, then 4, and r-1 = 3.
            if (dt.Rows.Count < 999)
                r--;
            // Table 119 has one header row, so numbering and totals start after row 1.
            SetSrNo(kd, r - 1, 119, 1, 1);
            kd.TableText(119, kd.ctl.Tables.GetItem(119).Rows.Count, 7, GetTotal(kd, r - 1, 119, 2, 7));
            kd.TableText(119, kd.ctl.Tables.GetItem(119).Rows.Count, 8, GetTotal(kd, r - 1, 119, 2, 8));
            //Annex12
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // Only rows with a non-empty cTINCustSupp are itemised here. Rows with an empty TIN
            // are summed separately into table 134 below.
            dt = obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 999)
                {
                    // Table 126 has two header rows and data in columns 2 to 5. The caret goes to
                    // column 5 of row r-1.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(126).Cells.GetItem(r - 1, 5).Start;
                    kd.ctl.Tables.GetItem(126).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(126, r, 2, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(126, r, 3, dt.Rows[i]["nTaxAmount"].ToString());
                    kd.TableText(126, r, 4, dt.Rows[i]["nOutputAmount"].ToString());
                    kd.TableText(126, r, 5, dt.Rows[i]["nGrandAmount"].ToString());
                    r++;
                }
                else
                {
                    if (i == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(126).Cells.GetItem(r - 1, 5).Start;
                        kd.ctl.Tables.GetItem(126).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Three running sums, for tax, output and grand amounts, fill columns 3, 4 and
                    // 5 of the remainder row.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nTaxAmount"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nOutputAmount"] + "");
                    dblTotaltAX = Program.val(dblTotaltAX + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(126, r, 3, Convert.ToString(k));
                    kd.TableText(126, r, 4, Convert.ToString(j));
                    kd.TableText(126, r, 5, Convert.ToString(dblTotaltAX));
                    kd.TableText(126, r, 2, "Remaining local Transaction Total where tax is collected separately not covered above");
                }
            }
            if (dt.Rows.Count < 999)
                r--;
            // Table 126 has two header rows, so numbering and totals start from row 3.
            SetSrNo(kd, r - 1, 126, 2, 1);
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 3, GetTotal(kd, r - 1, 126, 3, 3));
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 4, GetTotal(kd, r - 1, 126, 3, 4));
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 5, GetTotal(kd, r - 1, 126, 3, 5));
            // Grouping by the empty TIN gives at most one row, holding the totals of the rows with
            // no TIN.
            dt = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount, sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart1AnnexJSch1' or cTableId = 'TreeNodePart1AnnexJSch2' or cTableId = 'TreeNodePart1AnnexJSch3' or cTableId ='TreeNodePart1AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp", "DATA");
            if (dt.Rows.Count > 0)
            {
                // Row 1 of table 134 takes the no-TIN group sums in columns 4 to 6. Columns 4 and
                // 5 are written again from tblOtherTurnover801 just below.
                kd.TableText(134, 1, 4, Convert.ToString(dt.Rows[0]["nTaxAmount"]));
                kd.TableText(134, 1, 5, Convert.ToString(dt.Rows[0]["nOutputAmount"]));
                kd.TableText(134, 1, 6, Convert.ToString(dt.Rows[0]["nGrandAmount"]));
            }
            // IIF with ISNULL turns an empty sum into 0, so the cell shows 0 when no
            // other-turnover rows exist.
            kd.TableText(134, 2, 6, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')"));
            // These two writes run after the grouped values above and overwrite row 1, columns 4
            // and 5, of table 134.
            kd.TableText(134, 1, 4, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nNonTinHodlerAmt1)),0,Sum(nNonTinHodlerAmt1)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')"));
            kd.TableText(134, 1, 5, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nNonTinHodlerAmt2)),0,Sum(nNonTinHodlerAmt2)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')"));
            //Annex13
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // Table 131 repeats the table 126 pattern for the Part2 schedules: rows with a
            // non-empty TIN, largest output first, capped at 999.
            dt = obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')and cTINCustSupp <> '' Order by  nOutputAmount Desc  ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 999)
                {
                    // Caret column 5 is the last data column of table 131, which has two header
                    // rows.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(131).Cells.GetItem(r - 1, 5).Start;
                    kd.ctl.Tables.GetItem(131).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(131, r, 2, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(131, r, 3, dt.Rows[i]["nTaxAmount"].ToString());
                    kd.TableText(131, r, 4, dt.Rows[i]["nOutputAmount"].ToString());
                    kd.TableText(131, r, 5, dt.Rows[i]["nGrandAmount"].ToString());
                    r++;
                }
                else
                {
                    if (i == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(131).Cells.GetItem(r - 1, 5).Start;
                        kd.ctl.Tables.GetItem(131).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // The three remainder sums fill columns 3 to 5 of table 131, matching the
                    // itemised columns.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nTaxAmount"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nOutputAmount"] + "");
                    dblTotaltAX = Program.val(dblTotaltAX + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(131, r, 3, Convert.ToString(k));
                    kd.TableText(131, r, 4, Convert.ToString(j));
                    kd.TableText(131, r, 5, Convert.ToString(dblTotaltAX));
                    kd.TableText(131, r, 2, "Remaining local Transaction Total where tax is collected separately not covered above");
                }
            }
            if (dt.Rows.Count < 999)
                r--;
            SetSrNo(kd, r - 1, 131, 2, 1);
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 3, GetTotal(kd, r - 1, 131, 3, 3));
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 4, GetTotal(kd, r - 1, 131, 3, 4));
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 5, GetTotal(kd, r - 1, 131, 3, 5));
            // As for table 134, the rows with an empty TIN are summed into one group that fills
            // row 1 of table 135.
            dt = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart2AnnexJSch1' or cTableId = 'TreeNodePart2AnnexJSch2' or cTableId = 'TreeNodePart2AnnexJSch3' or cTableId ='TreeNodePart2AnnexJSch6')  and cTINCustSupp = '' group by cTINCustSupp", "DATA");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(135, 1, 4, Convert.ToString(dt.Rows[0]["nTaxAmount"]));
                kd.TableText(135, 1, 5, Convert.ToString(dt.Rows[0]["nOutputAmount"]));
                kd.TableText(135, 1, 6, Convert.ToString(dt.Rows[0]["nGrandAmount"]));
            }
            //Annex13A
            kd.TableText(135, 2, 6, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')"));
            // This overwrites the values written into row 1 of table 135 from the no-TIN group.
            kd.TableText(135, 1, 4, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nNonTinHodlerAmt1)),0,Sum(nNonTinHodlerAmt1)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')"));
            kd.TableText(135, 1, 5, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nNonTinHodlerAmt1)),0,Sum(nNonTinHodlerAmt2)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')"));
            //Annex14
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // The Part3 schedules go to table 136, with a cap of 499 and their own remainder
            // label.
            dt = obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart3AnnexJSch1','TreeNodePart3AnnexJSch2','TreeNodePart3AnnexJSch3','TreeNodePart3AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc  ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 499)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(136).Cells.GetItem(r - 1, 5).Start;
                    kd.ctl.Tables.GetItem(136).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(136, r, 2, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(136, r, 3, dt.Rows[i]["nTaxAmount"].ToString());
                    kd.TableText(136, r, 4, dt.Rows[i]["nOutputAmount"].ToString());
                    kd.TableText(136, r, 5, dt.Rows[i]["nGrandAmount"].ToString());
                    r++;
                }
                else
                {
                    if (i == 499)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(136).Cells.GetItem(r - 1, 5).Start;
                        kd.ctl.Tables.GetItem(136).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Tax, output and grand amounts keep separate running sums for columns 3, 4
                    // and 5.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nTaxAmount"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nOutputAmount"] + "");
                    dblTotaltAX = Program.val(dblTotaltAX + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(136, r, 3, Convert.ToString(k));
                    kd.TableText(136, r, 4, Convert.ToString(j));
                    kd.TableText(136, r, 5, Convert.ToString(dblTotaltAX));
                    kd.TableText(136, r, 2, "Remaining local Transaction Total of debit/credit notes where tax is collected separately not covered above");
                }
            }
            if (dt.Rows.Count < 499)
                r--;
            SetSrNo(kd, r - 1, 136, 2, 1);
            kd.TableText(136, kd.ctl.Tables.GetItem(136).Rows.Count, 3, GetTotal(kd, r - 1, 136, 3, 3));
            kd.TableText(136, kd.ctl.Tables.GetItem(136).Rows.Count, 4, GetTotal(kd, r - 1, 136, 3, 4));
            kd.TableText(136, kd.ctl.Tables.GetItem(136).Rows.Count, 5, GetTotal(kd, r - 1, 136, 3, 5));
            // The empty-TIN sums for Part3 fill row 1 of table 138.
            dt = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart3AnnexJSch1' or cTableId = 'TreeNodePart3AnnexJSch2' or cTableId = 'TreeNodePart3AnnexJSch3' or cTableId ='TreeNodePart3AnnexJSch6') and cTINCustSupp='' group by cTINCustSupp", "DATA");
            if (dt.Rows.Count > 0)
            {
                // Unlike tables 134 and 135, row 1 of table 138 keeps these grouped values. Only
                // row 2, column 6 is taken from tblOtherTurnover801 below.
                kd.TableText(138, 1, 4, Convert.ToString(dt.Rows[0]["nTaxAmount"]));
                kd.TableText(138, 1, 5, Convert.ToString(dt.Rows[0]["nOutputAmount"]));
                kd.TableText(138, 1, 6, Convert.ToString(dt.Rows[0]["nGrandAmount"]));
            }
            //Annex14B
            kd.TableText(138, 2, 6, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart3AnnexJSch1','TreeNodePart3AnnexJSch2','TreeNodePart3AnnexJSch3','TreeNodePart3AnnexJSch6')"));
            //Annex15
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // The Part4 schedules go to table 141 with a cap of 499. Their no-TIN group and other
            // turnover fill table 139.
            dt = obcon.setDataSet("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart4AnnexJSch1','TreeNodePart4AnnexJSch2','TreeNodePart4AnnexJSch3','TreeNodePart4AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 499)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(141).Cells.GetItem(r - 1, 5).Start;
                    kd.ctl.Tables.GetItem(141).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(141, r, 2, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(141, r, 3, dt.Rows[i]["nTaxAmount"].ToString());
                    kd.TableText(141, r, 4, dt.Rows[i]["nOutputAmount"].ToString());
                    kd.TableText(141, r, 5, dt.Rows[i]["nGrandAmount"].ToString());
                    r++;
                }
                else
                {
                    if (i == 499)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(141).Cells.GetItem(r - 1, 5).Start;
                        kd.ctl.Tables.GetItem(141).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // The remainder sums for table 141 follow the same column mapping as table
                    // 136.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nTaxAmount"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nOutputAmount"] + "");
                    dblTotaltAX = Program.val(dblTotaltAX + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(141, r, 3, Convert.ToString(k));
                    kd.TableText(141, r, 4, Convert.ToString(j));
                    kd.TableText(141, r, 5, Convert.ToString(dblTotaltAX));
                    kd.TableText(141, r, 2, "Remaining local Transaction Total of debit/credit notes where tax is collected separately by Supplier not covered above");
                }
            }
            if (dt.Rows.Count < 499)
                r--;
            SetSrNo(kd, r - 1, 141, 2, 1);
            kd.TableText(141, kd.ctl.Tables.GetItem(141).Rows.Count, 3, GetTotal(kd, r - 1, 141, 3, 3));
            kd.TableText(141, kd.ctl.Tables.GetItem(141).Rows.Count, 4, GetTotal(kd, r - 1, 141, 3, 4));
            kd.TableText(141, kd.ctl.Tables.GetItem(141).Rows.Count, 5, GetTotal(kd, r - 1, 141, 3, 5));
            // The empty-TIN rows of Part4 are summed into one group for row 1 of table 139. No
            // later write replaces them.
            dt = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableId = 'TreeNodePart4AnnexJSch1' or cTableId = 'TreeNodePart4AnnexJSch2' or cTableId = 'TreeNodePart4AnnexJSch3' or cTableId ='TreeNodePart4AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp", "DATA");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(139, 1, 4, Convert.ToString(dt.Rows[0]["nTaxAmount"]));
                kd.TableText(139, 1, 5, Convert.ToString(dt.Rows[0]["nOutputAmount"]));
                kd.TableText(139, 1, 6, Convert.ToString(dt.Rows[0]["nGrandAmount"]));
            }
            //Annex14c
            kd.TableText(139, 2, 6, obcon.ExecuteResult("Select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId In ('TreeNodePart4AnnexJSch1','TreeNodePart4AnnexJSch2','TreeNodePart4AnnexJSch3','TreeNodePart4AnnexJSch6')"));
            //Annex16
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // This query also filters on clsCommon.nPeriodID and nReturnId, so only rows of the
            // current period and return are listed. It applies no TIN filter, so rows with an
            // empty TIN are included.
            dt = obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart5AnnexJSch1' or cTableId = 'TreeNodePart5AnnexJSch2' or cTableId = 'TreeNodePart5AnnexJSch3' or cTableId ='TreeNodePart5AnnexJSch6')  Order by  nGrandAmount Desc ", "DATA1");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Table 124 allows 199 itemised rows before the remainder row.
                if (i < 199)
                {
                    // Caret column 6 is the last column of table 124, which has two header rows.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(124).Cells.GetItem(r - 1, 6).Start;
                    kd.ctl.Tables.GetItem(124).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // Column 2 takes cNameCS, column 3 the TIN, column 4 the transaction type,
                    // column 5 the grand amount and column 6 cMajComm. Only column 5 is totalled.
                    kd.TableText(124, r, 2, dt.Rows[i]["cNameCS"].ToString());
                    kd.TableText(124, r, 3, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(124, r, 4, dt.Rows[i]["cTransType"].ToString());
                    kd.TableText(124, r, 5, dt.Rows[i]["nGrandAmount"].ToString());
                    kd.TableText(124, r, 6, dt.Rows[i]["cMajComm"].ToString());
                    r++;
                }
                else
                {
                    if (i == 199)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(124).Cells.GetItem(r - 1, 6).Start;
                        kd.ctl.Tables.GetItem(124).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // Only the grand amount is summed into the remainder row, in column 5.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(124, r, 5, Convert.ToString(k));
                    kd.TableText(124, r, 2, "Remaining Transaction Total which not covered");
                }
            }
            if (dt.Rows.Count < 199)
                r--;
            SetSrNo(kd, r - 1, 124, 2, 1);
            kd.TableText(124, kd.ctl.Tables.GetItem(124).Rows.Count, 5, GetTotal(kd, r - 1, 124, 3, 5));
            //Annex17
            r = 3;
            k = 0;
            j = 0;
            dblTotaltAX = 0;
            // The Part6 rows for the same period and return go to table 128, capped at 999
            // itemised rows.
            dt = obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6') Order by  nGrandAmount Desc ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < 999)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(128).Cells.GetItem(r - 1, 6).Start;
                    kd.ctl.Tables.GetItem(128).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(128, r, 2, dt.Rows[i]["cNameCS"].ToString());
                    kd.TableText(128, r, 3, dt.Rows[i]["cTINCustSupp"].ToString());
                    kd.TableText(128, r, 4, dt.Rows[i]["cTransType"].ToString());
                    kd.TableText(128, r, 5, dt.Rows[i]["nTaxAmount"].ToString());
                    kd.TableText(128, r, 6, dt.Rows[i]["nGrandAmount"].ToString());
                    r++;
                }
                else
                {
                    if (i == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(128).Cells.GetItem(r - 1, 6).Start;
                        kd.ctl.Tables.GetItem(128).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    // k sums the tax for column 5 and j sums the grand amount for column 6 of the
                    // remainder row.
                    k = Program.val(k + "") + Program.val(dt.Rows[i]["nTaxAmount"] + "");
                    j = Program.val(j + "") + Program.val(dt.Rows[i]["nGrandAmount"] + "");
                    kd.TableText(128, r, 5, Convert.ToString(k));
                    kd.TableText(128, r, 6, Convert.ToString(j));
                    kd.TableText(128, r, 2, "Remaining Transaction Total which not covered");
                }
            }
            if (dt.Rows.Count < 999)
                r--;
            // Table 128 has two header rows, so numbering and totals start from row 3.
            SetSrNo(kd, r - 1, 128, 2, 1);
            kd.TableText(128, kd.ctl.Tables.GetItem(128).Rows.Count, 5, GetTotal(kd, r - 1, 128, 3, 5));
            kd.TableText(128, kd.ctl.Tables.GetItem(128).Rows.Count, 6, GetTotal(kd, r - 1, 128, 3, 6));
            //Annex17A
            kd.TableText(140, 1, 3, obcon.ExecuteResult("Select nTurnoverAmt from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6')"));
            // Fills table 143 from the balance-sheet rows before the header is edited. Later steps
            // switch the caret into the header.
            AnnK(obcon);
            // The cast reaches the HeadersAndFooters collection of the TX Text Control object that
            // the wrapper exposes.
            TXTextControl.HeaderFooterCollection objHeaderAndFooter = ((TXTextControl.TextControlBase)kd.ctl).HeadersAndFooters;
            // Table 10001 is created while the header is active, so it is placed in the page
            // header and not in the body.
            objHeaderAndFooter.Add(TXTextControl.HeaderFooterType.Header);
            TXTextControl.HeaderFooter objHeaderAndFooterLocal = objHeaderAndFooter.GetItem(TXTextControl.HeaderFooterType.Header);
            // Activating the header moves editing there, so the CreateTable and TableText calls
            // that follow act on the page header.
            objHeaderAndFooterLocal.Activate();
            // The header table is filled in row 1, columns 1 to 6. Labels go in columns 1, 3 and 5
            // and values in columns 2, 4 and 6.
            kd.CreateTable(10001, 1, 6);
            kd.TableText(10001, 1, 1, "TIN Number");
            // The TIN query filters by dealer code only, not by year.
            kd.TableText(10001, 1, 2, obcon.ExecuteResult("Select cTINNO From tblClientMaster Where nCodeNo=" + clsCommon.vCodeNo));
            kd.TableText(10001, 1, 3, "From");
            // The financial year runs from April 1 to March 31 of the next year. Example: nFyear
            // 2014 gives 01/04/2014 to 31/03/2015.
            kd.TableText(10001, 1, 4, "01/04/" + clsCommon.nFyear);
            kd.TableText(10001, 1, 5, "To");
            // The parentheses make the + 1 apply to nFyear before it is joined to the text.
            // Without them, a numeric year and the 1 would be joined as text, so 2014 would give
            // "20141".
            kd.TableText(10001, 1, 6, "31/03/" + (clsCommon.nFyear + 1));
            // This turns on grid lines for tables, including the new header table.
            kd.ctl.Tables.GridLines = true;
            // The header is deactivated before the letterhead and display steps, so they act on
            // the body again.
            objHeaderAndFooterLocal.Deactivate();
            // The letterhead form is created here to call SetHeader with the same wrapper, after
            // the header has been deactivated.
            FrmLetterHeadMaster obj = new FrmLetterHeadMaster();
            obj.SetHeader(kd);
            // The document is shown only after every table and the page header have been filled.
            kd.ShowWord();
        }

        /// <summary>
        /// Fills table 143 with one row per balance-sheet row from the four DeterminationTO
        /// schedules, then writes the column totals into its last row.
        /// </summary>
        private void AnnK(clsDBConnection obcon)
        {
            DataTable dtnew = new DataTable();
            // The four DeterminationTO forms are read with no ORDER BY, so the rows of table 143
            // follow the order the query returns.
            dtnew = obcon.setDataSet("select cDes1,cDes2,cDes3,cDes4,cDes5,cDescription from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cFormID='DeterminationTOSch1' or cFormID='DeterminationTOSch2' Or cFormID='DeterminationTOSch3' or cFormID='DeterminationTOSch6')", "DATA");
            // Clears any selection so the row adds below insert at the caret and do not replace
            // selected text.
            kd.ctl.Selection.Length = 0;
            // Each pass writes table row i+2, so n data rows fill rows 2 to n+1. Row 2 must
            // already exist in the template before the first pass.
            for (int i = 0; i < dtnew.Rows.Count; i++)
            {
                // Renumbers rows 2 to i+2 on every pass. The final pass numbers all the rows 1 to
                // n.
                SetSrNo(kd, i + 1, 143, 1, 1);
                // Joining cDescription to an empty string turns a DBNull into an empty string. The
                // cDes columns go through Convert.ToString, which also returns an empty string for
                // DBNull.
                kd.TableText(143, i + 2, 2, dtnew.Rows[i]["cDescription"] + "");
                kd.TableText(143, i + 2, 3, Convert.ToString(dtnew.Rows[i]["cDes1"]));
                kd.TableText(143, i + 2, 4, Convert.ToString(dtnew.Rows[i]["cDes2"]));
                kd.TableText(143, i + 2, 5, Convert.ToString(dtnew.Rows[i]["cDes3"]));
                kd.TableText(143, i + 2, 6, Convert.ToString(dtnew.Rows[i]["cDes4"]));
                kd.TableText(143, i + 2, 7, Convert.ToString(dtnew.Rows[i]["cDes5"]));
                // A fresh row is added below the row just filled, so the next pass's row i+2
                // already exists.
                kd.AddTableRow(143, i + 2, 1, TXTextControl.TableAddPosition.After);
            }
            // GetTotal with start 2 and count n sums rows 2 to n+2. The result goes into the last
            // row of table 143 for each of columns 3 to 7.
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 3, GetTotal(kd, dtnew.Rows.Count, 143, 2, 3));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 4, GetTotal(kd, dtnew.Rows.Count, 143, 2, 4));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 5, GetTotal(kd, dtnew.Rows.Count, 143, 2, 5));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 6, GetTotal(kd, dtnew.Rows.Count, 143, 2, 6));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 7, GetTotal(kd, dtnew.Rows.Count, 143, 2, 7));
        }

        /// <summary>
        /// Returns the summed value for one description in the four DeterminationTO schedules, or 0
        /// when no row matches.
        /// </summary>
        private double AnnexKTotal(string cDescNo, clsDBConnection obcon, string cDescription)
        {
            DataTable dtnew = new DataTable();
            double dbl = 0;
            // Single quotes are doubled so that the inputs stay inside their quoted literals. A
            // null input becomes an empty string first.
            string cSafeDescNo = (cDescNo + "").Replace("'", "''");
            string cSafeDescription = (cDescription + "").Replace("'", "''");
            // The query applies Val to the quoted cDescNo text inside Sum over the rows matching
            // one cDescription. IIf with IsNull gives 0 when that sum is null.
            dtnew = obcon.Execute("select IIf(IsNull(Sum(Val( '" + cSafeDescNo + "'))),0,Sum(Val( '" + cSafeDescNo + "'))) AS `cTotal`  from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cFormID='DeterminationTOSch1' or cFormID='DeterminationTOSch2' Or cFormID='DeterminationTOSch3' or cFormID='DeterminationTOSch6') and  cDescription = '" + cSafeDescription + "' group by cDescription ", "DATA");
            // The query groups by one description, so at most one row is read.
            if (dtnew.Rows.Count > 0)
            {
                // Program.val turns the returned value into a double. Because dbl starts at 0, the
                // method returns 0 when no row comes back.
                dbl += Program.val(dtnew.Rows[0]["cTotal"] + "");
            }
            return dbl;
        }
        #endregion


        /// <summary>
        /// Writes 1..nCount into column nCol of rows nStartRow+1 to nStartRow+nCount. Example: (3,
        /// start 1) numbers rows 2, 3 and 4. A count of 0 or less writes nothing.
        /// </summary>
        private void SetSrNo(KDKWord.KDKWord kd, int nCount, int nTabId, int nStartRow, int nCol)
        {
            for (int j = 0; j < nCount; j++)
            {
                // The write targets nStartRow + 1 before nStartRow is increased, so the first
                // number lands in the row after the start row.
                kd.TableText(nTabId, nStartRow + 1, nCol, (j + 1).ToString());
                // nStartRow is a value parameter, so moving it here does not change the caller's
                // variable.
                nStartRow++;
            }
        }
        /// <summary>
        /// Sums column nCol from row nStartRow to nStartRow+nCount, inclusive, using the values
        /// already in the document, and returns the sum as text. Example: count 5 and start 2 sum
        /// rows 2 to 7. The totals must therefore be written after every detail row.
        /// </summary>
        private string GetTotal(KDKWord.KDKWord kd, int nCount, int nTabId, int nStartRow, int nCol)
        {
            string Tot = "0";
            // Tot is always replaced by the converted GetSum result, so its initial "0" is never
            // returned.
            Tot = Convert.ToString(kd.GetSum(nTabId, nCol, nStartRow, nStartRow + nCount));
            return Tot;
        }
    }
}
