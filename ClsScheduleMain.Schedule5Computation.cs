/*
 * Builds fixed layouts on a caller-supplied DataGridView for schedule and annexure screens. Each
 * method clears the grid's rows and columns and adds its own column set; the two computation
 * schedules also prefill a fixed list of numbered rows with serial labels, particulars text and
 * hidden row codes. Bolding, locking and alignment go through the helpers GrdFontBold,
 * GrdReadOnlyRow, GrdReadOnlyCol and GrdAlignmentCol, all addressed by zero-based row and column
 * positions, so those index lists must move in step with any row or column added above them. Only
 * the Schedule 6 layout reads figures, through ClsPrintSchCommon, to fill its first payable total;
 * other amount cells are left empty. Calling one method after another on the same grid swaps one
 * layout for the next.
 */
using System;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Lays out the Schedule 5 grid with seven columns and 25 fixed rows under headings 6A, 6B
        /// and 6C. No amounts are filled here; columns 2 and 3 stay empty for entry or for later
        /// code.
        /// </summary>
        public void ComputationOfTaxPayableSchedule5(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            // Both collections are cleared before columns are added, so the new columns are not
            // appended after an earlier layout's columns. Rows can only be added once columns
            // exist, because the grid refuses rows while it has none.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            // Column order fixes the indices used below: 0 serial, 1 particulars, 2 returns, 3
            // audit, 4 difference, 5 remarks, 6 hidden ID.
            DataGridViewTextBoxColumn dgvtbSrNo = new DataGridViewTextBoxColumn();
            dgvtbSrNo.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(dgvtbSrNo);

            DataGridViewTextBoxColumn dgvtbParticulars = new DataGridViewTextBoxColumn();
            dgvtbParticulars.HeaderText = "Particluars";
            dataGridView1.Columns.Add(dgvtbParticulars);

            DataGridViewTextBoxColumn dgvtbAsPerReturns = new DataGridViewTextBoxColumn();
            dgvtbAsPerReturns.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(dgvtbAsPerReturns);

            DataGridViewTextBoxColumn dgvtbAsPerAudit = new DataGridViewTextBoxColumn();
            dgvtbAsPerAudit.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(dgvtbAsPerAudit);

            DataGridViewTextBoxColumn dgvtbDifference = new DataGridViewTextBoxColumn();
            dgvtbDifference.HeaderText = "Difference";
            dataGridView1.Columns.Add(dgvtbDifference);

            DataGridViewTextBoxColumn dgvtbRemarks = new DataGridViewTextBoxColumn();
            dgvtbRemarks.HeaderText = "Remarks";
            // MaxInputLength limits only what a user types into the cell; values set from code are
            // not cut to 255 characters.
            dgvtbRemarks.MaxInputLength = 255;
            dataGridView1.Columns.Add(dgvtbRemarks);

            // Column 6 is hidden and gets a short code string on each enterable row. Headings and
            // total rows get no code, so they can be told apart from entry rows.
            DataGridViewTextBoxColumn dgvtbID = new DataGridViewTextBoxColumn();
            dgvtbID.HeaderText = "ID";
            dgvtbID.Visible = false;
            dataGridView1.Columns.Add(dgvtbID);

            // The labels below fill indices 0 to 24, so 25 rows are added.
            dataGridView1.Rows.Add(25);
            // Row cursor. Each block writes cells 0 and 6 first and advances the cursor only on
            // the particulars write.
            int intRow = 0;

            dataGridView1.Rows[intRow].Cells[0].Value = "6A.";
            // The post-increment moves to the next row after the particulars cell is set. A
            // Cells[6] assignment placed after this line would land on the following row.
            dataGridView1.Rows[intRow++].Cells[1].Value = "Aggregate of Credit available";

            dataGridView1.Rows[intRow].Cells[0].Value = "a)";
            // The codes do not follow row position: row e of 6B gets "16" while row f gets "13". A
            // lookup by code and a lookup by row index are therefore not interchangeable.
            dataGridView1.Rows[intRow].Cells[6].Value = "1";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Set off available as per 5 of Annexure I appended to this schedule.";

            dataGridView1.Rows[intRow].Cells[0].Value = "b)";
            dataGridView1.Rows[intRow].Cells[6].Value = "2";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount already paid ( as per 4 D)";

            dataGridView1.Rows[intRow].Cells[0].Value = "c)";
            dataGridView1.Rows[intRow].Cells[6].Value = "3";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Excess Credit if any , as per ScheduleI, II , III and IV to be adjusted against the liability as per this Schedule";

            dataGridView1.Rows[intRow].Cells[0].Value = "d)";
            dataGridView1.Rows[intRow].Cells[6].Value = "4";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Adjustment of ET paid under Maharashtra Tax on Entry into Local Areas Act 2002/ Motor Vehicle Entry Act";

            dataGridView1.Rows[intRow].Cells[0].Value = "e)";
            dataGridView1.Rows[intRow].Cells[6].Value = "5";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount credit under Refund Adjustment Order (RAO NO------------ -----------------------------------)";

            dataGridView1.Rows[intRow].Cells[0].Value = "f(i)";
            dataGridView1.Rows[intRow].Cells[6].Value = "6";
            dataGridView1.Rows[intRow++].Cells[1].Value = "(i) Credit brought forward from previous year";

            dataGridView1.Rows[intRow].Cells[0].Value = "f(ii)";
            dataGridView1.Rows[intRow].Cells[6].Value = "7";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Any other (Please Specify)";

            dataGridView1.Rows[intRow].Cells[0].Value = "g)";
            // Index 8. This total row has no code and is later made bold and read-only together
            // with the headings.
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total available credit (a+b+c+d+e+f)";

            dataGridView1.Rows[intRow].Cells[0].Value = "6B";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Sales tax payable and adjustment of CST/ET payable against available credit";

            dataGridView1.Rows[intRow].Cells[0].Value = "a";
            dataGridView1.Rows[intRow].Cells[6].Value = "8";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Sales Tax payable as per 2";

            dataGridView1.Rows[intRow].Cells[0].Value = "a1";
            dataGridView1.Rows[intRow].Cells[6].Value = "9";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Purchase Tax Payable";

            dataGridView1.Rows[intRow].Cells[0].Value = "b";
            dataGridView1.Rows[intRow].Cells[6].Value = "10";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Excess credit as per this schedule adjusted against MVAT payable if any, as per schedule I, II, III and IV";

            dataGridView1.Rows[intRow].Cells[0].Value = "c";
            dataGridView1.Rows[intRow].Cells[6].Value = "11";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Adjustment towards CST payable as per CST schedule VI for the period under Audit";

            dataGridView1.Rows[intRow].Cells[0].Value = "d";
            dataGridView1.Rows[intRow].Cells[6].Value = "12";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Adjustment towards ET payable under Maharashtra tax on Entry of Goods into Local Areas Act, 2002/ Motor Vehicle Entry Tax Act.";

            dataGridView1.Rows[intRow].Cells[0].Value = "e";
            // "16" and "17" are placed here, ahead of "13" at row f and "18" at row g, so code
            // order and row order diverge from this point on.
            dataGridView1.Rows[intRow].Cells[6].Value = "16";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Excess Credit Carried Forward to Subsequent tax Period";

            dataGridView1.Rows[intRow].Cells[0].Value = "e1";
            dataGridView1.Rows[intRow].Cells[6].Value = "17";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Any other (Please Specify)";

            dataGridView1.Rows[intRow].Cells[0].Value = "f";
            dataGridView1.Rows[intRow].Cells[6].Value = "13";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount of Tax Collected in Excess of amount of Tax Payable ( as per 2A)";

            dataGridView1.Rows[intRow].Cells[0].Value = "g";
            dataGridView1.Rows[intRow].Cells[6].Value = "18";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Interest Payable under section 30";

            dataGridView1.Rows[intRow].Cells[0].Value = "h";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total (a+a1+b+c+d+e+e1+f+g)";

            dataGridView1.Rows[intRow].Cells[0].Value = "6C";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Tax payable / Refundable";

            dataGridView1.Rows[intRow].Cells[0].Value = "a";
            dataGridView1.Rows[intRow].Cells[6].Value = "14";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount payable as per 4B (h)";

            dataGridView1.Rows[intRow].Cells[0].Value = "b";
            dataGridView1.Rows[intRow].Cells[6].Value = "15";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Less: Aggregate of credit available as perx 4A (g)";

            dataGridView1.Rows[intRow].Cells[0].Value = "c";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total Amount payable (a - b)";

            dataGridView1.Rows[intRow].Cells[0].Value = "d";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount of Refund (b- a)";

            // Indices match the layout above: 0 is 6A, 8 is total g, 9 is 6B, 19 is total h, 20 is
            // 6C, and 23 and 24 are the payable and refund rows c and d of 6C.
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 8);
            GrdFontBold(dataGridView1, 9);
            GrdFontBold(dataGridView1, 20);
            GrdFontBold(dataGridView1, 19);
            GrdFontBold(dataGridView1, 23);
            GrdFontBold(dataGridView1, 24);

            // The same seven rows are locked, so headings and totals cannot be typed over, while
            // every row that carries a code stays editable.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdReadOnlyRow(dataGridView1, 9, true);
            GrdReadOnlyRow(dataGridView1, 19, true);
            GrdReadOnlyRow(dataGridView1, 20, true);
            GrdReadOnlyRow(dataGridView1, 23, true);
            GrdReadOnlyRow(dataGridView1, 24, true);

            // Serial and particulars columns are locked. The difference column is right-aligned
            // and locked, so only returns, audit and remarks remain editable on open rows.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 4, true);
            // With AllCells row sizing and wrap mode on columns 0 and 1, long particulars text
            // grows the row height instead of being cut at the 300-pixel width.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 300;
            // With seven columns, Count - 2 is index 5, the remarks column, which takes the
            // leftover width but never goes below 100 pixels. Appending a column would move this
            // onto a different column.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out the Schedule 6 grid with the same seven columns as Schedule 5 and 16 fixed rows
        /// under headings 7, 8, 9 and 10. It also prefills row 1 with a total derived from stored
        /// values.
        /// </summary>
        public void ComputationOfTaxPayableSchedule6(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            DataGridViewTextBoxColumn dgvtbSrNo = new DataGridViewTextBoxColumn();
            dgvtbSrNo.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(dgvtbSrNo);

            DataGridViewTextBoxColumn dgvtbParticulars = new DataGridViewTextBoxColumn();
            dgvtbParticulars.HeaderText = "Particluars";
            dataGridView1.Columns.Add(dgvtbParticulars);

            DataGridViewTextBoxColumn dgvtbAsPerReturns = new DataGridViewTextBoxColumn();
            dgvtbAsPerReturns.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(dgvtbAsPerReturns);

            DataGridViewTextBoxColumn dgvtbAsPerAudit = new DataGridViewTextBoxColumn();
            dgvtbAsPerAudit.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(dgvtbAsPerAudit);

            DataGridViewTextBoxColumn dgvtbDifference = new DataGridViewTextBoxColumn();
            dgvtbDifference.HeaderText = "Difference";
            dataGridView1.Columns.Add(dgvtbDifference);

            DataGridViewTextBoxColumn dgvtbRemarks = new DataGridViewTextBoxColumn();
            dgvtbRemarks.HeaderText = "Remarks";
            dgvtbRemarks.MaxInputLength = 255;
            dataGridView1.Columns.Add(dgvtbRemarks);

            DataGridViewTextBoxColumn dgvtbID = new DataGridViewTextBoxColumn();
            dgvtbID.HeaderText = "ID";
            dgvtbID.Visible = false;
            dataGridView1.Columns.Add(dgvtbID);

            // The labels fill indices 0 to 15, so 16 rows are added.
            dataGridView1.Rows.Add(16);

            // Row cursor, advanced only by the post-increment on each particulars write.
            int intRow = 0;

            dataGridView1.Rows[intRow].Cells[0].Value = "7.";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Computation of Central Sales Tax payable";

            // A new ClsPrintSchCommon is created on every call; its two lookup methods supply the
            // figures used for row a).
            ClsPrintSchCommon cs = new ClsPrintSchCommon();

            // Reused as the ref outputs of all three lookups below, so each result is copied out
            // before the next call writes into them.
            double dblValue1 = 0;
            double dblValue2 = 0;

            // The am pair accumulates the two sales lookups; the c pair is the stored net turnover
            // minus that sum. Suffix 1 feeds the returns column and suffix 2 the audit column.
            double dblValueIIam1 = 0;
            double dblValueIIam2 = 0;
            double dblValueIIc1 = 0;
            double dblValueIIc2 = 0;

            // Sums the results for keys "SalesTaxable81" and "SalesTaxable82", returns figure and
            // audit figure separately.
            cs.PointP1value("SalesTaxable81", ref dblValue1, ref dblValue2);
            dblValueIIam1 = dblValue1;
            dblValueIIam2 = dblValue2;
            cs.PointP1value("SalesTaxable82", ref dblValue1, ref dblValue2);
            dblValueIIam1 += dblValue1;
            dblValueIIam2 += dblValue2;
            // Reads the net turnover figure stored under "14" and
            // "NetTurnoverofSalesLiableSchedule6", then subtracts the summed sales amounts from
            // it.
            cs.ValueFromTblTableData("14", "NetTurnoverofSalesLiableSchedule6", ref dblValue1, ref dblValue2);
            dblValueIIc1 = dblValue1 - dblValueIIam1;
            dblValueIIc2 = dblValue2 - dblValueIIam2;

            dataGridView1.Rows[intRow].Cells[0].Value = "a)";
            // The shown value is the larger of the sales sum and the stored turnover. For example,
            // sums of 100 and 50 give 150; a stored 200 gives a difference of 50, which is above
            // zero, so 200 is shown. A stored 120 gives -30, so 150 is shown, and an exact tie
            // shows the sum.
            if (dblValueIIc1>0)
            {
                // Convert.ToString formats the double with the current culture and no fixed number
                // of decimals, so the text can vary with regional settings.
                dataGridView1.Rows[intRow].Cells[2].Value = System.Convert.ToString(dblValueIIam1 + dblValueIIc1);
            }
            else
            {
                dataGridView1.Rows[intRow].Cells[2].Value = System.Convert.ToString(dblValueIIam1);
            }
            // Same choice for the audit column, made independently, so one column can show the
            // stored figure while the other shows the sum.
            if (dblValueIIc2 > 0)
            {
                dataGridView1.Rows[intRow].Cells[3].Value = System.Convert.ToString(dblValueIIam2 + dblValueIIc2);
            }
            else
            {
                dataGridView1.Rows[intRow].Cells[3].Value = System.Convert.ToString(dblValueIIam2);
            }
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total Amount of C.S.T Payable (Total tax (6A+6B+6C)";

            dataGridView1.Rows[intRow].Cells[0].Value = "b)";
            // Only the enterable rows get hidden codes ("2", "4", "12", "7" to "11"). Rows a), c),
            // f), e), 9 and 10 carry none.
            dataGridView1.Rows[intRow].Cells[6].Value = "2";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount deferred (out of Box (6A)) ( under package scheme of incentives) if any";

            dataGridView1.Rows[intRow].Cells[0].Value = "c)";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Balance Amount Payable [a-b]";

            dataGridView1.Rows[intRow].Cells[0].Value = "d)";
            dataGridView1.Rows[intRow].Cells[6].Value = "4";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Interest Payable u/s 9(2) read with section 30 (2) of the MVAT Act, 2002";

            dataGridView1.Rows[intRow].Cells[0].Value = "e)";
            dataGridView1.Rows[intRow].Cells[6].Value = "12";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Interest Payable u/s 9(2) read with section 30 (4) of the MVAT Act, 2002";

            dataGridView1.Rows[intRow].Cells[0].Value = "f)";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total Amount Payable (c+d+e)";

            dataGridView1.Rows[intRow].Cells[0].Value = "8.";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Aggregate of credit available";

            dataGridView1.Rows[intRow].Cells[0].Value = "a)";
            dataGridView1.Rows[intRow].Cells[6].Value = "7";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Excess MVAT refund to be adjusted against the CST liability.";

            dataGridView1.Rows[intRow].Cells[0].Value = "b)";
            dataGridView1.Rows[intRow].Cells[6].Value = "8";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount paid with returns and /or challans (as per Annexure-B)";

            dataGridView1.Rows[intRow].Cells[0].Value = "c)";
            dataGridView1.Rows[intRow].Cells[6].Value = "9";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Amount Credited under Refund Adjustment Order (RAO No.--------------------------------------------) (as per Annexure-B)";

            dataGridView1.Rows[intRow].Cells[0].Value = "d(i)";
            dataGridView1.Rows[intRow].Cells[6].Value = "10";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Credit Brought Forward From Previous Year";

            dataGridView1.Rows[intRow].Cells[0].Value = "d(ii)";
            dataGridView1.Rows[intRow].Cells[6].Value = "11";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Any Other (Pl. Specify)";

            dataGridView1.Rows[intRow].Cells[0].Value = "e)";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total available credit (a+b+c+d)";

            // Index 14. Rows 9 and 10 both carry text only and are left empty here.
            dataGridView1.Rows[intRow].Cells[0].Value = "9.";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total Amount payable (7f-8e)";

            dataGridView1.Rows[intRow].Cells[0].Value = "10.";
            dataGridView1.Rows[intRow++].Cells[1].Value = "Total Amount of Refundable (8e-7f)";


            // Positional indices into the 16-row layout above. Row 1 is locked because it holds
            // the prefilled total; 0 and 7 are the headings 7 and 8; 12, d(ii), takes its amount
            // from the details link.
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 6);

            GrdFontBold(dataGridView1, 7);
            GrdFontBold(dataGridView1, 12);
            GrdFontBold(dataGridView1, 13);
            GrdFontBold(dataGridView1, 14);

            // The read-only set is the bold rows plus row 1, which holds the computed total, and
            // row 15, the refund line, which is locked without being bolded.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 6, true);
            GrdReadOnlyRow(dataGridView1, 7, true);
            GrdReadOnlyRow(dataGridView1, 12, true);
            GrdReadOnlyRow(dataGridView1, 13, true);
            GrdReadOnlyRow(dataGridView1, 14, true);
            GrdReadOnlyRow(dataGridView1, 15, true);

            // The same column locks and alignment as Schedule 5: serial, particulars and
            // difference columns cannot be edited.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 4, true);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 300;
            // Count - 2 again resolves to the remarks column at index 5 for this seven-column
            // layout.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Sets up an empty grid of eight columns: serial, description, five right-aligned entry
        /// columns headed "1(a)" to "5(a)", and a button column. No rows are added, so whatever
        /// fills the grid adds them.
        /// </summary>
        public void DeterminationTO(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            DataGridViewTextBoxColumn dgvtbSrNo = new DataGridViewTextBoxColumn();
            dgvtbSrNo.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(dgvtbSrNo);

            DataGridViewTextBoxColumn dgvtbDescription = new DataGridViewTextBoxColumn();
            dgvtbDescription.HeaderText = "Description";
            dataGridView1.Columns.Add(dgvtbDescription);
            // Setting MaxInputLength after the Add still takes effect, because the grid holds this
            // same column object.
            dgvtbDescription.MaxInputLength = 255;

            DataGridViewTextBoxColumn dgvtb1a = new DataGridViewTextBoxColumn();
            dgvtb1a.HeaderText = "1(a)";
            dataGridView1.Columns.Add(dgvtb1a);
            dgvtb1a.MaxInputLength = 255;

            DataGridViewTextBoxColumn dgvtb2a = new DataGridViewTextBoxColumn();
            dgvtb2a.HeaderText = "2(a)";
            dataGridView1.Columns.Add(dgvtb2a);
            dgvtb2a.MaxInputLength = 255;

            DataGridViewTextBoxColumn dgvtb3a = new DataGridViewTextBoxColumn();
            dgvtb3a.HeaderText = "3(a)";
            dataGridView1.Columns.Add(dgvtb3a);
            dgvtb3a.MaxInputLength = 255;

            DataGridViewTextBoxColumn dgvtb4a = new DataGridViewTextBoxColumn();
            dgvtb4a.HeaderText = "4(a)";
            dataGridView1.Columns.Add(dgvtb4a);
            dgvtb4a.MaxInputLength = 255;

            DataGridViewTextBoxColumn dgvtb5a = new DataGridViewTextBoxColumn();
            dgvtb5a.HeaderText = "5(a)";
            dataGridView1.Columns.Add(dgvtb5a);
            dgvtb5a.MaxInputLength = 255;

            // Every cell in this column shows "Delete" because UseColumnTextForButtonValue uses
            // the column text in place of cell values. The Name "Delete" lets code find the column
            // by name, independent of its index 7.
            DataGridViewButtonColumn dgbcbDelete = new DataGridViewButtonColumn();
            dgbcbDelete.Text = "Delete";
            dgbcbDelete.HeaderText = "6(a)";
            dgbcbDelete.Name = "Delete";
            dgbcbDelete.UseColumnTextForButtonValue = true;
            dgbcbDelete.Width = 65;
            dataGridView1.Columns.Add(dgbcbDelete);

            // Only the serial column is locked; description and the five amount columns stay
            // editable.
            GrdReadOnlyCol(dataGridView1, 0, true);

            dataGridView1.Columns[0].Width = 40;            
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Column 1 takes all leftover width, at least 350 pixels, while column 0 keeps its
            // fixed 40.
            dataGridView1.Columns[1].MinimumWidth = 350;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Sets up a grid of seven columns: a serial column, a drop-down column headed "(2)", four
        /// right-aligned text columns and a delete button column. Only the serial cell of row 0 is
        /// filled.
        /// </summary>
        public void Annexure1(DataGridView dataGridView1)
        {

            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn dgvtbSrNo = new DataGridViewTextBoxColumn();
            dgvtbSrNo.HeaderText = "(1)";
            dataGridView1.Columns.Add(dgvtbSrNo);

            // A combo cell accepts only values present in Items; a stored value missing from this
            // list makes the grid raise its DataError event when the cell is shown.
            DataGridViewComboBoxColumn dgbccbItem = new DataGridViewComboBoxColumn();
            // The single-space entry is the first choice, giving a blank-looking option ahead of
            // the numeric ones.
            dgbccbItem.Items.Add(" ");
            dgbccbItem.Items.Add("1.00");
            // The extra "1.10" choice is added only when the financial-year text shown by
            // Program.MdiObj.tsFYear matches this exact string. For any other year, rows saved
            // with "1.10" would not match the list.
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                dgbccbItem.Items.Add("1.10");
            }
            dgbccbItem.Items.Add("1.50");
            dgbccbItem.Items.Add("2.00");
            dgbccbItem.Items.Add("3.00");
            dgbccbItem.Items.Add("4.00");
            dgbccbItem.Items.Add("5.00");
            dgbccbItem.Items.Add("6.00");
            dgbccbItem.Items.Add("8.00");
            dgbccbItem.Items.Add("10.00");
            dgbccbItem.Items.Add("12.50");
            dgbccbItem.Items.Add("15.00");
            dgbccbItem.Items.Add("20.00");
            dgbccbItem.Items.Add("21.00");
            dgbccbItem.Items.Add("23.00");
            dgbccbItem.Items.Add("24.00");
            dgbccbItem.Items.Add("25.00");
            dgbccbItem.Items.Add("26.00");
            dgbccbItem.Items.Add("27.00");
            dgbccbItem.Items.Add("28.00");
            dgbccbItem.Items.Add("29.00");
            dgbccbItem.Items.Add("30.00");
            dgbccbItem.Items.Add("31.00");
            dgbccbItem.Items.Add("33.00");
            dgbccbItem.Items.Add("34.00");
            dgbccbItem.Items.Add("36.00");
            dgbccbItem.Items.Add("50.00");
            dgbccbItem.HeaderText = "(2)";
            dataGridView1.Columns.Add(dgbccbItem);

            DataGridViewTextBoxColumn dgvtb3a = new DataGridViewTextBoxColumn();
            dgvtb3a.HeaderText = "(3a)";
            dataGridView1.Columns.Add(dgvtb3a);

            DataGridViewTextBoxColumn dgvtb3b = new DataGridViewTextBoxColumn();
            dgvtb3b.HeaderText = "(3b)";
            dataGridView1.Columns.Add(dgvtb3b);

            DataGridViewTextBoxColumn dgvtb4a = new DataGridViewTextBoxColumn();
            dgvtb4a.HeaderText = "(4a)";
            dataGridView1.Columns.Add(dgvtb4a);

            DataGridViewTextBoxColumn dgvtb4b = new DataGridViewTextBoxColumn();
            dgvtb4b.HeaderText = "(4b)";
            dataGridView1.Columns.Add(dgvtb4b);

            // The button column always shows "Delete" and can be found by the name "Delete" as
            // well as by index 6.
            DataGridViewButtonColumn dgbcbDelete = new DataGridViewButtonColumn();
            dgbcbDelete.Text = "Delete";
            dgbcbDelete.HeaderText = "Delete";
            dgbcbDelete.Name = "Delete";
            dgbcbDelete.UseColumnTextForButtonValue = true;
            dgbcbDelete.Width = 75;
            dataGridView1.Columns.Add(dgbcbDelete);
            
            // Row 0 is used without any row being added here, so this relies on the grid already
            // having a row at index 0, such as the new-row placeholder when user row adding is
            // allowed.
            dataGridView1.Rows[0].Cells[0].Value = "1";

            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);

            GrdReadOnlyCol(dataGridView1, 0, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Wrapping is turned on for every column, and with AllCells row sizing each row grows
            // to fit its tallest wrapped cell.
            for (int intCol = 0; intCol < dataGridView1.Columns.Count; intCol++)
            {
                dataGridView1.Columns[intCol].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 70;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 100;

            // With seven columns, Count - 2 is index 5, the "(4b)" column, which fills the
            // leftover width with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }


    }
}
