/*
 * Stores the dealer's response to an audit report in one tblForm710 row, keyed by the dealer code
 * and financial year held in clsCommon.vCodeNo and clsCommon.nFyear. On Load, FillRecord reads
 * that row into the four option buttons and two text boxes. CmdSave_Click reads the screen back,
 * turns the checked option into a number, and then inserts a new row or updates the existing one.
 * The option handlers work together: any change of option empties TxtAnyOther, because every
 * change checks or unchecks one of Opt1 to Opt3, and only Any Other enables that box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Screen for the dealer's response to the audit report. One of four positions is stored as
    /// nSubmissionID 1 to 4, with free text for "Any Other" and the delay reasons.
    /// </summary>
    public class Frm710 : System.Windows.Forms.Form
    {
        #region Controls
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton Opt2;
        private System.Windows.Forms.RadioButton Opt1;
        private System.Windows.Forms.RadioButton Opt4;
        private System.Windows.Forms.RadioButton Opt3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtReason;
        private System.Windows.Forms.TextBox TxtAnyOther;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdReport;
        #endregion

        #region INIT
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four radio buttons have grp1 as their parent, so checking one unchecks the others.
        /// Opt1.Checked is set before its CheckedChanged handler is attached, so setting the
        /// default here runs no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.CmdReport = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtReason = new System.Windows.Forms.TextBox();
            this.TxtAnyOther = new System.Windows.Forms.TextBox();
            this.Opt4 = new System.Windows.Forms.RadioButton();
            this.Opt3 = new System.Windows.Forms.RadioButton();
            this.Opt2 = new System.Windows.Forms.RadioButton();
            this.Opt1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.grp1.SuspendLayout();
            this.SuspendLayout();
            // grp1
            this.grp1.Controls.Add(this.CmdReport);
            this.grp1.Controls.Add(this.CmdExit);
            this.grp1.Controls.Add(this.CmdSave);
            this.grp1.Controls.Add(this.label2);
            this.grp1.Controls.Add(this.TxtReason);
            this.grp1.Controls.Add(this.TxtAnyOther);
            this.grp1.Controls.Add(this.Opt4);
            this.grp1.Controls.Add(this.Opt3);
            this.grp1.Controls.Add(this.Opt2);
            this.grp1.Controls.Add(this.Opt1);
            this.grp1.Controls.Add(this.label1);
            this.grp1.Location = new System.Drawing.Point(12, 12);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(765, 463);
            this.grp1.TabIndex = 22;
            this.grp1.TabStop = false;
            this.grp1.Text = "Audit and Certification";
            this.grp1.Enter += new System.EventHandler(this.grp1_Enter);
            // CmdReport
            this.CmdReport.Location = new System.Drawing.Point(565, 420);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(91, 24);
            this.CmdReport.TabIndex = 43;
            this.CmdReport.Text = "&Report";
            this.CmdReport.UseVisualStyleBackColor = true;
            this.CmdReport.Click += new System.EventHandler(this.CmdReport_Click);
            // CmdExit
            this.CmdExit.Location = new System.Drawing.Point(662, 420);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(91, 24);
            this.CmdExit.TabIndex = 42;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // CmdSave
            this.CmdSave.Location = new System.Drawing.Point(468, 420);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(91, 24);
            this.CmdSave.TabIndex = 41;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // label2
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 270);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(742, 28);
            this.label2.TabIndex = 30;
            this.label2.Text = "The Audit Report has been furnished within one month from the due date. The delay" +
                " in furnishing the Audit Report is for these reason(s) as follows:";
            // TxtReason
            this.TxtReason.Location = new System.Drawing.Point(8, 301);
            this.TxtReason.Multiline = true;
            this.TxtReason.Name = "TxtReason";
            this.TxtReason.Size = new System.Drawing.Size(745, 113);
            this.TxtReason.TabIndex = 29;
            // TxtAnyOther
            this.TxtAnyOther.Enabled = false;
            this.TxtAnyOther.Location = new System.Drawing.Point(9, 166);
            this.TxtAnyOther.Multiline = true;
            this.TxtAnyOther.Name = "TxtAnyOther";
            this.TxtAnyOther.Size = new System.Drawing.Size(745, 97);
            this.TxtAnyOther.TabIndex = 28;
            // Opt4
            this.Opt4.AutoSize = true;
            this.Opt4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Opt4.Location = new System.Drawing.Point(10, 143);
            this.Opt4.Name = "Opt4";
            this.Opt4.Size = new System.Drawing.Size(87, 17);
            this.Opt4.TabIndex = 27;
            this.Opt4.Text = "Any Other ";
            this.Opt4.UseVisualStyleBackColor = true;
            this.Opt4.CheckedChanged += new System.EventHandler(this.Opt4_CheckedChanged);
            // Opt3
            this.Opt3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Opt3.Location = new System.Drawing.Point(10, 103);
            this.Opt3.Name = "Opt3";
            this.Opt3.Size = new System.Drawing.Size(745, 34);
            this.Opt3.TabIndex = 26;
            this.Opt3.Text = "We do not agree with the auditor’s  observations/comments of the Audit or and th" +
                "e conclusions\' based thereon and therefore have, not revised the returns ";
            this.Opt3.UseVisualStyleBackColor = true;
            this.Opt3.CheckedChanged += new System.EventHandler(this.Opt3_CheckedChanged);
            // Opt2
            this.Opt2.AutoSize = true;
            this.Opt2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Opt2.Location = new System.Drawing.Point(10, 80);
            this.Opt2.Name = "Opt2";
            this.Opt2.Size = new System.Drawing.Size(759, 17);
            this.Opt2.TabIndex = 25;
            this.Opt2.Text = "We Partly differ with the conclusion of the auditor and have revised that returns" +
                " upto our agreement with the auditor conclusion ";
            this.Opt2.UseVisualStyleBackColor = true;
            this.Opt2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // Opt1
            this.Opt1.AutoSize = true;
            this.Opt1.Checked = true;
            this.Opt1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Opt1.Location = new System.Drawing.Point(10, 57);
            this.Opt1.Name = "Opt1";
            this.Opt1.Size = new System.Drawing.Size(451, 17);
            this.Opt1.TabIndex = 24;
            this.Opt1.TabStop = true;
            this.Opt1.Text = "We confirm that we have filed revised returns as suggested by the Auditor";
            this.Opt1.UseVisualStyleBackColor = true;
            this.Opt1.CheckedChanged += new System.EventHandler(this.Opt1_CheckedChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Submission of Audit Report in Form 704 under Section 61 of MVAT Act, 2002 ";
            // Frm710
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 499);
            this.Controls.Add(this.grp1);
            this.Name = "Frm710";
            this.Text = "Form 710";
            this.Load += new System.EventHandler(this.Frm710_Load);
            this.Resize += new System.EventHandler(this.Frm710_Resize);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region FinalFun
        private System.ComponentModel.IContainer components = null;

        clsCommon o1 = new clsCommon();
        clsDBConnection obcon = new clsDBConnection();

        public Frm710()
        {
            // Only builds the controls here; saved data is loaded later, in the Load handler.
            InitializeComponent();

        }
        #endregion
        #region INIT_EVENTS
        private void Frm710_Load(object sender, System.EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // Runs after the designer defaults are in place, so a saved row replaces them.
            this.FillRecord();
        }

        private void Frm710_Resize(object sender, System.EventArgs e)
        {
            // Keeps the group box centred in the window whenever the form is resized.
            grp1.Left = (this.Width - grp1.Width) / 2;
            // Integer division truncates toward zero. If the window is shorter than the box, Top
            // goes negative; for example, a height of 400 gives (400 - 463) / 2 = -31, and the top
            // of the box is cut off.
            grp1.Top  = (this.Height - grp1.Height) / 2;

        }

        /// <summary>
        /// Handler for Opt2. Like those of Opt1 and Opt3, it clears the "Any Other" text whenever
        /// the option's checked state changes.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            TxtAnyOther.Text =  "";
        }

        private void grp1_Enter(object sender, System.EventArgs e)
        {

        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// TxtAnyOther can only be edited while "Any Other" is chosen. This handler does not clear
        /// the text; the handlers of the other three options do.
        /// </summary>
        private void Opt4_CheckedChanged(object sender, System.EventArgs e)
        {
            // When switching from another option to Any Other, the old option's handler fires as
            // it unchecks, so the box becomes enabled already empty.
            if (Opt4.Checked == true)
            {
                TxtAnyOther.Enabled = true;
            }
            else
            {
                TxtAnyOther.Enabled = false;
            }
        }

        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            // LoDs checks whether a row exists for this code and year; LoDs1 holds the next nID,
            // used only when inserting.
            DataSet LoDs = new DataSet();
            DataSet LoDs1 = new DataSet();

            String Lscommand = "";
            Double LnMaxId  = 0;
            int    LnType = 0;
            // Single quotes are doubled because the text is placed inside quoted SQL literals. For
            // example, O'Neil is written as O''Neil.
            String LsAnyOther = TxtAnyOther.Text.Replace("'", "''");
            String LsReason = TxtReason.Text.Replace("'", "''");
            // LnType follows the on-screen order of Opt1 to Opt4. It stays 0 only if no option is
            // checked; Opt1 starts checked, so normally one is.
            if (Opt1.Checked == true)
            {
                LnType = 1;
            }
            else if (Opt2.Checked == true)
            {
                LnType = 2;
            }
            else if (Opt3.Checked == true)
            {
                LnType = 3;
            }
            else if (Opt4.Checked == true)
            {
                LnType = 4;
            }

            LoDs.Clear ();
            // The result decides between insert and update, so at most one row per code and year
            // is created from this screen.
            LoDs.Merge(obcon.setDataSet("Select * from tblForm710 Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " " , "tblForm710"));
            if (LoDs.Tables["tblForm710"].Rows.Count == 0)
            {
                // Gets the next nID for this dealer code. With no rows, Max is null and the result
                // is 1; with a highest nID of 3, it is 4.
                LoDs1.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblForm710 Where nCodeNo="+ clsCommon.vCodeNo, "tblForm710"));
                if (LoDs1.Tables["tblForm710"].Rows.Count  > 0)
                {
                    // If the query returns no row, LnMaxId stays 0 and the insert uses 0.
                    LnMaxId = Convert.ToDouble(LoDs1.Tables["tblForm710"].Rows[0]["MaxId"]);
                }

                // Numbers are concatenated unquoted and the texts go inside single quotes, which
                // is why they were escaped above.
                Lscommand =
                "INSERT INTO tblForm710 (nCodeNo,nFinYear,nId,nSubmissionID,cAnyOther,cDelayReason) VALUES (" +
                clsCommon.vCodeNo + "," + clsCommon.nFyear +
                ", " + LnMaxId + ", " + LnType + ",'" + LsAnyOther + "' ,'" + LsReason + "' )";
            }
            else
            {
                // nId and the key columns are left as they are; the update changes every row that
                // matches the code and year.
                Lscommand =
                "Update tblForm710 Set nSubmissionID=" + LnType + ",cAnyOther='" + LsAnyOther +
                "',cDelayReason='"+ LsReason + "'  where ncodeno = "+ clsCommon.vCodeNo +
                " and nFinYear =" + clsCommon.nFyear +  " ";

            }
            // The query runs before the message below appears; this method does not check what
            // exeSQLQuery returns.
            obcon.exeSQLQuery(Lscommand);
            MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);      
        }

        private void FillRecord()
        {
            DataSet LoDs = new DataSet();
            LoDs.Clear();
            // Uses the same code-and-year filter as CmdSave_Click, so the screen shows the row
            // that a save would update.
            LoDs.Merge(obcon.setDataSet("Select * from tblForm710 Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblForm710"));
            // With no saved row, the designer defaults stay: Opt1 checked and both texts empty.
            if (LoDs.Tables["tblForm710"].Rows.Count > 0)
            {
                // The value is compared as a string. Any value other than "1" to "4" leaves the
                // current option selected, but the texts are still loaded.
                if (LoDs.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "1")
                {
                    Opt1.Checked = true;
                }
                else if (LoDs.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "2")
                {
                    Opt2.Checked = true;            
                }
                else if (LoDs.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "3")
                {
                    Opt3.Checked = true          ;
                }
                else if (LoDs.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "4")
                {
                    Opt4.Checked = true          ;
                }
                // The texts are loaded only after the option is set. Checking an option runs its
                // CheckedChanged handler, which clears TxtAnyOther, so loading the text first
                // would wipe it.
                TxtAnyOther.Text = LoDs.Tables["tblForm710"].Rows[0]["cAnyOther"].ToString();
                TxtReason.Text   = LoDs.Tables["tblForm710"].Rows[0]["cDelayReason"].ToString();
            }
        }

        private void CmdReport_Click(object sender, System.EventArgs e)
        {
            // Report710 is called with no arguments from this form, so unsaved edits on screen are
            // not passed to it.
            ClsRpt710 LoRpt710 = new ClsRpt710();
            LoRpt710.Report710();
        }

        private void Opt1_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler fires both when Opt1 is checked and when it is unchecked, so leaving
            // Opt1 for Any Other also clears the text.
            TxtAnyOther.Text = "";
        }

        private void Opt3_CheckedChanged(object sender, System.EventArgs e)
        {
            TxtAnyOther.Text = "";
        }
        #endregion

    }
}
