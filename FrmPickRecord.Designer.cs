namespace ValraNex
{
    partial class FrmPickRecord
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
            this.GrdRecord = new System.Windows.Forms.DataGridView();
            this.CmdSelect = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdRecord
            // 
            this.GrdRecord.AllowUserToAddRows = false;
            this.GrdRecord.AllowUserToDeleteRows = false;
            this.GrdRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GrdRecord.Location = new System.Drawing.Point(10, 10);
            this.GrdRecord.MultiSelect = false;
            this.GrdRecord.Name = "GrdRecord";
            this.GrdRecord.ReadOnly = true;
            this.GrdRecord.RowHeadersVisible = false;
            this.GrdRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdRecord.Size = new System.Drawing.Size(480, 250);
            this.GrdRecord.TabIndex = 0;
            this.GrdRecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRecord_CellDoubleClick);
            // 
            // CmdSelect
            // 
            this.CmdSelect.Location = new System.Drawing.Point(320, 270);
            this.CmdSelect.Name = "CmdSelect";
            this.CmdSelect.Size = new System.Drawing.Size(80, 25);
            this.CmdSelect.TabIndex = 1;
            this.CmdSelect.Text = "&Select";
            this.CmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(410, 270);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(80, 25);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            // 
            // FrmPickRecord
            // 
            this.AcceptButton = this.CmdSelect;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(500, 305);
            this.Controls.Add(this.GrdRecord);
            this.Controls.Add(this.CmdSelect);
            this.Controls.Add(this.CmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPickRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.GrdRecord)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView GrdRecord;
        private System.Windows.Forms.Button CmdSelect;
        private System.Windows.Forms.Button CmdCancel;
    }
}
