/*
 * Builds the layouts of several schedule grids on a DataGridView passed in by the caller. Each
 * method first empties the grid's rows and columns, so the same grid can be switched between
 * layouts any number of times. Four methods build an entry grid with a serial column, a rate
 * picker holding fixed strings, five amount columns, one column stretched to fill the leftover
 * width, and a Delete button column last. Only the first row of these grids gets a serial number.
 * The turnover method instead builds a fixed sixteen-row form, with text for each line and a
 * hidden ID. No method reads or saves data. Some rate lists depend on Program.MdiObj.tsFYear, and
 * one label depends on clsCommon.nFyear.
 */
namespace ValraNex
{
    using System.Data.OleDb;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    internal partial class ClsScheduleMain
    {
        /// <summary>
        /// Resets the grid to nine columns: index 0 is the serial, 1 the rate picker, 2 to 6 the
        /// amounts headed (3a) to (5), 7 Remarks and 8 Delete. Every index-based call later in this
        /// method depends on this order, so inserting a column shifts all the numbers below.
        /// </summary>
        public void TaxPayableSchedule2(DataGridView dataGridView1)
        {
            // Both collections are emptied, so calling this after another layout leaves no old
            // columns or cell values behind.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn dc1 = new DataGridViewTextBoxColumn();
            dc1.HeaderText = "(1)";
            dataGridView1.Columns.Add(dc1);
            // Rates are plain strings with two decimals. A cell value must equal one of them
            // exactly: "1.1" does not match "1.10". The grid raises its DataError event for a
            // combo value that is not in Items. This list has 14 entries, or 15 with 1.10.
            DataGridViewComboBoxColumn dc2 = new DataGridViewComboBoxColumn();
            dc2.HeaderText = "(2)";
            dc2.Items.Add("1.00");
            // The 1.10 choice is added only when the toolbar text is exactly "2013-2014"; any
            // other text leaves it out. Items keep the order they were added in, so 1.10 sits
            // between 1.00 and 1.50.
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                dc2.Items.Add("1.10");
            }
            dc2.Items.Add("1.50");
            dc2.Items.Add("2.00");
            dc2.Items.Add("3.00");
            dc2.Items.Add("4.00");
            dc2.Items.Add("5.00");
            dc2.Items.Add("6.00");
            dc2.Items.Add("8.00");
            dc2.Items.Add("10.00");
            dc2.Items.Add("10.50");
            dc2.Items.Add("12.50");
            dc2.Items.Add("15.00");
            dc2.Items.Add("21.00");
            dc2.Items.Add("50.00");
            dataGridView1.Columns.Add(dc2);

            DataGridViewTextBoxColumn dc3 = new DataGridViewTextBoxColumn();
            dc3.HeaderText = "(3a)";
            dataGridView1.Columns.Add(dc3);
            DataGridViewTextBoxColumn dc4 = new DataGridViewTextBoxColumn();
            dc4.HeaderText = "(3b)";
            dataGridView1.Columns.Add(dc4);
            DataGridViewTextBoxColumn dc5 = new DataGridViewTextBoxColumn();
            dc5.HeaderText = "(4a)";
            dataGridView1.Columns.Add(dc5);
            DataGridViewTextBoxColumn dc6 = new DataGridViewTextBoxColumn();
            dc6.HeaderText = "(4b)";
            dataGridView1.Columns.Add(dc6);
            DataGridViewTextBoxColumn dc7 = new DataGridViewTextBoxColumn();
            dc7.HeaderText = "(5)";
            dataGridView1.Columns.Add(dc7);
            DataGridViewTextBoxColumn dc8 = new DataGridViewTextBoxColumn();
            dc8.HeaderText = "Remarks";
            // Remarks input is limited to 0xff, which is 255 characters per cell.
            dc8.MaxInputLength = 0xff;
            dataGridView1.Columns.Add(dc8);
            // Because UseColumnTextForButtonValue is on, every button shows the column's Text
            // "Delete", whatever the cell holds. The Name lets the column be found as
            // Columns["Delete"] without knowing its index. Width 0x4b is 75 pixels.
            DataGridViewButtonColumn c9 = new DataGridViewButtonColumn();
            c9.Text = "Delete";
            c9.HeaderText = "Delete";
            c9.Name = "Delete";
            c9.UseColumnTextForButtonValue = true;
            c9.Width = 0x4b;
            dataGridView1.Columns.Add(c9);
            // Index 0 must exist right after Rows.Clear. That is true when the grid shows its
            // new-row entry because users may add rows; with no row present, this index throws
            // ArgumentOutOfRangeException.
            dataGridView1.Rows[0].Cells[0].Value = "1";
            // Columns 2 to 6 hold amounts and are passed for right alignment. Column 6, headed
            // (5), and serial column 0 are then passed as read-only, which leaves columns 1 to 5
            // and Remarks for typing.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            // With nine columns, Count - 2 is index 7, the Remarks column. It gets at least 100
            // pixels and takes whatever width the fixed columns leave, while the Delete button
            // stays last.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Along with WrapMode True on every column below, this makes each row grow tall enough
            // to show wrapped text in all its cells, including long remarks.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Sets fixed widths for columns 0, 1, 2, 3 and 5; 0x32 is 50 pixels for the serial.
            // Columns 4 and 6 keep the default width, and column 7 fills the rest.
            dataGridView1.Columns[0].Width = 0x32;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[5].Width = 80;
        }

