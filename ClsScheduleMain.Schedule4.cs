/*
 * Builds three entry grids on a DataGridView passed in by the caller, and each call first empties
 * the grid so it is rebuilt from scratch. The two tax-payable layouts share a serial column, a
 * rate combo box whose list depends on the financial year shown in the main window, numeric
 * columns, a 255-character remarks column and a Delete button column that fills the leftover
 * width. The purchase-turnover layout instead fills 19 fixed rows of lettered particulars, tags
 * most of them with a hidden ID, and marks the header and balance rows read-only and bold. Each
 * method then sets alignment, read-only flags, wrapping and widths by column index, so the order
 * in which columns are added fixes every index used afterwards.
 */
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Lays out nine columns: serial (0), rate combo (1), numeric columns (3) to (7) at indexes
        /// 2 to 6, Remarks (7) and Delete (8).
        /// </summary>
        public void TaxPayableEligibleSale(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Any rows the user entered are dropped here, so calling this on a filled grid
            // discards its data.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "(1)";
            dataGridView1.Columns.Add(col1);

            // The combo list holds formatted strings, and the leading single-space item gives a
            // blank choice. A combo cell whose value is not one of these strings makes the grid
            // raise its DataError event, so stored rates must use the same two-decimal text.
            DataGridViewComboBoxColumn col2 = new DataGridViewComboBoxColumn();
            col2.Items.Add(" ");
            col2.Items.Add("1.00");
            // Exact text match on the year shown in the main window: with "2013-2014" the list has
            // 25 items, with 1.10 between 1.00 and 1.50, while "2014-2015" or any other text gives
            // 24 items.
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                col2.Items.Add("1.10");
            }
            col2.Items.Add("1.50");
            col2.Items.Add("2.00");
            col2.Items.Add("3.00");
            col2.Items.Add("4.00");
            col2.Items.Add("5.00");
            col2.Items.Add("6.00");
            col2.Items.Add("8.00");
            col2.Items.Add("10.00");
            col2.Items.Add("12.50");
            col2.Items.Add("20.00");
            col2.Items.Add("23.00");
            col2.Items.Add("24.00");
            col2.Items.Add("25.00");
            col2.Items.Add("26.00");
            col2.Items.Add("27.00");
            col2.Items.Add("28.00");
            col2.Items.Add("29.00");
            col2.Items.Add("30.00");
            col2.Items.Add("31.00");
            col2.Items.Add("33.00");
            col2.Items.Add("34.00");
            col2.Items.Add("36.00");
            col2.HeaderText = "(2)";

            dataGridView1.Columns.Add(col2);

            DataGridViewTextBoxColumn mcol1 = new DataGridViewTextBoxColumn();
            mcol1.HeaderText = "(3)";
            dataGridView1.Columns.Add(mcol1);

            DataGridViewTextBoxColumn mcol2 = new DataGridViewTextBoxColumn();
            mcol2.HeaderText = "(4)";
            dataGridView1.Columns.Add(mcol2);

            DataGridViewTextBoxColumn mcol3 = new DataGridViewTextBoxColumn();
            mcol3.HeaderText = "(5)";
            dataGridView1.Columns.Add(mcol3);

            DataGridViewTextBoxColumn mcol4 = new DataGridViewTextBoxColumn();
            mcol4.HeaderText = "(6)";
            dataGridView1.Columns.Add(mcol4);
            
            DataGridViewTextBoxColumn mcol5 = new DataGridViewTextBoxColumn();
            mcol5.HeaderText = "(7)";
            dataGridView1.Columns.Add(mcol5);

            DataGridViewTextBoxColumn mcol6 = new DataGridViewTextBoxColumn();
            mcol6.HeaderText = "Remarks";
            // Caps remarks typed into the cell at 255 characters.
            mcol6.MaxInputLength = 255;
            dataGridView1.Columns.Add(mcol6);

            // With UseColumnTextForButtonValue every row's button shows "Delete", and the Name
            // lets event code find this column by name instead of by index.
            DataGridViewButtonColumn cdel = new DataGridViewButtonColumn();
            cdel.Text = "Delete";
            cdel.HeaderText = "Delete";
            cdel.Name = "Delete";
            cdel.UseColumnTextForButtonValue = true;
            cdel.Width = 75;
            dataGridView1.Columns.Add((DataGridViewButtonColumn)cdel);

            // No row is added in this method, so row 0 must already exist here, as the grid's
            // new-row entry does once columns are present. The serial cell gets "1", and column 0
            // is made read-only below.
            dataGridView1.Rows[0].Cells[0].Value = "1";

            // Indexes 2 to 6 are the numeric columns (3) to (7), right-aligned like amounts.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);

            // Index 6 is column (7), so the user cannot type in it and its value has to come from
            // code. Index 0 is the serial number.
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);

            // The last column is Delete. Fill sizes it from the width left over after the other
            // columns, never below 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Rows grow in height to fit all their cells, and with wrapping switched on below,
            // long remarks wrap onto more lines instead of being cut off.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // Only some indexes get a fixed width; column (5) at index 4 and Remarks at index 7
            // keep the default width.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 125;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            dataGridView1.Columns[6].Width = 80;
        }

        /// <summary>
        /// Same frame as the eligible-sale grid, but with columns (3a), (3b), 4a and 4b at indexes
        /// 2 to 5 and Difference at index 6 in place of (3) to (7).
        /// </summary>
        public void TaxPayableOthers(System.Windows.Forms.DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "(1)";
            dataGridView1.Columns.Add(col1);

            // Same rate list and year rule as the eligible-sale grid, so changes to the rates need
            // to be made in both places.
            DataGridViewComboBoxColumn col2 = new DataGridViewComboBoxColumn();
            col2.Items.Add(" ");
            col2.Items.Add("1.00");
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                col2.Items.Add("1.10");
            }
            col2.Items.Add("1.50");
            col2.Items.Add("2.00");
            col2.Items.Add("3.00");
            col2.Items.Add("4.00");
            col2.Items.Add("5.00");
            col2.Items.Add("6.00");
            col2.Items.Add("8.00");
            col2.Items.Add("10.00");
            col2.Items.Add("12.50");
            col2.Items.Add("20.00");
            col2.Items.Add("23.00");
            col2.Items.Add("24.00");
            col2.Items.Add("25.00");
            col2.Items.Add("26.00");
            col2.Items.Add("27.00");
            col2.Items.Add("28.00");
            col2.Items.Add("29.00");
            col2.Items.Add("30.00");
            col2.Items.Add("31.00");
            col2.Items.Add("33.00");
            col2.Items.Add("34.00");
            col2.Items.Add("36.00");
            col2.HeaderText = "(2)";

            dataGridView1.Columns.Add(col2);

            DataGridViewTextBoxColumn mcol1 = new DataGridViewTextBoxColumn();
            mcol1.HeaderText = "(3a)";
            dataGridView1.Columns.Add(mcol1);
            DataGridViewTextBoxColumn mcol2 = new DataGridViewTextBoxColumn();
            mcol2.HeaderText = "(3b)";
            dataGridView1.Columns.Add(mcol2);

            DataGridViewTextBoxColumn mcol3 = new DataGridViewTextBoxColumn();
            mcol3.HeaderText = "4a";
            dataGridView1.Columns.Add(mcol3);

            DataGridViewTextBoxColumn mcol4 = new DataGridViewTextBoxColumn();
            mcol4.HeaderText = "4b";
            dataGridView1.Columns.Add(mcol4);

            // Difference lands at index 6, which is the column made read-only below.
            DataGridViewTextBoxColumn mcol6 = new DataGridViewTextBoxColumn();
            mcol6.HeaderText = "Difference";
            dataGridView1.Columns.Add(mcol6);

            DataGridViewTextBoxColumn mcol7 = new DataGridViewTextBoxColumn();
            mcol7.HeaderText = "Remarks";
            mcol7.MaxInputLength = 255;
            dataGridView1.Columns.Add(mcol7);

            // The Delete column is set up exactly as in the eligible-sale grid, so code that finds
            // it by the name "Delete" works for both layouts.
            DataGridViewButtonColumn cdel = new DataGridViewButtonColumn();
            cdel.Text = "Delete";
            cdel.HeaderText = "Delete";
            cdel.Name = "Delete";
            cdel.UseColumnTextForButtonValue = true;
            cdel.Width = 75;
            dataGridView1.Columns.Add((DataGridViewButtonColumn)cdel);


            // Row 0 must already exist, as in the eligible-sale grid, because no row is added
            // here.
            dataGridView1.Rows[0].Cells[0].Value = "1";
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            // Here index 6 is Difference, so the user cannot edit the difference between the
            // paired columns.
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            // Writes the same "1" to the serial cell a second time, after the formatting calls.
            dataGridView1.Rows[0].Cells[0].Value = "1";

            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // Widths are set for indexes 0 to 5; Difference and Remarks keep the default width,
            // and Delete fills the rest.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 125;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            
        }
        /// <summary>
        /// Builds a fixed statement of purchase turnover: a numbering row, then 18 lettered
        /// particulars with amounts as per returns and as per audit, their difference and remarks.
        /// </summary>
        public void ComputationOfTurnoverofPurchaseSch4(System.Windows.Forms.DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn mcol4 = new DataGridViewTextBoxColumn();
            mcol4.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(mcol4);

            DataGridViewTextBoxColumn mcol5 = new DataGridViewTextBoxColumn();
            mcol5.HeaderText = "Particulars";
            dataGridView1.Columns.Add(mcol5);

            DataGridViewTextBoxColumn mcol6 = new DataGridViewTextBoxColumn();
            mcol6.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(mcol6);

            DataGridViewTextBoxColumn mcol7 = new DataGridViewTextBoxColumn();
            mcol7.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(mcol7);


            DataGridViewTextBoxColumn mcol3 = new DataGridViewTextBoxColumn();
            mcol3.HeaderText = "Difference";
            dataGridView1.Columns.Add(mcol3);

            DataGridViewTextBoxColumn mcol8 = new DataGridViewTextBoxColumn();
            mcol8.HeaderText = "Remarks";
            mcol8.MaxInputLength = 255;
            dataGridView1.Columns.Add(mcol8);

            // The hidden ID at index 6 carries a code for each particulars row. Rows a), b), d) to
            // n) and o(i) to o(iii) get their own row index as code, for example row 4 (d) gets
            // "4". The balance rows c) and o) get none.
            DataGridViewTextBoxColumn mcol9c = new DataGridViewTextBoxColumn();
            mcol9c.HeaderText = "ID";
            mcol9c.Visible = false;
            dataGridView1.Columns.Add(mcol9c);

            // Adds rows 0 to 18. Row 0 holds the column numbers "(1)" to "(5)" rather than data,
            // so particulars start at row 1.
            dataGridView1.Rows.Add(19);
            // Each row's label and ID are written before the statement that writes its Particulars
            // text with ro++, so that statement must stay last in each group or the values shift
            // to the next row.
            int ro = 1;

            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            //(2) Particulars,
            dataGridView1.Rows[ro].Cells[0].Value = "a)";
            dataGridView1.Rows[ro].Cells[6].Value = "1";
            dataGridView1.Rows[ro++].Cells[1].Value = "Total turnover of purchases including taxes,value of branch / consignment transfers received and job work charges";
            dataGridView1.Rows[ro].Cells[0].Value = "b)";
            dataGridView1.Rows[ro].Cells[6].Value = "2";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Turnover of purchases covered under schedule I, II, III and V";
            dataGridView1.Rows[ro].Cells[0].Value = "c)";
            // c) is the a minus b balance. It has no ID, and row 3 is marked read-only and bold
            // below.
            dataGridView1.Rows[ro++].Cells[1].Value = "Balance:- Turnover of Purchases ( a-b)";
            dataGridView1.Rows[ro].Cells[0].Value = "d)";
            dataGridView1.Rows[ro].Cells[6].Value = "4";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Value of Goods Returned (inclusive of sales tax.) including reduction of sales price on account of rate difference and discount (inclusive of tax).";
            dataGridView1.Rows[ro].Cells[0].Value = "e)";
            dataGridView1.Rows[ro].Cells[6].Value = "5";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Imports (High seas purchases)";
            dataGridView1.Rows[ro].Cells[0].Value = "f)";
            dataGridView1.Rows[ro].Cells[6].Value = "6";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Imports (Direct imports)";
            dataGridView1.Rows[ro].Cells[0].Value = "g)";
            dataGridView1.Rows[ro].Cells[6].Value = "7";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Inter-State purchases";
            dataGridView1.Rows[ro].Cells[0].Value = "h)";
            dataGridView1.Rows[ro].Cells[6].Value = "8";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Inter-State branch / consignment transfers received";
            dataGridView1.Rows[ro].Cells[0].Value = "i";
            dataGridView1.Rows[ro].Cells[6].Value = "9";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Within the State branch / consignment transfers received";
            dataGridView1.Rows[ro].Cells[0].Value = "j";
            dataGridView1.Rows[ro].Cells[6].Value = "10";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from un-registered dealers (excluding purchases liable for purchase tax)";
            dataGridView1.Rows[ro].Cells[0].Value = "k";
            dataGridView1.Rows[ro].Cells[6].Value = "11";
            // The wording of row k depends on the year number: nFyear 2010 or less gives the
            // section 41(4) text, and 2011 or more gives the u/s 8 and u/s 41 text. Both branches
            // advance ro, so rows l onward keep their indexes.
            if (!(clsCommon.nFyear > 2010))
            {
                dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Within the State purchases of taxable goods fully exempted from tax u/s 8 [other than purchases " +
                            "under section 41 (4)]";
            }
            else
            {
                dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s 41 (other than 8(1)) ";
            }
            dataGridView1.Rows[ro].Cells[0].Value = "l";
            dataGridView1.Rows[ro].Cells[6].Value = "12";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Within the State purchases of tax-free goods specified in schedule A";
            dataGridView1.Rows[ro].Cells[0].Value = "m";
            dataGridView1.Rows[ro].Cells[6].Value = "13";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less:-Other allowable deductions / reductions (Pl.Specify)";
            dataGridView1.Rows[ro].Cells[0].Value = "n";
            dataGridView1.Rows[ro].Cells[6].Value = "14";
            dataGridView1.Rows[ro++].Cells[1].Value = "Less: Within State purchases of taxable goods from registered dealers under MVAT  Act,2002 and which are not eligible for set-off. ";
            dataGridView1.Rows[ro].Cells[0].Value = "o";
            // Row 15 is the o) balance, c) minus d) through n), with no ID. It is the third row
            // marked read-only and bold below.
            dataGridView1.Rows[ro++].Cells[1].Value = "Balance: Within the State purchases of taxable goods eligible for set-off    (c) – (d+e+f+g+h+i+j+k+l+m+n) ";
            dataGridView1.Rows[ro].Cells[0].Value = "o(i)";
            dataGridView1.Rows[ro].Cells[6].Value = "16";
            // After o(iii) is written, ro is 19, one past the last row added.
            dataGridView1.Rows[ro++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers supported by tax invoices but not eligible for setoff under rule 54 ( details to be given in annexure I attached to this schedule)";
            dataGridView1.Rows[ro].Cells[0].Value = "o(ii)";
            dataGridView1.Rows[ro].Cells[6].Value = "17";
            dataGridView1.Rows[ro++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers supported by tax invoices and eligible for reduction in setoff under rule 53 ( details to be given in annexure I attached to this schedule )";
            dataGridView1.Rows[ro].Cells[0].Value = "o(iii)";
            dataGridView1.Rows[ro].Cells[6].Value = "18";
            dataGridView1.Rows[ro++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers eligible for full set-off ( details to be given in annexure I attached to this schedule )";
           
            // Rows 0, 3 and 15 are the numbering row and the two balance rows c) and o), so the
            // user cannot type into them.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            // Index 19 lies after the 19 added rows (0 to 18), so it addresses the row that
            // follows them in the grid.
            GrdReadOnlyRow(dataGridView1, 19, true);
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 15);
            
            // Sr.No., Particulars and Difference are read-only, so only the two amount columns and
            // Remarks accept typing.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
           
            // Columns 2 to 4 hold rupee amounts and are right-aligned.
            GrdAlignmentCol(dataGridView1,2,DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            // Index 0 with centre alignment, applied through GrdAlignment rather than the column
            // helper used above.
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            // In this grid the last column is the hidden ID column, not a Delete column as in the
            // two grids above.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // Particulars gets a wide column because its long texts wrap within it, and Remarks at
            // index 5 gets 100 pixels.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }

    }
}
