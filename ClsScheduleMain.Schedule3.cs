/*
 * Builds the Schedule 3 data-entry grids on a caller-supplied DataGridView. Each method clears the
 * grid's rows and columns, adds its own columns, and fills any fixed rows with serial labels and
 * particulars. It then marks rows and columns bold, read-only or aligned through the class's Grd*
 * helpers, and finally sets wrapping and widths. The two net-turnover methods also fill item a)
 * with the two amounts that ClsPrintSchCommon.ValueFromTblTableData returns through its ref
 * arguments. Every method starts by clearing the grid, so any of them can be called on a grid that
 * another one has already laid out.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
           /// <summary>
           /// Lays out the net-turnover table for ongoing works contracts in seven columns: Sr.No.,
           /// Particulars, Returns amount, Audit amount, Difference, Remarks and a hidden ID. Item
           /// a) comes filled from stored data, items b) to d) are left for the user, and e) is a
           /// read-only total.
           /// </summary>
           public void ComputationofNetTurnover96G(DataGridView dataGridView1)
        {
            // Rows are cleared before columns, and both are cleared so that no column or row from
            // an earlier layout on the same grid survives into this one.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col2);
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(col3);
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(col4);
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Difference";
            dataGridView1.Columns.Add(col);
            DataGridViewTextBoxColumn coltxt = new DataGridViewTextBoxColumn();
            coltxt.HeaderText = "Remarks";
            // Stops the user from typing more than 255 characters into a Remarks cell.
            coltxt.MaxInputLength = 255;
            dataGridView1.Columns.Add(coltxt);
            // Hidden column 6 holds a numeric key for each entry row; the code below writes it as
            // text.
            DataGridViewTextBoxColumn clmid = new DataGridViewTextBoxColumn();
            clmid.HeaderText = "ID";
            clmid.Visible = false;
            dataGridView1.Columns.Add(clmid);
            // Six rows in all: row 0 holds the column numbers, rows 1 to 4 hold items a to d, and
            // row 5 holds total e. The hard-coded row indexes below (1 and 5) depend on this
            // count.
            dataGridView1.Rows.Add(6);
            // Row 0 is taken by the column numbers, so items start at row 1. The last assignment
            // for each item uses nRow++ so that the counter moves to the next row.
            int nRow = 1;
            // Only columns 0 to 4 get a number, so the Remarks and hidden ID cells of this row
            // stay empty.
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            // Both amounts start at zero, so row a) shows "0" in both amount columns if the call
            // below leaves them unchanged.
            ClsPrintSchCommon obj = new ClsPrintSchCommon();
            double n1 = 0;
            double n2 = 0;
            // Key "5" and the table name pick this schedule's stored figures; n1 becomes the "As
            // per Returns" amount and n2 the "As per Audit" amount for item a).
            obj.ValueFromTblTableData("5", "NetTurnoverofSalesLiableSchedule3", ref n1, ref n2);


            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            // Convert.ToString formats the double with the current culture, so 1234.5 shows as
            // "1234.5" and a whole number such as 500 shows as "500" without decimals.
            dataGridView1.Rows[nRow].Cells[2].Value = Convert.ToString(n1);
            dataGridView1.Rows[nRow].Cells[3].Value = Convert.ToString(n2);
            dataGridView1.Rows[nRow++].Cells[1].Value = "Turnover of sales (excluding taxes) relating to ongoing works contracts [same as 1(g)]";
            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            // The ID matches the item's position in the list (b is 2, c is 3, d is 4). Row a),
            // which is loaded from stored data, and the total row e) are left without an ID.
            dataGridView1.Rows[nRow].Cells[6].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Turnover of sales exempted from tax";
            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow].Cells[6].Value = "3";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Deduction u/s.6 of the ‘Earlier Law’";
            dataGridView1.Rows[nRow].Cells[0].Value = "d)";
            dataGridView1.Rows[nRow].Cells[6].Value = "4";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Deduction u/s.6(A) of the ‘Earlier Law’";
            // Total row e) gets no ID and no amounts here; its cells stay empty in this method.
            dataGridView1.Rows[nRow].Cells[0].Value = "e)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Net turnover of sales liable to tax/ composition[a]-[b+c+d]";
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 5);
            // Together with the read-only columns below, this leaves only rows 2 to 4 (items b to
            // d) editable, and only in columns 2, 3 and 5. Row 1 (item a) cannot be edited because
            // its amounts come from stored data.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 5, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            // Difference (column 4) is read-only in every row, so the user never types a value
            // into it.
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);


            // Columns.Count - 1 is index 6 here, the hidden ID column, and it is the one set to
            // Fill.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // With wrapping turned on below, AllCells row sizing lets rows grow taller to fit the
            // long particulars text in column 1.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;


            // The row counter is reused as a column index; row filling is complete by this point.
            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Fixed widths are set after the loop. Particulars gets the widest column because it
            // holds the long descriptions.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;  
        }
        /// <summary>
        /// Lays out the shorter net-turnover table for ongoing leasing contracts. It uses the same
        /// seven columns as the works-contract table, with item a) loaded from stored data, item b)
        /// for the user to enter, and c) as the total.
        /// </summary>
        public void ComputationofNetTurnover96F(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col2);
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(col3);
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(col4);
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Difference";
            dataGridView1.Columns.Add(col);
            DataGridViewTextBoxColumn coltxt = new DataGridViewTextBoxColumn();
            coltxt.HeaderText = "Remarks";
            coltxt.MaxInputLength = 255;
            dataGridView1.Columns.Add(coltxt);

            DataGridViewTextBoxColumn clmid = new DataGridViewTextBoxColumn();
            clmid.HeaderText = "ID";
            clmid.Visible = false;
            dataGridView1.Columns.Add(clmid);
            // Four rows in all: row 0 is the caption, rows 1 and 2 are items a and b, and row 3
            // is total c. The bold and read-only calls below rely on index 3 being the total.
            dataGridView1.Rows.Add(4);
            int nRow = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            ClsPrintSchCommon obj = new ClsPrintSchCommon();
            double n1 = 0;
            double n2 = 0;
            // Key "6" selects the leasing figures; the works-contract table uses key "5" with the
            // same table name.
            obj.ValueFromTblTableData("6", "NetTurnoverofSalesLiableSchedule3", ref n1, ref n2);


            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[2].Value = Convert.ToString(n1);
            dataGridView1.Rows[nRow].Cells[3].Value = Convert.ToString(n2);
            dataGridView1.Rows[nRow++].Cells[1].Value = "Turnover of sales (excluding taxes) relating to ongoing leasing contracts[same as 1(h)]";

            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            // Item b) gets ID "2", its position in the list. Row a) and total row c) carry no ID.
            dataGridView1.Rows[nRow].Cells[6].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less: Turnover of sales exempted from tax.";
            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Net turnover of sales liable to tax (a-b)";
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            // Rows 0, 1 and 3 are read-only, and so are columns 0, 1 and 4. That leaves row 2
            // (item b) as the only editable row, in columns 2, 3 and 5.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // As in the works-contract table, Columns.Count - 1 is the hidden ID column at index
            // 6.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }

        /// <summary>
        /// Lays out the tax-payable grid. It has numbered header columns, a drop-down for the tax
        /// rate, six amount columns, Remarks and a Delete button column. No fixed rows are added
        /// here.
        /// </summary>
        public void TaxPayableSchedule3(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn colSrno = new DataGridViewTextBoxColumn();
            colSrno.HeaderText = "(1)";
            dataGridView1.Columns.Add(colSrno);
            // The rate column lets the user pick only from these text values. A cell value set in
            // code that is not in Items makes the grid raise its DataError event.
            DataGridViewComboBoxColumn colCBTaxRates = new DataGridViewComboBoxColumn();
            colCBTaxRates.HeaderText = "(2)";
            colCBTaxRates.Items.Add("1.00");
            // "1.10" appears in the list only when the financial-year text is exactly "2013-2014";
            // any other text, including a different format of the same year, leaves it out.
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                colCBTaxRates.Items.Add("1.10");
            }
            colCBTaxRates.Items.Add("1.50");
            colCBTaxRates.Items.Add("2.00");
            colCBTaxRates.Items.Add("3.00");
            colCBTaxRates.Items.Add("4.00");
            colCBTaxRates.Items.Add("5.00");
            colCBTaxRates.Items.Add("6.00");
            colCBTaxRates.Items.Add("8.00");
            colCBTaxRates.Items.Add("10.00");
            colCBTaxRates.Items.Add("12.50");
            colCBTaxRates.Items.Add("15.00");
            colCBTaxRates.Items.Add("21.00");
            colCBTaxRates.Items.Add("20.00");
            colCBTaxRates.Items.Add("23.00");
            colCBTaxRates.Items.Add("24.00");
            colCBTaxRates.Items.Add("25.00");
            colCBTaxRates.Items.Add("26.00");
            colCBTaxRates.Items.Add("27.00");
            colCBTaxRates.Items.Add("28.00");
            colCBTaxRates.Items.Add("29.00");
            colCBTaxRates.Items.Add("30.00");
            colCBTaxRates.Items.Add("31.00");
            colCBTaxRates.Items.Add("33.00");
            colCBTaxRates.Items.Add("34.00");
            colCBTaxRates.Items.Add("50.00");
            dataGridView1.Columns.Add(colCBTaxRates);
            DataGridViewTextBoxColumn colTO = new DataGridViewTextBoxColumn();
            colTO.HeaderText = "(3a)";
            dataGridView1.Columns.Add(colTO);
            DataGridViewTextBoxColumn colTo1 = new DataGridViewTextBoxColumn();
            colTo1.HeaderText = "(3b)";
            dataGridView1.Columns.Add(colTo1);
            DataGridViewTextBoxColumn colTO2 = new DataGridViewTextBoxColumn();
            colTO2.HeaderText = "(4a)";
            dataGridView1.Columns.Add(colTO2);
            DataGridViewTextBoxColumn colTO3 = new DataGridViewTextBoxColumn();
            colTO3.HeaderText = "(4b)";
            dataGridView1.Columns.Add(colTO3);
            DataGridViewTextBoxColumn colTax = new DataGridViewTextBoxColumn();
            colTax.HeaderText = "(5)";
            dataGridView1.Columns.Add(colTax);
            DataGridViewTextBoxColumn colRem = new DataGridViewTextBoxColumn();
            colRem.HeaderText = "Remarks";
            colRem.MaxInputLength = 255;
            dataGridView1.Columns.Add(colRem);

            // UseColumnTextForButtonValue makes every button in the column show "Delete" whatever
            // the cell's own value is. The Name lets the column be looked up as Columns["Delete"].
            DataGridViewButtonColumn colbutt = new DataGridViewButtonColumn();
            colbutt.Text = "Delete";
            colbutt.HeaderText = "Delete";
            colbutt.Name = "Delete";
            colbutt.UseColumnTextForButtonValue = true;
            colbutt.Width = 75;
            dataGridView1.Columns.Add(colbutt);

            // Column 0 holds the serial number and the user cannot edit it.
            GrdReadOnlyCol(dataGridView1, 0, true);
            // No row is added in this method, so this write needs the grid to already hold a row
            // at index 0 after Rows.Clear.
            dataGridView1.Rows[0].Cells[0].Value = "1";
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            // Column 6, headed "(5)", is right-aligned like the other amount columns but cannot be
            // edited.
            GrdReadOnlyCol(dataGridView1, 6, true);
            // Columns.Count - 2 is Remarks here, because the Delete button is the last column;
            // Remarks takes the leftover width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;


            for (int nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The serial column is 50 wide and the six amount and rate columns are 80 each. The
            // Delete column keeps the 75 set when it was created.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 80;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            dataGridView1.Columns[6].Width = 80;

        }
        #region LEDGER BASED SCHEDULE 3
        /// <summary>
        /// Lays out the purchase-turnover table for this schedule in the same seven columns as the
        /// net-turnover tables. Items a) to o) are fixed rows; c) and o) are balance rows and the
        /// rest are entry rows.
        /// </summary>
        public void TurnoverofPurchaseSchedule3(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col2);
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(col3);
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(col4);
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Difference";
            dataGridView1.Columns.Add(col);
            DataGridViewTextBoxColumn coltxt = new DataGridViewTextBoxColumn();
            coltxt.HeaderText = "Remarks";
            coltxt.MaxInputLength = 255;
            dataGridView1.Columns.Add(coltxt);
            DataGridViewTextBoxColumn clmid = new DataGridViewTextBoxColumn();
            clmid.HeaderText = "ID";
            clmid.Visible = false;
            dataGridView1.Columns.Add(clmid);
            // Sixteen rows: row 0 for the column numbers and rows 1 to 15 for items a) to o).
            dataGridView1.Rows.Add(16);
            int nRow = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";


            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            // As in the other tables, the ID equals the item's position (a is 1, d is 4, n is 14).
            // Balance rows c) and o) get no ID, which is why number 3 is skipped.
            dataGridView1.Rows[nRow].Cells[6].Value = "1";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of purchases including taxes,value of branch / consignment transfers received job work charges";
            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[6].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Turn Over of Purchases covered under Schedule I, II, IV and V";
            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            // Row 3 is the balance after b) and carries no ID.
            dataGridView1.Rows[nRow++].Cells[1].Value = "Balance Turn Over of Purchases considered under this Schedule (a-b)";
            dataGridView1.Rows[nRow].Cells[0].Value = "d)";
            dataGridView1.Rows[nRow].Cells[6].Value = "4";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Value of Goods Returned (inclusive of Sales Tax) including amount of reduction of purchase price on account of rate difference and";
            dataGridView1.Rows[nRow].Cells[0].Value = "e)";
            dataGridView1.Rows[nRow].Cells[6].Value = "5";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Imports (High seas purchases)";
            dataGridView1.Rows[nRow].Cells[0].Value = "f)";
            dataGridView1.Rows[nRow].Cells[6].Value = "6";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Imports (Direct imports)";
            dataGridView1.Rows[nRow].Cells[0].Value = "g)";
            dataGridView1.Rows[nRow].Cells[6].Value = "7";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Inter-State purchases";
            dataGridView1.Rows[nRow].Cells[0].Value = "h)";
            dataGridView1.Rows[nRow].Cells[6].Value = "8";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Inter-State branch / consignment transfers received";
            dataGridView1.Rows[nRow].Cells[0].Value = "i";
            dataGridView1.Rows[nRow].Cells[6].Value = "9";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Within the State branch / consignment transfers received";
            dataGridView1.Rows[nRow].Cells[0].Value = "j";
            dataGridView1.Rows[nRow].Cells[6].Value = "10";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from un-registered dealers (excluding purchases liable for purchase tax)";
            dataGridView1.Rows[nRow].Cells[0].Value = "k";
            dataGridView1.Rows[nRow].Cells[6].Value = "11";
            // Financial years after 2010 use the wording that adds u/s. 41; 2010 and earlier use
            // the older text. Both branches write the same row and move nRow on by one, so the
            // rows below keep their positions.
            if (clsCommon.nFyear > 2010)
            {
                dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 but not covered under section 8(1).";
            }
            else
            {
                dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Within the State purchases of taxable goods which are  fully exempted from tax u/s 8  but not Covered under section 8(1)";
            }
            dataGridView1.Rows[nRow].Cells[0].Value = "l";
            dataGridView1.Rows[nRow].Cells[6].Value = "12";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Within the State purchases of tax-free goods specified in schedule A";
            dataGridView1.Rows[nRow].Cells[0].Value = "m";
            dataGridView1.Rows[nRow].Cells[6].Value = "13";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Other allowable (Pl. Specify)";
            dataGridView1.Rows[nRow].Cells[0].Value = "n";
            dataGridView1.Rows[nRow].Cells[6].Value = "14";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less: Purchase of the taxable goods from registered dealers under MVAT Act, 2002 and which are not eligible for set-off.";
            dataGridView1.Rows[nRow].Cells[0].Value = "o";
            // Row 15 is the final balance; like row 3 it has no ID.
            dataGridView1.Rows[nRow++].Cells[1].Value = "Balance: Within the State purchases of taxable goods eligible for set-off      (c) – (d+e+f+g+h+i+ j+k+l+m+n)  ";
            ClsPrintSchCommon obj = new ClsPrintSchCommon();
            // Rows 0 (column numbers), 3 (balance c) and 15 (balance o) are read-only, and so is
            // row 13 (item m).
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdReadOnlyRow(dataGridView1, 16, true);
            GrdReadOnlyRow(dataGridView1, 13, true);
            // The bold rows are the column-number row and the two balance rows c) and o).
            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 15);
            // Serial, Particulars and Difference columns are read-only, so in the remaining rows
            // only the two amount columns and Remarks can be edited.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);


            // Columns.Count - 1 is again the hidden ID column, index 6.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;


            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // Same widths as the net-turnover tables, so the three tables that share this column
            // layout also share its sizing.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }
        #endregion
    }
}
