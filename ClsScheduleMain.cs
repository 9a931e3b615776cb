/*
 * Builds and styles the editable DataGridView tables used for tax schedule entry, and holds small
 * helpers that set alignment, read-only state, bold fonts and a merged header caption. Each layout
 * method (TDSDetail, TDSDetailNewForAnnD, RAODetail, ECRepayment, salessupported, AnnexureCSch1)
 * clears the grid's rows and columns, adds its columns in a fixed order ending with a "Delete"
 * button column, and then styles them by position through the Grd* helpers. Because columns are
 * addressed by index, adding, removing or reordering a column means updating every index used
 * after it in the same method. The two TDS layouts also fill a lookup column from the database
 * before the remaining columns are added.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data;


using System.ComponentModel;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Paints one caption over the area covered by two cells, so a caller drawing in a Paint
        /// handler can make two headers look merged. It starts from the first cell's visible
        /// rectangle and widens it by the second cell's width; the second cell's position is
        /// ignored, so the two cells are expected to sit side by side with the first on the left.
        /// Since it only draws on e.Graphics, the caption lasts until the next repaint and must be
        /// drawn again on every Paint.
        /// </summary>
        public void mergecol(DataGridView dataGridView1, PaintEventArgs e, int vFRow, int vFCol, int vSRow, int vSCol, string vStr)
        {
            // With cutOverflow true only the visible part of each cell is returned, so a cell
            // scrolled out of view gives an empty rectangle; a row index of -1 addresses the
            // column header cells.
            Rectangle r1 = dataGridView1.GetCellDisplayRectangle(vFCol, vFRow, true);
            Rectangle r2 = dataGridView1.GetCellDisplayRectangle(vSCol, vSRow, true);
            // Inset by 1 and 2 pixels and shrink, so the grid lines around the cells stay visible.
            // Example: r1 = (10, 0, 80, 22) and r2 width 60 give (11, 2, 138, 16).
            r1.X += 1;
            r1.Y += 2;
            r1.Width += r2.Width - 2;
            r1.Height = r1.Height - 6;

            // The inset area is first filled with the header background colour to hide the
            // captions already drawn in the two cells.
            using (Brush gridBrush = new SolidBrush(dataGridView1.ColumnHeadersDefaultCellStyle.BackColor))
            {
                e.Graphics.FillRectangle(gridBrush, r1);
            }
            using (Brush gridBrush = new SolidBrush(dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor))
            {
                StringFormat strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Alignment = StringAlignment.Center;
                // The text is centred both ways inside the merged rectangle, using the header font
                // and fore colour.
                e.Graphics.DrawString(vStr, dataGridView1.ColumnHeadersDefaultCellStyle.Font, gridBrush, r1, strFormat);
            }

        }

        /// <summary>
        /// Sets the default alignment of every cell in column vCol; a row or cell style that sets
        /// its own alignment still takes precedence.
        /// </summary>
        public void GrdAlignmentCol(DataGridView dataGridView1, int vCol, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Row-level default alignment, which outranks the column default set by GrdAlignmentCol
        /// for the cells of that row.
        /// </summary>
        public void GrdAlignment(DataGridView dataGridView1, int vRow, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Rows[vRow].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Locks or unlocks a whole column and shows the state by colour: beige when read-only,
        /// white when editable. The layout methods use this to lock the serial-number column and
        /// other columns the user should not type into.
        /// </summary>
        public void GrdReadOnlyCol(DataGridView dataGridView1, int vCol, bool vFlag)
        {
            if (vFlag == false)
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.White;
            else
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.Beige;

            // The colour is set before the flag, but both steps are needed: ReadOnly alone gives
            // no visual cue.
            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// Same colour-and-lock rule as GrdReadOnlyCol, applied to one row; the row's default style
        /// outranks the column's, so a row unlocked here shows white even inside a beige column.
        /// </summary>
        public void GrdReadOnlyRow(DataGridView dataGridView1, int vRow, bool vFlag)
        {
            if (vFlag == false)
                dataGridView1.Rows[vRow].DefaultCellStyle.BackColor = Color.White;
            else
                dataGridView1.Rows[vRow].DefaultCellStyle.BackColor = Color.Beige;

            dataGridView1.Rows[vRow].ReadOnly = vFlag;
        }

        /// <summary>
        /// Per-cell version; the cell's own Style outranks both row and column defaults, so this
        /// can single out one cell in a locked or unlocked row or column.
        /// </summary>
        public void GrdReadOnlyCell(DataGridView dataGridView1, int vRow, int vCol, bool vFlag)
        {
            if (vFlag == false)
                dataGridView1.Rows[vRow].Cells[vCol].Style.BackColor = Color.White;
            else
                dataGridView1.Rows[vRow].Cells[vCol].Style.BackColor = Color.Beige;

            dataGridView1.Rows[vRow].Cells[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// Makes every cell in row vRow bold by giving each cell its own Style.Font, so the setting
        /// stays with those cells rather than with the row's default style.
        /// </summary>
        public void GrdFontBold(DataGridView dataGridView1, int vRow)
        {
            Font fB;
            // A new 8-point bold Verdana font is created on each call and shared by all cells of
            // the row.
            fB = new Font("Verdana", 8F, FontStyle.Bold);
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // The DataGridView indexer takes the column first and the row second.
                dataGridView1[i, vRow].Style.Font = fB;
            }
        }

        /// <summary>
        /// Single-cell overload: bolds only the cell at (vRow, vCol), with the same font settings
        /// as the row version.
        /// </summary>
        public void GrdFontBold(DataGridView dataGridView1, int vRow,int vCol)
        {
            Font fB;
            fB = new Font("Verdana", 8F, FontStyle.Bold);
            dataGridView1[vCol, vRow].Style.Font = fB;
        }

        /// <summary>
        /// Lays out the TDS grid: Sr.No., dealer lookup, TIN, turnover, tax deducted, amount paid,
        /// date, interest and Delete, which gives indexes 0 to 8 when the lookup adds one column.
        /// Rows and columns are cleared first, so any existing data in the grid is discarded.
        /// </summary>
        public void TDSDetail(DataGridView dataGridView1)
        {
            clsDBConnection dbOBJ = new clsDBConnection();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataTable dt = new DataTable();

            DataGridViewTextBoxColumn txtSno = new DataGridViewTextBoxColumn();
            txtSno.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtSno);

            // Reads the contractor names and ids for the current clsCommon.vCodeNo; the result is
            // passed with "Name" and "nId" as the fields for the dealer column.
            dt = dbOBJ.Execute("Select MAS.cContName  as `Name` ,MAS.nId as `nId` from tblContractorMaster as MAS  where nCodeNo=" + clsCommon.vCodeNo + " ", "tblContractorMaster");
            // Every index used below counts on this call adding exactly one column at index 1, so
            // that TIN lands at 2 and the amounts at 3 to 5.
            clsCommon.AddColumnCombo(dataGridView1, "Name of the dealer", dt, "Name", "nId");

            DataGridViewTextBoxColumn txtTin = new DataGridViewTextBoxColumn();
            txtTin.HeaderText = "TIN No (If Any)";
            dataGridView1.Columns.Add(txtTin);

            DataGridViewTextBoxColumn txtTurnover = new DataGridViewTextBoxColumn();
            txtTurnover.HeaderText = "Turnover on which TDS made";
            dataGridView1.Columns.Add(txtTurnover);

            DataGridViewTextBoxColumn txtTDS = new DataGridViewTextBoxColumn();
            txtTDS.HeaderText = "Amount of tax deducted (Rs.)";
            dataGridView1.Columns.Add(txtTDS);

            DataGridViewTextBoxColumn txtPaid = new DataGridViewTextBoxColumn();
            txtPaid.HeaderText = "Amount Paid (Rs.)";
            dataGridView1.Columns.Add(txtPaid);

            DataGridViewTextBoxColumn txtDate = new DataGridViewTextBoxColumn();
            txtDate.HeaderText = "Date of Payment";
            dataGridView1.Columns.Add(txtDate);

            DataGridViewTextBoxColumn txtQuantumInt = new DataGridViewTextBoxColumn();
            txtQuantumInt.HeaderText = "Quantum of Interest u/s 30, if Applicable";
            dataGridView1.Columns.Add(txtQuantumInt);

            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            // UseColumnTextForButtonValue makes every row's button show "Delete" without storing a
            // value in the cell; the column Name "Delete" lets callers find it by name instead of
            // index.
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            // Locks column 0 (Sr.No.); the numeric columns 3, 4, 5 and 7 (turnover, tax, paid,
            // interest) are right-aligned, while column 6, the date, keeps the default alignment.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 7, DataGridViewContentAlignment.MiddleRight);
            // AllCells row sizing together with wrap mode lets rows grow in height to show wrapped
            // text.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 125;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[6].Width = 75;
            // Locks column 2, the TIN column, so it shows beige and cannot be typed into.
            GrdReadOnlyCol(dataGridView1, 2, true);
            dataGridView1.Columns[3].MinimumWidth = 100;
            // Fill mode makes the turnover column take the remaining width, never narrower than
            // 100 pixels, so its fixed width is replaced by fill sizing.
            dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Same layout as TDSDetail with an extra "Amount of Tax to be deducted" column inserted at
        /// index 6, which moves Date to 7, Interest to 8 and Delete to 9.
        /// </summary>
        public void TDSDetailNewForAnnD(DataGridView dataGridView1)
        {
            clsDBConnection dbOBJ = new clsDBConnection();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataTable dt = new DataTable();

            DataGridViewTextBoxColumn txtSno = new DataGridViewTextBoxColumn();
            txtSno.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtSno);

            dt = dbOBJ.Execute("Select MAS.cContName  as `Name` ,MAS.nId as `nId` from tblContractorMaster as MAS  where nCodeNo=" + clsCommon.vCodeNo + " ", "tblContractorMaster");
            // As in TDSDetail, the indexes below assume this adds a single column at index 1.
            clsCommon.AddColumnCombo(dataGridView1, "Name of the dealer", dt, "Name", "nId");

            DataGridViewTextBoxColumn txtTin = new DataGridViewTextBoxColumn();
            txtTin.HeaderText = "TIN No (If Any)";
            dataGridView1.Columns.Add(txtTin);

            DataGridViewTextBoxColumn txtTurnover = new DataGridViewTextBoxColumn();
            txtTurnover.HeaderText = "Turnover on which TDS made";
            dataGridView1.Columns.Add(txtTurnover);

            DataGridViewTextBoxColumn txtTDS = new DataGridViewTextBoxColumn();
            txtTDS.HeaderText = "Amount of tax deducted (Rs.)";
            dataGridView1.Columns.Add(txtTDS);

            DataGridViewTextBoxColumn txtPaid = new DataGridViewTextBoxColumn();
            txtPaid.HeaderText = "Amount Paid (Rs.)";
            dataGridView1.Columns.Add(txtPaid);

            DataGridViewTextBoxColumn txtAmtTds = new DataGridViewTextBoxColumn();
            txtAmtTds.HeaderText = "Amount of Tax to be deducted";
            dataGridView1.Columns.Add(txtAmtTds);

            DataGridViewTextBoxColumn txtDate = new DataGridViewTextBoxColumn();
            txtDate.HeaderText = "Date of Payment";
            dataGridView1.Columns.Add(txtDate);

            DataGridViewTextBoxColumn txtQuantumInt = new DataGridViewTextBoxColumn();
            txtQuantumInt.HeaderText = "Quantum of Interest u/s 30, if Applicable";
            dataGridView1.Columns.Add(txtQuantumInt);

            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            // Index 8 is the interest column here; the new column 6 is not right-aligned by this
            // method.
            GrdAlignmentCol(dataGridView1, 8, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 125;
            dataGridView1.Columns[2].Width = 100;
            // Column 6 (tax to be deducted) gets 100 pixels and column 7 (date) gets the 75 that
            // TDSDetail gives its date column.
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 75;
            GrdReadOnlyCol(dataGridView1, 2, true);
            dataGridView1.Columns[3].MinimumWidth = 100;
            dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        /// <summary>
        /// Lays out the RAO grid with five columns: Sr. No., RAO No., amount adjusted, date of RAO
        /// and Delete, at indexes 0 to 4.
        /// </summary>
        public void RAODetail(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtSrno = new DataGridViewTextBoxColumn();
            txtSrno.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtSrno);
            DataGridViewTextBoxColumn txtRAONo = new DataGridViewTextBoxColumn();
            txtRAONo.HeaderText = "RAO No.";
            // MaxInputLength caps typing in the RAO number cells at 10 characters.
            txtRAONo.MaxInputLength = 10;
            dataGridView1.Columns.Add(txtRAONo);

            DataGridViewTextBoxColumn txtAmt = new DataGridViewTextBoxColumn();
            txtAmt.HeaderText = "Amount Adjusted (Rs.)";
            dataGridView1.Columns.Add(txtAmt);

            DataGridViewTextBoxColumn txtDateRAO = new DataGridViewTextBoxColumn();
            txtDateRAO.HeaderText = "Date of RAO";
            dataGridView1.Columns.Add(txtDateRAO);

            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            GrdReadOnlyCol(dataGridView1, 0, true);
            // Only column 2, the amount, is right-aligned.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Columns 1 to 3 get a 200-pixel width, but column 1 is switched to Fill below, so
            // only columns 2 and 3 keep their fixed width.
            dataGridView1.Columns[1].Width = 200;
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[2].Width = 200;
            dataGridView1.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[3].Width = 200;
            dataGridView1.Columns[1].MinimumWidth = 100;
            // The RAO number column takes the remaining width, at least 100 pixels.
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out the repayment grid with seven columns: Sr. No., amount due, amount paid,
        /// payment date, bank, branch and Delete, at indexes 0 to 6.
        /// </summary>
        public void ECRepayment(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtSrno = new DataGridViewTextBoxColumn();
            txtSrno.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtSrno);

            DataGridViewTextBoxColumn txtEC = new DataGridViewTextBoxColumn();
            txtEC.HeaderText = "Amount due for Re-Payment";
            dataGridView1.Columns.Add(txtEC);

            DataGridViewTextBoxColumn txtAmt = new DataGridViewTextBoxColumn();
            txtAmt.HeaderText = "Amount Paid (Rs.)";
            dataGridView1.Columns.Add(txtAmt);

            DataGridViewTextBoxColumn txtDate = new DataGridViewTextBoxColumn();
            txtDate.HeaderText = "Payment Date";
            dataGridView1.Columns.Add(txtDate);

            DataGridViewTextBoxColumn txtBankName = new DataGridViewTextBoxColumn();
            txtBankName.HeaderText = "Name of the Bank";
            dataGridView1.Columns.Add(txtBankName);

            DataGridViewTextBoxColumn txtBranch = new DataGridViewTextBoxColumn();
            txtBranch.HeaderText = "Branch Name";
            dataGridView1.Columns.Add(txtBranch);

            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            GrdReadOnlyCol(dataGridView1, 0, true);
            // Both amount columns, 1 and 2, are right-aligned.
            GrdAlignmentCol(dataGridView1, 1, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[4].Width = 100;
            // Count - 2 is the column just before Delete; with seven columns that is index 5, the
            // branch name, which fills the remaining width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Lays out the declaration-supported sales grid with twelve columns: Sr. No. (0), dealer
        /// name (1), CST TIN (2), invoice number (3), invoice date (4), net taxable (5), tax amount
        /// (6), tax rate (7), amount of tax (8), differential liability (9), form type (10) and
        /// Delete (11). The header text, not the variable name, tells what each column holds.
        /// </summary>
        public void salessupported(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtSrno = new DataGridViewTextBoxColumn();
            txtSrno.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtSrno);
            DataGridViewTextBoxColumn txtTName = new DataGridViewTextBoxColumn();
            txtTName.HeaderText = "Name of the Dealer Who has issued Declaration or Certificates";
            dataGridView1.Columns.Add(txtTName);

            DataGridViewTextBoxColumn txtTIN = new DataGridViewTextBoxColumn();
            txtTIN.HeaderText = "CST Tin if Applicable";
            // Typing in the TIN cells is capped at 12 characters.
            txtTIN.MaxInputLength = 12;
            dataGridView1.Columns.Add(txtTIN);

            DataGridViewTextBoxColumn txtDocNo = new DataGridViewTextBoxColumn();
            txtDocNo.HeaderText = "Invoice No.";
            dataGridView1.Columns.Add(txtDocNo);

            DataGridViewTextBoxColumn txtSubject = new DataGridViewTextBoxColumn();
            txtSubject.HeaderText = "Invoice Date";
            dataGridView1.Columns.Add(txtSubject);

            DataGridViewTextBoxColumn txtTotalSale = new DataGridViewTextBoxColumn();
            txtTotalSale.HeaderText = "Net Amount Taxable(Rs.)";
            dataGridView1.Columns.Add(txtTotalSale);

            DataGridViewTextBoxColumn txtNetTaxable = new DataGridViewTextBoxColumn();
            txtNetTaxable.HeaderText = "Tax Amount(Rs.)";
            dataGridView1.Columns.Add(txtNetTaxable);

            DataGridViewTextBoxColumn txtTaxRate = new DataGridViewTextBoxColumn();
            txtTaxRate.HeaderText = "Tax Rate";
            dataGridView1.Columns.Add(txtTaxRate);

            DataGridViewTextBoxColumn txtTaxAmt = new DataGridViewTextBoxColumn();
            txtTaxAmt.HeaderText = "Amount of Tax";
            dataGridView1.Columns.Add(txtTaxAmt);

            DataGridViewTextBoxColumn txtDiff = new DataGridViewTextBoxColumn();
            txtDiff.HeaderText = "Differential Tax Liability Under the CST Act";
            dataGridView1.Columns.Add(txtDiff);

            // The form column is a drop-down limited to the eight form names added below, so a
            // cell can only hold one of them or stay empty.
            DataGridViewComboBoxColumn txtCForm = new DataGridViewComboBoxColumn();
            txtCForm.HeaderText = "Declaration Form Applicable * ";
            txtCForm.Items.Add("C-FORM");
            txtCForm.Items.Add("D-FORM");
            txtCForm.Items.Add("E I-FORM");
            txtCForm.Items.Add("E II-FORM");
            txtCForm.Items.Add("F-FORM");
            txtCForm.Items.Add("H-FORM");
            txtCForm.Items.Add("I-FORM");
            txtCForm.Items.Add("J-FORM");

            dataGridView1.Columns.Add(txtCForm);

            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            GrdReadOnlyCol(dataGridView1, 0, true);
            // Column 3, the invoice number, is the only one right-aligned here.
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[4].Width = 100;
            dataGridView1.Columns[5].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[5].Width = 100;
            dataGridView1.Columns[6].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[7].Width = 100;
            // With twelve columns, Count - 2 is index 10, the form drop-down, which fills the
            // remaining width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Columns 8 (amount of tax) and 9 (differential liability) are locked and shown beige,
            // so users cannot type into them.
            GrdReadOnlyCol(dataGridView1, 8, true);
            GrdReadOnlyCol(dataGridView1, 9, true);
        }


        /// <summary>
        /// Lays out the employer TDS certificate grid with seven columns: Sr. No., employer name,
        /// address, TIN, certificate date, TDS amount and Delete, at indexes 0 to 6.
        /// </summary>
        public void AnnexureCSch1(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtSrno = new DataGridViewTextBoxColumn();
            txtSrno.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtSrno);
            DataGridViewTextBoxColumn txtDName = new DataGridViewTextBoxColumn();
            txtDName.HeaderText = "Name of the employer deducting the tax";
            // Name and address are capped at 255 characters, TIN at 12, the certificate date at 10
            // and the TDS amount at 14.
            txtDName.MaxInputLength = 255;
            dataGridView1.Columns.Add(txtDName);

            DataGridViewTextBoxColumn txtAddress = new DataGridViewTextBoxColumn();
            txtAddress.HeaderText = "Address";
            txtAddress.MaxInputLength = 255;
            dataGridView1.Columns.Add(txtAddress);

            DataGridViewTextBoxColumn txtTIN = new DataGridViewTextBoxColumn();
            txtTIN.HeaderText = "TIN No. of the employer, if any";
            txtTIN.MaxInputLength = 12;
            dataGridView1.Columns.Add(txtTIN);

            DataGridViewTextBoxColumn txtDatecertificate = new DataGridViewTextBoxColumn();
            txtDatecertificate.HeaderText = "Date of certificate";
            txtDatecertificate.MaxInputLength = 10;
            dataGridView1.Columns.Add(txtDatecertificate);

            DataGridViewTextBoxColumn txtAMTDS = new DataGridViewTextBoxColumn();
            txtAMTDS.HeaderText = "Amount of TDS as per certificate*";
            txtAMTDS.MaxInputLength = 14;
            dataGridView1.Columns.Add(txtAMTDS);



            DataGridViewButtonColumn btnDelete = new DataGridViewButtonColumn();
            btnDelete.Text = "Delete";
            btnDelete.HeaderText = "Delete";
            btnDelete.Name = "Delete";
            btnDelete.UseColumnTextForButtonValue = true;
            btnDelete.Width = 75;
            dataGridView1.Columns.Add(btnDelete);

            GrdReadOnlyCol(dataGridView1, 0, true);
            // Column 3, the TIN, is right-aligned.
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[5].Width = 120;
            dataGridView1.Columns[6].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Index 6 is the Delete button, so this 100-pixel width replaces the 75 given when the
            // button column was created.
            dataGridView1.Columns[6].Width = 100;
            // With seven columns Count - 2 is index 5, the TDS amount, which fills the remaining
            // width with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
