namespace ValraNex.Forms
{
    partial class FrmDueDate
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.GrpDueDate = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new ValueChangeGrid();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.OptHalfYearly = new System.Windows.Forms.RadioButton();
            this.OptQuarterly = new System.Windows.Forms.RadioButton();
            this.OptMonthly = new System.Windows.Forms.RadioButton();
            this.GrpDueDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpDueDate
            // 
            this.GrpDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpDueDate.Controls.Add(this.dataGridView1);
            this.GrpDueDate.Controls.Add(this.CmdSave);
            this.GrpDueDate.Controls.Add(this.CmdExit);
            this.GrpDueDate.Controls.Add(this.OptHalfYearly);
            this.GrpDueDate.Controls.Add(this.OptQuarterly);
            this.GrpDueDate.Controls.Add(this.OptMonthly);
            this.GrpDueDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpDueDate.Location = new System.Drawing.Point(33, 12);
            this.GrpDueDate.Name = "GrpDueDate";
            this.GrpDueDate.Size = new System.Drawing.Size(597, 410);
            this.GrpDueDate.TabIndex = 0;
            this.GrpDueDate.TabStop = false;
            this.GrpDueDate.Text = "Due Date List";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.Beige;
            headerStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.Color.LightGray;
            this.dataGridView1.Location = new System.Drawing.Point(15, 50);
            this.dataGridView1.Name = "dataGridView1";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.Beige;
            rowHeaderStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(569, 316);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // CmdSave
            // 
            this.CmdSave.Image = global::ValraNex.Properties.Resources.Exit;
            this.CmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new System.Drawing.Point(440, 372);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(69, 23);
            this.CmdSave.TabIndex = 5;
            this.CmdSave.Text = " &Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Image = global::ValraNex.Properties.Resources.Exit;
            this.CmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdExit.Location = new System.Drawing.Point(515, 372);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(69, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = " &Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // OptHalfYearly
            // 
            this.OptHalfYearly.AutoSize = true;
            this.OptHalfYearly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptHalfYearly.Location = new System.Drawing.Point(207, 27);
            this.OptHalfYearly.Name = "OptHalfYearly";
            this.OptHalfYearly.Size = new System.Drawing.Size(87, 17);
            this.OptHalfYearly.TabIndex = 2;
            this.OptHalfYearly.Text = "Half Yearly";
            this.OptHalfYearly.UseVisualStyleBackColor = true;
            this.OptHalfYearly.CheckedChanged += new System.EventHandler(this.OptHalfYearly_CheckedChanged);
            // 
            // OptQuarterly
            // 
            this.OptQuarterly.AutoSize = true;
            this.OptQuarterly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptQuarterly.Location = new System.Drawing.Point(106, 27);
            this.OptQuarterly.Name = "OptQuarterly";
            this.OptQuarterly.Size = new System.Drawing.Size(79, 17);
            this.OptQuarterly.TabIndex = 1;
            this.OptQuarterly.Text = "Quarterly";
            this.OptQuarterly.UseVisualStyleBackColor = true;
            this.OptQuarterly.CheckedChanged += new System.EventHandler(this.OptQuarterly_CheckedChanged);
            // 
            // OptMonthly
            // 
            this.OptMonthly.AutoSize = true;
            this.OptMonthly.Checked = true;
            this.OptMonthly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptMonthly.Location = new System.Drawing.Point(15, 27);
            this.OptMonthly.Name = "OptMonthly";
            this.OptMonthly.Size = new System.Drawing.Size(69, 17);
            this.OptMonthly.TabIndex = 0;
            this.OptMonthly.TabStop = true;
            this.OptMonthly.Text = "Monthly";
            this.OptMonthly.UseVisualStyleBackColor = true;
            this.OptMonthly.CheckedChanged += new System.EventHandler(this.OptMonthly_CheckedChanged);
            // 
            // FrmDueDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 453);
            this.Controls.Add(this.GrpDueDate);
            this.Name = "FrmDueDate";
            this.Text = "Due Date List";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmDueDate_Load);
            this.Resize += new System.EventHandler(this.FrmDueDate_Resize);
            this.GrpDueDate.ResumeLayout(false);
            this.GrpDueDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GrpDueDate;
        private System.Windows.Forms.RadioButton OptHalfYearly;
        private System.Windows.Forms.RadioButton OptQuarterly;
        private System.Windows.Forms.RadioButton OptMonthly;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
