using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Lists the records a print can be made of (a grid over a query) and hands back the row
    /// the user selects; the menu then prints that record.
    /// </summary>
    public partial class FrmPickRecord : Form
    {
        private DataRow drSelected;

        public FrmPickRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rows; returns the one selected, or null on Cancel. With no rows it says so
        /// and returns null.
        /// </summary>
        public static DataRow Pick(string vCaption, DataTable dt)
        {
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(" No Record Found ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            using (FrmPickRecord frm = new FrmPickRecord())
            {
                frm.Text = vCaption;
                frm.GrdRecord.DataSource = dt;
                return frm.ShowDialog() == DialogResult.OK ? frm.drSelected : null;
            }
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            if (GrdRecord.CurrentRow == null) return;
            drSelected = ((DataRowView)GrdRecord.CurrentRow.DataBoundItem).Row;
            DialogResult = DialogResult.OK;
        }

        private void GrdRecord_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) CmdSelect_Click(sender, e);
        }
    }
}
