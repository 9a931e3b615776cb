namespace ValraNex
{
    partial class FrmAuditReport
    {
        /// <summary>
        /// Builds the schedule screen: the schedule trees on the left (one shown per vSchType), the
        /// caption, the merged header labels and the grid on the right, the button strip under the
        /// grid, the purchase-tax and set-off panels, and the Annexure K panel laid over the form.
        /// The code moves most of them at run time (SetLableHide, setmergefield*, Resize).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TVSch1 = new System.Windows.Forms.TreeView();
            this.TVSch2 = new System.Windows.Forms.TreeView();
            this.TVSch3 = new System.Windows.Forms.TreeView();
            this.TVSch4 = new System.Windows.Forms.TreeView();
            this.TVSch5 = new System.Windows.Forms.TreeView();
            this.TVSch6 = new System.Windows.Forms.TreeView();
            this.LblSumDisplay = new System.Windows.Forms.Label();
            this.LblCaption = new System.Windows.Forms.Label();
            this.lblsrno = new System.Windows.Forms.Label();
            this.lblrateoftax = new System.Windows.Forms.Label();
            this.lblParticulars = new System.Windows.Forms.Label();
            this.lblreturn = new System.Windows.Forms.Label();
            this.lblaudit = new System.Windows.Forms.Label();
            this.lblliable1 = new System.Windows.Forms.Label();
            this.cqb1 = new System.Windows.Forms.Label();
            this.lblliable2 = new System.Windows.Forms.Label();
            this.cqb2 = new System.Windows.Forms.Label();
            this.lbldiff = new System.Windows.Forms.Label();
            this.lblremarks = new System.Windows.Forms.Label();
            this.lblsch = new System.Windows.Forms.Label();
            this.lbldelete = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.datagridview1 = new ValueChangeGrid();
            this.LnkDetails1 = new System.Windows.Forms.LinkLabel();
            this.CmdGroup = new System.Windows.Forms.GroupBox();
            this.cmdsave = new System.Windows.Forms.Button();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.cmdimportasperreturn = new System.Windows.Forms.Button();
            this.cmdimportasaudit = new System.Windows.Forms.Button();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdImportTDS = new System.Windows.Forms.Button();
            this.CmdAnenxureK = new System.Windows.Forms.Button();
            this.cmdclose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.LblReason = new System.Windows.Forms.Label();
            this.RTBAmtSetOff = new System.Windows.Forms.RichTextBox();
            this.groupBoxPTP = new System.Windows.Forms.GroupBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtNetPurchaseVal = new GALNELIOText();
            this.txtTaxAmount = new GALNELIOText();
            this.groupBoxFullSet = new System.Windows.Forms.GroupBox();
            this.lblSetOff = new System.Windows.Forms.Label();
            this.txtSetoffNPV = new GALNELIOText();
            this.txtSetOffTaxAmount = new GALNELIOText();
            this.GrpAnnexureK = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.DGAnnexureK = new ValueChangeGrid();
            this.ChkBlank = new System.Windows.Forms.CheckBox();
            this.Cmdok = new System.Windows.Forms.Button();
            this.CmdReport = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.T1 = new System.Windows.Forms.Timer(this.components);
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnnexureK)).BeginInit();
            this.CmdGroup.SuspendLayout();
            this.groupBoxPTP.SuspendLayout();
            this.groupBoxFullSet.SuspendLayout();
            this.GrpAnnexureK.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TVSch1 .. TVSch6: one tree per schedule, all in the same place; Form1_Load shows the one
            // vSchType names and sizes it to the form.
            // 
            System.Windows.Forms.TreeView[] trees = { this.TVSch1, this.TVSch2, this.TVSch3, this.TVSch4, this.TVSch5, this.TVSch6 };
            for (int i = 0; i < trees.Length; i++)
            {
                trees[i].Name = "TVSch" + (i + 1);
                trees[i].HideSelection = false;
                trees[i].Location = new System.Drawing.Point(0, 0);
                trees[i].Size = new System.Drawing.Size(230, 600);
                trees[i].Visible = false;
            }
            this.TVSch1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch1_AfterSelect);
            this.TVSch1.Click += new System.EventHandler(this.TVSch1_Click);
            this.TVSch2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch2_AfterSelect);
            this.TVSch2.Click += new System.EventHandler(this.TVSch2_Click);
            this.TVSch3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch3_AfterSelect);
            this.TVSch3.Click += new System.EventHandler(this.TVSch3_Click);
            this.TVSch4.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch4_AfterSelect);
            this.TVSch4.Click += new System.EventHandler(this.TVSch4_Click);
            this.TVSch5.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch5_AfterSelect);
            this.TVSch5.Click += new System.EventHandler(this.TVSch5_Click);
            this.TVSch6.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSch6_AfterSelect);
            this.TVSch6.Click += new System.EventHandler(this.TVSch6_Click);
            // 
            // LblSumDisplay: "Sum=" of the selected cells, laid over the foot of the tree
            // 
            this.LblSumDisplay.BackColor = System.Drawing.Color.Beige;
            this.LblSumDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSumDisplay.Location = new System.Drawing.Point(0, 570);
            this.LblSumDisplay.Name = "LblSumDisplay";
            this.LblSumDisplay.Size = new System.Drawing.Size(230, 20);
            this.LblSumDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSumDisplay.Visible = false;
            // 
            // LblCaption
            // 
            this.LblCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.LblCaption.ForeColor = System.Drawing.Color.Maroon;
            this.LblCaption.Location = new System.Drawing.Point(231, 1);
            this.LblCaption.Name = "LblCaption";
            this.LblCaption.Size = new System.Drawing.Size(757, 20);
            this.LblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // merged two-tier column headers over the grid (placed and sized by setmergefield*)
            // 
            System.Windows.Forms.Label[] heads = { this.lblsrno, this.lblrateoftax, this.lblParticulars, this.lblreturn, this.lblaudit, this.lblliable1, this.cqb1, this.lblliable2, this.cqb2, this.lbldiff, this.lblremarks, this.lblsch, this.lbldelete, this.lblQuantity };
            string[] texts = { "Sr. No.", "Rate of Tax (%)", "Particulars", "As per Return", "As per Audit", "Turnover (Rs.)", "Tax Amount (Rs.)", "Turnover (Rs.)", "Tax Amount (Rs.)", "Difference", "Remarks", "Rule", "Delete", "Quantity" };
            string[] names = { "lblsrno", "lblrateoftax", "lblParticulars", "lblreturn", "lblaudit", "lblliable1", "cqb1", "lblliable2", "cqb2", "lbldiff", "lblremarks", "lblsch", "lbldelete", "lblQuantity" };
            for (int i = 0; i < heads.Length; i++)
            {
                heads[i].BackColor = System.Drawing.Color.Beige;
                heads[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                heads[i].Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
                heads[i].Location = new System.Drawing.Point(231, 21);
                heads[i].Name = names[i];
                heads[i].Size = new System.Drawing.Size(80, 48);
                heads[i].Text = texts[i];
                heads[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                heads[i].Visible = false;
            }
            this.lblreturn.Size = new System.Drawing.Size(160, 18);
            this.lblaudit.Size = new System.Drawing.Size(160, 18);
            this.lblliable1.Size = new System.Drawing.Size(80, 30);
            this.cqb1.Size = new System.Drawing.Size(80, 30);
            this.lblliable2.Size = new System.Drawing.Size(80, 30);
            this.cqb2.Size = new System.Drawing.Size(80, 30);
            // 
            // datagridview1: the schedule grid; the details link rides on it (positioned from row heights)
            // 
            this.datagridview1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview1.Controls.Add(this.LnkDetails1);
            this.datagridview1.Location = new System.Drawing.Point(231, 21);
            this.datagridview1.Name = "datagridview1";
            this.datagridview1.Size = new System.Drawing.Size(757, 540);
            this.datagridview1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.datagridview1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview1_CellContentClick);
            this.datagridview1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview1_CellEndEdit);
            this.datagridview1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview1_CellEnter);
            this.datagridview1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview1_CellLeave);
            this.datagridview1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.datagridview1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.datagridview1_DataError);
            this.datagridview1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.datagridview1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.datagridview1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.datagridview1_Scroll);
            this.datagridview1.SelectionChanged += new System.EventHandler(this.datagridview1_SelectionChanged);
            this.datagridview1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.datagridview1_KeyDown);
            this.datagridview1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.datagridview1_KeyPress);
            this.datagridview1.Resize += new System.EventHandler(this.datagridview1_Resize);
            // 
            // LnkDetails1
            // 
            this.LnkDetails1.AutoSize = true;
            this.LnkDetails1.BackColor = System.Drawing.Color.Beige;
            this.LnkDetails1.Location = new System.Drawing.Point(400, 300);
            this.LnkDetails1.Name = "LnkDetails1";
            this.LnkDetails1.Text = "Details";
            this.LnkDetails1.Visible = false;
            this.LnkDetails1.Click += new System.EventHandler(this.LnkDetails1_Click);
            this.LnkDetails1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkDetails1_LinkClicked);
            // 
            // CmdGroup: the button strip under the grid (the AfterSelect handlers move the buttons)
            // 
            this.CmdGroup.Controls.Add(this.cmdsave);
            this.CmdGroup.Controls.Add(this.CmdPrint);
            this.CmdGroup.Controls.Add(this.cmdimportasperreturn);
            this.CmdGroup.Controls.Add(this.cmdimportasaudit);
            this.CmdGroup.Controls.Add(this.CmdImport);
            this.CmdGroup.Controls.Add(this.CmdImportTDS);
            this.CmdGroup.Controls.Add(this.CmdAnenxureK);
            this.CmdGroup.Controls.Add(this.cmdclose);
            this.CmdGroup.Controls.Add(this.label1);
            this.CmdGroup.Controls.Add(this.label3);
            this.CmdGroup.Controls.Add(this.lblSearch);
            this.CmdGroup.Controls.Add(this.LblReason);
            this.CmdGroup.Controls.Add(this.RTBAmtSetOff);
            this.CmdGroup.Location = new System.Drawing.Point(231, 561);
            this.CmdGroup.Name = "CmdGroup";
            this.CmdGroup.Size = new System.Drawing.Size(757, 56);
            this.CmdGroup.TabStop = false;
            this.cmdsave.Location = new System.Drawing.Point(0, 18);
            this.cmdsave.Name = "cmdsave";
            this.cmdsave.Size = new System.Drawing.Size(75, 28);
            this.cmdsave.Text = "&Save";
            this.cmdsave.Click += new System.EventHandler(this.button1_Click);
            this.CmdPrint.Location = new System.Drawing.Point(75, 18);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(75, 28);
            this.CmdPrint.Text = "&Report";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            this.cmdimportasperreturn.Location = new System.Drawing.Point(150, 18);
            this.cmdimportasperreturn.Name = "cmdimportasperreturn";
            this.cmdimportasperreturn.Size = new System.Drawing.Size(141, 28);
            this.cmdimportasperreturn.Text = "Import as Per Return";
            this.cmdimportasperreturn.Click += new System.EventHandler(this.button3_Click);
            this.cmdimportasaudit.Location = new System.Drawing.Point(291, 18);
            this.cmdimportasaudit.Name = "cmdimportasaudit";
            this.cmdimportasaudit.Size = new System.Drawing.Size(141, 28);
            this.cmdimportasaudit.Text = "Import as Per Audit";
            this.cmdimportasaudit.Click += new System.EventHandler(this.button4_Click);
            this.CmdImport.Location = new System.Drawing.Point(79, 18);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(120, 28);
            this.CmdImport.Text = "&Import from Excel";
            this.CmdImport.Visible = false;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            this.CmdImportTDS.Location = new System.Drawing.Point(301, 18);
            this.CmdImportTDS.Name = "CmdImportTDS";
            this.CmdImportTDS.Size = new System.Drawing.Size(141, 28);
            this.CmdImportTDS.Text = "Import TDS Details";
            this.CmdImportTDS.Visible = false;
            this.CmdImportTDS.Click += new System.EventHandler(this.CmdImportTDS_Click);
            this.CmdAnenxureK.Location = new System.Drawing.Point(75, 18);
            this.CmdAnenxureK.Name = "CmdAnenxureK";
            this.CmdAnenxureK.Size = new System.Drawing.Size(100, 28);
            this.CmdAnenxureK.Text = "Annexure &K";
            this.CmdAnenxureK.Visible = false;
            this.CmdAnenxureK.Click += new System.EventHandler(this.CmdAnenxureK_Click);
            this.cmdclose.Location = new System.Drawing.Point(442, 18);
            this.cmdclose.Name = "cmdclose";
            this.cmdclose.Size = new System.Drawing.Size(75, 28);
            this.cmdclose.Text = "&Close";
            this.cmdclose.Click += new System.EventHandler(this.button2_Click);
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(522, 12);
            this.label1.Name = "label1";
            this.label1.Text = "* Select Rule Set Off Claimed";
            this.label1.Visible = false;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(522, 34);
            this.label3.Name = "label3";
            this.label3.Visible = false;
            this.lblSearch.AutoSize = true;
            this.lblSearch.ForeColor = System.Drawing.Color.Blue;
            this.lblSearch.Location = new System.Drawing.Point(522, 34);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "Press F5 to pick a remark";
            this.lblSearch.Visible = false;
            this.LblReason.AutoSize = true;
            this.LblReason.Location = new System.Drawing.Point(522, 12);
            this.LblReason.Name = "LblReason";
            this.LblReason.Text = "* Reasons for differences";
            this.RTBAmtSetOff.Location = new System.Drawing.Point(580, 10);
            this.RTBAmtSetOff.Name = "RTBAmtSetOff";
            this.RTBAmtSetOff.Size = new System.Drawing.Size(170, 42);
            this.RTBAmtSetOff.Visible = false;
            // 
            // groupBoxPTP: purchase tax payable / purchases on which set-off is not claimed
            // 
            this.groupBoxPTP.Controls.Add(this.lblContent);
            this.groupBoxPTP.Controls.Add(this.txtNetPurchaseVal);
            this.groupBoxPTP.Controls.Add(this.txtTaxAmount);
            this.groupBoxPTP.Location = new System.Drawing.Point(231, 500);
            this.groupBoxPTP.Name = "groupBoxPTP";
            this.groupBoxPTP.Size = new System.Drawing.Size(666, 60);
            this.groupBoxPTP.TabStop = false;
            this.groupBoxPTP.Visible = false;
            this.lblContent.Location = new System.Drawing.Point(6, 16);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(148, 35);
            this.lblContent.Text = "Purchase Tax Payable";
            // 
            // groupBoxFullSet: set-off u/r 52A
            // 
            this.groupBoxFullSet.Controls.Add(this.lblSetOff);
            this.groupBoxFullSet.Controls.Add(this.txtSetoffNPV);
            this.groupBoxFullSet.Controls.Add(this.txtSetOffTaxAmount);
            this.groupBoxFullSet.Location = new System.Drawing.Point(231, 440);
            this.groupBoxFullSet.Name = "groupBoxFullSet";
            this.groupBoxFullSet.Size = new System.Drawing.Size(666, 60);
            this.groupBoxFullSet.TabStop = false;
            this.groupBoxFullSet.Visible = false;
            this.lblSetOff.Location = new System.Drawing.Point(6, 16);
            this.lblSetOff.Name = "lblSetOff";
            this.lblSetOff.Size = new System.Drawing.Size(148, 35);
            this.lblSetOff.Text = "Set-off of full purchase value";
            GALNELIOText[] amounts = { this.txtNetPurchaseVal, this.txtTaxAmount, this.txtSetoffNPV, this.txtSetOffTaxAmount };
            string[] amountNames = { "txtNetPurchaseVal", "txtTaxAmount", "txtSetoffNPV", "txtSetOffTaxAmount" };
            for (int i = 0; i < amounts.Length; i++)
            {
                amounts[i].LimitMax = 99999999999999D;
                amounts[i].LimitMin = 0D;
                amounts[i].Location = new System.Drawing.Point(i % 2 == 0 ? 200 : 400, 22);
                amounts[i].MaxLength = 14;
                amounts[i].Name = amountNames[i];
                amounts[i].Size = new System.Drawing.Size(150, 20);
                amounts[i].TextType = enTextType.typUnsingedReal;
            }
            // 
            // GrpAnnexureK: Annexure K (determination of turnover) worked over the whole form
            // 
            this.GrpAnnexureK.Controls.Add(this.tableLayoutPanel1);
            this.GrpAnnexureK.Location = new System.Drawing.Point(0, 0);
            this.GrpAnnexureK.Name = "GrpAnnexureK";
            this.GrpAnnexureK.Size = new System.Drawing.Size(988, 617);
            this.GrpAnnexureK.TabStop = false;
            this.GrpAnnexureK.Text = "Annexure K";
            this.GrpAnnexureK.Visible = false;
            this.GrpAnnexureK.Enter += new System.EventHandler(this.GrpAnnexureK_Enter);
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.DGAnnexureK, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ChkBlank, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Cmdok, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmdReport, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmdExit, 3, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.DGAnnexureK, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Name = "label2";
            this.label2.Text = "Determination of turnover of sales (Annexure K)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DGAnnexureK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGAnnexureK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGAnnexureK.Name = "DGAnnexureK";
            this.DGAnnexureK.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGAnnexureK_CellValueChanged);
            this.DGAnnexureK.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DGAnnexureK_RowsAdded);
            this.ChkBlank.AutoSize = true;
            this.ChkBlank.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkBlank.Name = "ChkBlank";
            this.ChkBlank.Text = "Transfer blank rows also";
            this.Cmdok.Name = "Cmdok";
            this.Cmdok.Size = new System.Drawing.Size(80, 28);
            this.Cmdok.Text = "&OK";
            this.Cmdok.Click += new System.EventHandler(this.Cmdok_Click);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(80, 28);
            this.CmdReport.Text = "&Report";
            this.CmdReport.Click += new System.EventHandler(this.button1_Click_1);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(80, 28);
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // T1 (never started by the code), OFD
            // 
            this.T1.Tick += new System.EventHandler(this.T1_Tick);
            this.OFD.Filter = "Excel Files |*.xls";
            // 
            // FrmAuditReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 617);
            this.Controls.Add(this.GrpAnnexureK);
            this.Controls.Add(this.LblSumDisplay);
            this.Controls.AddRange(heads);
            this.Controls.Add(this.LblCaption);
            this.Controls.Add(this.datagridview1);
            this.Controls.Add(this.groupBoxFullSet);
            this.Controls.Add(this.groupBoxPTP);
            this.Controls.Add(this.CmdGroup);
            this.Controls.AddRange(trees);
            this.Name = "FrmAuditReport";
            this.Text = "Audit Report (Form 704)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.FrmAuditReport_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnnexureK)).EndInit();
            this.CmdGroup.ResumeLayout(false);
            this.CmdGroup.PerformLayout();
            this.groupBoxPTP.ResumeLayout(false);
            this.groupBoxFullSet.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.GrpAnnexureK.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
