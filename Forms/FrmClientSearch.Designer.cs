using System;

namespace ValraNex.Forms
{
    public partial class FrmClientSearch : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        private clsCommon ob = new clsCommon();
        private System.Data.DataSet Dset = new System.Data.DataSet();
        private clsDBConnection obcon = new clsDBConnection();
        private System.Data.DataView dView = new System.Data.DataView();
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbp3 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.CmdSelect = new System.Windows.Forms.Button();
			this.CMDExit = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.LblCaption = new System.Windows.Forms.Label();
			this.TxtCName = new System.Windows.Forms.TextBox();
			this.TxtCCode = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.VSClientList = new System.Windows.Forms.DataGridView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VSClientList)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.tbp3);
			this.groupBox1.Controls.Add(this.tableLayoutPanel2);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Controls.Add(this.VSClientList);
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(12, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(766, 452);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// tbp3
			// 
			this.tbp3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbp3.ColumnCount = 27;
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.875935F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.495112F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.495112F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.498739F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.498739F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.49874F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.494754F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.71378F));
			this.tbp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.451752F));
			this.tbp3.Location = new System.Drawing.Point(37, 46);
			this.tbp3.Name = "tbp3";
			this.tbp3.RowCount = 1;
			this.tbp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tbp3.Size = new System.Drawing.Size(717, 26);
			this.tbp3.TabIndex = 77;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.Controls.Add(this.CmdSelect, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.CMDExit, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(608, 75);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(146, 26);
			this.tableLayoutPanel2.TabIndex = 76;
			// 
			// CmdSelect
			// 
			this.CmdSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CmdSelect.Location = new System.Drawing.Point(3, 3);
			this.CmdSelect.Name = "CmdSelect";
			this.CmdSelect.Size = new System.Drawing.Size(67, 20);
			this.CmdSelect.TabIndex = 70;
			this.CmdSelect.Text = "&Select";
			this.CmdSelect.UseVisualStyleBackColor = true;
			this.CmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
			// 
			// CMDExit
			// 
			this.CMDExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CMDExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CMDExit.Location = new System.Drawing.Point(76, 3);
			this.CMDExit.Name = "CMDExit";
			this.CMDExit.Size = new System.Drawing.Size(67, 20);
			this.CMDExit.TabIndex = 71;
			this.CMDExit.Text = "&Exit";
			this.CMDExit.UseVisualStyleBackColor = true;
			this.CMDExit.Click += new System.EventHandler(this.CMDExit_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.tableLayoutPanel1.Controls.Add(this.LblCaption, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.TxtCName, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.TxtCCode, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 29);
			this.tableLayoutPanel1.TabIndex = 75;
			// 
			// LblCaption
			// 
			this.LblCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.LblCaption.AutoSize = true;
			this.LblCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblCaption.Location = new System.Drawing.Point(3, 8);
			this.LblCaption.Name = "LblCaption";
			this.LblCaption.Size = new System.Drawing.Size(74, 13);
			this.LblCaption.TabIndex = 20;
			this.LblCaption.Text = "Client Code";
			// 
			// TxtCName
			// 
			this.TxtCName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtCName.Location = new System.Drawing.Point(400, 4);
			this.TxtCName.Name = "TxtCName";
			this.TxtCName.Size = new System.Drawing.Size(339, 21);
			this.TxtCName.TabIndex = 73;
			this.TxtCName.TextChanged += new System.EventHandler(this.TxtCName_TextChanged);
			// 
			// TxtCCode
			// 
			this.TxtCCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtCCode.Location = new System.Drawing.Point(103, 4);
			this.TxtCCode.Name = "TxtCCode";
			this.TxtCCode.Size = new System.Drawing.Size(141, 21);
			this.TxtCCode.TabIndex = 74;
			this.TxtCCode.TextChanged += new System.EventHandler(this.TxtCCode_TextChanged);
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(250, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(92, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "Name of Client";
			// 
			// VSClientList
			// 
			this.VSClientList.AllowUserToResizeRows = false;
			this.VSClientList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.VSClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.VSClientList.Location = new System.Drawing.Point(12, 107);
			this.VSClientList.Name = "VSClientList";
			this.VSClientList.Size = new System.Drawing.Size(742, 335);
			this.VSClientList.TabIndex = 69;
			this.VSClientList.DoubleClick += new System.EventHandler(this.CmdSelect_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
			// 
			// FrmClientSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(787, 464);
			this.Controls.Add(this.groupBox1);
			this.helpProvider1.SetHelpKeyword(this, "Select_Client.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FrmClientSearch";
			this.helpProvider1.SetShowHelp(this, true);
			this.Text = "Client Select";
			this.Load += new System.EventHandler(this.FrmClientSearch_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmClientSearch_FormClosed);
			this.Resize += new System.EventHandler(this.FrmClientSearch_Resize);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VSClientList)).EndInit();
			this.ResumeLayout(false);
       }
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LblCaption;
        private System.Windows.Forms.DataGridView VSClientList;
        private System.Windows.Forms.Button CMDExit;
        private System.Windows.Forms.Button CmdSelect;
        private System.Windows.Forms.TextBox TxtCCode;
        private System.Windows.Forms.TextBox TxtCName;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tbp3;
    }

}
