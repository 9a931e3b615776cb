using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Asks the place and date a report prints. On closing it sets clsCommon.cPlace and
    /// clsCommon.cDate, which the callers read; Cancel (or an unticked date) leaves them empty,
    /// and an empty date prints none.
    /// </summary>
    public partial class FrmDatePlace : Form
    {
        public FrmDatePlace()
        {
            InitializeComponent();
        }

        private void FrmDatePlace_Load(object sender, EventArgs e)
        {
            // The client's city and today are what the reports print when the prompt is off.
            DataTable dt = new clsDBConnection().setDataSetParam("Select cCity from tblClientMaster where nCodeNo = ?", "CM", clsCommon.vCodeNo);
            TxtPlace.Text = dt.Rows.Count > 0 ? dt.Rows[0]["cCity"].ToString() : "";
            DtpDate.Value = DateTime.Today;
            DtpDate.Checked = true;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmDatePlace_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool ok = DialogResult == DialogResult.OK;
            clsCommon.cPlace = ok ? TxtPlace.Text.Trim() : "";
            // Written in the current culture's short date, which the callers' Convert.ToDateTime reads.
            clsCommon.cDate = ok && DtpDate.Checked ? DtpDate.Value.Date.ToShortDateString() : "";
        }
    }
}