        /// <summary>
        /// Builds a fixed form, not an open list. It has seven columns and sixteen prefilled rows:
        /// row 0 repeats the column numbers (1) to (5), and rows 1 to 15 hold lines a) to o) with
        /// their text and hidden IDs.
        /// </summary>
        public  void TurnoverofPurchaseSchedule2(DataGridView dataGridView1)
        {
             dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn dc1 = new DataGridViewTextBoxColumn();
            dc1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(dc1);
            DataGridViewTextBoxColumn dc2 = new DataGridViewTextBoxColumn();
            dc2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(dc2);
            DataGridViewTextBoxColumn dc3 = new DataGridViewTextBoxColumn();
            dc3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(dc3);
            DataGridViewTextBoxColumn dc4 = new DataGridViewTextBoxColumn();
            dc4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(dc4);
            DataGridViewTextBoxColumn dc5 = new DataGridViewTextBoxColumn();
            dc5.HeaderText = "Difference";
            dataGridView1.Columns.Add(dc5);
            DataGridViewTextBoxColumn dc8 = new DataGridViewTextBoxColumn();
            dc8.HeaderText = "Remarks";
            dc8.MaxInputLength = 0xff;
            dataGridView1.Columns.Add(dc8);
            // ID is the last column and is hidden. The IDs are not in display order: line b) holds
            // "13", c) holds "14" and d) holds "2", so a row's position and its ID differ.
            DataGridViewTextBoxColumn dc6 = new DataGridViewTextBoxColumn();
            dc6.HeaderText = "ID";
            dc6.Visible = false;
            dataGridView1.Columns.Add(dc6);

            // Adds 16 rows: index 0 for the column numbers and indexes 1 to 15 for lines a) to o).
            // If the grid also shows a new-row entry, it comes after these.
            dataGridView1.Rows.Add(16);
            // i is the row cursor. For each line, cells 0 and 6 are written first, and the cell 1
            // write post-increments i, so the letter, ID and text all go on one row before the
            // cursor moves. Starting at 1, line c) lands on row 3 and line o) on row 15.
            int i = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Total turnover of purchases including taxes, value of branch /consignment transfers received and job work charges";
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Turn-Over of Purchases covered under Schedule I,II,IV or V.";
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Balalnce:- Turn-Over of Purchases considered under this Schedule (a-b)";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of Goods Returned (inclusive of tax) including reduction of purchase price on account of rate difference and discount .";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (High seas purchases)";
            dataGridView1.Rows[i].Cells[0].Value = "f).";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (Direct imports)";
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State purchases";
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State branch / consignment transfers received";
            dataGridView1.Rows[i].Cells[0].Value = "i)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State branch / consignment transfers received";
            dataGridView1.Rows[i].Cells[0].Value = "j)";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from unregistered dealers";
            dataGridView1.Rows[i].Cells[0].Value = "k)";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from registered dealers not eligible for set-off";
            dataGridView1.Rows[i].Cells[0].Value = "l)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            // The text of line l) depends on clsCommon.nFyear. Above 0x7da (2010) the text also
            // cites u/s. 41; at 2010 or below, the shorter text is used. Both branches advance i,
            // which keeps the later lines on their rows.
            if (clsCommon.nFyear > 0x7da)
            {
                dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 other than purchases under section 8(1).";
            }
            else
            {
                dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods fully exempted from tax u/s 8 other than purchases under section 8(1)";
            }
            dataGridView1.Rows[i].Cells[0].Value = "m)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of tax-free goods specified in schedule A";
            dataGridView1.Rows[i].Cells[0].Value = "n)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable deductions / reductions";
            // Line o) gets no ID, so its hidden cell stays null. It sits on row 15.
            dataGridView1.Rows[i].Cells[0].Value = "o)";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance: Within the State purchases of taxable goods from registered dealers eligible for set-off. [c]-[(d+e+f+g+h+i+j+k+l+m+n]";

            // Row 0, which holds the column numbers, is passed for bold and read-only. Columns 0
            // and 1 hold the line letters and fixed text, so they are passed as read-only too.
            GrdFontBold(dataGridView1, 0);
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // Difference (column 4) and rows 3 and 15, lines c) and o), are passed as read-only,
            // so users cannot type into them. Row 15 is also made bold, like row 0.
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdFontBold(dataGridView1, 15);

            // With seven columns, Count - 2 is index 5, Remarks, because the hidden ID is last.
            // Remarks fills the leftover width, with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Reuses i from the row loop, reset to 0. Wrapping on every column lets the long
            // Particulars text break across lines within the 300-pixel width set below.
            for (i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].Width = 50;
        }

        /// <summary>
        /// Uses the same nine-column layout and column roles as TaxPayableSchedule2. The
        /// differences are a longer rate list and blank headers for column 7 and the Delete column.
        /// The button width is written directly as 75.
        /// </summary>
        public void TaxRatewiseBreakupSch2(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn dc1 = new DataGridViewTextBoxColumn();
            dc1.HeaderText = "(1)";
            dataGridView1.Columns.Add(dc1);
            DataGridViewComboBoxColumn dc2 = new DataGridViewComboBoxColumn();
            dc2.HeaderText = "(2)";
            // Rates run in ascending order from 1.00 to 50.00, with 1.10 added second only when
            // the text is "2013-2014". That gives 23 entries in that case and 22 otherwise.
            dc2.Items.Add("1.00");
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                dc2.Items.Add("1.10");
            }
            dc2.Items.Add("1.50");
            dc2.Items.Add("2.00");
            dc2.Items.Add("3.00");
            dc2.Items.Add("4.00");
            dc2.Items.Add("5.00");
            dc2.Items.Add("6.00");
            dc2.Items.Add("8.00");
            dc2.Items.Add("12.50");
            dc2.Items.Add("20.00");
            dc2.Items.Add("23.00");
            dc2.Items.Add("24.00");
            dc2.Items.Add("25.00");
            dc2.Items.Add("26.00");
            dc2.Items.Add("27.00");
            dc2.Items.Add("28.00");
            dc2.Items.Add("29.00");
            dc2.Items.Add("30.00");
            dc2.Items.Add("31.00");
            dc2.Items.Add("33.00");
            dc2.Items.Add("34.00");
            dc2.Items.Add("50.00");
            dataGridView1.Columns.Add(dc2);

            DataGridViewTextBoxColumn dc3 = new DataGridViewTextBoxColumn();
            dc3.HeaderText = "(3a)";
            dataGridView1.Columns.Add(dc3);
            DataGridViewTextBoxColumn dc4 = new DataGridViewTextBoxColumn();
            dc4.HeaderText = "(3b)";
            dataGridView1.Columns.Add(dc4);
            DataGridViewTextBoxColumn dc5 = new DataGridViewTextBoxColumn();
            dc5.HeaderText = "(4a)";
            dataGridView1.Columns.Add(dc5);
            DataGridViewTextBoxColumn dc6 = new DataGridViewTextBoxColumn();
            dc6.HeaderText = "(4b)";
            dataGridView1.Columns.Add(dc6);
            DataGridViewTextBoxColumn dc7 = new DataGridViewTextBoxColumn();
            dc7.HeaderText = "(5)";
            dataGridView1.Columns.Add(dc7);
            DataGridViewTextBoxColumn dc8 = new DataGridViewTextBoxColumn();
            // This blank-headed column is index 7, the one the Count - 2 lines below stretch to
            // fill.
            dc8.HeaderText = "";
            dataGridView1.Columns.Add(dc8);
            DataGridViewButtonColumn c9 = new DataGridViewButtonColumn();
            c9.Text = "Delete";
            c9.HeaderText = "";
            c9.Name = "Delete";
            c9.UseColumnTextForButtonValue = true;
            c9.Width = 75;
            dataGridView1.Columns.Add(c9);
            // Only the first row gets serial "1". The same new-row condition as in
            // TaxPayableSchedule2 applies here.
            dataGridView1.Rows[0].Cells[0].Value = "1";
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            // With nine columns, Count - 2 is index 7, the blank text column, so it takes the
            // remaining width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[0].Width = 0x32;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[5].Width = 80;
        }

