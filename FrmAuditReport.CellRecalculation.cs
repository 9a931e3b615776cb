/*
 * Keeps the derived cells of the audit-report grid in step with what the user types: one
 * CellValueChanged handler reads the form's GrdType string to learn which schedule layout
 * datagridview1 holds, then recomputes that layout's totals, differences and tax amounts from
 * hard-coded row and column positions. Cell texts become numbers through val or Program.val, and
 * results are written back as numbers, as strings or through ChkNegative; date cells go through
 * ClsScheduleMain.GetDate and are rewritten as dd/MM/yyyy text. The grid raises CellValueChanged
 * again whenever a write changes a cell's value, so one edit cascades: a total written in one pass
 * arrives as the edited cell of the next pass, which then updates whatever is built on it. The
 * shared flags vImportSch and clsCommon.nFlagPurchase gate some of the tax steps. Every formula
 * names fixed positions, so moving a row or column in a GrdType's layout changes each formula that
 * refers to it.
 */
using System;
using System.Windows.Forms;
using ADODB;
using System.Data.SqlClient;
using ValraNex;

namespace ValraNex
{
    public partial class FrmAuditReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one if-block per group of GrdType values, one after another rather than as an
        /// else-if chain. A type that appears in two lists gets both treatments in the order
        /// written; AnnexC, Annex5Sch1 and Annex4Sch1 are examples. Cells are addressed as
        /// datagridview1[column, row] in the indexer form but as Rows[row].Cells[column] in the
        /// other form, so the index order is reversed between the two styles. Only the shared try
        /// section, the column 6 step of the SalesTaxable group and the EC8Repayment and Supported
        /// date steps catch exceptions; a failure in any other block propagates out of the handler.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            // TaxPayableSchedule6 uses column 2 as a percentage rate, with any % sign stripped
            // before multiplying. Columns 3 and 5 are two base amounts and columns 4 and 6 the tax
            // on each. Column 7 is column 6 less column 4. Rows 18, 22 and 25 are subtotals, and
            // row 26 is their sum.
            if (GrdType == "TaxPayableSchedule6")
            {
                // A change to the rate or to either base recomputes both tax cells of the edited
                // row, whichever of the three columns was touched, so the row stays consistent
                // when only one base changed.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 5)
                {
                    // The rate must read as greater than zero for the rate-driven rows below; with
                    // a zero or negative rate those rows keep whatever tax values they already
                    // hold rather than being reset.
                    if (val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) > 0)
                    {
                        // These sixteen rows take their tax from the column 2 rate. Rows 17, 18,
                        // 22, 25 and 26 are in neither this list nor the fixed-rate list below, so
                        // this step never sets their columns 4 and 6.
                        if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 3 || e.RowIndex == 5 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 13 || e.RowIndex == 15 || e.RowIndex == 19 || e.RowIndex == 20 || e.RowIndex == 21 || e.RowIndex == 23 || e.RowIndex == 24)
                        {
                            // Example: a base of 10,050 at a rate of "5%" gives 10,050 * 5 / 100 =
                            // 502.5, which the next line rounds away from zero to 503. The
                            // unrounded value is written first, so the change event for column 4
                            // runs once with 502.5 and again with 503.
                            datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) * val((datagridview1[2, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                            datagridview1[4, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[4, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                            // The same calculation is done for the second base in column 5 into
                            // column 6. Each of these writes re-enters the handler with column 4
                            // or 6 as the edited column, and that pass runs the column 7 and
                            // row-total step below for this row.
                            datagridview1[6, e.RowIndex].Value = val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) * val((datagridview1[2, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                            datagridview1[6, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[6, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                        }
                    }
                    // These six rows ignore the column 2 rate and take a fixed 1 percent of each
                    // base. The test sits outside the rate check above, so they are computed even
                    // when the rate is zero. Example: a base of 12,345 gives 123.45, which is
                    // rounded to 123.
                    if (e.RowIndex == 2 || e.RowIndex == 4 || e.RowIndex == 6 || e.RowIndex == 12 || e.RowIndex == 14 || e.RowIndex == 16)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) * 1 / 100;
                        datagridview1[4, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[4, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                        datagridview1[6, e.RowIndex].Value = val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) * 1 / 100;
                        datagridview1[6, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[6, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                    }
                }
                // Any change to a base or tax column refreshes the row's difference in column 7
                // and then rolls the edited column into the subtotal rows. A subtotal written here
                // comes back as an edit of that subtotal row, which in turn rebuilds row 26.
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    // Example: column 6 of 800 and column 4 of 650 give 150. Column 7 is read from
                    // the tax cells even when the edited column was a base, so it reflects
                    // whatever those cells hold at that moment of the cascade.
                    datagridview1[7, e.RowIndex].Value = Program.val(Convert.ToString(datagridview1[6, e.RowIndex].Value)) - Program.val(Convert.ToString(datagridview1[4, e.RowIndex].Value));
                    // Rows 0 to 17 add into row 18. When row 18 is written, the handler runs again
                    // with row 18 as the edited row, which is in none of these lists, so that pass
                    // only refreshes row 18's column 7 and row 26.
                    if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17)
                    {
                        datagridview1[e.ColumnIndex, 18].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 0].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value));
                    }
                    // Rows 19 to 21 add into row 22, and the row 22 write comes back the same way
                    // as the row 18 write does.
                    if (e.RowIndex == 19 || e.RowIndex == 20 || e.RowIndex == 21)
                    {
                        datagridview1[e.ColumnIndex, 22].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value));
                    }
                    // Rows 23 and 24 add into row 25.
                    if (e.RowIndex == 23 || e.RowIndex == 24)
                    {
                        datagridview1[e.ColumnIndex, 25].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 24].Value));
                    }
                    // Row 26 is rebuilt from the three subtotal rows on each change in columns 3
                    // to 6, whatever row was edited. A value typed into row 18, 22 or 25 is kept
                    // and flows into row 26 until one of its source rows changes. A value typed
                    // into row 26 is overwritten at once by this line.
                    datagridview1[e.ColumnIndex, 26].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 25].Value));
                }
            }

            // All blocks in this try section share one catch. An exception in any of them clears
            // the cell the user edited, not the cell being computed. Causes include a null cell
            // whose Value.ToString() throws and a date text that Convert.ToDateTime rejects.
            try
            {
                // For ECDetail6 to ECDetail8, each column of rows 1 and 2 except column 0 holds a
                // date.
                if (GrdType == "ECDetail6" || GrdType == "ECDetail7" || GrdType == "ECDetail8")
                {
                    if (e.RowIndex == 1 || e.RowIndex == 2)
                    {
                        if (e.ColumnIndex != 0)
                        {
                            // GetDate's result goes through Convert.ToDateTime and is written back
                            // as dd/MM/yyyy text. When that rewrite changes the text, it raises
                            // the change event for this same cell, so the conversion can run a
                            // second time on the formatted text.
                            ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                            //FOR Date
                            datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                        }
                    }
                }
                // For the cReduction grids, column 6 is column 5 less column 3, rounded away from
                // zero. Example: 1,200.4 less 1,000 gives 200.4, which is stored as 200.
                if (GrdType == "cReduction" || GrdType == "cReductionSch2" || GrdType == "cReductionSch3" || GrdType == "cReductionSch4" || GrdType == "cReductionSch5")
                {

                    if (e.ColumnIndex == 3 || e.ColumnIndex == 5)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        datagridview1.Rows[e.RowIndex].Cells[6].Value = Math.Round(val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[3, e.RowIndex].Value)), MidpointRounding.AwayFromZero);

                    }
                }
                // The same GrdType list is tested again. Here row 5 becomes row 1 less rows 2, 3
                // and 4 for the edited column. Example: 50,000 less 10,000, 5,000 and 2,500 gives
                // 32,500. When the edited column is 3 or 5, writing row 5 re-enters the handler,
                // and the block above then refreshes row 5's column 6.
                if (GrdType == "cReduction" || GrdType == "cReductionSch2" || GrdType == "cReductionSch3" || GrdType == "cReductionSch4" || GrdType == "cReductionSch5")
                {

                    if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        // The edited row is not excluded here, so a value typed directly into row
                        // 5 in columns 2 to 5 is overwritten at once from rows 1 to 4.
                        datagridview1.Rows[5].Cells[e.ColumnIndex].Value = Math.Round(val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value))), MidpointRounding.AwayFromZero);

                    }

                }
                // TBTDSSch2 to TBTDSSch5 keep a date in column 7, which is normalised the same way
                // as the ECDetail dates.
                if (GrdType == "TBTDSSch2" || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4" || GrdType == "TBTDSSch5")
                {
                    if (e.ColumnIndex == 7)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                }
                // The TBRAO grids keep their date in column 3.
                if (GrdType == "TBRAOSch1" || GrdType == "TBRAOSch2" || GrdType == "TBRAOSch3" || GrdType == "TBRAOSch4" || GrdType == "TBRAOSch5" || GrdType == "TBRAOSch6")
                {
                    if (e.ColumnIndex == 3)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                }
                // The TBAmtPaid grids have five date columns: 1, 2, 5, 6 and 8. Each one is
                // converted separately when it is the edited cell.
                if (GrdType == "TBAmtPaidSch1" || GrdType == "TBAmtPaidSch2" || GrdType == "TBAmtPaidSch3" || GrdType == "TBAmtPaidSch4" || GrdType == "TBAmtPaidSch5" || GrdType == "TBAmtPaidSch6")
                {
                    if ((e.ColumnIndex == 1 || e.ColumnIndex == 2) || (e.ColumnIndex == 5 || e.ColumnIndex == 6) || (e.ColumnIndex == 8))
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                }

                // The AnnexC grids keep a date in column 4. Their column 3 gets a separate length
                // check further down, outside this try.
                if (GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4" || GrdType == "AnnexCSch5")
                {
                    if (e.ColumnIndex == 4)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                }

                // TBTDSSch1 and its AnnXCD variant share the column 7 date rule of the other TBTDS
                // grids.
                if (GrdType == "TBTDSSch1" || GrdType == "TBTDSSch1AnnXCD")
                {
                    if (e.ColumnIndex == 7)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                }


                // For the Annex5 grids, column 4 is column 2 plus column 3 and column 7 is column
                // 3 less column 6. When column 2 changes, this step runs first with the old column
                // 3. The later Annex5 block then rewrites column 3, and that write brings the
                // handler back here to redo both cells with the new value.
                if (GrdType == "Annex5Sch1" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch5")
                {

                    if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 6)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        datagridview1.Rows[e.RowIndex].Cells[4].Value = Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[2].Value)) + Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[3].Value));
                        datagridview1.Rows[e.RowIndex].Cells[7].Value = Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[3].Value)) - Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[6].Value));

                    }
                }

                // For the AmtSetoff grids, column 5 is column 3 less column 4, left unrounded.
                // Example: 7,500 less 2,250 gives 5,250.
                if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
                {

                    if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        datagridview1.Rows[e.RowIndex].Cells[5].Value = Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[3].Value)) - Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[4].Value));

                    }
                }
            }
            catch
            {
                // Unless the edited cell was already empty, clearing it raises its own change
                // event, so the handler runs once more for that cell with an empty value.
                datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
            }
            // NetTurnoverofSalesLiableSchedule1 has two amount columns, 2 and 3, with column 4 as
            // their difference. Row 0 never triggers anything. Every other row refreshes its own
            // column 4 before the column totals below.
            if (GrdType == "NetTurnoverofSalesLiableSchedule1")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        // Example: column 3 of 5,000 and column 2 of 4,200 give 800 in column 4,
                        // unrounded.
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        // Row 3 is row 1 less row 2 for the edited column. Writing it re-enters
                        // the handler for row 3, and that pass refreshes row 3's column 4 and,
                        // through the next block, row 19.
                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            // The second write replaces the number just stored with its string
                            // form, so row 3 is held as text. That is one more change event for
                            // row 3, run with the same amount.
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }
                        // Row 19 is row 3 less rows 4 to 9, 17 and 18. Rows 10 to 16 also trigger
                        // this step but are not part of the subtraction, so editing them leaves
                        // row 19 numerically unchanged.
                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex == 18)
                        {
                            datagridview1[e.ColumnIndex, 19].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)));
                            datagridview1[e.ColumnIndex, 19].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                        }
                        // An edit to row 5 also rebuilds row 20 in both columns, not only the
                        // edited one. PointP1value fills barpoint and btaxpoint for the
                        // TaxPayableSchedule1 type, and row 5 less each of them goes to row 20 in
                        // columns 2 and 3. Example: row 5 column 2 of 90,000 with a barpoint of
                        // 15,000 gives 75,000 before ChkNegative.
                        if (e.RowIndex == 5)
                        {
                            ClsPrintSchCommon sch = new ClsPrintSchCommon();

                            // Both start at 0, so if PointP1value leaves them unchanged, row 20
                            // simply repeats row 5 before ChkNegative.
                            double barpoint = 0, btaxpoint = 0;
                            sch.PointP1value("TaxPayableSchedule1", ref barpoint, ref btaxpoint);
                            datagridview1[2, 20].Value = val(Convert.ToString(datagridview1[2, 5].Value)) - barpoint;
                            datagridview1[3, 20].Value = val(Convert.ToString(datagridview1[3, 5].Value)) - btaxpoint;
                            // Both row 20 cells are replaced by ChkNegative's result on their text
                            // form.
                            datagridview1[2, 20].Value = ChkNegative(Convert.ToString((datagridview1[2, 20].Value)));
                            datagridview1[3, 20].Value = ChkNegative(Convert.ToString((datagridview1[3, 20].Value)));
                        }
                    }
                }
            }
            // TurnoverofPurchaseSchedule1 mirrors the sales schedule: column 4 per row, row 3 from
            // rows 1 and 2, and row 15 as row 3 less rows 4 to 14.
            if (GrdType == "TurnoverofPurchaseSchedule1")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {

                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }
                        // Rows 1 and 2 are not in this list, so a change to either reaches row 15
                        // only on the pass that comes back from the row 3 write above.
                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
                        {
                            // Example: row 3 of 60,000 less rows 4 to 14 totalling 12,000 leaves
                            // 48,000 in row 15, which is then stored as text.
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);
                        }
                    }
                }
            }
            // Annex4Sch1 caps the percentage in column 1 at 100. The same grid's tax columns are
            // handled in the Annex4 block near the end, which reads the cell after this cap has
            // been applied.
            if (GrdType == "Annex4Sch1")
            {
                if (e.ColumnIndex == 1)
                {
                    // The null check matters because this block is outside the try section, so
                    // calling ToString on an empty cell here would throw out of the handler.
                    if (datagridview1[1, e.RowIndex].Value != null)
                    {
                        // A % sign is stripped before comparing, so "150%" is read as 150 and
                        // replaced by the number 100. The replacement raises the event again, and
                        // 100 does not exceed the cap, so the cascade stops there.
                        if (val(datagridview1[1, e.RowIndex].Value.ToString().Replace("%", "")) > 100)
                        {
                            datagridview1[1, e.RowIndex].Value = 100;
                        }
                    }
                }
            }

            // These grids keep a rate in column 1 and two base and tax pairs, columns 2 and 3 and
            // columns 4 and 5. Column 6 holds the second tax less the first.
            if (GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" ||
                GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" ||
                GrdType=="TaxRatewiseBreakupSch2" ||
                GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableOthers" ||
                GrdType == "TaxPayableEligibleSale" || GrdType == "CQBa6" || GrdType == "CQBa7" ||
                GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" ||
                GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82")
            {

                // The rate is capped at 100 before either tax is computed, so the steps below read
                // the capped value.
                if (e.ColumnIndex == 1)
                {
                    if (datagridview1[1, e.RowIndex].Value != null)
                    {
                        if (val(datagridview1[1, e.RowIndex].Value.ToString().Replace("%", "")) > 100)
                        {
                            datagridview1[1, e.RowIndex].Value = 100;
                        }
                    }
                }
                // A change to the rate or to the first base recomputes the first tax. A rate of
                // zero or less leaves the old tax in place. Example: a base of 8,000 at "12.5%"
                // gives 1,000.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 1)
                {
                    if (val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) > 0)
                    {
                        datagridview1[3, e.RowIndex].Value = val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) * val((datagridview1[1, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                        datagridview1[3, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                    }
                }

                // The same rule applies to the second base in column 4 and its tax in column 5.
                // Example: 10,000 at 12.5 gives 1,250, and column 6 then becomes 1,250 - 1,000 =
                // 250.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 1)
                {
                    if (val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) > 0)
                    {
                        datagridview1[5, e.RowIndex].Value = val(Convert.ToString(datagridview1[4, e.RowIndex].Value)) * val((datagridview1[1, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                        datagridview1[5, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[5, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                    }
                }
                // Column 6 is refreshed on any edit in these grids, including edits to columns 0
                // and 6 themselves, so a value typed into column 6 is replaced at once.
                try
                {
                    datagridview1[6, e.RowIndex].Value = val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[3, e.RowIndex].Value));
                }
                catch
                {
                    // An exception here ends the handler silently. No later block handles any of
                    // these GrdType values, so returning skips nothing else.
                    return;
                }
            }

            // For the Annex5 grids, column 3 is column 1 times the column 2 rate over 100,
            // computed only for a positive rate. Example: 40,000 at 5% gives 2,000. Writing column
            // 3 re-enters the handler, and the Annex5 step in the try section then updates columns
            // 4 and 7 from it.
            if (GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5")
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    if (val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) > 0)
                    {
                        datagridview1[3, e.RowIndex].Value = val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) * val((datagridview1[2, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                        datagridview1[3, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                    }
                }
            }

            // ComputationOfTaxPayableSchedule1 stores column 4 as text with two decimals. It
            // totals rows 1 to 7 into row 8 and rows 9 to 18 into row 19, copies those totals into
            // rows 22 and 21, and splits their difference into rows 23 and 24.
            if (GrdType == "ComputationOfTaxPayableSchedule1")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {

                        // Example: 3,250.5 less 2,000 gives the text "1250.50", with the decimal
                        // separator taken from the current culture.
                        datagridview1[4, e.RowIndex].Value = Convert.ToDouble(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value))).ToString("0.00");
                        // An edit in rows 1 to 7 rebuilds row 8, first as a number and then as
                        // text. The row 8 write comes back as a row 8 edit, which the copy step
                        // below picks up.
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 8].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value));
                                datagridview1[e.ColumnIndex, 8].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                            }
                        }
                        // Row 19 sums rows 9 to 18, but only edits to rows 10 to 18 trigger it. A
                        // change to row 9 alone is not reflected in row 19 until one of those rows
                        // changes.
                        if (e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex == 18)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 19].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value));
                                datagridview1[e.ColumnIndex, 19].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                            }
                        }
                        // When row 8 or row 19 changes, both copies are refreshed: row 21 takes
                        // row 19 and row 22 takes row 8. Their writes return as edits of rows 21
                        // and 22.
                        if (e.RowIndex == 8 || e.RowIndex == 19)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                                datagridview1[e.ColumnIndex, 22].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                            }
                        }
                        // An edit to row 21 or 22, whether typed by the user or made by the copy
                        // above, first overwrites both rows from their sources. It then sets row
                        // 23 to row 21 less row 22 and row 24 to row 22 less row 21, each through
                        // ChkNegative. Example: row 21 of 5,000 and row 22 of 3,000 give 2,000 and
                        // -2,000 before ChkNegative.
                        if (e.RowIndex == 21 || e.RowIndex == 22)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                                datagridview1[e.ColumnIndex, 22].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);

                                    datagridview1[e.ColumnIndex, 23].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value));
                                    datagridview1[e.ColumnIndex, 23].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 23].Value)));

                                    datagridview1[e.ColumnIndex, 24].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value));
                                    datagridview1[e.ColumnIndex, 24].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 24].Value)));
                            }
                        }
                    }
                }
            }

            // NetTurnoverofSalesLiableSchedule2 builds row 3 from rows 1 and 2, rows 8 and 9 from
            // rows 5 to 7, row 17 from rows 15 and 16, and row 18 from rows 9, 11, 13 and 17. Each
            // result is stored as text.
            if (GrdType == "NetTurnoverofSalesLiableSchedule2")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);

                        }

                        // Row 8 is row 6 plus row 7, and row 9 is row 5 less that sum; row 8 is
                        // written first because row 9 reads it. Example: row 5 of 10,000 with rows
                        // 6 and 7 of 1,500 and 500 gives 2,000 in row 8 and 8,000 in row 9.
                        if (e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7)
                        {
                            datagridview1[e.ColumnIndex, 8].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value));
                            datagridview1[e.ColumnIndex, 8].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                            datagridview1[e.ColumnIndex, 9].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value));
                            datagridview1[e.ColumnIndex, 9].Value = Convert.ToString(datagridview1[e.ColumnIndex, 9].Value);
                        }

                        if (e.RowIndex == 15 || e.RowIndex == 16)
                        {
                            // Line no 17 = (15 - 16)
                            datagridview1[e.ColumnIndex, 17].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value));
                            // Row 17 is stored as text like the other totals. Its write comes back
                            // as a row 17 edit, which refreshes row 18 below.
                            datagridview1[e.ColumnIndex, 17].Value = Convert.ToString(datagridview1[e.ColumnIndex, 17].Value);
                        }

                        // Row 18 adds rows 9, 11, 13 and 17 only. Edits to rows 5 to 7 reach it
                        // through the pass that comes back from the row 9 write, and edits to rows
                        // 15 and 16 reach it through the row 17 write.
                        if (e.RowIndex == 9 || e.RowIndex == 11 || e.RowIndex == 13 || e.RowIndex == 17)
                        {
                            datagridview1[e.ColumnIndex, 18].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value));
                            datagridview1[e.ColumnIndex, 18].Value = Convert.ToString(datagridview1[e.ColumnIndex, 18].Value);
                        }
                    }
                }
            }

            // TurnoverofPurchaseSchedule2 repeats the purchase schedule 1 layout, with range tests
            // in place of row lists: row 3 comes from rows 1 and 2, and row 15 is row 3 less rows
            // 4 to 14.
            if (GrdType == "TurnoverofPurchaseSchedule2")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex >= 1 && e.RowIndex <= 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }

                        if (e.RowIndex >= 3 && e.RowIndex <= 14)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);

                        }
                    }
                }
            }

            // Under C# precedence, && binds tighter than ||, so the row 0 to 3 limit applies only
            // to column 2; an edit in column 3, 4 or 5 passes on any row. Column 6 of the edited
            // row becomes column 5 less column 3.
            if (GrdType == "SetoffClaimedSch2")
            {
                if ((e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3) && e.ColumnIndex == 2 || (e.ColumnIndex == 3 || e.ColumnIndex == 4) || e.ColumnIndex == 5)
                {
                    datagridview1[6, e.RowIndex].Value = val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[3, e.RowIndex].Value));
                }
                if ((e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3) && e.ColumnIndex == 2 || (e.ColumnIndex == 3 || e.ColumnIndex == 4) || e.ColumnIndex == 5)
                {
                    // Row 4 is row 0 less rows 1 to 3 for the edited column. Example: 20,000 less
                    // 4,000, 3,000 and 1,000 gives 12,000. A value typed into row 4 itself in
                    // columns 3 to 5 is replaced at once by this line.
                    datagridview1[e.ColumnIndex, 4].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 0].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)));
                }
            }



            // The BenefitUR grids use the same trigger and the same column 6 rule as
            // SetoffClaimedSch2 but total differently: row 2 is row 0 plus row 1.
            if (GrdType == "BenefitUR816" || GrdType == "BenefitUR817" || GrdType == "BenefitUR818")
            {
                if ((e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3) && e.ColumnIndex == 2 || (e.ColumnIndex == 3 || e.ColumnIndex == 4) || e.ColumnIndex == 5)
                {
                    datagridview1[6, e.RowIndex].Value = val(Convert.ToString(datagridview1[5, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[3, e.RowIndex].Value));
                }

                if ((e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3) && e.ColumnIndex == 2 || (e.ColumnIndex == 3 || e.ColumnIndex == 4) || e.ColumnIndex == 5)
                {
                    // Row 2 is itself among the trigger rows, so a user entry in row 2 in columns
                    // 2 to 5 is overwritten by this sum. The row 2 write comes back as a row 2
                    // edit, which refreshes row 2's column 6.
                    datagridview1[e.ColumnIndex, 2].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 0].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value));
                }
            }



            // ComputationSch2 totals rows 1 to 6 into row 7 and rows 8 to 15 into row 16. It
            // copies row 16 to row 18 and row 7 to row 19, then splits their difference into rows
            // 20 and 21, each result going through ChkNegative.
            if (GrdType == "ComputationSch2")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));
                        // Rows 1 to 6 rebuild row 7. The row 7 write comes back as a row 7 edit,
                        // which refreshes rows 18 and 19 below.
                        if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6)
                        {
                            datagridview1[e.ColumnIndex, 7].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value));
                            datagridview1[e.ColumnIndex, 7].Value = ChkNegative(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value));
                        }

                        // Row 4 is in this trigger list, although row 16 sums only rows 8 to 15,
                        // so an edit to row 4 rebuilds both totals.
                        if (e.RowIndex == 4 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15)
                        {
                            datagridview1[e.ColumnIndex, 16].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value));
                            datagridview1[e.ColumnIndex, 16].Value = ChkNegative(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value));
                        }
                        // When either total changes, row 18 takes row 16 and row 19 takes row 7,
                        // each through ChkNegative. Those writes return as edits of rows 18 and
                        // 19.
                        if (e.RowIndex == 7 || e.RowIndex == 16)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 18].Value = ChkNegative(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value));
                                datagridview1[e.ColumnIndex, 19].Value = ChkNegative(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value));
                            }
                        }
                        // Rows 20 and 21 hold the two one-sided differences. Example: row 18 of
                        // 9,000 and row 19 of 6,000 give 3,000 and -3,000 before ChkNegative. No
                        // copy is redone here, so a value typed into row 18 or 19 is kept and
                        // used.
                        if (e.RowIndex == 18 || e.RowIndex == 19)
                        {
                            if (e.RowIndex > 0)
                            {
                                datagridview1[e.ColumnIndex, 20].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value));
                                datagridview1[e.ColumnIndex, 20].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 20].Value)));

                                datagridview1[e.ColumnIndex, 21].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value));
                                datagridview1[e.ColumnIndex, 21].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 21].Value)));
                            }
                        }
                    }
                }
            }
            // The Annex1 to Annex3 grids with Sch1 to Sch5 suffixes cap the rate in column 1 at
            // 100, reading it here without stripping a % sign. Their tax and gross columns are
            // computed only while vImportSch is true.
            if ((GrdType == "Annex2Sch1" || GrdType == "Annex1Sch1" || GrdType == "Annex3Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex1Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex1Sch3" || GrdType == "Annex3Sch3") || (GrdType == "Annex2Sch4" || GrdType == "Annex1Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex1Sch5" || GrdType == "Annex3Sch5"))
            {
                if (e.ColumnIndex == 1)
                {
                    if (datagridview1[1, e.RowIndex].Value != null)
                    {
                        if (val(datagridview1[1, e.RowIndex].Value.ToString()) > 100)
                        {
                            datagridview1[1, e.RowIndex].Value = 100;
                        }
                    }
                }
                // With a positive rate, column 3 is column 2 times the rate over 100, rounded away
                // from zero, and column 5 is column 2 plus that tax. Example: 20,000 at 5 gives
                // 1,000 and 21,000. When vImportSch is false, none of these columns are
                // recomputed.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 1)
                {
                    if (vImportSch)
                    {
                        if (val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) > 0)
                        {
                            datagridview1[3, e.RowIndex].Value = val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) * val((datagridview1[1, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                            datagridview1[3, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                            datagridview1[5, e.RowIndex].Value = (val(Convert.ToString(datagridview1[2, e.RowIndex].Value))) + (val(Convert.ToString(datagridview1[3, e.RowIndex].Value)));
                        }
                    }
                }
            }
            // Annex4Sch2 and Annex4Sch4 follow the rate layout of the SalesTaxable grids, with two
            // base and tax pairs in columns 2 to 5. Both taxes are computed only while vImportSch
            // is true, and these grids have no column 6 difference.
            if ((GrdType == "Annex4Sch2" || GrdType == "Annex4Sch2" || GrdType == "Annex4Sch4") )
            {
                if (e.ColumnIndex == 1)
                {
                    if (datagridview1[1, e.RowIndex].Value != null)
                    {
                        if (val(datagridview1[1, e.RowIndex].Value.ToString()) > 100)
                        {
                            datagridview1[1, e.RowIndex].Value = 100;
                        }
                    }
                }
                if (e.ColumnIndex == 2 || e.ColumnIndex == 1)
                {
                    if (vImportSch)
                    {
                        if (val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) > 0)
                        {
                            datagridview1[3, e.RowIndex].Value = val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) * val((datagridview1[1, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                            datagridview1[3, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                        }
                    }
                }
                // Example: column 4 of 30,000 at 4% gives 1,200 in column 5.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 1)
                {
                    if (vImportSch)
                    {
                        if (val(Convert.ToString(datagridview1[1, e.RowIndex].Value)) > 0)
                        {
                            datagridview1[5, e.RowIndex].Value = val(Convert.ToString(datagridview1[4, e.RowIndex].Value)) * val((datagridview1[1, e.RowIndex].Value.ToString()).Replace("%", "")) / 100;
                            datagridview1[5, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[5, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }

            // NetTurnoverofSalesLiableSchedule3 chains four results down the column: row 3 = row 1
            // - row 2, row 5 = row 3 - row 4, row 9 = row 5 - rows 6 to 8, and row 26 = row 9 -
            // rows 10 to 25. An edit recomputes the chain starting at the first link its row
            // affects.
            if (GrdType == "NetTurnoverofSalesLiableSchedule3")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        // Rows 1 and 2 start the chain at row 3. Example: row 1 of 100,000 and row
                        // 2 of 10,000 give 90,000. With row 4 of 5,000, row 5 is 85,000. With rows
                        // 6 to 8 totalling 15,000, row 9 is 70,000. With rows 10 to 25 totalling
                        // 20,000, row 26 is 50,000.
                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                            datagridview1[e.ColumnIndex, 5].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value));
                            datagridview1[e.ColumnIndex, 5].Value = Convert.ToString(datagridview1[e.ColumnIndex, 5].Value);


                            datagridview1[e.ColumnIndex, 9].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)));
                            datagridview1[e.ColumnIndex, 9].Value = Convert.ToString(datagridview1[e.ColumnIndex, 9].Value);

                            datagridview1[e.ColumnIndex, 26].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 24].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 25].Value)));
                            datagridview1[e.ColumnIndex, 26].Value = Convert.ToString(datagridview1[e.ColumnIndex, 26].Value);
                        }

                        // A row 4 edit starts the chain at row 5, since row 3 does not depend on
                        // row 4.
                        if (e.RowIndex == 4)
                        {
                            datagridview1[e.ColumnIndex, 5].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value));
                            datagridview1[e.ColumnIndex, 5].Value = Convert.ToString(datagridview1[e.ColumnIndex, 5].Value);
                            datagridview1[e.ColumnIndex, 9].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)));
                            datagridview1[e.ColumnIndex, 9].Value = Convert.ToString(datagridview1[e.ColumnIndex, 9].Value);

                            datagridview1[e.ColumnIndex, 26].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 24].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 25].Value)));
                            datagridview1[e.ColumnIndex, 26].Value = Convert.ToString(datagridview1[e.ColumnIndex, 26].Value);
                        }
                        // Rows 6 to 8 start the chain at row 9.
                        if (e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8)
                        {
                            datagridview1[e.ColumnIndex, 9].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)));
                            datagridview1[e.ColumnIndex, 9].Value = Convert.ToString(datagridview1[e.ColumnIndex, 9].Value);

                            datagridview1[e.ColumnIndex, 26].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 24].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 25].Value)));
                            datagridview1[e.ColumnIndex, 26].Value = Convert.ToString(datagridview1[e.ColumnIndex, 26].Value);
                        }
                        // Rows 9 to 25 affect only row 26. Each link's write also comes back as an
                        // edit of that row. Rows 3 and 5 are in none of these lists, so their
                        // passes only refresh column 4, while the row 9 pass recomputes row 26
                        // once more.
                        if (e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex == 18 || e.RowIndex == 19 || e.RowIndex == 20 || e.RowIndex == 21 || e.RowIndex == 22 || e.RowIndex == 23 || e.RowIndex == 24 || e.RowIndex == 25)
                        {
                            datagridview1[e.ColumnIndex, 26].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 24].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 25].Value)));
                            datagridview1[e.ColumnIndex, 26].Value = Convert.ToString(datagridview1[e.ColumnIndex, 26].Value);
                        }

                    }
                }


            }

            // ComputationofNetTurnover96G sets row 5 to row 1 less rows 2 to 4, left as a number.
            // Example: 80,000 less 5,000, 3,000 and 2,000 gives 70,000.
            if (GrdType == "ComputationofNetTurnover96G")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = Program.val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - Program.val(Convert.ToString(datagridview1[2, e.RowIndex].Value));

                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4)
                        {
                            datagridview1[e.ColumnIndex, 5].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)));
                        }
                    }
                }
            }

            // NTCompositionSch3 sets row 6 = row 3 - (row 4 + row 5), row 14 = row 12 - row 13,
            // and row 15 = row 6 + row 8 + row 10 + row 14.
            if (GrdType == "NTCompositionSch3")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));
                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                        {
                            datagridview1[e.ColumnIndex, 6].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)));
                        }
                        if (e.RowIndex == 12 || e.RowIndex == 13)
                        {
                            datagridview1[e.ColumnIndex, 14].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value));
                            datagridview1[e.ColumnIndex, 14].Value = Convert.ToString(datagridview1[e.ColumnIndex, 14].Value);
                        }
                        // Row 15 is rebuilt after rows 6 and 14 in the same pass, so it reads
                        // their new values. Rows 6 and 14 are not in this list, so a value typed
                        // into either is not carried into row 15 until another listed row changes.
                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 8 || e.RowIndex == 10 || e.RowIndex == 12 || e.RowIndex == 13)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);

                        }

                    }
                }

            }

            // ComputationofNetTurnover96F derives only row 3, as row 1 less row 2, and stores it
            // as text.
            if (GrdType == "ComputationofNetTurnover96F")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));
                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }

                    }
                }
            }

            // TurnoverofPurchaseSchedule3 has the same layout and formulas as purchase schedules 1
            // and 2, using Program.val for each read.
            if (GrdType == "TurnoverofPurchaseSchedule3")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = Program.val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - Program.val(Convert.ToString(datagridview1[2, e.RowIndex].Value));

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }

                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);

                        }

                    }
                }
            }

            // ComputationOfTaxPayableSchedule3 works like schedule 1, with three differences. It
            // rounds column 4 and both totals away from zero. Row 19 sums rows 10 to 18, leaving
            // row 9 out. The copies in rows 21 and 22 are refreshed directly from the total steps.
            if (GrdType == "ComputationOfTaxPayableSchedule3")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = Math.Round(val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value)), MidpointRounding.AwayFromZero);
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7)
                        {
                            // Math.Round wraps the whole sum, so only the total is rounded.
                            // Example: 1,000.25 + 2,000.25 = 3,000.5, which is stored as 3,001 and
                            // then as text.
                            datagridview1[e.ColumnIndex, 8].Value = (Math.Round(val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)), MidpointRounding.AwayFromZero));
                            datagridview1[e.ColumnIndex, 8].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);

                            // Rows 21 and 22 are refreshed in the same pass. Row 21 takes row 19
                            // as it stands, since this edit did not change row 19.
                            datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                            datagridview1[e.ColumnIndex, 22].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                        }
                        if (e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex==18)
                        {
                            // Row 19 goes through ChkNegative before being copied to row 21.
                            datagridview1[e.ColumnIndex, 19].Value = Math.Round(val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)), MidpointRounding.AwayFromZero);
                            datagridview1[e.ColumnIndex, 19].Value = ChkNegative(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value));
                              datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                            datagridview1[e.ColumnIndex, 22].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                        }
                        // Row 8's own pass, coming back from the writes above, lands here and
                        // copies row 8 to row 22 again. Row 17 is also in the list above, so for a
                        // row 17 edit this only repeats the row 22 copy.
                        if (e.RowIndex == 8 || e.RowIndex == 17)
                        {
                                datagridview1[e.ColumnIndex, 22].Value = Convert.ToString(datagridview1[e.ColumnIndex, 8].Value);
                            
                        }

                        // Rows 21 and 22 return here when the copies above write them. Row 21 is
                        // refreshed from row 19, then row 23 = row 21 - row 22 and row 24 = row 22
                        // - row 21, each through ChkNegative. Row 22 is not copied again here, so
                        // a value typed into it stays and is used.
                        if (e.RowIndex == 21 || e.RowIndex == 22)
                        {
                                datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(datagridview1[e.ColumnIndex, 19].Value);
                                datagridview1[e.ColumnIndex, 23].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value));
                                datagridview1[e.ColumnIndex, 23].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 23].Value)));
                                datagridview1[e.ColumnIndex, 24].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value));
                                datagridview1[e.ColumnIndex, 24].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 24].Value)));
                        }
                    }
                }
            }


            // NetTurnoverofSalesLiableSchedule4 sets row 3 = row 1 - row 2 and row 18 = row 3 less
            // rows 4 to 17, each through ChkNegative.
            if (GrdType == "NetTurnoverofSalesLiableSchedule4") {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 3].Value)));
                        }
                        // Rows 1 and 2 are in this list, and row 3 has just been written in this
                        // pass, so row 18 sees the new row 3 at once. Row 3 itself is not listed,
                        // so a value typed into row 3 does not reach row 18 until another listed
                        // row changes.
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17)
                        {
                            datagridview1[e.ColumnIndex, 18].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)));
                            datagridview1[e.ColumnIndex, 18].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 18].Value)));
                        }
                    }
                }
            }
            // ComputationOfTurnoverofPurchaseSch4 repeats that pattern, with row 15 as row 3 less
            // rows 4 to 14.
            if (GrdType == "ComputationOfTurnoverofPurchaseSch4")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 3].Value)));

                        }
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 15].Value)));
                        }

                    }
                }
            }
            // CompTaxPayableSchedule4 totals rows 1 to 6 into row 7, which is copied to row 23.
            // Rows 9 and 10 less row 11 give row 12, and rows 12 to 19 total into row 20, which is
            // copied to row 22. Rows 24 and 25 hold the one-sided differences of rows 22 and 23.
            if (GrdType == "CompTaxPayableSchedule4")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));
                        //Computation of tax pyable
                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 3].Value)));
                        }
                        // Row 7 adds rows 1 to 6, including row 3, which was just set from rows 1
                        // and 2 in this same pass.
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6)
                        {
                            datagridview1[e.ColumnIndex, 7].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value));
                            datagridview1[e.ColumnIndex, 7].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 7].Value)));
                            // Row 23 is written from row 7 here, and that write comes back as a
                            // row 23 edit that rebuilds rows 24 and 25.
                            datagridview1[e.ColumnIndex, 23].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 7].Value)));
                        }
                        if (e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11)
                        {
                            // Example: rows 9 and 10 of 4,000 and 1,000, less row 11 of 500, give
                            // 4,500 in row 12.
                            datagridview1[e.ColumnIndex, 12].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)));
                            datagridview1[e.ColumnIndex, 12].Value = Convert.ToString(datagridview1[e.ColumnIndex, 12].Value);
                        }
                        // Row 11 triggers this step as well as row 12's step, so row 20 reads the
                        // new row 12 in the same pass. For edits to rows 9 and 10, the row 12
                        // write comes back as a row 12 edit, which refreshes row 20.
                        if (e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex == 18 || e.RowIndex == 19)
                        {
                            datagridview1[e.ColumnIndex, 20].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value));
                            datagridview1[e.ColumnIndex, 20].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 20].Value)));
                            // Row 22 copies row 20. Like row 23, it returns as an edit that
                            // rebuilds rows 24 and 25.
                            datagridview1[e.ColumnIndex, 22].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 20].Value)));
                        }

                        if (e.RowIndex == 22 || e.RowIndex == 23)
                        {
                            // Example: row 22 of 12,000 and row 23 of 9,000 give 3,000 in row 24
                            // and -3,000 in row 25 before ChkNegative.
                            datagridview1[e.ColumnIndex, 24].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value));
                            datagridview1[e.ColumnIndex, 24].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 24].Value)));
                            datagridview1[e.ColumnIndex, 25].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value));
                            datagridview1[e.ColumnIndex, 25].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 25].Value)));
                            datagridview1[e.ColumnIndex, 24].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value));
                            datagridview1[e.ColumnIndex, 24].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 24].Value)));
                            datagridview1[e.ColumnIndex, 25].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value));
                            datagridview1[e.ColumnIndex, 25].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 25].Value)));
                        }
                    }
                }

            }

            // The CQBUR78816 to CQBUR78818 grids set row 6 to row 2 less rows 3 to 5, through
            // ChkNegative. Example: 25,000 less 2,000, 3,000 and 5,000 gives 15,000.
            if (GrdType == "CQBUR78816" || GrdType == "CQBUR78817" || GrdType == "CQBUR78818")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));


                        if (e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                        {
                            datagridview1[e.ColumnIndex, 6].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)));
                            datagridview1[e.ColumnIndex, 6].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 6].Value)));

                        }
                    }
                }

            }

            // EC8Repayment keeps a date in column 3. It has its own try because it sits outside
            // the shared one, and a value that cannot be converted is cleared.
            if (GrdType == "EC8Repayment")
            {
                if (e.ColumnIndex == 3)
                {
                    try
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                    catch
                    {
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                }
            }

            // NetTurnoverofSalesLiableSchedule5 follows the schedule 4 pattern, with row 17 as row
            // 3 less rows 4 to 16.
            if (GrdType == "NetTurnoverofSalesLiableSchedule5") {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 3].Value)));
                        }
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16)
                        {
                            datagridview1[e.ColumnIndex, 17].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)));
                            datagridview1[e.ColumnIndex, 17].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 17].Value)));
                        }

                    }
                }


            }

            // PurchaseEligible follows the same pattern, with row 15 as row 3 less rows 4 to 14.
            if (GrdType == "PurchaseEligible") {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {

                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 3].Value)));
                        }
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 15].Value)));
                        }
                    }
                }
            }

            // ComputationOfTaxPayableSchedule5 totals rows 1 to 7 into row 8 and rows 9 to 18 into
            // row 19, both through ChkNegative.
            if (GrdType == "ComputationOfTaxPayableSchedule5") {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7)
                        {
                            datagridview1[e.ColumnIndex, 8].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value));
                            datagridview1[e.ColumnIndex, 8].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 8].Value)));

                        }
                        // As in schedule 1, row 9 is part of the sum but does not trigger it.
                        if (e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15 || e.RowIndex == 16 || e.RowIndex == 17 || e.RowIndex == 18)
                        {
                            datagridview1[e.ColumnIndex, 19].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value));
                            datagridview1[e.ColumnIndex, 19].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 19].Value)));
                        }
                        // Rows 21 and 22 are refreshed from rows 19 and 8 on every edit to row 1
                        // onward in columns 2 and 3, so values typed into them are replaced at
                        // once. Their writes return as edits of rows 21 and 22, which rebuild rows
                        // 23 and 24.
                        datagridview1[e.ColumnIndex, 21].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 19].Value)));
                        datagridview1[e.ColumnIndex, 22].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 8].Value)));
                        if (e.RowIndex == 21 || e.RowIndex == 22)
                        {
                            // Example: row 21 of 7,000 and row 22 of 7,500 give -500 in row 23 and
                            // 500 in row 24 before ChkNegative.
                            datagridview1[e.ColumnIndex, 23].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value));
                            datagridview1[e.ColumnIndex, 23].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 23].Value)));
                            datagridview1[e.ColumnIndex, 24].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value));
                            datagridview1[e.ColumnIndex, 24].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 24].Value)));
                        }
                    }
                }
            }
            // NetTurnoverofSalesLiableSchedule6 sets row 10 = row 1 less rows 2 to 9, row 15 = row
            // 10 less rows 11 to 13, and row 17 = row 15 - row 16. Row 18 is row 16 less point
            // values read for two other GrdTypes.
            if (GrdType == "NetTurnoverofSalesLiableSchedule6")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = Program.val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        // Rows 1 to 9 rebuild row 10 and, in the same pass, row 15 from the new
                        // row 10. Example: row 1 of 50,000 less rows 2 to 9 totalling 8,000 gives
                        // 42,000. Less rows 11 to 13 totalling 2,000, row 15 is 40,000.
                        if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9)
                        {
                            datagridview1[e.ColumnIndex, 10].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)));
                            datagridview1[e.ColumnIndex, 10].Value = Convert.ToString(datagridview1[e.ColumnIndex, 10].Value);

                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);
                        }
                        // Row 14 triggers this step but is not subtracted.
                        if (e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
                        {
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = Convert.ToString(datagridview1[e.ColumnIndex, 15].Value);
                        }

                        // Row 17 follows rows 15 and 16. The row 15 write made above comes back as
                        // a row 15 edit that reaches this step.
                        if (e.RowIndex == 15 || e.RowIndex == 16)
                        {
                            datagridview1[e.ColumnIndex, 17].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value));
                            datagridview1[e.ColumnIndex, 17].Value = Convert.ToString(datagridview1[e.ColumnIndex, 17].Value);
                        }

                        // A row 16 edit also rebuilds row 18 for the edited column only.
                        // PointP1value is read for SalesTaxable81 and SalesTaxable82 and the pairs
                        // are added; column 2 subtracts the combined barpoint and column 3 the
                        // combined btaxpoint.
                        if (e.RowIndex == 16)
                        {
                            ClsPrintSchCommon sch = new ClsPrintSchCommon();

                            double barpoint = 0, btaxpoint = 0, bpointS = 0, btaxpointS = 0;

                            sch.PointP1value("SalesTaxable81", ref barpoint, ref btaxpoint);
                            sch.PointP1value("SalesTaxable82", ref bpointS, ref btaxpointS);
                            // Example: barpoints of 3,000 and 2,000 combine to 5,000, so a row 16
                            // column 2 value of 40,000 gives 35,000 in row 18 before ChkNegative.
                            barpoint = bpointS + barpoint;
                            btaxpoint = btaxpointS + btaxpoint;
                            if (e.ColumnIndex == 2)
                            {
                                datagridview1[2, 18].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) - barpoint;
                                datagridview1[2, 18].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 18].Value)));
                            }
                            else if (e.ColumnIndex == 3)
                            {
                                datagridview1[3, 18].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) - btaxpoint;
                                datagridview1[3, 18].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 18].Value)));
                            }
                        }

                    }
                }

            }

            // ComputationOfTaxPayableSchedule6 sets row 3 = row 1 - row 2, row 6 = rows 3 to 5
            // added, and row 13 = rows 7 to 12 added. Rows 14 and 15 are the one-sided differences
            // between row 6 and row 13.
            if (GrdType == "ComputationOfTaxPayableSchedule6")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex > 0)
                    {
                        datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[3, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[2, e.RowIndex].Value));//for column 4

                        if (e.RowIndex == 1 || e.RowIndex == 2)
                        {
                            datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                            datagridview1[e.ColumnIndex, 3].Value = Convert.ToString(datagridview1[e.ColumnIndex, 3].Value);
                        }
                        // Row 3 is in this list, so a row 1 or 2 edit reaches row 6 on the pass
                        // that comes back from the row 3 write.
                        if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                        {
                            datagridview1[e.ColumnIndex, 6].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 3].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value));
                            datagridview1[e.ColumnIndex, 6].Value = Convert.ToString(datagridview1[e.ColumnIndex, 6].Value);
                        }
                        if (e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12)
                        {
                            datagridview1[e.ColumnIndex, 13].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value));
                            datagridview1[e.ColumnIndex, 13].Value = Convert.ToString(datagridview1[e.ColumnIndex, 13].Value);
                        }
                        // Row 5 is listed here too, so its edit refreshes rows 14 and 15 in the
                        // same pass, after row 6. Edits to rows 3, 4 and 7 to 12 get here through
                        // the row 6 or row 13 write coming back. Example: row 6 of 20,000 and row
                        // 13 of 26,000 give -6,000 and 6,000 before ChkNegative.
                        if (e.RowIndex == 6 || e.RowIndex == 13 || e.RowIndex == 5)
                        {
                            datagridview1[e.ColumnIndex, 14].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value));
                            datagridview1[e.ColumnIndex, 14].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 14].Value)));
                            datagridview1[e.ColumnIndex, 15].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value));
                            datagridview1[e.ColumnIndex, 15].Value = ChkNegative(Convert.ToString((datagridview1[e.ColumnIndex, 15].Value)));
                        }

                    }
                }

            }


            // The four Supported grids keep a date in column 4 and a text with a length rule in
            // column 2. Column 8 is column 5 times the column 7 rate over 100, and column 9 is
            // column 8 less column 6, both rounded away from zero.
            if (GrdType == "SalesSupported" || GrdType == "SalesSupportedAnnXHI" || GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI")
            {
                if (e.ColumnIndex == 4)
                {
                    // This try is separate from the shared one, so a failure clears only this date
                    // cell.
                    try
                    {
                        ClsScheduleMain ClsScheduleObj = new ClsScheduleMain();

                        //FOR Date
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ClsScheduleObj.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");

                    }
                    catch
                    {
                        datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                }

                if (e.ColumnIndex == 2)
                {
                    // Any non-empty text in column 2 shorter than 11 characters is cleared. The
                    // Convert.ToString test comes first so that ToString is never called on a null
                    // cell.
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        if (datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length < 11)
                        {
                            datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                }

                if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7)
                {
                    // A rate over 100 in column 7 is cleared rather than capped, unlike the grids
                    // above that store 100.
                    if (e.ColumnIndex == 7)
                    {
                        if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                        {
                            if (Program.val(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) > 100)
                            {
                                datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                            }
                        }
                    }
                    // Column 8 is recomputed only when the edited cell is non-empty after the
                    // checks above, while column 9 is recomputed whenever columns 5 to 7 change.
                    // So clearing a rate leaves column 8 at its old value.
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        // Example: column 5 of 50,000 at a column 7 rate of 2 gives 1,000. With
                        // 800 in column 6, column 9 becomes 200.
                        datagridview1.Rows[e.RowIndex].Cells[8].Value = Math.Round(Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[5].Value)) * Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[7].Value)) / 100, MidpointRounding.AwayFromZero);
                    }
                    datagridview1.Rows[e.RowIndex].Cells[9].Value = Math.Round(Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[8].Value)) - Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[6].Value)), MidpointRounding.AwayFromZero);
                }
            }
            // The AnnexC grids apply the same 11-character minimum to column 3.
            if (GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4" || GrdType == "AnnexCSch5")
            {

                if (e.ColumnIndex == 3)
                {
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        if (datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length < 11)
                        {
                            datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                }
            }

            // Annex4Sch1, Annex4Sch3 and Annex4Sch5 multiply by the rate in column 1: column 3
            // comes from column 2 and column 5 from column 4, each rounded away from zero. Both
            // are computed only when clsCommon.nFlagPurchase is false.
            if (GrdType == "Annex4Sch1" || GrdType == "Annex4Sch3" || GrdType == "Annex4Sch5")
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        if (!clsCommon.nFlagPurchase) //for nFlagPurchase variable as false for sales;
                        {
                            // Example: a rate of 5 on 18,000 gives 900. Whether the trigger was
                            // the rate or the base, the only other gate is the non-empty check on
                            // the edited cell.
                            datagridview1.Rows[e.RowIndex].Cells[3].Value = Math.Round(Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[1].Value)) * Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[2].Value)) / 100, MidpointRounding.AwayFromZero);
                        }
                    }
                }

                if (e.ColumnIndex == 1 || e.ColumnIndex == 4)
                {
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        if (!clsCommon.nFlagPurchase) //for nFlagPurchase variable as false for sales;
                        {
                            // A rate change updates both tax columns, since column 1 appears in
                            // both triggers. Example: a rate of 5 on 7,000 in column 4 gives 350.
                            datagridview1.Rows[e.RowIndex].Cells[5].Value = Math.Round(Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[1].Value)) * Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[4].Value)) / 100, MidpointRounding.AwayFromZero);
                        }
                    }
                }

            }

            // The AnnexFullSet grids take column 1 as the rate and column 2 as the base. Column 3
            // is the rounded tax, and column 4 is the base plus the tax.
            if (GrdType == "AnnexFullSetSch1" || GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch5")
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    if (Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "")
                    {
                        // Example: a rate of 5 on 10,000 gives 500 and 10,500. Writing column 3
                        // comes back as a column 3 edit, which the else branch handles by
                        // recomputing column 4 to the same total.
                        datagridview1.Rows[e.RowIndex].Cells[3].Value = Math.Round(Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[1].Value)) * Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[2].Value)) / 100, MidpointRounding.AwayFromZero);
                        datagridview1.Rows[e.RowIndex].Cells[4].Value = Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[2].Value)) + Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[3].Value));
                    }
                }
                else if (e.ColumnIndex == 3)
                {
                    // A tax typed straight into column 3 is kept, and column 4 follows it.
                    datagridview1.Rows[e.RowIndex].Cells[4].Value = Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[2].Value)) + Program.val(Convert.ToString(datagridview1.Rows[e.RowIndex].Cells[3].Value));
                }
            }
        }
    }
}
