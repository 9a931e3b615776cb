namespace ValraNex
{
    partial class FrmReport708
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

        private System.Windows.Forms.Label AddLabel(string text, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(15, y + 3);
            label.Text = text;
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.CmbConsultant = new System.Windows.Forms.ComboBox();
            this.CmbMember = new System.Windows.Forms.ComboBox();
            this.TxtDetailProc = new System.Windows.Forms.TextBox();
            this.TxtSaleTaxAuth = new System.Windows.Forms.TextBox();
            this.TxtDescPro = new System.Windows.Forms.TextBox();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddLabel("Consultant", 15);
            AddLabel("Member", 45);
            AddLabel("Details of Proceedings", 75);
            AddLabel("Sales Tax Authority", 105);
            AddLabel("Description of Proceedings", 135);
            // 
            // CmbConsultant
            // 
            this.CmbConsultant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbConsultant.Location = new System.Drawing.Point(180, 15);
            this.CmbConsultant.Name = "CmbConsultant";
            this.CmbConsultant.Size = new System.Drawing.Size(300, 21);
            this.CmbConsultant.TabIndex = 0;
            this.CmbConsultant.SelectionChangeCommitted += new System.EventHandler(this.CmbConsultant_SelectionChangeCommitted);
            // 
            // CmbMember
            // 
            this.CmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMember.Location = new System.Drawing.Point(180, 45);
            this.CmbMember.Name = "CmbMember";
            this.CmbMember.Size = new System.Drawing.Size(300, 21);
            this.CmbMember.TabIndex = 1;
            // 
            // TxtDetailProc
            // 
            this.TxtDetailProc.Location = new System.Drawing.Point(180, 75);
            this.TxtDetailProc.MaxLength = 255;
            this.TxtDetailProc.Name = "TxtDetailProc";
            this.TxtDetailProc.Size = new System.Drawing.Size(300, 20);
            this.TxtDetailProc.TabIndex = 2;
            // 
            // TxtSaleTaxAuth
            // 
            this.TxtSaleTaxAuth.Location = new System.Drawing.Point(180, 105);
            this.TxtSaleTaxAuth.MaxLength = 255;
            this.TxtSaleTaxAuth.Name = "TxtSaleTaxAuth";
            this.TxtSaleTaxAuth.Size = new System.Drawing.Size(300, 20);
            this.TxtSaleTaxAuth.TabIndex = 3;
            // 
            // TxtDescPro
            // 
            this.TxtDescPro.Location = new System.Drawing.Point(180, 135);
            this.TxtDescPro.MaxLength = 255;
            this.TxtDescPro.Name = "TxtDescPro";
            this.TxtDescPro.Size = new System.Drawing.Size(300, 20);
            this.TxtDescPro.TabIndex = 4;
            // 
            // CmdPrint
            // 
            this.CmdPrint.Location = new System.Drawing.Point(324, 175);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(75, 23);
            this.CmdPrint.TabIndex = 5;
            this.CmdPrint.Text = "&Print";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Location = new System.Drawing.Point(405, 175);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 6;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // FrmReport708
            // 
            this.ClientSize = new System.Drawing.Size(500, 215);
            this.Controls.Add(this.CmbConsultant);
            this.Controls.Add(this.CmbMember);
            this.Controls.Add(this.TxtDetailProc);
            this.Controls.Add(this.TxtSaleTaxAuth);
            this.Controls.Add(this.TxtDescPro);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmReport708";
            this.Text = "Form 708";
            this.Load += new System.EventHandler(this.FrmReport708_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox CmbConsultant;
        private System.Windows.Forms.ComboBox CmbMember;
        private System.Windows.Forms.TextBox TxtDetailProc;
        private System.Windows.Forms.TextBox TxtSaleTaxAuth;
        private System.Windows.Forms.TextBox TxtDescPro;
        private System.Windows.Forms.Button CmdPrint;
        private System.Windows.Forms.Button CmdExit;
    }
}
