namespace ValraNex.Forms
{
    partial class FrmAuditApplicableMIS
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.CmbSearch = new System.Windows.Forms.ComboBox();
            this.TxtSearch = new KDKText();
            this.CmdSearch = new System.Windows.Forms.Button();
            this.GrdNameOfCAFirm = new ValraNex.ValueChangeGrid();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdNameOfCAFirm)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.CmdSearch);
            this.groupBox1.Controls.Add(this.GrdNameOfCAFirm);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(854, 429);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Applicable Audit (MIS of Audit)";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.CmdSave, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdExit, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(697, 394);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(146, 29);
            this.tableLayoutPanel2.TabIndex = 65;
            // 
            // CmdSave
            // 
            this.CmdSave.Enabled = false;
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.Location = new System.Drawing.Point(3, 3);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(67, 23);
            this.CmdSave.TabIndex = 7;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new System.Drawing.Point(76, 3);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(67, 23);
            this.CmdExit.TabIndex = 8;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtSearch, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(831, 35);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Search By :";
            // 
            // CmbSearch
            // 
            this.CmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSearch.FormattingEnabled = true;
            this.CmbSearch.Location = new System.Drawing.Point(103, 6);
            this.CmbSearch.Name = "CmbSearch";
            this.CmbSearch.Size = new System.Drawing.Size(359, 22);
            this.CmbSearch.TabIndex = 4;
            // 
            // TxtSearch
            // 
            this.TxtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSearch.LimitMax = 99999999999999D;
            this.TxtSearch.LimitMin = -99999999999999D;
            this.TxtSearch.Location = new System.Drawing.Point(469, 6);
            this.TxtSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TxtSearch.MaxLength = 75;
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.ReadOnly = false;
            this.TxtSearch.Size = new System.Drawing.Size(358, 22);
            this.TxtSearch.TabIndex = 5;
            this.TxtSearch.TextType = enTextType.typText;
            this.TxtSearch.TextValue = "";
            // 
            // CmdSearch
            // 
            this.CmdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSearch.Location = new System.Drawing.Point(772, 61);
            this.CmdSearch.Name = "CmdSearch";
            this.CmdSearch.Size = new System.Drawing.Size(68, 23);
            this.CmdSearch.TabIndex = 6;
            this.CmdSearch.Text = "Sea&rch";
            this.CmdSearch.UseVisualStyleBackColor = true;
            this.CmdSearch.Click += new System.EventHandler(this.CmdSearch_Click);
            // 
            // GrdNameOfCAFirm
            // 
            this.GrdNameOfCAFirm.AllowUserToResizeColumns = false;
            this.GrdNameOfCAFirm.AllowUserToResizeRows = false;
            this.GrdNameOfCAFirm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdNameOfCAFirm.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GrdNameOfCAFirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdNameOfCAFirm.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GrdNameOfCAFirm.Location = new System.Drawing.Point(12, 97);
            this.GrdNameOfCAFirm.Name = "GrdNameOfCAFirm";
            this.GrdNameOfCAFirm.Size = new System.Drawing.Size(831, 294);
            this.GrdNameOfCAFirm.TabIndex = 2;
            this.GrdNameOfCAFirm.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdNameOfCAFirm_CellClick);
            this.GrdNameOfCAFirm.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdNameOfCAFirm_CellContentClick);
            this.GrdNameOfCAFirm.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdNameOfCAFirm_CellValueChanged);
            this.GrdNameOfCAFirm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdNameOfCAFirm_DataError);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
            // 
            // FrmAuditApplicableMIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 446);
            this.Controls.Add(this.groupBox1);
            this.helpProvider1.SetHelpKeyword(this, "Audit_Mis.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "FrmAuditApplicableMIS";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Applicable Audit (MIS of Audit)";
            this.Load += new System.EventHandler(this.FrmAuditApplicableMIS_Load);
            this.Resize += new System.EventHandler(this.FrmAuditApplicableMIS_Resize);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdNameOfCAFirm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdSearch;
        private KDKText TxtSearch;
        private System.Windows.Forms.ComboBox CmbSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView GrdNameOfCAFirm;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
