namespace ValraNex
{
    partial class frmOLRegistration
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdBack = new System.Windows.Forms.Button();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.TimerMain = new System.Windows.Forms.Timer(this.components);
            this.grpVatCst = new System.Windows.Forms.GroupBox();
            this.cmdPart = new System.Windows.Forms.Button();
            this.btnCommodity = new System.Windows.Forms.Button();
            this.btnBankDetails = new System.Windows.Forms.Button();
            this.btnOthAPOB = new System.Windows.Forms.Button();
            this.btnAPOB = new System.Windows.Forms.Button();
            this.btnPrincipal = new System.Windows.Forms.Button();
            this.btnLoadPurchase = new System.Windows.Forms.Button();
            this.grpPtRC = new System.Windows.Forms.GroupBox();
            this.btnProp_PT = new System.Windows.Forms.Button();
            this.btnBankDetail_PT = new System.Windows.Forms.Button();
            this.btnAPOB_PT = new System.Windows.Forms.Button();
            this.btnPOBPT = new System.Windows.Forms.Button();
            this.grpPtEC = new System.Windows.Forms.GroupBox();
            this.btnResiAddres = new System.Windows.Forms.Button();
            this.btnProp_PTEC = new System.Windows.Forms.Button();
            this.btnBankDetail_PTEC = new System.Windows.Forms.Button();
            this.btnAPOB_PTEC = new System.Windows.Forms.Button();
            this.btnPOBPTEC = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpVatCst.SuspendLayout();
            this.grpPtRC.SuspendLayout();
            this.grpPtEC.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.webBrowser1);
            this.groupBox1.Location = new System.Drawing.Point(5, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(912, 502);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 16);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(906, 483);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowser1_NewWindow);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupBox2.Controls.Add(this.cmdBack);
            this.groupBox2.Controls.Add(this.webBrowser2);
            this.groupBox2.Location = new System.Drawing.Point(32, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(869, 420);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // cmdBack
            // 
            this.cmdBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBack.ForeColor = System.Drawing.Color.Maroon;
            this.cmdBack.Location = new System.Drawing.Point(725, 377);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(138, 26);
            this.cmdBack.TabIndex = 1;
            this.cmdBack.Text = "Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowser2.Location = new System.Drawing.Point(6, 19);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScriptErrorsSuppressed = true;
            this.webBrowser2.Size = new System.Drawing.Size(857, 340);
            this.webBrowser2.TabIndex = 0;
            this.webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser2_DocumentCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(839, 521);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // TimerMain
            // 
            this.TimerMain.Interval = 1000;
            this.TimerMain.Tick += new System.EventHandler(this.TimnerMain_Tick);
            // 
            // grpVatCst
            // 
            this.grpVatCst.Controls.Add(this.cmdPart);
            this.grpVatCst.Controls.Add(this.btnCommodity);
            this.grpVatCst.Controls.Add(this.btnBankDetails);
            this.grpVatCst.Controls.Add(this.btnOthAPOB);
            this.grpVatCst.Controls.Add(this.btnAPOB);
            this.grpVatCst.Controls.Add(this.btnPrincipal);
            this.grpVatCst.Controls.Add(this.btnLoadPurchase);
            this.grpVatCst.Location = new System.Drawing.Point(5, 507);
            this.grpVatCst.Name = "grpVatCst";
            this.grpVatCst.Size = new System.Drawing.Size(611, 42);
            this.grpVatCst.TabIndex = 10;
            this.grpVatCst.TabStop = false;
            // 
            // cmdPart
            // 
            this.cmdPart.Location = new System.Drawing.Point(481, 12);
            this.cmdPart.Name = "cmdPart";
            this.cmdPart.Size = new System.Drawing.Size(123, 25);
            this.cmdPart.TabIndex = 14;
            this.cmdPart.Text = "Prop/Partner/Director";
            this.cmdPart.UseVisualStyleBackColor = true;
            this.cmdPart.Visible = false;
            this.cmdPart.Click += new System.EventHandler(this.cmdPart_Click);
            // 
            // btnCommodity
            // 
            this.btnCommodity.Location = new System.Drawing.Point(390, 11);
            this.btnCommodity.Name = "btnCommodity";
            this.btnCommodity.Size = new System.Drawing.Size(85, 25);
            this.btnCommodity.TabIndex = 13;
            this.btnCommodity.Text = "Commodity";
            this.btnCommodity.UseVisualStyleBackColor = true;
            this.btnCommodity.Visible = false;
            this.btnCommodity.Click += new System.EventHandler(this.btnCommodity_Click);
            // 
            // btnBankDetails
            // 
            this.btnBankDetails.Location = new System.Drawing.Point(299, 12);
            this.btnBankDetails.Name = "btnBankDetails";
            this.btnBankDetails.Size = new System.Drawing.Size(85, 25);
            this.btnBankDetails.TabIndex = 12;
            this.btnBankDetails.Text = "Bank Details";
            this.btnBankDetails.UseVisualStyleBackColor = true;
            this.btnBankDetails.Visible = false;
            this.btnBankDetails.Click += new System.EventHandler(this.btnBankDetails_Click);
            // 
            // btnOthAPOB
            // 
            this.btnOthAPOB.Location = new System.Drawing.Point(185, 12);
            this.btnOthAPOB.Name = "btnOthAPOB";
            this.btnOthAPOB.Size = new System.Drawing.Size(108, 25);
            this.btnOthAPOB.TabIndex = 11;
            this.btnOthAPOB.Text = "Other State APOB";
            this.btnOthAPOB.UseVisualStyleBackColor = true;
            this.btnOthAPOB.Click += new System.EventHandler(this.btnOthAPOB_Click);
            // 
            // btnAPOB
            // 
            this.btnAPOB.Location = new System.Drawing.Point(94, 11);
            this.btnAPOB.Name = "btnAPOB";
            this.btnAPOB.Size = new System.Drawing.Size(85, 25);
            this.btnAPOB.TabIndex = 10;
            this.btnAPOB.Text = "APOB";
            this.btnAPOB.UseVisualStyleBackColor = true;
            this.btnAPOB.Click += new System.EventHandler(this.btnAPOB_Click);
            // 
            // btnPrincipal
            // 
            this.btnPrincipal.Location = new System.Drawing.Point(6, 10);
            this.btnPrincipal.Name = "btnPrincipal";
            this.btnPrincipal.Size = new System.Drawing.Size(82, 25);
            this.btnPrincipal.TabIndex = 9;
            this.btnPrincipal.Text = "Principal POB";
            this.btnPrincipal.UseVisualStyleBackColor = true;
            this.btnPrincipal.Click += new System.EventHandler(this.btnPrincipal_Click);
            // 
            // btnLoadPurchase
            // 
            this.btnLoadPurchase.Enabled = false;
            this.btnLoadPurchase.Location = new System.Drawing.Point(260, 10);
            this.btnLoadPurchase.Name = "btnLoadPurchase";
            this.btnLoadPurchase.Size = new System.Drawing.Size(116, 25);
            this.btnLoadPurchase.TabIndex = 15;
            this.btnLoadPurchase.Text = "Fill Purchase/Sales";
            this.btnLoadPurchase.UseVisualStyleBackColor = true;
            this.btnLoadPurchase.Visible = false;
            // 
            // grpPtRC
            // 
            this.grpPtRC.Controls.Add(this.btnProp_PT);
            this.grpPtRC.Controls.Add(this.btnBankDetail_PT);
            this.grpPtRC.Controls.Add(this.btnAPOB_PT);
            this.grpPtRC.Controls.Add(this.btnPOBPT);
            this.grpPtRC.Location = new System.Drawing.Point(5, 521);
            this.grpPtRC.Name = "grpPtRC";
            this.grpPtRC.Size = new System.Drawing.Size(604, 42);
            this.grpPtRC.TabIndex = 11;
            this.grpPtRC.TabStop = false;
            // 
            // btnProp_PT
            // 
            this.btnProp_PT.Location = new System.Drawing.Point(383, 11);
            this.btnProp_PT.Name = "btnProp_PT";
            this.btnProp_PT.Size = new System.Drawing.Size(183, 25);
            this.btnProp_PT.TabIndex = 15;
            this.btnProp_PT.Text = "Prop/Partner/Director/Member/etc";
            this.btnProp_PT.UseVisualStyleBackColor = true;
            this.btnProp_PT.Click += new System.EventHandler(this.btnProp_PT_Click);
            // 
            // btnBankDetail_PT
            // 
            this.btnBankDetail_PT.Location = new System.Drawing.Point(292, 11);
            this.btnBankDetail_PT.Name = "btnBankDetail_PT";
            this.btnBankDetail_PT.Size = new System.Drawing.Size(85, 25);
            this.btnBankDetail_PT.TabIndex = 13;
            this.btnBankDetail_PT.Text = "Bank Details";
            this.btnBankDetail_PT.UseVisualStyleBackColor = true;
            this.btnBankDetail_PT.Visible = false;
            this.btnBankDetail_PT.Click += new System.EventHandler(this.btnBankDetail_PT_Click);
            // 
            // btnAPOB_PT
            // 
            this.btnAPOB_PT.Location = new System.Drawing.Point(121, 12);
            this.btnAPOB_PT.Name = "btnAPOB_PT";
            this.btnAPOB_PT.Size = new System.Drawing.Size(165, 25);
            this.btnAPOB_PT.TabIndex = 11;
            this.btnAPOB_PT.Text = "Addl\' Place of work /APOB";
            this.btnAPOB_PT.UseVisualStyleBackColor = true;
            this.btnAPOB_PT.Click += new System.EventHandler(this.btnAPOB_PT_Click);
            // 
            // btnPOBPT
            // 
            this.btnPOBPT.Location = new System.Drawing.Point(5, 12);
            this.btnPOBPT.Name = "btnPOBPT";
            this.btnPOBPT.Size = new System.Drawing.Size(110, 25);
            this.btnPOBPT.TabIndex = 10;
            this.btnPOBPT.Text = "Place of work/POB";
            this.btnPOBPT.UseVisualStyleBackColor = true;
            this.btnPOBPT.Click += new System.EventHandler(this.btnPOBPT_Click);
            // 
            // grpPtEC
            // 
            this.grpPtEC.Controls.Add(this.btnResiAddres);
            this.grpPtEC.Controls.Add(this.btnProp_PTEC);
            this.grpPtEC.Controls.Add(this.btnBankDetail_PTEC);
            this.grpPtEC.Controls.Add(this.btnAPOB_PTEC);
            this.grpPtEC.Controls.Add(this.btnPOBPTEC);
            this.grpPtEC.Location = new System.Drawing.Point(5, 519);
            this.grpPtEC.Name = "grpPtEC";
            this.grpPtEC.Size = new System.Drawing.Size(691, 44);
            this.grpPtEC.TabIndex = 12;
            this.grpPtEC.TabStop = false;
            // 
            // btnResiAddres
            // 
            this.btnResiAddres.Location = new System.Drawing.Point(307, 11);
            this.btnResiAddres.Name = "btnResiAddres";
            this.btnResiAddres.Size = new System.Drawing.Size(122, 25);
            this.btnResiAddres.TabIndex = 16;
            this.btnResiAddres.Text = "Residential Address";
            this.btnResiAddres.UseVisualStyleBackColor = true;
            this.btnResiAddres.Click += new System.EventHandler(this.btnResiAddres_Click);
            // 
            // btnProp_PTEC
            // 
            this.btnProp_PTEC.Location = new System.Drawing.Point(526, 12);
            this.btnProp_PTEC.Name = "btnProp_PTEC";
            this.btnProp_PTEC.Size = new System.Drawing.Size(153, 25);
            this.btnProp_PTEC.TabIndex = 15;
            this.btnProp_PTEC.Text = "Particulars to be furnished";
            this.btnProp_PTEC.UseVisualStyleBackColor = true;
            this.btnProp_PTEC.Visible = false;
            this.btnProp_PTEC.Click += new System.EventHandler(this.btnProp_PTEC_Click);
            // 
            // btnBankDetail_PTEC
            // 
            this.btnBankDetail_PTEC.Location = new System.Drawing.Point(435, 12);
            this.btnBankDetail_PTEC.Name = "btnBankDetail_PTEC";
            this.btnBankDetail_PTEC.Size = new System.Drawing.Size(85, 25);
            this.btnBankDetail_PTEC.TabIndex = 13;
            this.btnBankDetail_PTEC.Text = "Bank Details";
            this.btnBankDetail_PTEC.UseVisualStyleBackColor = true;
            this.btnBankDetail_PTEC.Visible = false;
            this.btnBankDetail_PTEC.Click += new System.EventHandler(this.btnBankDetail_PTEC_Click);
            // 
            // btnAPOB_PTEC
            // 
            this.btnAPOB_PTEC.Location = new System.Drawing.Point(121, 12);
            this.btnAPOB_PTEC.Name = "btnAPOB_PTEC";
            this.btnAPOB_PTEC.Size = new System.Drawing.Size(180, 25);
            this.btnAPOB_PTEC.TabIndex = 11;
            this.btnAPOB_PTEC.Text = "Additional Place of work /APOB";
            this.btnAPOB_PTEC.UseVisualStyleBackColor = true;
            this.btnAPOB_PTEC.Click += new System.EventHandler(this.btnAPOB_PTEC_Click);
            // 
            // btnPOBPTEC
            // 
            this.btnPOBPTEC.Location = new System.Drawing.Point(5, 12);
            this.btnPOBPTEC.Name = "btnPOBPTEC";
            this.btnPOBPTEC.Size = new System.Drawing.Size(110, 25);
            this.btnPOBPTEC.TabIndex = 10;
            this.btnPOBPTEC.Text = "Place of work/POB";
            this.btnPOBPTEC.UseVisualStyleBackColor = true;
            this.btnPOBPTEC.Click += new System.EventHandler(this.btnPOBPTEC_Click);
            // 
            // frmOLRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 629);
            this.Controls.Add(this.grpPtEC);
            this.Controls.Add(this.grpPtRC);
            this.Controls.Add(this.grpVatCst);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmOLRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ERegistration";
            this.Load += new System.EventHandler(this.frmOLRegistration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpVatCst.ResumeLayout(false);
            this.grpPtRC.ResumeLayout(false);
            this.grpPtEC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer TimerMain;
        private System.Windows.Forms.GroupBox grpVatCst;
        private System.Windows.Forms.Button cmdPart;
        private System.Windows.Forms.Button btnCommodity;
        private System.Windows.Forms.Button btnBankDetails;
        private System.Windows.Forms.Button btnOthAPOB;
        private System.Windows.Forms.Button btnAPOB;
        private System.Windows.Forms.Button btnPrincipal;
        private System.Windows.Forms.Button btnLoadPurchase;
        private System.Windows.Forms.GroupBox grpPtRC;
        private System.Windows.Forms.Button btnPOBPT;
        private System.Windows.Forms.Button btnAPOB_PT;
        private System.Windows.Forms.Button btnProp_PT;
        private System.Windows.Forms.Button btnBankDetail_PT;
        private System.Windows.Forms.GroupBox grpPtEC;
        private System.Windows.Forms.Button btnResiAddres;
        private System.Windows.Forms.Button btnProp_PTEC;
        private System.Windows.Forms.Button btnBankDetail_PTEC;
        private System.Windows.Forms.Button btnAPOB_PTEC;
        private System.Windows.Forms.Button btnPOBPTEC;
    }
}
