namespace ValraNex
{
    partial class FrmEFiling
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
            this.GrpSavePath = new System.Windows.Forms.GroupBox();
            this.TxtSavePath = new System.Windows.Forms.TextBox();
            this.CmdSavePath = new System.Windows.Forms.Button();
            this.GrpPeriodic = new System.Windows.Forms.GroupBox();
            this.Cmd231 = new System.Windows.Forms.Button();
            this.Cmd232 = new System.Windows.Forms.Button();
            this.Cmd233 = new System.Windows.Forms.Button();
            this.CmdIIIE = new System.Windows.Forms.Button();
            this.CmdRegularReturn = new System.Windows.Forms.Button();
            this.CmdLocalSales = new System.Windows.Forms.Button();
            this.CmdLocalPurchase = new System.Windows.Forms.Button();
            this.CmdCForm = new System.Windows.Forms.Button();
            this.GrpAnnual = new System.Windows.Forms.GroupBox();
            this.Cmd231Annual = new System.Windows.Forms.Button();
            this.Cmd232Annual = new System.Windows.Forms.Button();
            this.Cmd233Annual = new System.Windows.Forms.Button();
            this.CmdIIIEAnnual = new System.Windows.Forms.Button();
            this.Cmd704 = new System.Windows.Forms.Button();
            this.CmdNonAudit = new System.Windows.Forms.Button();
            this.Cmd501 = new System.Windows.Forms.Button();
            this.CmdIIIB = new System.Windows.Forms.Button();
            this.GrpPortal = new System.Windows.Forms.GroupBox();
            this.LblUserName = new System.Windows.Forms.Label();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.LblPassword = new System.Windows.Forms.Label();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.CmdAck = new System.Windows.Forms.Button();
            this.CmdErrors = new System.Windows.Forms.Button();
            this.CmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // GrpSavePath
            this.GrpSavePath.Location = new System.Drawing.Point(12, 6);
            this.GrpSavePath.Size = new System.Drawing.Size(536, 52);
            this.GrpSavePath.Text = "e-File save Location";
            this.GrpSavePath.Controls.Add(this.TxtSavePath);
            this.GrpSavePath.Controls.Add(this.CmdSavePath);
            this.TxtSavePath.Location = new System.Drawing.Point(10, 20);
            this.TxtSavePath.Size = new System.Drawing.Size(400, 20);
            this.CmdSavePath.Location = new System.Drawing.Point(420, 18);
            this.CmdSavePath.Size = new System.Drawing.Size(106, 24);
            this.CmdSavePath.Text = "Save &Folder...";
            this.CmdSavePath.Click += new System.EventHandler(this.CmdSavePath_Click);
            // GrpPeriodic
            this.GrpPeriodic.Location = new System.Drawing.Point(12, 64);
            this.GrpPeriodic.Size = new System.Drawing.Size(264, 262);
            this.GrpPeriodic.Text = "Periodic e-Returns";
            this.GrpPeriodic.Controls.Add(this.Cmd231);
            this.Cmd231.Location = new System.Drawing.Point(12, 20);
            this.Cmd231.Size = new System.Drawing.Size(240, 26);
            this.Cmd231.Text = "Form &231";
            this.Cmd231.Click += new System.EventHandler(this.Cmd231_Click);
            this.GrpPeriodic.Controls.Add(this.Cmd232);
            this.Cmd232.Location = new System.Drawing.Point(12, 50);
            this.Cmd232.Size = new System.Drawing.Size(240, 26);
            this.Cmd232.Text = "Form 23&2";
            this.Cmd232.Click += new System.EventHandler(this.Cmd232_Click);
            this.GrpPeriodic.Controls.Add(this.Cmd233);
            this.Cmd233.Location = new System.Drawing.Point(12, 80);
            this.Cmd233.Size = new System.Drawing.Size(240, 26);
            this.Cmd233.Text = "Form 23&3";
            this.Cmd233.Click += new System.EventHandler(this.Cmd233_Click);
            this.GrpPeriodic.Controls.Add(this.CmdIIIE);
            this.CmdIIIE.Location = new System.Drawing.Point(12, 110);
            this.CmdIIIE.Size = new System.Drawing.Size(240, 26);
            this.CmdIIIE.Text = "CST Form &III-E";
            this.CmdIIIE.Click += new System.EventHandler(this.CmdIIIE_Click);
            this.GrpPeriodic.Controls.Add(this.CmdRegularReturn);
            this.CmdRegularReturn.Location = new System.Drawing.Point(12, 140);
            this.CmdRegularReturn.Size = new System.Drawing.Size(240, 26);
            this.CmdRegularReturn.Text = "&Regular Return Annexures";
            this.CmdRegularReturn.Click += new System.EventHandler(this.CmdRegularReturn_Click);
            this.GrpPeriodic.Controls.Add(this.CmdLocalSales);
            this.CmdLocalSales.Location = new System.Drawing.Point(12, 170);
            this.CmdLocalSales.Size = new System.Drawing.Size(240, 26);
            this.CmdLocalSales.Text = "Local &Sales Register";
            this.CmdLocalSales.Click += new System.EventHandler(this.CmdLocalSales_Click);
            this.GrpPeriodic.Controls.Add(this.CmdLocalPurchase);
            this.CmdLocalPurchase.Location = new System.Drawing.Point(12, 200);
            this.CmdLocalPurchase.Size = new System.Drawing.Size(240, 26);
            this.CmdLocalPurchase.Text = "Local &Purchase Register";
            this.CmdLocalPurchase.Click += new System.EventHandler(this.CmdLocalPurchase_Click);
            this.GrpPeriodic.Controls.Add(this.CmdCForm);
            this.CmdCForm.Location = new System.Drawing.Point(12, 230);
            this.CmdCForm.Size = new System.Drawing.Size(240, 26);
            this.CmdCForm.Text = "e-&C Form";
            this.CmdCForm.Click += new System.EventHandler(this.CmdCForm_Click);
            // GrpAnnual
            this.GrpAnnual.Location = new System.Drawing.Point(284, 64);
            this.GrpAnnual.Size = new System.Drawing.Size(264, 262);
            this.GrpAnnual.Text = "Annual e-Returns and Audit";
            this.GrpAnnual.Controls.Add(this.Cmd231Annual);
            this.Cmd231Annual.Location = new System.Drawing.Point(12, 20);
            this.Cmd231Annual.Size = new System.Drawing.Size(240, 26);
            this.Cmd231Annual.Text = "Annual Form 231";
            this.Cmd231Annual.Click += new System.EventHandler(this.Cmd231Annual_Click);
            this.GrpAnnual.Controls.Add(this.Cmd232Annual);
            this.Cmd232Annual.Location = new System.Drawing.Point(12, 50);
            this.Cmd232Annual.Size = new System.Drawing.Size(240, 26);
            this.Cmd232Annual.Text = "Annual Form 232";
            this.Cmd232Annual.Click += new System.EventHandler(this.Cmd232Annual_Click);
            this.GrpAnnual.Controls.Add(this.Cmd233Annual);
            this.Cmd233Annual.Location = new System.Drawing.Point(12, 80);
            this.Cmd233Annual.Size = new System.Drawing.Size(240, 26);
            this.Cmd233Annual.Text = "Annual Form 233";
            this.Cmd233Annual.Click += new System.EventHandler(this.Cmd233Annual_Click);
            this.GrpAnnual.Controls.Add(this.CmdIIIEAnnual);
            this.CmdIIIEAnnual.Location = new System.Drawing.Point(12, 110);
            this.CmdIIIEAnnual.Size = new System.Drawing.Size(240, 26);
            this.CmdIIIEAnnual.Text = "Annual CST Form III-E";
            this.CmdIIIEAnnual.Click += new System.EventHandler(this.CmdIIIEAnnual_Click);
            this.GrpAnnual.Controls.Add(this.Cmd704);
            this.Cmd704.Location = new System.Drawing.Point(12, 140);
            this.Cmd704.Size = new System.Drawing.Size(240, 26);
            this.Cmd704.Text = "Form &704 Audit Report";
            this.Cmd704.Click += new System.EventHandler(this.Cmd704_Click);
            this.GrpAnnual.Controls.Add(this.CmdNonAudit);
            this.CmdNonAudit.Location = new System.Drawing.Point(12, 170);
            this.CmdNonAudit.Size = new System.Drawing.Size(240, 26);
            this.CmdNonAudit.Text = "&Non Audit Annexures";
            this.CmdNonAudit.Click += new System.EventHandler(this.CmdNonAudit_Click);
            this.GrpAnnual.Controls.Add(this.Cmd501);
            this.Cmd501.Location = new System.Drawing.Point(12, 200);
            this.Cmd501.Size = new System.Drawing.Size(240, 26);
            this.Cmd501.Text = "Form 50&1 Refund";
            this.Cmd501.Click += new System.EventHandler(this.Cmd501_Click);
            this.GrpAnnual.Controls.Add(this.CmdIIIB);
            this.CmdIIIB.Location = new System.Drawing.Point(12, 230);
            this.CmdIIIB.Size = new System.Drawing.Size(240, 26);
            this.CmdIIIB.Text = "Form III-&B";
            this.CmdIIIB.Click += new System.EventHandler(this.CmdIIIB_Click);
            // GrpPortal
            this.GrpPortal.Location = new System.Drawing.Point(12, 332);
            this.GrpPortal.Size = new System.Drawing.Size(536, 52);
            this.GrpPortal.Text = "Acknowledgement on the Portal";
            this.GrpPortal.Controls.Add(this.LblUserName);
            this.GrpPortal.Controls.Add(this.TxtUserName);
            this.GrpPortal.Controls.Add(this.LblPassword);
            this.GrpPortal.Controls.Add(this.TxtPassword);
            this.GrpPortal.Controls.Add(this.CmdAck);
            this.LblUserName.Location = new System.Drawing.Point(10, 23);
            this.LblUserName.Size = new System.Drawing.Size(64, 16);
            this.LblUserName.Text = "User Name";
            this.TxtUserName.Location = new System.Drawing.Point(76, 20);
            this.TxtUserName.Size = new System.Drawing.Size(120, 20);
            this.LblPassword.Location = new System.Drawing.Point(204, 23);
            this.LblPassword.Size = new System.Drawing.Size(58, 16);
            this.LblPassword.Text = "Password";
            this.TxtPassword.Location = new System.Drawing.Point(264, 20);
            this.TxtPassword.Size = new System.Drawing.Size(120, 20);
            this.TxtPassword.PasswordChar = '*';
            this.CmdAck.Location = new System.Drawing.Point(394, 18);
            this.CmdAck.Size = new System.Drawing.Size(132, 24);
            this.CmdAck.Text = "&Acknowledgement";
            this.CmdAck.Click += new System.EventHandler(this.CmdAck_Click);
            this.CmdErrors.Location = new System.Drawing.Point(12, 392);
            this.CmdErrors.Size = new System.Drawing.Size(160, 26);
            this.CmdErrors.Text = "Show e-File &Errors";
            this.CmdErrors.Click += new System.EventHandler(this.CmdErrors_Click);
            this.CmdClose.Location = new System.Drawing.Point(448, 392);
            this.CmdClose.Size = new System.Drawing.Size(100, 26);
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // FrmEFiling
            this.ClientSize = new System.Drawing.Size(560, 430);
            this.Controls.Add(this.GrpSavePath);
            this.Controls.Add(this.GrpPeriodic);
            this.Controls.Add(this.GrpAnnual);
            this.Controls.Add(this.GrpPortal);
            this.Controls.Add(this.CmdErrors);
            this.Controls.Add(this.CmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEFiling";
            this.Text = "e-Filing";
            this.Load += new System.EventHandler(this.FrmEFiling_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEFiling_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GrpSavePath;
        private System.Windows.Forms.TextBox TxtSavePath;
        private System.Windows.Forms.Button CmdSavePath;
        private System.Windows.Forms.GroupBox GrpPeriodic;
        private System.Windows.Forms.Button Cmd231;
        private System.Windows.Forms.Button Cmd232;
        private System.Windows.Forms.Button Cmd233;
        private System.Windows.Forms.Button CmdIIIE;
        private System.Windows.Forms.Button CmdRegularReturn;
        private System.Windows.Forms.Button CmdLocalSales;
        private System.Windows.Forms.Button CmdLocalPurchase;
        private System.Windows.Forms.Button CmdCForm;
        private System.Windows.Forms.GroupBox GrpAnnual;
        private System.Windows.Forms.Button Cmd231Annual;
        private System.Windows.Forms.Button Cmd232Annual;
        private System.Windows.Forms.Button Cmd233Annual;
        private System.Windows.Forms.Button CmdIIIEAnnual;
        private System.Windows.Forms.Button Cmd704;
        private System.Windows.Forms.Button CmdNonAudit;
        private System.Windows.Forms.Button Cmd501;
        private System.Windows.Forms.Button CmdIIIB;
        private System.Windows.Forms.GroupBox GrpPortal;
        private System.Windows.Forms.Label LblUserName;
        private System.Windows.Forms.TextBox TxtUserName;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.Button CmdAck;
        private System.Windows.Forms.Button CmdErrors;
        private System.Windows.Forms.Button CmdClose;
    }
}
