using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Clears the grid and adds text columns with these captions: the first (serial) one read-only,
        /// the others right-aligned.
        /// </summary>
        private void DesignColumns(DataGridView dataGridView1, params string[] vCaptions)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            foreach (string vCaption in vCaptions)
            {
                DataGridViewTextBoxColumn dgvtb = new DataGridViewTextBoxColumn();
                dgvtb.HeaderText = vCaption;
                dataGridView1.Columns.Add(dgvtb);
            }
            GrdReadOnlyCol(dataGridView1, 0, true);
            dataGridView1.Columns[0].Width = 40;
            for (int i = 1; i < vCaptions.Length; i++)
                GrdAlignmentCol(dataGridView1, i, DataGridViewContentAlignment.MiddleRight);
        }

        /// <summary>
        /// Annexure K helper grid (FrmAuditReport copies it into the turnover determination): row 0
        /// the turnover as per the accounts, rows 2-26 additions with their total in row 27, rows
        /// 29-33 deductions with their total in row 34, and row 35 the resulting turnover. Columns 2
        /// and 3 are the two amounts; the form's CellValueChanged keeps the totals. The last row is
        /// the new-row placeholder, which the copy skips.
        /// </summary>
        public void DesignAnnexureK(DataGridView dataGridView1)
        {
            DesignColumns(dataGridView1, "Sr.No.", "Particulars", "Amount 1(a)", "Amount 2(a)");
            GrdAlignmentCol(dataGridView1, 1, DataGridViewContentAlignment.MiddleLeft);
            dataGridView1.AllowUserToAddRows = true;
            dataGridView1.Rows.Add(36);
            for (int i = 0; i < 36; i++)
                dataGridView1[0, i].Value = i + 1;
            dataGridView1[1, 0].Value = "Turnover as per Profit and Loss Account";
            dataGridView1[1, 1].Value = "Add :";
            dataGridView1[1, 27].Value = "Total of Additions";
            dataGridView1[1, 28].Value = "Less :";
            dataGridView1[1, 34].Value = "Total of Deductions";
            dataGridView1[1, 35].Value = "Turnover as per Return";
            foreach (int nRow in new int[] { 1, 27, 28, 34, 35 })
            {
                GrdReadOnlyRow(dataGridView1, nRow, true);
                GrdFontBold(dataGridView1, nRow);
            }
            dataGridView1.Columns[1].MinimumWidth = 350;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Taxable inter-state sales imported from Form 231: one row per rate and section, added by
        /// the caller with two footer rows. Gross (3) and the two taxes (7, 8) are worked out from
        /// freight, goods returned and CST collected (4-6) and the net turnover (9).
        /// </summary>
        public void DesignInterStateSale(DataGridView dataGridView1)
        {
            DesignColumns(dataGridView1, "Sr.No.", "Rate (%)", "Section", "Gross Turnover", "Freight", "Goods Returned", "CST Collected", "Tax on Gross Sales", "Tax on Sales Return", "Net Turnover", "CST Payable");
            dataGridView1.AllowUserToAddRows = false;
            GrdReadOnlyCol(dataGridView1, 2, true);
            GrdReadOnlyCol(dataGridView1, 3, true);
            GrdReadOnlyCol(dataGridView1, 7, true);
            GrdReadOnlyCol(dataGridView1, 8, true);
        }

        /// <summary>
        /// Sales within the state imported from Form 231: six rate rows (0-5), then "Total of Cells"
        /// (row 6, kept by the form) and "Total From Excel" (row 7, the workbook's totals). Tax on
        /// sales return (4) is worked out from goods returned (2) at the rate.
        /// </summary>
        public void DesignSalesWithIn(DataGridView dataGridView1)
        {
            DesignColumns(dataGridView1, "Sr.No.", "Rate (%)", "Goods Returned", "VAT Collected", "Tax on Sales Return", "Net Turnover", "VAT Payable");
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Rows.Add(8);
            for (int i = 0; i < 6; i++)
                dataGridView1[0, i].Value = i + 1;
            dataGridView1[0, 6].Value = "Total of Cells ";
            dataGridView1[0, 7].Value = "Total From Excel";
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyRow(dataGridView1, 6, true);
            GrdReadOnlyRow(dataGridView1, 7, true);
        }
    }
}
