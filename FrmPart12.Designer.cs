using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    partial class FrmPart12
    {
        /// <summary>
        /// Builds the Part I / Part II screen: the section tree on the left; on the right the shared
        /// grid (with its two details links) and its caption, or one of the section panels
        /// (audit &amp; certification, Table 1, general information, business information,
        /// enclosures); the button strip under the grid; the activity-code finder and the Annexure F
        /// ratio panel. The ctor, Form1_Resize and PNASize size and centre the panels at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TVSch1 = new TreeView(); this.LblCaption = new Label(); this.lbl7detail = new Label();
            this.datagridview1 = new ValueChangeGrid(); this.LnkDetails1 = new LinkLabel(); this.LnkDetails2 = new LinkLabel();
            this.CmdGroup = new GroupBox(); this.button1 = new Button(); this.CmdPrint = new Button(); this.CmdPart2 = new Button();
            this.CmdImportAsPerReturn = new Button(); this.CmdImportAsPerSch = new Button(); this.CmdSearchAccode = new Button();
            this.CmdNewACode = new Button(); this.CmdRatio = new Button(); this.CmdExcel = new Button(); this.CmdImportPreYear = new Button();
            this.CmdClose = new Button(); this.lblSearch = new Label(); this.lblRemark = new Label(); this.lblNote = new Label();
            this.grpaudit1 = new GroupBox(); this.CmbWhetherAuditComplete = new ComboBox(); this.CmbWhetherAudit = new ComboBox();
            this.CmbNameAct = new ComboBox(); this.CmbWAAnotherAuditor = new ComboBox(); this.TxtNameAuditer = new KDKText();
            this.TxtDateofAudit = new KDKText(); this.CmbNameFirm = new ComboBox(); this.CmbNameAuditer = new ComboBox();
            this.TxtAuditReportDate = new KDKText();
            this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label(); this.label5 = new Label();
            this.label6 = new Label(); this.label7 = new Label(); this.label9 = new Label(); this.label8 = new Label();
            this.grptable1 = new GroupBox(); this.CmbRUMaharastra = new ComboBox(); this.CmbRUCentralSales = new ComboBox();
            this.TxtEligibillityCNo = new KDKText(); this.TxtEntitlementCNo = new KDKText(); this.TxtVerificationFrom = new KDKText();
            this.TxtVerificationTo = new KDKText(); this.CmbWhetherStockReg = new ComboBox(); this.CmbWhetherStock = new ComboBox();
            this.CmbForm405 = new ComboBox(); this.CmbDealers = new ComboBox(); this.CmdDetails = new Button();
            this.label10 = new Label(); this.label11 = new Label(); this.label12 = new Label(); this.label13 = new Label(); this.label14 = new Label();
            this.label15 = new Label(); this.label16 = new Label(); this.label45 = new Label(); this.label46 = new Label(); this.label47 = new Label();
            this.GrpGi = new GroupBox(); this.TxtNameSoftware = new KDKText(); this.TxtVersion = new KDKText(); this.TxtValuationStock = new KDKText();
            this.TxtAccSystem = new KDKText(); this.TxtAccSoftware = new KDKText(); this.TxtProductLine = new KDKText();
            this.TxtBusinessAct = new KDKText(); this.TxtOtherAny = new KDKText(); this.DGGenInfo = new ValueChangeGrid(); this.CmdDetails3 = new Button();
            this.label17 = new Label(); this.label18 = new Label(); this.label19 = new Label(); this.label20 = new Label(); this.label21 = new Label();
            this.label23 = new Label(); this.label28 = new Label(); this.label29 = new Label(); this.label30 = new Label(); this.label31 = new Label();
            this.GrpBRI = new GroupBox(); this.TxtBAcitivity = new KDKText(); this.TxtClassGoods = new KDKText(); this.TxtBAddress = new KDKText();
            this.TxtWCapital = new KDKText(); this.CmbTaxReturns = new ComboBox(); this.TxtECNo = new KDKText(); this.TxtECDate = new KDKText();
            this.CmbDuePTax = new ComboBox(); this.TxtECCNo = new KDKText(); this.TxtIECCode = new KDKText(); this.CmbChBussAdd = new ComboBox();
            this.CmbChAddBussAdd = new ComboBox(); this.GrdComm = new DataGridView(); this.CmdImport = new Button();
            this.label32 = new Label(); this.label33 = new Label(); this.label34 = new Label(); this.label35 = new Label(); this.label36 = new Label();
            this.label37 = new Label(); this.label38 = new Label(); this.label40 = new Label(); this.label41 = new Label(); this.label43 = new Label();
            this.label44 = new Label(); this.label39 = new Label();
            this.groupBox1 = new GroupBox(); this.label42 = new Label(); this.kdkText2 = new KDKText(); this.label48 = new Label();
            this.CmbActivityCode = new ComboBox(); this.label49 = new Label(); this.CmbParticulars = new ComboBox(); this.lblIncludes = new Label();
            this.CmbIncludes = new ComboBox(); this.lblExcludes = new Label(); this.CmbExcludes = new ComboBox(); this.CmdOk = new Button();
            this.CmdCloseAcCode = new Button();
            this.GrpEnclosures = new GroupBox(); this.tableLayoutPanel1 = new TableLayoutPanel(); this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox(); this.groupBox2 = new GroupBox(); this.ChkStatutory = new CheckBox(); this.ChkTaxAudit = new CheckBox();
            this.ChkBalancePandL = new CheckBox(); this.ChkBalanceIandE = new CheckBox(); this.ChkTrialBalance = new CheckBox();
            this.ChkSch1 = new CheckBox(); this.ChkSch2 = new CheckBox(); this.ChkSch3 = new CheckBox(); this.ChkSch4 = new CheckBox();
            this.ChkSch5 = new CheckBox(); this.ChkSch6 = new CheckBox();
            this.ChkA1 = new CheckBox(); this.ChkA2 = new CheckBox(); this.ChkA3 = new CheckBox(); this.ChkA4 = new CheckBox(); this.ChkA5 = new CheckBox();
            this.ChkA6 = new CheckBox(); this.ChkA7 = new CheckBox(); this.ChkA8 = new CheckBox(); this.ChkA9 = new CheckBox(); this.ChkA10 = new CheckBox();
            this.ChkA11 = new CheckBox(); this.ChkA12 = new CheckBox(); this.ChkA13 = new CheckBox(); this.ChkA14 = new CheckBox(); this.ChkA15 = new CheckBox();
            this.ChkA16 = new CheckBox();
            this.GrpRatio = new GroupBox(); this.tableLayoutPanel2 = new TableLayoutPanel(); this.label22 = new Label(); this.DGRatio = new DataGridView();
            this.CmdExit = new Button();
            this.helpProvider1 = new HelpProvider(); this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGGenInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdComm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGRatio)).BeginInit();
            this.SuspendLayout();

            // Places a control in its parent (a caption when text is given).
            void Put(Control parent, Control c, string name, int x, int y, int w, int h, string text)
            {
                c.Name = name;
                c.Location = new Point(x, y);
                c.Size = new Size(w, h);
                if (text != null) c.Text = text;
                parent.Controls.Add(c);
            }
            // A captioned row of a panel: the label on the left, the entry box on the right.
            void Row(Control parent, Label l, string lname, string caption, Control c, string name, int y, int w)
            {
                Put(parent, l, lname, 10, y + 3, 300, 20, caption);
                Put(parent, c, name, 320, y, w, 21, null);
                if (c is ComboBox) ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
                if (c is KDKText) { ((KDKText)c).TextType = enTextType.typText; ((KDKText)c).MaxLength = 100; }
            }

            // TVSch1: the sections; Form1_Resize stretches it down the form
            Put(this, this.TVSch1, "TVSch1", 0, 0, 220, 620, null);
            this.TVSch1.HideSelection = false;
            this.TVSch1.AfterSelect += new TreeViewEventHandler(this.TVSch1_AfterSelect);
            this.TVSch1.Click += new System.EventHandler(this.TVSch1_Click);
            // LblCaption, lbl7detail (pending references), the shared grid and its details links
            Put(this, this.LblCaption, "LblCaption", 221, 1, 760, 20, "");
            this.LblCaption.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.LblCaption.ForeColor = Color.Maroon;
            this.LblCaption.TextAlign = ContentAlignment.MiddleCenter;
            Put(this, this.lbl7detail, "lbl7detail", 221, 20, 760, 40, "Details of references / appeals pending before any authority (give the amounts in dispute)");
            this.lbl7detail.Visible = false;
            Put(this, this.datagridview1, "datagridview1", 221, 21, 760, 540, null);
            this.datagridview1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview1.CellClick += new DataGridViewCellEventHandler(this.datagridview1_CellClick);
            this.datagridview1.CellContentClick += new DataGridViewCellEventHandler(this.datagridview1_CellContentClick);
            this.datagridview1.CellEndEdit += new DataGridViewCellEventHandler(this.datagridview1_CellEndEdit);
            this.datagridview1.CellEnter += new DataGridViewCellEventHandler(this.datagridview1_CellEnter);
            this.datagridview1.CellValueChanged += new DataGridViewCellEventHandler(this.datagridview1_CellValueChanged);
            this.datagridview1.DataError += new DataGridViewDataErrorEventHandler(this.datagridview1_DataError);
            this.datagridview1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.datagridview1_EditingControlShowing);
            this.datagridview1.RowsAdded += new DataGridViewRowsAddedEventHandler(this.datagridview1_RowsAdded);
            this.datagridview1.Scroll += new ScrollEventHandler(this.datagridview1_Scroll);
            this.datagridview1.KeyDown += new KeyEventHandler(this.datagridview1_KeyDown);
            Put(this.datagridview1, this.LnkDetails1, "LnkDetails1", 400, 300, 60, 17, "Details");
            Put(this.datagridview1, this.LnkDetails2, "LnkDetails2", 400, 340, 60, 17, "Details");
            foreach (LinkLabel l in new[] { this.LnkDetails1, this.LnkDetails2 }) { l.BackColor = Color.Beige; l.Visible = false; }
            this.LnkDetails1.Click += new System.EventHandler(this.LnkDetails1_Click);
            this.LnkDetails1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkDetails1_LinkClicked);
            this.LnkDetails2.Click += new System.EventHandler(this.LnkDetails2_Click);
            this.LnkDetails2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkDetails2_LinkClicked);

            // CmdGroup: the buttons under the grid; TVSch1_AfterSelect moves and shows them per section
            Put(this, this.CmdGroup, "CmdGroup", 221, 561, 760, 56, "");
            Put(this.CmdGroup, this.button1, "button1", 0, 18, 80, 28, "&Save");
            Put(this.CmdGroup, this.CmdPrint, "CmdPrint", 80, 18, 80, 28, "Part &I");
            Put(this.CmdGroup, this.CmdPart2, "CmdPart2", 160, 18, 80, 28, "Part I&I");
            Put(this.CmdGroup, this.CmdImportAsPerReturn, "CmdImportAsPerReturn", 240, 18, 130, 28, "Import as Per &Return");
            Put(this.CmdGroup, this.CmdImportAsPerSch, "CmdImportAsPerSch", 425, 18, 140, 28, "Import as Per Sc&hedule");
            Put(this.CmdGroup, this.CmdSearchAccode, "CmdSearchAccode", 238, 18, 100, 28, "Searc&h A.Code");
            Put(this.CmdGroup, this.CmdNewACode, "CmdNewACode", 465, 18, 100, 28, "&New A.Code");
            Put(this.CmdGroup, this.CmdRatio, "CmdRatio", 245, 18, 80, 28, "R&atio");
            Put(this.CmdGroup, this.CmdExcel, "CmdExcel", 295, 18, 120, 28, "Import from E&xcel");
            Put(this.CmdGroup, this.CmdImportPreYear, "CmdImportPreYear", 335, 18, 175, 28, "Import from &Previous Year");
            Put(this.CmdGroup, this.CmdClose, "CmdClose", 240, 18, 45, 28, "&Close");
            foreach (Button b in new[] { this.CmdImportAsPerReturn, this.CmdImportAsPerSch, this.CmdSearchAccode, this.CmdNewACode, this.CmdRatio, this.CmdExcel, this.CmdImportPreYear })
                b.Visible = false;
            this.CmdImportPreYear.BringToFront();
            this.CmdClose.BringToFront();
            Put(this.CmdGroup, this.lblRemark, "lblRemark", 565, 8, 195, 15, "* F5 in Remarks picks a remark");
            Put(this.CmdGroup, this.lblNote, "lblNote", 565, 24, 195, 15, "* Use Details for 'any other' items");
            Put(this.CmdGroup, this.lblSearch, "lblSearch", 565, 40, 195, 15, "Press F5 to search");
            foreach (Label l in new[] { this.lblRemark, this.lblNote, this.lblSearch }) { l.ForeColor = Color.Blue; l.Visible = false; }
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            this.CmdPart2.Click += new System.EventHandler(this.CmdPart2_Click);
            this.CmdImportAsPerReturn.Click += new System.EventHandler(this.CmdImportAsPerReturn_Click);
            this.CmdImportAsPerSch.Click += new System.EventHandler(this.CmdImportAsPerSch_Click);
            this.CmdSearchAccode.Click += new System.EventHandler(this.CmdSearchAccode_Click);
            this.CmdNewACode.Click += new System.EventHandler(this.CmdNewACode_Click);
            this.CmdRatio.Click += new System.EventHandler(this.CmdRatio_Click);
            this.CmdExcel.Click += new System.EventHandler(this.CmdExcel_Click);
            this.CmdImportPreYear.Click += new System.EventHandler(this.CmdImportPreYear_Click);
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);

            // grpaudit1: audit and certification (tblAuditCertification)
            Put(this, this.grpaudit1, "grpaudit1", 300, 150, 557, 271, "Audit & Certification");
            Row(this.grpaudit1, this.label1, "label1", "Whether the audit is completed", this.CmbWhetherAuditComplete, "CmbWhetherAuditComplete", 20, 220);
            Row(this.grpaudit1, this.label2, "label2", "Whether audited under any other Act", this.CmbWhetherAudit, "CmbWhetherAudit", 47, 220);
            Row(this.grpaudit1, this.label3, "label3", "Name of the Act", this.CmbNameAct, "CmbNameAct", 74, 220);
            this.CmbNameAct.DropDownStyle = ComboBoxStyle.DropDown;
            Row(this.grpaudit1, this.label4, "label4", "Whether audited by another auditor", this.CmbWAAnotherAuditor, "CmbWAAnotherAuditor", 101, 220);
            Row(this.grpaudit1, this.label5, "label5", "Name of the other auditor", this.TxtNameAuditer, "TxtNameAuditer", 128, 220);
            Row(this.grpaudit1, this.label6, "label6", "Date of that audit report", this.TxtDateofAudit, "TxtDateofAudit", 155, 220);
            Row(this.grpaudit1, this.label7, "label7", "Name of the firm (MVAT auditor)", this.CmbNameFirm, "CmbNameFirm", 182, 220);
            Row(this.grpaudit1, this.label9, "label9", "Name of the auditor", this.CmbNameAuditer, "CmbNameAuditer", 209, 220);
            Row(this.grpaudit1, this.label8, "label8", "Date of this audit report", this.TxtAuditReportDate, "TxtAuditReportDate", 236, 220);
            this.CmbWhetherAuditComplete.KeyDown += new KeyEventHandler(this.CmbWhetherAuditComplete_KeyDown);
            this.CmbWhetherAudit.KeyDown += new KeyEventHandler(this.CmbWhetherAudit_KeyDown);
            this.CmbWhetherAudit.SelectedIndexChanged += new System.EventHandler(this.CmbWhetherAudit_SelectedIndexChanged);
            this.CmbNameAct.KeyDown += new KeyEventHandler(this.CmbNameAct_KeyDown);
            this.CmbNameAct.SelectedIndexChanged += new System.EventHandler(this.CmbNameAct_SelectedIndexChanged);
            this.CmbWAAnotherAuditor.KeyDown += new KeyEventHandler(this.CmbWAAnotherAuditor_KeyDown);
            this.CmbWAAnotherAuditor.SelectedIndexChanged += new System.EventHandler(this.CmbWAAnotherAuditor_SelectedIndexChanged);
            this.CmbNameFirm.Click += new System.EventHandler(this.CmbNameFirm_Click);
            this.CmbNameFirm.KeyDown += new KeyEventHandler(this.CmbNameFirm_KeyDown);
            this.CmbNameFirm.Leave += new System.EventHandler(this.CmbNameFirm_Leave);
            this.CmbNameFirm.SelectedIndexChanged += new System.EventHandler(this.CmbNameFirm_SelectedIndexChanged);
            this.CmbNameFirm.SelectedValueChanged += new System.EventHandler(this.CmbNameFirm_SelectedValueChanged);
            this.CmbNameAuditer.KeyDown += new KeyEventHandler(this.CmbNameAuditer_KeyDown);
            this.CmbNameAuditer.SelectedIndexChanged += new System.EventHandler(this.CmbNameAuditer_SelectedIndexChanged);

            // grptable1: Part I Table 1 (tblAuditTable1)
            Put(this, this.grptable1, "grptable1", 300, 130, 557, 320, "Table 1");
            Row(this.grptable1, this.label16, "label16", "Returns filed under the MVAT Act, 2002", this.CmbRUMaharastra, "CmbRUMaharastra", 20, 220);
            Row(this.grptable1, this.label15, "label15", "Returns filed under the CST Act, 1956", this.CmbRUCentralSales, "CmbRUCentralSales", 47, 220);
            Row(this.grptable1, this.label14, "label14", "Eligibility certificate no.", this.TxtEligibillityCNo, "TxtEligibillityCNo", 74, 220);
            Row(this.grptable1, this.label13, "label13", "Entitlement certificate no.", this.TxtEntitlementCNo, "TxtEntitlementCNo", 101, 220);
            Row(this.grptable1, this.label12, "label12", "Period of verification: from", this.TxtVerificationFrom, "TxtVerificationFrom", 128, 220);
            Row(this.grptable1, this.label47, "label47", "Period of verification: to", this.TxtVerificationTo, "TxtVerificationTo", 155, 220);
            Row(this.grptable1, this.label10, "label10", "Whether stock registers are maintained", this.CmbWhetherStockReg, "CmbWhetherStockReg", 182, 220);
            Row(this.grptable1, this.label11, "label11", "Whether they are properly maintained", this.CmbWhetherStock, "CmbWhetherStock", 209, 220);
            Row(this.grptable1, this.label45, "label45", "Declarations / certificates (Form 405)", this.CmbForm405, "CmbForm405", 236, 220);
            Row(this.grptable1, this.label46, "label46", "Whether the dealer is a frequent dealer", this.CmbDealers, "CmbDealers", 263, 220);
            Put(this.grptable1, this.CmdDetails, "CmdDetails", 320, 290, 220, 24, "Reason for negative certification");
            this.CmdDetails.Click += new System.EventHandler(this.CmdDetails_Click);
            this.CmbRUMaharastra.KeyDown += new KeyEventHandler(this.CmbRUMaharastra_KeyDown);
            this.CmbRUCentralSales.KeyDown += new KeyEventHandler(this.CmbRUCentralSales_KeyDown);
            this.CmbWhetherStockReg.KeyDown += new KeyEventHandler(this.CmbWhetherStockReg_KeyDown);
            this.CmbWhetherStock.KeyDown += new KeyEventHandler(this.CmbWhetherStock_KeyDown);

            // GrpGi: Part II general information (tblAuditGenInfo, units in DGGenInfo)
            Put(this, this.GrpGi, "GrpGi", 230, 40, 750, 525, "General Information");
            Row(this.GrpGi, this.label17, "label17", "Name of the accounting software", this.TxtNameSoftware, "TxtNameSoftware", 20, 400);
            Row(this.GrpGi, this.label18, "label18", "Version of the software", this.TxtVersion, "TxtVersion", 46, 400);
            Row(this.GrpGi, this.label19, "label19", "Method of valuation of stock", this.TxtValuationStock, "TxtValuationStock", 72, 400);
            Row(this.GrpGi, this.label20, "label20", "Method of accounting", this.TxtAccSystem, "TxtAccSystem", 98, 400);
            Row(this.GrpGi, this.label21, "label21", "Accounting software used", this.TxtAccSoftware, "TxtAccSoftware", 124, 400);
            Row(this.GrpGi, this.label23, "label23", "Change in the product line", this.TxtProductLine, "TxtProductLine", 150, 400);
            Row(this.GrpGi, this.label28, "label28", "Change in the business activity", this.TxtBusinessAct, "TxtBusinessAct", 176, 400);
            Row(this.GrpGi, this.label29, "label29", "Any other change", this.TxtOtherAny, "TxtOtherAny", 202, 400);
            Put(this.GrpGi, this.label30, "label30", 10, 230, 500, 18, "Divisions / units and their places of business");
            Put(this.GrpGi, this.DGGenInfo, "DGGenInfo", 10, 250, 730, 230, null);
            Put(this.GrpGi, this.label31, "label31", 10, 492, 300, 18, "Other changes, if any");
            Put(this.GrpGi, this.CmdDetails3, "CmdDetails3", 320, 488, 120, 26, "&Details");
            this.DGGenInfo.CellClick += new DataGridViewCellEventHandler(this.DGGenInfo_CellClick);
            this.DGGenInfo.CellValueChanged += new DataGridViewCellEventHandler(this.DGGenInfo_CellValueChanged);
            this.DGGenInfo.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.DGGenInfo_EditingControlShowing);
            this.DGGenInfo.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DGGenInfo_RowsAdded);
            this.CmdDetails3.Click += new System.EventHandler(this.CmdDetails3_Click);

            // GrpBRI: Part II business related information (tblAuditBusInfo, top commodities in GrdComm)
            Put(this, this.GrpBRI, "GrpBRI", 230, 60, 749, 450, "Business Related Information");
            Row(this.GrpBRI, this.label32, "label32", "Business activity", this.TxtBAcitivity, "TxtBAcitivity", 20, 400);
            Row(this.GrpBRI, this.label33, "label33", "Class of goods dealt in", this.TxtClassGoods, "TxtClassGoods", 44, 400);
            Row(this.GrpBRI, this.label34, "label34", "Address of the principal place of business", this.TxtBAddress, "TxtBAddress", 68, 400);
            Row(this.GrpBRI, this.label35, "label35", "Working capital (Rs.)", this.TxtWCapital, "TxtWCapital", 92, 200);
            this.TxtWCapital.TextType = enTextType.typUnsingedReal;
            Row(this.GrpBRI, this.label36, "label36", "Whether all tax returns are filed", this.CmbTaxReturns, "CmbTaxReturns", 116, 200);
            Row(this.GrpBRI, this.label37, "label37", "Entitlement certificate no.", this.TxtECNo, "TxtECNo", 140, 200);
            Row(this.GrpBRI, this.label38, "label38", "Entitlement certificate date", this.TxtECDate, "TxtECDate", 164, 200);
            Row(this.GrpBRI, this.label40, "label40", "Whether profession tax dues are paid", this.CmbDuePTax, "CmbDuePTax", 188, 200);
            Row(this.GrpBRI, this.label41, "label41", "Central excise registration no.", this.TxtECCNo, "TxtECCNo", 212, 200);
            Row(this.GrpBRI, this.label43, "label43", "Import export code (IEC)", this.TxtIECCode, "TxtIECCode", 236, 200);
            Row(this.GrpBRI, this.label44, "label44", "Change in the business address", this.CmbChBussAdd, "CmbChBussAdd", 260, 200);
            Row(this.GrpBRI, this.label39, "label39", "Change in an additional place of business", this.CmbChAddBussAdd, "CmbChAddBussAdd", 284, 200);
            Put(this.GrpBRI, this.GrdComm, "GrdComm", 10, 310, 600, 134, null);
            Put(this.GrpBRI, this.CmdImport, "CmdImport", 620, 310, 120, 28, "&Import Top 5");
            this.label38.Click += new System.EventHandler(this.label38_Click);
            this.CmbTaxReturns.KeyDown += new KeyEventHandler(this.CmbTaxReturns_KeyDown);
            this.CmbDuePTax.KeyDown += new KeyEventHandler(this.CmbDuePTax_KeyDown);
            this.CmbDuePTax.SelectedIndexChanged += new System.EventHandler(this.CmbDuePTax_SelectedIndexChanged);
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);

            // groupBox1: activity-code finder over tblPart2Activity (CmdSearchAccode places it)
            Put(this, this.groupBox1, "groupBox1", 221, 400, 760, 112, "Search Activity Code");
            Put(this.groupBox1, this.label42, "label42", 10, 18, 300, 16, "Pick the activity by code or by particulars:");
            Put(this.groupBox1, this.kdkText2, "kdkText2", 320, 16, 100, 20, null);
            this.kdkText2.Visible = false;
            Put(this.groupBox1, this.label48, "label48", 10, 40, 90, 18, "Activity Code");
            Put(this.groupBox1, this.CmbActivityCode, "CmbActivityCode", 100, 37, 100, 21, null);
            Put(this.groupBox1, this.label49, "label49", 210, 40, 70, 18, "Particulars");
            Put(this.groupBox1, this.CmbParticulars, "CmbParticulars", 280, 37, 470, 21, null);
            Put(this.groupBox1, this.lblIncludes, "lblIncludes", 10, 65, 90, 18, "Includes");
            Put(this.groupBox1, this.CmbIncludes, "CmbIncludes", 100, 62, 280, 21, null);
            Put(this.groupBox1, this.lblExcludes, "lblExcludes", 390, 65, 70, 18, "Excludes");
            Put(this.groupBox1, this.CmbExcludes, "CmbExcludes", 460, 62, 290, 21, null);
            Put(this.groupBox1, this.CmdOk, "CmdOk", 590, 86, 75, 24, "&OK");
            Put(this.groupBox1, this.CmdCloseAcCode, "CmdCloseAcCode", 670, 86, 75, 24, "Cl&ose");
            this.CmbIncludes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbExcludes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.groupBox1.Visible = false;
            this.CmbActivityCode.SelectedIndexChanged += new System.EventHandler(this.CmbActivityCode_SelectedIndexChanged);
            this.CmbParticulars.SelectedIndexChanged += new System.EventHandler(this.CmbParticulars_SelectedIndexChanged);
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            this.CmdCloseAcCode.Click += new System.EventHandler(this.CmdCloseAcCode_Click);

            // GrpEnclosures: enclosures, applicable schedules and annexures (tblAuditEnclSch)
            Put(this, this.GrpEnclosures, "GrpEnclosures", 230, 30, 750, 500, "Enclosures / Applicable Schedules");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 1;
            for (int i = 0; i < 3; i++) this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.GrpEnclosures.Controls.Add(this.tableLayoutPanel1);
            GroupBox[] boxes = { this.groupBox3, this.groupBox4, this.groupBox2 };
            string[] boxNames = { "groupBox3", "groupBox4", "groupBox2" }, boxTexts = { "Enclosures", "Applicable Schedules", "Annexures" };
            CheckBox[][] checks = {
                new[] { this.ChkStatutory, this.ChkTaxAudit, this.ChkBalancePandL, this.ChkBalanceIandE, this.ChkTrialBalance },
                new[] { this.ChkSch1, this.ChkSch2, this.ChkSch3, this.ChkSch4, this.ChkSch5, this.ChkSch6 },
                new[] { this.ChkA1, this.ChkA2, this.ChkA3, this.ChkA4, this.ChkA5, this.ChkA6, this.ChkA7, this.ChkA8, this.ChkA9, this.ChkA10, this.ChkA11, this.ChkA12, this.ChkA13, this.ChkA14, this.ChkA15, this.ChkA16 } };
            string[][] checkTexts = {
                new[] { "Statutory audit report", "Tax audit report", "Balance sheet and Profit & Loss account", "Balance sheet and Income & Expenditure account", "Trial balance" },
                new[] { "Schedule I", "Schedule II", "Schedule III", "Schedule IV", "Schedule V", "Schedule VI" },
                new[] { "Annexure A", "Annexure B", "Annexure C", "Annexure D", "Annexure E", "Annexure F", "Annexure G", "Annexure H", "Annexure I", "Annexure J1", "Annexure J2", "Annexure J3", "Annexure J4", "Annexure K", "Annexure L", "Annexure M" } };
            string[] enclosureNames = { "ChkStatutory", "ChkTaxAudit", "ChkBalancePandL", "ChkBalanceIandE", "ChkTrialBalance" };
            for (int b = 0; b < boxes.Length; b++)
            {
                boxes[b].Name = boxNames[b];
                boxes[b].Text = boxTexts[b];
                boxes[b].Dock = DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(boxes[b], b, 0);
                for (int i = 0; i < checks[b].Length; i++)
                    Put(boxes[b], checks[b][i], b == 0 ? enclosureNames[i] : (b == 1 ? "ChkSch" : "ChkA") + (i + 1), 10, 22 + i * 26, 220, 22, checkTexts[b][i]);
            }

            // GrpRatio: Annexure F ratios, laid over the whole form by CmdRatio_Click
            Put(this, this.GrpRatio, "GrpRatio", 0, 0, 981, 617, "Annexure F");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.GrpRatio.Controls.Add(this.tableLayoutPanel2);
            this.label22.Name = "label22";
            this.label22.Text = "Ratios (Annexure F)";
            this.label22.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.label22.Dock = DockStyle.Fill;
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            this.DGRatio.Name = "DGRatio";
            this.DGRatio.Dock = DockStyle.Fill;
            this.DGRatio.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Size = new Size(80, 28);
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            this.tableLayoutPanel2.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.label22, 2);
            this.tableLayoutPanel2.Controls.Add(this.DGRatio, 0, 1);
            this.tableLayoutPanel2.SetColumnSpan(this.DGRatio, 2);
            this.tableLayoutPanel2.Controls.Add(this.CmdExit, 1, 2);
            this.GrpRatio.Visible = false;

            foreach (Control c in new Control[] { this.grpaudit1, this.grptable1, this.GrpGi, this.GrpBRI, this.GrpEnclosures })
                c.Visible = false;
            // z-order: the ratio panel over everything, then the finder and the section panels over the grid
            this.GrpRatio.BringToFront();
            this.groupBox1.BringToFront();
            this.openFileDialog1.Filter = "Excel Files |*.xls";

            // FrmPart12
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(981, 617);
            this.Name = "FrmPart12";
            this.Text = "Audit Report (Form 704) Part I & II";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGGenInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdComm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGRatio)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
