namespace ValraNex.Forms
{
    partial class FrmRemImport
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

        public FrmRemImport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPath = new System.Windows.Forms.TextBox();
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.OptAppend = new System.Windows.Forms.RadioButton();
            this.OptOverWrite = new System.Windows.Forms.RadioButton();
            this.ChkAsPerReturn = new System.Windows.Forms.CheckBox();
            this.ChkAsPerAudit = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkCompTaxLiab = new System.Windows.Forms.CheckBox();
            this.ChkSalesTax82 = new System.Windows.Forms.CheckBox();
            this.ChkSales81 = new System.Windows.Forms.CheckBox();
            this.ChkCompCST = new System.Windows.Forms.CheckBox();
            this.ChkRAO = new System.Windows.Forms.CheckBox();
            this.ChkAmtpaid = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ChkCompNetTurn = new System.Windows.Forms.CheckBox();
            this.ChkCompTurnPurchase = new System.Windows.Forms.CheckBox();
            this.ChkCompTaxPay = new System.Windows.Forms.CheckBox();
            this.ChKPurchEligible = new System.Windows.Forms.CheckBox();
            this.ChkReduction = new System.Windows.Forms.CheckBox();
            this.ChkNetTaxPay = new System.Windows.Forms.CheckBox();
            this.ChkChallanDep = new System.Windows.Forms.CheckBox();
            this.ChkDetailsRAO = new System.Windows.Forms.CheckBox();
            this.CkhSelectAll = new System.Windows.Forms.CheckBox();
            this.CmdProceed = new System.Windows.Forms.Button();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "REM File";
            // 
            // TxtPath
            // 
            this.TxtPath.Location = new System.Drawing.Point(80, 12);
            this.TxtPath.Name = "TxtPath";
            this.TxtPath.Size = new System.Drawing.Size(450, 20);
            this.TxtPath.TabIndex = 1;
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.Location = new System.Drawing.Point(540, 10);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Size = new System.Drawing.Size(88, 24);
            this.CmdBrowse.TabIndex = 2;
            this.CmdBrowse.Text = "&Browse...";
            this.CmdBrowse.UseVisualStyleBackColor = true;
            this.CmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            // 
            // OptAppend
            // 
            this.OptAppend.AutoSize = true;
            this.OptAppend.Checked = true;
            this.OptAppend.TabStop = true;
            this.OptAppend.Location = new System.Drawing.Point(80, 42);
            this.OptAppend.Name = "OptAppend";
            this.OptAppend.Size = new System.Drawing.Size(70, 17);
            this.OptAppend.TabIndex = 3;
            this.OptAppend.Text = "Append";
            this.OptAppend.UseVisualStyleBackColor = true;
            this.OptAppend.Click += new System.EventHandler(this.OptAppend_Click);
            // 
            // OptOverWrite
            // 
            this.OptOverWrite.AutoSize = true;
            this.OptOverWrite.Location = new System.Drawing.Point(170, 42);
            this.OptOverWrite.Name = "OptOverWrite";
            this.OptOverWrite.Size = new System.Drawing.Size(80, 17);
            this.OptOverWrite.TabIndex = 4;
            this.OptOverWrite.Text = "Overwrite";
            this.OptOverWrite.UseVisualStyleBackColor = true;
            this.OptOverWrite.Click += new System.EventHandler(this.OptOverWrite_Click);
            // 
            // ChkAsPerReturn
            // 
            this.ChkAsPerReturn.AutoSize = true;
            this.ChkAsPerReturn.Location = new System.Drawing.Point(300, 42);
            this.ChkAsPerReturn.Name = "ChkAsPerReturn";
            this.ChkAsPerReturn.Size = new System.Drawing.Size(100, 17);
            this.ChkAsPerReturn.TabIndex = 5;
            this.ChkAsPerReturn.Text = "As Per Return";
            this.ChkAsPerReturn.UseVisualStyleBackColor = true;
            // 
            // ChkAsPerAudit
            // 
            this.ChkAsPerAudit.AutoSize = true;
            this.ChkAsPerAudit.Location = new System.Drawing.Point(420, 42);
            this.ChkAsPerAudit.Name = "ChkAsPerAudit";
            this.ChkAsPerAudit.Size = new System.Drawing.Size(100, 17);
            this.ChkAsPerAudit.TabIndex = 6;
            this.ChkAsPerAudit.Text = "As Per Audit";
            this.ChkAsPerAudit.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ChkCompTaxLiab);
            this.groupBox1.Controls.Add(this.ChkSalesTax82);
            this.groupBox1.Controls.Add(this.ChkSales81);
            this.groupBox1.Controls.Add(this.ChkCompCST);
            this.groupBox1.Controls.Add(this.ChkRAO);
            this.groupBox1.Controls.Add(this.ChkAmtpaid);
            this.groupBox1.Location = new System.Drawing.Point(12, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 330);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Form III-E (Schedule VI)";
            // 
            // ChkCompTaxLiab
            // 
            this.ChkCompTaxLiab.AutoSize = true;
            this.ChkCompTaxLiab.Location = new System.Drawing.Point(12, 24);
            this.ChkCompTaxLiab.Name = "ChkCompTaxLiab";
            this.ChkCompTaxLiab.Size = new System.Drawing.Size(280, 17);
            this.ChkCompTaxLiab.TabIndex = 0;
            this.ChkCompTaxLiab.Text = "Computation of Taxable Turnover (CST)";
            this.ChkCompTaxLiab.UseVisualStyleBackColor = true;
            // 
            // ChkSalesTax82
            // 
            this.ChkSalesTax82.AutoSize = true;
            this.ChkSalesTax82.Location = new System.Drawing.Point(12, 50);
            this.ChkSalesTax82.Name = "ChkSalesTax82";
            this.ChkSalesTax82.Size = new System.Drawing.Size(280, 17);
            this.ChkSalesTax82.TabIndex = 1;
            this.ChkSalesTax82.Text = "Sales Taxable U/s 8(2)";
            this.ChkSalesTax82.UseVisualStyleBackColor = true;
            // 
            // ChkSales81
            // 
            this.ChkSales81.AutoSize = true;
            this.ChkSales81.Location = new System.Drawing.Point(12, 76);
            this.ChkSales81.Name = "ChkSales81";
            this.ChkSales81.Size = new System.Drawing.Size(280, 17);
            this.ChkSales81.TabIndex = 2;
            this.ChkSales81.Text = "Sales Taxable U/s 8(1) and 8(5)";
            this.ChkSales81.UseVisualStyleBackColor = true;
            // 
            // ChkCompCST
            // 
            this.ChkCompCST.AutoSize = true;
            this.ChkCompCST.Location = new System.Drawing.Point(12, 102);
            this.ChkCompCST.Name = "ChkCompCST";
            this.ChkCompCST.Size = new System.Drawing.Size(280, 17);
            this.ChkCompCST.TabIndex = 3;
            this.ChkCompCST.Text = "Computation of CST Payable";
            this.ChkCompCST.UseVisualStyleBackColor = true;
            // 
            // ChkRAO
            // 
            this.ChkRAO.AutoSize = true;
            this.ChkRAO.Location = new System.Drawing.Point(12, 128);
            this.ChkRAO.Name = "ChkRAO";
            this.ChkRAO.Size = new System.Drawing.Size(280, 17);
            this.ChkRAO.TabIndex = 4;
            this.ChkRAO.Text = "Details of RAO";
            this.ChkRAO.UseVisualStyleBackColor = true;
            // 
            // ChkAmtpaid
            // 
            this.ChkAmtpaid.AutoSize = true;
            this.ChkAmtpaid.Location = new System.Drawing.Point(12, 154);
            this.ChkAmtpaid.Name = "ChkAmtpaid";
            this.ChkAmtpaid.Size = new System.Drawing.Size(280, 17);
            this.ChkAmtpaid.TabIndex = 5;
            this.ChkAmtpaid.Text = "Amount Paid with Return / Challans";
            this.ChkAmtpaid.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ChkCompNetTurn);
            this.groupBox2.Controls.Add(this.ChkCompTurnPurchase);
            this.groupBox2.Controls.Add(this.ChkCompTaxPay);
            this.groupBox2.Controls.Add(this.ChKPurchEligible);
            this.groupBox2.Controls.Add(this.ChkReduction);
            this.groupBox2.Controls.Add(this.ChkNetTaxPay);
            this.groupBox2.Controls.Add(this.ChkChallanDep);
            this.groupBox2.Controls.Add(this.ChkDetailsRAO);
            this.groupBox2.Location = new System.Drawing.Point(328, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 330);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Form 231 (Schedule I)";
            // 
            // ChkCompNetTurn
            // 
            this.ChkCompNetTurn.AutoSize = true;
            this.ChkCompNetTurn.Location = new System.Drawing.Point(12, 24);
            this.ChkCompNetTurn.Name = "ChkCompNetTurn";
            this.ChkCompNetTurn.Size = new System.Drawing.Size(280, 17);
            this.ChkCompNetTurn.TabIndex = 0;
            this.ChkCompNetTurn.Text = "Computation of Net Turnover of Sales";
            this.ChkCompNetTurn.UseVisualStyleBackColor = true;
            // 
            // ChkCompTurnPurchase
            // 
            this.ChkCompTurnPurchase.AutoSize = true;
            this.ChkCompTurnPurchase.Location = new System.Drawing.Point(12, 50);
            this.ChkCompTurnPurchase.Name = "ChkCompTurnPurchase";
            this.ChkCompTurnPurchase.Size = new System.Drawing.Size(280, 17);
            this.ChkCompTurnPurchase.TabIndex = 1;
            this.ChkCompTurnPurchase.Text = "Turnover of Purchase";
            this.ChkCompTurnPurchase.UseVisualStyleBackColor = true;
            // 
            // ChkCompTaxPay
            // 
            this.ChkCompTaxPay.AutoSize = true;
            this.ChkCompTaxPay.Location = new System.Drawing.Point(12, 76);
            this.ChkCompTaxPay.Name = "ChkCompTaxPay";
            this.ChkCompTaxPay.Size = new System.Drawing.Size(280, 17);
            this.ChkCompTaxPay.TabIndex = 2;
            this.ChkCompTaxPay.Text = "Computation of Tax Payable";
            this.ChkCompTaxPay.UseVisualStyleBackColor = true;
            // 
            // ChKPurchEligible
            // 
            this.ChKPurchEligible.AutoSize = true;
            this.ChKPurchEligible.Location = new System.Drawing.Point(12, 102);
            this.ChKPurchEligible.Name = "ChKPurchEligible";
            this.ChKPurchEligible.Size = new System.Drawing.Size(280, 17);
            this.ChKPurchEligible.TabIndex = 3;
            this.ChKPurchEligible.Text = "Purchases Eligible for Set-off";
            this.ChKPurchEligible.UseVisualStyleBackColor = true;
            // 
            // ChkReduction
            // 
            this.ChkReduction.AutoSize = true;
            this.ChkReduction.Location = new System.Drawing.Point(12, 128);
            this.ChkReduction.Name = "ChkReduction";
            this.ChkReduction.Size = new System.Drawing.Size(280, 17);
            this.ChkReduction.TabIndex = 4;
            this.ChkReduction.Text = "Reduction in Set-off";
            this.ChkReduction.UseVisualStyleBackColor = true;
            // 
            // ChkNetTaxPay
            // 
            this.ChkNetTaxPay.AutoSize = true;
            this.ChkNetTaxPay.Location = new System.Drawing.Point(12, 154);
            this.ChkNetTaxPay.Name = "ChkNetTaxPay";
            this.ChkNetTaxPay.Size = new System.Drawing.Size(280, 17);
            this.ChkNetTaxPay.TabIndex = 5;
            this.ChkNetTaxPay.Text = "Net Tax Payable";
            this.ChkNetTaxPay.UseVisualStyleBackColor = true;
            // 
            // ChkChallanDep
            // 
            this.ChkChallanDep.AutoSize = true;
            this.ChkChallanDep.Location = new System.Drawing.Point(12, 180);
            this.ChkChallanDep.Name = "ChkChallanDep";
            this.ChkChallanDep.Size = new System.Drawing.Size(280, 17);
            this.ChkChallanDep.TabIndex = 6;
            this.ChkChallanDep.Text = "Challans Deposited";
            this.ChkChallanDep.UseVisualStyleBackColor = true;
            // 
            // ChkDetailsRAO
            // 
            this.ChkDetailsRAO.AutoSize = true;
            this.ChkDetailsRAO.Location = new System.Drawing.Point(12, 206);
            this.ChkDetailsRAO.Name = "ChkDetailsRAO";
            this.ChkDetailsRAO.Size = new System.Drawing.Size(280, 17);
            this.ChkDetailsRAO.TabIndex = 7;
            this.ChkDetailsRAO.Text = "Details of RAO";
            this.ChkDetailsRAO.UseVisualStyleBackColor = true;
            // 
            // CkhSelectAll
            // 
            this.CkhSelectAll.AutoSize = true;
            this.CkhSelectAll.Location = new System.Drawing.Point(12, 414);
            this.CkhSelectAll.Name = "CkhSelectAll";
            this.CkhSelectAll.Size = new System.Drawing.Size(80, 17);
            this.CkhSelectAll.TabIndex = 9;
            this.CkhSelectAll.Text = "Select All";
            this.CkhSelectAll.UseVisualStyleBackColor = true;
            this.CkhSelectAll.Click += new System.EventHandler(this.CkhSelectAll_Click);
            // 
            // CmdProceed
            // 
            this.CmdProceed.Location = new System.Drawing.Point(540, 410);
            this.CmdProceed.Name = "CmdProceed";
            this.CmdProceed.Size = new System.Drawing.Size(88, 25);
            this.CmdProceed.TabIndex = 10;
            this.CmdProceed.Text = "&Proceed";
            this.CmdProceed.UseVisualStyleBackColor = true;
            this.CmdProceed.Click += new System.EventHandler(this.CmdProceed_Click);
            // 
            // OFD
            // 
            this.OFD.FileName = "";
            // 
            // FrmRemImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 447);
            this.Text = "Import From REM e-Return";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtPath);
            this.Controls.Add(this.CmdBrowse);
            this.Controls.Add(this.OptAppend);
            this.Controls.Add(this.OptOverWrite);
            this.Controls.Add(this.ChkAsPerReturn);
            this.Controls.Add(this.ChkAsPerAudit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CkhSelectAll);
            this.Controls.Add(this.CmdProceed);
            this.Name = "FrmRemImport";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtPath;
        private System.Windows.Forms.Button CmdBrowse;
        private System.Windows.Forms.RadioButton OptAppend;
        private System.Windows.Forms.RadioButton OptOverWrite;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ChkCompTaxLiab;
        private System.Windows.Forms.CheckBox ChkSalesTax82;
        private System.Windows.Forms.CheckBox ChkSales81;
        private System.Windows.Forms.CheckBox ChkCompCST;
        private System.Windows.Forms.CheckBox ChkRAO;
        private System.Windows.Forms.CheckBox ChkAmtpaid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ChkCompNetTurn;
        private System.Windows.Forms.CheckBox ChkCompTurnPurchase;
        private System.Windows.Forms.CheckBox ChkCompTaxPay;
        private System.Windows.Forms.CheckBox ChKPurchEligible;
        private System.Windows.Forms.CheckBox ChkReduction;
        private System.Windows.Forms.CheckBox ChkNetTaxPay;
        private System.Windows.Forms.CheckBox ChkChallanDep;
        private System.Windows.Forms.CheckBox ChkDetailsRAO;
        private System.Windows.Forms.CheckBox CkhSelectAll;
        private System.Windows.Forms.Button CmdProceed;
        private System.Windows.Forms.OpenFileDialog OFD;
    }
}
