/*
 * Builds three fixed-layout DataGridView forms for a tax schedule: a set-off claim table, a credit
 * and payable computation split into 13A, 13B and 13C, and a net turnover table. Each method
 * rebuilds the grid it is given, so calling one twice leaves one set of columns rather than
 * doubling them. Each adds text columns and a fixed number of rows, writes serial labels and
 * particulars text, and then applies bold text, read-only state and alignment through the class's
 * Grd helper methods using hard-coded row and column indexes. The two larger grids end with a
 * hidden column that holds a line code for most particulars. Only ComputationSch2 fills amounts,
 * fetching three returns/audit pairs through ClsPrintSchCommon. Because the styling calls use
 * fixed indexes, adding or removing a row in a fill sequence means shifting every later index by
 * hand.
 */
using System;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Lays out an eight-column set-off grid with column headers "(1)" to "(4b)", Difference
        /// and Remarks, then five particulars rows. It writes text only and fills no amounts.
        /// </summary>
        public void SetoffClaimedSch2(DataGridView dataGridView1)
        {
            // The grid is wiped before columns are added, so this method fully replaces whatever
            // layout another method left in the same grid.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            // Column order fixes the indexes used below: 0 serial, 1 particulars, 2 to 5 the four
            // amount columns, 6 Difference, 7 Remarks.
            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            column1.HeaderText = "(1)";
            dataGridView1.Columns.Add(column1);
            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "(2)";
            dataGridView1.Columns.Add(column2);
            DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "(3a)";
            dataGridView1.Columns.Add(column3);
            DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
            column4.HeaderText = "(3b)";
            dataGridView1.Columns.Add(column4);
            DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
            column5.HeaderText = "(4a)";
            dataGridView1.Columns.Add(column5);
            DataGridViewColumn column6 = new DataGridViewTextBoxColumn();
            column6.HeaderText = "(4b)";
            dataGridView1.Columns.Add(column6);
            DataGridViewColumn column7 = new DataGridViewTextBoxColumn();
            column7.HeaderText = "Difference";
            dataGridView1.Columns.Add(column7);
            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            column8.HeaderText = "Remarks";
            // Caps Remarks input at 255 characters; the amount columns have no such limit.
            column8.MaxInputLength = 255;
            dataGridView1.Columns.Add(column8);

            // Row 2 gets particulars text but no serial label, so the labels a) to d) land on rows
            // 0, 1, 3 and 4.
            dataGridView1.Rows.Add(5);

            dataGridView1.Rows[0].Cells[0].Value = "a)";
            dataGridView1.Rows[1].Cells[0].Value = "b)";
            dataGridView1.Rows[3].Cells[0].Value = "c)";
            dataGridView1.Rows[4].Cells[0].Value = "d)";
          

            dataGridView1.Rows[0].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers eligible for set-off as per Box 11";
            dataGridView1.Rows[1].Cells[1].Value = "Less: Reduction in the amount of set-off u/r 53 of the purchase price of (Sch C, D & E) goods";
            dataGridView1.Rows[2].Cells[1].Value = "Less: Reduction in the amount of set-off u/r 53 (2)  of the  of the corresponding purchase price of (Sch B, C, D & E) the goods";
            dataGridView1.Rows[3].Cells[1].Value = "Less: Reduction in the amount of set-off  under any other Sub-rule of rule 53";
            // The balance line is derived from the rows above, but nothing in this method computes
            // it.
            dataGridView1.Rows[4].Cells[1].Value = "Balance: Net set off (a)-(c+b)";
            GrdFontBold(dataGridView1, 5);
            // Row 4 is the d) balance line, locked so it cannot be typed into.
            GrdReadOnlyRow(dataGridView1, 4, true);
            GrdReadOnlyRow(dataGridView1, 5, true);
            // Right-aligns the four amount columns and Difference, indexes 2 to 6.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            // Difference is locked along with the serial and particulars columns, leaving columns
            // 2 to 5 and Remarks as the editable area.
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            // This grid has no hidden ID column, so Count - 1 is Remarks, which fills the leftover
            // width but never shrinks below 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // AllCells row sizing together with the wrap mode below lets long particulars grow a
            // row's height instead of being clipped.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Fixed widths for columns 0 to 6; Remarks gets none because it is set to fill.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 200;
            dataGridView1.Columns[2].Width = 80;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            dataGridView1.Columns[6].Width = 80;
    }
    /// <summary>
    /// Builds the 22-row computation grid for sections 13A, 13B and 13C and pre-fills three lines
    /// with amounts fetched through ClsPrintSchCommon: 13A(b) and 13A(d) through the database
    /// connection, and 13B(a) without it.
    /// </summary>
    public void ComputationSch2(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            // One amount/duty pair is reused for all three fetches and is reset to zero before
            // each one.
            double amount = 0.00d, duty = 0.00d;
            ClsPrintSchCommon objSch = new ClsPrintSchCommon();
            // A new connection object is created on each call and handed to two of the three
            // fetches.
            clsDBConnection objConn = new clsDBConnection();

            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            column1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(column1);
            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "Particluars";
            dataGridView1.Columns.Add(column2);
            DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(column3);
            DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
            column4.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(column4);
            DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
            column5.HeaderText = "Difference";
            dataGridView1.Columns.Add(column5);
            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.HeaderText = "Remarks";
            column6.MaxInputLength = 255;
            dataGridView1.Columns.Add(column6);
            // The hidden ID column sits last, at index 6, and holds each line's code as text.
            DataGridViewColumn column7 = new DataGridViewTextBoxColumn();
            column7.HeaderText = "ID";
            column7.Visible = false;
            dataGridView1.Columns.Add(column7);

            // 22 rows, indexes 0 to 21. The sequence below uses exactly that many: 13A takes rows
            // 0 to 7, 13B rows 8 to 16 and 13C rows 17 to 21.
            dataGridView1.Rows.Add(22);
            
            // Each line writes its label, ID and amounts at Rows[i] and ends with Rows[i++], so
            // all of a line's cells go on the same row before the counter moves.
            int i = 0;

            // Section headings and total lines get no ID code.
            dataGridView1.Rows[i].Cells[0].Value = "13A.";
            dataGridView1.Rows[i++].Cells[1].Value = "Aggregate of Credit available";

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            // The ID codes do not follow row order; for example 13A(e) carries 9 and 13B(b)
            // carries 6. So a code cannot be used as a row index.
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Set off available as per 12 (d)";

            // Resetting matters because ref parameters need not be assigned by the callee, so
            // without it an earlier line's values could carry over.
            amount = 0.00d; duty = 0.00d;
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            // The cells hold 0 until the fetch returns, then get the fetched pair as text.
            dataGridView1.Rows[i].Cells[2].Value = 0;
            dataGridView1.Rows[i].Cells[3].Value = 0;
            objSch.PointPChallanvalue("TBAmtPaidSch2", ref amount, ref duty, objConn);
            // Convert.ToString formats the double in the current culture with no fixed decimals:
            // 1500.0 becomes "1500" and 1234.5 becomes "1234.5" where the decimal separator is a
            // dot.
            dataGridView1.Rows[i].Cells[2].Value = System.Convert.ToString(amount);
            dataGridView1.Rows[i].Cells[3].Value = System.Convert.ToString(duty);
            dataGridView1.Rows[i++].Cells[1].Value = "Amount already paid (Details to entered in Annexure-(A)";

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment of ET paid under Maharashtra Tax on Entry of Goods into Local Areas Act, 2002";

            amount = 0.00d; duty = 0.00d;
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i].Cells[2].Value = 0;
            dataGridView1.Rows[i].Cells[3].Value = 0;
            // Same reset, fetch and write pattern as 13A(b), this time for the 13A(d) refund
            // adjustment row at index 4.
            objSch.PointRAOvalue("TBRAOSch2", ref amount, ref duty, objConn);
            dataGridView1.Rows[i].Cells[2].Value = System.Convert.ToString(amount);
            dataGridView1.Rows[i].Cells[3].Value = System.Convert.ToString(duty);
            dataGridView1.Rows[i++].Cells[1].Value = "Amount Credited under Refund Adjustment Order as per 13E (RAO No.----------------------------------------------)";
                       
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            // Code 9, not 5, even though this row is fifth in 13A.
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit if any, as per Schedule I, II, IV, or V to be adjusted against the liability as per this Schedule.";

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Any Other ( Please Specify)";
            
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            // Row 7 holds the 13A total; it has no ID and no amount set here.
            dataGridView1.Rows[i++].Cells[1].Value = "Total available credit (a+b+c+d+e+f)";


            dataGridView1.Rows[i].Cells[0].Value = "13B.";
            dataGridView1.Rows[i++].Cells[1].Value = "Sales tax payable and adjustment of CST/ET payable against available credit";

            amount = 0.00d; duty = 0.00d;
            // The fetch runs before the row is labelled, and unlike the other two it takes no
            // connection. Its pair goes into 13B(a) at row 9.
            objSch.PointP1value("TaxPayableSchedule2", ref amount, ref duty);

            dataGridView1.Rows[i].Cells[0].Value = "a)";            
            dataGridView1.Rows[i].Cells[2].Value = 0;
            dataGridView1.Rows[i].Cells[3].Value = 0;
            dataGridView1.Rows[i].Cells[2].Value = System.Convert.ToString(amount);
            dataGridView1.Rows[i].Cells[3].Value = System.Convert.ToString(duty);
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax payable as per 9";

            // 13B(b) to 13B(g) carry codes 6, 7, 8, 11, 13 and 12 in that row order.
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards CST payable for this period";

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards ET payable under Maharashtra tax on Entry of Goods into Local Areas Act, 2002";

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Interest Payable under section 30";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit as per this Schedule adjusted on account of MVAT payable if any, as per Schedule I, III, IV or V";

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit Carried Forward to Subsequent tax Period";

            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount of Sales Tax Collected in Excess of the amount of the Sales Tax payable , if any ( As per Box 6A)";

            dataGridView1.Rows[i].Cells[0].Value = "h)";
            // Row 16 holds the 13B total; like 13A(g), it has no ID.
            dataGridView1.Rows[i++].Cells[1].Value = "Total (a+b+c+d+e+f+g)";

            dataGridView1.Rows[i].Cells[0].Value = "13C.";
            dataGridView1.Rows[i++].Cells[1].Value = "Taxes payable/refundable";

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount Payable as per 13B(h)";

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            // Only 13C(b) gets explicit empty strings in its amount cells; the other 13C rows
            // leave those cells unset.
            dataGridView1.Rows[i].Cells[2].Value = "";
            dataGridView1.Rows[i].Cells[3].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Aggregate of credit available 13A(g)";

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount Payable (a-b)";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount Refundable (b-a)";

            // Rows 0, 16 and 17 are the 13A heading, the 13B(h) total and the 13C heading.
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 5);
            GrdFontBold(dataGridView1, 6);
            GrdFontBold(dataGridView1, 11);
            GrdFontBold(dataGridView1, 12);
            GrdFontBold(dataGridView1, 16);
            GrdFontBold(dataGridView1, 17);


            // Row numbers refer to grid positions. 2 and 4 are the pre-filled 13A(b) and 13A(d), 6
            // is 13A(f), filled from its details link, 9 is the pre-filled 13B(a), and 18 to 21 are
            // the 13C rows.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 2, true);
            GrdReadOnlyRow(dataGridView1, 4, true);
            GrdReadOnlyRow(dataGridView1, 6, true);
            // Row 7 is the 13A(g) total and row 8 the 13B heading.
            GrdReadOnlyRow(dataGridView1, 7, true);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdReadOnlyRow(dataGridView1, 9, true);

            // Row 16 is the 13B(h) total and row 17 the 13C heading.
            GrdReadOnlyRow(dataGridView1, 16, true);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdReadOnlyRow(dataGridView1, 22, true);
            GrdReadOnlyRow(dataGridView1, 18, true);
            GrdReadOnlyRow(dataGridView1, 19, true);
            GrdReadOnlyRow(dataGridView1, 20, true);
            GrdReadOnlyRow(dataGridView1, 21, true);
            // Difference is locked, so only the two amount columns and Remarks stay editable on
            // the open rows.
            GrdReadOnlyCol(dataGridView1, 4, true);


            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            // Count - 2 points at Remarks (index 5) because the hidden ID column is last.
            // Appending another column after ID would shift this target.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            i = 0;
            // The counter i is reused here as the loop index over columns.
            for (i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Only the serial and particulars columns get fixed widths; the amount columns keep
            // their default width.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 300;
        }

        /// <summary>
        /// Lays out the 28-row net turnover grid: a numbering row, then lines a) to s) and 5A, with
        /// line codes in the hidden last column. No amounts are written.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule3(DataGridView dataGridView1)
        {

            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            // Same seven-column shape as the 13A to 13C grid: serial, particulars, the returns and
            // audit amounts, Difference, Remarks and a hidden ID.
            DataGridViewColumn columnHeader1 = new DataGridViewTextBoxColumn();
            columnHeader1.HeaderText = "Sr.No.";

            dataGridView1.Columns.Add(columnHeader1);
            DataGridViewColumn columnHeader2 = new DataGridViewTextBoxColumn();
            columnHeader2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(columnHeader2);
            DataGridViewColumn columnHeader3 = new DataGridViewTextBoxColumn();
            columnHeader3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(columnHeader3);

            DataGridViewColumn columnHeader4 = new DataGridViewTextBoxColumn();
            columnHeader4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(columnHeader4);


            DataGridViewColumn columnHeader5 = new DataGridViewTextBoxColumn();
            columnHeader5.HeaderText = "Difference";
            dataGridView1.Columns.Add(columnHeader5);
            DataGridViewTextBoxColumn columnHeader6 = new DataGridViewTextBoxColumn();
            columnHeader6.HeaderText = "Remarks";
            columnHeader6.MaxInputLength = 255;
            dataGridView1.Columns.Add(columnHeader6);
            // The hidden ID column sits at index 6.
            DataGridViewColumn columnHeader7 = new DataGridViewTextBoxColumn();
            columnHeader7.HeaderText = "ID";
            columnHeader7.Visible = false;
            dataGridView1.Columns.Add(columnHeader7);


            // 28 rows, indexes 0 to 27. The sequence below starts at row 1 and leaves i at 28
            // after the 5A line.
            dataGridView1.Rows.Add(28);

            // Starts at 1 because row 0 holds the column numbering "(1)" to "(5)" rather than a
            // particular.
            int i = 1;
            // The numbering runs across columns 0 to 4 only; Remarks and ID stay blank on this
            // row.
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            // Each line writes its label and code at Rows[i], then its text at Rows[i++], so
            // inserting a line shifts every later row and breaks the fixed indexes used below.
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross turnover of sales including, taxes as well as turnover of non sales transactions like value of branch/ consignment transfers , job work charges etc";
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Less- Turnover of sales including inter-state consignments transfers/ branch transfers covered under schedule I , II, IV, V.";
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            // Balance and total lines such as c), e), i) and s) get no code.
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Turnover (a- b)";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of Goods Returned (inclusive of Sales Tax) including reduction of sales price on account of rate difference and discount";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance:- turnover of sales including, taxes as well as turnover of non sales transactions like value of branch/ consignment transfers , job work charges etc ( c - d)";
            dataGridView1.Rows[i].Cells[0].Value = "f)";
            // f) carries 22 and q) later carries 23, so the codes follow neither row order nor
            // letter order.
            dataGridView1.Rows[i].Cells[6].Value = "22";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Turnover of Sales under Composition Scheme other Than Works Contract Under Composition (Computation of Turnover of Sales Liable To Tax To be Shown in Part-B) ";
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of sales (excluding taxes) relating to on-going works contracts (Computation of  turnover of sales liable to tax to be shown in Part C)";
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of sales (excluding taxes) relating to on-going leasing contracts (Computation of turnover of sales liable to tax to be shown in Part D)";
            dataGridView1.Rows[i].Cells[0].Value = "i)";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance: Net turnover of sales including, taxes, as well as turnover of non sales transactions like branch / consignment transfers and job works charges , etc (e-( f+g+h))";
            dataGridView1.Rows[i].Cells[0].Value = "j";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Net Tax amount ( Tax included in sales shown in (c) above less Tax included in ( d) above)";
            dataGridView1.Rows[i].Cells[0].Value = "k";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of branch / consignment transfers within the State on which tax is paid by agent";
            dataGridView1.Rows[i].Cells[0].Value = "l";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales u/s 8(1) i.e. inter-State sales including central sales tax collected thereon and value of branch / consignment transfers outside the State (Schedule VI)";
            // The m lines split into eight sub-rows, m(i) to m(viii), with codes 10 to 17 in
            // order. They occupy rows 13 to 20.
            dataGridView1.Rows[i].Cells[0].Value = "m(i)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(2)";
            dataGridView1.Rows[i].Cells[0].Value = "m(ii)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3)";
            dataGridView1.Rows[i].Cells[0].Value = "m(iii)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section (3A)";
            dataGridView1.Rows[i].Cells[0].Value = "m(iv)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section (3B)";
            dataGridView1.Rows[i].Cells[0].Value = "m(v)";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3C)";
            dataGridView1.Rows[i].Cells[0].Value = "m(vi)";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(4)";

            dataGridView1.Rows[i].Cells[0].Value = "m(vii)";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Sales of goods fully exempted under section 41(4)";
            dataGridView1.Rows[i].Cells[0].Value = "m(viii)";
            dataGridView1.Rows[i].Cells[6].Value = "17";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: sales of taxable goods exempted under section 45(4)(f)";
            dataGridView1.Rows[i].Cells[0].Value = "n";
            dataGridView1.Rows[i].Cells[6].Value = "18";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Non-taxable labour, job work and other charges / expenses for execution of works";
            dataGridView1.Rows[i].Cells[0].Value = "o";
            dataGridView1.Rows[i].Cells[6].Value = "19";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Amount paid by way of price for subcontract";
            dataGridView1.Rows[i].Cells[0].Value = "p";
            dataGridView1.Rows[i].Cells[6].Value = "20";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of tax-free goods specified in Schedule A";
            dataGridView1.Rows[i].Cells[0].Value = "q";
            dataGridView1.Rows[i].Cells[6].Value = "23";
            dataGridView1.Rows[i++].Cells[1].Value = "Less :- Labour / Job Work Charges";
            dataGridView1.Rows[i].Cells[0].Value = "r";
            dataGridView1.Rows[i].Cells[6].Value = "21";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable reductions / deductions (Please specify)";
            dataGridView1.Rows[i].Cells[0].Value = "s";
            // Row 26 is the s) total, which has no code.
            dataGridView1.Rows[i++].Cells[1].Value = "Total:- Net Turnover of Sales Liable to tax [i]- [j+k+l+m+n+o+p+q+r]";
            // Row 27, the 5A line, has no code either.
            dataGridView1.Rows[i].Cells[0].Value = "5A.";
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax collected in excess of the amount of tax payable.";

            // Row 0 is the numbering row.
            GrdFontBold(dataGridView1, 0);

            // Row indexes count the numbering row 0. So 3 is c), 5 is e), 9 is i), 25 is r) and
            // 26 is s), one more than their position among the lettered lines. r) takes its
            // amount from the details link.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 5, true);
            GrdReadOnlyRow(dataGridView1, 9, true);
            GrdReadOnlyRow(dataGridView1, 25, true);
            GrdReadOnlyRow(dataGridView1, 26, true);
            GrdReadOnlyRow(dataGridView1, 27, true);
            GrdReadOnlyRow(dataGridView1, 28, true);


            // Rows 3 and 5 are the c) and e) balance lines.
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 5);
            GrdFontBold(dataGridView1, 8);
            GrdFontBold(dataGridView1, 24);


            // Serial, particulars and Difference are locked, so the two amount columns and Remarks
            // are the editable area.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // The counter i is reused as the column loop index.
            i = 0;
            for (i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // Remarks, index 5, gets a fixed 100-pixel width here in addition to the settings
            // above.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }

    }
}
