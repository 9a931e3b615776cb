/*
 * Fills the consultant list, then restores the client's first tblForm708 row if one exists. The
 * member list is reloaded from tblConsultantMember for whichever consultant is selected. Print
 * saves the five fields, inserting a row the first time and updating it afterwards, then prints by
 * that row's id. nRecID carries the row id from load to print.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Form 708 of the current client: picks the consultant (tblConsultant) and the member who
    /// signs (tblConsultantMember), keeps them with the proceedings text in the client's
    /// tblForm708 row, and prints that row through ClsRpt708.Report708.
    /// </summary>
    public partial class FrmReport708 : Form
    {
        /// <summary>Set to false by the consultant master before it opens this form.</summary>
        public static bool cFrm;

        /// <summary>
        /// Id of the client's tblForm708 row; 0 until a row is loaded or first inserted, which
        /// decides insert versus update on print.
        /// </summary>
        private double nRecID;
        private readonly clsDBConnection Con = new clsDBConnection();

        public FrmReport708()
        {
            InitializeComponent();
        }

        private void FrmReport708_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource so the list binds to firm
            // names and ids straight away.
            CmbConsultant.DisplayMember = "cFirmName";
            CmbConsultant.ValueMember = "nID";
            CmbConsultant.DataSource = Con.setDataSetParam("Select nID, cFirmName from tblConsultant order by cFirmName", "tblConsultant");
            // Only the lowest-nID row for the client is used if several exist.
            DataTable dt = Con.setDataSetParam("Select * from tblForm708 where nCodeNo = ? order by nID", "tblForm708", clsCommon.vCodeNo);
            if (dt.Rows.Count > 0)
            {
                nRecID = Program.val(dt.Rows[0]["nID"].ToString());
                // The consultant is chosen before FillMembers so the member list matches it;
                // setting SelectedValue from code does not raise SelectionChangeCommitted, hence
                // the explicit call.
                CmbConsultant.SelectedValue = dt.Rows[0]["nConsultantID"];
                FillMembers();
                CmbMember.SelectedValue = dt.Rows[0]["nMemberID"];
                TxtDetailProc.Text = dt.Rows[0]["cDetailProc"].ToString();
                TxtSaleTaxAuth.Text = dt.Rows[0]["cSaleTaxAuth"].ToString();
                TxtDescPro.Text = dt.Rows[0]["cDescPro"].ToString();
            }
            else
                FillMembers();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, so loading values in code does
        /// not reset the member list.
        /// </summary>
        private void CmbConsultant_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FillMembers();
        }

        private void FillMembers()
        {
            CmbMember.DisplayMember = "cName";
            CmbMember.ValueMember = "nID";
            CmbMember.DataSource = Con.setDataSetParam("Select nID, cName from tblConsultantMember where nCID = ? order by cName", "tblConsultantMember", Program.val("" + CmbConsultant.SelectedValue));
        }

        private void CmdPrint_Click(object sender, EventArgs e)
        {
            // Either list can be empty, for example a consultant with no members, which leaves
            // SelectedValue null.
            if (CmbConsultant.SelectedValue == null || CmbMember.SelectedValue == null)
            {
                MessageBox.Show("Please Select Consultant and Member", "Form 708", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double nConsultant = Program.val("" + CmbConsultant.SelectedValue), nMember = Program.val("" + CmbMember.SelectedValue);
            if (nRecID == 0)
            {
                // The new id is the table's highest nID plus one, e.g. 7 gives 8.
                nRecID = Program.val(Con.ExecuteResult("Select Max(nID) from tblForm708") ?? "") + 1;
                Con.ExecuteParam("Insert into tblForm708 (nID, nCodeNo, nConsultantID, nMemberID, cDetailProc, cSaleTaxAuth, cDescPro) values (?, ?, ?, ?, ?, ?, ?)",
                    nRecID, clsCommon.vCodeNo, nConsultant, nMember, TxtDetailProc.Text, TxtSaleTaxAuth.Text, TxtDescPro.Text);
            }
            else
                Con.ExecuteParam("Update tblForm708 set nConsultantID = ?, nMemberID = ?, cDetailProc = ?, cSaleTaxAuth = ?, cDescPro = ? where nID = ?",
                    nConsultant, nMember, TxtDetailProc.Text, TxtSaleTaxAuth.Text, TxtDescPro.Text, nRecID);
            // The row is saved first because the report is driven by the stored record's id.
            new ClsRpt708().Report708(nRecID);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
