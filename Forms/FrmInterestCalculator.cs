/*
 * Computes interest on a late tax payment in a small Windows Forms dialog, and can also show a
 * saved payment record. The caller sets the static record id and type. Load fills the liability
 * list through a FrmTaxPaymentdetails helper and, for a non-zero id, loads the record with
 * GetData. In entry mode the steps run in order: choosing a liability fills the periods, leaving
 * the period box fills the due date, leaving the payment date fills the delay, and Calculate turns
 * amount, rate and delay into interest and total. Closing resets the statics.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic.Devices;
using System.Data.Sql;
using System.Drawing.Drawing2D;
using System.Windows.Forms.PropertyGridInternal;
using System.Xml.Serialization;
namespace ValraNex.Forms
{
    public class FrmInterestCalculator : System.Windows.Forms.Form
    {
		#region Declaration
		private System.Windows.Forms.GroupBox GrpIC;
		private System.Windows.Forms.Button CmdCalInterest;
		private System.Windows.Forms.Button CmdClear;
		private System.Windows.Forms.TableLayoutPanel TblIC;
		private System.Windows.Forms.ComboBox CmbTaxLiability;
		private System.Windows.Forms.ComboBox CmbSltPeriod;
		private KDKText TxtdueDate;
		private KDKText TxtPayDate;
		private KDKText TxtDelayInDays;
		private KDKText TxtVatPayable;
		private KDKText TxtInterestRate;
		private KDKText TxtInterestPayable;
		private KDKText TxtTotPayable;
		private System.Windows.Forms.Label lblTaxLb;
		private System.Windows.Forms.Label lblSelectPreiod;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Helper form created with this one; here only its FillTaxLiablity, FillPeriod and
		/// GetDueDate methods are used, to fill the two lists and the due date.
		/// </summary>
		FrmTaxPaymentdetails FRMTPD = new FrmTaxPaymentdetails();
        clsCommon ClsCO = new clsCommon();
        /// <summary>
        /// Connection used only by GetData to run its select and return a DataTable.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();

		/// <summary>
		/// Shared by every instance and set from outside before the form is shown. Load reads it,
		/// and FormClosing puts it back to 0.
		/// </summary>
		public static int vRecIDI;
		/// <summary>
		/// "CST" changes the amount label on Load. GetData also matches this value against the
		/// cNature column.
		/// </summary>
		public static  string vType;
        #endregion  
		
	


        #region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

        public FrmInterestCalculator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInterestCalculator));
            this.GrpIC = new System.Windows.Forms.GroupBox();
            this.TblIC = new System.Windows.Forms.TableLayoutPanel();
            this.CmbTaxLiability = new System.Windows.Forms.ComboBox();
            this.CmbSltPeriod = new System.Windows.Forms.ComboBox();
            this.TxtdueDate = new KDKText();
            this.TxtPayDate = new KDKText();
            this.TxtDelayInDays = new KDKText();
            this.TxtVatPayable = new KDKText();
            this.TxtInterestRate = new KDKText();
            this.TxtInterestPayable = new KDKText();
            this.TxtTotPayable = new KDKText();
            this.lblTaxLb = new System.Windows.Forms.Label();
            this.lblSelectPreiod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CmdCalInterest = new System.Windows.Forms.Button();
            this.CmdClear = new System.Windows.Forms.Button();
            this.GrpIC.SuspendLayout();
            this.TblIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpIC
            // 
            this.GrpIC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpIC.Controls.Add(this.TblIC);
            this.GrpIC.Controls.Add(this.CmdCalInterest);
            this.GrpIC.Controls.Add(this.CmdClear);
            this.GrpIC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpIC.Location = new System.Drawing.Point(12, 7);
            this.GrpIC.Name = "GrpIC";
            this.GrpIC.Size = new System.Drawing.Size(288, 312);
            this.GrpIC.TabIndex = 0;
            this.GrpIC.TabStop = false;
            this.GrpIC.Text = "Interest Calculator";
            // 
            // TblIC
            // 
            this.TblIC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TblIC.ColumnCount = 2;
            this.TblIC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.27273F));
            this.TblIC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.72727F));
            this.TblIC.Controls.Add(this.CmbTaxLiability, 1, 0);
            this.TblIC.Controls.Add(this.CmbSltPeriod, 1, 1);
            this.TblIC.Controls.Add(this.TxtdueDate, 1, 2);
            this.TblIC.Controls.Add(this.TxtPayDate, 1, 3);
            this.TblIC.Controls.Add(this.TxtDelayInDays, 1, 4);
            this.TblIC.Controls.Add(this.TxtVatPayable, 1, 5);
            this.TblIC.Controls.Add(this.TxtInterestRate, 1, 6);
            this.TblIC.Controls.Add(this.TxtInterestPayable, 1, 7);
            this.TblIC.Controls.Add(this.TxtTotPayable, 1, 8);
            this.TblIC.Controls.Add(this.lblTaxLb, 0, 0);
            this.TblIC.Controls.Add(this.lblSelectPreiod, 0, 1);
            this.TblIC.Controls.Add(this.label3, 0, 2);
            this.TblIC.Controls.Add(this.label4, 0, 3);
            this.TblIC.Controls.Add(this.label5, 0, 4);
            this.TblIC.Controls.Add(this.label6, 0, 5);
            this.TblIC.Controls.Add(this.label7, 0, 6);
            this.TblIC.Controls.Add(this.label8, 0, 7);
            this.TblIC.Controls.Add(this.label9, 0, 8);
            this.TblIC.Location = new System.Drawing.Point(7, 20);
            this.TblIC.Name = "TblIC";
            this.TblIC.RowCount = 9;
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TblIC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TblIC.Size = new System.Drawing.Size(275, 257);
            this.TblIC.TabIndex = 2;
            // 
            // CmbTaxLiability
            // 
            this.CmbTaxLiability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbTaxLiability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTaxLiability.FormattingEnabled = true;
            this.CmbTaxLiability.Location = new System.Drawing.Point(111, 3);
            this.CmbTaxLiability.Name = "CmbTaxLiability";
            this.CmbTaxLiability.Size = new System.Drawing.Size(161, 21);
            this.CmbTaxLiability.TabIndex = 0;
            this.CmbTaxLiability.SelectedIndexChanged += new System.EventHandler(this.CmbTaxLiability_SelectedIndexChanged);
            // 
            // CmbSltPeriod
            // 
            this.CmbSltPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSltPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSltPeriod.FormattingEnabled = true;
            this.CmbSltPeriod.Location = new System.Drawing.Point(111, 30);
            this.CmbSltPeriod.Name = "CmbSltPeriod";
            this.CmbSltPeriod.Size = new System.Drawing.Size(161, 21);
            this.CmbSltPeriod.TabIndex = 1;
            this.CmbSltPeriod.SelectedIndexChanged += new System.EventHandler(this.CmbSltPeriod_SelectedIndexChanged);
            this.CmbSltPeriod.Leave += new System.EventHandler(this.CmbSltPeriod_Leave);
            // 
            // TxtdueDate
            // 
            this.TxtdueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtdueDate.LimitMax = 99999999999999D;
            this.TxtdueDate.LimitMin = -99999999999999D;
            this.TxtdueDate.Location = new System.Drawing.Point(111, 58);
            this.TxtdueDate.MaxLength = 10;
            this.TxtdueDate.Name = "TxtdueDate";
            this.TxtdueDate.ReadOnly = false;
            this.TxtdueDate.Size = new System.Drawing.Size(161, 20);
            this.TxtdueDate.TabIndex = 2;
            this.TxtdueDate.TextType = enTextType.typDate;
            this.TxtdueDate.TextValue = "";
            // 
            // TxtPayDate
            // 
            this.TxtPayDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPayDate.LimitMax = 99999999999999D;
            this.TxtPayDate.LimitMin = -99999999999999D;
            this.TxtPayDate.Location = new System.Drawing.Point(111, 89);
            this.TxtPayDate.MaxLength = 10;
            this.TxtPayDate.Name = "TxtPayDate";
            this.TxtPayDate.ReadOnly = false;
            this.TxtPayDate.Size = new System.Drawing.Size(161, 20);
            this.TxtPayDate.TabIndex = 3;
            this.TxtPayDate.TextType = enTextType.typDate;
            this.TxtPayDate.TextValue = "";
            this.TxtPayDate.Leave += new System.EventHandler(this.TxtPayDate_Leave);
            // 
            // TxtDelayInDays
            // 
            this.TxtDelayInDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDelayInDays.Enabled = false;
            this.TxtDelayInDays.LimitMax = 99999999999999D;
            this.TxtDelayInDays.LimitMin = -99999999999999D;
            this.TxtDelayInDays.Location = new System.Drawing.Point(111, 121);
            this.TxtDelayInDays.MaxLength = 15;
            this.TxtDelayInDays.Name = "TxtDelayInDays";
            this.TxtDelayInDays.ReadOnly = false;
            this.TxtDelayInDays.Size = new System.Drawing.Size(161, 20);
            this.TxtDelayInDays.TabIndex = 4;
            this.TxtDelayInDays.TextType = enTextType.typSingedInt;
            this.TxtDelayInDays.TextValue = "0";
            // 
            // TxtVatPayable
            // 
            this.TxtVatPayable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtVatPayable.LimitMax = 99999999999999D;
            this.TxtVatPayable.LimitMin = -99999999999999D;
            this.TxtVatPayable.Location = new System.Drawing.Point(111, 149);
            this.TxtVatPayable.MaxLength = 15;
            this.TxtVatPayable.Name = "TxtVatPayable";
            this.TxtVatPayable.ReadOnly = false;
            this.TxtVatPayable.Size = new System.Drawing.Size(161, 20);
            this.TxtVatPayable.TabIndex = 5;
            this.TxtVatPayable.TextType = enTextType.typUnsingedReal;
            this.TxtVatPayable.TextValue = "0.00";
            // 
            // TxtInterestRate
            // 
            this.TxtInterestRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInterestRate.LimitMax = 99999999999999D;
            this.TxtInterestRate.LimitMin = -99999999999999D;
            this.TxtInterestRate.Location = new System.Drawing.Point(111, 176);
            this.TxtInterestRate.MaxLength = 15;
            this.TxtInterestRate.Name = "TxtInterestRate";
            this.TxtInterestRate.ReadOnly = false;
            this.TxtInterestRate.Size = new System.Drawing.Size(161, 20);
            this.TxtInterestRate.TabIndex = 6;
            this.TxtInterestRate.TextType = enTextType.typUnsingedReal;
            this.TxtInterestRate.TextValue = "0.00";
            this.TxtInterestRate.Leave += new System.EventHandler(this.TxtInterestRate_Leave);
            // 
            // TxtInterestPayable
            // 
            this.TxtInterestPayable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInterestPayable.Enabled = false;
            this.TxtInterestPayable.LimitMax = 99999999999999D;
            this.TxtInterestPayable.LimitMin = -99999999999999D;
            this.TxtInterestPayable.Location = new System.Drawing.Point(111, 204);
            this.TxtInterestPayable.MaxLength = 15;
            this.TxtInterestPayable.Name = "TxtInterestPayable";
            this.TxtInterestPayable.ReadOnly = false;
            this.TxtInterestPayable.Size = new System.Drawing.Size(161, 20);
            this.TxtInterestPayable.TabIndex = 7;
            this.TxtInterestPayable.TextType = enTextType.typUnsingedReal;
            this.TxtInterestPayable.TextValue = "0.00";
            // 
            // TxtTotPayable
            // 
            this.TxtTotPayable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTotPayable.Enabled = false;
            this.TxtTotPayable.LimitMax = 99999999999999D;
            this.TxtTotPayable.LimitMin = -99999999999999D;
            this.TxtTotPayable.Location = new System.Drawing.Point(111, 232);
            this.TxtTotPayable.MaxLength = 15;
            this.TxtTotPayable.Name = "TxtTotPayable";
            this.TxtTotPayable.ReadOnly = false;
            this.TxtTotPayable.Size = new System.Drawing.Size(161, 20);
            this.TxtTotPayable.TabIndex = 8;
            this.TxtTotPayable.TextType = enTextType.typUnsingedReal;
            this.TxtTotPayable.TextValue = "0.00";
            // 
            // lblTaxLb
            // 
            this.lblTaxLb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaxLb.AutoSize = true;
            this.lblTaxLb.Location = new System.Drawing.Point(3, 7);
            this.lblTaxLb.Name = "lblTaxLb";
            this.lblTaxLb.Size = new System.Drawing.Size(75, 13);
            this.lblTaxLb.TabIndex = 9;
            this.lblTaxLb.Text = "Tax Liability";
            // 
            // lblSelectPreiod
            // 
            this.lblSelectPreiod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectPreiod.AutoSize = true;
            this.lblSelectPreiod.Location = new System.Drawing.Point(3, 34);
            this.lblSelectPreiod.Name = "lblSelectPreiod";
            this.lblSelectPreiod.Size = new System.Drawing.Size(82, 13);
            this.lblSelectPreiod.TabIndex = 10;
            this.lblSelectPreiod.Text = "Select Period";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Due Date";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Payment Date";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Delay in Days";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "VAT Payable";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Interest Rate";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 207);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Interest Payable";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 236);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Total payable";
            // 
            // CmdCalInterest
            // 
            this.CmdCalInterest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCalInterest.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCalInterest.Location = new System.Drawing.Point(147, 283);
            this.CmdCalInterest.Name = "CmdCalInterest";
            this.CmdCalInterest.Size = new System.Drawing.Size(135, 23);
            this.CmdCalInterest.TabIndex = 1;
            this.CmdCalInterest.Text = "Calculate Interest";
            this.CmdCalInterest.UseVisualStyleBackColor = true;
            this.CmdCalInterest.Click += new System.EventHandler(this.CmdCalInterest_Click);
            // 
            // CmdClear
            // 
            this.CmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdClear.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClear.Location = new System.Drawing.Point(7, 283);
            this.CmdClear.Name = "CmdClear";
            this.CmdClear.Size = new System.Drawing.Size(60, 23);
            this.CmdClear.TabIndex = 0;
            this.CmdClear.Text = "Clear";
            this.CmdClear.UseVisualStyleBackColor = true;
            this.CmdClear.Click += new System.EventHandler(this.CmdClear_Click);
            // 
            // FrmInterestCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(312, 331);
            this.Controls.Add(this.GrpIC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInterestCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interest Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInterestCalculator_FormClosing);
            this.Load += new System.EventHandler(this.FrmInterestCalculator_Load);
            this.GrpIC.ResumeLayout(false);
            this.TblIC.ResumeLayout(false);
            this.TblIC.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// The liability list is filled before GetData runs, so the liability text GetData sets can
        /// match an item in the drop-down list.
        /// </summary>
        private void FrmInterestCalculator_Load(object sender, System.EventArgs e)
        {
            TxtInterestRate.Text = "1.25";
            FRMTPD.FillTaxLiablity(CmbTaxLiability);
            if (vType == "CST")
            {
                label6.Text = "CST Payable";
            }
            // The static record id and type are set by the caller before the form opens. A
            // non-zero id switches the form to showing that saved record.
            if (vRecIDI != 0)
            {
                GetData(vRecIDI, vType);
            }
        }

        private void CmbTaxLiability_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ClearFields sets the index to -1, which also raises this event; the guard stops the
            // period list being refilled then.
            if (CmbTaxLiability.SelectedIndex >= 0)
            {
                // The period list is rebuilt from the chosen liability text each time the
                // liability changes.
                FRMTPD.FillPeriod(CmbTaxLiability.Text.ToString(), CmbSltPeriod);
                // Selecting index 0 assumes the period list is not empty after filling.
                CmbSltPeriod.SelectedIndex = 0;
            }
        }

        private void CmdCalInterest_Click(object sender, System.EventArgs e)
        {
            double tot = Convert.ToDouble(TxtVatPayable.Text);
            // The rate is typed as a percentage, so 1.25 becomes 0.0125 here.
            double rt = (Convert.ToDouble(TxtInterestRate.Text) / 100);
            // The monthly rate is spread over a flat 30-day month, so interest = amount × rate/100
            // / 30 × days. Example: 10000 at 1.25 for 45 days gives 10000 × 0.0125 / 30 × 45 =
            // 187.5.
            double SinglIntT = (tot * rt) / 30;
            // The delay box is disabled, so this value comes only from TxtPayDate_Leave or
            // GetData. If the dates change without leaving the payment box, Calculate uses the old
            // delay.
            double dly = Convert.ToDouble(TxtDelayInDays.Text);
            double IntT = SinglIntT * dly;
            // Math.Round uses banker's rounding, so 187.5 shows as 188 but 186.5 shows as 186. The
            // total is rounded from the unrounded interest, not from the shown figure.
            TxtInterestPayable.Text = Convert.ToString(Math.Round(IntT));
            TxtTotPayable.Text = Convert.ToString(Math.Round(tot + IntT));
        }

        private void TxtPayDate_Leave(object sender, System.EventArgs e)
        {
            // Delay is recomputed only when both dates are filled.
            if (TxtdueDate.Text != "" && TxtPayDate.Text != "")
            {
                // Convert.ToDateTime parses with the current culture, so the date text must match
                // that culture's format.
                int delayDays = GetDayeBetweenDays(Convert.ToDateTime(TxtdueDate.Text), Convert.ToDateTime(TxtPayDate.Text));
                TxtDelayInDays.Text = Convert.ToString(delayDays);
            }
        }
        /// <summary>
        /// The first argument is the due date and the second the payment date. The result is whole
        /// days from due to payment, with any part day dropped, and payment on or before the due
        /// date counts as 0.
        /// </summary>
        private int GetDayeBetweenDays(DateTime dueDate, DateTime payDate)
        {
            int delayDays;

            TimeSpan Ts = payDate.Subtract(dueDate);
            delayDays = Ts.Days;
            if (delayDays < 0)
            {
                delayDays = 0;
                return delayDays = 0;
            }
            else
                return delayDays;
        }
        private void CmbSltPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void CmbSltPeriod_Leave(object sender, System.EventArgs e)
        {
            // With nothing selected the due date is left as it is.
            if (CmbSltPeriod.SelectedIndex >= 0)
            {
                // The due date is filled only when focus leaves the period box, not when the
                // selection changes, so changing the period without tabbing out keeps the old due
                // date.
                TxtdueDate.Text = FRMTPD.GetDueDate(CmbSltPeriod);
            }
        }

        /// <summary>
        /// Selection is reset but the period list keeps its items until another liability is
        /// chosen. Only the rate gets a value back.
        /// </summary>
        private void ClearFields()
        {
            CmbTaxLiability.SelectedIndex = -1;
            CmbSltPeriod.SelectedIndex = -1;
            TxtDelayInDays.Text = "";
            TxtdueDate.Text = "";
            TxtPayDate.Text = "";
            TxtVatPayable.Text = "";
            // The rate goes back to the default rather than to blank, so Calculate keeps a rate to
            // work with.
            TxtInterestRate.Text = "1.25";
            TxtTotPayable.Text = "";
            TxtInterestPayable.Text = "";
        }
        private void CmdClear_Click(object sender, System.EventArgs e)
        {
            ClearFields();
        }

        private void GetData(int vRecID,string vType)
        {

            DataTable DT = new DataTable();

            // The row is matched on the code, year, period and return values held in clsCommon
            // statics, plus the nature and record id. The nature is quoted with any single quote
            // doubled; the numbers are joined in as they are.
            DT = Con.Execute("SELECT * from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = "+clsCommon.nReturnId+" and cNature = '" + (vType ?? "").Replace("'", "''") + "' and nId="+vRecID+"", "tblVATTaxChallanDtl");

            // If no row matches, nothing is filled or locked, and the form stays in entry mode.
            if (DT.Rows.Count > 0)
            {
                // Setting Text on a drop-down-list combo selects the matching item. That raises
                // the liability handler, which refills the periods before the next line picks one
                // by its text.
                CmbTaxLiability.Text = DT.Rows[0]["cTaxLiability"].ToString();
                // If the stored period is not in the refilled list, the box keeps index 0 from the
                // liability handler.
                CmbSltPeriod.Text = DT.Rows[0]["nPayPeriod"].ToString();
                TxtdueDate.Text = DT.Rows[0]["cDueDate"].ToString();
                TxtPayDate.Text = DT.Rows[0]["cDateofPayment"].ToString();

                // The delay is worked out again from the stored dates rather than read from the
                // record, and both date columns must parse, or this throws.
                int delayDays = GetDayeBetweenDays(Convert.ToDateTime(TxtdueDate.Text), Convert.ToDateTime(TxtPayDate.Text));
                TxtDelayInDays.Text = Convert.ToString(delayDays);

                // The stored deposited amount fills the amount box, and the total below uses it
                // too.
                TxtVatPayable.Text = DT.Rows[0]["nAmtDeposited"].ToString();

                // A saved record always shows the default rate, whatever rate was used when it was
                // stored, and the rate box is locked.
                TxtInterestRate.Text = "1.25";
                TxtInterestRate.Enabled = false;

                // Interest is shown as stored, not recomputed from amount, rate and delay.
                TxtInterestPayable.Text = DT.Rows[0]["nIntAmount"].ToString();

                // The total here is the plain sum of the stored interest and amount, without the
                // rounding the Calculate button applies.
                TxtTotPayable.Text = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nIntAmount"].ToString()) + Convert.ToDouble(DT.Rows[0]["nAmtDeposited"].ToString()));
                
                // Locking these inputs makes the loaded record read-only, since Calculate and
                // Clear are disabled too.
                CmbTaxLiability.Enabled =false;
                CmbSltPeriod.Enabled =false;
                CmdCalInterest.Enabled=false;
                CmdClear.Enabled = false;
                TxtVatPayable.Enabled =false;
                TxtPayDate.Enabled =false;
                TxtdueDate.Enabled = false;
            }
        }

        private void FrmInterestCalculator_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The statics are reset on close so the next instance opens empty unless the caller
            // sets them again.
            vRecIDI = 0;
            vType = "";
        }

        private void TxtInterestRate_Leave(object sender, System.EventArgs e)
        {
            // Rates above 100 are put back to the default. A blank or non-numeric rate throws
            // here.
            if (Convert.ToDouble(TxtInterestRate.Text) > 100)
            {
                // After the message the box goes back to the default rate, and the user is not
                // held in the field.
                MessageBox.Show("Rate can't be Exceed '100' ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtInterestRate.Text = "1.25";
            }
        }
    }
}
