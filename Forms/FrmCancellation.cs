/*
 * Records why a registration is being cancelled for the code number in clsCommon.vCodeNo. It keeps
 * this as one tblCancellation row holding a reason code from 0 to 4 and the text fields for that
 * reason. On load the form clears its fields, fills the state and year lists, applies the default
 * enable state and then calls Fillrecord, which checks the stored option and copies that reason's
 * columns back into the controls. Each option's CheckedChanged handler switches which controls are
 * editable and clears them all, so only the current reason's fields hold values. SaveRecord turns
 * the checked option into its code, inserts or updates the row, and removes tblCancellationDtl
 * rows unless the reason is turnover; the static clsCommon.FrmOpen flag decides whether it shows a
 * confirmation.
 */
namespace ValraNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This screen records one cancellation reason per code number in tblCancellation, with
    /// turnover details held separately in tblCancellationDtl.
    /// </summary>
    public class FrmCancellation : Form
    {
        private Button CmdDetail;
        private Button CMDExit;
        private Button CmdSave;
        /// <summary>
        /// Holds the fixed year strings added in the load handler. The text of its SelectedItem is
        /// saved as cSalePFYear and matched back by Fillrecord.
        /// </summary>
        private ComboBox CmbSalePFYear;
        /// <summary>
        /// Filled by clsCommon.fillCombo. The text of its SelectedItem is saved as cBState, so a
        /// state is stored only when one is picked from the list.
        /// </summary>
        private ComboBox CmbState;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private HelpProvider helpProvider1;
        private Label label1;
        private Label label18;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private clsCommon ob = new clsCommon();
        /// <summary>
        /// Runs every query on this screen. setDataSet reads rows into a DataSet under the given
        /// table name, and exeSQLQuery runs the insert, update and delete statements.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        private RadioButton OptBusDisconnituued;
        private bool Flag = false;
        private RadioButton OptChangeOwnership;
        private RadioButton OptOtherReason;
        private RadioButton OptSaidBusinessTrans;
        private RadioButton OptTurnoverSale;
        /// <summary>
        /// Each text box maps to one tblCancellation column in both SaveRecord and Fillrecord:
        /// TxtSaidBusiness to cDEffectFrom, TxtBusinessMS to cTTo, TxtAccordanceEffect to
        /// cTEffectFrom, TxtNameOfBusiness to cBName, TxtAddress to cBAddress, TxtDistrict to
        /// cBDistrict and TxtOtherReason to cOReason.
        /// </summary>
        private KDKText TxtAccordanceEffect;
        private KDKText TxtAddress;
        private KDKText TxtBusinessMS;
        private KDKText TxtDistrict;
        private KDKText TxtNameOfBusiness;
        private KDKText TxtOtherReason;
        private KDKText TxtSaidBusiness;

        public FrmCancellation()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CMDExit_Click(object sender, EventArgs e)
        {
            // Closing does not call SaveRecord, so edits made since the last Save or Detail click
            // are not written.
            base.Close();
        }

        /// <summary>
        /// The record is saved first, then the detail screen opens.
        /// </summary>
        private void CmdDetail_Click(object sender, EventArgs e)
        {
            // Setting FrmOpen before SaveRecord stops SaveRecord from showing its "Save
            // Successfully" box. The current choice is stored before the detail screen opens.
            clsCommon.FrmOpen = true;
            // Detail is enabled only while the turnover option is checked, so this save writes
            // code 3 and skips the delete of tblCancellationDtl rows.
            this.SaveRecord();
            FrmCancellationDtl frmForm = new FrmCancellationDtl();
            clsCommon.funOpenForm(frmForm, true, false);
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            this.SaveRecord();
        }

        private void FrmCancellation_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // The default reason does not use a state, so the combo starts disabled. Only the
            // change-of-ownership handler and the code 2 branch of Fillrecord enable it.
            this.CmbState.Enabled = false;
            // ClearRecord runs before the combos are filled and before Fillrecord. The saved row
            // is then shown on top of empty fields, not on leftover text.
            this.ClearRecord();
            // The state list must be present before Fillrecord runs, so that a stored cBState can
            // be matched by SelectedItem.
            clsCommon.fillCombo(this.CmbState, "vDemoName");
            // These enable states match the default reason, business discontinued, which the
            // designer sets as checked. The year combo and the Detail button start disabled
            // here until an option handler or Fillrecord sets them.
            this.TxtSaidBusiness.Enabled = true;
            this.TxtBusinessMS.Enabled = false;
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtAddress.Enabled = false;
            this.TxtDistrict.Enabled = false;
            this.CmbSalePFYear.Enabled = false;
            this.TxtOtherReason.Enabled = false;
            this.CmdDetail.Enabled = false;
            // The years are added before Fillrecord so a stored cSalePFYear can be matched by
            // SelectedItem.
            this.CmbSalePFYear.Items.Add("2008-2009");
            this.CmbSalePFYear.Items.Add("2009-2010");
            this.CmbSalePFYear.Items.Add("2010-2011");
            this.CmbSalePFYear.Items.Add("2011-2012");
            this.CmbSalePFYear.Items.Add("2012-2013");
            this.CmbSalePFYear.Items.Add("2013-2014");
            this.CmbSalePFYear.Items.Add("2014-2015");
            // Fillrecord runs last so that the option it checks, and the handler this raises, act
            // on combos that are already filled and fields that are already cleared.
            this.Fillrecord();
        }

        private void FrmCancellation_Resize(object sender, EventArgs e)
        {
            clsCommon.setFormResize(this);
        }

        /// <summary>
        /// OptBusDisconnituued gets Checked = true before its CheckedChanged handler is attached,
        /// so no option handler runs during construction and the load handler applies the matching
        /// enable state instead. TxtSaidBusiness is the only KDKText set to the date text type; the
        /// others use plain text. Load and Resize are attached at the end, and the HelpProvider
        /// opens the Cancellation.htm topic of the help file when help is requested on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmbState = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CmdDetail = new System.Windows.Forms.Button();
            this.CmbSalePFYear = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.OptOtherReason = new System.Windows.Forms.RadioButton();
            this.OptTurnoverSale = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.OptChangeOwnership = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OptSaidBusinessTrans = new System.Windows.Forms.RadioButton();
            this.OptBusDisconnituued = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtOtherReason = new KDKText();
            this.CMDExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.TxtAddress = new KDKText();
            this.TxtAccordanceEffect = new KDKText();
            this.label18 = new System.Windows.Forms.Label();
            this.TxtDistrict = new KDKText();
            this.TxtNameOfBusiness = new KDKText();
            this.TxtBusinessMS = new KDKText();
            this.TxtSaidBusiness = new KDKText();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.CmbState);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CmdDetail);
            this.groupBox1.Controls.Add(this.CmbSalePFYear);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.OptOtherReason);
            this.groupBox1.Controls.Add(this.OptTurnoverSale);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.OptChangeOwnership);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.OptSaidBusinessTrans);
            this.groupBox1.Controls.Add(this.OptBusDisconnituued);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtOtherReason);
            this.groupBox1.Controls.Add(this.CMDExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.TxtAddress);
            this.groupBox1.Controls.Add(this.TxtAccordanceEffect);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.TxtDistrict);
            this.groupBox1.Controls.Add(this.TxtNameOfBusiness);
            this.groupBox1.Controls.Add(this.TxtBusinessMS);
            this.groupBox1.Controls.Add(this.TxtSaidBusiness);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(12, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2fb, 0x182);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reason for the Cancellation of registration Under Maharashtra Value Added Tax Act";
            this.CmbState.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbState.FormattingEnabled = true;
            this.CmbState.Location = new Point(0x27b, 0xd0);
            this.CmbState.Name = "CmbState";
            this.CmbState.Size = new Size(0x72, 0x15);
            this.CmbState.TabIndex = 0x88;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(0x246, 0xd0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x25, 13);
            this.label7.TabIndex = 0x87;
            this.label7.Text = "State";
            this.CmdDetail.Font = new System.Drawing.Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdDetail.Location = new Point(0x27b, 0x121);
            this.CmdDetail.Name = "CmdDetail";
            this.CmdDetail.Size = new Size(0x72, 0x17);
            this.CmdDetail.TabIndex = 0x86;
            this.CmdDetail.Text = "Detail";
            this.CmdDetail.UseVisualStyleBackColor = true;
            this.CmdDetail.Click += new EventHandler(this.CmdDetail_Click);
            this.CmbSalePFYear.Enabled = false;
            this.CmbSalePFYear.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbSalePFYear.FormattingEnabled = true;
            this.CmbSalePFYear.Location = new Point(0x1cb, 0x120);
            this.CmbSalePFYear.Name = "CmbSalePFYear";
            this.CmbSalePFYear.Size = new Size(0xa9, 0x15);
            this.CmbSalePFYear.TabIndex = 0x85;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0x1f, 0x123);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x16e, 13);
            this.label6.TabIndex = 0x84;
            this.label6.Text = " The Details of turnover of Sales and purchase during the year";
            this.OptOtherReason.AutoSize = true;
            this.OptOtherReason.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OptOtherReason.Location = new Point(5, 0x13e);
            this.OptOtherReason.Name = "OptOtherReason";
            this.OptOtherReason.Size = new Size(0xb1, 0x11);
            this.OptOtherReason.TabIndex = 130;
            this.OptOtherReason.Text = "(V)Other Reason (Specify)";
            this.OptOtherReason.UseVisualStyleBackColor = true;
            this.OptOtherReason.CheckedChanged += new EventHandler(this.OptOtherReason_CheckedChanged);
            this.OptTurnoverSale.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OptTurnoverSale.Location = new Point(6, 0xeb);
            this.OptTurnoverSale.Name = "OptTurnoverSale";
            this.OptTurnoverSale.Size = new Size(0x1d0, 0x2f);
            this.OptTurnoverSale.TabIndex = 0x81;
            this.OptTurnoverSale.Text = "(IV)The Turnover of Sales And Purchase of The Said Business Having Failed To Exceed The Threshold Limit Specified u/s 3(4)";
            this.OptTurnoverSale.UseVisualStyleBackColor = true;
            this.OptTurnoverSale.CheckedChanged += new EventHandler(this.OptTurnoverSale_CheckedChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x33, 0xb5);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 13);
            this.label4.TabIndex = 0x80;
            this.label4.Text = "Address";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(0x33, 0xa2);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x6c, 13);
            this.label5.TabIndex = 0x7f;
            this.label5.Text = "Name of business";
            this.OptChangeOwnership.AutoSize = true;
            this.OptChangeOwnership.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OptChangeOwnership.Location = new Point(6, 0x8b);
            this.OptChangeOwnership.Name = "OptChangeOwnership";
            this.OptChangeOwnership.Size = new Size(0x16d, 0x11);
            this.OptChangeOwnership.TabIndex = 0x7e;
            this.OptChangeOwnership.Text = "(III) Change In Ownership of the Said Business As Follows ";
            this.OptChangeOwnership.UseVisualStyleBackColor = true;
            this.OptChangeOwnership.CheckedChanged += new EventHandler(this.OptChangeOwnership_CheckedChanged);
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x33, 0x71);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x10f, 13);
            this.label3.TabIndex = 0x7d;
            this.label3.Text = "In accordance with section 44 with effect from";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x33, 0x5e);
            this.label2.Name = "label2";
            this.label2.Size = new Size(230, 13);
            this.label2.TabIndex = 0x7c;
            this.label2.Text = "Business have been transferred to M/S";
            this.OptSaidBusinessTrans.AutoSize = true;
            this.OptSaidBusinessTrans.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OptSaidBusinessTrans.Location = new Point(6, 0x47);
            this.OptSaidBusinessTrans.Name = "OptSaidBusinessTrans";
            this.OptSaidBusinessTrans.Size = new Size(0xef, 0x11);
            this.OptSaidBusinessTrans.TabIndex = 0x7b;
            this.OptSaidBusinessTrans.Text = "(ii) The Said Business Is Transferred ";
            this.OptSaidBusinessTrans.UseVisualStyleBackColor = true;
            this.OptSaidBusinessTrans.CheckedChanged += new EventHandler(this.OptSaidBusinessTrans_CheckedChanged);
            this.OptBusDisconnituued.AutoSize = true;
            this.OptBusDisconnituued.Checked = true;
            this.OptBusDisconnituued.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OptBusDisconnituued.Location = new Point(6, 0x15);
            this.OptBusDisconnituued.Name = "OptBusDisconnituued";
            this.OptBusDisconnituued.Size = new Size(0xa9, 0x11);
            this.OptBusDisconnituued.TabIndex = 0x7a;
            this.OptBusDisconnituued.TabStop = true;
            this.OptBusDisconnituued.Text = "(i) Business Discontinued";
            this.OptBusDisconnituued.UseVisualStyleBackColor = true;
            this.OptBusDisconnituued.CheckedChanged += new EventHandler(this.OptBusDisconnituued_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x33, 0x2d);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x164, 13);
            this.label1.TabIndex = 0x79;
            this.label1.Text = "The said business having been discontinued with effect from:";
            this.TxtOtherReason.Enabled = false;
            this.TxtOtherReason.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtOtherReason.LimitMax = 9999999999.0;
            this.TxtOtherReason.LimitMin = -99999999999999.0;
            this.TxtOtherReason.Location = new Point(0x1ca, 0x13e);
            this.TxtOtherReason.MaxLength = 10;
            this.TxtOtherReason.Name = "TxtOtherReason";
            this.TxtOtherReason.ReadOnly = false;
            this.TxtOtherReason.Size = new Size(0x123, 0x15);
            this.TxtOtherReason.TabIndex = 13;
            this.TxtOtherReason.TextType = enTextType.typText;
            this.TxtOtherReason.TextValue = "";
            this.CMDExit.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CMDExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.CMDExit.Location = new Point(0x2a5, 0x163);
            this.CMDExit.Name = "CMDExit";
            this.CMDExit.Size = new Size(0x4b, 0x17);
            this.CMDExit.TabIndex = 0x11;
            this.CMDExit.Text = "&Exit";
            this.CMDExit.UseVisualStyleBackColor = true;
            this.CMDExit.Click += new EventHandler(this.CMDExit_Click);
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new Point(0x254, 0x163);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(0x4b, 0x17);
            this.CmdSave.TabIndex = 14;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.TxtAddress.Enabled = false;
            this.TxtAddress.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtAddress.LimitMax = 99999999999999.0;
            this.TxtAddress.LimitMin = -99999999999999.0;
            this.TxtAddress.Location = new Point(0x1cb, 0xb5);
            this.TxtAddress.MaxLength = 0x4b;
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.ReadOnly = false;
            this.TxtAddress.Size = new Size(0x126, 0x15);
            this.TxtAddress.TabIndex = 7;
            this.TxtAddress.TextType = enTextType.typText;
            this.TxtAddress.TextValue = "";
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtAccordanceEffect.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtAccordanceEffect.LimitMax = 99999999999999.0;
            this.TxtAccordanceEffect.LimitMin = -99999999999999.0;
            this.TxtAccordanceEffect.Location = new Point(0x1cb, 0x71);
            this.TxtAccordanceEffect.MaxLength = 0x4b;
            this.TxtAccordanceEffect.Name = "TxtAccordanceEffect";
            this.TxtAccordanceEffect.ReadOnly = false;
            this.TxtAccordanceEffect.Size = new Size(0x126, 0x15);
            this.TxtAccordanceEffect.TabIndex = 6;
            this.TxtAccordanceEffect.TextType = enTextType.typText;
            this.TxtAccordanceEffect.TextValue = "";
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label18.Location = new Point(0x33, 0xd0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x2f, 13);
            this.label18.TabIndex = 0x76;
            this.label18.Text = "District";
            this.TxtDistrict.Enabled = false;
            this.TxtDistrict.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtDistrict.LimitMax = 999999.0;
            this.TxtDistrict.LimitMin = -99999999999999.0;
            this.TxtDistrict.Location = new Point(0x1cb, 0xd0);
            this.TxtDistrict.MaxLength = 50;
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.ReadOnly = false;
            this.TxtDistrict.Size = new Size(0x75, 0x15);
            this.TxtDistrict.TabIndex = 9;
            this.TxtDistrict.TextType = enTextType.typText;
            this.TxtDistrict.TextValue = "";
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtNameOfBusiness.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtNameOfBusiness.LimitMax = 99999999999999.0;
            this.TxtNameOfBusiness.LimitMin = -99999999999999.0;
            this.TxtNameOfBusiness.Location = new Point(0x1cb, 0x9a);
            this.TxtNameOfBusiness.MaxLength = 0x4b;
            this.TxtNameOfBusiness.Name = "TxtNameOfBusiness";
            this.TxtNameOfBusiness.ReadOnly = false;
            this.TxtNameOfBusiness.Size = new Size(0x126, 0x15);
            this.TxtNameOfBusiness.TabIndex = 5;
            this.TxtNameOfBusiness.TextType = enTextType.typText;
            this.TxtNameOfBusiness.TextValue = "";
            this.TxtBusinessMS.Enabled = false;
            this.TxtBusinessMS.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtBusinessMS.LimitMax = 99999999999999.0;
            this.TxtBusinessMS.LimitMin = -99999999999999.0;
            this.TxtBusinessMS.Location = new Point(0x1cb, 0x56);
            this.TxtBusinessMS.MaxLength = 0x4b;
            this.TxtBusinessMS.Name = "TxtBusinessMS";
            this.TxtBusinessMS.ReadOnly = false;
            this.TxtBusinessMS.Size = new Size(0x126, 0x15);
            this.TxtBusinessMS.TabIndex = 4;
            this.TxtBusinessMS.TextType = enTextType.typText;
            this.TxtBusinessMS.TextValue = "";
            this.TxtSaidBusiness.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSaidBusiness.LimitMax = 99999999999999.0;
            this.TxtSaidBusiness.LimitMin = -99999999999999.0;
            this.TxtSaidBusiness.Location = new Point(0x1cb, 0x2d);
            this.TxtSaidBusiness.MaxLength = 10;
            this.TxtSaidBusiness.Name = "TxtSaidBusiness";
            this.TxtSaidBusiness.ReadOnly = false;
            this.TxtSaidBusiness.Size = new Size(0x126, 0x18);
            this.TxtSaidBusiness.TabIndex = 0;
            this.TxtSaidBusiness.TextType = enTextType.typDate;
            this.TxtSaidBusiness.TextValue = "";
            this.helpProvider1.HelpNamespace = @"Help\eMVAT.chm";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x324, 0x242);
            base.Controls.Add(this.groupBox1);
            this.helpProvider1.SetHelpKeyword(this, "Cancellation.htm");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            base.Name = "FrmCancellation";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Reason for the Cancellation of registration Under Maharashtra Value Added Tax Act";
            base.Load += new EventHandler(this.FrmCancellation_Load);
            base.Resize += new EventHandler(this.FrmCancellation_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// CheckedChanged fires on the option losing its check as well as on the one gaining it.
        /// When the choice switches, two handlers run; the newly checked option's handler runs last
        /// and decides the final enable state. Each one clears all fields.
        /// </summary>
        private void OptBusDisconnituued_CheckedChanged(object sender, EventArgs e)
        {
            this.TxtSaidBusiness.Enabled = true;
            this.TxtBusinessMS.Enabled = false;
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtAddress.Enabled = false;
            this.TxtDistrict.Enabled = false;
            this.CmbSalePFYear.Enabled = false;
            this.TxtOtherReason.Enabled = false;
            this.CmbState.Enabled = false;
            this.CmdDetail.Enabled = false;
            // Because clearing happens on every switch, moving to another reason and back empties
            // the values shown. The saved row changes only when SaveRecord runs.
            this.ClearRecord();
        }

        /// <summary>
        /// Only this reason uses the state combo. It is refilled after ClearRecord so the list is
        /// present whenever the option is chosen.
        /// </summary>
        private void OptChangeOwnership_CheckedChanged(object sender, EventArgs e)
        {
            this.TxtSaidBusiness.Enabled = false;
            this.TxtBusinessMS.Enabled = false;
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtNameOfBusiness.Enabled = true;
            this.TxtAddress.Enabled = true;
            this.TxtDistrict.Enabled = true;
            this.CmbSalePFYear.Enabled = false;
            this.TxtOtherReason.Enabled = false;
            this.CmbState.Enabled = true;
            this.CmdDetail.Enabled = false;
            this.ClearRecord();
            clsCommon.fillCombo(this.CmbState, "vDemoName");
        }

        private void OptOtherReason_CheckedChanged(object sender, EventArgs e)
        {
            this.TxtSaidBusiness.Enabled = false;
            this.TxtBusinessMS.Enabled = false;
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtAddress.Enabled = false;
            this.TxtDistrict.Enabled = false;
            this.CmbState.Enabled = false;
            this.CmbSalePFYear.Enabled = false;
            // Code 4 leaves only the free-text reason box editable.
            this.TxtOtherReason.Enabled = true;
            this.CmbState.Enabled = false;
            this.CmdDetail.Enabled = false;
            this.ClearRecord();
        }

        private void OptSaidBusinessTrans_CheckedChanged(object sender, EventArgs e)
        {
            this.TxtSaidBusiness.Enabled = false;
            // Code 1 uses two fields, the transferee in TxtBusinessMS and the text for the section
            // 44 effect in TxtAccordanceEffect, matching the labels beside them.
            this.TxtBusinessMS.Enabled = true;
            this.TxtAccordanceEffect.Enabled = true;
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtAddress.Enabled = false;
            this.TxtDistrict.Enabled = false;
            this.CmbSalePFYear.Enabled = false;
            this.TxtOtherReason.Enabled = false;
            this.CmbState.Enabled = false;
            this.CmdDetail.Enabled = false;
            this.ClearRecord();
        }

        /// <summary>
        /// Turnover below the threshold is the only reason that enables the year and the Detail
        /// button, matching the detail rows kept by SaveRecord.
        /// </summary>
        private void OptTurnoverSale_CheckedChanged(object sender, EventArgs e)
        {
            this.TxtSaidBusiness.Enabled = false;
            this.TxtBusinessMS.Enabled = false;
            this.TxtAccordanceEffect.Enabled = false;
            this.TxtNameOfBusiness.Enabled = false;
            this.TxtAddress.Enabled = false;
            this.TxtDistrict.Enabled = false;
            // ClearRecord below resets the year. After switching to this reason a year must be
            // chosen again before saving, or an empty cSalePFYear is stored.
            this.CmbSalePFYear.Enabled = true;
            this.TxtOtherReason.Enabled = false;
            this.CmbState.Enabled = false;
            this.CmdDetail.Enabled = true;
            this.ClearRecord();
        }

        private static string SqlText(object value)
        {
            // Single quotes are doubled so the text can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. A null value, such as SelectedItem with nothing chosen, becomes an
            // empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// This saves the chosen reason and all detail fields, then removes turnover detail rows
        /// when the reason is not turnover.
        /// </summary>
        private void SaveRecord()
        {
            DataSet dataSet = new DataSet();
            DataSet ds = new DataSet();
            // nNewId and nSelectAct are doubles that go straight into the SQL text. A whole-valued
            // double prints with no decimal point, so code 3.0 is written as 3.
            double nNewId = 0.0;
            double nSelectAct = 0.0;
            string sSql = "";
            // These reason codes 0 to 4 are the values Fillrecord compares nSelectAct against.
            // Both places must change together. If no option is checked, the code stays 0, the
            // same as business discontinued.
            if (this.OptBusDisconnituued.Checked)
            {
                nSelectAct = 0.0;
            }
            else if (this.OptSaidBusinessTrans.Checked)
            {
                nSelectAct = 1.0;
            }
            else if (this.OptChangeOwnership.Checked)
            {
                nSelectAct = 2.0;
            }
            else if (this.OptTurnoverSale.Checked)
            {
                nSelectAct = 3.0;
            }
            else if (this.OptOtherReason.Checked)
            {
                nSelectAct = 4.0;
            }
            // vCodeNo is concatenated without quotes, so nCodeNo is compared as a number. This
            // read only decides between insert and update.
            dataSet.Merge(this.obcon.setDataSet("Select * from tblCancellation Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblCancellation"));
            // One row is kept per nCodeNo. The first save inserts it and every later save updates
            // it in place.
            if (dataSet.Tables["tblCancellation"].Rows.Count == 0)
            {
                // The new nID is 1 when the query finds no nID for this code, otherwise the
                // highest plus one. For example, a maximum of 3 gives 4.
                ds.Merge(this.obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblCancellation Where nCodeNo=" + clsCommon.vCodeNo, "tblCancellation"));
                if (ds.Tables["tblCancellation"].Rows.Count > 0)
                {
                    // nNewId stays 0 if the query returns no row.
                    nNewId = Convert.ToDouble(ds.Tables["tblCancellation"].Rows[0]["MaxId"]);
                }
                // All detail columns are written whatever the reason. The fields that belong to
                // other reasons were cleared by ClearRecord when the option changed, so they are
                // stored empty.
                sSql = "INSERT INTO tblCancellation (nCodeNo,nId,nSelectAct,cDEffectFrom,cTTo,cTEffectFrom,cBName,cBAddress,cBDistrict,cSalePFYear,cOReason,cBState) VALUES (" + clsCommon.vCodeNo + "," + nNewId + ", " + nSelectAct + " ,'" + SqlText(this.TxtSaidBusiness.Text) + "','" + SqlText(this.TxtBusinessMS.Text) + "', '" + SqlText(this.TxtAccordanceEffect.Text) + "' ,'" + SqlText(this.TxtNameOfBusiness.Text) + "','" + SqlText(this.TxtAddress.Text) + "','" + SqlText(this.TxtDistrict.Text) + "','" + SqlText(this.CmbSalePFYear.SelectedItem) + "','" + SqlText(this.TxtOtherReason.Text) + "','" + SqlText(this.CmbState.SelectedItem) + "')";
            }
            else
            {
                // nID is left unchanged on update. Only the reason and its detail fields are
                // rewritten.
                sSql = "Update tblCancellation Set nSelectAct='" + nSelectAct + "',cDEffectFrom='" + SqlText(this.TxtSaidBusiness.Text) + "',cTTo='" + SqlText(this.TxtBusinessMS.Text) + "',cTEffectFrom='" + SqlText(this.TxtAccordanceEffect.Text) + "', cBName='" + SqlText(this.TxtNameOfBusiness.Text) + "',cBAddress='" + SqlText(this.TxtAddress.Text) + "',cBDistrict='" + SqlText(this.TxtDistrict.Text) + "',cSalePFYear='" + SqlText(this.CmbSalePFYear.SelectedItem) + "',cOReason ='" + SqlText(this.TxtOtherReason.Text) + "',cBState ='" + SqlText(this.CmbState.SelectedItem) + "' where ncodeno = " + clsCommon.vCodeNo;
            }
            // One statement runs here: the INSERT for a first save or the UPDATE keyed on ncodeno.
            this.obcon.exeSQLQuery(sSql);
            // Detail rows are deleted for every reason except turnover below the threshold,
            // because only that reason (code 3) keeps the Detail button enabled. Switching a saved
            // record to any other reason drops its turnover details on the next save.
            if (this.OptBusDisconnituued.Checked || this.OptSaidBusinessTrans.Checked || this.OptChangeOwnership.Checked || this.OptOtherReason.Checked)
            {
                // Every detail row for the code number is removed, whatever its year.
                sSql = "Delete *  from tblCancellationDtl Where nCodeNo=" + clsCommon.vCodeNo;
                this.obcon.exeSQLQuery(sSql);
            }
            // The message appears only for a direct Save; the Detail button sets FrmOpen first.
            if (!clsCommon.FrmOpen)
            {
                MessageBox.Show(" Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void EnableCont()
        {
        }

        /// <summary>
        /// Setting SelectedIndex to -1 leaves both combos with no selection, so SaveRecord stores
        /// an empty string for them.
        /// </summary>
        private void ClearRecord()
        {
            // Only values are reset here. The checked option and the Enabled states are left to
            // the caller, which is why each option handler sets them itself.
            this.TxtSaidBusiness.Text = "";
            this.TxtBusinessMS.Text = "";
            this.TxtAccordanceEffect.Text = "";
            this.TxtNameOfBusiness.Text = "";
            this.TxtAddress.Text = "";
            this.TxtDistrict.Text = "";
            this.CmbSalePFYear.SelectedIndex = -1;
            this.TxtOtherReason.Text = "";
            this.CmbState.SelectedIndex = -1;
        }

        /// <summary>
        /// This loads the saved reason for the current code number, checks the matching option,
        /// fills only that reason's fields and sets which controls are editable.
        /// </summary>
        private void Fillrecord()
        {
            DataSet dataSet = new DataSet();
            // Only Rows[0] is read, since SaveRecord keeps one row per nCodeNo.
            dataSet.Merge(this.obcon.setDataSet("Select * from tblCancellation where nCodeno =" + clsCommon.vCodeNo, "tblCancellation"));
            // With no saved row nothing here changes, so the form keeps the discontinued default
            // set by the designer and the load handler. A stored code outside 0 to 4 matches no
            // branch and leaves the same defaults.
            if (dataSet.Tables["tblCancellation"].Rows.Count > 0)
            {
                // Checked is set before the text fields are filled. Setting it raises
                // CheckedChanged, whose handler calls ClearRecord, so filling the text first would
                // wipe it.
                if (dataSet.Tables["tblCancellation"].Rows[0]["nSelectAct"].ToString() == "0")
                {
                    // Discontinued is already checked on load, so this assignment normally raises
                    // no CheckedChanged. The date field is still empty from the load handler's
                    // ClearRecord when the stored value is copied in.
                    this.OptBusDisconnituued.Checked = true;
                    this.TxtSaidBusiness.Text = dataSet.Tables["tblCancellation"].Rows[0]["cDEffectFrom"].ToString();
                    this.TxtSaidBusiness.Enabled = true;
                    this.TxtBusinessMS.Enabled = false;
                    this.TxtAccordanceEffect.Enabled = false;
                    this.TxtNameOfBusiness.Enabled = false;
                    this.TxtAddress.Enabled = false;
                    this.TxtDistrict.Enabled = false;
                    this.CmbSalePFYear.Enabled = false;
                    this.TxtOtherReason.Enabled = false;
                    this.CmbState.Enabled = false;
                }
                else if (dataSet.Tables["tblCancellation"].Rows[0]["nSelectAct"].ToString() == "1")
                {
                    this.OptSaidBusinessTrans.Checked = true;
                    // Code 1 copies back only cTTo and cTEffectFrom. The other columns of the row
                    // are not shown.
                    this.TxtBusinessMS.Text = dataSet.Tables["tblCancellation"].Rows[0]["cTTo"].ToString();
                    this.TxtAccordanceEffect.Text = dataSet.Tables["tblCancellation"].Rows[0]["cTEffectFrom"].ToString();
                    this.TxtSaidBusiness.Enabled = false;
                    this.TxtBusinessMS.Enabled = true;
                    this.TxtAccordanceEffect.Enabled = true;
                    this.TxtNameOfBusiness.Enabled = false;
                    this.TxtAddress.Enabled = false;
                    this.TxtDistrict.Enabled = false;
                    this.CmbSalePFYear.Enabled = false;
                    this.TxtOtherReason.Enabled = false;
                    this.CmbState.Enabled = false;
                }
                else if (dataSet.Tables["tblCancellation"].Rows[0]["nSelectAct"].ToString() == "2")
                {
                    // Checking this option runs its handler, which clears and refills CmbState, so
                    // the state chosen below is looked up in a fresh list.
                    this.OptChangeOwnership.Checked = true;
                    this.TxtNameOfBusiness.Text = dataSet.Tables["tblCancellation"].Rows[0]["cBName"].ToString();
                    this.TxtAddress.Text = dataSet.Tables["tblCancellation"].Rows[0]["cBAddress"].ToString();
                    this.TxtDistrict.Text = dataSet.Tables["tblCancellation"].Rows[0]["cBDistrict"].ToString();
                    // This selects a state only if the stored text matches an item that fillCombo
                    // already put in CmbState. Otherwise nothing is selected.
                    this.CmbState.SelectedItem = dataSet.Tables["tblCancellation"].Rows[0]["cBState"].ToString();
                    this.TxtSaidBusiness.Enabled = false;
                    this.TxtBusinessMS.Enabled = false;
                    this.TxtAccordanceEffect.Enabled = false;
                    this.TxtNameOfBusiness.Enabled = true;
                    this.TxtAddress.Enabled = true;
                    this.TxtDistrict.Enabled = true;
                    this.CmbSalePFYear.Enabled = false;
                    this.TxtOtherReason.Enabled = false;
                    this.CmbState.Enabled = true;
                }
                else if (dataSet.Tables["tblCancellation"].Rows[0]["nSelectAct"].ToString() == "3")
                {
                    // The turnover handler raised by this assignment has already enabled the year
                    // and the Detail button. The lines below set the same state again.
                    this.OptTurnoverSale.Checked = true;
                    // The stored year must match one of the year strings added in the load
                    // handler, or no year is selected.
                    this.CmbSalePFYear.SelectedItem = dataSet.Tables["tblCancellation"].Rows[0]["cSalePFYear"].ToString();
                    this.TxtSaidBusiness.Enabled = false;
                    this.TxtBusinessMS.Enabled = false;
                    this.TxtAccordanceEffect.Enabled = false;
                    this.TxtNameOfBusiness.Enabled = false;
                    this.TxtAddress.Enabled = false;
                    this.TxtDistrict.Enabled = false;
                    this.CmbSalePFYear.Enabled = true;
                    this.TxtOtherReason.Enabled = false;
                    this.CmbState.Enabled = false;
                    this.CmdDetail.Enabled = true;
                }
                else if (dataSet.Tables["tblCancellation"].Rows[0]["nSelectAct"].ToString() == "4")
                {
                    this.OptOtherReason.Checked = true;
                    // Code 4 copies back only cOReason. Any other columns in the row are ignored.
                    this.TxtOtherReason.Text = dataSet.Tables["tblCancellation"].Rows[0]["cOReason"].ToString();
                    this.TxtSaidBusiness.Enabled = false;
                    this.TxtBusinessMS.Enabled = false;
                    this.TxtAccordanceEffect.Enabled = false;
                    this.TxtNameOfBusiness.Enabled = false;
                    this.TxtAddress.Enabled = false;
                    this.TxtDistrict.Enabled = false;
                    this.CmbState.Enabled = false;
                    this.CmbSalePFYear.Enabled = false;
                    this.TxtOtherReason.Enabled = true;
                    this.CmbState.Enabled = false;
                }
            }
        }
    }
}
