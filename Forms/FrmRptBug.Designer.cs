namespace ValraNex.Forms {
    partial class FrmRptBug {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button CmdeFileExit;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CmdeFileExit = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CmdeFileExit);
            this.groupBox4.Location = new System.Drawing.Point(631, 393);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(114, 40);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            // 
            // CmdeFileExit
            // 
            this.CmdeFileExit.Location = new System.Drawing.Point(17, 11);
            this.CmdeFileExit.Name = "CmdeFileExit";
            this.CmdeFileExit.Size = new System.Drawing.Size(78, 23);
            this.CmdeFileExit.TabIndex = 1;
            this.CmdeFileExit.Text = "E&xit";
            this.CmdeFileExit.UseVisualStyleBackColor = true;
            this.CmdeFileExit.Click += new System.EventHandler(this.CmdeFileExit_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 12);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(733, 374);
            this.webBrowser1.TabIndex = 7;
            // 
            // FrmRptBug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 445);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.groupBox4);
            this.Name = "FrmRptBug";
            this.Text = "Report A Bug";
            this.Load += new System.EventHandler(this.FrmRptBug_Load);
            this.Resize += new System.EventHandler(this.FrmRptBug_Resize);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