        /// <summary>
        /// Builds ten columns instead of nine. An extra picker at index 8, offering "8(1)" or
        /// "8(5)", sits just before Delete, which moves to index 9. The rate list starts at 0.50
        /// and has 23 entries, or 24 with 1.10 placed right after 1.00.
        /// </summary>
        public  void SalesTaxableUS81(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn dc1 = new DataGridViewTextBoxColumn();
            dc1.HeaderText = "(1)";
            dataGridView1.Columns.Add(dc1);
            DataGridViewComboBoxColumn dc2 = new DataGridViewComboBoxColumn();
            dc2.HeaderText = "(2)";
            dc2.Items.Add("0.50");
            dc2.Items.Add("1.00");
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                dc2.Items.Add("1.10");
            }
            dc2.Items.Add("2.00");
            dc2.Items.Add("3.00");
            dc2.Items.Add("4.00");
            dc2.Items.Add("5.00");
            dc2.Items.Add("8.00");
            dc2.Items.Add("10.00");
            dc2.Items.Add("12.50");
            dc2.Items.Add("20.00");
            dc2.Items.Add("21.00");
            dc2.Items.Add("23.00");
            dc2.Items.Add("24.00");
            dc2.Items.Add("25.00");
            dc2.Items.Add("26.00");
            dc2.Items.Add("27.00");
            dc2.Items.Add("28.00");
            dc2.Items.Add("29.00");
            dc2.Items.Add("30.00");
            dc2.Items.Add("31.00");
            dc2.Items.Add("33.00");
            dc2.Items.Add("34.00");
            dc2.Items.Add("50.00");
            dataGridView1.Columns.Add(dc2);

