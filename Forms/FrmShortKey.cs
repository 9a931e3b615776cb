/*
 * Shows a fixed reference table of menu shortcut keys in a grid, on a dialog the user closes with
 * an Exit button. InitializeComponent creates the grid and button and hooks the Load event. On
 * Load, SetGrid rebuilds the grid's columns, fills 31 hard-coded rows of menu group, item and key
 * text, then sizes the columns and passes the grid to shared clsCommon helpers. The table lives
 * only in the grid and is filled when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public class FrmShortKey : Form
    {
        /// <summary>
        /// Grid holding the shortcut table; InitializeComponent creates and places it, and SetGrid
        /// fills it.
        /// </summary>
        private DataGridView DG;
        private Button CmdExit;
        /// <summary>
        /// Designer container released in Dispose. Nothing shown assigns it, so it stays null and
        /// the null check there skips it.
        /// </summary>
        private IContainer components = null;

        public FrmShortKey()
        {
            // Must run first, because it creates DG and wires the Load handler that fills it.
            InitializeComponent();
        }

        private void FrmShortKey_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// Works in a fixed order: set grid behaviour flags, clear the grid, add three text
        /// columns, add the rows, write every cell by fixed index, then size the columns and apply
        /// the shared grid helpers.
        /// </summary>
        private void SetGrid()
        {
            clsCommon objClsComman = new clsCommon();
            DG.RowHeadersVisible = false;
            DG.ColumnHeadersVisible = true;
            DG.AllowUserToAddRows = true;
            DG.AllowUserToDeleteRows = true;
            DG.AllowUserToOrderColumns = true;
            DG.ReadOnly = false;
            DG.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // Rows are cleared before columns, and the columns are added before Rows.Add. A
            // DataGridView cannot add rows while it has no columns, and clearing first means a
            // repeat call starts from an empty grid.
            DG.Rows.Clear();
            DG.Columns.Clear();
            clsCommon.AddColumnText(DG, "Main Menu", 10);
            clsCommon.AddColumnText(DG, "Menu Item", 10);
            clsCommon.AddColumnText(DG, "ShortCut Key", 10);
            // Creates rows 0 to 30, which the assignments below index directly. A new entry needs
            // this count raised: because AllowUserToAddRows is true, index 31 is the new-row
            // placeholder and index 32 or above throws.
            DG.Rows.Add(31);

            // In each row, column 0 holds the menu group, column 1 the item and column 2 the key
            // text. These are display strings only; nothing in this form binds them to key
            // handling.
            DG.Rows[0].Cells[0].Value = "Master";
            DG.Rows[0].Cells[1].Value = "Consultant Information";
            DG.Rows[0].Cells[2].Value = "F12";

            DG.Rows[1].Cells[0].Value = "Master";
            DG.Rows[1].Cells[1].Value = "Select Client";
            DG.Rows[1].Cells[2].Value = "F8";

            DG.Rows[2].Cells[0].Value = "Master";
            DG.Rows[2].Cells[1].Value = "Return Detail";
            DG.Rows[2].Cells[2].Value = "Ctrl + R";

            DG.Rows[3].Cells[0].Value = "Master";
            DG.Rows[3].Cells[1].Value = "Select Period";
            DG.Rows[3].Cells[2].Value = "F9";

            DG.Rows[4].Cells[0].Value = "Master";
            DG.Rows[4].Cells[1].Value = "VAT";
            DG.Rows[4].Cells[2].Value = "Ctrl + A";

            DG.Rows[5].Cells[0].Value = "Master";
            DG.Rows[5].Cells[1].Value = "CST";
            DG.Rows[5].Cells[2].Value = "Ctrl +T";

            DG.Rows[6].Cells[0].Value = "Master";
            DG.Rows[6].Cells[1].Value = "Commodity Master";
            DG.Rows[6].Cells[2].Value = "Ctrl + M";

            DG.Rows[7].Cells[0].Value = "Master";
            DG.Rows[7].Cells[1].Value = "Key person/ Authorized Signatory";
            DG.Rows[7].Cells[2].Value = "Ctrl + K";
      
            DG.Rows[8].Cells[0].Value = "Transaction";
            DG.Rows[8].Cells[1].Value = "Sale/Purchase Summary";
            DG.Rows[8].Cells[2].Value = "Ctrl + S";

            DG.Rows[9].Cells[0].Value = "Transaction";
            DG.Rows[9].Cells[1].Value = "Interstate Sale/Purchase";
            DG.Rows[9].Cells[2].Value = "Ctrl + I";

            DG.Rows[10].Cells[0].Value = "Transaction";
            DG.Rows[10].Cells[1].Value = "Sales within State";
            DG.Rows[10].Cells[2].Value = "Ctrl + W";

            DG.Rows[11].Cells[0].Value = "Transaction";
            DG.Rows[11].Cells[1].Value = "Purchase (Input Tax)";
            DG.Rows[11].Cells[2].Value = "Ctrl + P";

            DG.Rows[12].Cells[0].Value = "Transaction";
            DG.Rows[12].Cells[1].Value = "Tax Calculation (VAT)";
            DG.Rows[12].Cells[2].Value = "F3";

            DG.Rows[13].Cells[0].Value = "Transaction";
            DG.Rows[13].Cells[1].Value = "Tax Calculation (CST)";
            DG.Rows[13].Cells[2].Value = "F4";

            DG.Rows[14].Cells[0].Value = "Transaction";
            DG.Rows[14].Cells[1].Value = "Challan Detail (VAT)";
            DG.Rows[14].Cells[2].Value = "F6";

            DG.Rows[15].Cells[0].Value = "Transaction";
            DG.Rows[15].Cells[1].Value = "Challan Detail (CST)";
            DG.Rows[15].Cells[2].Value = "F7";

            DG.Rows[16].Cells[0].Value = "Transaction";
            DG.Rows[16].Cells[1].Value = "Local Sales Register";
            DG.Rows[16].Cells[2].Value = "Shift + F1";

            DG.Rows[17].Cells[0].Value = "Transaction";
            DG.Rows[17].Cells[1].Value = "Local Purchases Register";
            DG.Rows[17].Cells[2].Value = "Shift + F2";

            DG.Rows[18].Cells[0].Value = "efiling";
            DG.Rows[18].Cells[1].Value = "";
            DG.Rows[18].Cells[2].Value = "Ctrl + E";

            DG.Rows[19].Cells[0].Value = "Reports";
            DG.Rows[19].Cells[1].Value = "Periodic";
            DG.Rows[19].Cells[2].Value = "Ctrl + Shift + F1";

            DG.Rows[20].Cells[0].Value = "Reports";
            DG.Rows[20].Cells[1].Value = "Annual";
            DG.Rows[20].Cells[2].Value = "Ctrl + Shift + F2";

            DG.Rows[21].Cells[0].Value = "Reports";
            DG.Rows[21].Cells[1].Value = "Periodic";
            DG.Rows[21].Cells[2].Value = "Ctrl + Shift + F3";

            DG.Rows[22].Cells[0].Value = "Reports";
            DG.Rows[22].Cells[1].Value = "Annual";
            DG.Rows[22].Cells[2].Value = "Ctrl + Shift + F4";

            DG.Rows[23].Cells[0].Value = "Reports";
            DG.Rows[23].Cells[1].Value = "Calculator";
            DG.Rows[23].Cells[2].Value = "Ctrl + F5";

            DG.Rows[24].Cells[0].Value = "Tools";
            DG.Rows[24].Cells[1].Value = "Convertor";
            DG.Rows[24].Cells[2].Value = "Ctrl + F7";

            DG.Rows[25].Cells[0].Value = "Tools";
            DG.Rows[25].Cells[1].Value = "KDK Word";
            DG.Rows[25].Cells[2].Value = "Ctrl + F2";

            DG.Rows[26].Cells[0].Value = "Tools";
            DG.Rows[26].Cells[1].Value = "What's New";
            DG.Rows[26].Cells[2].Value = "Ctrl + F6";

            DG.Rows[27].Cells[0].Value = "Tools";
            DG.Rows[27].Cells[1].Value = "Options";
            DG.Rows[27].Cells[2].Value = "Ctrl + O";

            DG.Rows[28].Cells[0].Value = "Tools";
            DG.Rows[28].Cells[1].Value = "Import from Rem";
            DG.Rows[28].Cells[2].Value = "Ctrl + F12";
      

            DG.Rows[29].Cells[0].Value = "Help";
            DG.Rows[29].Cells[1].Value = "(Bravetix e MVAT)";
            DG.Rows[29].Cells[2].Value = "F1";

            DG.Rows[30].Cells[0].Value = "Exit";
            DG.Rows[30].Cells[1].Value = "(Bravetix e MVAT)";
            DG.Rows[30].Cells[2].Value = "Alt + F4";
     
            // Each width is a fraction of the grid's current width, rounded by Convert.ToInt16.
            // For example, a width of 607 gives 91, 243 and 364. Column 2 is switched to Fill
            // below, so its set width gives way to the space left, with a floor of 100 pixels.
            DG.Columns[0].Width = Convert.ToInt16(0.15 * DG.Width); ;
            DG.Columns[1].Width = Convert.ToInt16(0.4 * DG.Width);
            DG.Columns[2].Width = Convert.ToInt16(0.6 * DG.Width);
            clsCommon.GrdReadOnlyCol(DG, 0, true);
            clsCommon.GrdReadOnlyCol(DG, 1, true);
            clsCommon.GrdReadOnlyCol(DG, 2, true);
            DG.Columns[2].MinimumWidth = 100;
            DG.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
            clsCommon.SetNonSort(DG);
            clsCommon.SetFontBold(DG, DataGridViewContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// Also reached with Alt+E, through the ampersand in the button's "&amp;Exit" text.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base Form
        /// dispose its controls, including DG and CmdExit.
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
        /// The grid sits at the top-left and is anchored on all four sides, so it stretches with
        /// the form. The Exit button is anchored bottom-right and keeps its place below the grid.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout hold back grid initialisation and
        /// layout until every property is set. The Load handler is attached here, which is what
        /// makes SetGrid run when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.DG = new DataGridView();
            this.CmdExit = new Button();
            ((ISupportInitialize)this.DG).BeginInit();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Location = new Point(0, -1);
            this.DG.Name = "DG";
            this.DG.Size = new Size(607, 389);
            this.DG.TabIndex = 1;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdExit.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new Point(552, 389);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new Size(50, 23);
            this.CmdExit.TabIndex = 2;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            // 
            // FrmShortKey
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(606, 413);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.DG);
            this.Name = "FrmShortKey";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ShortCut Key";
            this.Load += new EventHandler(this.FrmShortKey_Load);
            ((ISupportInitialize)this.DG).EndInit();
            this.ResumeLayout(false);
        }
    }
}
