namespace ValraNex.Forms
{
    partial class FrmOption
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
            this.ChkConsultantName = new System.Windows.Forms.CheckBox();
            this.lblConsultantname = new System.Windows.Forms.Label();
            this.CmbConName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkImportSch = new System.Windows.Forms.CheckBox();
            this.CmbTemp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ChkBillNoImport = new System.Windows.Forms.CheckBox();
            this.ChkCSTChallan = new System.Windows.Forms.CheckBox();
            this.ChkImportReg = new System.Windows.Forms.CheckBox();
            this.ChkDatePlace = new System.Windows.Forms.CheckBox();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.CmdOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChkConsultantName
            // 
            this.ChkConsultantName.AutoSize = true;
            this.ChkConsultantName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkConsultantName.Location = new System.Drawing.Point(12, 22);
            this.ChkConsultantName.Name = "ChkConsultantName";
            this.ChkConsultantName.Size = new System.Drawing.Size(399, 17);
            this.ChkConsultantName.TabIndex = 0;
            this.ChkConsultantName.Text = "Want to print consultant name and contact no below every report";
            this.ChkConsultantName.UseVisualStyleBackColor = true;
            this.ChkConsultantName.CheckedChanged += new System.EventHandler(this.ChkConsultantName_CheckedChanged);
            // 
            // lblConsultantname
            // 
            this.lblConsultantname.AutoSize = true;
            this.lblConsultantname.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsultantname.Location = new System.Drawing.Point(40, 45);
            this.lblConsultantname.Name = "lblConsultantname";
            this.lblConsultantname.Size = new System.Drawing.Size(105, 13);
            this.lblConsultantname.TabIndex = 1;
            this.lblConsultantname.Text = "Consultant Name";
            // 
            // CmbConName
            // 
            this.CmbConName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbConName.Enabled = false;
            this.CmbConName.FormattingEnabled = true;
            this.CmbConName.Location = new System.Drawing.Point(166, 42);
            this.CmbConName.Name = "CmbConName";
            this.CmbConName.Size = new System.Drawing.Size(239, 21);
            this.CmbConName.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ChkImportSch);
            this.groupBox1.Controls.Add(this.CmbTemp);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ChkBillNoImport);
            this.groupBox1.Controls.Add(this.ChkCSTChallan);
            this.groupBox1.Controls.Add(this.ChkImportReg);
            this.groupBox1.Controls.Add(this.ChkDatePlace);
            this.groupBox1.Controls.Add(this.CmdCancel);
            this.groupBox1.Controls.Add(this.CmdOk);
            this.groupBox1.Controls.Add(this.lblConsultantname);
            this.groupBox1.Controls.Add(this.ChkConsultantName);
            this.groupBox1.Controls.Add(this.CmbConName);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 267);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Option";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // ChkImportSch
            // 
            this.ChkImportSch.AutoSize = true;
            this.ChkImportSch.Location = new System.Drawing.Point(12, 182);
            this.ChkImportSch.Name = "ChkImportSch";
            this.ChkImportSch.Size = new System.Drawing.Size(278, 17);
            this.ChkImportSch.TabIndex = 10;
            this.ChkImportSch.Text = "Other Schedule Applicable with Schedule III";
            this.ChkImportSch.UseVisualStyleBackColor = true;
            // 
            // CmbTemp
            // 
            this.CmbTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTemp.FormattingEnabled = true;
            this.CmbTemp.Location = new System.Drawing.Point(166, 69);
            this.CmbTemp.Name = "CmbTemp";
            this.CmbTemp.Size = new System.Drawing.Size(238, 21);
            this.CmbTemp.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Select Template Name";
            // 
            // ChkBillNoImport
            // 
            this.ChkBillNoImport.AutoSize = true;
            this.ChkBillNoImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBillNoImport.Location = new System.Drawing.Point(12, 210);
            this.ChkBillNoImport.Name = "ChkBillNoImport";
            this.ChkBillNoImport.Size = new System.Drawing.Size(202, 17);
            this.ChkBillNoImport.TabIndex = 7;
            this.ChkBillNoImport.Text = "Restriction of Duplicate Bill No.";
            this.ChkBillNoImport.UseVisualStyleBackColor = true;
            // 
            // ChkCSTChallan
            // 
            this.ChkCSTChallan.AutoSize = true;
            this.ChkCSTChallan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkCSTChallan.Location = new System.Drawing.Point(12, 155);
            this.ChkCSTChallan.Name = "ChkCSTChallan";
            this.ChkCSTChallan.Size = new System.Drawing.Size(328, 17);
            this.ChkCSTChallan.TabIndex = 7;
            this.ChkCSTChallan.Text = "All Type of Challan In CST (or No For Only Advance)";
            this.ChkCSTChallan.UseVisualStyleBackColor = true;
            // 
            // ChkImportReg
            // 
            this.ChkImportReg.AutoSize = true;
            this.ChkImportReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkImportReg.Location = new System.Drawing.Point(12, 129);
            this.ChkImportReg.Name = "ChkImportReg";
            this.ChkImportReg.Size = new System.Drawing.Size(327, 17);
            this.ChkImportReg.TabIndex = 6;
            this.ChkImportReg.Text = "In Register Import From Excel Using Selected Period";
            this.ChkImportReg.UseVisualStyleBackColor = true;
            // 
            // ChkDatePlace
            // 
            this.ChkDatePlace.AutoSize = true;
            this.ChkDatePlace.Checked = true;
            this.ChkDatePlace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkDatePlace.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkDatePlace.Location = new System.Drawing.Point(12, 103);
            this.ChkDatePlace.Name = "ChkDatePlace";
            this.ChkDatePlace.Size = new System.Drawing.Size(166, 17);
            this.ChkDatePlace.TabIndex = 5;
            this.ChkDatePlace.Text = "Prompt For Date && Place";
            this.ChkDatePlace.UseVisualStyleBackColor = true;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(344, 239);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(61, 23);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // CmdOk
            // 
            this.CmdOk.Location = new System.Drawing.Point(280, 239);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(58, 23);
            this.CmdOk.TabIndex = 3;
            this.CmdOk.Text = "&OK";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 276);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox ChkConsultantName;
        private System.Windows.Forms.Label lblConsultantname;
        private System.Windows.Forms.ComboBox CmbConName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.CheckBox ChkImportReg;
        private System.Windows.Forms.CheckBox ChkDatePlace;
        private System.Windows.Forms.CheckBox ChkCSTChallan;
        private System.Windows.Forms.ComboBox CmbTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ChkBillNoImport;
        private System.Windows.Forms.CheckBox ChkImportSch;
    }
}
