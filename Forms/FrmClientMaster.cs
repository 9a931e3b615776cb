/*
 * Builds the client master screen from the vFields table: each row gives a label, an input control
 * and a column name, so one index links caption, control, column and parameter slot. Setgrid lists
 * tblClientMaster with the hidden nCodeNo key in column 0. A double-click copies that key into
 * nRecID and fills the controls, and nRecID then decides whether Save inserts or updates and
 * whether Delete does anything. Save and Delete both end by clearing the controls, resetting
 * nRecID to 0 and reloading the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Client master (Master->Client Master, where FrmDisInfo sends the user for a PAN): adds,
    /// edits and deletes the rows of tblClientMaster that every other screen
    /// reads. Written from the table's columns and the reports that print them.
    /// </summary>
    public class FrmClientMaster : Form
    {
        // tblClientMaster column, caption and whether the field must be filled.
        private static readonly string[,] vFields = {
            { "cDisplayCodeNo", "Client Code", "1" }, { "cClientName", "Client Name", "1" },
            { "cStatus", "Status", "" }, { "cDateReg", "Date of Registration", "" },
            { "cTINNO", "TIN No.", "" }, { "cPANNO", "PAN No.", "" }, { "cSepretCode", "Separate Code", "" },
            { "cLocationSales", "Location of Sales", "" }, { "cBldNo", "Building No.", "" },
            { "cBldName", "Building Name", "" }, { "cStreet", "Street", "" }, { "cArea", "Area", "" },
            { "cCity", "City", "" }, { "cPIN", "PIN", "" }, { "cDistrict", "District", "" },
            { "cState", "State", "" }, { "cMobNo", "Mobile No.", "" }, { "cPhone", "Phone No.", "" },
            { "cEmail", "E-mail", "" }, { "cWebSite", "Web Site", "" }, { "cAuthName", "Authorised Person", "" },
            { "cAuthDesignation", "Designation", "" }, { "cAuthEmail", "Authorised E-mail", "" },
            { "cAuthRemarks", "Remarks", "" } };
        // The constitutions the reports and the registration screens tell apart.
        private const string cStatusList = "Proprietorship|Partnership Firm|HUF|Private Limited|Public Limited|Cooperative Society|Society|Public Trust|AOP";
        /// <summary>
        /// One control per vFields row, at the same index. Save and the double-click loader rely on
        /// this index match to pair each control's Text with its column.
        /// </summary>
        private Control[] txt = new Control[vFields.GetLength(0)];
        private CheckBox ChkCSTNo = new CheckBox() { Name = "ChkCSTNo", Text = "CST No.", AutoSize = true };
        private DataGridView VSClientList = new DataGridView() { Name = "VSClientList", ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// nCodeNo of the row being edited; 0 means a new client, which Save inserts under a
        /// freshly computed key.
        /// </summary>
        private double nRecID = 0;

        public FrmClientMaster()
        {
            // Splits the fields into two columns: with 24 fields nRows is 12, so indexes 0 to 11
            // go at x 15 and 12 to 23 at x 390, each row 25 px below the last.
            int nRows = (txt.Length + 1) / 2;
            for (int i = 0; i < txt.Length; i++)
            {
                int x = i < nRows ? 15 : 390, y = 15 + (i % nRows) * 25;
                Controls.Add(new Label() { Text = vFields[i, 1] + (vFields[i, 2] == "1" ? " *" : ""), Location = new Point(x, y + 3), AutoSize = true });
                // These three columns get a ComboBox: status from the fixed list, and state and
                // designation from clsCommon.fillCombo with the names given. Every other field is
                // a TextBox limited to 15 characters for date, TIN and PAN and to 100 otherwise.
                if (vFields[i, 0] == "cStatus" || vFields[i, 0] == "cState" || vFields[i, 0] == "cAuthDesignation")
                {
                    ComboBox cmb = new ComboBox();
                    if (vFields[i, 0] == "cStatus")
                        cmb.Items.AddRange(cStatusList.Split('|'));
                    else
                        clsCommon.fillCombo(cmb, vFields[i, 0] == "cState" ? "vDemoName" : "VStatusSignatory");
                    txt[i] = cmb;
                }
                else
                    txt[i] = new TextBox() { MaxLength = vFields[i, 0] == "cDateReg" || vFields[i, 0] == "cTINNO" || vFields[i, 0] == "cPANNO" ? 15 : 100 };
                txt[i].Name = "Txt" + vFields[i, 0];
                txt[i].Location = new Point(x + 125, y);
                txt[i].Width = 220;
                Controls.Add(txt[i]);
            }
            // The CST check box sits in the row just below the last field row, at y = 15 + 12*25 =
            // 315. The grid starts 30 px lower at nTop 345, and the buttons sit at nTop + 160.
            ChkCSTNo.Location = new Point(515, 15 + nRows * 25);
            Controls.Add(ChkCSTNo);
            int nTop = 45 + nRows * 25;
            VSClientList.SetBounds(15, nTop, 720, 150);
            VSClientList.CellDoubleClick += new DataGridViewCellEventHandler(VSClientList_CellDoubleClick);
            Controls.Add(VSClientList);
            string[] vButtons = { "CmdSave", "&Save", "CmdDelete", "&Delete", "CmdClear", "&Clear", "CmdExit", "&Exit" };
            // Handlers pair with vButtons two entries at a time: button i takes its name from
            // index 2i and its caption from 2i+1.
            EventHandler[] vClicks = { CmdSave_Click, CmdDelete_Click, (s, e) => ClearRecord(), (s, e) => Close() };
            for (int i = 0; i < vClicks.Length; i++)
            {
                Button bt = new Button() { Name = vButtons[2 * i], Text = vButtons[2 * i + 1], Location = new Point(415 + i * 80, nTop + 160) };
                bt.Click += vClicks[i];
                Controls.Add(bt);
            }
            ClientSize = new Size(750, nTop + 195);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Text = "Client Master";
            Load += (s, e) => Setgrid();
        }

        private void Setgrid()
        {
            // Column 0 is nCodeNo. It is hidden on the next line but is read by the double-click
            // handler as the record key.
            VSClientList.DataSource = obcon.setDataSet("SELECT nCodeNo,cDisplayCodeNo as `Client Code`,cClientName as `Client Name`,cPANNO as `PAN No`,cTINNO as `TIN No`,cStatus as `Status`,cCity as `City` from tblClientMaster order by cDisplayCodeNo", "tblClientMaster");
            VSClientList.Columns[0].Visible = false;
        }

        private void ClearRecord()
        {
            clsCommon.clearControls(this);
            nRecID = 0;
        }

        /// <summary>
        /// A double-clicked row is loaded for editing; Save then updates it.
        /// </summary>
        private void VSClientList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The hidden column 0 gives the key, and the whole row is then re-read from the table,
            // so every vFields column is loaded and not just the ones the grid lists.
            nRecID = Convert.ToDouble(VSClientList[0, e.RowIndex].Value);
            DataRow dr = obcon.setDataSetParam("Select * from tblClientMaster where nCodeNo = ?", "tblClientMaster", nRecID).Rows[0];
            for (int i = 0; i < txt.Length; i++)
                txt[i].Text = dr[vFields[i, 0]] + "";
            // nIsCSTNo is stored as 1 or 0; any other value, including null, leaves the box
            // unchecked.
            ChkCSTNo.Checked = dr["nIsCSTNo"] + "" == "1";
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // One slot per field, then nIsCSTNo at txt.Length and nCodeNo last. This is the order
            // both the Insert column list and the Update's trailing where clause expect.
            object[] vValues = new object[txt.Length + 2];
            for (int i = 0; i < txt.Length; i++)
            {
                vValues[i] = txt[i].Text.Trim();
                // Required fields are checked in vFields order; the first empty one is reported
                // and focused, and nothing is saved.
                if (vFields[i, 2] == "1" && (string)vValues[i] == "")
                {
                    MessageBox.Show("Please Fill " + vFields[i, 1], "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txt[i].Focus();
                    return;
                }
            }
            // Index 5 is cPANNO and index 3 is cDateReg. The PAN is upper-cased before validation
            // and stored that way. A non-empty result from validatPANNo is shown as the error
            // message.
            vValues[5] = ((string)vValues[5]).ToUpper();
            string cPAN = clsCommon.validatPANNo((string)vValues[5]);
            DateTime dReg;
            // An empty registration date is allowed; a non-empty one must parse as a DateTime. The
            // typed text is what gets saved, not the parsed value.
            if (cPAN != "" || ((string)vValues[3] != "" && !DateTime.TryParse((string)vValues[3], out dReg)))
            {
                MessageBox.Show(cPAN != "" ? cPAN : "Please Enter Valid Date of Registration", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Client codes must be unique. The edited row itself is excluded by nCodeNo; for a new
            // client nRecID is 0, so any existing row with that code blocks the save.
            if (obcon.setDataSetParam("Select nCodeNo from tblClientMaster where cDisplayCodeNo = ? and nCodeNo <> ?", "tblClientMaster", vValues[0], nRecID).Rows.Count > 0)
            {
                MessageBox.Show("Client Code Already Exists", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            vValues[txt.Length] = ChkCSTNo.Checked ? 1 : 0;
            string cColumns = string.Join(",", ColumnNames()) + ",nIsCSTNo";
            if (nRecID == 0)
            {
                // The new key is the largest nCodeNo plus one, or 1 on an empty table; with keys
                // up to 41 the new client gets 42.
                vValues[txt.Length + 1] = Convert.ToDouble(obcon.ExecuteResult("Select iif(isnull(Max(nCodeNo)),1,Max(nCodeNo)+ 1) from tblClientMaster"));
                obcon.ExecuteParam("Insert Into tblClientMaster (" + cColumns + ",nCodeNo) Values(" + string.Join(",", Enumerable.Repeat("?", vValues.Length)) + ")", vValues);
            }
            else
            {
                vValues[txt.Length + 1] = nRecID;
                // Replacing each comma turns the column list into "cDisplayCodeNo = ?,cClientName
                // = ?,...,nIsCSTNo = ?". The 25 set values and the key then fill the 26 parameters
                // in vValues order.
                obcon.ExecuteParam("Update tblClientMaster Set " + cColumns.Replace(",", " = ?,") + " = ? where nCodeNo = ?", vValues);
            }
            ClearRecord();
            Setgrid();
        }

        private string[] ColumnNames()
        {
            string[] vNames = new string[txt.Length];
            for (int i = 0; i < txt.Length; i++)
                vNames[i] = vFields[i, 0];
            return vNames;
        }

        /// <summary>
        /// A client with a return set up is not deleted: its returns are deleted first in Return Detail.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // No record is loaded for editing, so there is nothing to delete.
            if (nRecID == 0)
                return;
            // A client referenced by any tblReturnTaxPeriod row is refused.
            if (obcon.setDataSetParam("Select nCodeNo from tblReturnTaxPeriod where nCodeNo = ?", "tblReturnTaxPeriod", nRecID).Rows.Count > 0)
            {
                MessageBox.Show("This Client is used in Return Detail", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                obcon.ExecuteParam("Delete From tblClientMaster where nCodeNo = ?", nRecID);
            // The form is cleared and the grid reloaded whether or not the deletion was confirmed.
            ClearRecord();
            Setgrid();
        }
    }
}
