/*
 * Loads the contractors paid in the return identified by clsCommon's static vCodeNo, nFyear,
 * nPeriodID and nReturnId, shows their deducted and deposited TDS in a grid, and lets the user
 * build and save a certificate number for each one. The Load handler fills the month, separator
 * and format combos, then FillGrid builds the six grid columns and GetDeducteeDetail adds the
 * rows. Choosing a month reloads the rows for that month, or for the whole period when index 0 or
 * no item is selected. Apply writes generated numbers into column 4 of the rows already shown,
 * Save writes every row to tblCertificateNo, and Export writes the grid to an .xls file. All
 * methods share the grid's fixed column order (0 contractor id, 1 name, 2 deducted, 3 deposited, 4
 * certificate number, 5 edit marker), and Apply and Save assume the grid was filled for the same
 * month selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ValraNex.Forms
{
	/// <summary>
	/// Screen for assigning certificate numbers to contractors in the current return, for the whole
	/// period or one month, and for saving and exporting them.
	/// </summary>
	public class FrmCertificateNo : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Label label2;
		private GroupBox GrpCertificateNo;
		private ComboBox CmbSep;
		private ComboBox CmbMonth;
		private GroupBox GrpCerNo;
		private TableLayoutPanel TblLayCerNo;
		private CheckBox ChkCha;
		private Label label3;
		private ComboBox CmbFormat1;
		private Label label4;
		private ComboBox CmbFormat2;
		private Label label5;
		private ComboBox CmbFormat3;
		private Label label6;
		private Label label7;
		private Button CmdApply;
		private DataGridView GrdCerNo;
		private Button CmdExit;
		private Button CmdSave;
		private clsCommon ob = new clsCommon();
		/// <summary>
		/// Every query in the form goes through this one helper, by way of setDataSet, Execute and
		/// ExecuteResult.
		/// </summary>
		private clsDBConnection Con = new clsDBConnection();
		/// <summary>
		/// Holds the month list bound to CmbMonth at load, and is then replaced by the contractor
		/// list on each Apply. The combo keeps its reference to the first table, so the
		/// reassignment does not change its items.
		/// </summary>
		private DataTable DT = new DataTable();
		private Button CmdExportExcel;
		/// <summary>
		/// Save dialog used only by the export, whose FileName is read back after the dialog
		/// closes.
		/// </summary>
		private SaveFileDialog SVD;
		/// <summary>
		/// Disposes the designer container only when disposing is true and the container exists,
		/// then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and wires every event handler the form uses: Load, month change,
		/// grid cell end edit, Apply, Save, Exit and Export. Layout stays suspended until all
		/// properties are set, and the controls are laid out together at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.GrpCertificateNo = new GroupBox();
			this.CmdExit = new Button();
			this.CmdSave = new Button();
			this.GrdCerNo = new DataGridView();
			this.GrpCerNo = new GroupBox();
			this.TblLayCerNo = new TableLayoutPanel();
			this.ChkCha = new CheckBox();
			this.label3 = new Label();
			this.CmbFormat1 = new ComboBox();
			this.label4 = new Label();
			this.CmbFormat2 = new ComboBox();
			this.label5 = new Label();
			this.CmbFormat3 = new ComboBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.CmdApply = new Button();
			this.CmbSep = new ComboBox();
			this.CmbMonth = new ComboBox();
			this.CmdExportExcel = new Button();
			this.SVD = new SaveFileDialog();
			this.GrpCertificateNo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.GrdCerNo).BeginInit();
			this.GrpCerNo.SuspendLayout();
			this.TblLayCerNo.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(14, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Month";
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(541, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Use Separator";
			this.GrpCertificateNo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.GrpCertificateNo.Controls.Add(this.CmdExportExcel);
			this.GrpCertificateNo.Controls.Add(this.CmdExit);
			this.GrpCertificateNo.Controls.Add(this.CmdSave);
			this.GrpCertificateNo.Controls.Add(this.GrdCerNo);
			this.GrpCertificateNo.Controls.Add(this.GrpCerNo);
			this.GrpCertificateNo.Controls.Add(this.CmbSep);
			this.GrpCertificateNo.Controls.Add(this.CmbMonth);
			this.GrpCertificateNo.Controls.Add(this.label1);
			this.GrpCertificateNo.Controls.Add(this.label2);
			this.GrpCertificateNo.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.GrpCertificateNo.Location = new System.Drawing.Point(5, 12);
			this.GrpCertificateNo.Name = "GrpCertificateNo";
			this.GrpCertificateNo.Size = new System.Drawing.Size(918, 498);
			this.GrpCertificateNo.TabIndex = 2;
			this.GrpCertificateNo.TabStop = false;
			this.GrpCertificateNo.Text = "Assign Certificate No.";
			this.CmdExit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CmdExit.Location = new System.Drawing.Point(845, 473);
			this.CmdExit.Name = "CmdExit";
			this.CmdExit.Size = new System.Drawing.Size(56, 23);
			this.CmdExit.TabIndex = 7;
			this.CmdExit.Text = "&Exit";
			this.CmdExit.UseVisualStyleBackColor = true;
			this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
			this.CmdSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CmdSave.Location = new System.Drawing.Point(778, 473);
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(64, 23);
			this.CmdSave.TabIndex = 6;
			this.CmdSave.Text = "&Save";
			this.CmdSave.UseVisualStyleBackColor = true;
			this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
			this.GrdCerNo.AllowUserToAddRows = false;
			this.GrdCerNo.AllowUserToDeleteRows = false;
			this.GrdCerNo.AllowUserToResizeColumns = false;
			this.GrdCerNo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.GrdCerNo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GrdCerNo.Location = new System.Drawing.Point(8, 132);
			this.GrdCerNo.Name = "GrdCerNo";
			this.GrdCerNo.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.GrdCerNo.Size = new System.Drawing.Size(893, 338);
			this.GrdCerNo.TabIndex = 5;
			this.GrdCerNo.CellEndEdit += new DataGridViewCellEventHandler(this.GrdCerNo_CellEndEdit);
			this.GrpCerNo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.GrpCerNo.Controls.Add(this.TblLayCerNo);
			this.GrpCerNo.Location = new System.Drawing.Point(8, 58);
			this.GrpCerNo.Name = "GrpCerNo";
			this.GrpCerNo.Size = new System.Drawing.Size(893, 67);
			this.GrpCerNo.TabIndex = 4;
			this.GrpCerNo.TabStop = false;
			this.GrpCerNo.Text = "Certificate No. Format";
			this.TblLayCerNo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.TblLayCerNo.ColumnCount = 10;
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 86.34146f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.65854f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 132f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 127f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.TblLayCerNo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.TblLayCerNo.Controls.Add(this.ChkCha, 0, 0);
			this.TblLayCerNo.Controls.Add(this.label3, 1, 0);
			this.TblLayCerNo.Controls.Add(this.CmbFormat1, 2, 0);
			this.TblLayCerNo.Controls.Add(this.label4, 3, 0);
			this.TblLayCerNo.Controls.Add(this.CmbFormat2, 4, 0);
			this.TblLayCerNo.Controls.Add(this.label5, 5, 0);
			this.TblLayCerNo.Controls.Add(this.CmbFormat3, 6, 0);
			this.TblLayCerNo.Controls.Add(this.label6, 7, 0);
			this.TblLayCerNo.Controls.Add(this.label7, 8, 0);
			this.TblLayCerNo.Controls.Add(this.CmdApply, 9, 0);
			this.TblLayCerNo.Location = new System.Drawing.Point(7, 19);
			this.TblLayCerNo.Name = "TblLayCerNo";
			this.TblLayCerNo.RowCount = 1;
			this.TblLayCerNo.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.TblLayCerNo.Size = new System.Drawing.Size(872, 29);
			this.TblLayCerNo.TabIndex = 1;
			this.ChkCha.AutoSize = true;
			this.ChkCha.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ChkCha.Location = new System.Drawing.Point(3, 3);
			this.ChkCha.Name = "ChkCha";
			this.ChkCha.Size = new System.Drawing.Size(163, 17);
			this.ChkCha.TabIndex = 0;
			this.ChkCha.Text = "First Character of Name";
			this.ChkCha.UseVisualStyleBackColor = true;
			this.label3.Anchor = AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(180, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "+";
			this.CmbFormat1.FormattingEnabled = true;
			this.CmbFormat1.Location = new System.Drawing.Point(208, 3);
			this.CmbFormat1.Name = "CmbFormat1";
			this.CmbFormat1.Size = new System.Drawing.Size(132, 21);
			this.CmbFormat1.TabIndex = 2;
			this.label4.Anchor = AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(346, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "+";
			this.CmbFormat2.FormattingEnabled = true;
			this.CmbFormat2.Location = new System.Drawing.Point(367, 3);
			this.CmbFormat2.Name = "CmbFormat2";
			this.CmbFormat2.Size = new System.Drawing.Size(121, 21);
			this.CmbFormat2.TabIndex = 3;
			this.label5.Anchor = AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(497, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(15, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "+";
			this.CmbFormat3.FormattingEnabled = true;
			this.CmbFormat3.Location = new System.Drawing.Point(518, 3);
			this.CmbFormat3.Name = "CmbFormat3";
			this.CmbFormat3.Size = new System.Drawing.Size(121, 21);
			this.CmbFormat3.TabIndex = 4;
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(650, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(14, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "+";
			this.label7.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label7.Location = new System.Drawing.Point(670, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(121, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Running Serial No.";
			this.CmdApply.Location = new System.Drawing.Point(797, 3);
			this.CmdApply.Name = "CmdApply";
			this.CmdApply.Size = new System.Drawing.Size(72, 23);
			this.CmdApply.TabIndex = 6;
			this.CmdApply.Text = "Apply";
			this.CmdApply.UseVisualStyleBackColor = true;
			this.CmdApply.Click += new EventHandler(this.CmdApply_Click);
			this.CmbSep.FormattingEnabled = true;
			this.CmbSep.Location = new System.Drawing.Point(698, 25);
			this.CmbSep.Name = "CmbSep";
			this.CmbSep.Size = new System.Drawing.Size(203, 21);
			this.CmbSep.TabIndex = 3;
			this.CmbMonth.FormattingEnabled = true;
			this.CmbMonth.Location = new System.Drawing.Point(106, 25);
			this.CmbMonth.Name = "CmbMonth";
			this.CmbMonth.Size = new System.Drawing.Size(197, 21);
			this.CmbMonth.TabIndex = 2;
			this.CmbMonth.SelectedValueChanged += new EventHandler(this.CmbMonth_SelectedValueChanged);
			this.CmdExportExcel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.CmdExportExcel.Location = new System.Drawing.Point(5, 472);
			this.CmdExportExcel.Name = "CmdExportExcel";
			this.CmdExportExcel.Size = new System.Drawing.Size(120, 23);
			this.CmdExportExcel.TabIndex = 8;
			this.CmdExportExcel.Text = "Export to Excel";
			this.CmdExportExcel.UseVisualStyleBackColor = true;
			this.CmdExportExcel.Click += new EventHandler(this.CmdExportExcel_Click);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.ClientSize = new System.Drawing.Size(935, 522);
			base.ControlBox = false;
			base.Controls.Add(this.GrpCertificateNo);
			base.Name = "FrmCertificateNo";
			this.Text = "Certificate No.";
			base.Load += new EventHandler(this.FrmCertificateNo_Load);
			this.GrpCertificateNo.ResumeLayout(false);
			this.GrpCertificateNo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.GrdCerNo).EndInit();
			this.GrpCerNo.ResumeLayout(false);
			this.TblLayCerNo.ResumeLayout(false);
			this.TblLayCerNo.PerformLayout();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Only builds controls. Data is loaded later by the Load handler, so the clsCommon return
		/// fields must be set before the form is shown.
		/// </summary>
		public FrmCertificateNo()
		{
			this.InitializeComponent();
		}
		private void FrmCertificateNo_Load(object sender, EventArgs e)
		{
			clsCommon.setFormInitilize(this);
			// Ordering by nID puts the 'ALL' row (nID 0) first, so SelectedIndex 0 always means
			// all months and indexes 1 to 12 follow the month rows. The union also collapses the
			// one 'ALL' row produced per TblPeriodMaster row into one.
			this.DT = this.Con.setDataSet("Select * from(Select cPeriod ,nID From TblPeriodMaster Where nID between 1 and 12 union  Select 'ALL' as  cPeriod,0  as nID From TblPeriodMaster)  TAB ORDER BY nID ", "tbllistfill");
			this.CmbMonth.DataSource = this.DT;
			this.CmbMonth.DisplayMember = "cPeriod";
			// SelectedValue is therefore the month's nID from TblPeriodMaster, which the month
			// queries compare with nMonthId, while SelectedIndex is the item's position in this
			// list.
			this.CmbMonth.ValueMember = "nID";
			// The empty item lets the number be built without a separator.
			this.CmbSep.Items.Add("");
			this.CmbSep.Items.Add("/");
			this.CmbSep.Items.Add("-");
			// All three format combos offer the same list of year strings, and the user can also
			// type free text.
			this.CmbFormat1.Items.Add("2008-2009");
			this.CmbFormat1.Items.Add("2008-09");
			this.CmbFormat1.Items.Add("08-09");
			this.CmbFormat1.Items.Add("2009-2010");
			this.CmbFormat1.Items.Add("2009-10");
			this.CmbFormat1.Items.Add("09-10");
			this.CmbFormat1.Items.Add("2010-2011");
			this.CmbFormat1.Items.Add("2010-11");
			this.CmbFormat1.Items.Add("10-11");
			this.CmbFormat1.Items.Add("2011-2012");
			this.CmbFormat1.Items.Add("2011-12");
			this.CmbFormat1.Items.Add("11-12");
			this.CmbFormat1.Items.Add("2012-2013");
			this.CmbFormat1.Items.Add("2012-13");
			this.CmbFormat1.Items.Add("12-13");
			this.CmbFormat1.Items.Add("2013-2014");
			this.CmbFormat1.Items.Add("2013-14");
			this.CmbFormat1.Items.Add("13-14");
			this.CmbFormat1.Items.Add("2014-2015");
			this.CmbFormat1.Items.Add("2014-15");
			this.CmbFormat1.Items.Add("14-15");
			this.CmbFormat2.Items.Add("2008-2009");
			this.CmbFormat2.Items.Add("2008-09");
			this.CmbFormat2.Items.Add("08-09");
			this.CmbFormat2.Items.Add("2009-2010");
			this.CmbFormat2.Items.Add("2009-10");
			this.CmbFormat2.Items.Add("09-10");
			this.CmbFormat2.Items.Add("2010-2011");
			this.CmbFormat2.Items.Add("2010-11");
			this.CmbFormat2.Items.Add("10-11");
			this.CmbFormat2.Items.Add("2011-2012");
			this.CmbFormat2.Items.Add("2011-12");
			this.CmbFormat2.Items.Add("11-12");
			this.CmbFormat2.Items.Add("2012-2013");
			this.CmbFormat2.Items.Add("2012-13");
			this.CmbFormat2.Items.Add("12-13");
			this.CmbFormat2.Items.Add("2013-2014");
			this.CmbFormat2.Items.Add("2013-14");
			this.CmbFormat2.Items.Add("13-14");
			this.CmbFormat2.Items.Add("2014-2015");
			this.CmbFormat2.Items.Add("2014-15");
			this.CmbFormat2.Items.Add("14-15");
			this.CmbFormat3.Items.Add("2008-2009");
			this.CmbFormat3.Items.Add("2008-09");
			this.CmbFormat3.Items.Add("08-09");
			this.CmbFormat3.Items.Add("2009-2010");
			this.CmbFormat3.Items.Add("2009-10");
			this.CmbFormat3.Items.Add("09-10");
			this.CmbFormat3.Items.Add("2010-2011");
			this.CmbFormat3.Items.Add("2010-11");
			this.CmbFormat3.Items.Add("10-11");
			this.CmbFormat3.Items.Add("2011-2012");
			this.CmbFormat3.Items.Add("2011-12");
			this.CmbFormat3.Items.Add("11-12");
			this.CmbFormat3.Items.Add("2012-2013");
			this.CmbFormat3.Items.Add("2012-13");
			this.CmbFormat3.Items.Add("12-13");
			this.CmbFormat3.Items.Add("2013-2014");
			this.CmbFormat3.Items.Add("2013-14");
			this.CmbFormat3.Items.Add("13-14");
			this.CmbFormat3.Items.Add("2014-2015");
			this.CmbFormat3.Items.Add("2014-15");
			this.CmbFormat3.Items.Add("14-15");
			// The grid is built before GetDeducteeDetail fills it. CmbMonth's SelectedValueChanged
			// may already have fired during data binding.
			this.FillGrid(this.GrdCerNo);
			// GetDeducteeDetail calls FillGrid itself, so on load the grid is built twice before
			// the rows are added.
			this.GetDeducteeDetail();
		}
		/// <summary>
		/// Columns and rows are rebuilt from scratch, so every load calls this first and any
		/// unsaved grid values are lost.
		/// </summary>
		private void FillGrid(DataGridView GrdCerNo)
		{
			GrdCerNo.RowHeadersVisible = false;
			GrdCerNo.ColumnHeadersVisible = true;
			GrdCerNo.Rows.Clear();
			GrdCerNo.Columns.Clear();
			GrdCerNo.AllowUserToAddRows = false;
			GrdCerNo.ReadOnly = false;
			// The order of these calls fixes the column indexes 0 to 5 that every other method in
			// the form uses.
			clsCommon.AddColumnText(GrdCerNo, "UNIID");
			clsCommon.AddColumnText(GrdCerNo, "Deductee Name");
			clsCommon.AddColumnText(GrdCerNo, "TDS Deducted");
			clsCommon.AddColumnText(GrdCerNo, "TDS Deposited");
			clsCommon.AddColumnText(GrdCerNo, "Certificate No.");
			clsCommon.AddColumnText(GrdCerNo, "EditID");
			clsCommon.SetFontBold(GrdCerNo, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdCerNo);
			// Name and both amount columns are read-only; only the certificate number column is
			// left editable.
			clsCommon.GrdReadOnlyCol(GrdCerNo, 1, true);
			clsCommon.GrdReadOnlyCol(GrdCerNo, 2, true);
			clsCommon.GrdReadOnlyCol(GrdCerNo, 3, true);
			// The contractor id and the edit marker stay in the grid as hidden columns, so Save
			// can still read the id from column 0.
			GrdCerNo.Columns[0].Visible = false;
			GrdCerNo.Columns[5].Visible = false;
			clsCommon.GridAlignmentCol(GrdCerNo, 0, DataGridViewContentAlignment.MiddleCenter);
			// Each visible column gets 15% of the grid width. For an 893-pixel grid, that is about
			// 134 pixels. Convert.ToInt16 limits the result to 32767.
			GrdCerNo.Columns[1].Width = (int)System.Convert.ToInt16(0.15 * (double)GrdCerNo.Width);
			GrdCerNo.Columns[2].Width = (int)System.Convert.ToInt16(0.15 * (double)GrdCerNo.Width);
			GrdCerNo.Columns[3].Width = (int)System.Convert.ToInt16(0.15 * (double)GrdCerNo.Width);
			GrdCerNo.Columns[4].Width = (int)System.Convert.ToInt16(0.15 * (double)GrdCerNo.Width);
			GrdCerNo.Columns[4].MinimumWidth = 100;
			// The certificate column fills the remaining width but never drops below 100 pixels.
			GrdCerNo.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			GrdCerNo.SelectionMode = DataGridViewSelectionMode.CellSelect;
		}
		private void CmdExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Runs one delete and one insert through Con.Execute per grid row, so N rows send 2N
		/// statements and an empty grid writes nothing. The keys are the clsCommon return fields,
		/// the row's contractor id and the current month index, so saving under one month leaves
		/// numbers saved under another index in place. Values set by Apply reach the database only
		/// here.
		/// </summary>
		private void CmdSave_Click(object sender, EventArgs e)
		{
			// Every grid row is rewritten on save, whether or not it was edited.
			for (int i = 0; i < this.GrdCerNo.Rows.Count; i++)
			{
				object[] deleteQuery = new object[12];
				deleteQuery[0] = "Delete From tblCertificateNo where nCodeNo = ";
				deleteQuery[1] = clsCommon.vCodeNo;
				deleteQuery[2] = " and nFinYear =";
				deleteQuery[3] = clsCommon.nFyear;
				deleteQuery[4] = " and nPeriod = ";
				deleteQuery[5] = clsCommon.nPeriodID;
				deleteQuery[6] = " and nReturnID = ";
				deleteQuery[7] = clsCommon.nReturnId;
				deleteQuery[8] = " and nRecID = ";
				// Column 0 holds the contractor nId; deleting before inserting keeps one
				// certificate row per contractor, return and month.
				deleteQuery[9] = this.GrdCerNo.Rows[i].Cells[0].Value.ToString();
				deleteQuery[10] = " and nMonthID = ";
				// nMonthID is stored as the combo index, not SelectedValue; the lookups that fill
				// column 4 also use SelectedIndex, so saved numbers only reappear while both sides
				// use the same key.
				deleteQuery[11] = this.CmbMonth.SelectedIndex;
				// string.Concat over the object array turns each part into its string form, so the
				// numeric fields and the month index appear as plain digits.
				this.Con.Execute(string.Concat(deleteQuery));
				object[] insertQuery = new object[15];
				insertQuery[0] = "insert into tblCertificateNo (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCerfifucateNo,nMonthID) values ( '";
				insertQuery[1] = this.GrdCerNo.Rows[i].Cells[0].Value.ToString();
				insertQuery[2] = "',";
				insertQuery[3] = clsCommon.vCodeNo;
				insertQuery[4] = ",";
				insertQuery[5] = clsCommon.nFyear;
				insertQuery[6] = ",";
				insertQuery[7] = clsCommon.nPeriodID;
				insertQuery[8] = ",";
				insertQuery[9] = clsCommon.nReturnId;
				// A certificate cell left empty becomes an empty string through Convert.ToString,
				// so the row is still inserted, with '' as its number.
				insertQuery[10] = ",'";
				// Single quotes are doubled so a number containing an apostrophe stays inside the
				// SQL string literal.
				insertQuery[11] = System.Convert.ToString(this.GrdCerNo.Rows[i].Cells[4].Value).Replace("'", "''");
				insertQuery[12] = "', ";
				insertQuery[13] = this.CmbMonth.SelectedIndex;
				insertQuery[14] = ")";
				this.Con.Execute(string.Concat(insertQuery));
			}
		}
		private void GrdCerNo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Column 5 is a hidden marker set to "1" once a row's certificate number has been
			// edited.
			this.GrdCerNo.Rows[e.RowIndex].Cells[5].Value = "1";
		}
		/// <summary>
		/// Fills the grid for the whole period. One grouped query gives each contractor's summed
		/// TDS, and for every contractor up to three more queries give its challan, its deposited
		/// amount and its saved certificate number. With 20 contractors, that is up to 61 queries
		/// per load.
		/// </summary>
		private void GetDeducteeDetail()
		{
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			// The grid is cleared again because this method is also reached directly from the
			// month combo.
			this.FillGrid(this.GrdCerNo);
			// Contractors are reached through tblWorksContAward, and the left joins keep TDS rows
			// with no award or contractor. Such a group has a null id and name, which ToString
			// turns into empty strings in columns 0 and 1.
			dataTable = this.Con.Execute("Select Distinct  b.nId as `nId`, b.cContName,Sum(a.nTDSAmt) as `nTDSAmt` from (tblTDSDetail as a    left join tblWorksContAward as c On a.nRefId=c.nId ) left join  tblContractorMaster as b On c.nContid=b.nID Where a.nCodeNo=" + clsCommon.vCodeNo.ToString() + " and a.nFinYear =" + clsCommon.nFyear.ToString() + " and a.nPeriod = " + clsCommon.nPeriodID.ToString() + " and a.nReturnID = " + clsCommon.nReturnId.ToString() + " Group by b.nId,b.cContName ", "DATA");
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// A placeholder row is added and its cells are overwritten just below.
					this.GrdCerNo.Rows.Add(new object[]
					{
						1
					});
					// Row i of the grid is row i of dataTable, because FillGrid cleared the grid
					// at the start.
					this.GrdCerNo[0, i].Value = dataTable.Rows[i]["nId"].ToString();
					this.GrdCerNo[1, i].Value = dataTable.Rows[i]["cContName"].ToString();
					this.GrdCerNo[2, i].Value = dataTable.Rows[i]["nTDSAmt"].ToString();
					object[] challanQuery = new object[10];
					challanQuery[0] = "Select nChallanId from tblTDSDetail  Where nCodeNo=";
					challanQuery[1] = clsCommon.vCodeNo;
					challanQuery[2] = " and nFinYear = ";
					challanQuery[3] = clsCommon.nFyear;
					challanQuery[4] = " and nPeriod = ";
					challanQuery[5] = clsCommon.nPeriodID;
					challanQuery[6] = " and nReturnID = ";
					challanQuery[7] = clsCommon.nReturnId;
					challanQuery[8] = "  and nContid = ";
					// Program.val turns the contractor id into a number for the query text.
					challanQuery[9] = Program.val(string.Concat(dataTable.Rows[i]["nId"]));
					// Only whether the returned string is empty matters here. Its value is not
					// used in the deposit query below.
					string cChallanId = this.Con.ExecuteResult(string.Concat(challanQuery));
					// An empty result means no challan is linked, so the deposited column is left
					// blank.
					if (cChallanId != "")
					{
						object[] depositQuery = new object[9];
						depositQuery[0] = "Select SUM(nTDSAmt) as `nTDSAmt` from tblTDSDetail as a left join tblContractorMaster as b  On a.nContId = b.nId Where a.nCodeNo=";
						depositQuery[1] = clsCommon.vCodeNo;
						depositQuery[2] = " and a.nFinYear =";
						depositQuery[3] = clsCommon.nFyear;
						depositQuery[4] = " and a.nPeriod = ";
						depositQuery[5] = clsCommon.nPeriodID;
						depositQuery[6] = " and a.nReturnID = ";
						depositQuery[7] = clsCommon.nReturnId;
						// Unlike the grouped query above, this one matches the contractor through
						// a.nContId directly and sums every row of the return with a positive
						// nChallanId.
						depositQuery[8] = " and nChallanId >0 and a.nContId = " + Program.val(string.Concat(dataTable.Rows[i]["nId"])) + " Group by b.nId,b.cContName ";
						dataTable2 = this.Con.Execute(string.Concat(depositQuery), "DATA2");
						// If no row comes back, column 3 keeps its empty value.
						if (dataTable2.Rows.Count > 0)
						{
							this.GrdCerNo[3, i].Value = System.Convert.ToDouble(this.GrdCerNo[3, i].Value) + Program.val(string.Concat(dataTable2.Rows[0]["nTDSAmt"]));
						}
					}
					else
					{
						this.GrdCerNo[3, i].Value = "";
					}
					// The certificate number already saved for this contractor and month index is
					// shown; an empty result leaves the cell blank.
					this.GrdCerNo[4, i].Value = this.Con.ExecuteResult(string.Concat(new object[]
					{
						"Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=",
						clsCommon.vCodeNo,
						" and nFinYear =",
						clsCommon.nFyear,
						" and nPeriod = ",
						clsCommon.nPeriodID,
						" and nReturnID = ",
						clsCommon.nReturnId,
						" and nMonthID = ",
						this.CmbMonth.SelectedIndex,
						"  and nRecID = ",
						dataTable.Rows[i]["nId"]
					}));
				}
			}
		}
		/// <summary>
		/// Reloads the grid for the chosen month when SelectedIndex is above 0, and otherwise hands
		/// over to GetDeducteeDetail. The month branch repeats that method's steps, with an added
		/// nMonthId filter on each TDS query.
		/// </summary>
		private void CmbMonth_SelectedValueChanged(object sender, EventArgs e)
		{
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			// Index 0 is the 'ALL' row, which reloads the full period through GetDeducteeDetail.
			if (System.Convert.ToInt16(this.CmbMonth.SelectedIndex) > 0)
			{
				this.FillGrid(this.GrdCerNo);
				// SelectedValue here is the month nID bound at load, for example 4 for the row
				// with nID 4. It limits both the sums and the contractor list to that month.
				dataTable = this.Con.Execute("select  Distinct b.nId as `nId`, b.cContName,Sum(a.nTDSAmt) as `nTDSAmt` from (tblTDSDetail as a    left join tblWorksContAward as c On a.nRefId=c.nId ) left join  tblContractorMaster as b On c.nContid=b.nID Where a.nCodeNo=" + clsCommon.vCodeNo.ToString() + " and a.nFinYear =" + clsCommon.nFyear.ToString() + " and a.nPeriod = " + clsCommon.nPeriodID.ToString() + " and a.nReturnID = " + clsCommon.nReturnId.ToString() + " and nMonthId =" + this.CmbMonth.SelectedValue + " Group by b.nId,b.cContName ", "DATA");
				if (dataTable.Rows.Count > 0)
				{
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						this.GrdCerNo.Rows.Add(new object[]
						{
							1
						});
						this.GrdCerNo[0, i].Value = dataTable.Rows[i]["nId"].ToString();
						this.GrdCerNo[1, i].Value = dataTable.Rows[i]["cContName"].ToString();
						this.GrdCerNo[2, i].Value = dataTable.Rows[i]["nTDSAmt"].ToString();
						object[] challanQuery = new object[12];
						challanQuery[0] = "Select nChallanId from tblTDSDetail  Where nCodeNo=";
						challanQuery[1] = clsCommon.vCodeNo;
						challanQuery[2] = " and nFinYear =";
						challanQuery[3] = clsCommon.nFyear;
						challanQuery[4] = " and nPeriod = ";
						challanQuery[5] = clsCommon.nPeriodID;
						challanQuery[6] = " and nReturnID = ";
						challanQuery[7] = clsCommon.nReturnId;
						challanQuery[8] = " and nMonthId =";
						challanQuery[9] = this.CmbMonth.SelectedValue;
						challanQuery[10] = " and nContid = ";
						// Here the id is concatenated as the raw row value, without the
						// Program.val conversion used in GetDeducteeDetail.
						challanQuery[11] = dataTable.Rows[i]["nId"];
						string cChallanId = this.Con.ExecuteResult(string.Concat(challanQuery));
						if (cChallanId != "")
						{
							object[] depositQuery = new object[11];
							depositQuery[0] = "Select SUM(nTDSAmt) as `nTDSAmt` from tblTDSDetail as a left join tblContractorMaster as b  On a.nContId = b.nId Where a.nCodeNo=";
							depositQuery[1] = clsCommon.vCodeNo;
							depositQuery[2] = " and a.nFinYear =";
							depositQuery[3] = clsCommon.nFyear;
							depositQuery[4] = " and a.nPeriod = ";
							depositQuery[5] = clsCommon.nPeriodID;
							depositQuery[6] = " and a.nReturnID = ";
							depositQuery[7] = clsCommon.nReturnId;
							// In the single-month view, the deposit sum is limited to the challan
							// id returned just above.
							depositQuery[8] = " and nChallanId >0  and nChallanId = ";
							depositQuery[9] = cChallanId;
							depositQuery[10] = " Group by b.nId ";
							dataTable2 = this.Con.Execute(string.Concat(depositQuery), "DATA2");
							if (dataTable2.Rows.Count > 0)
							{
								// As in GetDeducteeDetail, the empty cell converts to 0, so the
								// result is the first returned sum.
								this.GrdCerNo[3, i].Value = System.Convert.ToDouble(this.GrdCerNo[3, i].Value) + Program.val(string.Concat(dataTable2.Rows[0]["nTDSAmt"]));
							}
						}
						else
						{
							// No challan for this contractor in this month leaves the deposited
							// column blank.
							this.GrdCerNo[3, i].Value = "";
						}
						// The saved number is looked up by SelectedIndex. With month rows ordered
						// by nID 1 to 12 and one row per month, index 4 equals nID 4.
						this.GrdCerNo[4, i].Value = this.Con.ExecuteResult(string.Concat(new object[]
						{
							"Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=",
							clsCommon.vCodeNo,
							" and nFinYear =",
							clsCommon.nFyear,
							" and nPeriod = ",
							clsCommon.nPeriodID,
							" and nReturnID = ",
							clsCommon.nReturnId,
							" and nMonthID = ",
							this.CmbMonth.SelectedIndex,
							" and nRecID = ",
							dataTable.Rows[i]["nId"]
						}));
					}
				}
			}
			else
			{
				// GetDeducteeDetail clears the grid again, so this call only repeats the rebuild.
				this.FillGrid(this.GrdCerNo);
				this.GetDeducteeDetail();
			}
		}
		/// <summary>
		/// Fills column 4 of the rows already in the grid from the initial option, the format
		/// texts, the separator and the serial i + 1. Nothing is saved until Save is pressed.
		/// Values set in code do not raise CellEndEdit, so the hidden column 5 is not marked.
		/// </summary>
		private void CmdApply_Click(object sender, EventArgs e)
		{
			string contName = "";
			// Index 0 is the ALL row and uses the whole-period query; any other index takes the
			// month query with SelectedValue.
			if (this.CmbMonth.SelectedIndex == 0)
			{
				this.DT = this.Con.Execute("select  Distinct b.nId as `nId`, b.cContName,Sum(a.nTDSAmt) as `nTDSAmt` from (tblTDSDetail as a    left join tblWorksContAward as c On a.nRefId=c.nId ) left join  tblContractorMaster as b On c.nContid=b.nID Where a.nCodeNo=" + clsCommon.vCodeNo.ToString() + " and a.nFinYear =" + clsCommon.nFyear.ToString() + " and a.nPeriod = " + clsCommon.nPeriodID.ToString() + " and a.nReturnID = " + clsCommon.nReturnId.ToString() + "  Group by b.nId,b.cContName ", "DATA");
			}
			else
			{
				this.DT = this.Con.Execute("select  Distinct b.nId as `nId`, b.cContName,Sum(a.nTDSAmt) as `nTDSAmt` from (tblTDSDetail as a    left join tblWorksContAward as c On a.nRefId=c.nId ) left join  tblContractorMaster as b On c.nContid=b.nID Where a.nCodeNo=" + clsCommon.vCodeNo.ToString() + " and a.nFinYear =" + clsCommon.nFyear.ToString() + " and a.nPeriod = " + clsCommon.nPeriodID.ToString() + " and a.nReturnID = " + clsCommon.nReturnId.ToString() + " and nMonthId =" + this.CmbMonth.SelectedValue + " Group by b.nId,b.cContName ", "DATA");
			}
			// Grid row i is matched to DT row i, so this query must return contractors in the same
			// order as the query that filled the grid. The serial restarts at 1 on every Apply.
			for (int i = 0; i < this.DT.Rows.Count; i++)
			{
				// Trimming means a name with leading spaces such as "  Alpha" still gives the
				// initial "A", and a name of only spaces counts as empty.
				contName = this.DT.Rows[i]["cContName"].ToString().Trim();
				// A blank name with the box ticked fails this test and falls through to the
				// branches below, so that row gets a number without an initial.
				if (this.ChkCha.Checked && contName != "")
				{
					// Only the branches below produce a number; combinations that match none of
					// them, such as the third format alone, leave the cell unchanged.
					if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "" && this.CmbSep.Text == "")
					{
						// Empty contractor names skip these branches, as Substring(0, 1) would throw. With no format and
						// no separator, "Alpha Works" in row 3 gives "A3".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							i + 1
						});
					}
					else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text != "")
					{
						// With "/" and formats 2012-13, 2013-14 and 2014-15, row 3 of "Alpha
						// Works" gives "A/2012-13/2013-14/2014-15/3".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat1.Text,
							this.CmbSep.Text,
							this.CmbFormat2.Text,
							this.CmbSep.Text,
							this.CmbFormat3.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "" && this.CmbSep.Text != "")
					{
						// With separator "/" and no formats, row 2 of "Beta Traders" gives "B/2".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text != "")
					{
						// Branches with one or two formats do not check the separator, so an empty
						// separator joins the parts directly, for example "A2013-142014-153".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat2.Text,
							this.CmbSep.Text,
							this.CmbFormat3.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text != "")
					{
						// With "-", first format "2012-13" and third format "14-15", row 1 of
						// "Alpha Works" gives "A-2012-13-14-15-1".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat1.Text,
							this.CmbSep.Text,
							this.CmbFormat3.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text == "")
					{
						// With "/" and formats 2012-13 and 2013-14, row 2 of "Alpha Works" gives
						// "A/2012-13/2013-14/2".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat1.Text,
							this.CmbSep.Text,
							this.CmbFormat2.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "")
					{
						// With "/" and only the first format 2012-13, row 5 of "Alpha Works" gives
						// "A/2012-13/5".
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat1.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
					else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text == "")
					{
						// The second format alone, for example "2013-14" with "-", gives
						// "A-2013-14-1" for row 1.
						this.GrdCerNo[4, i].Value = string.Concat(new object[]
						{
							contName.Substring(0, 1),
							this.CmbSep.Text,
							this.CmbFormat2.Text,
							this.CmbSep.Text,
							i + 1
						});
					}
				}
				else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "" && this.CmbSep.Text == "")
				{
					// The value is an int, not a string; it is saved through Convert.ToString.
					this.GrdCerNo[4, i].Value = i + 1;
				}
				else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text != "")
				{
					// Without the initial, formats 2012-13, 2013-14 and 2014-15 with "/" give
					// "2012-13/2013-14/2014-15/1" for row 1.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat1.Text,
						this.CmbSep.Text,
						this.CmbFormat2.Text,
						this.CmbSep.Text,
						this.CmbFormat3.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
				else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "" && this.CmbSep.Text != "")
				{
					// Without the name initial, a separator alone adds nothing and the number is
					// just the serial.
					this.GrdCerNo[4, i].Value = i + 1;
				}
				else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text != "")
				{
					// Formats 2013-14 and 2014-15 with "/" give "2013-14/2014-15/2" for row 2.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat2.Text,
						this.CmbSep.Text,
						this.CmbFormat3.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
				else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text != "")
				{
					// The first and third formats with "-" give, for example, "2012-13-14-15-3"
					// for row 3.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat1.Text,
						this.CmbSep.Text,
						this.CmbFormat3.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
				else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text == "")
				{
					// The first two formats with "/" give, for example, "2012-13/2013-14/1" for
					// row 1.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat1.Text,
						this.CmbSep.Text,
						this.CmbFormat2.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
				else if (this.CmbFormat1.Text != "" && this.CmbFormat2.Text == "" && this.CmbFormat3.Text == "")
				{
					// The first format 2012-13 with "-" gives "2012-13-4" for row 4.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat1.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
				else if (this.CmbFormat1.Text == "" && this.CmbFormat2.Text != "" && this.CmbFormat3.Text == "")
				{
					// The second format alone with "/" gives "2013-14/1" for row 1. The third
					// format alone matches no branch here either, so the cell keeps its value.
					this.GrdCerNo[4, i].Value = string.Concat(new object[]
					{
						this.CmbFormat2.Text,
						this.CmbSep.Text,
						i + 1
					});
				}
			}
		}
		/// <summary>
		/// Asks for a target file and passes the whole grid, hidden columns included, to
		/// Program.ExportToExcel.
		/// </summary>
		private void CmdExportExcel_Click(object sender, EventArgs e)
		{
			// The filter limits the dialog's listing to .xls files.
			this.SVD.Filter = "Excel Files |*.xls";
			// FileName is reset so that a cancelled dialog leaves it empty and the export is
			// skipped.
			this.SVD.FileName = "";
			this.SVD.ShowDialog();
			string fileName = this.SVD.FileName;
			if (fileName == "")
			{
				return;
			}
			// Writes the grid under a "Certificate Details" title. A1 to F1 covers the six grid
			// columns, and the list gives column widths.
			Program.ExportToExcel(this.GrdCerNo, 
				fileName, 
				1, 
				"Certificate Details", 
				"A1", 
				"F1", 
				"20,25,20,25,25,25,25,25");
		}
	}
}
