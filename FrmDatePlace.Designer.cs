namespace ValraNex
{
    partial class FrmDatePlace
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
            this.LblPlace = new System.Windows.Forms.Label();
            this.TxtPlace = new System.Windows.Forms.TextBox();
            this.LblDate = new System.Windows.Forms.Label();
            this.DtpDate = new System.Windows.Forms.DateTimePicker();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblPlace
            // 
            this.LblPlace.AutoSize = true;
            this.LblPlace.Location = new System.Drawing.Point(15, 18);
            this.LblPlace.Name = "LblPlace";
            this.LblPlace.Text = "Place";
            // 
            // TxtPlace
            // 
            this.TxtPlace.Location = new System.Drawing.Point(70, 15);
            this.TxtPlace.Name = "TxtPlace";
            this.TxtPlace.Size = new System.Drawing.Size(200, 20);
            this.TxtPlace.TabIndex = 0;
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(15, 50);
            this.LblDate.Name = "LblDate";
            this.LblDate.Text = "Date";
            // 
            // DtpDate
            // 
            this.DtpDate.CustomFormat = "dd/MM/yyyy";
            this.DtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpDate.Location = new System.Drawing.Point(70, 47);
            this.DtpDate.Name = "DtpDate";
            this.DtpDate.ShowCheckBox = true;
            this.DtpDate.Size = new System.Drawing.Size(200, 20);
            this.DtpDate.TabIndex = 1;
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(114, 85);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 23);
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(195, 85);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmDatePlace
            // 
            this.AcceptButton = this.CmdOK;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(290, 122);
            this.Controls.Add(this.LblPlace);
            this.Controls.Add(this.TxtPlace);
            this.Controls.Add(this.LblDate);
            this.Controls.Add(this.DtpDate);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDatePlace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Date and Place";
            this.Load += new System.EventHandler(this.FrmDatePlace_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDatePlace_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblPlace;
        private System.Windows.Forms.TextBox TxtPlace;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.DateTimePicker DtpDate;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
    }
}
