/*
 * Maintains one client's commodity list. The combo offers every tblCommoditiMaster commodity, and
 * each saved tblListCommdities row ties one of them to the client in clsCommon.vCodeNo, along with
 * a schedule entry, HSN code, transaction type and top-five flag. The grid is filled from
 * ClsERegistration.RegAll("Commo"); its hidden Id and nCommodityID columns let a double-click load
 * a row and set nRecID. nRecID then decides whether Save inserts or updates and whether Delete
 * acts, and both end by clearing the inputs and refilling the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Commodity master (Master->Commodity Master, Ctrl+M): the selected client's list of
    /// commodities in tblListCommdities, each a commodity of tblCommoditiMaster with its schedule
    /// entry, HSN code, type of transaction and whether it is one of the top five. Written from
    /// the screens and reports that read that list.
    /// </summary>
    public class FrmCommodityMaster : Form
    {
        private ComboBox CmbCommodity = new ComboBox() { Name = "CmbCommodity", DropDownStyle = ComboBoxStyle.DropDownList, Width = 560 };
        private TextBox TxtSchedule = new TextBox() { Name = "TxtSchedule", MaxLength = 20 };
        private TextBox TxtHSNCode = new TextBox() { Name = "TxtHSNCode", MaxLength = 15 };
        private ComboBox CmbTType = new ComboBox() { Name = "CmbTType", DropDownStyle = ComboBoxStyle.DropDownList };
        private CheckBox ChkTop = new CheckBox() { Name = "ChkTop", Text = "One of the Top Five", AutoSize = true };
        private DataGridView VSCommList = new DataGridView() { Name = "VSCommList", ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// nID of the row being edited; 0 while a new entry is being made.
        /// </summary>
        private double nRecID = 0;

        public FrmCommodityMaster()
        {
            // The four inputs and their captions pair by index and stack 28 px apart; the check
            // box takes the fifth slot at y 127.
            Control[] vInputs = { CmbCommodity, TxtSchedule, TxtHSNCode, CmbTType };
            string[] vCaptions = { "Commodity *", "Schedule Entry", "HSN Code", "Type of Transaction *" };
            for (int i = 0; i < vInputs.Length; i++)
            {
                Controls.Add(new Label() { Text = vCaptions[i], Location = new Point(15, 18 + i * 28), AutoSize = true });
                vInputs[i].Location = new Point(150, 15 + i * 28);
                Controls.Add(vInputs[i]);
            }
            // These three strings are the only values Save can store in cTType, because this
            // drop-down list does not accept typed text.
            CmbTType.Items.AddRange(new object[] { "Sale", "Purchase", "Both" });
            ChkTop.Location = new Point(150, 15 + 4 * 28);
            Controls.Add(ChkTop);
            VSCommList.SetBounds(15, 160, 695, 250);
            VSCommList.CellDoubleClick += new DataGridViewCellEventHandler(VSCommList_CellDoubleClick);
            Controls.Add(VSCommList);
            string[] vButtons = { "CmdSave", "&Save", "CmdDelete", "&Delete", "CmdClear", "&Clear", "CmdExit", "&Exit" };
            EventHandler[] vClicks = { CmdSave_Click, CmdDelete_Click, (s, e) => ClearRecord(), (s, e) => Close() };
            for (int i = 0; i < vClicks.Length; i++)
            {
                Button bt = new Button() { Name = vButtons[2 * i], Text = vButtons[2 * i + 1], Location = new Point(390 + i * 80, 420) };
                bt.Click += vClicks[i];
                Controls.Add(bt);
            }
            ClientSize = new Size(725, 455);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Text = "Commodity Master";
            Load += new EventHandler(FrmCommodityMaster_Load);
        }

        private void FrmCommodityMaster_Load(object sender, EventArgs e)
        {
            // The list shows the entry number and name joined by a space, but binds nCommodityID
            // as the value Save stores.
            CmbCommodity.DataSource = obcon.setDataSet("Select nCommodityID, cEntryNo + ' ' + cCommodityName as cName from tblCommoditiMaster order by nCommodityID", "tblCommoditiMaster");
            CmbCommodity.DisplayMember = "cName";
            CmbCommodity.ValueMember = "nCommodityID";
            // Binding a data source selects its first row, so the inputs are cleared afterwards to
            // start with no commodity chosen.
            ClearRecord();
            Setgrid();
        }

        /// <summary>
        /// The client's list as the e-registration reads it (ClsERegistration.RegAll "Commo").
        /// </summary>
        private void Setgrid()
        {
            VSCommList.DataSource = new ClsERegistration().RegAll("Commo");
            // The key columns are hidden but stay in the grid, where the double-click handler
            // reads them.
            VSCommList.Columns["Id"].Visible = false;
            VSCommList.Columns["nCommodityID"].Visible = false;
        }

        private void ClearRecord()
        {
            CmbCommodity.SelectedIndex = -1;
            CmbCommodity.SelectedIndex = -1; // the first -1 only moves a bound list back to its first row
            CmbTType.SelectedIndex = -1;
            TxtSchedule.Text = "";
            TxtHSNCode.Text = "";
            ChkTop.Checked = false;
            nRecID = 0;
        }

        private void VSCommList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow dr = VSCommList.Rows[e.RowIndex];
            // The grid row gives both keys: Id becomes nRecID for Save and Delete, and
            // nCommodityID picks the combo entry.
            nRecID = Convert.ToDouble(dr.Cells["Id"].Value);
            CmbCommodity.SelectedValue = Convert.ToInt32(dr.Cells["nCommodityID"].Value);
            TxtSchedule.Text = dr.Cells["ScheduleEntry"].Value + "";
            TxtHSNCode.Text = dr.Cells["HSNCodeNo"].Value + "";
            CmbTType.Text = dr.Cells["TypeofTransaction"].Value + "";
            // The top-five flag is stored as 1 or 0; any other value reads as unchecked.
            ChkTop.Checked = dr.Cells["WhT5"].Value + "" == "1";
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Commodity is checked first, so when both are unset only its message is shown.
            if (CmbCommodity.SelectedIndex < 0 || CmbTType.SelectedIndex < 0)
            {
                MessageBox.Show(CmbCommodity.SelectedIndex < 0 ? "Please Select Commodity" : "Please Select Type of Transaction", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            object nCommodityID = CmbCommodity.SelectedValue;
            // A commodity may appear only once per client. The row being edited is excluded by
            // nID, and a new entry (nRecID 0) is compared with all of the client's rows.
            if (obcon.setDataSetParam("Select nID from tblListCommdities where nCodeNo = ? and nCommodityID = ? and nID <> ?", "tblListCommdities", clsCommon.vCodeNo, nCommodityID, nRecID).Rows.Count > 0)
            {
                MessageBox.Show("Commodity Already Exists", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The order matches both statements: five column values, then nCodeNo and nID. The
            // Insert stores these last two, and the Update uses them in its where clause.
            object[] vValues = { nCommodityID, TxtSchedule.Text.Trim(), TxtHSNCode.Text.Trim(), CmbTType.Text, ChkTop.Checked ? 1 : 0, clsCommon.vCodeNo, nRecID };
            if (nRecID == 0)
            {
                // nID is the table-wide maximum plus one, or 1 when the table is empty, so keys
                // are unique across all clients, not per client.
                vValues[6] = Convert.ToDouble(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblListCommdities"));
                obcon.ExecuteParam("Insert Into tblListCommdities (nCommodityID,cSchedule,cHSNCode,cTType,nTop,nCodeNo,nID) Values(?,?,?,?,?,?,?)", vValues);
            }
            else
                obcon.ExecuteParam("Update tblListCommdities Set nCommodityID = ?,cSchedule = ?,cHSNCode = ?,cTType = ?,nTop = ? where nCodeNo = ? and nID = ?", vValues);
            ClearRecord();
            Setgrid();
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // Deletes only when a row is loaded and the user confirms; the form is reset and the
            // grid refilled either way.
            if (nRecID != 0 && MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                obcon.ExecuteParam("Delete From tblListCommdities where nCodeNo = ? and nID = ?", clsCommon.vCodeNo, nRecID);
            ClearRecord();
            Setgrid();
        }
    }
}
