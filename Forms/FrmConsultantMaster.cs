/*
 * Keeps consultant firms in tblConsultant and their members in tblConsultantMember, and sends
 * every query through the obcon helper. On load, the firm list is filled and the status combo is
 * set to its first item; through CheckStatus this gives the member grid its columns and one blank
 * row. Double-clicking a firm calls getDataFromGrid, which sets vRecID and refills the fields and
 * the member grid. Save inserts when no firm row has nID vRecID and otherwise updates that firm;
 * in both cases it then deletes and rewrites all of the firm's member rows. Deleting a firm is
 * refused while tblAuditCertification or tblForm708 refers to it, and removing a member from the
 * grid is refused while tblForm708 refers to it. Clear, Save and Delete each end with ClearRecord
 * and vRecID set back to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValraNex.Forms {
    /// <summary>
    /// Entry form for consultant firms. The upper grid holds the firm's partners or proprietor, and
    /// the lower grid lists every saved firm. Double-clicking a firm in the lower grid loads it for
    /// editing.
    /// </summary>
    public class FrmConsultantMaster : Form {
        /// <summary>
        /// Designer-created controls. InitializeComponent assigns them, and the handlers below read
        /// and write them directly.
        /// </summary>
        private GroupBox groupBox1;
        private ComboBox CmbState;
        private KDKText TxtFax;
        private KDKText TxtLandlineNo;
        private Button CMDExit;
        private Button CmdDelete;
        private Button CmdSave;
        private Button CMDClear;
        private KDKText TxtCity;
        private KDKText TxtArea;
        private Label label21;
        private Label label18;
        private Label label19;
        private Label label20;
        private KDKText TxtEmail;
        private KDKText TxtMobileNo;
        private KDKText TxtPinCode;
        private KDKText TxtBuildingName;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label15;
        private Label label17;
        private KDKText TxtBuildingNo;
        private Label label8;
        private Label label2;
        private Label LblCaption;
        private KDKText TxtCAName;
        private Label label1;
        private ComboBox CmbPracticingStatus;
        private ComboBox CmbStatus;
        /// <summary>
        /// Member grid. It has no designer columns, because ShowColPartner adds them at run time
        /// after every Columns.Clear, so code can address cells by fixed column index.
        /// </summary>
        private DataGridView GrdDetailOfPP;
        /// <summary>
        /// Firm list. FillConsultant binds it to a sorted DataView, and a double-click on a row
        /// loads that firm for editing.
        /// </summary>
        private DataGridView GridConsultInfo;
        private HelpProvider helpProvider1;
        private Button CmdReport708;
        private Label lblANAme;
        /// <summary>
        /// Registration number of the firm, stored as cRegiNo. It is not among the fields that
        /// ValidateSave requires.
        /// </summary>
        private KDKText TxtRNAFirm;

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then lets the base Form release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout while it sets positions, sizes, limits and tab
        /// order, adds them all to groupBox1, and wires the click, key, leave, Load and Resize
        /// handlers. It resumes layout at the end. It loads no data; that happens in
        /// FrmConsultantMaster_Load.
        /// </summary>
        private void InitializeComponent() {
            groupBox1 = new GroupBox();
            lblANAme = new Label();
            CmdReport708 = new Button();
            GridConsultInfo = new DataGridView();
            GrdDetailOfPP = new DataGridView();
            CmbStatus = new ComboBox();
            label1 = new Label();
            CmbPracticingStatus = new ComboBox();
            CmbState = new ComboBox();
            CMDExit = new Button();
            CmdDelete = new Button();
            CmdSave = new Button();
            CMDClear = new Button();
            label21 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label15 = new Label();
            label17 = new Label();
            label8 = new Label();
            label2 = new Label();
            LblCaption = new Label();
            helpProvider1 = new HelpProvider();
            TxtRNAFirm = new KDKText();
            TxtFax = new KDKText();
            TxtLandlineNo = new KDKText();
            TxtCity = new KDKText();
            TxtArea = new KDKText();
            TxtEmail = new KDKText();
            TxtMobileNo = new KDKText();
            TxtPinCode = new KDKText();
            TxtBuildingName = new KDKText();
            TxtBuildingNo = new KDKText();
            TxtCAName = new KDKText();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridConsultInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GrdDetailOfPP).BeginInit();
            SuspendLayout();
            // groupBox1
            groupBox1.Controls.Add(TxtRNAFirm);
            groupBox1.Controls.Add(lblANAme);
            groupBox1.Controls.Add(CmdReport708);
            groupBox1.Controls.Add(GridConsultInfo);
            groupBox1.Controls.Add(GrdDetailOfPP);
            groupBox1.Controls.Add(CmbStatus);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(CmbPracticingStatus);
            groupBox1.Controls.Add(CmbState);
            groupBox1.Controls.Add(TxtFax);
            groupBox1.Controls.Add(TxtLandlineNo);
            groupBox1.Controls.Add(CMDExit);
            groupBox1.Controls.Add(CmdDelete);
            groupBox1.Controls.Add(CmdSave);
            groupBox1.Controls.Add(CMDClear);
            groupBox1.Controls.Add(TxtCity);
            groupBox1.Controls.Add(TxtArea);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(label18);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(TxtEmail);
            groupBox1.Controls.Add(TxtMobileNo);
            groupBox1.Controls.Add(TxtPinCode);
            groupBox1.Controls.Add(TxtBuildingName);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label15);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(TxtBuildingNo);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(LblCaption);
            groupBox1.Controls.Add(TxtCAName);
            groupBox1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.Location = new Point(19, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(773, 450);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Consultant Information";
            groupBox1.Enter += new EventHandler(groupBox1_Enter);
            // lblANAme
            lblANAme.AutoSize = true;
            lblANAme.Location = new Point(387, 50);
            lblANAme.Name = "lblANAme";
            lblANAme.Size = new Size(251, 13);
            lblANAme.TabIndex = 125;
            lblANAme.Text = "Registration Number of the Auditing Firm *";
            // CmdReport708
            CmdReport708.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdReport708.ImageAlign = ContentAlignment.MiddleLeft;
            CmdReport708.Location = new Point(407, 326);
            CmdReport708.Name = "CmdReport708";
            CmdReport708.Size = new Size(86, 23);
            CmdReport708.TabIndex = 124;
            CmdReport708.Text = "&Report 708";
            CmdReport708.UseVisualStyleBackColor = true;
            CmdReport708.Click += new EventHandler(CmdReport708_Click);
            // GridConsultInfo
            GridConsultInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridConsultInfo.Location = new Point(11, 355);
            GridConsultInfo.Name = "GridConsultInfo";
            GridConsultInfo.Size = new Size(750, 89);
            GridConsultInfo.TabIndex = 123;
            GridConsultInfo.CellDoubleClick += new DataGridViewCellEventHandler(GridConsultInfo_CellDoubleClick_1);
            // GrdDetailOfPP
            GrdDetailOfPP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdDetailOfPP.Location = new Point(196, 75);
            GrdDetailOfPP.Name = "GrdDetailOfPP";
            GrdDetailOfPP.Size = new Size(566, 106);
            GrdDetailOfPP.TabIndex = 122;
            GrdDetailOfPP.CellClick += new DataGridViewCellEventHandler(GrdDetailOfPP_CellClick);
            // CmbStatus
            CmbStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmbStatus.FormattingEnabled = true;
            CmbStatus.Location = new Point(572, 22);
            CmbStatus.Name = "CmbStatus";
            CmbStatus.Size = new Size(191, 21);
            CmbStatus.TabIndex = 1;
            CmbStatus.SelectedIndexChanged += new EventHandler(CmbStatus_SelectedIndexChanged);
            CmbStatus.KeyDown += new KeyEventHandler(CmbStatus_KeyDown);
            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(10, 75);
            label1.Name = "label1";
            label1.Size = new Size(171, 13);
            label1.TabIndex = 121;
            label1.Text = "Detail of Partner / Proprietor";
            // CmbPracticingStatus
            CmbPracticingStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmbPracticingStatus.FormattingEnabled = true;
            CmbPracticingStatus.Location = new Point(196, 48);
            CmbPracticingStatus.Name = "CmbPracticingStatus";
            CmbPracticingStatus.Size = new Size(191, 21);
            CmbPracticingStatus.TabIndex = 2;
            CmbPracticingStatus.KeyDown += new KeyEventHandler(comboBox1_KeyDown);
            // CmbState
            CmbState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmbState.FormattingEnabled = true;
            CmbState.Location = new Point(194, 241);
            CmbState.Name = "CmbState";
            CmbState.Size = new Size(193, 21);
            CmbState.TabIndex = 8;
            CmbState.KeyDown += new KeyEventHandler(CmbState_KeyDown);
            // CMDExit
            CMDExit.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CMDExit.ImageAlign = ContentAlignment.MiddleLeft;
            CMDExit.Location = new Point(702, 326);
            CMDExit.Name = "CMDExit";
            CMDExit.Size = new Size(60, 23);
            CMDExit.TabIndex = 17;
            CMDExit.Text = "&Exit";
            CMDExit.UseVisualStyleBackColor = true;
            CMDExit.Click += new EventHandler(CMDExit_Click);
            // CmdDelete
            CmdDelete.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdDelete.ImageAlign = ContentAlignment.MiddleLeft;
            CmdDelete.Location = new Point(499, 326);
            CmdDelete.Name = "CmdDelete";
            CmdDelete.Size = new Size(63, 23);
            CmdDelete.TabIndex = 15;
            CmdDelete.Text = "&Delete";
            CmdDelete.UseVisualStyleBackColor = true;
            CmdDelete.Click += new EventHandler(CmdDelete_Click);
            // CmdSave
            CmdSave.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            CmdSave.Location = new Point(565, 326);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new Size(67, 23);
            CmdSave.TabIndex = 14;
            CmdSave.Text = "&Save";
            CmdSave.UseVisualStyleBackColor = true;
            CmdSave.Click += new EventHandler(CmdSave_Click);
            // CMDClear
            CMDClear.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CMDClear.ImageAlign = ContentAlignment.MiddleLeft;
            CMDClear.Location = new Point(636, 326);
            CMDClear.Name = "CMDClear";
            CMDClear.Size = new Size(62, 23);
            CMDClear.TabIndex = 16;
            CMDClear.Text = "&Clear";
            CMDClear.UseVisualStyleBackColor = true;
            CMDClear.Click += new EventHandler(CMDClear_Click);
            // label21
            label21.AutoSize = true;
            label21.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new Point(426, 303);
            label21.Name = "label21";
            label21.Size = new Size(27, 13);
            label21.TabIndex = 119;
            label21.Text = "Fax";
            // label18
            label18.AutoSize = true;
            label18.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(426, 274);
            label18.Name = "label18";
            label18.Size = new Size(77, 13);
            label18.TabIndex = 118;
            label18.Text = "Landline No.";
            // label19
            label19.AutoSize = true;
            label19.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(8, 303);
            label19.Name = "label19";
            label19.Size = new Size(45, 13);
            label19.TabIndex = 117;
            label19.Text = "E-Mail ";
            // label20
            label20.AutoSize = true;
            label20.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new Point(8, 274);
            label20.Name = "label20";
            label20.Size = new Size(66, 13);
            label20.TabIndex = 116;
            label20.Text = "Mobile No.";
            // label10
            label10.AutoSize = true;
            label10.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(8, 245);
            label10.Name = "label10";
            label10.Size = new Size(37, 13);
            label10.TabIndex = 115;
            label10.Text = "State";
            // label11
            label11.AutoSize = true;
            label11.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(426, 245);
            label11.Name = "label11";
            label11.Size = new Size(61, 13);
            label11.TabIndex = 114;
            label11.Text = "PIN Code";
            // label12
            label12.AutoSize = true;
            label12.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(10, 218);
            label12.Name = "label12";
            label12.Size = new Size(38, 13);
            label12.TabIndex = 113;
            label12.Text = "Area ";
            // label13
            label13.AutoSize = true;
            label13.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(428, 191);
            label13.Name = "label13";
            label13.Size = new Size(104, 13);
            label13.TabIndex = 112;
            label13.Text = "Name of Building";
            // label15
            label15.AutoSize = true;
            label15.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.Location = new Point(428, 218);
            label15.Name = "label15";
            label15.Size = new Size(34, 13);
            label15.TabIndex = 110;
            label15.Text = "City ";
            // label17
            label17.AutoSize = true;
            label17.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(10, 191);
            label17.Name = "label17";
            label17.Size = new Size(101, 13);
            label17.TabIndex = 108;
            label17.Text = "Building Number";
            // label8
            label8.AutoSize = true;
            label8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(389, 24);
            label8.Name = "label8";
            label8.Size = new Size(54, 13);
            label8.TabIndex = 91;
            label8.Text = "Status *";
            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(10, 52);
            label2.Name = "label2";
            label2.Size = new Size(113, 13);
            label2.TabIndex = 87;
            label2.Text = "Practicing Status *";
            // LblCaption
            LblCaption.AutoSize = true;
            LblCaption.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblCaption.Location = new Point(10, 26);
            LblCaption.Name = "LblCaption";
            LblCaption.Size = new Size(131, 13);
            LblCaption.TabIndex = 85;
            LblCaption.Text = "Name of Consultant *";
            // helpProvider1
            helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
            // TxtRNAFirm
            TxtRNAFirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TxtRNAFirm.LimitMax = 99999999999999D;
            TxtRNAFirm.LimitMin = -99999999999999D;
            TxtRNAFirm.Location = new Point(643, 47);
            TxtRNAFirm.MaxLength = 10;
            TxtRNAFirm.Name = "TxtRNAFirm";
            TxtRNAFirm.ReadOnly = false;
            TxtRNAFirm.Size = new Size(119, 21);
            TxtRNAFirm.TabIndex = 126;
            TxtRNAFirm.TextType = enTextType.typText;
            TxtRNAFirm.TextValue = "";
            // TxtFax
            TxtFax.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtFax.LimitMax = 9999999999D;
            TxtFax.LimitMin = -99999999999999D;
            TxtFax.Location = new Point(570, 299);
            TxtFax.MaxLength = 10;
            TxtFax.Name = "TxtFax";
            TxtFax.ReadOnly = false;
            TxtFax.Size = new Size(191, 21);
            TxtFax.TabIndex = 13;
            TxtFax.TextType = enTextType.typText;
            TxtFax.TextValue = "";
            // TxtLandlineNo
            TxtLandlineNo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtLandlineNo.LimitMax = 99999999999999D;
            TxtLandlineNo.LimitMin = -99999999999999D;
            TxtLandlineNo.Location = new Point(570, 270);
            TxtLandlineNo.MaxLength = 10;
            TxtLandlineNo.Name = "TxtLandlineNo";
            TxtLandlineNo.ReadOnly = false;
            TxtLandlineNo.Size = new Size(191, 21);
            TxtLandlineNo.TabIndex = 11;
            TxtLandlineNo.TextType = enTextType.typText;
            TxtLandlineNo.TextValue = "";
            // TxtCity
            TxtCity.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtCity.LimitMax = 99999999999999D;
            TxtCity.LimitMin = -99999999999999D;
            TxtCity.Location = new Point(570, 214);
            TxtCity.MaxLength = 75;
            TxtCity.Name = "TxtCity";
            TxtCity.ReadOnly = false;
            TxtCity.Size = new Size(191, 21);
            TxtCity.TabIndex = 7;
            TxtCity.TextType = enTextType.typText;
            TxtCity.TextValue = "";
            // TxtArea
            TxtArea.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtArea.LimitMax = 99999999999999D;
            TxtArea.LimitMin = -99999999999999D;
            TxtArea.Location = new Point(194, 214);
            TxtArea.MaxLength = 75;
            TxtArea.Name = "TxtArea";
            TxtArea.ReadOnly = false;
            TxtArea.Size = new Size(193, 21);
            TxtArea.TabIndex = 6;
            TxtArea.TextType = enTextType.typText;
            TxtArea.TextValue = "";
            // TxtEmail
            TxtEmail.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtEmail.LimitMax = 99999999999999D;
            TxtEmail.LimitMin = -99999999999999D;
            TxtEmail.Location = new Point(194, 298);
            TxtEmail.MaxLength = 75;
            TxtEmail.Name = "TxtEmail";
            TxtEmail.ReadOnly = false;
            TxtEmail.Size = new Size(193, 22);
            TxtEmail.TabIndex = 12;
            TxtEmail.TextType = enTextType.typText;
            TxtEmail.TextValue = "";
            TxtEmail.Leave += new EventHandler(TxtEmail_Leave);
            // TxtMobileNo
            TxtMobileNo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtMobileNo.LimitMax = 99999999999D;
            TxtMobileNo.LimitMin = -99999999999D;
            TxtMobileNo.Location = new Point(194, 268);
            TxtMobileNo.MaxLength = 11;
            TxtMobileNo.Name = "TxtMobileNo";
            TxtMobileNo.ReadOnly = false;
            TxtMobileNo.Size = new Size(193, 24);
            TxtMobileNo.TabIndex = 10;
            TxtMobileNo.TextType = enTextType.typIntString;
            TxtMobileNo.TextValue = "0";
            // TxtPinCode
            TxtPinCode.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtPinCode.LimitMax = 999999D;
            TxtPinCode.LimitMin = -99999999999999D;
            TxtPinCode.Location = new Point(570, 241);
            TxtPinCode.MaxLength = 6;
            TxtPinCode.Name = "TxtPinCode";
            TxtPinCode.ReadOnly = false;
            TxtPinCode.Size = new Size(191, 21);
            TxtPinCode.TabIndex = 9;
            TxtPinCode.TextType = enTextType.typIntString;
            TxtPinCode.TextValue = "";
            TxtPinCode.Leave += new EventHandler(TxtPinCode_Leave);
            // TxtBuildingName
            TxtBuildingName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtBuildingName.LimitMax = 99999999999999D;
            TxtBuildingName.LimitMin = -99999999999999D;
            TxtBuildingName.Location = new Point(570, 187);
            TxtBuildingName.MaxLength = 75;
            TxtBuildingName.Name = "TxtBuildingName";
            TxtBuildingName.ReadOnly = false;
            TxtBuildingName.Size = new Size(191, 21);
            TxtBuildingName.TabIndex = 5;
            TxtBuildingName.TextType = enTextType.typText;
            TxtBuildingName.TextValue = "";
            // TxtBuildingNo
            TxtBuildingNo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtBuildingNo.LimitMax = 99999999999999D;
            TxtBuildingNo.LimitMin = -99999999999999D;
            TxtBuildingNo.Location = new Point(194, 187);
            TxtBuildingNo.MaxLength = 75;
            TxtBuildingNo.Name = "TxtBuildingNo";
            TxtBuildingNo.ReadOnly = false;
            TxtBuildingNo.Size = new Size(193, 21);
            TxtBuildingNo.TabIndex = 4;
            TxtBuildingNo.TextType = enTextType.typText;
            TxtBuildingNo.TextValue = "";
            // TxtCAName
            TxtCAName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtCAName.LimitMax = 99999999999999D;
            TxtCAName.LimitMin = -99999999999999D;
            TxtCAName.Location = new Point(196, 20);
            TxtCAName.MaxLength = 75;
            TxtCAName.Name = "TxtCAName";
            TxtCAName.ReadOnly = false;
            TxtCAName.Size = new Size(191, 24);
            TxtCAName.TabIndex = 0;
            TxtCAName.TextType = enTextType.typText;
            TxtCAName.TextValue = "";
            TxtCAName.Leave += new EventHandler(TxtCAName_Leave);
            // FrmConsultantMaster
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(804, 578);
            Controls.Add(groupBox1);
            helpProvider1.SetHelpKeyword(this, "Consultant_Information.htm");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            Name = "FrmConsultantMaster";
            helpProvider1.SetShowHelp(this, true);
            Text = "Consultant Information";
            Load += new EventHandler(FrmConsultantMaster_Load);
            Resize += new EventHandler(FrmConsultantMaster_Resize);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GridConsultInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)GrdDetailOfPP).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Container that Dispose releases. Nothing in InitializeComponent assigns it, so it stays
        /// null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        clsCommon ob = new clsCommon();
        /// <summary>
        /// Database helper used by every query on this form, for reads through setDataSet, Execute
        /// and ExecuteResult and for writes through exeSQLQuery.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Holds the nID of the firm being edited. A value of 0 means a new record, so Save
        /// inserts. Any other value means Save updates that row.
        /// </summary>
        double vRecID = 0;
        /// <summary>
        /// Row index in GrdDetailOfPP of the last clicked member with a name. It is set by
        /// GrdDetailOfPP_CellClick and read by GrdDetailOfPP_KeyDown.
        /// </summary>
        int nMember = 0;
        /// <summary>
        /// Only builds the controls. The firm list, the combo items and the member grid columns are
        /// filled later by the Load handler.
        /// </summary>
        public FrmConsultantMaster() {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. A'B
        /// becomes A''B. Convert.ToString turns a null object into an empty string, so an empty
        /// combo selection is stored as ''.
        /// </summary>
        private static string SqlText(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region Button_Event

        /// <summary>
        /// Saves the firm and then its members in two phases. The first phase builds a single
        /// INSERT or UPDATE for tblConsultant and runs it. The second deletes every
        /// tblConsultantMember row for the firm and inserts one row for each named grid row.
        /// Validation failure, a duplicate new name or the Audit MIS refusal return before anything
        /// is written.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e) {
            DataSet DS = new DataSet();
            DataSet DsMaxValue = new DataSet();
            DataSet DDS = new DataSet();
            string SQLSTR = "";
            double MaxID = 0;
            double PMaxID = 0;
            double vMaxID = 0;
            // Keeps the consultant name as it stands when Save is pressed. The Audit MIS lookup
            // below uses it.
            string cCheckAName = TxtCAName.Text;

            // ValidateSave shows its own message and moves focus, so this method just does nothing
            // more when it returns false.
            if (ValidateSave()) {
                // The whole table is loaded here only so that its row count can choose between the
                // two branches below.
                DS.Merge(obcon.setDataSet("Select * from tblConsultant ", "tblConsultant"));

                // If the table is empty, the code skips both the duplicate-name check and the
                // insert-or-update lookup, and always inserts.
                if (DS.Tables["tblConsultant"].Rows.Count > 0) {
                    // CheckConsultant rejects a duplicate name only for new records (vRecID == 0).
                    // On edit, a name may match another firm's name.
                    if (CheckConsultant() == true) {
                        // No row for vRecID means this is a new record, since vRecID is 0 and no
                        // firm has nID 0. That case takes the insert branch.
                        DsMaxValue.Merge(obcon.setDataSet("Select * from tblConsultant Where  nid = " + vRecID, "tblConsultant"));
                        if (DsMaxValue.Tables["tblConsultant"].Rows.Count == 0) {
                            // The next id is computed as max + 1. On an empty table the IIF/ISNULL
                            // returns 1. Example: if the highest nID is 7, the new firm gets 8.
                            DDS.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblConsultant ", "tblConsultant"));
                            // MaxID stays 0 if the query returns no row, and in that case the
                            // insert below would use nID 0.
                            if (DDS.Tables["tblConsultant"].Rows.Count > 0) {
                                MaxID = Convert.ToDouble(DDS.Tables["tblConsultant"].Rows[0]["MaxId"]);
                            }
                            // The column list and the VALUES list have the same fifteen entries in
                            // the same order. MaxID is written unquoted as a number, and every
                            // other value is written as a quoted text literal.
                            SQLSTR = "INSERT INTO tblConsultant (nId,cFirmName,cStatus,cBuildNo,cBuildName,cArea,cCity,cState,cPin,cMobile,cPhone,cEMail,cFax,cPStatus,cRegiNo) VALUES (" +
                                         MaxID + ", '" + TxtCAName.Text + "' ," +
                                        "'" + SqlText(CmbStatus.SelectedItem) + "' , '" + TxtBuildingNo.Text + "' ," +
                                        "'" + TxtBuildingName.Text + "', '" +
                                        "" + TxtArea.Text + "','" + TxtCity.Text + "', '" + SqlText(CmbState.Text) + "'" +
                                        ",'" + TxtPinCode.Text + "', '" + TxtMobileNo.Text + "'," +
                                        "'" + TxtLandlineNo.Text + "', '" + TxtEmail.Text + "'" +
                                        ",'" + TxtFax.Text + "','" + SqlText(CmbPracticingStatus.SelectedItem) + "','" + TxtRNAFirm.Text + "')";
                        } else {
                            // Finds audit reports that name this firm. When such rows exist and
                            // the name has changed, the edit is refused so those reports keep a
                            // matching name.
                            DS.Merge(obcon.setDataSet("Select * from tblAuditMIS where cCAName='" + cCheckAName + "'", "tblAuditMIS"));
                            if (cCheckAName != TxtCAName.Text) {
                                if (DS.Tables["tblAuditMIS"].Rows.Count == 0) {
                                    SQLSTR = "Update tblConsultant Set cFirmName='" + TxtCAName.Text + "',cStatus='" + SqlText(CmbStatus.SelectedItem) + "',cBuildNo='" + TxtBuildingNo.Text + "'" +
                                                 ",cBuildName='" + TxtBuildingName.Text + "',cArea='" + TxtArea.Text + "',cCity='" + TxtCity.Text + "'" +
                                                 ",cState='" + SqlText(CmbState.Text) + "',cPin='" + TxtPinCode.Text + "',cMobile='" + TxtMobileNo.Text + "'" +
                                                 ",cPhone='" + TxtLandlineNo.Text + "',cEMail='" + TxtEmail.Text + "',cFax='" + TxtFax.Text + "'" +
                                                 ", cPStatus= '" + SqlText(CmbPracticingStatus.SelectedItem) + "',cRegiNo = '" + TxtRNAFirm.Text + "'" +
                                                 "   where  nID = " + vRecID;
                                } else {
                                    MessageBox.Show("Consultant info can't edit once it is already use in Audit MIS");
                                    return;
                                }
                            } else {
                                // Same field set and same WHERE nID = vRecID as the other update.
                                // This branch applies when the name compared above is unchanged.
                                SQLSTR = "Update tblConsultant Set cFirmName='" + TxtCAName.Text + "',cStatus='" + SqlText(CmbStatus.SelectedItem) + "',cBuildNo='" + TxtBuildingNo.Text + "'" +
                                                ",cBuildName='" + TxtBuildingName.Text + "',cArea='" + TxtArea.Text + "',cCity='" + TxtCity.Text + "'" +
                                                ",cState='" + SqlText(CmbState.Text) + "',cPin='" + TxtPinCode.Text + "',cMobile='" + TxtMobileNo.Text + "'" +
                                                ",cPhone='" + TxtLandlineNo.Text + "',cEMail='" + TxtEmail.Text + "',cFax='" + TxtFax.Text + "'" +
                                                ", cPStatus= '" + SqlText(CmbPracticingStatus.SelectedItem) + "',cRegiNo = '" + TxtRNAFirm.Text + "'" +
                                                "   where  nID = " + vRecID;
                            }
                        }
                    } else
                        return;

                } else {
                    // Only reached when tblConsultant has no rows, so the IIF/ISNULL gives 1 and
                    // the first firm ever saved gets nID 1.
                    DDS.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblConsultant ", "tblConsultant"));
                    if (DDS.Tables["tblConsultant"].Rows.Count > 0) {
                        MaxID = Convert.ToDouble(DDS.Tables["tblConsultant"].Rows[0]["MaxId"]);
                    }
                    SQLSTR = "INSERT INTO tblConsultant (nId,cFirmName,cStatus,cBuildNo,cBuildName,cArea,cCity,cState,cPin,cMobile,cPhone,cEMail,cFax,cPStatus,cRegiNo) VALUES (" +
                                 MaxID + ", '" + TxtCAName.Text + "' ," +
                                 "'" + SqlText(CmbStatus.SelectedItem) + "' , '" + TxtBuildingNo.Text + "' ," +
                                 "'" + TxtBuildingName.Text + "', '" +
                                 "" + TxtArea.Text + "','" + TxtCity.Text + "', '" + SqlText(CmbState.Text) + "'" +
                                 ",'" + TxtPinCode.Text + "', '" + TxtMobileNo.Text + "'," +
                                 "'" + TxtLandlineNo.Text + "', '" + TxtEmail.Text + "'" +
                                 ",'" + TxtFax.Text + "','" + SqlText(CmbPracticingStatus.SelectedItem) + "', '" + TxtRNAFirm.Text + "')";
                }

                // vMaxID is the firm id that the member rows below will point to: the edited id,
                // or the id just allocated for an insert.
                if (vRecID != 0)
                    vMaxID = vRecID;
                else
                    vMaxID = MaxID;

                // SQLSTR is empty only if no branch above built a statement. The branches that
                // build none have already returned.
                if (SQLSTR != "")
                    obcon.exeSQLQuery(SQLSTR);
                // Both sets are cleared so the per-member max-id query below starts from a fresh
                // table.
                DS.Clear();
                DDS.Clear();

                SQLSTR = "";
                // Members are replaced wholesale. Every existing member row for the firm is
                // deleted and the grid is written back. A saved member keeps its nID (grid column
                // 0), so Form 708 rows that name it still find it; a new member is numbered above
                // nTopID, the highest member nID before the delete, so it takes no kept nID.
                double nTopID = Program.val(obcon.ExecuteResult("Select Max(nID) from tblConsultantMember"));
                // For a newly inserted firm no member rows exist yet, so this delete removes
                // nothing. For an edited firm it clears the old members before the grid is written
                // back.
                SQLSTR = "Delete * from tblConsultantMember where  nCID =" + vMaxID;
                obcon.exeSQLQuery(SQLSTR);
                SQLSTR = "";
                // When AllowUserToAddRows is on, the grid's new-row placeholder is counted here
                // too. Its name cell is null, Convert.ToString turns that into an empty string,
                // and the row is skipped.
                for (int i = 0; i <= GrdDetailOfPP.Rows.Count - 1; i++) {
                    // Grid rows with an empty name in column 2 are skipped, which includes the
                    // blank starter row.
                    if (Convert.ToString(GrdDetailOfPP[2, i].Value) != "") {
                        DDS.Clear();
                        // The max id is re-queried for every row because each insert raises the
                        // maximum. Example: with max 12, the first member gets 13 and the next
                        // gets 14.
                        DDS.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblConsultantMember ", "tblConsultantMember"));
                        if (DDS.Tables["tblConsultantMember"].Rows.Count > 0) {
                            // Taking the larger value keeps new ids above every member id that
                            // existed before the delete. Example: nTopID is 20, and after the
                            // delete the table maximum is 15, so the query gives 16 but PMaxID
                            // becomes 21. The next new member then gets 22 from the query.
                            PMaxID = Math.Max(Convert.ToDouble(DDS.Tables["tblConsultantMember"].Rows[0]["MaxId"]), nTopID + 1);
                        }
                        // A member loaded by FillPartner carries its saved nID in column 0, while
                        // a row typed in by the user has no value there. Only a parsed value above
                        // 0 is reused; any other value falls back to PMaxID.
                        double nMemberID = Program.val(Convert.ToString(GrdDetailOfPP[0, i].Value));
                        SQLSTR = "INSERT INTO tblConsultantMember (nId,nCID,cName,cMemberNo,cStatus) VALUES (" +
                                  (nMemberID > 0 ? nMemberID : PMaxID) + "," + vMaxID + ",'" + SqlText(GrdDetailOfPP[2, i].Value) + "' , '" + SqlText(GrdDetailOfPP[3, i].Value) + "','" + SqlText(GrdDetailOfPP[4, i].Value) + "')";
                        DDS.AcceptChanges();
                        obcon.exeSQLQuery(SQLSTR);
                    }
                }

                // Reached after every member insert has run. No step above checks whether the
                // queries succeeded before this message is shown.
                MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form is reset and the firm list reloaded before vRecID returns to 0, so the
                // next Save starts as an insert.
                ClearRecord();
                FillConsultant();
                vRecID = 0;
            }
        }
        /// <summary>
        /// Returns false and shows a message when a new firm's name already exists in
        /// tblConsultant. Edits always pass.
        /// </summary>
        private bool CheckConsultant() {
            DataSet DDS = new DataSet();
            if (vRecID == 0) {
                // Exact text comparison on cFirmName. Whether case differences count as a match
                // depends on the database's comparison rules.
                DDS.Merge(obcon.setDataSet("Select " +
                                          " *  " +
                                           "from   tblConsultant where cFirmName = '" + TxtCAName.Text + "'", "tblConsultant"));

                if (DDS.Tables["tblConsultant"].Rows.Count > 0) {
                    MessageBox.Show("Consultant Name Exist ! Please Try Another Name ", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtCAName.Focus();
                    return false;
                } else {
                    return true;
                }
            } else {
                return true;
            }
        }
        /// <summary>
        /// Adds the six member-grid columns to an empty grid; it adds no rows. Each caller clears
        /// the columns first, otherwise a second call would append another set and the column
        /// indexes used elsewhere would shift.
        /// </summary>
        private void ShowColPartner() {
            DataGridViewTextBoxColumn Col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Col2 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn Col3 = new DataGridViewComboBoxColumn();
            // The column order is fixed, and other code uses these indexes: 0 = member nID
            // (hidden), 1 = firm id (hidden), 2 = name, 3 = membership no., 4 = ACA/FCA status, 5
            // = Delete button.
            GrdDetailOfPP.Columns.Add("", "Id");
            GrdDetailOfPP.Columns.Add("", "MaxConId");
            Col1.HeaderText = "Name of Member";
            Col1.MaxInputLength = 75;
            Col2.HeaderText = "Membership No.";
            // Membership numbers are limited to 6 characters. The NullValue of "" makes an empty
            // cell show blank rather than null.
            Col2.MaxInputLength = 6;
            Col2.DefaultCellStyle.NullValue = "";
            Col3.HeaderText = "Status";
            // The status cell is a drop-down whose items are only ACA and FCA.
            Col3.Items.Add("ACA");
            Col3.Items.Add("FCA");
            GrdDetailOfPP.Columns.Add(Col1);
            GrdDetailOfPP.Columns.Add(Col2);
            GrdDetailOfPP.Columns.Add(Col3);
            DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn();
            btnCol.Text = "Delete";
            btnCol.HeaderText = "Delete";
            btnCol.Name = "Delete";
            // With UseColumnTextForButtonValue set, every row's button shows the column Text
            // "Delete" instead of a cell value. GrdDetailOfPP_CellClick acts on clicks in this
            // column, index 5.
            btnCol.UseColumnTextForButtonValue = true;
            btnCol.Width = 75; ;
            GrdDetailOfPP.Columns.Add(btnCol);

            GrdDetailOfPP.Columns[0].Visible = false;
            GrdDetailOfPP.Columns[1].Visible = false;
            GrdDetailOfPP.Columns[2].Width = 200;
            GrdDetailOfPP.Columns[3].Width = 125;
            GrdDetailOfPP.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Sets editing and header styling for the member grid. It turns AllowUserToAddRows on;
        /// ClearRecord and CheckStatus turn it off again right after, but FillPartner does not, so
        /// a loaded firm's grid keeps user row-adding on.
        /// </summary>
        public void EditableGridStyle() {
            GrdDetailOfPP.ReadOnly = false;
            GrdDetailOfPP.AutoGenerateColumns = true;
            GrdDetailOfPP.AllowUserToAddRows = true;
            GrdDetailOfPP.AllowUserToDeleteRows = true;
            GrdDetailOfPP.AllowUserToOrderColumns = true;
            GrdDetailOfPP.MultiSelect = false;
            GrdDetailOfPP.RowHeadersVisible = false;
            GrdDetailOfPP.SelectionMode = DataGridViewSelectionMode.CellSelect;
            GrdDetailOfPP.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;
            GrdDetailOfPP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The header font is a regular-style copy of the grid's own font.
            GrdDetailOfPP.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(GrdDetailOfPP.Font, System.Drawing.FontStyle.Regular);
        }
        /// <summary>
        /// Rebuilds the member grid and loads the members of firm nPartnerID into rows 0..n-1, one
        /// per tblConsultantMember row.
        /// </summary>
        private void FillPartner(double nPartnerID) {
            DataSet dstpartner = new DataSet();
            int i = 0;

            GrdDetailOfPP.Rows.Clear();
            GrdDetailOfPP.Columns.Clear();
            EditableGridStyle();
            ShowColPartner();

            dstpartner.Clear();
            // Reads the members of one firm, matched by nCID, which is the firm's nID.
            dstpartner.Merge(obcon.setDataSet("Select nID,ncid,cName,cMemberNo,cStatus " +
                                     " from tblConsultantMember where  nCID =" + nPartnerID + "", "tblConsultantMember"));
            // When the firm has no members, the grid keeps only its columns and the placeholder
            // row that EditableGridStyle enabled.
            if (dstpartner.Tables["tblConsultantMember"].Rows.Count > 0) {
                // For a partnership (index 1), as many blank rows as there are members are added
                // first. The loop then adds one row per member and fills rows by index i.
                if (CmbStatus.SelectedIndex == 1) {
                    GrdDetailOfPP.Rows.Add(dstpartner.Tables["tblConsultantMember"].Rows.Count);
                }
                // Row i of the query goes into grid row i, column by column, in the order used by
                // ShowColPartner: nID, nCID, name, membership no., status.
                for (i = 0; i <= dstpartner.Tables["tblConsultantMember"].Rows.Count - 1; i++) {
                    GrdDetailOfPP.Rows.Add();
                    GrdDetailOfPP[0, i].Value = dstpartner.Tables["tblConsultantMember"].Rows[i]["nID"];
                    GrdDetailOfPP[1, i].Value = dstpartner.Tables["tblConsultantMember"].Rows[i]["nCID"];
                    GrdDetailOfPP[2, i].Value = dstpartner.Tables["tblConsultantMember"].Rows[i]["cName"];
                    GrdDetailOfPP[3, i].Value = dstpartner.Tables["tblConsultantMember"].Rows[i]["cMemberNo"];
                    GrdDetailOfPP[4, i].Value = dstpartner.Tables["tblConsultantMember"].Rows[i]["cStatus"];
                }

            }

        }
        /// <summary>
        /// Reloads the firm list sorted by nid. The hidden column 0 carries nId, which
        /// getDataFromGrid reads by the name "nID".
        /// </summary>
        private void FillConsultant() {
            DataSet ds = new DataSet();
            DataView dv = new DataView();
            DataSet DdsPartnerL = new DataSet();

            // The DataSource is cleared before Columns.Clear so the old bound view is released
            // before the columns are rebuilt.
            GridConsultInfo.DataSource = null;
            GridConsultInfo.Columns.Clear();
            GridConsultInfo.Columns.Add("nId", "Id");
            GridConsultInfo.Columns.Add("cFirmName", "Name of Consultant");
            GridConsultInfo.Columns.Add("cStatus", "Status");
            GridConsultInfo.Columns.Add("cCity", "City");
            // Each field of the query below has a column with a matching DataPropertyName, so
            // binding fills these four columns.
            GridConsultInfo.Columns[0].DataPropertyName = "nId";
            GridConsultInfo.Columns[1].DataPropertyName = "cFirmName";
            GridConsultInfo.Columns[2].DataPropertyName = "cStatus";
            GridConsultInfo.Columns[3].DataPropertyName = "cCity";
            GridConsultInfo.Columns[0].Visible = false;
            GridConsultInfo.Columns[1].Width = 300;
            GridConsultInfo.Columns[2].Width = 300;
            GridConsultInfo.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            ds.Merge(obcon.setDataSet("Select nID , cFirmName , cStatus , cCity  from  tblConsultant ", "tblConsultant"));
            dv = ds.Tables["tblConsultant"].DefaultView;
            // Sorting by nid lists the firms in id order. Because Save gives each new firm max +
            // 1, that is also the order in which they were added.
            dv.Sort = "nid";
            GridConsultInfo.DataSource = dv;
        }
        private bool ValidateSaveConsult() {
            return true;
        }
        #endregion
        #region Controls_Event
        /// <summary>
        /// Status combo index 0 is Proprietorship and index 1 is Partnership Firm. CheckStatus,
        /// FillPartner and Save all depend on that order.
        /// </summary>
        private void FrmConsultantMaster_Load(object sender, EventArgs e) {
            clsCommon.setFormInitilize(this);
            // The firm list is loaded before the combos are filled. It does not depend on them.
            FillConsultant();

            // Fills the state list from the "vDemoName" source.
            clsCommon.fillCombo(CmbState, "vDemoName");

            CmbStatus.Items.Add("Proprietorship");
            CmbStatus.Items.Add("Partnership Firm");
            // Setting index 0 raises SelectedIndexChanged, which runs CheckStatus. That is how the
            // member grid first gets its columns and one blank row.
            CmbStatus.SelectedIndex = 0;

            // No practicing status is preselected, so ValidateSave makes the user pick one before
            // the first save.
            CmbPracticingStatus.Items.Add("Legal Practitioner");
            CmbPracticingStatus.Items.Add("Chartered Accountant");
            CmbPracticingStatus.Items.Add("Cost Accountant");
            CmbPracticingStatus.Items.Add("Sales Tax Practitioner");
            // CheckStatus has already turned row-adding off for index 0. This line sets the same
            // value again.
            GrdDetailOfPP.AllowUserToAddRows = false;
        }

        private void FrmConsultantMaster_Resize(object sender, EventArgs e) {
            // Layout on resize is handled entirely by the shared clsCommon routine.
            clsCommon.setFormResize(this);
        }

        private void CMDExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void CmbState_KeyDown(object sender, KeyEventArgs e) {
            // Enter is turned into a Tab keystroke so focus moves on to the next control in tab
            // order.
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
                SendKeys.Send("{Tab}");
        }

        private void CmbStatus_KeyDown(object sender, KeyEventArgs e) {
            // Same Enter-to-Tab handling, for the firm status combo.
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
                SendKeys.Send("{Tab}");
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e) {
            // Same Enter-to-Tab handling, for the practicing status combo this handler is wired
            // to.
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
                SendKeys.Send("{Tab}");
        }
        /// <summary>
        /// Loads the firm at the given row of GridConsultInfo. Header clicks arrive as -1 and are
        /// ignored.
        /// </summary>
        private void getDataFromGrid(int nRowIndex) {
            if (!(nRowIndex < 0)) {
                // The form is reset first, so fields that the loaded row leaves empty do not keep
                // values from the previous firm.
                ClearRecord();

                DataSet DsDataChange = new DataSet();
                // Reads every firm and then picks the one row with DataTable.Select, instead of
                // querying by id.
                DsDataChange.Merge(obcon.setDataSet("SELECT * from tblConsultant ", "tblConsultant"));
                // Marks the form as editing this firm, so Save updates it and Delete targets it.
                vRecID = Convert.ToInt32(GridConsultInfo.Rows[nRowIndex].Cells["nID"].Value);
                DataRow[] DRR;
                DRR = DsDataChange.Tables["tblConsultant"].Select("nID=" + vRecID);

                // Assumes the row is still present in tblConsultant. DRR[0] throws if it is not.
                TxtCAName.Text = DRR[0]["cFirmName"].ToString();
                // Setting the status raises SelectedIndexChanged only when the index actually
                // changes. ClearRecord left it at 0, so a proprietorship raises no event; the
                // explicit CheckStatus call below covers both cases.
                CmbStatus.SelectedItem = DRR[0]["cStatus"].ToString();
                TxtBuildingNo.Text = DRR[0]["cBuildNo"].ToString();
                TxtBuildingName.Text = DRR[0]["cBuildName"].ToString();
                TxtArea.Text = DRR[0]["cArea"].ToString();
                TxtCity.Text = DRR[0]["cCity"].ToString();
                // The state is set by Text rather than by SelectedItem, so a stored value is shown
                // in the combo box.
                CmbState.Text = DRR[0]["cState"].ToString();
                TxtPinCode.Text = DRR[0]["cPin"].ToString();
                TxtMobileNo.Text = DRR[0]["cMobile"].ToString();
                TxtLandlineNo.Text = DRR[0]["cPhone"].ToString();
                TxtEmail.Text = DRR[0]["cEMail"].ToString();
                TxtFax.Text = DRR[0]["cFax"].ToString();
                CmbPracticingStatus.SelectedItem = DRR[0]["cPStatus"].ToString();
                TxtRNAFirm.Text = DRR[0]["cRegiNo"].ToString();
                // CheckStatus runs after the status is set. FillPartner then rebuilds the grid
                // again and loads the saved members.
                CheckStatus();
                FillPartner(vRecID);
            }
        }
        /// <summary>
        /// Resets every field and leaves the member grid with its columns and exactly one blank
        /// row, with user row-adding turned off. vRecID is not reset here; callers do that.
        /// </summary>
        private void ClearRecord() {
            TxtCAName.Text = "";
            // If the status was Partnership, this change raises SelectedIndexChanged and
            // CheckStatus rebuilds the grid. The lines below then rebuild it once more.
            CmbStatus.SelectedIndex = 0;
            TxtBuildingNo.Text = "";
            TxtBuildingName.Text = "";
            TxtArea.Text = "";
            TxtCity.Text = "";
            // Index -1 leaves the combo with no selection. SqlText of a missing selection is an
            // empty string, so saving without a state stores ''.
            CmbState.SelectedIndex = -1;
            TxtPinCode.Text = "";
            TxtMobileNo.Text = "";
            TxtLandlineNo.Text = "";
            TxtEmail.Text = "";
            TxtFax.Text = "";
            CmbPracticingStatus.SelectedIndex = -1;
            GrdDetailOfPP.Rows.Clear();
            GrdDetailOfPP.Columns.Clear();
            EditableGridStyle();
            ShowColPartner();
            // One blank row is left for a proprietor's entry, because AllowUserToAddRows is turned
            // off on the next line.
            GrdDetailOfPP.Rows.Add(1);
            GrdDetailOfPP.AllowUserToAddRows = false;
            TxtRNAFirm.Text = "";
        }

        private void GridConsultInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        }
        /// <summary>
        /// Deletes the loaded firm only after confirmation, and only if no Audit Report Part 1
        /// (tblAuditCertification) or Form 708 row refers to it.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e) {
            DataTable DTB1 = new DataTable();
            // With no firm loaded, vRecID is 0 and the button does nothing, without showing any
            // message.
            if (!(vRecID == 0)) {
                DialogResult result = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    DataSet DDS = new DataSet();
                    // Firms still named by Audit Report Part 1 rows, through nFirmID, cannot be
                    // deleted.
                    DDS.Merge(obcon.setDataSet("SELECT * from tblAuditCertification  where  nFirmID=" + vRecID + " ", "tblAuditCertification"));
                    if (DDS.Tables["tblAuditCertification"].Rows.Count > 0) {
                        MessageBox.Show("First Change The Consultant In Audit Report Part 1");
                        return;
                    }

                    // A second check, against tblForm708 by nConsultantID. Either match stops the
                    // delete before anything is removed.
                    DTB1 = obcon.Execute("Select * From tblForm708 Where nConsultantID =" + vRecID + " ", "tblAuditCertification", 1);
                    if (DTB1.Rows.Count > 0) {
                        MessageBox.Show("Firm Name Exist", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The local copy of the row is removed as well as the database row. The screen
                    // is then refreshed from the database.
                    DDS.Merge(obcon.setDataSet("SELECT * from tblConsultant  where  nid=" + vRecID + " ", "tblConsultant"));
                    string SQLSTR;

                    // Assumes the firm row is still in the database. If the Select finds nothing,
                    // index 0 throws.
                    DataRow[] dataRowArray = DDS.Tables["tblConsultant"].Select("nId=" + vRecID + "");
                    DDS.Tables["tblConsultant"].Rows.Remove(dataRowArray[0]);
                    DDS.Tables["tblConsultant"].AcceptChanges();
                    SQLSTR = "DELETE FROM  tblConsultant WHERE  nid=" + vRecID + " ";
                    // Member rows in tblConsultantMember are not removed here.
                    obcon.exeSQLQuery(SQLSTR);

                    // vRecID is reset before the screen is cleared and the list reloaded, so the
                    // next Save inserts.
                    vRecID = 0;
                    ClearRecord();
                    FillConsultant();
                    TxtCAName.Focus();
                }
            }
        }
        private void CMDClear_Click(object sender, EventArgs e) {
            // Clearing the fields alone would leave the previous firm's vRecID, so it is reset
            // here and the next Save inserts a new firm.
            ClearRecord();
            vRecID = 0;
        }

        /// <summary>
        /// A non-empty PIN shorter than 6 digits is rejected and cleared. The 6-character MaxLength
        /// stops longer entries.
        /// </summary>
        private void TxtPinCode_Leave(object sender, EventArgs e) {
            if (TxtPinCode.Text != "") {
                if (TxtPinCode.Text.Length < 6) {
                    // Example: "41100" has 5 characters, so the message appears and the field is
                    // emptied. An empty field is allowed.
                    MessageBox.Show("Length Must be 6 Digit", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtPinCode.Text = "";
                }
            }
        }

        private void TxtEmail_Leave(object sender, EventArgs e) {
            // The text is lowercased before checking, so the address is stored in lowercase.
            TxtEmail.Text = TxtEmail.Text.ToLower();

            // The pattern is not anchored, so IsMatch passes any text that contains a matching
            // address. An empty field is allowed.
            Regex regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            if (TxtEmail.Text.Length > 0) {
                if (!regex.IsMatch(TxtEmail.Text)) {
                    // An address that fails is cleared rather than kept, so the user has to type
                    // it again.
                    MessageBox.Show("Wrong Email Id ...!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtEmail.Text = "";
                }
            }


        }

        /// <summary>
        /// Name, firm status and practicing status are required. The checks stop at the first
        /// missing field and move focus there.
        /// </summary>
        private bool ValidateSave() {
            // Only an exactly empty name is refused. A name made only of spaces passes this check.
            if (TxtCAName.Text == "") {
                MessageBox.Show("Consultant Name Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtCAName.Focus();
                return false;
            } else if (CmbStatus.SelectedIndex == -1) {
                MessageBox.Show("Please Select Atleast One Status ", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbStatus.Focus();
                return false;
            } else if (CmbPracticingStatus.SelectedIndex == -1) {

                MessageBox.Show("Please Select Practicing Status", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbPracticingStatus.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raised by ClearRecord, getDataFromGrid and the Load handler as well as by the user,
        /// whenever the selected index changes.
        /// </summary>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e) {
            CheckStatus();
        }
        /// <summary>
        /// Proprietorship resets the member grid to a single fixed row. Partnership only enables
        /// adding rows and keeps the existing rows.
        /// </summary>
        private void CheckStatus() {
            if (CmbStatus.SelectedIndex == 0) {
                GrdDetailOfPP.Rows.Clear();
                GrdDetailOfPP.Columns.Clear();
                EditableGridStyle();
                ShowColPartner();
                GrdDetailOfPP.AllowUserToAddRows = false;
                GrdDetailOfPP.Rows.Add(1);
            } else if (CmbStatus.SelectedIndex == 1) {
                // The rows already in the grid are kept, so a proprietor entered before switching
                // stays as the first partner.
                GrdDetailOfPP.AllowUserToAddRows = true;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e) {

        }

        private void GridConsultInfo_CellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        /// <summary>
        /// Delete key handling for the member grid. It acts on the row saved in nMember, which is 0
        /// until a named row has been clicked.
        /// </summary>
        private void GrdDetailOfPP_KeyDown(object sender, KeyEventArgs e) {

            DialogResult dr1a;
            DataTable DTB1 = new DataTable();


            // Uses the row stored in nMember, not the current cell. Members already used in Form
            // 708 cannot be removed. Removal affects only the grid until Save rewrites the
            // members.
            if (e.KeyValue == Convert.ToInt16(Keys.Delete)) {
                if (Convert.ToString(GrdDetailOfPP[2, nMember].Value) != "") {
                    // The member's saved nID is read from hidden column 0 and matched against
                    // nMemberID in tblForm708.
                    DTB1 = obcon.Execute("Select * From tblForm708 Where nMemberID =" + Program.val(Convert.ToString(GrdDetailOfPP[0, nMember].Value)) + " ", "tblAuditCertification", 1);
                    if (DTB1.Rows.Count > 0) {
                        MessageBox.Show("Member Name Exist", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    dr1a = MessageBox.Show("Are You Sure To Delete This Record ", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr1a == DialogResult.Yes) {
                        // Only the grid row is removed here. The database keeps the member until
                        // Save deletes and rewrites the firm's members.
                        GrdDetailOfPP.Rows.RemoveAt(Convert.ToInt32(nMember));
                        // Reset to 0, so the next Delete key press targets row 0 unless another
                        // named row is clicked first.
                        nMember = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Handles all clicks in the member grid. It records the Delete-key target row and carries
        /// out the Delete button in column 5.
        /// </summary>
        private void GrdDetailOfPP_CellClick(object sender, DataGridViewCellEventArgs e) {
            DataTable DTB1 = new DataTable();

            if (!(e.RowIndex == -1)) {
                // Only rows with a name become the target for the Delete key.
                if (Convert.ToString(GrdDetailOfPP[2, e.RowIndex].Value) != "")
                    nMember = e.RowIndex;

                // Column 5 is the Delete button. The last grid row is excluded from deletion.
                if (e.ColumnIndex == 5 && GrdDetailOfPP.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1) {
                    // A member referenced in Form 708 by its nID is kept. Rows not yet saved have
                    // no nID and pass this check.
                    DTB1 = obcon.Execute("Select * From tblForm708 Where nMemberID =" + Program.val(Convert.ToString(GrdDetailOfPP[0, e.RowIndex].Value)) + " ", "tblAuditCertification", 1);
                    if (DTB1.Rows.Count > 0) {
                        MessageBox.Show("Member Name Exist", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The dialog result is compared by its name, "Yes".
                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes") {
                        // As with the Delete key, only the grid changes until the next Save.
                        GrdDetailOfPP.Rows.RemoveAt(e.RowIndex);
                    }

                }
            }
        }

        private void GridConsultInfo_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e) {
            // Passes the row index straight to getDataFromGrid, which ignores -1 from header
            // double-clicks.
            getDataFromGrid(e.RowIndex);
        }

        private void TxtCAName_Leave(object sender, EventArgs e) {
        }

        private void CmdReport708_Click(object sender, EventArgs e) {
            // A new report form instance is created on each click.
            FrmReport708 frm = new FrmReport708();
            // The static flag is set before the report form is opened.
            FrmReport708.cFrm = false;
            // The shared clsCommon routine opens the form. The meaning of its two flags is defined
            // there.
            clsCommon.funOpenForm(frm, true, false);
        }
        #endregion
    }
}
