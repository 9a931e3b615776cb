using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ValraNex.Forms
{
    public partial class FrmPartII : Form
    {
        //Form overrides dispose to clean up the component list.
        #region Windows Form Designer generated code 
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //Required by the Windows Form Designer

        IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.CmdSave = new Button();
            this.CmdReport = new Button();
            this.CmdExit = new Button();
            this.CmdDelete = new Button();
            this.CmdFormVIII = new Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.GrdPartIII = new DataGridView();
            this.ChkNndAddress = new CheckBox();
            this.TxtTaxAmt = new KDKText();
            this.TxtIntAmt = new KDKText();
            this.TxtLessExcessTaxPaid = new KDKText();
            this.TxtNetAmtPay = new KDKText();
            this.TxtPeriodfrom = new KDKText();
            this.TxtPeriodto = new KDKText();
            this.TxtName = new KDKText();
            this.TxtAddress = new KDKText();
            this.TxtDesignation = new KDKText();
            this.TxtProfessionTax = new KDKText();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GrdPartIII).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.GrdPartIII);
            this.groupBox1.Controls.Add(this.ChkNndAddress);
            this.groupBox1.Location = new System.Drawing.Point(10, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 481);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment (Other Than Employer)";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.41936F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.12903F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.22581F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.34495F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel4.Controls.Add(this.CmdSave, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.CmdReport, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.CmdExit, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.CmdDelete, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.CmdFormVIII, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(397, 234);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(367, 24);
            this.tableLayoutPanel4.TabIndex = 18;
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.Location = new System.Drawing.Point(160, 0);
            this.CmdSave.Margin = new Padding(0);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(69, 24);
            this.CmdSave.TabIndex = 11;
            this.CmdSave.Text = "Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            // 
            // CmdReport
            // 
            this.CmdReport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.CmdReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdReport.Location = new System.Drawing.Point(82, 0);
            this.CmdReport.Margin = new Padding(0);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(78, 24);
            this.CmdReport.TabIndex = 10;
            this.CmdReport.Text = "MTR-6";
            this.CmdReport.UseVisualStyleBackColor = true;
            this.CmdReport.Click += new EventHandler(this.CmdReport_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new System.Drawing.Point(299, 0);
            this.CmdExit.Margin = new Padding(0);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(68, 24);
            this.CmdExit.TabIndex = 13;
            this.CmdExit.Text = "Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.CmdDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDelete.Location = new System.Drawing.Point(229, 0);
            this.CmdDelete.Margin = new Padding(0);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(70, 24);
            this.CmdDelete.TabIndex = 12;
            this.CmdDelete.Text = "Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new EventHandler(this.CmdDelete_Click);
            // 
            // CmdFormVIII
            // 
            this.CmdFormVIII.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.CmdFormVIII.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFormVIII.Location = new System.Drawing.Point(0, 0);
            this.CmdFormVIII.Margin = new Padding(0);
            this.CmdFormVIII.Name = "CmdFormVIII";
            this.CmdFormVIII.Size = new System.Drawing.Size(82, 24);
            this.CmdFormVIII.TabIndex = 10;
            this.CmdFormVIII.Text = "Form VIII";
            this.CmdFormVIII.UseVisualStyleBackColor = true;
            this.CmdFormVIII.Click += new EventHandler(this.CmdFormVIII_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.84375F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.52025F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.48598F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.42991F));
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.TxtTaxAmt, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.TxtIntAmt, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.TxtLessExcessTaxPaid, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label11, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.TxtNetAmtPay, 3, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(11, 171);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 49.12281F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50.87719F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(753, 57);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 28);
            this.label8.TabIndex = 0;
            this.label8.Text = "Tax amount*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(478, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Interest amount";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 28);
            this.label10.Margin = new Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(259, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Less-Excess tax paid, if any, in the previous";
            this.label10.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(475, 28);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 26);
            this.label11.TabIndex = 0;
            this.label11.Text = "Total amount payable";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.71963F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.8972F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.17445F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.8972F));
            this.tableLayoutPanel2.Controls.Add(this.TxtPeriodfrom, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.TxtPeriodto, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(11, 112);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(753, 53);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(472, 0);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 24);
            this.label6.TabIndex = 2;
            this.label6.Text = "Period to :";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 24);
            this.label7.Margin = new Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 29);
            this.label7.TabIndex = 0;
            this.label7.Text = "Tax Detail";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(300, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Due Date :";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.71963F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60.28037F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtAddress, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtDesignation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtProfessionTax, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25.55556F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 24.44444F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 24.44444F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 27.77778F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(753, 90);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 22);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Address";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 43);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Designation";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 64);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Enrolment Certificate No.";
            // 
            // GrdPartIII
            // 
            this.GrdPartIII.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.GrdPartIII.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdPartIII.Location = new System.Drawing.Point(17, 270);
            this.GrdPartIII.Name = "GrdPartIII";
            this.GrdPartIII.Size = new System.Drawing.Size(747, 197);
            this.GrdPartIII.TabIndex = 14;
            this.GrdPartIII.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdPartIII_CellDoubleClick);
            // 
            // ChkNndAddress
            // 
            this.ChkNndAddress.AutoSize = true;
            this.ChkNndAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkNndAddress.Location = new System.Drawing.Point(16, 240);
            this.ChkNndAddress.Name = "ChkNndAddress";
            this.ChkNndAddress.Size = new System.Drawing.Size(295, 17);
            this.ChkNndAddress.TabIndex = 5;
            this.ChkNndAddress.Text = "Import From Client Master(Name and Address)";
            this.ChkNndAddress.UseVisualStyleBackColor = true;
            this.ChkNndAddress.CheckedChanged += new EventHandler(this.ChkNndAddress_CheckedChanged);
            // 
            // TxtTaxAmt
            // 
            this.TxtTaxAmt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtTaxAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTaxAmt.LimitMax = 99999999999999D;
            this.TxtTaxAmt.LimitMin = -99999999999999D;
            this.TxtTaxAmt.Location = new System.Drawing.Point(299, 0);
            this.TxtTaxAmt.Margin = new Padding(0);
            this.TxtTaxAmt.MaxLength = 15;
            this.TxtTaxAmt.Name = "TxtTaxAmt";
            this.TxtTaxAmt.ReadOnly = false;
            this.TxtTaxAmt.Size = new System.Drawing.Size(176, 28);
            this.TxtTaxAmt.TabIndex = 6;
            this.TxtTaxAmt.TextType = enTextType.typSingedInt;
            this.TxtTaxAmt.TextValue = "0";
            this.TxtTaxAmt.TextChange += new EventHandler(this.TxtTaxAmt_TextChange);
            // 
            // TxtIntAmt
            // 
            this.TxtIntAmt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtIntAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtIntAmt.LimitMax = 99999999999999D;
            this.TxtIntAmt.LimitMin = -99999999999999D;
            this.TxtIntAmt.Location = new System.Drawing.Point(583, 0);
            this.TxtIntAmt.Margin = new Padding(0);
            this.TxtIntAmt.MaxLength = 15;
            this.TxtIntAmt.Name = "TxtIntAmt";
            this.TxtIntAmt.ReadOnly = false;
            this.TxtIntAmt.Size = new System.Drawing.Size(170, 28);
            this.TxtIntAmt.TabIndex = 7;
            this.TxtIntAmt.TextType = enTextType.typSingedInt;
            this.TxtIntAmt.TextValue = "0";
            this.TxtIntAmt.TextChange += new EventHandler(this.TxtTaxAmt_TextChange);
            // 
            // TxtLessExcessTaxPaid
            // 
            this.TxtLessExcessTaxPaid.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtLessExcessTaxPaid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtLessExcessTaxPaid.LimitMax = 99999999999999D;
            this.TxtLessExcessTaxPaid.LimitMin = -99999999999999D;
            this.TxtLessExcessTaxPaid.Location = new System.Drawing.Point(299, 28);
            this.TxtLessExcessTaxPaid.Margin = new Padding(0);
            this.TxtLessExcessTaxPaid.MaxLength = 15;
            this.TxtLessExcessTaxPaid.Name = "TxtLessExcessTaxPaid";
            this.TxtLessExcessTaxPaid.ReadOnly = false;
            this.TxtLessExcessTaxPaid.Size = new System.Drawing.Size(176, 29);
            this.TxtLessExcessTaxPaid.TabIndex = 8;
            this.TxtLessExcessTaxPaid.TextType = enTextType.typSingedInt;
            this.TxtLessExcessTaxPaid.TextValue = "0";
            this.TxtLessExcessTaxPaid.Visible = false;
            this.TxtLessExcessTaxPaid.TextChange += new EventHandler(this.TxtTaxAmt_TextChange);
            // 
            // TxtNetAmtPay
            // 
            this.TxtNetAmtPay.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtNetAmtPay.Enabled = false;
            this.TxtNetAmtPay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNetAmtPay.LimitMax = 99999999999999D;
            this.TxtNetAmtPay.LimitMin = -99999999999999D;
            this.TxtNetAmtPay.Location = new System.Drawing.Point(583, 28);
            this.TxtNetAmtPay.Margin = new Padding(0);
            this.TxtNetAmtPay.MaxLength = 15;
            this.TxtNetAmtPay.Name = "TxtNetAmtPay";
            this.TxtNetAmtPay.ReadOnly = true;
            this.TxtNetAmtPay.Size = new System.Drawing.Size(170, 29);
            this.TxtNetAmtPay.TabIndex = 9;
            this.TxtNetAmtPay.TextType = enTextType.typSingedInt;
            this.TxtNetAmtPay.TextValue = "0";
            // 
            // TxtPeriodfrom
            // 
            this.TxtPeriodfrom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtPeriodfrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPeriodfrom.LimitMax = 99999999999999D;
            this.TxtPeriodfrom.LimitMin = -99999999999999D;
            this.TxtPeriodfrom.Location = new System.Drawing.Point(300, 0);
            this.TxtPeriodfrom.Margin = new Padding(0);
            this.TxtPeriodfrom.MaxLength = 10;
            this.TxtPeriodfrom.Name = "TxtPeriodfrom";
            this.TxtPeriodfrom.ReadOnly = false;
            this.TxtPeriodfrom.Size = new System.Drawing.Size(172, 24);
            this.TxtPeriodfrom.TabIndex = 4;
            this.TxtPeriodfrom.TextType = enTextType.typDate;
            this.TxtPeriodfrom.TextValue = "";
            // 
            // TxtPeriodto
            // 
            this.TxtPeriodto.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtPeriodto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPeriodto.LimitMax = 99999999999999D;
            this.TxtPeriodto.LimitMin = -99999999999999D;
            this.TxtPeriodto.Location = new System.Drawing.Point(579, 0);
            this.TxtPeriodto.Margin = new Padding(0);
            this.TxtPeriodto.MaxLength = 10;
            this.TxtPeriodto.Name = "TxtPeriodto";
            this.TxtPeriodto.ReadOnly = false;
            this.TxtPeriodto.Size = new System.Drawing.Size(174, 24);
            this.TxtPeriodto.TabIndex = 5;
            this.TxtPeriodto.TextType = enTextType.typDate;
            this.TxtPeriodto.TextValue = "";
            this.TxtPeriodto.Visible = false;
            // 
            // TxtName
            // 
            this.TxtName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtName.LimitMax = 99999999999999D;
            this.TxtName.LimitMin = -99999999999999D;
            this.TxtName.Location = new System.Drawing.Point(299, 0);
            this.TxtName.Margin = new Padding(0);
            this.TxtName.MaxLength = 75;
            this.TxtName.Name = "TxtName";
            this.TxtName.ReadOnly = false;
            this.TxtName.Size = new System.Drawing.Size(454, 22);
            this.TxtName.TabIndex = 0;
            this.TxtName.TextType = enTextType.typText;
            this.TxtName.TextValue = "";
            // 
            // TxtAddress
            // 
            this.TxtAddress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtAddress.LimitMax = 99999999999999D;
            this.TxtAddress.LimitMin = -99999999999999D;
            this.TxtAddress.Location = new System.Drawing.Point(299, 22);
            this.TxtAddress.Margin = new Padding(0);
            this.TxtAddress.MaxLength = 75;
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.ReadOnly = false;
            this.TxtAddress.Size = new System.Drawing.Size(454, 21);
            this.TxtAddress.TabIndex = 1;
            this.TxtAddress.TextType = enTextType.typText;
            this.TxtAddress.TextValue = "";
            // 
            // TxtDesignation
            // 
            this.TxtDesignation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtDesignation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDesignation.LimitMax = 99999999999999D;
            this.TxtDesignation.LimitMin = -99999999999999D;
            this.TxtDesignation.Location = new System.Drawing.Point(299, 43);
            this.TxtDesignation.Margin = new Padding(0);
            this.TxtDesignation.MaxLength = 20;
            this.TxtDesignation.Name = "TxtDesignation";
            this.TxtDesignation.ReadOnly = false;
            this.TxtDesignation.Size = new System.Drawing.Size(454, 21);
            this.TxtDesignation.TabIndex = 2;
            this.TxtDesignation.TextType = enTextType.typText;
            this.TxtDesignation.TextValue = "";
            // 
            // TxtProfessionTax
            // 
            this.TxtProfessionTax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.TxtProfessionTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtProfessionTax.LimitMax = 99999999999999D;
            this.TxtProfessionTax.LimitMin = -99999999999999D;
            this.TxtProfessionTax.Location = new System.Drawing.Point(299, 64);
            this.TxtProfessionTax.Margin = new Padding(0);
            this.TxtProfessionTax.MaxLength = 20;
            this.TxtProfessionTax.Name = "TxtProfessionTax";
            this.TxtProfessionTax.ReadOnly = false;
            this.TxtProfessionTax.Size = new System.Drawing.Size(454, 26);
            this.TxtProfessionTax.TabIndex = 3;
            this.TxtProfessionTax.TextType = enTextType.typText;
            this.TxtProfessionTax.TextValue = "";
            // 
            // FrmPartII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 503);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmPartII";
            this.Text = "Employee (Person) Professional Tax";
            this.Load += new EventHandler(this.FrmPartII_Load);
            this.Resize += new EventHandler(this.FrmPartII_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.GrdPartIII).EndInit();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox1;
        private KDKText TxtName;
        private Label label1;
        private KDKText TxtAddress;
        private Label label2;
        private KDKText TxtDesignation;
        private Label label3;
        private Label label5;
        private KDKText TxtPeriodfrom;
        private Label label6;
        private KDKText TxtPeriodto;
        private Label label7;
        private Label label8;
        private KDKText TxtLessExcessTaxPaid;
        private KDKText TxtIntAmt;
        private KDKText TxtTaxAmt;
        private Label label10;
        private Label label9;
        private Button CmdSave;
        private Button CmdReport;
        private KDKText TxtNetAmtPay;
        private Label label11;
        private DataGridView GrdPartIII;
        private Button CmdDelete;
        private Button CmdExit;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox ChkNndAddress;
        private Label label4;
        private KDKText TxtProfessionTax;
        private Button CmdFormVIII;
        #endregion
    }
}
