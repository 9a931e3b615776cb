namespace ValraNex.Forms
{
    partial class FrmMTRDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMTRDetails));
            this.GRPMTR = new System.Windows.Forms.GroupBox();
            this.GrdMTR6 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.CmdFormVIII = new System.Windows.Forms.Button();
            this.GRPMTR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdMTR6)).BeginInit();
            this.SuspendLayout();
            // 
            // GRPMTR
            // 
            this.GRPMTR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRPMTR.Controls.Add(this.GrdMTR6);
            this.GRPMTR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRPMTR.Location = new System.Drawing.Point(8, 4);
            this.GRPMTR.Name = "GRPMTR";
            this.GRPMTR.Size = new System.Drawing.Size(486, 229);
            this.GRPMTR.TabIndex = 0;
            this.GRPMTR.TabStop = false;
            this.GRPMTR.Text = "MTR-6";
            // 
            // GrdMTR6
            // 
            this.GrdMTR6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdMTR6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdMTR6.Location = new System.Drawing.Point(6, 20);
            this.GrdMTR6.Name = "GrdMTR6";
            this.GrdMTR6.Size = new System.Drawing.Size(474, 203);
            this.GrdMTR6.TabIndex = 0;
            this.GrdMTR6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdMTR6_CellClick);
            this.GrdMTR6.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdMTR6_RowEnter);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(444, 236);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(352, 236);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Show Report";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // CmdFormVIII
            // 
            this.CmdFormVIII.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdFormVIII.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFormVIII.Location = new System.Drawing.Point(13, 236);
            this.CmdFormVIII.Name = "CmdFormVIII";
            this.CmdFormVIII.Size = new System.Drawing.Size(75, 23);
            this.CmdFormVIII.TabIndex = 3;
            this.CmdFormVIII.Text = "Form VIII";
            this.CmdFormVIII.UseVisualStyleBackColor = true;
            this.CmdFormVIII.Visible = false;
            this.CmdFormVIII.Click += new System.EventHandler(this.CmdFormVIII_Click);
            // 
            // FrmMTRDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 262);
            this.Controls.Add(this.CmdFormVIII);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.GRPMTR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMTRDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MTRDetails";
            this.Load += new System.EventHandler(this.MTRDetails_Load);
            this.GRPMTR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdMTR6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GRPMTR;
        private System.Windows.Forms.DataGridView GrdMTR6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button CmdFormVIII;
    }
}
