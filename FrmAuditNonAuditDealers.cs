/*
 * Edits a grid of dealer rows (name, address, TIN, certificate date and amount in columns 1 to 5)
 * and stores them per client and financial year. On load a helper chosen by AnnexType builds the
 * grid's columns, then FilldataFrom reads the stored rows; Save deletes the stored set, reinserts
 * each named grid row and reloads. Grid events keep column 0 as a running serial, blank short
 * TINs, limit amount keys to digits and remove rows from column 6. clsCommon.vCodeNo and
 * clsCommon.nFyear pick the client and year in every query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
	/// <summary>
	/// Form for the schedule of dealers for the current client and financial year. The static
	/// AnnexType picks the grid layout and whether save, reload, validation and delete do anything
	/// at all; only "AnnXC" is persisted.
	/// </summary>
	public class FrmAuditNonAuditDealers : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView GrdNonAudit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button CmdSAve;
        private System.Windows.Forms.Button CmdExit;
        /// <summary>
        /// Used only to build the grid columns when AnnexType is "AnnXJ1NonAudit".
        /// </summary>
        private Frm801 F801 = new Frm801();
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label LblTax801;
        private KDKText TxtTurnoverSales;
        /// <summary>
        /// Used only to build the grid columns when AnnexType is "AnnXC".
        /// </summary>
        private ClsScheduleMain objScheduleMain = new ClsScheduleMain();
        private clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Static, so callers set it before showing the form, and the value carries over to every
        /// later instance until it is changed.
        /// </summary>
        public static string AnnexType;

		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.DataGridView datagridview1;

		public FrmAuditNonAuditDealers()
		{
			InitializeComponent();
		}

        private void FrmAuditNonAuditDealers_Load(object sender, EventArgs e)
        {
            // The grid columns must be built before FilldataFrom runs, since it writes cells 0 to
            // 5 by index.
            if (AnnexType == "AnnXC")
            {
                objScheduleMain.AnnexureCSch1(GrdNonAudit);
            }
            else if (AnnexType == "AnnXJ1NonAudit")
            {
                // For this type the columns are built but FilldataFrom loads nothing. Any other
                // AnnexType leaves the grid with no columns.
                F801.FillGridPart2(GrdNonAudit);
            }
            FilldataFrom();
        }

        private void SaveAnnexCSch()
        {
            DataTable dt = new DataTable();

            // For other types Save only calls FilldataFrom, which also does nothing for them.
            if (AnnexType == "AnnXC")
            {
                // Save replaces the whole schedule: every stored row for this client, year and
                // table ID is deleted, then the grid rows are inserted again, so a row removed in
                // the grid disappears from the database.
                Con.Execute("delete * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + AnnexType + "'");

                for (int i = 0; i < GrdNonAudit.Rows.Count; i++)
                {

                    // Rows with an empty name in column 1 are skipped, which also drops the blank
                    // new-row line at the bottom of the grid.
                    if (GrdNonAudit.Rows[i].Cells[1].Value + "" != "")
                    {
                        // Convert.ToString turns an empty cell into "", so datastr always gets a
                        // string. Client code and year are written as quoted literals, and the
                        // amount goes through Program.val.
                        Con.Execute("insert into tblAnnexureCSch1(nCodeNo,nFinYear,cName,cAddress,cTIN,cTableId,cCertDate,nAmount)values('" + clsCommon.vCodeNo + "','"+clsCommon.nFyear+"','" + datastr(Convert.ToString(GrdNonAudit.Rows[i].Cells[1].Value)) + "','" + datastr(Convert.ToString(GrdNonAudit.Rows[i].Cells[2].Value)) + "','" + datastr(Convert.ToString(GrdNonAudit.Rows[i].Cells[3].Value)) + "','" + AnnexType + "','" + datastr(Convert.ToString(GrdNonAudit.Rows[i].Cells[4].Value)) + "','" + Program.val(Convert.ToString(GrdNonAudit.Rows[i].Cells[5].Value) ?? "") + "')");
                    }
                }
            }
            // Reload clears the grid and fills it again from the stored rows.
            FilldataFrom();
        }

        private void FilldataFrom()
        {
            DataTable dt = new DataTable();

            if (AnnexType == "AnnXC")
            {
                // The filter matches the delete in SaveAnnexCSch, so load and save cover the same
                // set of rows.
                dt = Con.Execute("select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + AnnexType + "' order by nID", "tblAnnexureCSch1");

                // Clearing leaves the grid's new row in place, so each Rows.Add(1) inserts above
                // it at index i. After the loop Rows.Count is dt.Rows.Count + 1.
                GrdNonAudit.Rows.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows.Add raises RowsAdded, which writes the serial number into column 0 for
                    // the new row.
                    GrdNonAudit.Rows.Add(1);
                    GrdNonAudit.Rows[i].Cells[1].Value = dt.Rows[i]["cName"];
                    GrdNonAudit.Rows[i].Cells[2].Value = dt.Rows[i]["cAddress"];
                    GrdNonAudit.Rows[i].Cells[3].Value = dt.Rows[i]["cTIN"];
                    GrdNonAudit.Rows[i].Cells[4].Value = dt.Rows[i]["cCertDate"];
                    GrdNonAudit.Rows[i].Cells[5].Value = dt.Rows[i]["nAmount"];
                }
                // Gives the trailing new row a serial one above the row before it. With three
                // stored rows the new row at index 3 gets 3 + 1 = 4.
                if (GrdNonAudit.Rows.Count == 1)
                {
                    // With no stored rows only the new row remains, and it gets serial 1.
                    GrdNonAudit.Rows[GrdNonAudit.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdNonAudit.Rows[GrdNonAudit.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdNonAudit.Rows[GrdNonAudit.Rows.Count - 2].Cells[0].Value) + 1;
                }
            }
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GrdNonAudit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (AnnexType == "AnnXC")
            {
                // Column 3 holds the TIN, which is saved as cTIN.
                if (e.ColumnIndex == 3)
                {
                    // A TIN shorter than 11 characters is blanked, for example "27123" becomes "".
                    // Anything 11 or longer is kept unchanged.
                    if (GrdNonAudit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "" != "")
                    {
                        if (GrdNonAudit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length < 11)
                        {
                            // Writing "" raises CellValueChanged again, but that pass sees an
                            // empty value and stops, so there is no loop.
                            GrdNonAudit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                }
            }
        }

        private void GrdNonAudit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Column 0 holds a 1-based serial number equal to the row index plus one.
            GrdNonAudit.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void GrdNonAudit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, so header clicks never delete.
            if (AnnexType == "AnnXC" && e.RowIndex != -1)
            {
                // Column 6 is the delete column. The trailing new row can't be removed, so clicks
                // on it are ignored.
                if (e.ColumnIndex == 6 && GrdNonAudit.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    // Removal only touches the grid. The database row goes when Save deletes the
                    // stored set and reinserts what is left.
                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                    {
                        GrdNonAudit.Rows.RemoveAt(e.RowIndex);
                        // Renumbers the serials in column 0 after a removal so they stay
                        // consecutive.
                        clsCommon.SetReIndex(GrdNonAudit, 0);
                    }
                }
            }
        }

        private string datastr(string vstr)
        {
            // Doubles single quotes so a value such as O'Brien stays inside its SQL string
            // literal.
            return vstr.ToString().Replace("'", "''");
        }

        private void GrdNonAudit_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so this matches text cells and
            // skips other editor types.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                // The grid reuses one editing TextBox for all cells, so the handler is always
                // removed first and added back only for column 5. Without the removal it would
                // stack up on each edit.
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (AnnexType == "AnnXC")
                {
                    if (GrdNonAudit.CurrentCell.ColumnIndex == 5)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
        }
        private void txtEdit_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // CurrentCell is checked again because the handler stays attached to the shared
            // TextBox until the next EditingControlShowing.
            if (GrdNonAudit.CurrentCell.ColumnIndex == 5)
            {
                // Column 5 accepts only digits, backspace (char 8) and '.'. More than one '.' can
                // still be typed.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                {
                    // Setting Handled to true drops the rejected key, so the cell never receives
                    // it.
                    MessageBox.Show("Value Must be Numeric", "BravetixIT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        private void CmdSAve_Click(object sender, EventArgs e)
        {
            SaveAnnexCSch();
        }

        #region Dispose
		/// <summary>
		/// Disposes the designer components container when called from Dispose(), then lets the
		/// base form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
            }
            }
            base.Dispose(disposing);

        }
		#endregion

        /// <summary>
        /// Besides the layout, this wires the Load, CellClick, RowsAdded, CellValueChanged and
        /// EditingControlShowing handlers above, so renaming a handler means updating its line
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAuditNonAuditDealers));
            this.GrdNonAudit = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.CmdSAve = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.LblTax801 = new System.Windows.Forms.Label();
            this.TxtTurnoverSales = new ValraNex.KDKText();
            this.datagridview1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.GrdNonAudit)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdNonAudit
            // 
            this.GrdNonAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdNonAudit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdNonAudit.Location = new System.Drawing.Point(6, 17);
            this.GrdNonAudit.Name = "GrdNonAudit";
            this.GrdNonAudit.Size = new System.Drawing.Size(928, 188);
            this.GrdNonAudit.TabIndex = 0;
            this.GrdNonAudit.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdNonAudit_CellClick);
            this.GrdNonAudit.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdNonAudit_RowsAdded);
            this.GrdNonAudit.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdNonAudit_CellValueChanged);
            this.GrdNonAudit.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdNonAudit_EditingControlShowing);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.datagridview1);
            this.groupBox1.Controls.Add(this.GrdNonAudit);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(940, 396);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audit Report For Non Audit Dealers";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.61728F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.38272F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel1.Controls.Add(this.button3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdSAve, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdExit, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(622, 418);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(320, 28);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(94, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 22);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // CmdSAve
            // 
            this.CmdSAve.Location = new System.Drawing.Point(183, 3);
            this.CmdSAve.Name = "CmdSAve";
            this.CmdSAve.Size = new System.Drawing.Size(57, 22);
            this.CmdSAve.TabIndex = 0;
            this.CmdSAve.Text = "S&ave";
            this.CmdSAve.UseVisualStyleBackColor = true;
            this.CmdSAve.Click += new System.EventHandler(this.CmdSAve_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Location = new System.Drawing.Point(251, 3);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(63, 22);
            this.CmdExit.TabIndex = 1;
            this.CmdExit.Text = "Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // LblTax801
            // 
            this.LblTax801.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTax801.AutoSize = true;
            this.LblTax801.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTax801.Location = new System.Drawing.Point(8, 426);
            this.LblTax801.Name = "LblTax801";
            this.LblTax801.Size = new System.Drawing.Size(170, 15);
            this.LblTax801.TabIndex = 11;
            this.LblTax801.Text = "(B) Other Local Taxable Sales";
            // 
            // TxtTurnoverSales
            // 
            this.TxtTurnoverSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtTurnoverSales.LimitMax = 99999999999999;
            this.TxtTurnoverSales.LimitMin = -99999999999999;
            this.TxtTurnoverSales.Location = new System.Drawing.Point(196, 426);
            this.TxtTurnoverSales.MaxLength = 75;
            this.TxtTurnoverSales.Name = "TxtTurnoverSales";
            this.TxtTurnoverSales.ReadOnly = false;
            this.TxtTurnoverSales.Size = new System.Drawing.Size(140, 20);
            this.TxtTurnoverSales.TabIndex = 10;
            this.TxtTurnoverSales.TextType = ValraNex.enTextType.typText;
            this.TxtTurnoverSales.TextValue = "";
            // 
            // datagridview1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview1.GridColor = System.Drawing.Color.LightGray;
            this.datagridview1.Location = new System.Drawing.Point(35, 243);
            this.datagridview1.Name = "datagridview1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.datagridview1.RowHeadersVisible = false;
            this.datagridview1.Size = new System.Drawing.Size(523, 68);
            this.datagridview1.TabIndex = 15;
            // 
            // FrmAuditNonAuditDealers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 452);
            this.Controls.Add(this.LblTax801);
            this.Controls.Add(this.TxtTurnoverSales);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAuditNonAuditDealers";
            this.Text = "Audit Report For Non Audit Dealers";
            this.Load += new System.EventHandler(this.FrmAuditNonAuditDealers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdNonAudit)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
