using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValraNex;
using ADODB;
using Excel=Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        /// <summary>
        /// Runs after focus has left the box, so it never keeps focus. It corrects the text in
        /// place instead: any bad or out-of-period value becomes the period end date.
        /// </summary>
        private void kdkTextToDate_Validated(object sender, EventArgs e)
        {
            if (!kdkTextToDate.Visible) return;
            try
            {
                   
                if (kdkTextToDate.Text != "")
                {

                    DateTime datToDate = Convert.ToDateTime(kdkTextToDate.Text);
                    DateTime dateFrom = Convert.ToDateTime(clsCommon.funFromTodate("From"));
                    DateTime dateTo = Convert.ToDateTime(clsCommon.funFromTodate("To"));
                    // Reformatting comes before the range check, so an in-period entry is kept in
                    // dd/MM/yy form.
                    kdkTextToDate.Text = datToDate.Date.ToString("dd/MM/yy");

                    // Both bounds are inclusive: a date equal to the period start or end passes.
                    if (datToDate < dateFrom || datToDate > dateTo)
                    {
                        MessageBox.Show("To Date cannot match with selected period."); ;
                        kdkTextToDate.Text = clsCommon.funFromTodate("To");
                    }
                }
                else
                {
                    // An empty To date is accepted only when vTypeGrd is "AnnXJ12NonAudit"; any
                    // other grid type refills it with the period end.
                    if (vTypeGrd != "AnnXJ12NonAudit")
                    {
                        MessageBox.Show("Please fill date.");
                        kdkTextToDate.Text = clsCommon.funFromTodate("To");
                    }
                }
            }
            catch (Exception)
            {
                // Also reached if the period bounds from clsCommon fail to parse, not only the
                // typed text. Either way the box resets to the period end.
                MessageBox.Show("Please enter valid date.");
                kdkTextToDate.Text = clsCommon.funFromTodate("To");
            }
        }

        /// <summary>
        /// Same rules as the To date, but failures reset to the period start.
        /// </summary>
        private void kdkTextFromDate_Validated(object sender, EventArgs e)
        {
            if (!kdkTextFromDate.Visible) return;
            try
            {

                if (kdkTextFromDate.Text != "")
                {


                    DateTime datFromDate = Convert.ToDateTime(kdkTextFromDate.Text);
                    DateTime dateFrom = Convert.ToDateTime(clsCommon.funFromTodate("From"));
                    DateTime dateTo = Convert.ToDateTime(clsCommon.funFromTodate("To"));
                    kdkTextFromDate.Text = datFromDate.Date.ToString("dd/MM/yy");

                    if (datFromDate < dateFrom || datFromDate > dateTo)
                    {
                        MessageBox.Show("From Date cannot match with selected period.");
                        kdkTextFromDate.Text = clsCommon.funFromTodate("From");
                    }
                }
                else
                {
                    if (vTypeGrd != "AnnXJ12NonAudit")
                    {
                        MessageBox.Show("Please fill date.");
                        kdkTextFromDate.Text = clsCommon.funFromTodate("From");
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please enter valid date.");
                kdkTextFromDate.Text = clsCommon.funFromTodate("From");
            }
        }

        private void kdkTextFromDate_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the grid is held in BeginInit until every property is set, so
        /// sizing and anchoring apply once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.TVPart1 = new TreeView();
            this.CmdSave = new Button();
            this.CmdReport = new Button();
            this.CmdE801 = new Button();
            this.CmdExit = new Button();
            this.LblForm801 = new Label();
            this.GrpSetBtn = new GroupBox();
            this.CmdImpReg = new Button();
            this.CmdImpEx = new Button();
            this.CmdImport = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.lblNTH = new Label();
            this.LblTax801 = new Label();
            this.GrdForm801 = new DataGridView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.kdkTextToDate = new KDKText();
            this.kdkTextFromDate = new KDKText();
            this.txtFromNTH2 = new KDKText();
            this.txtFromNTH1 = new KDKText();
            this.TxtTurnoverSales = new KDKText();
            this.GrpSetBtn.SuspendLayout();
            ((ISupportInitialize)(this.GrdForm801)).BeginInit();
            this.SuspendLayout();
            // 
            // TVPart1
            // 
            this.TVPart1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.TVPart1.BackColor = SystemColors.Menu;
            this.TVPart1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TVPart1.ForeColor = Color.Black;
            this.TVPart1.FullRowSelect = true;
            this.TVPart1.Location = new Point(-1, 0);
            this.TVPart1.Name = "TVPart1";
            this.TVPart1.Size = new Size(121, 448);
            this.TVPart1.TabIndex = 0;
            this.TVPart1.AfterSelect += new TreeViewEventHandler(this.TVPart1_AfterSelect);
            // 
            // CmdSave
            // 
            this.CmdSave.Location = new Point(6, 12);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(63, 23);
            this.CmdSave.TabIndex = 2;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            // 
            // CmdReport
            // 
            this.CmdReport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CmdReport.Location = new Point(412, 12);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new Size(62, 24);
            this.CmdReport.TabIndex = 3;
            this.CmdReport.Text = "&Report";
            this.CmdReport.UseVisualStyleBackColor = true;
            this.CmdReport.Click += new EventHandler(this.CmdReport_Click);
            // 
            // CmdE801
            // 
            this.CmdE801.Location = new Point(143, 426);
            this.CmdE801.Name = "CmdE801";
            this.CmdE801.Size = new Size(60, 23);
            this.CmdE801.TabIndex = 4;
            this.CmdE801.Text = "&E-801";
            this.CmdE801.UseVisualStyleBackColor = true;
            this.CmdE801.Visible = false;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CmdExit.Location = new Point(476, 11);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new Size(63, 25);
            this.CmdExit.TabIndex = 5;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            // 
            // LblForm801
            // 
            this.LblForm801.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.LblForm801.BorderStyle = BorderStyle.Fixed3D;
            this.LblForm801.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LblForm801.Location = new Point(121, 2);
            this.LblForm801.Name = "LblForm801";
            this.LblForm801.Size = new Size(787, 18);
            this.LblForm801.TabIndex = 6;
            this.LblForm801.Text = " (A) List of Transaction Sales on Which VAT is Changed Separately";
            // 
            // GrpSetBtn
            // 
            this.GrpSetBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.GrpSetBtn.Controls.Add(this.CmdImpReg);
            this.GrpSetBtn.Controls.Add(this.CmdImpEx);
            this.GrpSetBtn.Controls.Add(this.CmdImport);
            this.GrpSetBtn.Controls.Add(this.CmdSave);
            this.GrpSetBtn.Controls.Add(this.CmdReport);
            this.GrpSetBtn.Controls.Add(this.CmdExit);
            this.GrpSetBtn.Location = new Point(364, 408);
            this.GrpSetBtn.Name = "GrpSetBtn";
            this.GrpSetBtn.Size = new Size(542, 40);
            this.GrpSetBtn.TabIndex = 7;
            this.GrpSetBtn.TabStop = false;
            // 
            // CmdImpReg
            // 
            this.CmdImpReg.Location = new Point(171, 12);
            this.CmdImpReg.Name = "CmdImpReg";
            this.CmdImpReg.Size = new Size(127, 23);
            this.CmdImpReg.TabIndex = 12;
            this.CmdImpReg.Text = "Import From Register";
            this.CmdImpReg.UseVisualStyleBackColor = true;
            this.CmdImpReg.Click += new EventHandler(this.CmdImpReg_Click);
            // 
            // CmdImpEx
            // 
            this.CmdImpEx.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CmdImpEx.Location = new Point(301, 12);
            this.CmdImpEx.Name = "CmdImpEx";
            this.CmdImpEx.Size = new Size(110, 24);
            this.CmdImpEx.TabIndex = 11;
            this.CmdImpEx.Text = "&Import From Excel";
            this.CmdImpEx.UseVisualStyleBackColor = true;
            this.CmdImpEx.Click += new EventHandler(this.CmdImpEx_Click);
            // 
            // CmdImport
            // 
            this.CmdImport.Location = new Point(71, 12);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new Size(97, 23);
            this.CmdImport.TabIndex = 10;
            this.CmdImport.Text = "&Import From 801";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new EventHandler(this.CmdImport_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblNTH
            // 
            this.lblNTH.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblNTH.AutoSize = true;
            this.lblNTH.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNTH.Location = new Point(515, 387);
            this.lblNTH.Name = "lblNTH";
            this.lblNTH.Size = new Size(123, 15);
            this.lblNTH.TabIndex = 10;
            this.lblNTH.Text = "From Non-Tin Holder";
            this.lblNTH.Visible = false;
            // 
            // LblTax801
            // 
            this.LblTax801.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.LblTax801.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LblTax801.Location = new Point(515, 361);
            this.LblTax801.Name = "LblTax801";
            this.LblTax801.Size = new Size(245, 15);
            this.LblTax801.TabIndex = 14;
            this.LblTax801.Text = "Sales(Tax Not Paid Sep.)";
            // 
            // GrdForm801
            // 
            this.GrdForm801.AllowUserToResizeRows = false;
            this.GrdForm801.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.GrdForm801.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdForm801.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.GrdForm801.DefaultCellStyle = dataGridViewCellStyle2;
            this.GrdForm801.Location = new Point(121, 23);
            this.GrdForm801.Name = "GrdForm801";
            this.GrdForm801.Size = new Size(787, 327);
            this.GrdForm801.TabIndex = 1;
            this.GrdForm801.CellClick += new DataGridViewCellEventHandler(this.GrdForm801_CellClick);
            this.GrdForm801.CellEndEdit += new DataGridViewCellEventHandler(this.GrdForm801_CellEndEdit);
            this.GrdForm801.CellValueChanged += new DataGridViewCellEventHandler(this.GrdForm801_CellValueChanged);
            this.GrdForm801.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.GrdForm801_EditingControlShowing);
            this.GrdForm801.RowsAdded += new DataGridViewRowsAddedEventHandler(this.GrdForm801_RowsAdded);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(127, 362);
            this.label1.Name = "label1";
            this.label1.Size = new Size(136, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Partial F.Y. Period Form";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(341, 362);
            this.label2.Name = "label2";
            this.label2.Size = new Size(21, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "To";
            this.label2.Visible = false;
            // 
            // kdkTextToDate
            // 
            this.kdkTextToDate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.kdkTextToDate.LimitMax = 99999999999999D;
            this.kdkTextToDate.LimitMin = -99999999999999D;
            this.kdkTextToDate.Location = new Point(364, 361);
            this.kdkTextToDate.MaxLength = 10;
            this.kdkTextToDate.Name = "kdkTextToDate";
            this.kdkTextToDate.ReadOnly = false;
            this.kdkTextToDate.Size = new Size(72, 20);
            this.kdkTextToDate.TabIndex = 16;
            this.kdkTextToDate.TextType = enTextType.typDate;
            this.kdkTextToDate.TextValue = "";
            this.kdkTextToDate.Visible = false;
            this.kdkTextToDate.Validated += new EventHandler(this.kdkTextToDate_Validated);
            // 
            // kdkTextFromDate
            // 
            this.kdkTextFromDate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.kdkTextFromDate.LimitMax = 9999999999D;
            this.kdkTextFromDate.LimitMin = -99999999999999D;
            this.kdkTextFromDate.Location = new Point(263, 361);
            this.kdkTextFromDate.MaxLength = 10;
            this.kdkTextFromDate.Name = "kdkTextFromDate";
            this.kdkTextFromDate.ReadOnly = false;
            this.kdkTextFromDate.Size = new Size(72, 20);
            this.kdkTextFromDate.TabIndex = 15;
            this.kdkTextFromDate.TextType = enTextType.typDate;
            this.kdkTextFromDate.TextValue = "";
            this.kdkTextFromDate.Visible = false;
            this.kdkTextFromDate.Load += new EventHandler(this.kdkTextFromDate_Load);
            this.kdkTextFromDate.Validated += new EventHandler(this.kdkTextFromDate_Validated);
            // 
            // txtFromNTH2
            // 
            this.txtFromNTH2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtFromNTH2.LimitMax = 99999999999999D;
            this.txtFromNTH2.LimitMin = -99999999999999D;
            this.txtFromNTH2.Location = new Point(772, 382);
            this.txtFromNTH2.MaxLength = 75;
            this.txtFromNTH2.Name = "txtFromNTH2";
            this.txtFromNTH2.ReadOnly = false;
            this.txtFromNTH2.Size = new Size(122, 20);
            this.txtFromNTH2.TabIndex = 12;
            this.txtFromNTH2.TextType = enTextType.typText;
            this.txtFromNTH2.TextValue = "0";
            this.txtFromNTH2.Visible = false;
            // 
            // txtFromNTH1
            // 
            this.txtFromNTH1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtFromNTH1.LimitMax = 99999999999999D;
            this.txtFromNTH1.LimitMin = -99999999999999D;
            this.txtFromNTH1.Location = new Point(644, 383);
            this.txtFromNTH1.MaxLength = 75;
            this.txtFromNTH1.Name = "txtFromNTH1";
            this.txtFromNTH1.ReadOnly = false;
            this.txtFromNTH1.Size = new Size(122, 20);
            this.txtFromNTH1.TabIndex = 11;
            this.txtFromNTH1.TextType = enTextType.typText;
            this.txtFromNTH1.TextValue = "0";
            this.txtFromNTH1.Visible = false;
            // 
            // TxtTurnoverSales
            // 
            this.TxtTurnoverSales.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.TxtTurnoverSales.LimitMax = 99999999999999D;
            this.TxtTurnoverSales.LimitMin = -99999999999999D;
            this.TxtTurnoverSales.Location = new Point(772, 357);
            this.TxtTurnoverSales.MaxLength = 75;
            this.TxtTurnoverSales.Name = "TxtTurnoverSales";
            this.TxtTurnoverSales.ReadOnly = false;
            this.TxtTurnoverSales.Size = new Size(122, 20);
            this.TxtTurnoverSales.TabIndex = 8;
            this.TxtTurnoverSales.TextType = enTextType.typText;
            this.TxtTurnoverSales.TextValue = "";
            // 
            // Frm801
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(906, 449);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kdkTextToDate);
            this.Controls.Add(this.kdkTextFromDate);
            this.Controls.Add(this.LblTax801);
            this.Controls.Add(this.txtFromNTH2);
            this.Controls.Add(this.txtFromNTH1);
            this.Controls.Add(this.lblNTH);
            this.Controls.Add(this.TxtTurnoverSales);
            this.Controls.Add(this.GrpSetBtn);
            this.Controls.Add(this.LblForm801);
            this.Controls.Add(this.CmdE801);
            this.Controls.Add(this.GrdForm801);
            this.Controls.Add(this.TVPart1);
            this.Name = "Frm801";
            this.Text = "Form 801";
            this.Load += new EventHandler(this.Frm801_Load);
            this.GrpSetBtn.ResumeLayout(false);
            ((ISupportInitialize)(this.GrdForm801)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
