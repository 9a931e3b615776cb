/*
 * Fills GrdCode with the activity classes when the form opens and queries again on every change of
 * the search text. Double-click, Enter or Select on a row splits the class text into code and
 * particulars, writes them into the grid passed to the constructor and closes the picker. That
 * grid must have at least three columns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Activity-code picker of Part II "Activity Code" (FrmPart12, GrdType "OI"): lists the classes
    /// of tblACodeClassNameNew ("0111-Growing of rice"), narrowed by the search text, and writes the
    /// chosen one into the caller's grid, the particulars in column 1 and the code in column 2 of the
    /// current row.
    /// </summary>
    public class FrmNewACode : Form
    {
        private DataGridView DGrid;
        private KDKText TxtSearch;
        private DataGridView GrdCode;
        private Button CmdSelect;
        private Button CmdCancel;
        private Label label1;

        public FrmNewACode(DataGridView vGrid)
        {
            InitializeComponent();
            // The caller's grid is kept by reference; SelectCode writes straight into it.
            this.DGrid = vGrid;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Name = "label1", Text = "Search", Location = new Point(12, 15), Size = new Size(60, 18) };
            this.TxtSearch = new KDKText { Name = "TxtSearch", Location = new Point(75, 12), Size = new Size(400, 20), MaxLength = 75, TextType = enTextType.typText };
            this.GrdCode = new DataGridView { Name = "GrdCode", Location = new Point(12, 40), Size = new Size(560, 330), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.CmdSelect = new Button { Name = "CmdSelect", Text = "&Select", Location = new Point(416, 378), Size = new Size(75, 25) };
            this.CmdCancel = new Button { Name = "CmdCancel", Text = "&Cancel", Location = new Point(497, 378), Size = new Size(75, 25) };
            this.TxtSearch.TextChange += new EventHandler(this.TxtSearch_TextChange);
            this.GrdCode.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdCode_CellDoubleClick);
            this.GrdCode.KeyDown += new KeyEventHandler(this.GrdCode_KeyDown);
            this.CmdSelect.Click += new EventHandler(this.CmdSelect_Click);
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            this.ClientSize = new Size(584, 411);
            this.Controls.AddRange(new Control[] { this.label1, this.TxtSearch, this.GrdCode, this.CmdSelect, this.CmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmNewACode";
            this.Text = "Activity Code";
            this.Load += new EventHandler(this.FrmNewACode_Load);
        }

        private void FrmNewACode_Load(object sender, EventArgs e)
        {
            SetGrid("");
        }

        private void TxtSearch_TextChange(object sender, EventArgs e)
        {
            SetGrid(TxtSearch.Text);
        }

        /// <summary>
        /// Lists the classes whose text contains the search text (all of them for ""), in code order.
        /// </summary>
        private void SetGrid(string vSearch)
        {
            DataTable dt = new DataTable();
            // A new connection is opened for every search and closed in the finally block, even
            // when the query throws.
            OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsCommon.vDataPath + ";Persist Security Info=False;Jet OLEDB:database Password=" + clsCommon.SetPassword);
            con.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select cClassName as `Activity Code` From tblACodeClassNameNew Where cClassName Like ? Order By nId", con);
                // The search text is wrapped in % wildcards, so it may match anywhere in the class
                // text; "" becomes "%%" and lists every class.
                cmd.Parameters.AddWithValue("@cClassName", "%" + vSearch + "%");
                dt.Load(cmd.ExecuteReader());
            }
            finally
            {
                con.Close();
            }
            GrdCode.DataSource = dt;
            // The query returns only the one aliased column, so column 0 always exists here.
            GrdCode.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void GrdCode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is a double-click on the column header, which picks nothing.
            if (e.RowIndex >= 0) SelectCode();
        }

        private void GrdCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter handled keeps the grid from moving to the next row, so the
                // highlighted row is the one picked.
                e.Handled = true;
                SelectCode();
            }
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            SelectCode();
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// "0111-Growing of rice" goes to the caller's current row as particulars "Growing of rice"
        /// (column 1) and activity code "0111" (column 2). With no current row a row is added.
        /// </summary>
        private void SelectCode()
        {
            if (GrdCode.CurrentRow == null) return;
            string vClass = Convert.ToString(GrdCode.CurrentRow.Cells[0].Value);
            if (vClass == "") return;
            // The text splits at the first dash only: "A-B-C" gives code "A" and particulars
            // "B-C"; with no dash the whole text is the code and the particulars are empty.
            int nDash = vClass.IndexOf('-');
            string vCode = nDash < 0 ? vClass.Trim() : vClass.Substring(0, nDash).Trim();
            string vParticulars = nDash < 0 ? "" : vClass.Substring(nDash + 1).Trim();
            // When the caller's current cell sits on the placeholder new row, or there is none, a
            // real row is added and filled instead.
            int nRow = DGrid.CurrentCell != null && !DGrid.Rows[DGrid.CurrentCell.RowIndex].IsNewRow ? DGrid.CurrentCell.RowIndex : DGrid.Rows.Add();
            DGrid[1, nRow].Value = vParticulars;
            DGrid[2, nRow].Value = vCode;
            this.Close();
        }
    }
}
