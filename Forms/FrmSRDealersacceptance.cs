/*
 * Shows and saves the dealer's acceptance of eight fixed audit recommendations, a free-text reason
 * for non acceptance, and two challan rows for VAT and CST, for the client and year held in
 * clsCommon.vCodeNo and clsCommon.nFyear. On load, both grids are first built with fixed rows and
 * hidden key columns. FillDetail then fills them from tblAuditSpecify, tblOtherSRDA and
 * tblSection61, by hidden Id or by row position. While the user edits, the amount columns get a
 * key filter, and every finished edit sets a hidden flag on its row. Save writes back only the
 * flagged recommendation rows, then always rewrites the reason and both challan rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValraNex.Forms
{
    public class FrmSRDealersacceptance : Form
    {
        /// <summary>
        /// Recommendation grid with seven columns; load, save and the key filter all reach its
        /// cells by column index (3 and 4 for amounts, 5 for Id, 6 for EditId), so inserting a
        /// column shifts every one of those references.
        /// </summary>
        private DataGridView GRDSRDA;
        private Label label1;
        private Label label2;
        private GroupBox GRPDA;
        private Button CmdClose;
        /// <summary>
        /// Holds the reason for non acceptance; its Text is saved as one row of tblOtherSRDA and
        /// filled back from that table on load.
        /// </summary>
        private KDKText TxtReason;
        private Button CmdSave;
        /// <summary>
        /// Challan grid; column 0 holds the ACT label and columns 1 to 5 hold the values stored in
        /// tblSection61.
        /// </summary>
        private DataGridView grdsec61;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose(); the base
        /// Form then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, all of them inside GRPDA, and wires the grid, button and
        /// Load events that drive the rest of the form. The grids and reason box stretch with the
        /// form width through their anchors, while the buttons stay at the bottom right. The window
        /// has no control box and no minimize or maximize buttons, so Exit is the on-screen way to
        /// close it.
        /// </summary>
        private void InitializeComponent()
        {
            GRDSRDA = new DataGridView();
            label1 = new Label();
            label2 = new Label();
            GRPDA = new GroupBox();
            grdsec61 = new DataGridView();
            CmdClose = new Button();
            CmdSave = new Button();
            TxtReason = new KDKText();
            ((System.ComponentModel.ISupportInitialize)GRDSRDA).BeginInit();
            GRPDA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdsec61).BeginInit();
            this.SuspendLayout();
            // 
            // GRDSRDA
            // 
            GRDSRDA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GRDSRDA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GRDSRDA.Location = new Point(18, 39);
            GRDSRDA.Name = "GRDSRDA";
            GRDSRDA.Size = new Size(881, 228);
            GRDSRDA.TabIndex = 0;
            GRDSRDA.CellEndEdit += new DataGridViewCellEventHandler(GRDSRDA_CellEndEdit);
            GRDSRDA.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GRDSRDA_EditingControlShowing);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label1.Location = new Point(15, 17);
            label1.Name = "label1";
            label1.Size = new Size(377, 13);
            label1.TabIndex = 1;
            label1.Text = "Acceptance of Auditors Recommendations by the Dealer:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label2.Location = new Point(15, 288);
            label2.Name = "label2";
            label2.Size = new Size(200, 13);
            label2.TabIndex = 2;
            label2.Text = "Reasons for Non Acceptance :";
            // 
            // GRPDA
            // 
            GRPDA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GRPDA.Controls.Add(grdsec61);
            GRPDA.Controls.Add(CmdClose);
            GRPDA.Controls.Add(CmdSave);
            GRPDA.Controls.Add(TxtReason);
            GRPDA.Controls.Add(label1);
            GRPDA.Controls.Add(label2);
            GRPDA.Controls.Add(GRDSRDA);
            GRPDA.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GRPDA.Location = new Point(12, 12);
            GRPDA.Name = "GRPDA";
            GRPDA.Size = new Size(907, 470);
            GRPDA.TabIndex = 3;
            GRPDA.TabStop = false;
            GRPDA.Text = "Dealers Acceptance";
            // 
            // grdsec61
            // 
            grdsec61.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grdsec61.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdsec61.Location = new Point(18, 349);
            grdsec61.Name = "grdsec61";
            grdsec61.Size = new Size(883, 84);
            grdsec61.TabIndex = 6;
            // 
            // CmdClose
            // 
            CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdClose.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CmdClose.Location = new Point(838, 440);
            CmdClose.Name = "CmdClose";
            CmdClose.Size = new Size(63, 23);
            CmdClose.TabIndex = 4;
            CmdClose.Text = "Exit";
            CmdClose.UseVisualStyleBackColor = true;
            CmdClose.Click += new EventHandler(CmdClose_Click);
            // 
            // CmdSave
            // 
            CmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CmdSave.Location = new Point(763, 440);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new Size(65, 23);
            CmdSave.TabIndex = 5;
            CmdSave.Text = "&Save";
            CmdSave.UseVisualStyleBackColor = true;
            CmdSave.Click += new EventHandler(CmdSave_Click);
            // 
            // TxtReason
            // 
            TxtReason.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TxtReason.LimitMax = 9.9999999999999e+13;
            TxtReason.LimitMin = -9.9999999999999e+13;
            TxtReason.Location = new Point(18, 304);
            TxtReason.MaxLength = 255;
            TxtReason.Name = "TxtReason";
            TxtReason.ReadOnly = false;
            TxtReason.Size = new Size(877, 39);
            TxtReason.TabIndex = 3;
            TxtReason.TextType = enTextType.typText;
            TxtReason.TextValue = "";
            // 
            // FrmSRDealersacceptance
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(931, 495);
            ControlBox = false;
            this.Controls.Add(GRPDA);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "FrmSRDealersacceptance";
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dealers Acceptance";
            Load += new EventHandler(FrmSRDealersacceptance_Load);
            ((System.ComponentModel.ISupportInitialize)GRDSRDA).EndInit();
            GRPDA.ResumeLayout(false);
            GRPDA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdsec61).EndInit();
            this.ResumeLayout(false);
        }

        public FrmSRDealersacceptance()
        {
            InitializeComponent();
        }

        private void CmdClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void FrmSRDealersacceptance_Load(object sender, System.EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // The fixed rows must exist before FillDetail, which writes into them by row index.
            FillAnnexureG(GRDSRDA);
            // The challan grid likewise needs its two rows before FillDetail writes into indexes 0
            // and 1.
            FillSection61(grdsec61);
            FillDetail();
        }

        /// <summary>
        /// Rebuilds the challan grid from nothing. Rows and columns are cleared first, so a second
        /// call does not add a second set of columns. It then adds six text columns and the two
        /// labelled rows.
        /// </summary>
        public void FillSection61(DataGridView grdsec61)
        {
            grdsec61.RowHeadersVisible = true;
            ClsPart1 objJavaScript = new ClsPart1();
            grdsec61.ColumnHeadersVisible = true;
            grdsec61.Rows.Clear();
            grdsec61.Columns.Clear();
            grdsec61.ReadOnly = false;
            // With no new-row placeholder, Rows.Count stays at exactly 2, which is what bounds the
            // challan loop in FillDetail.
            grdsec61.AllowUserToAddRows = false;
            grdsec61.AllowUserToDeleteRows = false;
            grdsec61.AllowUserToOrderColumns = true;
            grdsec61.SelectionMode = DataGridViewSelectionMode.CellSelect;

            clsCommon.AddColumnText(grdsec61, "ACT");
            clsCommon.AddColumnText(grdsec61, "Chalan CIN No");
            clsCommon.AddColumnText(grdsec61, "Amount(Rs)");
            clsCommon.AddColumnText(grdsec61, "Payment date");
            clsCommon.AddColumnText(grdsec61, "Name of the Bank");
            clsCommon.AddColumnText(grdsec61, "Branch Name");

            clsCommon.SetFontBold(grdsec61, DataGridViewContentAlignment.MiddleCenter);
            clsCommon.SetNonSort(grdsec61);
            objJavaScript.GrdReadOnlyCol(grdsec61, 0, true);

            // Widths are fractions of the grid width and Convert.ToInt16 rounds. At 881 pixels,
            // 0.06 gives 52.86, so 53, and 0.40 gives 352.4, so 352.
            grdsec61.Columns[0].Width = Convert.ToInt16(0.06 * grdsec61.Width);
            grdsec61.Columns[1].Width = Convert.ToInt16(0.40 * grdsec61.Width);
            grdsec61.Columns[2].Width = Convert.ToInt16(0.20 * grdsec61.Width);
            grdsec61.Columns[3].Width = Convert.ToInt16(0.20 * grdsec61.Width);
            grdsec61.Columns[4].Width = Convert.ToInt16(0.20 * grdsec61.Width);
            grdsec61.Columns[5].Width = Convert.ToInt16(0.40 * grdsec61.Width);

            int Row = 0;
            // Exactly two rows, VAT then CST; save and load both rely on this order.
            grdsec61.Rows.Add(2);
            grdsec61.Rows[Row++].Cells[0].Value = "VAT";
            grdsec61.Rows[Row++].Cells[0].Value = "CST";

            clsCommon.GridAlignmentCol(grdsec61, 0, DataGridViewContentAlignment.MiddleCenter);
            clsCommon.GridAlignmentCol(grdsec61, 1, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(grdsec61, 2, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(grdsec61, 3, DataGridViewContentAlignment.MiddleRight);
            clsCommon.GridAlignmentCol(grdsec61, 4, DataGridViewContentAlignment.MiddleRight);

            // The amount column takes up the remaining width but never shrinks below 100 pixels.
            grdsec61.Columns[2].MinimumWidth = 100;
            grdsec61.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Rebuilds the recommendation grid the same way, clearing rows and columns first, then
        /// adds seven columns and the eight fixed rows. Unlike the challan grid it allows added
        /// rows, so one empty placeholder row follows the eight.
        /// </summary>
        public void FillAnnexureG(DataGridView GRDSRDA)
        {
             // The combo choices are given as one string separated by '|'.
             string StrCombo = "Accepted|Not Accepted|Partly Accepted";
            
            GRDSRDA.RowHeadersVisible = false;
            ClsPart1 objJavaScript = new ClsPart1();
            GRDSRDA.ColumnHeadersVisible = true;
            GRDSRDA.Rows.Clear();
            GRDSRDA.Columns.Clear();
            GRDSRDA.ReadOnly = false;
            GRDSRDA.AllowUserToAddRows = true;
            GRDSRDA.AllowUserToDeleteRows = true;
            GRDSRDA.AllowUserToOrderColumns = true;
            GRDSRDA.SelectionMode = DataGridViewSelectionMode.CellSelect;

            clsCommon.AddColumnText(GRDSRDA, "Sr.No");
            clsCommon.AddColumnText(GRDSRDA, "Particulars");
            clsCommon.AddColumnCombo(GRDSRDA, "Dealers Acceptance", StrCombo);
            clsCommon.AddColumnText(GRDSRDA, "Accepted Amount Vat(Rs.)");
            clsCommon.AddColumnText(GRDSRDA, "Accepted Amount CST(Rs.)");
            clsCommon.AddColumnText(GRDSRDA, "Id");
            clsCommon.AddColumnText(GRDSRDA, "EditId");

            clsCommon.SetFontBold(GRDSRDA, DataGridViewContentAlignment.MiddleCenter);
            clsCommon.SetNonSort(GRDSRDA);

            objJavaScript.GrdReadOnlyCol(GRDSRDA, 0, true);
            objJavaScript.GrdReadOnlyCol(GRDSRDA, 1, true);

            GRDSRDA.Columns[0].Width = Convert.ToInt16(0.06 * GRDSRDA.Width);
            GRDSRDA.Columns[1].Width = Convert.ToInt16(0.40 * GRDSRDA.Width);
            // The acceptance combo, Id and EditId columns are hidden but still carry the values
            // that load and save use.
            GRDSRDA.Columns[2].Visible = false;
            GRDSRDA.Columns[3].Width = Convert.ToInt16(0.20 * GRDSRDA.Width);
            GRDSRDA.Columns[4].Width = Convert.ToInt16(0.20 * GRDSRDA.Width);
            GRDSRDA.Columns[5].Visible = false;
            GRDSRDA.Columns[6].Visible = false;


            int Row = 0;
            // Eight fixed recommendation rows. Sr.No and the hidden Id get the same number, from 1
            // to 8.
            GRDSRDA.Rows.Add(8);
            GRDSRDA.Rows[Row].Cells[0].Value = "1";
            GRDSRDA.Rows[Row].Cells[5].Value = "1";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Pay Additional Tax Liability of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "2";
            GRDSRDA.Rows[Row].Cells[5].Value = "2";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Pay Back Excess Refund Received of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "3";
            GRDSRDA.Rows[Row].Cells[5].Value = "3";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Claim Additional Refund of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "4";
            GRDSRDA.Rows[Row].Cells[5].Value = "4";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Reduce the Claim of Refund  of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "5";
            GRDSRDA.Rows[Row].Cells[5].Value = "5";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Reduce tax liability of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "6";
            GRDSRDA.Rows[Row].Cells[5].Value = "6";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Revise Closing Balance of CQB of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "7";
            GRDSRDA.Rows[Row].Cells[5].Value = "7";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Pay Interest Under-Section 30(2) of Rs.";
            GRDSRDA.Rows[Row].Cells[0].Value = "8";
            GRDSRDA.Rows[Row].Cells[5].Value = "8";
            GRDSRDA.Rows[Row++].Cells[1].Value = "Pay Interest Under-Section 30(4) of Rs. ";
            clsCommon.GridAlignmentCol(GRDSRDA, 0, DataGridViewContentAlignment.MiddleCenter);
            clsCommon.GridAlignmentCol(GRDSRDA, 1, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GRDSRDA, 2, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GRDSRDA, 3, DataGridViewContentAlignment.MiddleRight);
            clsCommon.GridAlignmentCol(GRDSRDA, 4, DataGridViewContentAlignment.MiddleRight);
            // Row index 8 is the position just after the eight fixed rows (indexes 0 to 7), where
            // the added-row placeholder sits.
            clsCommon.GrdReadOnlyRow(GRDSRDA, 8, true);
           
                GRDSRDA.Columns[2].MinimumWidth = 100;
                GRDSRDA.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Key filter that is attached only while an amount cell in column 3 or 4 is being edited;
        /// setting e.Handled to true drops the key. The length test reads the text before this key
        /// is applied. With 14 characters already present, any 15th key other than backspace is
        /// dropped.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Caps a cell at 14 characters; key code 8 (backspace) is always let through so an
            // over-long value can still be shortened.
            if (GRDSRDA.Rows[GRDSRDA.CurrentCell.RowIndex].Cells[GRDSRDA.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                // Only the fourth and fifth rows (indexes 3 and 4) may take a minus sign. Every
                // other row accepts digits and backspace only.
                if (GRDSRDA.CurrentCell.RowIndex == 3 || GRDSRDA.CurrentCell.RowIndex == 4)
                {
                    // Codes 48 to 57 are the characters '0' to '9'. Any other key except backspace
                    // or '-' shows the message and is dropped.
                    if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != '-')
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    // Allows at most one '-' in the cell being edited.
                    if (e.KeyChar == '-')
                    {
                        // Contains looks at the whole edited text, so once a '-' is present, a
                        // second one is dropped wherever the caret is.
                        if (GRDSRDA.Rows[GRDSRDA.CurrentCell.RowIndex].Cells[GRDSRDA.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                {
                    // Same test as above, but without the '-' exception.
                    MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Runs each time a cell enters edit mode, and decides whether the shared text editor gets
        /// the key filter for that cell.
        /// </summary>
        private void GRDSRDA_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so this matches text cells and
            // not the combo column.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                // The grid reuses one editing control for many cells, so the handler is removed
                // first. Without this it would be attached again on every edit and Particulars
                // would pick up the numeric filter.
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                // Columns 3 and 4 are the VAT and CST amounts. The test runs per cell, so moving
                // from an amount cell to another text cell removes the filter before that cell is
                // edited.
                if (GRDSRDA.CurrentCell.ColumnIndex == 3 || GRDSRDA.CurrentCell.ColumnIndex == 4)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal without ending it.
        /// A null value becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Writes the form back in three parts: flagged recommendation rows, then the reason, then
        /// the two challan rows. Each part first runs a delete for the same client and year, then
        /// inserts. Text values pass through SqlText and amounts through Program.val before they
        /// are placed in the SQL.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            clsDBConnection objDBConnection = new clsDBConnection();
            // The loop covers every grid row, including the placeholder, but only flagged rows
            // reach the database.
            for (int i = 0; i < GRDSRDA.Rows.Count; i++)
            {
                // Only rows whose hidden EditId cell is "1" are written; the flag is cleared after
                // saving so a second Save does not rewrite them.
                if (string.Concat(GRDSRDA.Rows[i].Cells[6].Value) == "1")
                {
                    // The key is taken from Sr.No (column 0) here, while FillDetail reads it from
                    // Id (column 5). Both hold the same 1 to 8 for the fixed rows, so the two
                    // columns must stay in step.
                    objDBConnection.Execute("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nId =" + GRDSRDA[0, i].Value + " and cTableId = 'SRDA'");

                    // cDesc takes the hidden acceptance choice from column 2, nAmount the VAT
                    // amount from column 3 and nAmount2 the CST amount from column 4. FillDetail
                    // reads these same three fields back into the same columns.
                    objDBConnection.Execute("INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( '" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "'," + GRDSRDA[0, i].Value + ",'" + SqlText(GRDSRDA[2, i].Value) + "','" + Program.val(Convert.ToString(GRDSRDA[3, i].Value)) + "','" + Program.val(Convert.ToString(GRDSRDA[4, i].Value)) + "','SRDA')");
                    GRDSRDA.Rows[i].Cells[6].Value = "";
                } 
                             
            }

            // One reason row is kept per client and year, removed and then inserted again on every
            // save.
            objDBConnection.Execute("delete cReason From tblOtherSRDA  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId = 'SRDA'");
            objDBConnection.Execute("INSERT INTO tblOtherSRDA(nCodeNo,nFinYear,cTableId,cReason) values ( '" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SRDA','" + SqlText(TxtReason.Text) + "')");

            // Replaces all challan rows for the client and year with exactly two: row 0 (VAT),
            // then row 1 (CST).
            objDBConnection.Execute("delete from TblSection61 where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "");
             // cAct stores the row label from column 0 as it is. FillDetail does not read it back,
             // because the labels come from FillSection61 and rows are matched by position.
             objDBConnection.Execute("INSERT INTO TblSection61(nCodeNo,nFinYear,cChalanCINNo,nAmount,cPaymentDate,cBankName,cBranchName,cAct) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + SqlText(grdsec61[1, 0].Value) + "'," + Program.val(Convert.ToString(grdsec61[2, 0].Value)) + ",'" + SqlText(grdsec61[3, 0].Value) + "','" + SqlText(grdsec61[4, 0].Value) + "','" + SqlText(grdsec61[5, 0].Value) + "','" + grdsec61[0, 0].Value + "')");
             objDBConnection.Execute("INSERT INTO TblSection61(nCodeNo,nFinYear,cChalanCINNo,nAmount,cPaymentDate,cBankName,cBranchName,cAct) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + SqlText(grdsec61[1, 1].Value) + "'," + Program.val(Convert.ToString(grdsec61[2, 1].Value)) + ",'" + SqlText(grdsec61[3, 1].Value) + "','" + SqlText(grdsec61[4, 1].Value) + "','" + SqlText(grdsec61[5, 1].Value) + "','" + grdsec61[0, 1].Value + "')");
        }

        /// <summary>
        /// Fills the already built grids from the database for the current client and year.
        /// Recommendation rows are looked up one at a time by their hidden Id, so a row with no
        /// stored record keeps its blank cells. The reason and challan tables are each read once.
        /// </summary>
        private void FillDetail()
        {
            clsDBConnection objDBConnection = new clsDBConnection();
            DataSet objData = new DataSet();
            DataTable auditRows = new DataTable();
            DataTable reasonRows = new DataTable();
            DataTable section61Rows = new DataTable();
            objData.Clear();

            // Stops one short of Rows.Count because AllowUserToAddRows adds an empty new row after
            // the eight fixed ones.
            for (int i = 0; i < GRDSRDA.Rows.Count - 1; i++)
            {
                // Only the first returned row is used, even if several records match this Id,
                // client, year and table id.
                auditRows = objDBConnection.Execute("Select * From tblAuditSpecify where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nid = " + GRDSRDA[5, i].Value + " and cTableId = 'SRDA'  order by nid ", "DATA");

                if (auditRows.Rows.Count > 0)
                {
                    // ToString on a DBNull field gives an empty string, so missing values show as
                    // blank.
                    GRDSRDA[2, i].Value = auditRows.Rows[0]["cDesc"].ToString() ?? "";
                    GRDSRDA[3, i].Value = auditRows.Rows[0]["nAmount"].ToString() ?? "";
                    GRDSRDA[4, i].Value = auditRows.Rows[0]["nAmount2"].ToString() ?? "";
                }
            }

            reasonRows = objDBConnection.Execute("Select * From tblOtherSRDA where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "    and cTableId = 'SRDA'", "DATA");

            if (reasonRows.Rows.Count > 0)
            {
                // Only the first stored reason is shown; if there is none, TxtReason keeps its
                // initial text.
                TxtReason.Text = reasonRows.Rows[0]["cReason"].ToString();
             }

            section61Rows = objDBConnection.Execute("Select * from tblSection61 where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "", "DATA");
            // Stored challan rows are matched to grid rows by position, and the second bound stops
            // at the two grid rows.
            for (int i = 0; i < section61Rows.Rows.Count && i < grdsec61.Rows.Count; i++)
            {
                // string.Concat turns a DBNull or null field into an empty string, so missing
                // challan values show as blank.
                grdsec61[1, i].Value = string.Concat(section61Rows.Rows[i]["cChalanCINNo"]);
                grdsec61[2, i].Value =  string.Concat(section61Rows.Rows[i]["nAmount"]);
                // Keeps only the text before the first space of the stored payment date.
                string[] strarr = section61Rows.Rows[i]["cPaymentDate"].ToString().Split(' ');
                // Split always returns at least one element, so strarr[0] exists even for an empty
                // value. A value without a space is kept whole.
                grdsec61[3, i].Value =  strarr[0] ?? "";
                grdsec61[4, i].Value = string.Concat(section61Rows.Rows[i]["cBankName"]);
                grdsec61[5, i].Value = string.Concat(section61Rows.Rows[i]["cBranchName"]);
            }

        }

        /// <summary>
        /// CellEndEdit fires only when a user's edit ends. Values that FillDetail writes in code
        /// therefore never set the flag, while an edit that leaves the value unchanged still does.
        /// </summary>
        private void GRDSRDA_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Flags the row as edited. Save writes only flagged rows, so rows left untouched keep
            // whatever is already stored.
            GRDSRDA[6, e.RowIndex].Value = "1";
        }

        
    }
}
