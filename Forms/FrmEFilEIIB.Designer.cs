namespace ValraNex.Forms
{
    partial class FrmEFilEIIB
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
            this.GrpIIIB = new System.Windows.Forms.GroupBox();
            this.TxtSavePath = new System.Windows.Forms.TextBox();
            this.CmdDefaultPath = new System.Windows.Forms.Button();
            this.ChksaveExcel = new System.Windows.Forms.CheckBox();
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.CmdOk = new System.Windows.Forms.Button();
            this.GrpIIIB.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpIIIB
            // 
            this.GrpIIIB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpIIIB.Controls.Add(this.TxtSavePath);
            this.GrpIIIB.Controls.Add(this.CmdDefaultPath);
            this.GrpIIIB.Controls.Add(this.ChksaveExcel);
            this.GrpIIIB.Controls.Add(this.CmdBrowse);
            this.GrpIIIB.Location = new System.Drawing.Point(32, 47);
            this.GrpIIIB.Name = "GrpIIIB";
            this.GrpIIIB.Size = new System.Drawing.Size(476, 106);
            this.GrpIIIB.TabIndex = 5;
            this.GrpIIIB.TabStop = false;
            this.GrpIIIB.Text = "e-File save Location";
            // 
            // TxtSavePath
            // 
            this.TxtSavePath.Enabled = false;
            this.TxtSavePath.Location = new System.Drawing.Point(17, 57);
            this.TxtSavePath.Name = "TxtSavePath";
            this.TxtSavePath.Size = new System.Drawing.Size(385, 20);
            this.TxtSavePath.TabIndex = 3;
            // 
            // CmdDefaultPath
            // 
            this.CmdDefaultPath.Location = new System.Drawing.Point(17, 80);
            this.CmdDefaultPath.Name = "CmdDefaultPath";
            this.CmdDefaultPath.Size = new System.Drawing.Size(86, 23);
            this.CmdDefaultPath.TabIndex = 2;
            this.CmdDefaultPath.Text = "&Default Path";
            this.CmdDefaultPath.UseVisualStyleBackColor = true;
            this.CmdDefaultPath.Click += new System.EventHandler(this.CmdDefaultPath_Click);
            // 
            // ChksaveExcel
            // 
            this.ChksaveExcel.AutoSize = true;
            this.ChksaveExcel.Location = new System.Drawing.Point(17, 35);
            this.ChksaveExcel.Name = "ChksaveExcel";
            this.ChksaveExcel.Size = new System.Drawing.Size(226, 17);
            this.ChksaveExcel.TabIndex = 0;
            this.ChksaveExcel.Text = "Always prompt location  for save Excel File";
            this.ChksaveExcel.UseVisualStyleBackColor = true;
            this.ChksaveExcel.CheckedChanged += new System.EventHandler(this.ChksaveExcel_CheckedChanged);
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.Location = new System.Drawing.Point(409, 55);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Size = new System.Drawing.Size(59, 23);
            this.CmdBrowse.TabIndex = 5;
            this.CmdBrowse.Text = "&Browse";
            this.CmdBrowse.UseVisualStyleBackColor = true;
            this.CmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            // 
            // CmdOk
            // 
            this.CmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOk.Location = new System.Drawing.Point(208, 168);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(58, 23);
            this.CmdOk.TabIndex = 6;
            this.CmdOk.Text = "Ok...";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // FrmEFilEIIB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 247);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.GrpIIIB);
            this.Name = "FrmEFilEIIB";
            this.Text = "E-Filling III B";
            this.Load += new System.EventHandler(this.FrmEFilEIIB_Load);
            this.GrpIIIB.ResumeLayout(false);
            this.GrpIIIB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpIIIB;
        private System.Windows.Forms.Button CmdDefaultPath;
        public System.Windows.Forms.CheckBox ChksaveExcel;
        private System.Windows.Forms.Button CmdBrowse;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button CmdOk;
        public System.Windows.Forms.TextBox TxtSavePath;
    }
}
