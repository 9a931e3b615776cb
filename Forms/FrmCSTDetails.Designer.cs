namespace ValraNex.Forms
{
  partial class FrmCSTDetails
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkBoxLateFees = new System.Windows.Forms.CheckBox();
      this.CmdImportTaxColl = new System.Windows.Forms.Button();
      this.CmdImport = new System.Windows.Forms.Button();
      this.TxtRefundClaimed = new ValraNex.KDKText();
      this.label16 = new System.Windows.Forms.Label();
      this.TxtExcessCredit = new ValraNex.KDKText();
      this.label15 = new System.Windows.Forms.Label();
      this.TxtAmtRefundable = new ValraNex.KDKText();
      this.TxtBalancePayable = new ValraNex.KDKText();
      this.label13 = new System.Windows.Forms.Label();
      this.CmdAmountPaid = new System.Windows.Forms.Button();
      this.CmdRAO = new System.Windows.Forms.Button();
      this.CMDExit = new System.Windows.Forms.Button();
      this.CmdSave = new System.Windows.Forms.Button();
      this.CMDClear = new System.Windows.Forms.Button();
      this.label12 = new System.Windows.Forms.Label();
      this.TxtExcessMVAT = new ValraNex.KDKText();
      this.label11 = new System.Windows.Forms.Label();
      this.TxtNetCST = new ValraNex.KDKText();
      this.label2 = new System.Windows.Forms.Label();
      this.TxtAmountAPaid = new ValraNex.KDKText();
      this.label1 = new System.Windows.Forms.Label();
      this.TxtRefund = new ValraNex.KDKText();
      this.label10 = new System.Windows.Forms.Label();
      this.TxtExcess = new ValraNex.KDKText();
      this.label9 = new System.Windows.Forms.Label();
      this.TxtTotalAmtPayable = new ValraNex.KDKText();
      this.label8 = new System.Windows.Forms.Label();
      this.TxtLateFees = new ValraNex.KDKText();
      this.TxtAdd = new ValraNex.KDKText();
      this.label7 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.TxtLess = new ValraNex.KDKText();
      this.label4 = new System.Windows.Forms.Label();
      this.TxtCSTPayable = new ValraNex.KDKText();
      this.label3 = new System.Windows.Forms.Label();
      this.TxtTaxCollected = new ValraNex.KDKText();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkBoxLateFees);
      this.groupBox1.Controls.Add(this.CmdImportTaxColl);
      this.groupBox1.Controls.Add(this.CmdImport);
      this.groupBox1.Controls.Add(this.TxtRefundClaimed);
      this.groupBox1.Controls.Add(this.label16);
      this.groupBox1.Controls.Add(this.TxtExcessCredit);
      this.groupBox1.Controls.Add(this.label15);
      this.groupBox1.Controls.Add(this.TxtAmtRefundable);
      this.groupBox1.Controls.Add(this.TxtBalancePayable);
      this.groupBox1.Controls.Add(this.label13);
      this.groupBox1.Controls.Add(this.CmdAmountPaid);
      this.groupBox1.Controls.Add(this.CmdRAO);
      this.groupBox1.Controls.Add(this.CMDExit);
      this.groupBox1.Controls.Add(this.CmdSave);
      this.groupBox1.Controls.Add(this.CMDClear);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.TxtExcessMVAT);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.TxtNetCST);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.TxtAmountAPaid);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.TxtRefund);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.TxtExcess);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.TxtTotalAmtPayable);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.TxtLateFees);
      this.groupBox1.Controls.Add(this.TxtAdd);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label14);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.TxtLess);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.TxtCSTPayable);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.TxtTaxCollected);
      this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox1.Location = new System.Drawing.Point(10, 5);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(593, 474);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "CST Details";
      // 
      // chkBoxLateFees
      // 
      this.chkBoxLateFees.AutoSize = true;
      this.chkBoxLateFees.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkBoxLateFees.Location = new System.Drawing.Point(524, 135);
      this.chkBoxLateFees.Name = "chkBoxLateFees";
      this.chkBoxLateFees.Size = new System.Drawing.Size(15, 14);
      this.chkBoxLateFees.TabIndex = 69;
      this.chkBoxLateFees.UseVisualStyleBackColor = true;
      this.chkBoxLateFees.Visible = false;
      this.chkBoxLateFees.CheckedChanged += new System.EventHandler(this.chkBoxLateFees_CheckedChanged);
      // 
      // CmdImportTaxColl
      // 
      this.CmdImportTaxColl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CmdImportTaxColl.Location = new System.Drawing.Point(521, 24);
      this.CmdImportTaxColl.Name = "CmdImportTaxColl";
      this.CmdImportTaxColl.Size = new System.Drawing.Size(62, 23);
      this.CmdImportTaxColl.TabIndex = 62;
      this.CmdImportTaxColl.Text = "Import...";
      this.CmdImportTaxColl.UseVisualStyleBackColor = true;
      this.CmdImportTaxColl.Click += new System.EventHandler(this.CmdImportTaxColl_Click);
      // 
      // CmdImport
      // 
      this.CmdImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CmdImport.Location = new System.Drawing.Point(522, 200);
      this.CmdImport.Name = "CmdImport";
      this.CmdImport.Size = new System.Drawing.Size(62, 23);
      this.CmdImport.TabIndex = 61;
      this.CmdImport.Text = "Import...";
      this.CmdImport.UseVisualStyleBackColor = true;
      this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
      // 
      // TxtRefundClaimed
      // 
      this.TxtRefundClaimed.Enabled = false;
      this.TxtRefundClaimed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtRefundClaimed.LimitMax = 9.9999999999999E+13;
      this.TxtRefundClaimed.LimitMin = -9.9999999999999E+13;
      this.TxtRefundClaimed.Location = new System.Drawing.Point(395, 419);
      this.TxtRefundClaimed.Margin = new System.Windows.Forms.Padding(4);
      this.TxtRefundClaimed.MaxLength = 15;
      this.TxtRefundClaimed.Name = "TxtRefundClaimed";
      this.TxtRefundClaimed.ReadOnly = true;
      this.TxtRefundClaimed.Size = new System.Drawing.Size(121, 21);
      this.TxtRefundClaimed.TabIndex = 13;
      this.TxtRefundClaimed.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtRefundClaimed.TextValue = "0";
      this.TxtRefundClaimed.Leave += new System.EventHandler(this.TxtRefundClaimed_Leave);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label16.Location = new System.Drawing.Point(25, 392);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(308, 13);
      this.label16.TabIndex = 60;
      this.label16.Text = "Excess Credit Carried Forward to subsequent Return";
      // 
      // TxtExcessCredit
      // 
      this.TxtExcessCredit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtExcessCredit.LimitMax = 9.9999999999999E+13;
      this.TxtExcessCredit.LimitMin = -9.9999999999999E+13;
      this.TxtExcessCredit.Location = new System.Drawing.Point(395, 392);
      this.TxtExcessCredit.Margin = new System.Windows.Forms.Padding(4);
      this.TxtExcessCredit.MaxLength = 15;
      this.TxtExcessCredit.Name = "TxtExcessCredit";
      this.TxtExcessCredit.ReadOnly = false;
      this.TxtExcessCredit.Size = new System.Drawing.Size(121, 21);
      this.TxtExcessCredit.TabIndex = 12;
      this.TxtExcessCredit.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtExcessCredit.TextValue = "0";
      this.TxtExcessCredit.Leave += new System.EventHandler(this.TxtExcessCredit_Leave);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label15.Location = new System.Drawing.Point(23, 365);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(119, 13);
      this.label15.TabIndex = 58;
      this.label15.Text = "Amount Refundable";
      // 
      // TxtAmtRefundable
      // 
      this.TxtAmtRefundable.Enabled = false;
      this.TxtAmtRefundable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtAmtRefundable.LimitMax = 9.9999999999999E+13;
      this.TxtAmtRefundable.LimitMin = -9.9999999999999E+13;
      this.TxtAmtRefundable.Location = new System.Drawing.Point(395, 365);
      this.TxtAmtRefundable.Margin = new System.Windows.Forms.Padding(4);
      this.TxtAmtRefundable.MaxLength = 15;
      this.TxtAmtRefundable.Name = "TxtAmtRefundable";
      this.TxtAmtRefundable.ReadOnly = true;
      this.TxtAmtRefundable.Size = new System.Drawing.Size(121, 21);
      this.TxtAmtRefundable.TabIndex = 11;
      this.TxtAmtRefundable.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtAmtRefundable.TextValue = "0";
      // 
      // TxtBalancePayable
      // 
      this.TxtBalancePayable.Enabled = false;
      this.TxtBalancePayable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtBalancePayable.LimitMax = 9.9999999999999E+13;
      this.TxtBalancePayable.LimitMin = -9.9999999999999E+13;
      this.TxtBalancePayable.Location = new System.Drawing.Point(395, 338);
      this.TxtBalancePayable.Margin = new System.Windows.Forms.Padding(4);
      this.TxtBalancePayable.MaxLength = 15;
      this.TxtBalancePayable.Name = "TxtBalancePayable";
      this.TxtBalancePayable.ReadOnly = true;
      this.TxtBalancePayable.Size = new System.Drawing.Size(122, 21);
      this.TxtBalancePayable.TabIndex = 10;
      this.TxtBalancePayable.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtBalancePayable.TextValue = "0";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label13.Location = new System.Drawing.Point(25, 419);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(98, 13);
      this.label13.TabIndex = 54;
      this.label13.Text = "Refund Claimed";
      // 
      // CmdAmountPaid
      // 
      this.CmdAmountPaid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CmdAmountPaid.Location = new System.Drawing.Point(521, 255);
      this.CmdAmountPaid.Name = "CmdAmountPaid";
      this.CmdAmountPaid.Size = new System.Drawing.Size(62, 23);
      this.CmdAmountPaid.TabIndex = 53;
      this.CmdAmountPaid.Text = "Detail...";
      this.CmdAmountPaid.UseVisualStyleBackColor = true;
      this.CmdAmountPaid.Click += new System.EventHandler(this.CmdAmountPaid_Click);
      // 
      // CmdRAO
      // 
      this.CmdRAO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CmdRAO.Location = new System.Drawing.Point(521, 228);
      this.CmdRAO.Name = "CmdRAO";
      this.CmdRAO.Size = new System.Drawing.Size(62, 23);
      this.CmdRAO.TabIndex = 52;
      this.CmdRAO.Text = "Detail...";
      this.CmdRAO.UseVisualStyleBackColor = true;
      this.CmdRAO.Click += new System.EventHandler(this.CmdRAO_Click);
      // 
      // CMDExit
      // 
      this.CMDExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CMDExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CMDExit.Location = new System.Drawing.Point(508, 446);
      this.CMDExit.Name = "CMDExit";
      this.CMDExit.Size = new System.Drawing.Size(75, 23);
      this.CMDExit.TabIndex = 16;
      this.CMDExit.Text = "E&xit";
      this.CMDExit.UseVisualStyleBackColor = true;
      this.CMDExit.Click += new System.EventHandler(this.CMDExit_Click);
      // 
      // CmdSave
      // 
      this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CmdSave.Location = new System.Drawing.Point(427, 446);
      this.CmdSave.Name = "CmdSave";
      this.CmdSave.Size = new System.Drawing.Size(75, 23);
      this.CmdSave.TabIndex = 14;
      this.CmdSave.Text = "&Save";
      this.CmdSave.UseVisualStyleBackColor = true;
      this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
      // 
      // CMDClear
      // 
      this.CMDClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CMDClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CMDClear.Location = new System.Drawing.Point(346, 446);
      this.CMDClear.Name = "CMDClear";
      this.CMDClear.Size = new System.Drawing.Size(75, 23);
      this.CMDClear.TabIndex = 15;
      this.CMDClear.Text = "&Clear";
      this.CMDClear.UseVisualStyleBackColor = true;
      this.CMDClear.Click += new System.EventHandler(this.CMDClear_Click);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label12.Location = new System.Drawing.Point(24, 338);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(101, 13);
      this.label12.TabIndex = 40;
      this.label12.Text = "Balance Payable";
      // 
      // TxtExcessMVAT
      // 
      this.TxtExcessMVAT.Enabled = false;
      this.TxtExcessMVAT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtExcessMVAT.LimitMax = 9.9999999999999E+13;
      this.TxtExcessMVAT.LimitMin = -9.9999999999999E+13;
      this.TxtExcessMVAT.Location = new System.Drawing.Point(395, 311);
      this.TxtExcessMVAT.Margin = new System.Windows.Forms.Padding(4);
      this.TxtExcessMVAT.MaxLength = 15;
      this.TxtExcessMVAT.Name = "TxtExcessMVAT";
      this.TxtExcessMVAT.ReadOnly = true;
      this.TxtExcessMVAT.Size = new System.Drawing.Size(121, 21);
      this.TxtExcessMVAT.TabIndex = 9;
      this.TxtExcessMVAT.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtExcessMVAT.TextValue = "0";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label11.Location = new System.Drawing.Point(24, 311);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(215, 13);
      this.label11.TabIndex = 37;
      this.label11.Text = "Excess MVAT Refund adjusted if any";
      // 
      // TxtNetCST
      // 
      this.TxtNetCST.Enabled = false;
      this.TxtNetCST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtNetCST.LimitMax = 9.9999999999999E+13;
      this.TxtNetCST.LimitMin = -9.9999999999999E+13;
      this.TxtNetCST.Location = new System.Drawing.Point(395, 284);
      this.TxtNetCST.Margin = new System.Windows.Forms.Padding(4);
      this.TxtNetCST.MaxLength = 15;
      this.TxtNetCST.Name = "TxtNetCST";
      this.TxtNetCST.ReadOnly = true;
      this.TxtNetCST.Size = new System.Drawing.Size(121, 21);
      this.TxtNetCST.TabIndex = 8;
      this.TxtNetCST.TextType = ValraNex.enTextType.typSingedInt;
      this.TxtNetCST.TextValue = "0";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(23, 284);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(103, 13);
      this.label2.TabIndex = 34;
      this.label2.Text = "Net CST Payable";
      // 
      // TxtAmountAPaid
      // 
      this.TxtAmountAPaid.Enabled = false;
      this.TxtAmountAPaid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtAmountAPaid.LimitMax = 9.9999999999999E+13;
      this.TxtAmountAPaid.LimitMin = -9.9999999999999E+13;
      this.TxtAmountAPaid.Location = new System.Drawing.Point(395, 257);
      this.TxtAmountAPaid.Margin = new System.Windows.Forms.Padding(4);
      this.TxtAmountAPaid.MaxLength = 15;
      this.TxtAmountAPaid.Name = "TxtAmountAPaid";
      this.TxtAmountAPaid.ReadOnly = true;
      this.TxtAmountAPaid.Size = new System.Drawing.Size(121, 21);
      this.TxtAmountAPaid.TabIndex = 7;
      this.TxtAmountAPaid.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtAmountAPaid.TextValue = "0";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(24, 257);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(188, 13);
      this.label1.TabIndex = 31;
      this.label1.Text = "Amount already Paid/Deposited";
      // 
      // TxtRefund
      // 
      this.TxtRefund.Enabled = false;
      this.TxtRefund.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtRefund.LimitMax = 9.9999999999999E+13;
      this.TxtRefund.LimitMin = -9.9999999999999E+13;
      this.TxtRefund.Location = new System.Drawing.Point(395, 230);
      this.TxtRefund.Margin = new System.Windows.Forms.Padding(4);
      this.TxtRefund.MaxLength = 15;
      this.TxtRefund.Name = "TxtRefund";
      this.TxtRefund.ReadOnly = true;
      this.TxtRefund.Size = new System.Drawing.Size(121, 21);
      this.TxtRefund.TabIndex = 6;
      this.TxtRefund.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtRefund.TextValue = "0";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label10.Location = new System.Drawing.Point(24, 230);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(292, 13);
      this.label10.TabIndex = 28;
      this.label10.Text = "Refund available as per Refund Adjustment Order";
      // 
      // TxtExcess
      // 
      this.TxtExcess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtExcess.LimitMax = 9.9999999999999E+13;
      this.TxtExcess.LimitMin = -9.9999999999999E+13;
      this.TxtExcess.Location = new System.Drawing.Point(395, 202);
      this.TxtExcess.Margin = new System.Windows.Forms.Padding(4);
      this.TxtExcess.MaxLength = 15;
      this.TxtExcess.Name = "TxtExcess";
      this.TxtExcess.ReadOnly = false;
      this.TxtExcess.Size = new System.Drawing.Size(121, 21);
      this.TxtExcess.TabIndex = 5;
      this.TxtExcess.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtExcess.TextValue = "0";
      this.TxtExcess.Leave += new System.EventHandler(this.TxtExcess_Leave);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label9.Location = new System.Drawing.Point(23, 202);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(308, 13);
      this.label9.TabIndex = 25;
      this.label9.Text = "Excess Credit Brought forward from Previous Return";
      // 
      // TxtTotalAmtPayable
      // 
      this.TxtTotalAmtPayable.Enabled = false;
      this.TxtTotalAmtPayable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtTotalAmtPayable.LimitMax = 9.9999999999999E+13;
      this.TxtTotalAmtPayable.LimitMin = -9.9999999999999E+13;
      this.TxtTotalAmtPayable.Location = new System.Drawing.Point(395, 161);
      this.TxtTotalAmtPayable.Margin = new System.Windows.Forms.Padding(4);
      this.TxtTotalAmtPayable.MaxLength = 15;
      this.TxtTotalAmtPayable.Name = "TxtTotalAmtPayable";
      this.TxtTotalAmtPayable.ReadOnly = true;
      this.TxtTotalAmtPayable.Size = new System.Drawing.Size(121, 21);
      this.TxtTotalAmtPayable.TabIndex = 4;
      this.TxtTotalAmtPayable.TextType = ValraNex.enTextType.typSingedInt;
      this.TxtTotalAmtPayable.TextValue = "0";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label8.ForeColor = System.Drawing.Color.Red;
      this.label8.Location = new System.Drawing.Point(24, 180);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(52, 13);
      this.label8.TabIndex = 22;
      this.label8.Text = "Deduct:";
      // 
      // TxtLateFees
      // 
      this.TxtLateFees.Enabled = false;
      this.TxtLateFees.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtLateFees.LimitMax = 9.9999999999999E+13;
      this.TxtLateFees.LimitMin = -9.9999999999999E+13;
      this.TxtLateFees.Location = new System.Drawing.Point(396, 133);
      this.TxtLateFees.Margin = new System.Windows.Forms.Padding(4);
      this.TxtLateFees.MaxLength = 15;
      this.TxtLateFees.Name = "TxtLateFees";
      this.TxtLateFees.ReadOnly = true;
      this.TxtLateFees.Size = new System.Drawing.Size(121, 21);
      this.TxtLateFees.TabIndex = 3;
      this.TxtLateFees.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtLateFees.TextValue = "0";
      this.TxtLateFees.Load += new System.EventHandler(this.TxtLateFees_Load);
      this.TxtLateFees.Leave += new System.EventHandler(this.TxtLateFees_Leave);
      // 
      // TxtAdd
      // 
      this.TxtAdd.Enabled = false;
      this.TxtAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtAdd.LimitMax = 9.9999999999999E+13;
      this.TxtAdd.LimitMin = -9.9999999999999E+13;
      this.TxtAdd.Location = new System.Drawing.Point(395, 108);
      this.TxtAdd.Margin = new System.Windows.Forms.Padding(4);
      this.TxtAdd.MaxLength = 15;
      this.TxtAdd.Name = "TxtAdd";
      this.TxtAdd.ReadOnly = true;
      this.TxtAdd.Size = new System.Drawing.Size(121, 21);
      this.TxtAdd.TabIndex = 3;
      this.TxtAdd.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtAdd.TextValue = "0";
      this.TxtAdd.Leave += new System.EventHandler(this.TxtAdd_Leave);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.Location = new System.Drawing.Point(25, 160);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(132, 13);
      this.label7.TabIndex = 19;
      this.label7.Text = "Total Amount Payable";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label14.Location = new System.Drawing.Point(25, 135);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(60, 13);
      this.label14.TabIndex = 16;
      this.label14.Text = "Late Fess";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(25, 110);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(83, 13);
      this.label6.TabIndex = 16;
      this.label6.Text = "Add: Interest";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(24, 83);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(367, 13);
      this.label5.TabIndex = 13;
      this.label5.Text = "Less: Deffered Amount if package incentive scheme Applicable";
      // 
      // TxtLess
      // 
      this.TxtLess.Enabled = false;
      this.TxtLess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtLess.LimitMax = 9.9999999999999E+13;
      this.TxtLess.LimitMin = -9.9999999999999E+13;
      this.TxtLess.Location = new System.Drawing.Point(395, 81);
      this.TxtLess.Margin = new System.Windows.Forms.Padding(4);
      this.TxtLess.MaxLength = 15;
      this.TxtLess.Name = "TxtLess";
      this.TxtLess.ReadOnly = true;
      this.TxtLess.Size = new System.Drawing.Size(121, 21);
      this.TxtLess.TabIndex = 2;
      this.TxtLess.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtLess.TextValue = "0";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(24, 56);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(80, 13);
      this.label4.TabIndex = 10;
      this.label4.Text = "CST Payable";
      // 
      // TxtCSTPayable
      // 
      this.TxtCSTPayable.Enabled = false;
      this.TxtCSTPayable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtCSTPayable.LimitMax = 9.9999999999999E+13;
      this.TxtCSTPayable.LimitMin = -9.9999999999999E+13;
      this.TxtCSTPayable.Location = new System.Drawing.Point(395, 52);
      this.TxtCSTPayable.Margin = new System.Windows.Forms.Padding(4);
      this.TxtCSTPayable.MaxLength = 15;
      this.TxtCSTPayable.Name = "TxtCSTPayable";
      this.TxtCSTPayable.ReadOnly = true;
      this.TxtCSTPayable.Size = new System.Drawing.Size(121, 21);
      this.TxtCSTPayable.TabIndex = 1;
      this.TxtCSTPayable.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtCSTPayable.TextValue = "0";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(24, 29);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(231, 13);
      this.label3.TabIndex = 7;
      this.label3.Text = "Tax Collected in Excess of Tax Payable";
      // 
      // TxtTaxCollected
      // 
      this.TxtTaxCollected.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TxtTaxCollected.LimitMax = 9.9999999999999E+13;
      this.TxtTaxCollected.LimitMin = -9.9999999999999E+13;
      this.TxtTaxCollected.Location = new System.Drawing.Point(395, 24);
      this.TxtTaxCollected.Margin = new System.Windows.Forms.Padding(4);
      this.TxtTaxCollected.MaxLength = 15;
      this.TxtTaxCollected.Name = "TxtTaxCollected";
      this.TxtTaxCollected.ReadOnly = false;
      this.TxtTaxCollected.Size = new System.Drawing.Size(121, 21);
      this.TxtTaxCollected.TabIndex = 0;
      this.TxtTaxCollected.TextType = ValraNex.enTextType.typUnsingedInt;
      this.TxtTaxCollected.TextValue = "0";
      this.TxtTaxCollected.Leave += new System.EventHandler(this.TxtTaxCollected_Leave);
      // 
      // helpProvider1
      // 
      this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
      // 
      // FrmCSTDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(734, 491);
      this.Controls.Add(this.groupBox1);
      this.helpProvider1.SetHelpKeyword(this, "Tax_Calculation_(CST).htm");
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "FrmCSTDetails";
      this.helpProvider1.SetShowHelp(this, true);
      this.Text = "CST Details";
      this.Load += new System.EventHandler(this.FrmCSTDetails_Load);
      this.Resize += new System.EventHandler(this.FrmCSTDetails_Resize);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
