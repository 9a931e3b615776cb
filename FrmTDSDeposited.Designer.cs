namespace ValraNex
{
    partial class FrmTDSDeposited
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdePayment = new System.Windows.Forms.Button();
            this.CmdExport = new System.Windows.Forms.Button();
            this.CmdImportExcel = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdGenerate = new System.Windows.Forms.Button();
            this.CmdClear = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.GRDChallan = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbMonth = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CmbDepBankName = new System.Windows.Forms.ComboBox();
            this.CmdAuto = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SVD = new System.Windows.Forms.SaveFileDialog();
            this.WebBrowserePayment = new System.Windows.Forms.WebBrowser();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.CmdeFileExit = new System.Windows.Forms.Button();
            this.TxtDate = new KDKText();
            this.TxtIntrest = new KDKText();
            this.TxtDueDate = new KDKText();
            this.TxtTDSAmt = new KDKText();
            this.TxtChequeNo = new KDKText();
            this.TxtBankName = new KDKText();
            this.TxtBranchName = new KDKText();
            this.Txtchallan = new KDKText();
            this.TxtTotal = new KDKText();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRDChallan)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdePayment);
            this.groupBox1.Controls.Add(this.CmdExport);
            this.groupBox1.Controls.Add(this.CmdImportExcel);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.GRDChallan);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(748, 441);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detail of TDS Deposited";
            // 
            // CmdePayment
            // 
            this.CmdePayment.Location = new System.Drawing.Point(270, 200);
            this.CmdePayment.Name = "CmdePayment";
            this.CmdePayment.Size = new System.Drawing.Size(78, 24);
            this.CmdePayment.TabIndex = 68;
            this.CmdePayment.Text = "e-Payment";
            this.CmdePayment.UseVisualStyleBackColor = true;
            this.CmdePayment.Click += new System.EventHandler(this.CmdePayment_Click);
            // 
            // CmdExport
            // 
            this.CmdExport.Location = new System.Drawing.Point(147, 199);
            this.CmdExport.Name = "CmdExport";
            this.CmdExport.Size = new System.Drawing.Size(118, 25);
            this.CmdExport.TabIndex = 67;
            this.CmdExport.Text = "Export to Excel";
            this.CmdExport.UseVisualStyleBackColor = true;
            this.CmdExport.Click += new System.EventHandler(this.CmdExport_Click);
            // 
            // CmdImportExcel
            // 
            this.CmdImportExcel.Location = new System.Drawing.Point(16, 200);
            this.CmdImportExcel.Name = "CmdImportExcel";
            this.CmdImportExcel.Size = new System.Drawing.Size(125, 24);
            this.CmdImportExcel.TabIndex = 5;
            this.CmdImportExcel.Text = "Import From Excel";
            this.CmdImportExcel.UseVisualStyleBackColor = true;
            this.CmdImportExcel.Click += new System.EventHandler(this.CmdImportExcel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.07023F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.40468F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.0602F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.46488F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel2.Controls.Add(this.CmdDelete, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdGenerate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdClear, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdSave, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdExit, 4, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(373, 193);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(356, 31);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDelete.Location = new System.Drawing.Point(65, 3);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(57, 25);
            this.CmdDelete.TabIndex = 1;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdGenerate
            // 
            this.CmdGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdGenerate.Location = new System.Drawing.Point(181, 3);
            this.CmdGenerate.Name = "CmdGenerate";
            this.CmdGenerate.Size = new System.Drawing.Size(111, 25);
            this.CmdGenerate.TabIndex = 3;
            this.CmdGenerate.Text = "&Generate Challan";
            this.CmdGenerate.UseVisualStyleBackColor = true;
            this.CmdGenerate.Click += new System.EventHandler(this.CmdGenerate_Click);
            // 
            // CmdClear
            // 
            this.CmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClear.Location = new System.Drawing.Point(128, 3);
            this.CmdClear.Name = "CmdClear";
            this.CmdClear.Size = new System.Drawing.Size(47, 25);
            this.CmdClear.TabIndex = 2;
            this.CmdClear.Text = "&Clear";
            this.CmdClear.UseVisualStyleBackColor = true;
            this.CmdClear.Click += new System.EventHandler(this.CmdClear_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(3, 3);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(56, 25);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(298, 3);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(55, 25);
            this.CmdExit.TabIndex = 4;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // GRDChallan
            // 
            this.GRDChallan.AllowUserToResizeRows = false;
            this.GRDChallan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRDChallan.Location = new System.Drawing.Point(16, 230);
            this.GRDChallan.Name = "GRDChallan";
            this.GRDChallan.Size = new System.Drawing.Size(713, 216);
            this.GRDChallan.TabIndex = 4;
            this.GRDChallan.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRDChallan_CellDoubleClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.78375F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.48948F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.17812F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.78822F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.134643F));
            this.tableLayoutPanel1.Controls.Add(this.TxtDate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtIntrest, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtDueDate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtTDSAmt, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbMonth, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtChequeNo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtBankName, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtBranchName, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.CmbDepBankName, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.CmdAuto, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Txtchallan, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtTotal, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.07317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.07317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.07317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.07317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.07317F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(713, 164);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month *";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(317, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Due Date";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "TDS Amount";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(317, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Interest";
            // 
            // CmbMonth
            // 
            this.CmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMonth.FormattingEnabled = true;
            this.CmbMonth.Location = new System.Drawing.Point(122, 3);
            this.CmbMonth.Name = "CmbMonth";
            this.CmbMonth.Size = new System.Drawing.Size(189, 21);
            this.CmbMonth.TabIndex = 0;
            this.CmbMonth.SelectedIndexChanged += new System.EventHandler(this.CmbMonth_SelectedIndexChanged);
            this.CmbMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbMonth_KeyDown);
            this.CmbMonth.Leave += new System.EventHandler(this.CmbMonth_Leave);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Date of Payment";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(317, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Deposit Bank Name";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 115);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Cheque No.";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(317, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Bank Name (Drawn On)";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Branch Name";
            // 
            // CmbDepBankName
            // 
            this.CmbDepBankName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbDepBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDepBankName.FormattingEnabled = true;
            this.CmbDepBankName.Location = new System.Drawing.Point(467, 84);
            this.CmbDepBankName.Name = "CmbDepBankName";
            this.CmbDepBankName.Size = new System.Drawing.Size(184, 21);
            this.CmbDepBankName.TabIndex = 7;
            this.CmbDepBankName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbDepBankName_KeyDown);
            // 
            // CmdAuto
            // 
            this.CmdAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAuto.Location = new System.Drawing.Point(657, 30);
            this.CmdAuto.Name = "CmdAuto";
            this.CmdAuto.Size = new System.Drawing.Size(53, 21);
            this.CmdAuto.TabIndex = 16;
            this.CmdAuto.Text = "&Auto";
            this.CmdAuto.UseVisualStyleBackColor = true;
            this.CmdAuto.Click += new System.EventHandler(this.CmdAuto_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(317, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Challan No *";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Total *";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // WebBrowserePayment
            // 
            this.WebBrowserePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.WebBrowserePayment.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserePayment.Location = new System.Drawing.Point(626, 2);
            this.WebBrowserePayment.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserePayment.Name = "WebBrowserePayment";
            this.WebBrowserePayment.ScriptErrorsSuppressed = true;
            this.WebBrowserePayment.Size = new System.Drawing.Size(73, 21);
            this.WebBrowserePayment.TabIndex = 2;
            this.WebBrowserePayment.TabStop = false;
            this.WebBrowserePayment.Visible = false;
            this.WebBrowserePayment.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserePayment_DocumentCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(623, 476);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(147, 16);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            // 
            // CmdeFileExit
            // 
            this.CmdeFileExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdeFileExit.Location = new System.Drawing.Point(0, 473);
            this.CmdeFileExit.Name = "CmdeFileExit";
            this.CmdeFileExit.Size = new System.Drawing.Size(57, 23);
            this.CmdeFileExit.TabIndex = 1;
            this.CmdeFileExit.Text = "E&xit";
            this.CmdeFileExit.UseVisualStyleBackColor = true;
            this.CmdeFileExit.Visible = false;
            this.CmdeFileExit.Click += new System.EventHandler(this.CmdeFileExit_Click);
            // 
            // TxtDate
            // 
            this.TxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDate.LimitMax = 99999999999999D;
            this.TxtDate.LimitMin = -99999999999999D;
            this.TxtDate.Location = new System.Drawing.Point(122, 84);
            this.TxtDate.MaxLength = 10;
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.ReadOnly = false;
            this.TxtDate.Size = new System.Drawing.Size(189, 21);
            this.TxtDate.TabIndex = 6;
            this.TxtDate.TextType = enTextType.typDate;
            this.TxtDate.TextValue = "";
            // 
            // TxtIntrest
            // 
            this.TxtIntrest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtIntrest.LimitMax = 99999999999999D;
            this.TxtIntrest.LimitMin = -99999999999999D;
            this.TxtIntrest.Location = new System.Drawing.Point(467, 30);
            this.TxtIntrest.MaxLength = 15;
            this.TxtIntrest.Name = "TxtIntrest";
            this.TxtIntrest.ReadOnly = false;
            this.TxtIntrest.Size = new System.Drawing.Size(184, 21);
            this.TxtIntrest.TabIndex = 3;
            this.TxtIntrest.TextType = enTextType.typUnsingedInt;
            this.TxtIntrest.TextValue = "0";
            this.TxtIntrest.TextChange += new System.EventHandler(this.TxtTDSAmt_TextChange);
            // 
            // TxtDueDate
            // 
            this.TxtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDueDate.LimitMax = 99999999999999D;
            this.TxtDueDate.LimitMin = -99999999999999D;
            this.TxtDueDate.Location = new System.Drawing.Point(467, 3);
            this.TxtDueDate.MaxLength = 10;
            this.TxtDueDate.Name = "TxtDueDate";
            this.TxtDueDate.ReadOnly = false;
            this.TxtDueDate.Size = new System.Drawing.Size(184, 21);
            this.TxtDueDate.TabIndex = 1;
            this.TxtDueDate.TextType = enTextType.typDate;
            this.TxtDueDate.TextValue = "";
            // 
            // TxtTDSAmt
            // 
            this.TxtTDSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTDSAmt.LimitMax = 99999999999999D;
            this.TxtTDSAmt.LimitMin = -99999999999999D;
            this.TxtTDSAmt.Location = new System.Drawing.Point(122, 30);
            this.TxtTDSAmt.MaxLength = 15;
            this.TxtTDSAmt.Name = "TxtTDSAmt";
            this.TxtTDSAmt.ReadOnly = false;
            this.TxtTDSAmt.Size = new System.Drawing.Size(189, 21);
            this.TxtTDSAmt.TabIndex = 2;
            this.TxtTDSAmt.TextType = enTextType.typUnsingedInt;
            this.TxtTDSAmt.TextValue = "0";
            this.TxtTDSAmt.TextChange += new System.EventHandler(this.TxtTDSAmt_TextChange);
            // 
            // TxtChequeNo
            // 
            this.TxtChequeNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtChequeNo.LimitMax = 999999D;
            this.TxtChequeNo.LimitMin = -999999D;
            this.TxtChequeNo.Location = new System.Drawing.Point(122, 111);
            this.TxtChequeNo.MaxLength = 6;
            this.TxtChequeNo.Name = "TxtChequeNo";
            this.TxtChequeNo.ReadOnly = false;
            this.TxtChequeNo.Size = new System.Drawing.Size(189, 21);
            this.TxtChequeNo.TabIndex = 8;
            this.TxtChequeNo.TextType = enTextType.typIntString;
            this.TxtChequeNo.TextValue = "0";
            // 
            // TxtBankName
            // 
            this.TxtBankName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtBankName.LimitMax = 99999999999999D;
            this.TxtBankName.LimitMin = -99999999999999D;
            this.TxtBankName.Location = new System.Drawing.Point(467, 111);
            this.TxtBankName.MaxLength = 150;
            this.TxtBankName.Name = "TxtBankName";
            this.TxtBankName.ReadOnly = false;
            this.TxtBankName.Size = new System.Drawing.Size(184, 21);
            this.TxtBankName.TabIndex = 9;
            this.TxtBankName.TextType = enTextType.typText;
            this.TxtBankName.TextValue = "";
            // 
            // TxtBranchName
            // 
            this.TxtBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtBranchName.LimitMax = 99999999999999D;
            this.TxtBranchName.LimitMin = -99999999999999D;
            this.TxtBranchName.Location = new System.Drawing.Point(122, 138);
            this.TxtBranchName.MaxLength = 150;
            this.TxtBranchName.Name = "TxtBranchName";
            this.TxtBranchName.ReadOnly = false;
            this.TxtBranchName.Size = new System.Drawing.Size(189, 22);
            this.TxtBranchName.TabIndex = 10;
            this.TxtBranchName.TextType = enTextType.typText;
            this.TxtBranchName.TextValue = "";
            // 
            // Txtchallan
            // 
            this.Txtchallan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txtchallan.LimitMax = 99999999999999D;
            this.Txtchallan.LimitMin = -99999999999999D;
            this.Txtchallan.Location = new System.Drawing.Point(467, 57);
            this.Txtchallan.MaxLength = 50;
            this.Txtchallan.Name = "Txtchallan";
            this.Txtchallan.ReadOnly = false;
            this.Txtchallan.Size = new System.Drawing.Size(184, 21);
            this.Txtchallan.TabIndex = 4;
            this.Txtchallan.TextType = enTextType.typText;
            this.Txtchallan.TextValue = "";
            // 
            // TxtTotal
            // 
            this.TxtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTotal.Enabled = false;
            this.TxtTotal.LimitMax = 99999999999999D;
            this.TxtTotal.LimitMin = -99999999999999D;
            this.TxtTotal.Location = new System.Drawing.Point(122, 57);
            this.TxtTotal.MaxLength = 15;
            this.TxtTotal.Name = "TxtTotal";
            this.TxtTotal.ReadOnly = true;
            this.TxtTotal.Size = new System.Drawing.Size(189, 21);
            this.TxtTotal.TabIndex = 15;
            this.TxtTotal.TextType = enTextType.typUnsingedInt;
            this.TxtTotal.TextValue = "0";
            // 
            // FrmTDSDeposited
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 496);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.CmdeFileExit);
            this.Controls.Add(this.WebBrowserePayment);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmTDSDeposited";
            this.Text = "Detail of TDS Deposited";
            this.Load += new System.EventHandler(this.FrmTDSDeposited_Load);
            this.Resize += new System.EventHandler(this.FrmTDSDeposited_Resize);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GRDChallan)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdGenerate;
        private System.Windows.Forms.Button CmdClear;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.DataGridView GRDChallan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KDKText TxtDate;
        private KDKText Txtchallan;
        private KDKText TxtIntrest;
        private KDKText TxtDueDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private KDKText TxtTDSAmt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CmbMonth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private KDKText TxtChequeNo;
        private System.Windows.Forms.Label label10;
        private KDKText TxtBankName;
        private KDKText TxtBranchName;
        private System.Windows.Forms.Label label11;
        private KDKText TxtTotal;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdAuto;
        private System.Windows.Forms.ComboBox CmbDepBankName;
        private System.Windows.Forms.Button CmdImportExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button CmdExport;
        private System.Windows.Forms.SaveFileDialog SVD;
        private System.Windows.Forms.Button CmdePayment;
        private System.Windows.Forms.WebBrowser WebBrowserePayment;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button CmdeFileExit;
    }
}
