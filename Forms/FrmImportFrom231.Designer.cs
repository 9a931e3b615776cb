namespace ValraNex.Forms
{
    partial class FrmImportFrom231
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
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPath = new System.Windows.Forms.TextBox();
            this.CmdOpenfile = new System.Windows.Forms.Button();
            this.CmdIIIE = new System.Windows.Forms.Button();
            this.OptAppend = new System.Windows.Forms.RadioButton();
            this.OptOverWrite = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DGCommon = new ValraNex.ValueChangeGrid();
            this.CmdOk = new System.Windows.Forms.Button();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGCommon)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Excel File";
            // 
            // TxtPath
            // 
            this.TxtPath.Location = new System.Drawing.Point(80, 12);
            this.TxtPath.Name = "TxtPath";
            this.TxtPath.Size = new System.Drawing.Size(440, 20);
            this.TxtPath.TabIndex = 1;
            // 
            // CmdOpenfile
            // 
            this.CmdOpenfile.Location = new System.Drawing.Point(530, 10);
            this.CmdOpenfile.Name = "CmdOpenfile";
            this.CmdOpenfile.Size = new System.Drawing.Size(105, 24);
            this.CmdOpenfile.TabIndex = 2;
            this.CmdOpenfile.Text = "Form &231...";
            this.CmdOpenfile.UseVisualStyleBackColor = true;
            this.CmdOpenfile.Click += new System.EventHandler(this.CmdOpenfile_Click);
            // 
            // CmdIIIE
            // 
            this.CmdIIIE.Location = new System.Drawing.Point(643, 10);
            this.CmdIIIE.Name = "CmdIIIE";
            this.CmdIIIE.Size = new System.Drawing.Size(105, 24);
            this.CmdIIIE.TabIndex = 3;
            this.CmdIIIE.Text = "Form &III-E...";
            this.CmdIIIE.UseVisualStyleBackColor = true;
            this.CmdIIIE.Click += new System.EventHandler(this.CmdIIIE_Click);
            // 
            // OptAppend
            // 
            this.OptAppend.AutoSize = true;
            this.OptAppend.Checked = true;
            this.OptAppend.TabStop = true;
            this.OptAppend.Location = new System.Drawing.Point(80, 42);
            this.OptAppend.Name = "OptAppend";
            this.OptAppend.Size = new System.Drawing.Size(70, 17);
            this.OptAppend.TabIndex = 4;
            this.OptAppend.Text = "Append";
            this.OptAppend.UseVisualStyleBackColor = true;
            // 
            // OptOverWrite
            // 
            this.OptOverWrite.AutoSize = true;
            this.OptOverWrite.Location = new System.Drawing.Point(170, 42);
            this.OptOverWrite.Name = "OptOverWrite";
            this.OptOverWrite.Size = new System.Drawing.Size(80, 17);
            this.OptOverWrite.TabIndex = 5;
            this.OptOverWrite.Text = "Overwrite";
            this.OptOverWrite.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.DGCommon);
            this.groupBox1.Controls.Add(this.CmdOk);
            this.groupBox1.Visible = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(736, 400);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bifurcation of Amount";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Enter the rate-wise bifurcation and press OK to save it.";
            // 
            // DGCommon
            // 
            this.DGCommon.RowHeadersVisible = false;
            this.DGCommon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGCommon.Location = new System.Drawing.Point(12, 40);
            this.DGCommon.Name = "DGCommon";
            this.DGCommon.Size = new System.Drawing.Size(712, 316);
            this.DGCommon.TabIndex = 1;
            this.DGCommon.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGCommon_CellValueChanged);
            this.DGCommon.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGCommon_EditingControlShowing);
            // 
            // CmdOk
            // 
            this.CmdOk.Location = new System.Drawing.Point(649, 364);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 25);
            this.CmdOk.TabIndex = 2;
            this.CmdOk.Text = "&OK";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // OFD
            // 
            this.OFD.FileName = "";
            // 
            // FrmImportFrom231
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 482);
            this.Text = "Import From Form 231 / III-E";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtPath);
            this.Controls.Add(this.CmdOpenfile);
            this.Controls.Add(this.CmdIIIE);
            this.Controls.Add(this.OptAppend);
            this.Controls.Add(this.OptOverWrite);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmImportFrom231";
            ((System.ComponentModel.ISupportInitialize)(this.DGCommon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtPath;
        private System.Windows.Forms.Button CmdOpenfile;
        private System.Windows.Forms.Button CmdIIIE;
        private System.Windows.Forms.RadioButton OptAppend;
        private System.Windows.Forms.RadioButton OptOverWrite;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private ValraNex.ValueChangeGrid DGCommon;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.OpenFileDialog OFD;
    }
}
