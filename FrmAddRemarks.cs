/*
 * Lists distinct descriptions from tbldescription in a picker and writes the chosen one into the
 * current cell of the caller's grid. Loading the form and each search-text change rebuild the list
 * with a prefix filter. A cell click stores its row in nSelId, and Select, Enter or a double-click
 * then run GridClick, which copies the value and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
	public partial class FrmAddRemarks : Form
	{
		int vRecID = 0;
		int nSelId = 0;
		clsDBConnection Con = new clsDBConnection();

		public FrmAddRemarks()
		{
			InitializeComponent();
		}
		public FrmAddRemarks(DataGridView DT)
		{
			InitializeComponent();
			this.DGrid = DT;
		}
		private static string EscapeSql(string value)
		{
			// Doubles backslashes and single quotes so the text can sit inside a quoted SQL
			// literal, e.g. O'Neil becomes O''Neil.
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}
		private void SetGrid(string SearchComm)
		{
			DataTable DTab = new DataTable();
			// An empty search lists every description; otherwise 'Re' matches 'Remark' through the
			// pattern Re%.
			if (SearchComm == "")
			{
				DTab = Con.Execute("Select distinct cDescription as `Description` From tbldescription  order by cDescription ", "tbldescription");
			}
			else if (SearchComm != "")
			{
				DTab = Con.Execute("Select distinct cDescription as `Description` From tbldescription where cDescription  Like '" + EscapeSql(SearchComm) + "%' order by cDescription ", "tbldescription");
			}
			GrdRemarks.DataSource = DTab;
			// Column styling has to follow the DataSource assignment, because the columns exist
			// only after binding.
			ValraNex.clsCommon.SetNonSort(GrdRemarks);
			ValraNex.clsCommon.SetFontBold(GrdRemarks, DataGridViewContentAlignment.MiddleCenter);
			ValraNex.clsCommon.GrdReadOnlyCol(GrdRemarks, 0, true);
			GrdRemarks.RowHeadersVisible = false;
			GrdRemarks.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		private void FrmAddRemarks_Load(object sender, EventArgs e)
		{
			SetGrid(TxtDesSearch.Text);
		}

		private void TxtDesSearch_TextChange(object sender, EventArgs e)
		{
			SetGrid(TxtDesSearch.Text);
		}

		private void Cmdselect_Click(object sender, EventArgs e)
		{
			GridClick();
		}

		private void GrdRemarks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			nSelId = e.RowIndex;
			GridClick();
		}

		private void GrdRemarks_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Cmdselect_Click(null, null);
			}
		}

		private void cmdcancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void GrdRemarks_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			nSelId = e.RowIndex;
		}
		private void GridClick()
		{
			// A header click gives RowIndex -1, which stops the selection here.
			if (nSelId != -1 && nSelId < GrdRemarks.Rows.Count)
			{
				if (GrdRemarks[0, nSelId].Value + "" != "")
				{
					vRecID = Convert.ToInt32(Con.ExecuteResult("Select nID From tbldescription Where cDescription = '" + EscapeSql(GrdRemarks.Rows[GrdRemarks.CurrentRow.Index].Cells[0].Value + "") + "'"));
					// Writes into whichever cell is current in the caller's grid.
					DGrid[DGrid.CurrentCell.ColumnIndex, DGrid.CurrentRow.Index].Value = GrdRemarks.Rows[GrdRemarks.CurrentRow.Index].Cells[0].Value;
					this.Close();
				}
			}
		}
	}
}