            DataGridViewTextBoxColumn dc3 = new DataGridViewTextBoxColumn();
            dc3.HeaderText = "(3a)";
            dataGridView1.Columns.Add(dc3);
            DataGridViewTextBoxColumn dc4 = new DataGridViewTextBoxColumn();
            dc4.HeaderText = "(3b)";
            dataGridView1.Columns.Add(dc4);
            DataGridViewTextBoxColumn dc5 = new DataGridViewTextBoxColumn();
            dc5.HeaderText = "(4a)";
            dataGridView1.Columns.Add(dc5);
            DataGridViewTextBoxColumn dc6 = new DataGridViewTextBoxColumn();
            dc6.HeaderText = "(4b)";
            dataGridView1.Columns.Add(dc6);
            DataGridViewTextBoxColumn dc7 = new DataGridViewTextBoxColumn();
            dc7.HeaderText = "(5)";
            dataGridView1.Columns.Add(dc7);
            DataGridViewTextBoxColumn dc8 = new DataGridViewTextBoxColumn();
            dc8.HeaderText = "";
            dataGridView1.Columns.Add(dc8);
            // The second picker holds only two strings. As with the rate list, a stored value must
            // match one of them exactly.
            DataGridViewComboBoxColumn dc9 = new DataGridViewComboBoxColumn();
            dc9.HeaderText = "";
            dc9.Items.Add("8(1)");
            dc9.Items.Add("8(5)");
            dataGridView1.Columns.Add(dc9);
            DataGridViewButtonColumn dc10 = new DataGridViewButtonColumn();
            dc10.Text = "Delete";
            dc10.HeaderText = "";
            dc10.Name = "Delete";
            dc10.UseColumnTextForButtonValue = true;
            dc10.Width = 75;
            dataGridView1.Columns.Add(dc10);
            dataGridView1.Rows[0].Cells[0].Value = "1";
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            // With ten columns, Count - 2 is index 8, the 8(1)/8(5) picker, not the blank text
            // column at 7. Here the picker stretches to fill, and column 7 keeps the default
            // width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // These fixed widths are narrower than in the other entry grids: 70 pixels for columns
            // 1, 2, 3 and 5, and 50 for the serial.
            dataGridView1.Columns[0].Width = 0x32;
            dataGridView1.Columns[1].Width = 70;
            dataGridView1.Columns[2].Width = 70;
            dataGridView1.Columns[3].Width = 70;
            dataGridView1.Columns[5].Width = 70;
        }

        /// <summary>
        /// Uses the same rate list as SalesTaxableUS81 but has no section picker, so there are nine
        /// columns. Delete is index 8, and the blank text column 7 is the one that fills.
        /// </summary>
        public void SalesTaxableUS82(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn dc1 = new DataGridViewTextBoxColumn();
            dc1.HeaderText = "(1)";
            dataGridView1.Columns.Add(dc1);
            DataGridViewComboBoxColumn dc2 = new DataGridViewComboBoxColumn();
            dc2.HeaderText = "(2)";
            // This list matches SalesTaxableUS81 item for item, and 1.10 is added under the same
            // toolbar-text condition.
            dc2.Items.Add("0.50");
            dc2.Items.Add("1.00");
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                dc2.Items.Add("1.10");
            }
            dc2.Items.Add("2.00");
            dc2.Items.Add("3.00");
            dc2.Items.Add("4.00");
            dc2.Items.Add("5.00");
            dc2.Items.Add("8.00");
            dc2.Items.Add("10.00");
            dc2.Items.Add("12.50");
            dc2.Items.Add("20.00");
            dc2.Items.Add("21.00");
            dc2.Items.Add("23.00");
            dc2.Items.Add("24.00");
            dc2.Items.Add("25.00");
            dc2.Items.Add("26.00");
            dc2.Items.Add("27.00");
            dc2.Items.Add("28.00");
            dc2.Items.Add("29.00");
            dc2.Items.Add("30.00");
            dc2.Items.Add("31.00");
            dc2.Items.Add("33.00");
            dc2.Items.Add("34.00");
            dc2.Items.Add("50.00");
            dataGridView1.Columns.Add(dc2);

            DataGridViewTextBoxColumn dc3 = new DataGridViewTextBoxColumn();
            dc3.HeaderText = "(3a)";
            dataGridView1.Columns.Add(dc3);
            DataGridViewTextBoxColumn dc4 = new DataGridViewTextBoxColumn();
            dc4.HeaderText = "(3b)";
            dataGridView1.Columns.Add(dc4);
            DataGridViewTextBoxColumn dc5 = new DataGridViewTextBoxColumn();
            dc5.HeaderText = "(4a)";
            dataGridView1.Columns.Add(dc5);
            DataGridViewTextBoxColumn dc6 = new DataGridViewTextBoxColumn();
            dc6.HeaderText = "(4b)";
            dataGridView1.Columns.Add(dc6);
            DataGridViewTextBoxColumn dc7 = new DataGridViewTextBoxColumn();
            dc7.HeaderText = "(5)";
            dataGridView1.Columns.Add(dc7);
            DataGridViewTextBoxColumn dc8 = new DataGridViewTextBoxColumn();
            dc8.HeaderText = "";
            dataGridView1.Columns.Add(dc8);

            DataGridViewButtonColumn c9 = new DataGridViewButtonColumn();
            c9.Text = "Delete";
            c9.HeaderText = "";
            c9.Name = "Delete";
            c9.UseColumnTextForButtonValue = true;
            c9.Width = 75;
            dataGridView1.Columns.Add(c9);
            // Row 0 gets serial "1" under the same new-row condition. Columns 0 and 6 are then
            // passed as read-only, as in the other entry grids.
            dataGridView1.Rows[0].Cells[0].Value = "1";
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Uses the same fixed widths as TaxPayableSchedule2. Columns 4 and 6 keep the default
            // width, and column 7 fills the rest.
            dataGridView1.Columns[0].Width = 0x32;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[5].Width = 80;
        }
    }
}
