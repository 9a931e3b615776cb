/*
 * Maintains the key person and authorized signatory rows of tblSignatory that belong to the
 * current clsCommon.vCodeNo. Rows are listed in GrdOwners, and double-clicking one loads it into
 * the input fields. Save, Delete, Clear and the two report buttons all act on that state. The
 * shared field nRecID ties these together: it holds the id of the loaded row, or 0 for a new
 * entry, and Save, Delete and Report 106 each branch on it. After every save or delete, Setgrid
 * rebuilds the grid and ClearRecord empties the fields. The gender choice decides which prefixes
 * can be picked, and Leave handlers check the PAN, pin, email and extent boxes as the user moves
 * on.
 */
namespace ValraNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class FrmDtSignatory : Form
    {
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label36;
        private KDKText TxtName;
        private Label label41;
        private Label label64;
        private Label label37;
        private KDKText TxtSurName;
        private Label label40;
        private Label label39;
        private KDKText TxtDob;
        private Label label45;
        private KDKText TxtBuildNo;
        private Label label52;
        private KDKText TxtBuildName;
        private Label label44;
        private KDKText TxtStreet;
        private Label label51;
        private KDKText TxtCity;
        private Label label43;
        private KDKText TxtDistrict;
        private Label label50;
        private KDKText TxtArea;
        private ComboBox CmbCountry;
        private Label label58;
        private Label label63;
        private KDKText TxtEmail;
        private KDKText TxtMobile;
        private KDKText Txtphone;
        private KDKText TxtPin;
        private Label label48;
        private Label label49;
        private Label label46;
        private Label label47;
        /// <summary>
        /// Its eight columns are built by Setgrid: the hidden id at index 0, six read-only text
        /// columns, and the editable Select check box at index 7.
        /// </summary>
        private DataGridView GrdOwners;
        private TableLayoutPanel tableLayoutPanel2;
        private Button CmdSave;
        private Button CmdDelete;
        private Button CmdClear;
        private Button CmdExit;
        private Label label1;
        private ComboBox CmbState;
        private KDKText TxtMName;
        private KDKText TxtExInterest;
        private KDKText TxtPan;
        private KDKText TxtPTNo;
        private Label label3;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label2;
        private KDKText kdkText1;
        private Label label6;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox CmbPrefix;
        private KDKText TxtFName;
        private ComboBox CmbGender;
        private ComboBox CmbStatus;
        private Button CmdReport105;
        private Button CmdForm106;
        /// <summary>
        /// Ticks or clears the Select column on every grid row at once, through
        /// ChkAll_CheckedChanged.
        /// </summary>
        private CheckBox ChkAll;
        private Label label7;
        private Label label8;
        private Label label9;
        private KDKText TxtFaxNo;
        private Label label10;
        private Label label11;
        private Label label12;
        private KDKText TxtTaluka;
        private KDKText TxtPhone2;
        private KDKText TxtMobile2;
        private clsCommon Ob = new clsCommon();
        /// <summary>
        /// Every query on this form goes through this object. Execute returns a DataTable,
        /// exeSQLQuery runs the delete, and ExecuteResult returns the single value used for the new
        /// id.
        /// </summary>
        private clsDBConnection od = new clsDBConnection();
        /// <summary>
        /// Id of the record loaded by a grid double-click, set through Program.val. A value of 0.0
        /// means nothing is loaded, so Save inserts a new row, and Delete and Report 106 do
        /// nothing.
        /// </summary>
        private double nRecID = 0.0;
        private IContainer components = null;

        public FrmDtSignatory()
        {
            // Creates the controls and wires their handlers. FrmDtSignatory_Load relies on these
            // controls existing, so this call must come first.
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void CmbCountry_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter. It is turned into Tab so the user can move through the fields
            // with the Enter key.
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbGender_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Runs when focus leaves the gender list. Unlike the SelectedIndexChanged handler, it
        /// tries to keep the prefix the user had already picked.
        /// </summary>
        private void CmbGender_Leave(object sender, EventArgs e)
        {
            if (this.CmbGender.Text != "")
            {
                // The prefix list is rebuilt from the chosen gender. Male allows only S/O, Female
                // allows D/O and W/O, and any other text leaves the list empty.
                string prefix = this.CmbPrefix.Text;
                this.CmbPrefix.Items.Clear();
                if (this.CmbGender.Text == "Male")
                {
                    this.CmbPrefix.Items.Add("S/O");
                }
                else if (this.CmbGender.Text == "Female")
                {
                    this.CmbPrefix.Items.Add("D/O");
                    this.CmbPrefix.Items.Add("W/O");
                }
                // The prefix list is a drop-down list, so the saved text can only be chosen again
                // when it is one of the items just added. For example, W/O survives a move to
                // Female, but not a move to Male.
                this.CmbPrefix.Text = prefix;
            }
            else
            {
                // With no gender chosen, no prefix can be picked at all.
                this.CmbPrefix.Items.Clear();
            }
        }

        /// <summary>
        /// Also runs when getDataFromGrid or ClearRecord assign CmbGender.Text, because that
        /// changes the selected item. Those methods depend on this to rebuild the prefix list
        /// before they set a prefix.
        /// </summary>
        private void CmbGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old prefix is dropped first, because it may not belong to the new gender's list.
            this.CmbPrefix.SelectedIndex = -1;
            if (this.CmbGender.Text != "")
            {
                this.CmbPrefix.Items.Clear();
                if (this.CmbGender.Text == "Male")
                {
                    this.CmbPrefix.Items.Add("S/O");
                }
                else if (this.CmbGender.Text == "Female")
                {
                    this.CmbPrefix.Items.Add("D/O");
                    this.CmbPrefix.Items.Add("W/O");
                }
            }
        }

        private void CmbPrefix_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbState_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// This is the handler attached to the status list's KeyDown event in InitializeComponent.
        /// </summary>
        private void CmbStatus_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmdClear_Click(object sender, EventArgs e)
        {
            this.ClearRecord();
            // Resetting the id means the next Save inserts a new row instead of overwriting the
            // record that was loaded.
            this.nRecID = 0.0;
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            // With nothing loaded, the reference check, the prompt and the delete are all skipped,
            // and only the field reset below runs.
            if (this.nRecID != 0.0)
            {
                // A record that a registration form row points to through nAppCode is not deleted.
                // The user is told why and the form is left as it is.
                table = this.od.Execute("Select * from tblRegForm as a left join tblSignatory as b On a.nAppCode=b.nID  where b.nid =" + this.nRecID, "DATA");
                if (table.Rows.Count > 0)
                {
                    MessageBox.Show("This Name is used in Registration Form", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DialogResult result = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only an answer of Yes deletes the row. The selection is still reset and the grid
                // reloaded on No.
                if (result == DialogResult.Yes)
                {
                    // The row must match both the id and the current nCodeNo, so rows that belong
                    // to another code are never removed from here.
                    this.od.exeSQLQuery("DELETE FROM  tblSignatory WHERE nid=" + this.nRecID + " and nCodeNo= " + clsCommon.vCodeNo);
                }
                this.nRecID = 0.0;
                // The grid is reloaded so a deleted row disappears from the list and from the
                // Select column.
                this.Setgrid();
            }
            // This runs on every path that gets this far, including when no record was loaded.
            this.ClearRecord();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Closes the form without saving, so any values typed but not saved are lost.
            base.Close();
        }

        private void CmdForm106_Click(object sender, EventArgs e)
        {
            // Report 106 covers one person at a time, so it needs a record loaded by
            // double-clicking a grid row. While nRecID is 0, the button does nothing.
            if (this.nRecID > 0.0)
            {
                // The whole id is passed as a double. The report class does its own lookup from
                // it.
                new ClsRpt106().Report106(this.nRecID);
            }
        }

        private void CmdReport105_Click(object sender, EventArgs e)
        {
            string[] strArray = new string[1];
            string selectedIds = "";
            // A check box cell that was never touched holds null, which Convert.ToBoolean reads as
            // false, so only rows the user or Select All ticked are counted.
            for (int i = 0; i < this.GrdOwners.Rows.Count; i++)
            {
                // Column 7 is the "Select" check box column that Setgrid adds last, so this index
                // must change if Setgrid's column order changes.
                if (Convert.ToBoolean(this.GrdOwners[7, i].Value))
                {
                    // Column 0 is the hidden record id. Each ticked row adds its id plus a "^"
                    // separator, so ids 3 and 7 give "3^7^".
                    selectedIds = selectedIds + this.GrdOwners[0, i].Value + "^";
                }
            }
            char[] separator = new char[] { '^' };
            // Because of the trailing separator, the last element is always empty. For example
            // "3^7^" splits to {"3", "7", ""}.
            strArray = selectedIds.Split(separator);
            // With no row ticked, the string stays empty and no report is produced.
            if (selectedIds != "")
            {
                new ClsRpt105().Report105(strArray);
            }
        }

        /// <summary>
        /// Required fields are checked in this order: name, status, phone, mobile, email. The first
        /// empty one gets the message and the focus, and nothing is written.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            double newId = 0.0;
            // Only an exactly empty string fails these checks. A name made only of spaces passes
            // and is saved.
            if (this.TxtName.Text == "")
            {
                MessageBox.Show("Please Fill Key Person Name ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtName.Focus();
            }
            else if (this.CmbStatus.Text == "")
            {
                MessageBox.Show("Please Fill Status ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.CmbStatus.Focus();
            }
            else if (this.Txtphone.Text == "")
            {
                MessageBox.Show("Please Fill Phone No.", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Txtphone.Focus();
            }
            else if (this.TxtMobile.Text == "")
            {
                MessageBox.Show("Please Fill Mobile No. ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtMobile.Focus();
            }
            else if (this.TxtEmail.Text == "")
            {
                MessageBox.Show("Please Fill Email ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtEmail.Focus();
            }
            else
            {
                // nRecID is 0 for a new entry, so no row matches and the insert branch runs. A
                // loaded record matches its own row and is updated in place.
                string cmdText = "Select *  from tblSignatory where nCodeNo=" + clsCommon.vCodeNo + " and nId = " + this.nRecID + " ";
                // This lookup only decides between insert and update. Its rows are not read.
                table = this.od.Execute(cmdText, "tblSignatory");
                if (table.Rows.Count == 0)
                {
                    // The new id is one above the largest id in the whole table, not only the rows
                    // for this nCodeNo. An empty table gives 1.
                    newId = Convert.ToDouble(this.od.ExecuteResult("Select iif(isnull(Max(nId)),1,Max(nID)+ 1) from tblSignatory "));
                    // The extent of interest goes in unquoted as a number through Program.val.
                    // Every other field is written as quoted text.
                    this.od.Execute("insert into tblSignatory(nID,nCodeNo,cName,cMidName,cSurName,cFName,cGender,cPrefix,cPAN,cDOB,cStatus,nExtent,cPTNo,cBldNo,cBldName,cStreet,cCity,cDistrict,cArea,cState,cCountry,cPin,cPhone,cMobile,cEmail,cTaluka,cMobileNo2,Telephoneno2,cFaxNo)values(" + newId + "," + clsCommon.vCodeNo + ",'" + this.TxtName.Text + "','" + this.TxtMName.Text + "','" + this.TxtSurName.Text + "','" + this.TxtFName.Text + "','" + SqlText(this.CmbGender.Text) + "','" + SqlText(this.CmbPrefix.Text) + "','" + this.TxtPan.Text + "','" + this.TxtDob.Text + "', '" + SqlText(this.CmbStatus.Text) + "'," + Program.val(this.TxtExInterest.Text + "") + ",'" + this.TxtPTNo.Text + "','" + this.TxtBuildNo.Text + "', '" + this.TxtBuildName.Text + "','" + this.TxtStreet.Text + "', '" + this.TxtCity.Text + "', '" + this.TxtDistrict.Text + "','" + this.TxtArea.Text + "','" + SqlText(this.CmbState.Text) + "','" + SqlText(this.CmbCountry.Text) + "','" + this.TxtPin.Text + "','" + this.Txtphone.Text + "','" + this.TxtMobile.Text + "','" + this.TxtEmail.Text + "' ,'" + this.TxtTaluka.Text + "','" + this.TxtMobile2.Text + "','" + this.TxtPhone2.Text + "','" + this.TxtFaxNo.Text + "')");
                }
                else
                {
                    // The update uses the same nId and nCodeNo filter as the lookup above and
                    // rewrites every column from the current field values, including fields the
                    // user left empty.
                    this.od.Execute(" Update tblSignatory Set cName= '" + this.TxtName.Text + "',cMidName='" + this.TxtMName.Text + "',cSurName ='" + this.TxtSurName.Text + "',cFName='" + this.TxtFName.Text + "',cGender ='" + SqlText(this.CmbGender.Text) + "',cPrefix ='" + SqlText(this.CmbPrefix.Text) + "',cPAN='" + this.TxtPan.Text + "',cDOB='" + this.TxtDob.Text + "',cStatus='" + SqlText(this.CmbStatus.Text) + "',nExtent=" + Program.val(this.TxtExInterest.Text + "") + ",cPTNo ='" + this.TxtPTNo.Text + "',cBldNo='" + this.TxtBuildNo.Text + "',cBldName='" + this.TxtBuildName.Text + "',cStreet='" + this.TxtStreet.Text + "',cCity='" + this.TxtCity.Text + "',cDistrict='" + this.TxtDistrict.Text + "',cArea ='" + this.TxtArea.Text + "',cState='" + SqlText(this.CmbState.Text) + "',cCountry='" + SqlText(this.CmbCountry.Text) + "',cPin='" + this.TxtPin.Text + "',cPhone='" + this.Txtphone.Text + "',cMobile= '" + this.TxtMobile.Text + "',cEmail= '" + this.TxtEmail.Text + "',cTaluka = '" + this.TxtTaluka.Text + "',cMobileNo2 = '" + this.TxtMobile2.Text + "',Telephoneno2 = '" + this.TxtPhone2.Text + "',cFaxNo = '" + this.TxtFaxNo.Text + "' Where nId =" + this.nRecID + " and nCodeNo = " + clsCommon.vCodeNo + " ");
                }
                // After saving, the form is emptied and nRecID reset, so the next Save creates a
                // new row unless another grid row is double-clicked.
                this.ClearRecord();
                this.nRecID = 0.0;
                // Reloading the grid shows a new row together with the id it was just given.
                this.Setgrid();
            }
        }

        /// <summary>
        /// Empties every input field for a fresh entry. It does not reset nRecID, so
        /// CmdClear_Click, CmdSave_Click and CmdDelete_Click reset that themselves where needed.
        /// </summary>
        private void ClearRecord()
        {
            this.TxtName.Text = "";
            this.TxtMName.Text = "";
            this.TxtSurName.Text = "";
            this.TxtFName.Text = "";
            // Gender and prefix are blanked here and then set to Male and S/O near the end of this
            // method. The later assignments decide what the user sees.
            this.CmbGender.Text = "";
            this.CmbPrefix.Text = "";
            this.TxtPan.Text = "";
            this.TxtDob.Text = "";
            // Status, State and Country are drop-down lists, so they are cleared by index and not
            // by text.
            this.CmbStatus.SelectedIndex = -1;
            this.TxtExInterest.Text = "";
            this.TxtPTNo.Text = "";
            this.TxtBuildNo.Text = "";
            this.TxtBuildName.Text = "";
            this.TxtStreet.Text = "";
            this.TxtCity.Text = "";
            this.TxtDistrict.Text = "";
            this.TxtArea.Text = "";
            this.CmbState.SelectedIndex = -1;
            this.CmbCountry.SelectedIndex = -1;
            this.TxtPin.Text = "";
            this.Txtphone.Text = "";
            this.TxtMobile.Text = "";
            this.TxtEmail.Text = "";
            // These defaults match the ones set when the form loads.
            this.CmbGender.Text = "Male";
            this.CmbPrefix.Text = "S/O";
            this.TxtTaluka.Text = "";
            this.TxtMobile2.Text = "";
            this.TxtPhone2.Text = "";
            this.TxtFaxNo.Text = "";
        }

        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or clears the Select column on every row. Turning this off also clears any
            // ticks made by hand.
            if (this.ChkAll.Checked)
            {
                for (int i = 0; i < this.GrdOwners.Rows.Count; i++)
                {
                    // Column 7 is the only column Setgrid leaves editable, so this is the only
                    // value that changes here.
                    this.GrdOwners[7, i].Value = true;
                }
            }
            else if (!this.ChkAll.Checked)
            {
                for (int j = 0; j < this.GrdOwners.Rows.Count; j++)
                {
                    this.GrdOwners[7, j].Value = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and then the base
            // form releases its own controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is filled before the combos. The Male and S/O defaults are set only after the
        /// gender and prefix lists get their items.
        /// </summary>
        private void FrmDtSignatory_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // This overrides the Control colour set for the group box in InitializeComponent.
            this.groupBox2.BackColor = SystemColors.GradientInactiveCaption;
            this.Setgrid();
            // clsCommon.fillCombo fills each list from the named source. Status, State and Country
            // can then only hold values from those lists, because all three are drop-down lists.
            clsCommon.fillCombo(this.CmbStatus, "VStatusSignatory");
            clsCommon.fillCombo(this.CmbState, "vDemoName");
            clsCommon.fillCombo(this.CmbCountry, "vCountryName");
            this.CmbGender.Items.Add("Male");
            this.CmbGender.Items.Add("Female");
            // Only S/O is added here, to match the Male default set on the next lines.
            this.CmbPrefix.Items.Add("S/O");
            // Setting Male also raises the gender SelectedIndexChanged handler, which rebuilds the
            // prefix list with S/O before the prefix is selected.
            this.CmbGender.Text = "Male";
            this.CmbPrefix.Text = "S/O";
        }

        private void FrmDtSignatory_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills every field from the tblSignatory row that matches nRecID and the current nCodeNo.
        /// When nRecID is 0 or no row matches, the fields keep whatever they held before.
        /// </summary>
        private void getDataFromGrid()
        {
            DataTable table = new DataTable();
            if (this.nRecID > 0.0)
            {
                string cmdText = "Select *  from tblSignatory where nCodeNo=" + clsCommon.vCodeNo + " and nId = " + this.nRecID + " ";
                table = this.od.Execute(cmdText, "tblSignatory");
                if (table.Rows.Count > 0)
                {
                    // The prefix is cleared before the stored values are loaded. Gender is then
                    // set before prefix, so the gender handler can rebuild the prefix list before
                    // the stored prefix is chosen from it.
                    this.CmbPrefix.SelectedIndex = -1;
                    // Concatenating with "" turns a DBNull column into an empty string.
                    this.TxtName.Text = "" + table.Rows[0]["cName"];
                    this.TxtMName.Text = "" + table.Rows[0]["cMidName"];
                    this.TxtSurName.Text = "" + table.Rows[0]["cSurName"];
                    this.TxtFName.Text = "" + table.Rows[0]["cFName"];
                    this.CmbGender.Text = "" + table.Rows[0]["cGender"];
                    this.CmbPrefix.Text = "" + table.Rows[0]["cPrefix"];
                    this.TxtPan.Text = "" + table.Rows[0]["cPAN"];
                    this.TxtDob.Text = "" + table.Rows[0]["cDOB"];
                    // Status is a drop-down list, so a stored value that fillCombo did not load
                    // cannot be shown. State and Country below behave the same way.
                    this.CmbStatus.Text = "" + table.Rows[0]["cStatus"];
                    // nExtent is numeric in the table and is shown here through its default string
                    // form.
                    this.TxtExInterest.Text = "" + table.Rows[0]["nExtent"];
                    this.TxtPTNo.Text = "" + table.Rows[0]["cPTNo"];
                    this.TxtBuildNo.Text = "" + table.Rows[0]["cBldNo"];
                    this.TxtBuildName.Text = "" + table.Rows[0]["cBldName"];
                    this.TxtStreet.Text = "" + table.Rows[0]["cStreet"];
                    this.TxtCity.Text = "" + table.Rows[0]["cCity"];
                    this.TxtDistrict.Text = "" + table.Rows[0]["cDistrict"];
                    this.TxtArea.Text = "" + table.Rows[0]["cArea"];
                    this.CmbState.Text = "" + table.Rows[0]["cState"];
                    this.CmbCountry.Text = "" + table.Rows[0]["cCountry"];
                    this.TxtPin.Text = "" + table.Rows[0]["cPin"];
                    this.Txtphone.Text = "" + table.Rows[0]["cPhone"];
                    this.TxtMobile.Text = "" + table.Rows[0]["cMobile"];
                    this.TxtEmail.Text = "" + table.Rows[0]["cEmail"];
                    this.TxtTaluka.Text = "" + table.Rows[0]["cTaluka"];
                    this.TxtMobile2.Text = "" + table.Rows[0]["cMobileNo2"];
                    this.TxtPhone2.Text = "" + table.Rows[0]["Telephoneno2"];
                    this.TxtFaxNo.Text = "" + table.Rows[0]["cFaxNo"];
                }
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void GrdOwners_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Column 0 holds the hidden id. Header clicks report row -1 and are ignored by the
                // check above.
                this.nRecID = Program.val("" + this.GrdOwners[0, e.RowIndex].Value);
                // nRecID is set before loading, so a later Save updates this record and Delete or
                // Report 106 act on it.
                this.getDataFromGrid();
            }
        }

        /// <summary>
        /// Lays the fields out in a table of 4 columns by 14 rows, with labels in columns 0 and 2
        /// and inputs in columns 1 and 3. The prefix list and the father's name box share one cell
        /// through a nested two-column table. The button row sits above the grid, and the two notes
        /// and Select All sit below it. Input limits set here include a maximum length of 10 for
        /// PAN and phone, 12 for mobile and 6 for pin. Extent of interest starts as "0.00".
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.groupBox2 = new GroupBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.ChkAll = new CheckBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.CmdReport105 = new Button();
            this.CmdForm106 = new Button();
            this.CmdExit = new Button();
            this.CmdClear = new Button();
            this.CmdDelete = new Button();
            this.CmdSave = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.CmbGender = new ComboBox();
            this.label36 = new Label();
            this.label41 = new Label();
            this.label64 = new Label();
            this.label37 = new Label();
            this.label40 = new Label();
            this.label39 = new Label();
            this.label63 = new Label();
            this.label58 = new Label();
            this.label46 = new Label();
            this.label49 = new Label();
            this.CmbCountry = new ComboBox();
            this.label48 = new Label();
            this.CmbState = new ComboBox();
            this.label47 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label52 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.CmbPrefix = new ComboBox();
            this.CmbStatus = new ComboBox();
            this.GrdOwners = new DataGridView();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.TxtName = new KDKText();
            this.TxtSurName = new KDKText();
            this.TxtDob = new KDKText();
            this.TxtMName = new KDKText();
            this.TxtMobile = new KDKText();
            this.TxtStreet = new KDKText();
            this.TxtBuildNo = new KDKText();
            this.TxtCity = new KDKText();
            this.TxtBuildName = new KDKText();
            this.TxtExInterest = new KDKText();
            this.TxtPan = new KDKText();
            this.TxtPTNo = new KDKText();
            this.TxtFName = new KDKText();
            this.TxtEmail = new KDKText();
            this.Txtphone = new KDKText();
            this.TxtFaxNo = new KDKText();
            this.TxtPin = new KDKText();
            this.TxtArea = new KDKText();
            this.TxtDistrict = new KDKText();
            this.TxtTaluka = new KDKText();
            this.TxtPhone2 = new KDKText();
            this.TxtMobile2 = new KDKText();
            this.kdkText1 = new KDKText();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize) this.GrdOwners).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Left) | AnchorStyles.Top;
            this.groupBox2.BackColor = SystemColors.Control;
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.ChkAll);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Controls.Add(this.GrdOwners);
            this.groupBox2.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox2.Location = new Point(3, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(782, 0x205);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Detail of The Key Person / Authorized Signatory";
            this.groupBox2.Enter += new EventHandler(this.groupBox2_Enter);
            this.label8.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.DarkRed;
            this.label8.Location = new Point(0x19, 0x1f2);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x1d5, 13);
            this.label8.TabIndex = 0x4a;
            this.label8.Text = "** Report 105 Is Generate For CheckBox Selection (Multiple At a Time)";
            this.label7.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DarkRed;
            this.label7.Location = new Point(0x19, 0x1df);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x216, 13);
            this.label7.TabIndex = 0x49;
            this.label7.Text = "* Report 106 is generated Selected Key Person ( Only One Key Person At a Time)";
            this.ChkAll.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ChkAll.AutoSize = true;
            this.ChkAll.Location = new Point(0x2a2, 0x1df);
            this.ChkAll.Name = "ChkAll";
            this.ChkAll.Size = new Size(0x57, 0x11);
            this.ChkAll.TabIndex = 0x48;
            this.ChkAll.Text = "Select All";
            this.ChkAll.UseVisualStyleBackColor = true;
            this.ChkAll.CheckedChanged += new EventHandler(this.ChkAll_CheckedChanged);
            this.tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.29412f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.23529f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.64706f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.64706f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.47059f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.12121f));
            this.tableLayoutPanel2.Controls.Add(this.CmdReport105, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdForm106, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdExit, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdClear, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdDelete, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdSave, 2, 0);
            this.tableLayoutPanel2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel2.Location = new Point(0x14b, 0x15b);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Size = new Size(0x1a9, 0x1c);
            this.tableLayoutPanel2.TabIndex = 0x47;
            this.CmdReport105.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdReport105.Location = new Point(0x66, 3);
            this.CmdReport105.Name = "CmdReport105";
            this.CmdReport105.Size = new Size(0x61, 0x16);
            this.CmdReport105.TabIndex = 4;
            this.CmdReport105.Text = "** Report 10&5";
            this.CmdReport105.UseVisualStyleBackColor = true;
            this.CmdReport105.Click += new EventHandler(this.CmdReport105_Click);
            this.CmdForm106.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdForm106.Location = new Point(3, 3);
            this.CmdForm106.Name = "CmdForm106";
            this.CmdForm106.Size = new Size(0x5d, 0x16);
            this.CmdForm106.TabIndex = 5;
            this.CmdForm106.Text = "* Report 10&6";
            this.CmdForm106.UseVisualStyleBackColor = true;
            this.CmdForm106.Click += new EventHandler(this.CmdForm106_Click);
            this.CmdExit.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdExit.Location = new Point(0x176, 3);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new Size(0x30, 0x16);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.CmdClear.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdClear.Location = new Point(0x141, 3);
            this.CmdClear.Name = "CmdClear";
            this.CmdClear.Size = new Size(0x2f, 0x16);
            this.CmdClear.TabIndex = 2;
            this.CmdClear.Text = "&Clear";
            this.CmdClear.UseVisualStyleBackColor = true;
            this.CmdClear.Click += new EventHandler(this.CmdClear_Click);
            this.CmdDelete.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdDelete.Location = new Point(0x107, 3);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new Size(0x34, 0x16);
            this.CmdDelete.TabIndex = 1;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new EventHandler(this.CmdDelete_Click);
            this.CmdSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.CmdSave.Location = new Point(0xcd, 3);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(0x34, 0x16);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.tableLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.86395f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.46939f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.78231f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.7483f));
            this.tableLayoutPanel1.Controls.Add(this.CmbGender, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label36, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label41, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label64, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label37, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtSurName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label40, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label39, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtDob, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtMName, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label63, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.TxtMobile, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.TxtStreet, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label44, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.TxtBuildNo, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label45, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label51, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.TxtCity, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.TxtBuildName, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.label52, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.TxtExInterest, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtPan, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtPTNo, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmbStatus, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label58, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.TxtEmail, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.label49, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.Txtphone, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.TxtFaxNo, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.TxtPin, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.label46, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.CmbCountry, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label48, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.CmbState, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.label47, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.label50, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.TxtArea, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.TxtDistrict, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label43, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.TxtTaluka, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.TxtPhone2, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.TxtMobile2, 3, 11);
            this.tableLayoutPanel1.Location = new Point(3, 0x11);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.181818f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(0x2df, 0x142);
            this.tableLayoutPanel1.TabIndex = 0;
            this.CmbGender.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            this.CmbGender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbGender.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbGender.FormattingEnabled = true;
            this.CmbGender.Location = new Point(0x1fc, 0x17);
            this.CmbGender.Margin = new Padding(0);
            this.CmbGender.Name = "CmbGender";
            this.CmbGender.Size = new Size(0xe3, 0x15);
            this.CmbGender.TabIndex = 3;
            this.CmbGender.SelectedIndexChanged += new EventHandler(this.CmbGender_SelectedIndexChanged);
            this.CmbGender.KeyDown += new KeyEventHandler(this.CmbGender_KeyDown);
            this.CmbGender.Leave += new EventHandler(this.CmbGender_Leave);
            this.label36.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label36.AutoSize = true;
            this.label36.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label36.Location = new Point(3, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0x8c, 0x17);
            this.label36.TabIndex = 2;
            this.label36.Text = "Name *";
            this.label41.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label41.AutoSize = true;
            this.label41.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label41.Location = new Point(0x18b, 0);
            this.label41.Name = "label41";
            this.label41.Size = new Size(110, 0x17);
            this.label41.TabIndex = 5;
            this.label41.Text = "Middle Name";
            this.label64.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label64.AutoSize = true;
            this.label64.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label64.Location = new Point(3, 0x2e);
            this.label64.Name = "label64";
            this.label64.Size = new Size(0x8c, 0x17);
            this.label64.TabIndex = 30;
            this.label64.Text = "Father /Husband Name";
            this.label37.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label37.AutoSize = true;
            this.label37.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label37.Location = new Point(3, 0x17);
            this.label37.Name = "label37";
            this.label37.Size = new Size(0x8c, 0x17);
            this.label37.TabIndex = 3;
            this.label37.Text = "SurName";
            this.label40.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label40.AutoSize = true;
            this.label40.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label40.Location = new Point(0x18b, 0x17);
            this.label40.Name = "label40";
            this.label40.Size = new Size(110, 0x17);
            this.label40.TabIndex = 6;
            this.label40.Text = "Gender";
            this.label39.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label39.AutoSize = true;
            this.label39.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label39.Location = new Point(0x18b, 0x2e);
            this.label39.Name = "label39";
            this.label39.Size = new Size(110, 0x17);
            this.label39.TabIndex = 7;
            this.label39.Text = "Date of Birth";
            this.label63.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label63.AutoSize = true;
            this.label63.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label63.Location = new Point(3, 0xff);
            this.label63.Name = "label63";
            this.label63.Size = new Size(0x8c, 0x19);
            this.label63.TabIndex = 0x38;
            this.label63.Text = "Mobile No*";
            this.label58.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label58.AutoSize = true;
            this.label58.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label58.Location = new Point(0x18b, 300);
            this.label58.Name = "label58";
            this.label58.Size = new Size(110, 0x16);
            this.label58.TabIndex = 0x3d;
            this.label58.Text = "E-mail*";
            this.label46.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label46.AutoSize = true;
            this.label46.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label46.Location = new Point(0x18b, 230);
            this.label46.Name = "label46";
            this.label46.Size = new Size(110, 0x19);
            this.label46.TabIndex = 13;
            this.label46.Text = "Pin";
            this.label49.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label49.Location = new Point(3, 0x118);
            this.label49.Name = "label49";
            this.label49.Size = new Size(0x8c, 20);
            this.label49.TabIndex = 0x11;
            this.label49.Text = "Phone No*";
            this.CmbCountry.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.CmbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbCountry.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbCountry.FormattingEnabled = true;
            this.CmbCountry.Location = new Point(0x92, 0xe8);
            this.CmbCountry.Margin = new Padding(0);
            this.CmbCountry.Name = "CmbCountry";
            this.CmbCountry.Size = new Size(0xf6, 0x15);
            this.CmbCountry.TabIndex = 0x11;
            this.CmbCountry.KeyDown += new KeyEventHandler(this.CmbCountry_KeyDown);
            this.label48.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label48.AutoSize = true;
            this.label48.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label48.Location = new Point(3, 0xe6);
            this.label48.Name = "label48";
            this.label48.Size = new Size(0x8c, 0x19);
            this.label48.TabIndex = 0x12;
            this.label48.Text = "Country";
            this.CmbState.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            this.CmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbState.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbState.FormattingEnabled = true;
            this.CmbState.Location = new Point(0x1fc, 0xcf);
            this.CmbState.Margin = new Padding(0);
            this.CmbState.Name = "CmbState";
            this.CmbState.Size = new Size(0xe3, 0x15);
            this.CmbState.Sorted = true;
            this.CmbState.TabIndex = 0x10;
            this.CmbState.KeyDown += new KeyEventHandler(this.CmbState_KeyDown);
            this.label47.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label47.AutoSize = true;
            this.label47.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label47.Location = new Point(0x18b, 0xcf);
            this.label47.Name = "label47";
            this.label47.Size = new Size(110, 0x17);
            this.label47.TabIndex = 12;
            this.label47.Text = "State";
            this.label43.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label43.AutoSize = true;
            this.label43.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label43.Location = new Point(0x18b, 0xb8);
            this.label43.Name = "label43";
            this.label43.Size = new Size(110, 0x17);
            this.label43.TabIndex = 11;
            this.label43.Text = "District";
            this.label44.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label44.AutoSize = true;
            this.label44.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label44.Location = new Point(3, 0xa1);
            this.label44.Name = "label44";
            this.label44.Size = new Size(0x8c, 0x17);
            this.label44.TabIndex = 10;
            this.label44.Text = "Street";
            this.label45.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label45.AutoSize = true;
            this.label45.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label45.Location = new Point(3, 0x8a);
            this.label45.Name = "label45";
            this.label45.Size = new Size(0x8c, 0x17);
            this.label45.TabIndex = 9;
            this.label45.Text = "Building No.";
            this.label50.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label50.Location = new Point(5, 210);
            this.label50.Margin = new Padding(5, 3, 5, 3);
            this.label50.Name = "label50";
            this.label50.Size = new Size(0x88, 0x11);
            this.label50.TabIndex = 0x10;
            this.label50.Text = "Area";
            this.label51.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label51.AutoSize = true;
            this.label51.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label51.Location = new Point(0x18b, 0xa1);
            this.label51.Name = "label51";
            this.label51.Size = new Size(110, 0x17);
            this.label51.TabIndex = 15;
            this.label51.Text = "City";
            this.label52.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label52.Location = new Point(0x18b, 0x8a);
            this.label52.Name = "label52";
            this.label52.Size = new Size(110, 0x17);
            this.label52.TabIndex = 14;
            this.label52.Text = "Name of Building";
            this.label1.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(3, 0x73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x8c, 0x17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Address :";
            this.label4.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x18b, 0x5c);
            this.label4.Name = "label4";
            this.label4.Size = new Size(110, 0x17);
            this.label4.TabIndex = 7;
            this.label4.Text = "P.Tax E.C. No.";
            this.label3.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(3, 0x45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x8c, 0x17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Extent of Interest  (%)";
            this.label6.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0x18b, 0x45);
            this.label6.Name = "label6";
            this.label6.Size = new Size(110, 0x17);
            this.label6.TabIndex = 0x45;
            this.label6.Text = "Status*";
            this.label5.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(3, 0x5c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x8c, 0x17);
            this.label5.TabIndex = 0x45;
            this.label5.Text = "PAN";
            this.tableLayoutPanel4.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.64341f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.35659f));
            this.tableLayoutPanel4.Controls.Add(this.CmbPrefix, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.TxtFName, 1, 0);
            this.tableLayoutPanel4.Location = new Point(0x92, 0x2e);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel4.Size = new Size(0xf6, 0x17);
            this.tableLayoutPanel4.TabIndex = 4;
            this.CmbPrefix.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbPrefix.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbPrefix.FormattingEnabled = true;
            this.CmbPrefix.Location = new Point(0, 0);
            this.CmbPrefix.Margin = new Padding(0);
            this.CmbPrefix.Name = "CmbPrefix";
            this.CmbPrefix.Size = new Size(0x3a, 0x15);
            this.CmbPrefix.TabIndex = 0;
            this.CmbPrefix.KeyDown += new KeyEventHandler(this.CmbPrefix_KeyDown);
            this.CmbStatus.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            this.CmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbStatus.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbStatus.FormattingEnabled = true;
            this.CmbStatus.Location = new Point(0x1fc, 0x45);
            this.CmbStatus.Margin = new Padding(0);
            this.CmbStatus.Name = "CmbStatus";
            this.CmbStatus.Size = new Size(0xe3, 0x15);
            this.CmbStatus.TabIndex = 6;
            this.CmbStatus.KeyDown += new KeyEventHandler(this.CmbStatus_KeyDown_1);
            this.GrdOwners.AllowUserToAddRows = false;
            this.GrdOwners.AllowUserToDeleteRows = false;
            this.GrdOwners.AllowUserToResizeRows = false;
            this.GrdOwners.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.GrdOwners.ColumnHeadersDefaultCellStyle = style;
            this.GrdOwners.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdOwners.Location = new Point(0x13, 0x17a);
            this.GrdOwners.Name = "GrdOwners";
            this.GrdOwners.ReadOnly = true;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.GrdOwners.RowHeadersDefaultCellStyle = style2;
            this.GrdOwners.Size = new Size(0x2e2, 0x62);
            this.GrdOwners.TabIndex = 0;
            this.GrdOwners.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdOwners_CellDoubleClick);
            this.tableLayoutPanel3.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right) | AnchorStyles.Left) | AnchorStyles.Top;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.94565f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.51087f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.89674f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.64674f));
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel3.Size = new Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            this.label2.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x17, 100);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name *";
            this.label9.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(3, 300);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x8c, 0x16);
            this.label9.TabIndex = 0x3d;
            this.label9.Text = "Fax No.";
            this.label10.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(0x18b, 280);
            this.label10.Name = "label10";
            this.label10.Size = new Size(110, 20);
            this.label10.TabIndex = 0x3d;
            this.label10.Text = "Phone No.2";
            this.label11.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(0x18b, 0xff);
            this.label11.Name = "label11";
            this.label11.Size = new Size(110, 0x19);
            this.label11.TabIndex = 0x3d;
            this.label11.Text = "Mobile No.2";
            this.label12.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(3, 0xb8);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x8c, 0x17);
            this.label12.TabIndex = 10;
            this.label12.Text = "Taluka";
            this.TxtName.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtName.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtName.LimitMax = 9.9999999999999E+13;
            this.TxtName.LimitMin = -9.9999999999999E+13;
            this.TxtName.Location = new Point(0x92, 0);
            this.TxtName.Margin = new Padding(0);
            this.TxtName.MaxLength = 0x4b;
            this.TxtName.Name = "TxtName";
            this.TxtName.ReadOnly = false;
            this.TxtName.Size = new Size(0xf6, 0x17);
            this.TxtName.TabIndex = 0;
            this.TxtName.TextType = enTextType.typText;
            this.TxtName.TextValue = "";
            this.TxtName.TextChange += new EventHandler(this.TxtName_TextChange);
            this.TxtSurName.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtSurName.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSurName.LimitMax = 100.0;
            this.TxtSurName.LimitMin = 0.0;
            this.TxtSurName.Location = new Point(0x92, 0x17);
            this.TxtSurName.Margin = new Padding(0);
            this.TxtSurName.MaxLength = 0x4b;
            this.TxtSurName.Name = "TxtSurName";
            this.TxtSurName.ReadOnly = false;
            this.TxtSurName.Size = new Size(0xf6, 0x17);
            this.TxtSurName.TabIndex = 2;
            this.TxtSurName.TextType = enTextType.typText;
            this.TxtSurName.TextValue = "";
            this.TxtDob.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtDob.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtDob.LimitMax = 9.9999999999999E+13;
            this.TxtDob.LimitMin = -9.9999999999999E+13;
            this.TxtDob.Location = new Point(0x1fc, 0x2e);
            this.TxtDob.Margin = new Padding(0);
            this.TxtDob.MaxLength = 10;
            this.TxtDob.Name = "TxtDob";
            this.TxtDob.ReadOnly = false;
            this.TxtDob.Size = new Size(0xe3, 0x17);
            this.TxtDob.TabIndex = 4;
            this.TxtDob.TextType = enTextType.typDate;
            this.TxtDob.TextValue = "";
            this.TxtDob.Load += new EventHandler(this.TxtDob_Load);
            this.TxtMName.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.TxtMName.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtMName.LimitMax = 9.9999999999999E+13;
            this.TxtMName.LimitMin = -9.9999999999999E+13;
            this.TxtMName.Location = new Point(0x1fc, 0);
            this.TxtMName.Margin = new Padding(0);
            this.TxtMName.MaxLength = 0x4b;
            this.TxtMName.Name = "TxtMName";
            this.TxtMName.ReadOnly = false;
            this.TxtMName.Size = new Size(0xe3, 0x17);
            this.TxtMName.TabIndex = 1;
            this.TxtMName.TextType = enTextType.typText;
            this.TxtMName.TextValue = "";
            this.TxtMobile.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtMobile.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtMobile.LimitMax = 9.9999999999999E+13;
            this.TxtMobile.LimitMin = -9.9999999999999E+13;
            this.TxtMobile.Location = new Point(0x92, 0xff);
            this.TxtMobile.Margin = new Padding(0);
            this.TxtMobile.MaxLength = 12;
            this.TxtMobile.Name = "TxtMobile";
            this.TxtMobile.ReadOnly = false;
            this.TxtMobile.Size = new Size(0xf6, 0x19);
            this.TxtMobile.TabIndex = 0x13;
            this.TxtMobile.TextType = enTextType.typIntString;
            this.TxtMobile.TextValue = "";
            this.TxtStreet.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtStreet.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtStreet.LimitMax = 9.9999999999999E+13;
            this.TxtStreet.LimitMin = -9.9999999999999E+13;
            this.TxtStreet.Location = new Point(0x92, 0xa1);
            this.TxtStreet.Margin = new Padding(0);
            this.TxtStreet.MaxLength = 100;
            this.TxtStreet.Name = "TxtStreet";
            this.TxtStreet.ReadOnly = false;
            this.TxtStreet.Size = new Size(0xf6, 0x17);
            this.TxtStreet.TabIndex = 11;
            this.TxtStreet.TextType = enTextType.typText;
            this.TxtStreet.TextValue = "";
            this.TxtBuildNo.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtBuildNo.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtBuildNo.LimitMax = 9.9999999999999E+13;
            this.TxtBuildNo.LimitMin = -9.9999999999999E+13;
            this.TxtBuildNo.Location = new Point(0x92, 0x8a);
            this.TxtBuildNo.Margin = new Padding(0);
            this.TxtBuildNo.MaxLength = 50;
            this.TxtBuildNo.Name = "TxtBuildNo";
            this.TxtBuildNo.ReadOnly = false;
            this.TxtBuildNo.Size = new Size(0xf6, 0x17);
            this.TxtBuildNo.TabIndex = 9;
            this.TxtBuildNo.TextType = enTextType.typText;
            this.TxtBuildNo.TextValue = "";
            this.TxtCity.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtCity.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtCity.LimitMax = 9.9999999999999E+13;
            this.TxtCity.LimitMin = -9.9999999999999E+13;
            this.TxtCity.Location = new Point(0x1fc, 0xa1);
            this.TxtCity.Margin = new Padding(0);
            this.TxtCity.MaxLength = 100;
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.ReadOnly = false;
            this.TxtCity.Size = new Size(0xe3, 0x17);
            this.TxtCity.TabIndex = 12;
            this.TxtCity.TextType = enTextType.typText;
            this.TxtCity.TextValue = "";
            this.TxtBuildName.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtBuildName.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtBuildName.LimitMax = 9.9999999999999E+13;
            this.TxtBuildName.LimitMin = -9.9999999999999E+13;
            this.TxtBuildName.Location = new Point(0x1fc, 0x8a);
            this.TxtBuildName.Margin = new Padding(0);
            this.TxtBuildName.MaxLength = 100;
            this.TxtBuildName.Name = "TxtBuildName";
            this.TxtBuildName.ReadOnly = false;
            this.TxtBuildName.Size = new Size(0xe3, 0x17);
            this.TxtBuildName.TabIndex = 10;
            this.TxtBuildName.TextType = enTextType.typText;
            this.TxtBuildName.TextValue = "";
            this.TxtExInterest.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtExInterest.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtExInterest.LimitMax = 9.9999999999999E+13;
            this.TxtExInterest.LimitMin = -9.9999999999999E+13;
            this.TxtExInterest.Location = new Point(0x92, 0x45);
            this.TxtExInterest.Margin = new Padding(0);
            this.TxtExInterest.MaxLength = 15;
            this.TxtExInterest.Name = "TxtExInterest";
            this.TxtExInterest.ReadOnly = false;
            this.TxtExInterest.Size = new Size(0xf6, 0x17);
            this.TxtExInterest.TabIndex = 5;
            this.TxtExInterest.TextType = enTextType.typSingedReal;
            this.TxtExInterest.TextValue = "0.00";
            this.TxtExInterest.TextChange += new EventHandler(this.TxtExInterest_TextChange);
            this.TxtExInterest.Leave += new EventHandler(this.TxtExInterest_Leave);
            this.TxtPan.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtPan.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPan.LimitMax = 9.9999999999999E+13;
            this.TxtPan.LimitMin = -9.9999999999999E+13;
            this.TxtPan.Location = new Point(0x92, 0x5c);
            this.TxtPan.Margin = new Padding(0);
            this.TxtPan.MaxLength = 10;
            this.TxtPan.Name = "TxtPan";
            this.TxtPan.ReadOnly = false;
            this.TxtPan.Size = new Size(0xf6, 0x17);
            this.TxtPan.TabIndex = 7;
            this.TxtPan.TextType = enTextType.typText;
            this.TxtPan.TextValue = "";
            this.TxtPan.Leave += new EventHandler(this.TxtPan_Leave);
            this.TxtPTNo.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtPTNo.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPTNo.LimitMax = 9.9999999999999E+13;
            this.TxtPTNo.LimitMin = -9.9999999999999E+13;
            this.TxtPTNo.Location = new Point(0x1fc, 0x5c);
            this.TxtPTNo.Margin = new Padding(0);
            this.TxtPTNo.MaxLength = 20;
            this.TxtPTNo.Name = "TxtPTNo";
            this.TxtPTNo.ReadOnly = false;
            this.TxtPTNo.Size = new Size(0xe3, 0x17);
            this.TxtPTNo.TabIndex = 8;
            this.TxtPTNo.TextType = enTextType.typText;
            this.TxtPTNo.TextValue = "";
            this.TxtFName.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtFName.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtFName.LimitMax = 9.9999999999999E+13;
            this.TxtFName.LimitMin = -9.9999999999999E+13;
            this.TxtFName.Location = new Point(0x3a, 0);
            this.TxtFName.Margin = new Padding(0);
            this.TxtFName.MaxLength = 0x4b;
            this.TxtFName.Name = "TxtFName";
            this.TxtFName.ReadOnly = false;
            this.TxtFName.Size = new Size(0xbc, 0x17);
            this.TxtFName.TabIndex = 1;
            this.TxtFName.TextType = enTextType.typText;
            this.TxtFName.TextValue = "";
            this.TxtEmail.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtEmail.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtEmail.LimitMax = 9.9999999999999E+13;
            this.TxtEmail.LimitMin = -9.9999999999999E+13;
            this.TxtEmail.Location = new Point(0x1fc, 300);
            this.TxtEmail.Margin = new Padding(0);
            this.TxtEmail.MaxLength = 100;
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.ReadOnly = false;
            this.TxtEmail.Size = new Size(0xe3, 0x16);
            this.TxtEmail.TabIndex = 0x18;
            this.TxtEmail.TextType = enTextType.typText;
            this.TxtEmail.TextValue = "";
            this.TxtEmail.Leave += new EventHandler(this.TxtEmail_Leave);
            this.Txtphone.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.Txtphone.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Txtphone.LimitMax = 9.9999999999999E+13;
            this.Txtphone.LimitMin = -9.9999999999999E+13;
            this.Txtphone.Location = new Point(0x92, 280);
            this.Txtphone.Margin = new Padding(0);
            this.Txtphone.MaxLength = 10;
            this.Txtphone.Name = "Txtphone";
            this.Txtphone.ReadOnly = false;
            this.Txtphone.Size = new Size(0xf6, 20);
            this.Txtphone.TabIndex = 0x15;
            this.Txtphone.TextType = enTextType.typIntString;
            this.Txtphone.TextValue = "";
            this.TxtFaxNo.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtFaxNo.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtFaxNo.LimitMax = 9.9999999999999E+13;
            this.TxtFaxNo.LimitMin = -9.9999999999999E+13;
            this.TxtFaxNo.Location = new Point(0x92, 300);
            this.TxtFaxNo.Margin = new Padding(0);
            this.TxtFaxNo.MaxLength = 100;
            this.TxtFaxNo.Name = "TxtFaxNo";
            this.TxtFaxNo.ReadOnly = false;
            this.TxtFaxNo.Size = new Size(0xf6, 0x16);
            this.TxtFaxNo.TabIndex = 0x17;
            this.TxtFaxNo.TextType = enTextType.typText;
            this.TxtFaxNo.TextValue = "";
            this.TxtFaxNo.Leave += new EventHandler(this.TxtEmail_Leave);
            this.TxtPin.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtPin.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPin.LimitMax = 999999.0;
            this.TxtPin.LimitMin = -9.9999999999999E+13;
            this.TxtPin.Location = new Point(0x1fc, 230);
            this.TxtPin.Margin = new Padding(0);
            this.TxtPin.MaxLength = 6;
            this.TxtPin.Name = "TxtPin";
            this.TxtPin.ReadOnly = false;
            this.TxtPin.Size = new Size(0xe3, 0x19);
            this.TxtPin.TabIndex = 0x12;
            this.TxtPin.TextType = enTextType.typIntString;
            this.TxtPin.TextValue = "";
            this.TxtPin.Leave += new EventHandler(this.TxtPin_Leave);
            this.TxtArea.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtArea.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtArea.LimitMax = 9.9999999999999E+13;
            this.TxtArea.LimitMin = -9.9999999999999E+13;
            this.TxtArea.Location = new Point(0x92, 0xcf);
            this.TxtArea.Margin = new Padding(0);
            this.TxtArea.MaxLength = 100;
            this.TxtArea.Name = "TxtArea";
            this.TxtArea.ReadOnly = false;
            this.TxtArea.Size = new Size(0xf6, 0x17);
            this.TxtArea.TabIndex = 15;
            this.TxtArea.TextType = enTextType.typText;
            this.TxtArea.TextValue = "";
            this.TxtDistrict.Anchor = (((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Bottom) | AnchorStyles.Top);
            this.TxtDistrict.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtDistrict.LimitMax = 9.9999999999999E+13;
            this.TxtDistrict.LimitMin = -9.9999999999999E+13;
            this.TxtDistrict.Location = new Point(0x1fc, 0xb8);
            this.TxtDistrict.Margin = new Padding(0);
            this.TxtDistrict.MaxLength = 100;
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.ReadOnly = false;
            this.TxtDistrict.Size = new Size(0xe3, 0x17);
            this.TxtDistrict.TabIndex = 14;
            this.TxtDistrict.TextType = enTextType.typText;
            this.TxtDistrict.TextValue = "";
            this.TxtTaluka.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtTaluka.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtTaluka.LimitMax = 9.9999999999999E+13;
            this.TxtTaluka.LimitMin = -9.9999999999999E+13;
            this.TxtTaluka.Location = new Point(0x92, 0xb8);
            this.TxtTaluka.Margin = new Padding(0);
            this.TxtTaluka.MaxLength = 100;
            this.TxtTaluka.Name = "TxtTaluka";
            this.TxtTaluka.ReadOnly = false;
            this.TxtTaluka.Size = new Size(0xf6, 0x17);
            this.TxtTaluka.TabIndex = 13;
            this.TxtTaluka.TextType = enTextType.typText;
            this.TxtTaluka.TextValue = "";
            this.TxtPhone2.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtPhone2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPhone2.LimitMax = 9.9999999999999E+13;
            this.TxtPhone2.LimitMin = -9.9999999999999E+13;
            this.TxtPhone2.Location = new Point(0x1fc, 280);
            this.TxtPhone2.Margin = new Padding(0);
            this.TxtPhone2.MaxLength = 100;
            this.TxtPhone2.Name = "TxtPhone2";
            this.TxtPhone2.ReadOnly = false;
            this.TxtPhone2.Size = new Size(0xe3, 20);
            this.TxtPhone2.TabIndex = 0x16;
            this.TxtPhone2.TextType = enTextType.typIntString;
            this.TxtPhone2.TextValue = "";
            this.TxtPhone2.Leave += new EventHandler(this.TxtEmail_Leave);
            this.TxtMobile2.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.TxtMobile2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtMobile2.LimitMax = 9.9999999999999E+13;
            this.TxtMobile2.LimitMin = -9.9999999999999E+13;
            this.TxtMobile2.Location = new Point(0x1fc, 0x101);
            this.TxtMobile2.Margin = new Padding(0);
            this.TxtMobile2.MaxLength = 100;
            this.TxtMobile2.Name = "TxtMobile2";
            this.TxtMobile2.ReadOnly = false;
            this.TxtMobile2.Size = new Size(0xe3, 20);
            this.TxtMobile2.TabIndex = 20;
            this.TxtMobile2.TextType = enTextType.typIntString;
            this.TxtMobile2.TextValue = "";
            this.TxtMobile2.Leave += new EventHandler(this.TxtEmail_Leave);
            this.kdkText1.Anchor = AnchorStyles.Right | AnchorStyles.Left;
            this.kdkText1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.kdkText1.LimitMax = 9.9999999999999E+13;
            this.kdkText1.LimitMin = -9.9999999999999E+13;
            this.kdkText1.Location = new Point(0x6d, 0);
            this.kdkText1.Margin = new Padding(0);
            this.kdkText1.MaxLength = 0x4b;
            this.kdkText1.Name = "kdkText1";
            this.kdkText1.ReadOnly = false;
            this.kdkText1.Size = new Size(0xfd, 0x1a);
            this.kdkText1.TabIndex = 0;
            this.kdkText1.TextType = enTextType.typText;
            this.kdkText1.TextValue = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x311, 0x206);
            base.Controls.Add(this.groupBox2);
            base.Name = "FrmDtSignatory";
            this.Text = "Detail of The Key Person / Authorized Signatory";
            base.Load += new EventHandler(this.FrmDtSignatory_Load);
            base.Resize += new EventHandler(this.FrmDtSignatory_Resize);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((ISupportInitialize) this.GrdOwners).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds GrdOwners from tblSignatory for the current nCodeNo. The column order set here
        /// fixes the indexes that CmdReport105_Click, ChkAll_CheckedChanged and
        /// GrdOwners_CellDoubleClick read: 0 is the id and 7 is Select.
        /// </summary>
        private void Setgrid()
        {
            string sql = "";
            DataTable table = new DataTable();
            // Rows and columns are rebuilt from scratch on every call. This drops any check box
            // ticks made before a save or delete.
            this.GrdOwners.Rows.Clear();
            this.GrdOwners.Columns.Clear();
            // Columns are added in the same order as the fields selected below, so column k
            // receives the k-th value in the loop.
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Nid";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Name";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Father Name / Husband Name";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "PAN";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Date of Birth";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "MobileNo";
            this.GrdOwners.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Extent of Interest";
            this.GrdOwners.Columns.Add(column);
            DataGridViewCheckBoxColumn column2 = new DataGridViewCheckBoxColumn();
            column2.HeaderText = "Select";
            this.GrdOwners.Columns.Add(column2);
            // Only rows for the current nCodeNo are listed.
            sql = "select nid,cName ,cFName ,cPAN , cDOB ,cMobile ,nExtent from tblSignatory Where nCodeNo=" + clsCommon.vCodeNo + " ";
            // No ORDER BY is given, so rows appear in whatever order the query returns them.
            table = this.od.Execute(sql, "tblSignatory");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // One row is added per record, so row i of the grid matches row i of the table.
                this.GrdOwners.Rows.Add(1);
                this.GrdOwners[0, i].Value = table.Rows[i]["nid"];
                this.GrdOwners[1, i].Value = table.Rows[i]["cName"];
                this.GrdOwners[2, i].Value = table.Rows[i]["cFName"];
                this.GrdOwners[3, i].Value = table.Rows[i]["cPAN"];
                this.GrdOwners[4, i].Value = table.Rows[i]["cDOB"];
                this.GrdOwners[5, i].Value = table.Rows[i]["cMobile"];
                this.GrdOwners[6, i].Value = table.Rows[i]["nExtent"];
            }
            // The header colour comes from ThemsColors and replaces the Control colour the
            // designer set for headers.
            this.GrdOwners.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;
            // Auto-sizing runs first. The fixed widths set below then replace it for every column,
            // while the last column keeps its Fill mode.
            this.GrdOwners.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            // The last column, the Select box, is set to fill the space left over.
            this.GrdOwners.Columns[this.GrdOwners.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GrdOwners.DefaultCellStyle.Font = new Font(this.GrdOwners.Font, FontStyle.Regular);
            // The grid as a whole is made editable, and the loop below locks every column except
            // the check box column 7.
            this.GrdOwners.ReadOnly = false;
            // The id column stays in the grid for reports and double-click lookups, but it is
            // hidden from the user.
            this.GrdOwners.Columns[0].Visible = false;
            // Widths are in pixels. For example, the Name column is 160 wide and the Select column
            // is 0x4b, that is 75.
            this.GrdOwners.Columns[1].Width = 160;
            this.GrdOwners.Columns[2].Width = 200;
            this.GrdOwners.Columns[3].Width = 90;
            this.GrdOwners.Columns[4].Width = 100;
            this.GrdOwners.Columns[5].Width = 0x7d;
            this.GrdOwners.Columns[6].Width = 150;
            this.GrdOwners.Columns[7].Width = 0x4b;
            this.GrdOwners.Columns[0].ReadOnly = true;
            this.GrdOwners.Columns[1].ReadOnly = true;
            this.GrdOwners.Columns[2].ReadOnly = true;
            this.GrdOwners.Columns[3].ReadOnly = true;
            this.GrdOwners.Columns[4].ReadOnly = true;
            this.GrdOwners.Columns[5].ReadOnly = true;
            this.GrdOwners.Columns[6].ReadOnly = true;
            this.GrdOwners.Columns[7].ReadOnly = false;
        }

        private void TxtDob_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler is also wired to the fax, second phone and second mobile boxes. Whichever
        /// box the user leaves, it always checks and may clear TxtEmail.
        /// </summary>
        private void TxtEmail_Leave(object sender, EventArgs e)
        {
            // The address is lowercased before it is tested. An empty box is allowed and skips the
            // test.
            this.TxtEmail.Text = this.TxtEmail.Text.ToLower();
            Regex regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            if (this.TxtEmail.Text.Length > 0)
            {
                if (!regex.IsMatch(this.TxtEmail.Text))
                {
                    MessageBox.Show("Wrong Email Id ...!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A value that does not match the pattern is cleared, which also makes Save
                    // stop at the required-email check.
                    this.TxtEmail.Text = "";
                }
            }
        }

        /// <summary>
        /// Values above 100 percent are capped. For example, 150 is replaced by "100".
        /// </summary>
        private void TxtExInterest_Leave(object sender, EventArgs e)
        {
            // The value is read through Program.val, so this check compares the number it returns
            // against 100.
            if (Program.val(this.TxtExInterest.Text + "") > 100.0)
            {
                MessageBox.Show("Cannot Greater Than 100 ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtExInterest.Text = "100";
            }
        }

        /// <summary>
        /// The same cap is applied while typing. Setting Text to "100" raises this event again, but
        /// that value passes the test and it stops there.
        /// </summary>
        private void TxtExInterest_TextChange(object sender, EventArgs e)
        {
            string extent = this.TxtExInterest.Text + "";
            if (Program.val(extent) > 100.0)
            {
                MessageBox.Show("Cannot Greater Than 100 ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtExInterest.Text = "100";
            }
        }

        private void TxtName_TextChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The PAN is uppercased before clsCommon.validatPANNo checks it. A non-empty result is the
        /// error text to show, and the box is then cleared and given back the focus.
        /// </summary>
        private void TxtPan_Leave(object sender, EventArgs e)
        {
            this.TxtPan.Text = this.TxtPan.Text.ToUpper();
            string panError = clsCommon.validatPANNo(this.TxtPan.Text);
            if (panError != "")
            {
                // The caption is the application's ProductName, not the fixed title used by the
                // other messages on this form.
                MessageBox.Show(panError, System.Windows.Forms.Application.ProductName);
                this.TxtPan.Text = "";
                this.TxtPan.Focus();
            }
        }

        private void TxtPin_Leave(object sender, EventArgs e)
        {
            // An empty pin is allowed. A non-empty pin shorter than the 6-character maximum length
            // is cleared; for example, "4110" is removed.
            if ((this.TxtPin.Text != "") && (this.TxtPin.Text.Length < 6))
            {
                MessageBox.Show("Length Must be 6 Digit", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Clearing the pin does not return the focus to the box, unlike the PAN check
                // above.
                this.TxtPin.Text = "";
            }
        }
    }
}
