namespace ValraNex.Forms
{
    partial class FrmRemSch3
    {
        private System.ComponentModel.IContainer components = null;

        public FrmRemSch3()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPath = new System.Windows.Forms.TextBox();
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.CmdProceed = new System.Windows.Forms.Button();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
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
            this.ChkNetTurnover = new System.Windows.Forms.CheckBox();
            this.ChkNTUnderComp = new System.Windows.Forms.CheckBox();
            this.ChkNTUnder96g = new System.Windows.Forms.CheckBox();
            this.ChkNTUnder96I = new System.Windows.Forms.CheckBox();
            this.ChkTaxPayableAct = new System.Windows.Forms.CheckBox();
            this.ChkTurnoverPurch = new System.Windows.Forms.CheckBox();
            this.ChkPurchaseEligible = new System.Windows.Forms.CheckBox();
            this.ChkReduction = new System.Windows.Forms.CheckBox();
            this.ChkTaxPay = new System.Windows.Forms.CheckBox();
            this.ChkRAO3 = new System.Windows.Forms.CheckBox();
            this.ChkAmtPaid3 = new System.Windows.Forms.CheckBox();
            this.CkhSelectAll = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.Text = "REM File";
            // 
            // TxtPath
            // 
            this.TxtPath.Location = new System.Drawing.Point(80, 12);
            this.TxtPath.Name = "TxtPath";
            this.TxtPath.Size = new System.Drawing.Size(450, 20);
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.Location = new System.Drawing.Point(540, 10);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Size = new System.Drawing.Size(88, 24);
            this.CmdBrowse.Text = "&Browse...";
            this.CmdBrowse.UseVisualStyleBackColor = true;
            this.CmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            // 
            // OptAppend
            // 
            this.OptAppend.AutoSize = true;
            this.OptAppend.Checked = true;
            this.OptAppend.TabStop = true;
            this.OptAppend.Location = new System.Drawing.Point(12, 47);
            this.OptAppend.Name = "OptAppend";
            this.OptAppend.Size = new System.Drawing.Size(70, 17);
            this.OptAppend.TabIndex = 0;
            this.OptAppend.Text = "Append";
            this.OptAppend.UseVisualStyleBackColor = true;
            this.OptAppend.Click += new System.EventHandler(this.OptAppend_Click);
            // 
            // OptOverWrite
            // 
            this.OptOverWrite.AutoSize = true;
            this.OptOverWrite.Location = new System.Drawing.Point(100, 47);
            this.OptOverWrite.Name = "OptOverWrite";
            this.OptOverWrite.Size = new System.Drawing.Size(80, 17);
            this.OptOverWrite.TabIndex = 1;
            this.OptOverWrite.Text = "Overwrite";
            this.OptOverWrite.UseVisualStyleBackColor = true;
            this.OptOverWrite.Click += new System.EventHandler(this.OptOverWrite_Click);
            // 
            // ChkAsPerReturn
            // 
            this.ChkAsPerReturn.AutoSize = true;
            this.ChkAsPerReturn.Location = new System.Drawing.Point(230, 47);
            this.ChkAsPerReturn.Name = "ChkAsPerReturn";
            this.ChkAsPerReturn.Size = new System.Drawing.Size(100, 17);
            this.ChkAsPerReturn.TabIndex = 2;
            this.ChkAsPerReturn.Text = "As Per Return";
            this.ChkAsPerReturn.UseVisualStyleBackColor = true;
            // 
            // ChkAsPerAudit
            // 
            this.ChkAsPerAudit.AutoSize = true;
            this.ChkAsPerAudit.Location = new System.Drawing.Point(350, 47);
            this.ChkAsPerAudit.Name = "ChkAsPerAudit";
            this.ChkAsPerAudit.Size = new System.Drawing.Size(100, 17);
            this.ChkAsPerAudit.TabIndex = 3;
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
            this.groupBox1.Location = new System.Drawing.Point(12, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 330);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Schedule VI";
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
            this.ChkAmtpaid.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ChkNetTurnover);
            this.groupBox2.Controls.Add(this.ChkNTUnderComp);
            this.groupBox2.Controls.Add(this.ChkNTUnder96g);
            this.groupBox2.Controls.Add(this.ChkNTUnder96I);
            this.groupBox2.Controls.Add(this.ChkTaxPayableAct);
            this.groupBox2.Controls.Add(this.ChkTurnoverPurch);
            this.groupBox2.Controls.Add(this.ChkPurchaseEligible);
            this.groupBox2.Controls.Add(this.ChkReduction);
            this.groupBox2.Controls.Add(this.ChkTaxPay);
            this.groupBox2.Controls.Add(this.ChkRAO3);
            this.groupBox2.Controls.Add(this.ChkAmtPaid3);
            this.groupBox2.Location = new System.Drawing.Point(328, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 330);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Schedule III";
            // 
            // ChkNetTurnover
            // 
            this.ChkNetTurnover.AutoSize = true;
            this.ChkNetTurnover.Location = new System.Drawing.Point(12, 24);
            this.ChkNetTurnover.Name = "ChkNetTurnover";
            this.ChkNetTurnover.Size = new System.Drawing.Size(280, 17);
            this.ChkNetTurnover.TabIndex = 0;
            this.ChkNetTurnover.Text = "Net Turnover of Sales";
            this.ChkNetTurnover.UseVisualStyleBackColor = true;
            // 
            // ChkNTUnderComp
            // 
            this.ChkNTUnderComp.AutoSize = true;
            this.ChkNTUnderComp.Location = new System.Drawing.Point(12, 50);
            this.ChkNTUnderComp.Name = "ChkNTUnderComp";
            this.ChkNTUnderComp.Size = new System.Drawing.Size(280, 17);
            this.ChkNTUnderComp.TabIndex = 1;
            this.ChkNTUnderComp.Text = "Net Turnover under Composition";
            this.ChkNTUnderComp.UseVisualStyleBackColor = true;
            // 
            // ChkNTUnder96g
            // 
            this.ChkNTUnder96g.AutoSize = true;
            this.ChkNTUnder96g.Location = new System.Drawing.Point(12, 76);
            this.ChkNTUnder96g.Name = "ChkNTUnder96g";
            this.ChkNTUnder96g.Size = new System.Drawing.Size(280, 17);
            this.ChkNTUnder96g.TabIndex = 2;
            this.ChkNTUnder96g.Text = "Net Turnover under 96(G)";
            this.ChkNTUnder96g.UseVisualStyleBackColor = true;
            // 
            // ChkNTUnder96I
            // 
            this.ChkNTUnder96I.AutoSize = true;
            this.ChkNTUnder96I.Location = new System.Drawing.Point(12, 102);
            this.ChkNTUnder96I.Name = "ChkNTUnder96I";
            this.ChkNTUnder96I.Size = new System.Drawing.Size(280, 17);
            this.ChkNTUnder96I.TabIndex = 3;
            this.ChkNTUnder96I.Text = "Net Turnover under 96(I)";
            this.ChkNTUnder96I.UseVisualStyleBackColor = true;
            // 
            // ChkTaxPayableAct
            // 
            this.ChkTaxPayableAct.AutoSize = true;
            this.ChkTaxPayableAct.Location = new System.Drawing.Point(12, 128);
            this.ChkTaxPayableAct.Name = "ChkTaxPayableAct";
            this.ChkTaxPayableAct.Size = new System.Drawing.Size(280, 17);
            this.ChkTaxPayableAct.TabIndex = 4;
            this.ChkTaxPayableAct.Text = "Tax Payable under the MVAT Act";
            this.ChkTaxPayableAct.UseVisualStyleBackColor = true;
            // 
            // ChkTurnoverPurch
            // 
            this.ChkTurnoverPurch.AutoSize = true;
            this.ChkTurnoverPurch.Location = new System.Drawing.Point(12, 154);
            this.ChkTurnoverPurch.Name = "ChkTurnoverPurch";
            this.ChkTurnoverPurch.Size = new System.Drawing.Size(280, 17);
            this.ChkTurnoverPurch.TabIndex = 5;
            this.ChkTurnoverPurch.Text = "Turnover of Purchase";
            this.ChkTurnoverPurch.UseVisualStyleBackColor = true;
            // 
            // ChkPurchaseEligible
            // 
            this.ChkPurchaseEligible.AutoSize = true;
            this.ChkPurchaseEligible.Location = new System.Drawing.Point(12, 180);
            this.ChkPurchaseEligible.Name = "ChkPurchaseEligible";
            this.ChkPurchaseEligible.Size = new System.Drawing.Size(280, 17);
            this.ChkPurchaseEligible.TabIndex = 6;
            this.ChkPurchaseEligible.Text = "Purchases Eligible for Set-off";
            this.ChkPurchaseEligible.UseVisualStyleBackColor = true;
            // 
            // ChkReduction
            // 
            this.ChkReduction.AutoSize = true;
            this.ChkReduction.Location = new System.Drawing.Point(12, 206);
            this.ChkReduction.Name = "ChkReduction";
            this.ChkReduction.Size = new System.Drawing.Size(280, 17);
            this.ChkReduction.TabIndex = 7;
            this.ChkReduction.Text = "Reduction in Set-off";
            this.ChkReduction.UseVisualStyleBackColor = true;
            // 
            // ChkTaxPay
            // 
            this.ChkTaxPay.AutoSize = true;
            this.ChkTaxPay.Location = new System.Drawing.Point(12, 232);
            this.ChkTaxPay.Name = "ChkTaxPay";
            this.ChkTaxPay.Size = new System.Drawing.Size(280, 17);
            this.ChkTaxPay.TabIndex = 8;
            this.ChkTaxPay.Text = "Net Tax Payable";
            this.ChkTaxPay.UseVisualStyleBackColor = true;
            // 
            // ChkRAO3
            // 
            this.ChkRAO3.AutoSize = true;
            this.ChkRAO3.Location = new System.Drawing.Point(12, 258);
            this.ChkRAO3.Name = "ChkRAO3";
            this.ChkRAO3.Size = new System.Drawing.Size(280, 17);
            this.ChkRAO3.TabIndex = 9;
            this.ChkRAO3.Text = "Details of RAO";
            this.ChkRAO3.UseVisualStyleBackColor = true;
            this.ChkRAO3.Enabled = false;
            // 
            // ChkAmtPaid3
            // 
            this.ChkAmtPaid3.AutoSize = true;
            this.ChkAmtPaid3.Location = new System.Drawing.Point(12, 284);
            this.ChkAmtPaid3.Name = "ChkAmtPaid3";
            this.ChkAmtPaid3.Size = new System.Drawing.Size(280, 17);
            this.ChkAmtPaid3.TabIndex = 10;
            this.ChkAmtPaid3.Text = "Amount Paid / Challans";
            this.ChkAmtPaid3.UseVisualStyleBackColor = true;
            this.ChkAmtPaid3.Enabled = false;
            // 
            // CkhSelectAll
            // 
            this.CkhSelectAll.AutoSize = true;
            this.CkhSelectAll.Location = new System.Drawing.Point(12, 418);
            this.CkhSelectAll.Name = "CkhSelectAll";
            this.CkhSelectAll.Size = new System.Drawing.Size(80, 17);
            this.CkhSelectAll.TabIndex = 6;
            this.CkhSelectAll.Text = "Select All";
            this.CkhSelectAll.UseVisualStyleBackColor = true;
            this.CkhSelectAll.Click += new System.EventHandler(this.CkhSelectAll_Click);
            // 
            // CmdProceed
            // 
            this.CmdProceed.Location = new System.Drawing.Point(540, 414);
            this.CmdProceed.Name = "CmdProceed";
            this.CmdProceed.Size = new System.Drawing.Size(88, 25);
            this.CmdProceed.Text = "&Proceed";
            this.CmdProceed.UseVisualStyleBackColor = true;
            this.CmdProceed.Click += new System.EventHandler(this.CmdProceed_Click);
            // 
            // FrmRemSch3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 451);
            this.Text = "Import From REM e-Return (Schedule III)";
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
            this.Name = "FrmRemSch3";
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
        private System.Windows.Forms.Button CmdProceed;
        private System.Windows.Forms.OpenFileDialog OFD;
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
        private System.Windows.Forms.CheckBox ChkNetTurnover;
        private System.Windows.Forms.CheckBox ChkNTUnderComp;
        private System.Windows.Forms.CheckBox ChkNTUnder96g;
        private System.Windows.Forms.CheckBox ChkNTUnder96I;
        private System.Windows.Forms.CheckBox ChkTaxPayableAct;
        private System.Windows.Forms.CheckBox ChkTurnoverPurch;
        private System.Windows.Forms.CheckBox ChkPurchaseEligible;
        private System.Windows.Forms.CheckBox ChkReduction;
        private System.Windows.Forms.CheckBox ChkTaxPay;
        private System.Windows.Forms.CheckBox ChkRAO3;
        private System.Windows.Forms.CheckBox ChkAmtPaid3;
        private System.Windows.Forms.CheckBox CkhSelectAll;
    }
}
