namespace ValraNex.Forms
{
    partial class FrmLabelPrinting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLabelPrinting));
            this.CmdFont = new System.Windows.Forms.Button();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.GrplabelPrint = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkSelectAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GrpPreview = new System.Windows.Forms.GroupBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.ChkUPreFix = new System.Windows.Forms.CheckBox();
            this.GrpCase = new System.Windows.Forms.GroupBox();
            this.RptNoCase = new System.Windows.Forms.RadioButton();
            this.RptPCase = new System.Windows.Forms.RadioButton();
            this.RptUCase = new System.Windows.Forms.RadioButton();
            this.RptLcase = new System.Windows.Forms.RadioButton();
            this.Cmbalignment = new System.Windows.Forms.ComboBox();
            this.lblAlinment = new System.Windows.Forms.Label();
            this.CmdAddress = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.CmdSetting = new System.Windows.Forms.Button();
            this.GrdLabelPrint = new System.Windows.Forms.DataGridView();
            this.TxtCopyNo = new KDKText();
            this.GrplabelPrint.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GrpPreview.SuspendLayout();
            this.GrpCase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdLabelPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdFont
            // 
            this.CmdFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFont.ForeColor = System.Drawing.Color.Black;
            this.CmdFont.Location = new System.Drawing.Point(176, 51);
            this.CmdFont.Name = "CmdFont";
            this.CmdFont.Size = new System.Drawing.Size(130, 23);
            this.CmdFont.TabIndex = 13;
            this.CmdFont.Text = "&Name Formatting";
            this.CmdFont.UseVisualStyleBackColor = true;
            this.CmdFont.Click += new System.EventHandler(this.CmdFont_Click);
            // 
            // GrplabelPrint
            // 
            this.GrplabelPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrplabelPrint.Controls.Add(this.groupBox1);
            this.GrplabelPrint.Controls.Add(this.CmdExit);
            this.GrplabelPrint.Controls.Add(this.CmdPrint);
            this.GrplabelPrint.Controls.Add(this.CmdSetting);
            this.GrplabelPrint.Controls.Add(this.GrdLabelPrint);
            this.GrplabelPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrplabelPrint.Location = new System.Drawing.Point(7, 2);
            this.GrplabelPrint.Name = "GrplabelPrint";
            this.GrplabelPrint.Size = new System.Drawing.Size(912, 448);
            this.GrplabelPrint.TabIndex = 14;
            this.GrplabelPrint.TabStop = false;
            this.GrplabelPrint.Text = "Label Printing";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.ChkSelectAll);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtCopyNo);
            this.groupBox1.Controls.Add(this.GrpPreview);
            this.groupBox1.Controls.Add(this.ChkUPreFix);
            this.groupBox1.Controls.Add(this.GrpCase);
            this.groupBox1.Controls.Add(this.Cmbalignment);
            this.groupBox1.Controls.Add(this.lblAlinment);
            this.groupBox1.Controls.Add(this.CmdAddress);
            this.groupBox1.Controls.Add(this.CmdFont);
            this.groupBox1.Location = new System.Drawing.Point(16, 257);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 183);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Label Printing Setting";
            // 
            // ChkSelectAll
            // 
            this.ChkSelectAll.AutoSize = true;
            this.ChkSelectAll.Location = new System.Drawing.Point(386, 57);
            this.ChkSelectAll.Name = "ChkSelectAll";
            this.ChkSelectAll.Size = new System.Drawing.Size(87, 17);
            this.ChkSelectAll.TabIndex = 17;
            this.ChkSelectAll.Text = "Select All";
            this.ChkSelectAll.UseVisualStyleBackColor = true;
            this.ChkSelectAll.CheckedChanged += new System.EventHandler(this.ChkSelectAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(383, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "No. of Copies";
            // 
            // GrpPreview
            // 
            this.GrpPreview.Controls.Add(this.lblAddress);
            this.GrpPreview.Controls.Add(this.lblLabel);
            this.GrpPreview.Location = new System.Drawing.Point(173, 110);
            this.GrpPreview.Name = "GrpPreview";
            this.GrpPreview.Size = new System.Drawing.Size(425, 67);
            this.GrpPreview.TabIndex = 14;
            this.GrpPreview.TabStop = false;
            this.GrpPreview.Text = "Preview";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(9, 37);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(402, 18);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "B-12,Rose Villa,Park Nagar,Main Road,Central Area,Sample City";
            // 
            // lblLabel
            // 
            this.lblLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLabel.Location = new System.Drawing.Point(11, 17);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(397, 20);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "Sample Traders Pvt. Ltd.";
            // 
            // ChkUPreFix
            // 
            this.ChkUPreFix.AutoSize = true;
            this.ChkUPreFix.Location = new System.Drawing.Point(8, 130);
            this.ChkUPreFix.Name = "ChkUPreFix";
            this.ChkUPreFix.Size = new System.Drawing.Size(93, 17);
            this.ChkUPreFix.TabIndex = 9;
            this.ChkUPreFix.Text = "Use Prefix";
            this.ChkUPreFix.UseVisualStyleBackColor = true;
            this.ChkUPreFix.CheckedChanged += new System.EventHandler(this.ChkUPreFix_CheckedChanged);
            // 
            // GrpCase
            // 
            this.GrpCase.Controls.Add(this.RptNoCase);
            this.GrpCase.Controls.Add(this.RptPCase);
            this.GrpCase.Controls.Add(this.RptUCase);
            this.GrpCase.Controls.Add(this.RptLcase);
            this.GrpCase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpCase.Location = new System.Drawing.Point(6, 17);
            this.GrpCase.Name = "GrpCase";
            this.GrpCase.Size = new System.Drawing.Size(160, 100);
            this.GrpCase.TabIndex = 8;
            this.GrpCase.TabStop = false;
            this.GrpCase.Text = "Change Case";
            // 
            // RptNoCase
            // 
            this.RptNoCase.AutoSize = true;
            this.RptNoCase.Location = new System.Drawing.Point(18, 76);
            this.RptNoCase.Name = "RptNoCase";
            this.RptNoCase.Size = new System.Drawing.Size(88, 17);
            this.RptNoCase.TabIndex = 0;
            this.RptNoCase.TabStop = true;
            this.RptNoCase.Text = "No Change";
            this.RptNoCase.UseVisualStyleBackColor = true;
            this.RptNoCase.CheckedChanged += new System.EventHandler(this.RptLcase_CheckedChanged);
            // 
            // RptPCase
            // 
            this.RptPCase.AutoSize = true;
            this.RptPCase.Location = new System.Drawing.Point(18, 16);
            this.RptPCase.Name = "RptPCase";
            this.RptPCase.Size = new System.Drawing.Size(96, 17);
            this.RptPCase.TabIndex = 0;
            this.RptPCase.TabStop = true;
            this.RptPCase.Text = "Proper Case";
            this.RptPCase.UseVisualStyleBackColor = true;
            this.RptPCase.CheckedChanged += new System.EventHandler(this.RptLcase_CheckedChanged);
            // 
            // RptUCase
            // 
            this.RptUCase.AutoSize = true;
            this.RptUCase.Location = new System.Drawing.Point(18, 55);
            this.RptUCase.Name = "RptUCase";
            this.RptUCase.Size = new System.Drawing.Size(98, 17);
            this.RptUCase.TabIndex = 0;
            this.RptUCase.TabStop = true;
            this.RptUCase.Text = "UPPER CASE";
            this.RptUCase.UseVisualStyleBackColor = true;
            this.RptUCase.CheckedChanged += new System.EventHandler(this.RptLcase_CheckedChanged);
            // 
            // RptLcase
            // 
            this.RptLcase.AutoSize = true;
            this.RptLcase.Location = new System.Drawing.Point(18, 35);
            this.RptLcase.Name = "RptLcase";
            this.RptLcase.Size = new System.Drawing.Size(86, 17);
            this.RptLcase.TabIndex = 0;
            this.RptLcase.TabStop = true;
            this.RptLcase.Text = "lower case";
            this.RptLcase.UseVisualStyleBackColor = true;
            this.RptLcase.CheckedChanged += new System.EventHandler(this.RptLcase_CheckedChanged);
            // 
            // Cmbalignment
            // 
            this.Cmbalignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmbalignment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmbalignment.FormattingEnabled = true;
            this.Cmbalignment.Location = new System.Drawing.Point(262, 24);
            this.Cmbalignment.Name = "Cmbalignment";
            this.Cmbalignment.Size = new System.Drawing.Size(117, 21);
            this.Cmbalignment.TabIndex = 7;
            this.Cmbalignment.SelectedIndexChanged += new System.EventHandler(this.Cmbalignment_SelectedIndexChanged);
            // 
            // lblAlinment
            // 
            this.lblAlinment.AutoSize = true;
            this.lblAlinment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlinment.ForeColor = System.Drawing.Color.Black;
            this.lblAlinment.Location = new System.Drawing.Point(176, 25);
            this.lblAlinment.Name = "lblAlinment";
            this.lblAlinment.Size = new System.Drawing.Size(64, 13);
            this.lblAlinment.TabIndex = 6;
            this.lblAlinment.Text = "Alignment";
            // 
            // CmdAddress
            // 
            this.CmdAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAddress.ForeColor = System.Drawing.Color.Black;
            this.CmdAddress.Location = new System.Drawing.Point(177, 80);
            this.CmdAddress.Name = "CmdAddress";
            this.CmdAddress.Size = new System.Drawing.Size(129, 23);
            this.CmdAddress.TabIndex = 13;
            this.CmdAddress.Text = "&Address Formatting";
            this.CmdAddress.UseVisualStyleBackColor = true;
            this.CmdAddress.Visible = false;
            this.CmdAddress.Click += new System.EventHandler(this.CmdAddress_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new System.Drawing.Point(832, 419);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(60, 23);
            this.CmdExit.TabIndex = 17;
            this.CmdExit.Text = "Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPrint.Location = new System.Drawing.Point(770, 419);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(58, 23);
            this.CmdPrint.TabIndex = 16;
            this.CmdPrint.Text = "Print";
            this.CmdPrint.UseVisualStyleBackColor = true;
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdSetting
            // 
            this.CmdSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSetting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSetting.Location = new System.Drawing.Point(708, 419);
            this.CmdSetting.Name = "CmdSetting";
            this.CmdSetting.Size = new System.Drawing.Size(56, 23);
            this.CmdSetting.TabIndex = 15;
            this.CmdSetting.Text = "Setting";
            this.CmdSetting.UseVisualStyleBackColor = true;
            this.CmdSetting.Visible = false;
            this.CmdSetting.Click += new System.EventHandler(this.CmdSetting_Click);
            // 
            // GrdLabelPrint
            // 
            this.GrdLabelPrint.AllowUserToDeleteRows = false;
            this.GrdLabelPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdLabelPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdLabelPrint.Location = new System.Drawing.Point(16, 19);
            this.GrdLabelPrint.Name = "GrdLabelPrint";
            this.GrdLabelPrint.ReadOnly = true;
            this.GrdLabelPrint.Size = new System.Drawing.Size(876, 232);
            this.GrdLabelPrint.TabIndex = 14;
            // 
            // TxtCopyNo
            // 
            this.TxtCopyNo.LimitMax = 99999999999999D;
            this.TxtCopyNo.LimitMin = -99999999999999D;
            this.TxtCopyNo.Location = new System.Drawing.Point(481, 23);
            this.TxtCopyNo.MaxLength = 75;
            this.TxtCopyNo.Name = "TxtCopyNo";
            this.TxtCopyNo.ReadOnly = false;
            this.TxtCopyNo.Size = new System.Drawing.Size(68, 27);
            this.TxtCopyNo.TabIndex = 15;
            this.TxtCopyNo.TextType = enTextType.typText;
            this.TxtCopyNo.TextValue = "";
            // 
            // FrmLabelPrinting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(931, 458);
            this.ControlBox = false;
            this.Controls.Add(this.GrplabelPrint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLabelPrinting";
            this.Text = "Label Printing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmLabelPrinting_Load);
            this.GrplabelPrint.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GrpPreview.ResumeLayout(false);
            this.GrpCase.ResumeLayout(false);
            this.GrpCase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdLabelPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CmdFont;
        private System.Windows.Forms.FontDialog FontDialog1;
        private System.Windows.Forms.GroupBox GrplabelPrint;
        private System.Windows.Forms.DataGridView GrdLabelPrint;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdPrint;
        private System.Windows.Forms.Button CmdSetting;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox Cmbalignment;
        private System.Windows.Forms.Label lblAlinment;
        private System.Windows.Forms.GroupBox GrpCase;
        private System.Windows.Forms.RadioButton RptNoCase;
        private System.Windows.Forms.RadioButton RptPCase;
        private System.Windows.Forms.RadioButton RptUCase;
        private System.Windows.Forms.RadioButton RptLcase;
        private System.Windows.Forms.CheckBox ChkUPreFix;
        private System.Windows.Forms.Button CmdAddress;
        private System.Windows.Forms.GroupBox GrpPreview;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label label1;
        private KDKText TxtCopyNo;
        private System.Windows.Forms.CheckBox ChkSelectAll;
    }
}
