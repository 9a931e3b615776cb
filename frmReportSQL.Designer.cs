namespace ValraNex
{
    partial class frmReportSQL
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
            this.lblFormNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTINNo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.cmdExecute = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.cmdButton2 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Form No";
            // 
            // lblFormNo
            // 
            this.lblFormNo.AutoSize = true;
            this.lblFormNo.Location = new System.Drawing.Point(80, 12);
            this.lblFormNo.Name = "lblFormNo";
            this.lblFormNo.Size = new System.Drawing.Size(120, 13);
            this.lblFormNo.TabIndex = 1;
            this.lblFormNo.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "From";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(260, 12);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(100, 13);
            this.lblFromDate.TabIndex = 3;
            this.lblFromDate.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(370, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "To";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(410, 12);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(100, 13);
            this.lblToDate.TabIndex = 5;
            this.lblToDate.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(520, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "TIN No";
            // 
            // lblTINNo
            // 
            this.lblTINNo.AutoSize = true;
            this.lblTINNo.Location = new System.Drawing.Point(580, 12);
            this.lblTINNo.Name = "lblTINNo";
            this.lblTINNo.Size = new System.Drawing.Size(150, 13);
            this.lblTINNo.TabIndex = 7;
            this.lblTINNo.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "State Code";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(80, 37);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(80, 20);
            this.txtState.TabIndex = 9;
            // 
            // txtSQL
            // 
            this.txtSQL.Multiline = true;
            this.txtSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSQL.Location = new System.Drawing.Point(12, 66);
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Size = new System.Drawing.Size(780, 80);
            this.txtSQL.TabIndex = 10;
            // 
            // cmdExecute
            // 
            this.cmdExecute.Location = new System.Drawing.Point(800, 66);
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.Size = new System.Drawing.Size(88, 25);
            this.cmdExecute.TabIndex = 11;
            this.cmdExecute.Text = "&Execute";
            this.cmdExecute.UseVisualStyleBackColor = true;
            this.cmdExecute.Click += new System.EventHandler(this.cmdExecute_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ReadOnly = true;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(12, 154);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(876, 300);
            this.dgv.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 464);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 26);
            this.button1.TabIndex = 13;
            this.button1.Text = "A-1A RO (C)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdButton2
            // 
            this.cmdButton2.Location = new System.Drawing.Point(158, 464);
            this.cmdButton2.Name = "cmdButton2";
            this.cmdButton2.Size = new System.Drawing.Size(140, 26);
            this.cmdButton2.TabIndex = 14;
            this.cmdButton2.Text = "A-1 DGSRE";
            this.cmdButton2.UseVisualStyleBackColor = true;
            this.cmdButton2.Click += new System.EventHandler(this.cmdButton2_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(304, 464);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(140, 26);
            this.button11.TabIndex = 15;
            this.button11.Text = "A-1B RO (NC)";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(450, 464);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 26);
            this.button2.TabIndex = 16;
            this.button2.Text = "A-1B DGS";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(596, 464);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 26);
            this.button3.TabIndex = 17;
            this.button3.Text = "A-7";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(742, 464);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(140, 26);
            this.button4.TabIndex = 18;
            this.button4.Text = "A-8 Road";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(12, 496);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(140, 26);
            this.button5.TabIndex = 19;
            this.button5.Text = "A-8 Road (I)";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(158, 496);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(140, 26);
            this.button6.TabIndex = 20;
            this.button6.Text = "A-9 Air";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(304, 496);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(140, 26);
            this.button7.TabIndex = 21;
            this.button7.Text = "A-9 Air (I)";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(450, 496);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(140, 26);
            this.button8.TabIndex = 22;
            this.button8.Text = "A-10 Others";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(596, 496);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(140, 26);
            this.button9.TabIndex = 23;
            this.button9.Text = "A-10 Others (I)";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(742, 496);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(140, 26);
            this.button10.TabIndex = 24;
            this.button10.Text = "A-15";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // frmReportSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 530);
            this.Text = "Output Registers";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFormNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTINNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.txtSQL);
            this.Controls.Add(this.cmdExecute);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdButton2);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button10);
            this.Name = "frmReportSQL";
            this.Load += new System.EventHandler(this.frmReportSQL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFormNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTINNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.TextBox txtSQL;
        private System.Windows.Forms.Button cmdExecute;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmdButton2;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
    }
}
