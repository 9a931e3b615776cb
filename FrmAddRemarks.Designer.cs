namespace ValraNex
{
	partial class FrmAddRemarks
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.GrdRemarks = new System.Windows.Forms.DataGridView();
			this.lblDes = new System.Windows.Forms.Label();
			this.Cmdselect = new System.Windows.Forms.Button();
			this.cmdcancel = new System.Windows.Forms.Button();
			this.TxtDesSearch = new KDKText();
			((System.ComponentModel.ISupportInitialize)(this.GrdRemarks)).BeginInit();
			this.SuspendLayout();
			// 
			// GrdRemarks
			// 
			this.GrdRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.GrdRemarks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GrdRemarks.Location = new System.Drawing.Point(12, 38);
			this.GrdRemarks.Name = "GrdRemarks";
			this.GrdRemarks.Size = new System.Drawing.Size(447, 221);
			this.GrdRemarks.TabIndex = 0;
			this.GrdRemarks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRemarks_CellDoubleClick);
			this.GrdRemarks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRemarks_CellClick);
			this.GrdRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdRemarks_KeyDown);
			// 
			// lblDes
			// 
			this.lblDes.AutoSize = true;
			this.lblDes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDes.Location = new System.Drawing.Point(10, 15);
			this.lblDes.Name = "lblDes";
			this.lblDes.Size = new System.Drawing.Size(108, 13);
			this.lblDes.TabIndex = 2;
			this.lblDes.Text = "Description Name";
			// 
			// Cmdselect
			// 
			this.Cmdselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cmdselect.Location = new System.Drawing.Point(331, 265);
			this.Cmdselect.Name = "Cmdselect";
			this.Cmdselect.Size = new System.Drawing.Size(63, 23);
			this.Cmdselect.TabIndex = 5;
			this.Cmdselect.Text = "&Select";
			this.Cmdselect.UseVisualStyleBackColor = true;
			this.Cmdselect.Click += new System.EventHandler(this.Cmdselect_Click);
			// 
			// cmdcancel
			// 
			this.cmdcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdcancel.Location = new System.Drawing.Point(399, 265);
			this.cmdcancel.Name = "cmdcancel";
			this.cmdcancel.Size = new System.Drawing.Size(59, 23);
			this.cmdcancel.TabIndex = 6;
			this.cmdcancel.Text = "&Cancel";
			this.cmdcancel.UseVisualStyleBackColor = true;
			this.cmdcancel.Click += new System.EventHandler(this.cmdcancel_Click);
			// 
			// TxtDesSearch
			// 
			this.TxtDesSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TxtDesSearch.LimitMax = 99999999999999D;
			this.TxtDesSearch.LimitMin = -99999999999999D;
			this.TxtDesSearch.Location = new System.Drawing.Point(139, 13);
			this.TxtDesSearch.MaxLength = 75;
			this.TxtDesSearch.Name = "TxtDesSearch";
			this.TxtDesSearch.ReadOnly = false;
			this.TxtDesSearch.Size = new System.Drawing.Size(320, 20);
			this.TxtDesSearch.TabIndex = 1;
			this.TxtDesSearch.TextType = enTextType.typText;
			this.TxtDesSearch.TextValue = "";
			this.TxtDesSearch.TextChange += new System.EventHandler(this.TxtDesSearch_TextChange);
			// 
			// FrmAddRemarks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(476, 291);
			this.Controls.Add(this.Cmdselect);
			this.Controls.Add(this.cmdcancel);
			this.Controls.Add(this.lblDes);
			this.Controls.Add(this.TxtDesSearch);
			this.Controls.Add(this.GrdRemarks);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddRemarks";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Remarks";
			this.Load += new System.EventHandler(this.FrmAddRemarks_Load);
			((System.ComponentModel.ISupportInitialize)(this.GrdRemarks)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.DataGridView GrdRemarks;
		private KDKText TxtDesSearch;
		private System.Windows.Forms.Label lblDes;
		private System.Windows.Forms.Button Cmdselect;
		private System.Windows.Forms.Button cmdcancel;
		private System.Windows.Forms.DataGridView DGrid;
	}
}
