namespace ValraNex.Forms
{
    partial class FrmTaxPaymentdetails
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
            this.components = new System.ComponentModel.Container();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CMDCancel = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.Group1 = new System.Windows.Forms.GroupBox();
            this.CmdIntCalculator = new System.Windows.Forms.Button();
            this.CmdePayment = new System.Windows.Forms.Button();
            this.CmdMTR6 = new System.Windows.Forms.Button();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdExportToExl = new System.Windows.Forms.Button();
            this.PB1 = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.VSChallanList = new System.Windows.Forms.DataGridView();
            this.CmdGenerateChln = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TxtNameofBranch = new KDKText();
            this.CmbChallanType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbNameofBank = new System.Windows.Forms.ComboBox();
            this.TxtDateofPayment = new KDKText();
            this.TxtChallanNo = new KDKText();
            this.TxtLateFees = new KDKText();
            this.lblVAtCST = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CmdAuto = new System.Windows.Forms.Button();
            this.CmbTaxLiability = new System.Windows.Forms.ComboBox();
            this.CmbSltPeriod = new System.Windows.Forms.ComboBox();
            this.TxtIntrestAmt = new KDKText();
            this.TxtAmtDeposited = new KDKText();
            this.TxtDueDate = new KDKText();
            this.ChkView = new System.Windows.Forms.CheckBox();
            this.TxtAmtOfCST = new KDKText();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.SVD = new System.Windows.Forms.SaveFileDialog();
            this.TP1 = new System.Windows.Forms.ToolTip(this.components);
            this.WebBrowserePayment = new System.Windows.Forms.WebBrowser();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.CmdeFileExit = new System.Windows.Forms.Button();
            this.Group1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VSChallanList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(397, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Challan Number";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Name of Branch";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Due Date";
            // 
            // CMDCancel
            // 
            this.CMDCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CMDCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CMDCancel.Location = new System.Drawing.Point(119, 3);
            this.CMDCancel.Name = "CMDCancel";
            this.CMDCancel.Size = new System.Drawing.Size(55, 23);
            this.CMDCancel.TabIndex = 2;
            this.CMDCancel.Text = "&Cancel";
            this.CMDCancel.UseVisualStyleBackColor = true;
            this.CMDCancel.Click += new System.EventHandler(this.CMDCancel_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.BackColor = System.Drawing.Color.White;
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new System.Drawing.Point(3, 3);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(51, 23);
            this.CmdSave.TabIndex = 1;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = false;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(397, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 13);
            this.label7.TabIndex = 55;
            this.label7.Text = "Date of Payment *";
            // 
            // Group1
            // 
            this.Group1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Group1.Controls.Add(this.CmdIntCalculator);
            this.Group1.Controls.Add(this.CmdePayment);
            this.Group1.Controls.Add(this.CmdMTR6);
            this.Group1.Controls.Add(this.CmdImport);
            this.Group1.Controls.Add(this.CmdExportToExl);
            this.Group1.Controls.Add(this.PB1);
            this.Group1.Controls.Add(this.tableLayoutPanel2);
            this.Group1.Controls.Add(this.VSChallanList);
            this.Group1.Controls.Add(this.CmdGenerateChln);
            this.Group1.Controls.Add(this.tableLayoutPanel1);
            this.Group1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Group1.Location = new System.Drawing.Point(12, 6);
            this.Group1.Name = "Group1";
            this.Group1.Size = new System.Drawing.Size(854, 397);
            this.Group1.TabIndex = 2;
            this.Group1.TabStop = false;
            this.Group1.Text = "VAT Tax Payment Details";
            // 
            // CmdIntCalculator
            // 
            this.CmdIntCalculator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdIntCalculator.Location = new System.Drawing.Point(439, 194);
            this.CmdIntCalculator.Name = "CmdIntCalculator";
            this.CmdIntCalculator.Size = new System.Drawing.Size(123, 23);
            this.CmdIntCalculator.TabIndex = 5;
            this.CmdIntCalculator.Text = "I&nterest Calculator";
            this.CmdIntCalculator.UseVisualStyleBackColor = true;
            this.CmdIntCalculator.Click += new System.EventHandler(this.CmdIntCalculator_Click);
            // 
            // CmdePayment
            // 
            this.CmdePayment.Location = new System.Drawing.Point(227, 194);
            this.CmdePayment.Name = "CmdePayment";
            this.CmdePayment.Size = new System.Drawing.Size(78, 23);
            this.CmdePayment.TabIndex = 1;
            this.CmdePayment.Text = "e-Payment";
            this.CmdePayment.UseVisualStyleBackColor = true;
            this.CmdePayment.Click += new System.EventHandler(this.CmdePayment_Click);
            // 
            // CmdMTR6
            // 
            this.CmdMTR6.BackColor = System.Drawing.Color.White;
            this.CmdMTR6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdMTR6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdMTR6.Location = new System.Drawing.Point(45, 194);
            this.CmdMTR6.Name = "CmdMTR6";
            this.CmdMTR6.Size = new System.Drawing.Size(55, 23);
            this.CmdMTR6.TabIndex = 3;
            this.CmdMTR6.Text = "&MTR 6";
            this.CmdMTR6.UseVisualStyleBackColor = false;
            this.CmdMTR6.Click += new System.EventHandler(this.CmdMTR6_Click);
            // 
            // CmdImport
            // 
            this.CmdImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdImport.Location = new System.Drawing.Point(103, 194);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(123, 23);
            this.CmdImport.TabIndex = 0;
            this.CmdImport.Text = "&Import From Excel";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // CmdExportToExl
            // 
            this.CmdExportToExl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExportToExl.Location = new System.Drawing.Point(3, 194);
            this.CmdExportToExl.Margin = new System.Windows.Forms.Padding(0);
            this.CmdExportToExl.Name = "CmdExportToExl";
            this.CmdExportToExl.Size = new System.Drawing.Size(41, 23);
            this.CmdExportToExl.TabIndex = 4;
            this.TP1.SetToolTip(this.CmdExportToExl, "Export To Excel");
            this.CmdExportToExl.UseVisualStyleBackColor = true;
            this.CmdExportToExl.Click += new System.EventHandler(this.CmdExportToExl_Click);
            // 
            // PB1
            // 
            this.PB1.Location = new System.Drawing.Point(585, 197);
            this.PB1.Maximum = 100000;
            this.PB1.Name = "PB1";
            this.PB1.Size = new System.Drawing.Size(23, 22);
            this.PB1.TabIndex = 65;
            this.PB1.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.21739F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.08696F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.95652F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.6087F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.CmdSave, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdDelete, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.CMDCancel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdExit, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(614, 194);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(230, 29);
            this.tableLayoutPanel2.TabIndex = 62;
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdDelete.Location = new System.Drawing.Point(60, 3);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(53, 23);
            this.CmdDelete.TabIndex = 0;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdExit.Location = new System.Drawing.Point(180, 3);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(47, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // VSChallanList
            // 
            this.VSChallanList.AllowUserToResizeRows = false;
            this.VSChallanList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.VSChallanList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VSChallanList.Location = new System.Drawing.Point(10, 229);
            this.VSChallanList.Name = "VSChallanList";
            this.VSChallanList.Size = new System.Drawing.Size(834, 160);
            this.VSChallanList.TabIndex = 61;
            this.VSChallanList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.VSChallanList_CellDoubleClick);
            // 
            // CmdGenerateChln
            // 
            this.CmdGenerateChln.BackColor = System.Drawing.Color.White;
            this.CmdGenerateChln.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGenerateChln.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdGenerateChln.Location = new System.Drawing.Point(306, 194);
            this.CmdGenerateChln.Name = "CmdGenerateChln";
            this.CmdGenerateChln.Size = new System.Drawing.Size(130, 23);
            this.CmdGenerateChln.TabIndex = 2;
            this.CmdGenerateChln.Text = "&Generate Challan";
            this.CmdGenerateChln.UseVisualStyleBackColor = false;
            this.CmdGenerateChln.Click += new System.EventHandler(this.CmdGenerateChln_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.90648F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33573F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.22782F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.93765F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.472422F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtNameofBranch, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmbChallanType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbNameofBank, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtDateofPayment, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtChallanNo, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtLateFees, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblVAtCST, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdAuto, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.CmbTaxLiability, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbSltPeriod, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtIntrestAmt, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtAmtDeposited, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtDueDate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ChkView, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.TxtAmtOfCST, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.47619F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.45238F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.26191F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.85714F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.07143F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(834, 168);
            this.tableLayoutPanel1.TabIndex = 61;
            // 
            // TxtNameofBranch
            // 
            this.TxtNameofBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtNameofBranch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNameofBranch.LimitMax = 99999999999999D;
            this.TxtNameofBranch.LimitMin = -99999999999999D;
            this.TxtNameofBranch.Location = new System.Drawing.Point(144, 61);
            this.TxtNameofBranch.MaxLength = 75;
            this.TxtNameofBranch.Name = "TxtNameofBranch";
            this.TxtNameofBranch.ReadOnly = false;
            this.TxtNameofBranch.Size = new System.Drawing.Size(247, 21);
            this.TxtNameofBranch.TabIndex = 4;
            this.TxtNameofBranch.TextType = enTextType.typText;
            this.TxtNameofBranch.TextValue = "";
            // 
            // CmbChallanType
            // 
            this.CmbChallanType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbChallanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbChallanType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbChallanType.FormattingEnabled = true;
            this.CmbChallanType.Location = new System.Drawing.Point(144, 31);
            this.CmbChallanType.Name = "CmbChallanType";
            this.CmbChallanType.Size = new System.Drawing.Size(247, 21);
            this.CmbChallanType.TabIndex = 2;
            this.CmbChallanType.SelectedIndexChanged += new System.EventHandler(this.CmbChallanType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Challan Type *";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(397, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Name of Bank";
            // 
            // CmbNameofBank
            // 
            this.CmbNameofBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbNameofBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbNameofBank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbNameofBank.FormattingEnabled = true;
            this.CmbNameofBank.Location = new System.Drawing.Point(524, 31);
            this.CmbNameofBank.Name = "CmbNameofBank";
            this.CmbNameofBank.Size = new System.Drawing.Size(227, 21);
            this.CmbNameofBank.TabIndex = 3;
            // 
            // TxtDateofPayment
            // 
            this.TxtDateofPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDateofPayment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDateofPayment.LimitMax = 99999999999999D;
            this.TxtDateofPayment.LimitMin = -99999999999999D;
            this.TxtDateofPayment.Location = new System.Drawing.Point(524, 90);
            this.TxtDateofPayment.MaxLength = 10;
            this.TxtDateofPayment.Name = "TxtDateofPayment";
            this.TxtDateofPayment.ReadOnly = false;
            this.TxtDateofPayment.Size = new System.Drawing.Size(227, 21);
            this.TxtDateofPayment.TabIndex = 7;
            this.TxtDateofPayment.TextType = enTextType.typDate;
            this.TxtDateofPayment.TextValue = "";
            // 
            // TxtChallanNo
            // 
            this.TxtChallanNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtChallanNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtChallanNo.LimitMax = 99999999999999D;
            this.TxtChallanNo.LimitMin = -99999999999999D;
            this.TxtChallanNo.Location = new System.Drawing.Point(524, 61);
            this.TxtChallanNo.MaxLength = 50;
            this.TxtChallanNo.Name = "TxtChallanNo";
            this.TxtChallanNo.ReadOnly = false;
            this.TxtChallanNo.Size = new System.Drawing.Size(227, 21);
            this.TxtChallanNo.TabIndex = 5;
            this.TxtChallanNo.TextType = enTextType.typText;
            this.TxtChallanNo.TextValue = "";
            // 
            // TxtLateFees
            // 
            this.TxtLateFees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtLateFees.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtLateFees.LimitMax = 99999999999999D;
            this.TxtLateFees.LimitMin = -99999999999999D;
            this.TxtLateFees.Location = new System.Drawing.Point(144, 146);
            this.TxtLateFees.MaxLength = 15;
            this.TxtLateFees.Name = "TxtLateFees";
            this.TxtLateFees.ReadOnly = false;
            this.TxtLateFees.Size = new System.Drawing.Size(247, 19);
            this.TxtLateFees.TabIndex = 11;
            this.TxtLateFees.TextType = enTextType.typSingedInt;
            this.TxtLateFees.TextValue = "0";
            this.TxtLateFees.Load += new System.EventHandler(this.TxtLateFees_Load);
            this.TxtLateFees.Leave += new System.EventHandler(this.TxtLateFees_Leave);
            // 
            // lblVAtCST
            // 
            this.lblVAtCST.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVAtCST.AutoSize = true;
            this.lblVAtCST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVAtCST.Location = new System.Drawing.Point(3, 123);
            this.lblVAtCST.Name = "lblVAtCST";
            this.lblVAtCST.Size = new System.Drawing.Size(133, 13);
            this.lblVAtCST.TabIndex = 61;
            this.lblVAtCST.Text = "Amount of CST/VAT *";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(397, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Interest Amount";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 13);
            this.label9.TabIndex = 63;
            this.label9.Text = "Tax Liability ";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(397, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Select Period";
            // 
            // CmdAuto
            // 
            this.CmdAuto.BackColor = System.Drawing.Color.White;
            this.CmdAuto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdAuto.Location = new System.Drawing.Point(757, 119);
            this.CmdAuto.Name = "CmdAuto";
            this.CmdAuto.Size = new System.Drawing.Size(68, 21);
            this.CmdAuto.TabIndex = 10;
            this.CmdAuto.Text = "&Auto";
            this.CmdAuto.UseVisualStyleBackColor = false;
            this.CmdAuto.Click += new System.EventHandler(this.CmdAuto_Click);
            // 
            // CmbTaxLiability
            // 
            this.CmbTaxLiability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbTaxLiability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTaxLiability.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbTaxLiability.FormattingEnabled = true;
            this.CmbTaxLiability.Location = new System.Drawing.Point(144, 3);
            this.CmbTaxLiability.Name = "CmbTaxLiability";
            this.CmbTaxLiability.Size = new System.Drawing.Size(247, 21);
            this.CmbTaxLiability.TabIndex = 0;
            this.CmbTaxLiability.SelectedIndexChanged += new System.EventHandler(this.CmbTaxLiability_SelectedIndexChanged);
            // 
            // CmbSltPeriod
            // 
            this.CmbSltPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSltPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSltPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSltPeriod.FormattingEnabled = true;
            this.CmbSltPeriod.Location = new System.Drawing.Point(524, 3);
            this.CmbSltPeriod.Name = "CmbSltPeriod";
            this.CmbSltPeriod.Size = new System.Drawing.Size(227, 21);
            this.CmbSltPeriod.TabIndex = 1;
            this.CmbSltPeriod.Leave += new System.EventHandler(this.CmbSltPeriod_Leave);
            // 
            // TxtIntrestAmt
            // 
            this.TxtIntrestAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtIntrestAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtIntrestAmt.LimitMax = 99999999999999D;
            this.TxtIntrestAmt.LimitMin = -99999999999999D;
            this.TxtIntrestAmt.Location = new System.Drawing.Point(524, 120);
            this.TxtIntrestAmt.MaxLength = 15;
            this.TxtIntrestAmt.Name = "TxtIntrestAmt";
            this.TxtIntrestAmt.ReadOnly = false;
            this.TxtIntrestAmt.Size = new System.Drawing.Size(227, 19);
            this.TxtIntrestAmt.TabIndex = 9;
            this.TxtIntrestAmt.TextType = enTextType.typSingedInt;
            this.TxtIntrestAmt.TextValue = "0";
            this.TxtIntrestAmt.Leave += new System.EventHandler(this.TxtAmtDeposited_Leave);
            // 
            // TxtAmtDeposited
            // 
            this.TxtAmtDeposited.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtAmtDeposited.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtAmtDeposited.LimitMax = 99999999999999D;
            this.TxtAmtDeposited.LimitMin = -99999999999999D;
            this.TxtAmtDeposited.Location = new System.Drawing.Point(144, 119);
            this.TxtAmtDeposited.MaxLength = 15;
            this.TxtAmtDeposited.Name = "TxtAmtDeposited";
            this.TxtAmtDeposited.ReadOnly = false;
            this.TxtAmtDeposited.Size = new System.Drawing.Size(247, 21);
            this.TxtAmtDeposited.TabIndex = 8;
            this.TxtAmtDeposited.TextType = enTextType.typSingedInt;
            this.TxtAmtDeposited.TextValue = "0";
            this.TxtAmtDeposited.Leave += new System.EventHandler(this.TxtAmtDeposited_Leave);
            // 
            // TxtDueDate
            // 
            this.TxtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDueDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDueDate.LimitMax = 99999999999999D;
            this.TxtDueDate.LimitMin = -99999999999999D;
            this.TxtDueDate.Location = new System.Drawing.Point(144, 91);
            this.TxtDueDate.MaxLength = 10;
            this.TxtDueDate.Name = "TxtDueDate";
            this.TxtDueDate.ReadOnly = false;
            this.TxtDueDate.Size = new System.Drawing.Size(247, 19);
            this.TxtDueDate.TabIndex = 6;
            this.TxtDueDate.TextType = enTextType.typDate;
            this.TxtDueDate.TextValue = "";
            // 
            // ChkView
            // 
            this.ChkView.AutoSize = true;
            this.ChkView.Location = new System.Drawing.Point(757, 146);
            this.ChkView.Name = "ChkView";
            this.ChkView.Size = new System.Drawing.Size(53, 17);
            this.ChkView.TabIndex = 13;
            this.ChkView.Text = "View";
            this.ChkView.UseVisualStyleBackColor = true;
            this.ChkView.CheckedChanged += new System.EventHandler(this.ChkView_CheckedChanged);
            // 
            // TxtAmtOfCST
            // 
            this.TxtAmtOfCST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtAmtOfCST.Enabled = false;
            this.TxtAmtOfCST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtAmtOfCST.LimitMax = 99999999999999D;
            this.TxtAmtOfCST.LimitMin = -99999999999999D;
            this.TxtAmtOfCST.Location = new System.Drawing.Point(524, 146);
            this.TxtAmtOfCST.MaxLength = 15;
            this.TxtAmtOfCST.Name = "TxtAmtOfCST";
            this.TxtAmtOfCST.ReadOnly = false;
            this.TxtAmtOfCST.Size = new System.Drawing.Size(227, 19);
            this.TxtAmtOfCST.TabIndex = 12;
            this.TxtAmtOfCST.TextType = enTextType.typSingedInt;
            this.TxtAmtOfCST.TextValue = "0";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(397, 149);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 65;
            this.label11.Text = "Total *";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 149);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 65;
            this.label12.Text = "Late Fees";
            // 
            // OFD
            // 
            this.OFD.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 444);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // TP1
            // 
            this.TP1.AutomaticDelay = 0;
            this.TP1.AutoPopDelay = 0;
            this.TP1.InitialDelay = 0;
            this.TP1.IsBalloon = true;
            this.TP1.ReshowDelay = 0;
            this.TP1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.TP1.ToolTipTitle = "Show Details";
            // 
            // WebBrowserePayment
            // 
            this.WebBrowserePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.WebBrowserePayment.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserePayment.Location = new System.Drawing.Point(565, 2);
            this.WebBrowserePayment.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserePayment.Name = "WebBrowserePayment";
            this.WebBrowserePayment.ScriptErrorsSuppressed = true;
            this.WebBrowserePayment.Size = new System.Drawing.Size(116, 80);
            this.WebBrowserePayment.TabIndex = 1;
            this.WebBrowserePayment.TabStop = false;
            this.WebBrowserePayment.Visible = false;
            this.WebBrowserePayment.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserePayment_DocumentCompleted);
            this.WebBrowserePayment.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.WebBrowserePayment_ProgressChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(730, 435);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(147, 16);
            this.progressBar1.TabIndex = 10;
            // 
            // CmdeFileExit
            // 
            this.CmdeFileExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdeFileExit.Location = new System.Drawing.Point(-2, 431);
            this.CmdeFileExit.Name = "CmdeFileExit";
            this.CmdeFileExit.Size = new System.Drawing.Size(57, 23);
            this.CmdeFileExit.TabIndex = 1;
            this.CmdeFileExit.Text = "E&xit";
            this.CmdeFileExit.UseVisualStyleBackColor = true;
            this.CmdeFileExit.Click += new System.EventHandler(this.CmdeFileExit_Click);
            // 
            // FrmTaxPaymentdetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(878, 453);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.CmdeFileExit);
            this.Controls.Add(this.WebBrowserePayment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Group1);
            this.KeyPreview = true;
            this.Name = "FrmTaxPaymentdetails";
            this.Text = "VAT Tax Payment Details";
            this.Load += new System.EventHandler(this.FrmTaxPaymentdetails_Load);
            this.Resize += new System.EventHandler(this.FrmTaxPaymentdetails_Resize_1);
            this.Group1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VSChallanList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private KDKText TxtNameofBranch;
        private KDKText TxtDateofPayment;
        private KDKText TxtChallanNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button CMDCancel;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox Group1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbNameofBank;
        private System.Windows.Forms.ComboBox CmbChallanType;
        private KDKText TxtAmtDeposited;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView VSChallanList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button CmdGenerateChln;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblVAtCST;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button CmdAuto;
        private System.Windows.Forms.ComboBox CmbTaxLiability;
        private System.Windows.Forms.ComboBox CmbSltPeriod;
        private KDKText TxtDueDate;
        private KDKText TxtIntrestAmt;
        private KDKText TxtAmtOfCST;
        private System.Windows.Forms.Button CmdImport;
        private System.Windows.Forms.OpenFileDialog OFD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar PB1;
        private System.Windows.Forms.Button CmdExportToExl;
        private System.Windows.Forms.SaveFileDialog SVD;
        private System.Windows.Forms.ToolTip TP1;
        private System.Windows.Forms.Button CmdMTR6;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdePayment;
        private System.Windows.Forms.WebBrowser WebBrowserePayment;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button CmdeFileExit;
        private System.Windows.Forms.Button CmdIntCalculator;
        private System.Windows.Forms.CheckBox ChkView;
        private System.Windows.Forms.Label label12;
        private KDKText TxtLateFees;
    }
}
