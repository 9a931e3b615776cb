/*
 * Lets a user look up rows of tblBSRCodeMaster in a grid and copy one row's code, bank name and
 * branch name into a grid owned by the caller. On load the grid lists every row, and the city list
 * is filled. Picking a city refills the bank list, and picking a bank refills the branch list,
 * through chained SelectedIndexChanged handlers that share the DT field. Search builds an exact
 * AND filter from the three lists. Add.Search queries one column chosen in CmbLook, using the mode
 * chosen in CmbMatch. Select or a double-click on a cell writes into the DataGridView given to the
 * constructor, then closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;

namespace ValraNex.Forms
{
    public class FrmBSRCodeMaster : Form
    {
        public static string vTypeC;
        clsCommon ob = new clsCommon();
        /// <summary>
        /// Every query in this form goes through this object as SQL text built by concatenation.
        /// Execute feeds the combo lists and setDataSet feeds the result grid.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Shared by the load, the list handlers and both searches, and each one reassigns it. A
        /// control that was bound earlier keeps the table object it was given, not whatever DT
        /// points to later.
        /// </summary>
        System.Data.DataTable DT = new System.Data.DataTable();
        /// <summary>
        /// The caller's grid, which Select writes into. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        DataGridView DGrid;
        private Button CmdExit;
        private GroupBox GrpBSRCode;
        private Label lblCity;
        private Label lblBAddress;
        private Label lblBranchName;
        private Label lblBankName;
        private Label lblBCode;
        private DataGridView GRdBSRCode;
        private KDKText TxtBsrCode;
        private Button CmdSelect;
        private ComboBox CmbCity;
        private Button CmdSearch;
        private ComboBox CmbBranchName;
        private ComboBox CmbBankName;
        private Button CmdAddSearch;
        private ComboBox CmbMatch;
        private ComboBox CmbLook;
        private Label lblMatch;
        private Button CmdSelectB;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the form with no caller grid, so DGrid stays null.
        /// </summary>
        public FrmBSRCodeMaster()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps a reference to the caller's grid, so Select changes that grid directly. Its
        /// columns 0, 2, 3 and 7 must exist for the writes in CmdSelectB_Click.
        /// </summary>
        public FrmBSRCodeMaster(DataGridView  dt)
        {
            InitializeComponent();
            DGrid = dt;
        }
        /// <summary>
        /// Doubles each single quote so typed text stays inside the SQL string literal, e.g. O'Neil
        /// becomes O''Neil. Null gives an empty string, so callers can pass a combo's Text without
        /// checking it.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Fills the grid with every code and loads the city list. It also fills the two option
        /// lists that the extra search reads by their exact text.
        /// </summary>
        private void FrmBSRCodeMaster_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // This overrides the designer's DropDownList style for the bank and branch lists as
            // well, so users can type a value. Typed text goes into the queries as it is, even
            // when it is not in the list.
            CmbCity.DropDownStyle = ComboBoxStyle.DropDown ;
            CmbBankName.DropDownStyle = ComboBoxStyle.DropDown;
            CmbBranchName.DropDownStyle = ComboBoxStyle.DropDown ;
            // Runs before the city list is bound, so the grid already shows every row while the
            // list events fire.
            Setgrid();
            // Cities are trimmed and distinct, so the list holds one entry per city even where
            // stored values differ only by padding.
            DT = Con.Execute("SELECT Distinct trim(cCity) as `City`  from tblBSRCodeMaster  order by trim(cCity)", "tblBSRCodeMaster");
            // Binding the data source selects the first city and raises SelectedIndexChanged,
            // which loads that city's banks. The resets below then leave all three boxes blank, so
            // the plain search starts with no filter.
            CmbCity.DataSource = DT;
            // DisplayMember names the City alias from the query above, so the list shows the
            // trimmed city text.
            CmbCity.DisplayMember = "City";
            CmbCity.SelectedIndex = -1;
            CmbBankName.SelectedIndex = -1;
            CmbBranchName.SelectedIndex = -1;
            // CmdAddSearch_Click compares against these exact captions, so renaming an item here
            // means changing the matching branch there too.
            CmbMatch.Items.Add("Any");
            CmbMatch.Items.Add("Start With");
            CmbMatch.Items.Add("Whole Word");
            // Index 0 selects "Any" here, and index 0 selects "BSR Code" in CmbLook below. An
            // Add.Search with an empty box therefore takes its full-list branch.
            CmbMatch.SelectedIndex = 0;
            CmbLook.Items.Add("BSR Code");
            CmbLook.Items.Add("Bank Name");
            CmbLook.Items.Add("Branch Name");
            CmbLook.Items.Add("Branch Address");
            CmbLook.Items.Add("City");
            CmbLook.SelectedIndex = 0;

        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the caller's grid.
            this.Close();
        }
        /// <summary>
        /// Shows every code in nID order. Column 3 is the Address column and takes up the spare
        /// width. This needs at least four columns in the result.
        /// </summary>
        private void Setgrid()
        {
            string str = "";
            string s=string.Empty ;
            bool flgCnt = false;
            System.Data.DataTable DTC = new System.Data.DataTable();
            // Column positions are 0 code, 1 bank, 2 branch, 3 address, 4 city and 5 state.
            // CmdSelectB_Click reads cells 0, 1 and 2 by these positions, so a reordered SELECT
            // changes what gets copied.
            str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster   order by nID";
            DTC = Con.setDataSet(str, "tblBSRCodeMaster");
            GRdBSRCode.DataSource = DTC;
            // Columns exist only once DataSource is set, so this has to run after the binding.
            GRdBSRCode.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Linked to the text box's TextChange event but empty, so typing does not search. Results
        /// change only through the search buttons.
        /// </summary>
        private void TxtBsrCode_TextChange(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs the external utility and waits at most 1 ms before returning. The button wired to
        /// this is hidden in the designer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            Microsoft.VisualBasic.Interaction.Shell(Application.StartupPath  + "\\New Utility\\MahaVATForms.exe", Microsoft.VisualBasic.AppWinStyle.NormalFocus, true, 1);
        }

        /// <summary>
        /// Refills the bank list with the trimmed bank names for the chosen city. Binding this list
        /// in turn fires the bank handler, which refills the branch list.
        /// </summary>
        private void CmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a city Pune, the filter is trim(cCity) = 'Pune'. The text is used as shown in
            // the box, including text typed by the user that is not in the list.
            DT = Con.Execute("SELECT Distinct trim(cBankName) as `Bank Name`  from tblBSRCodeMaster Where trim(cCity) = '" + SqlText(CmbCity.Text)  + "'  order by trim(cBankName)", "tblBSRCodeMaster1");
            // Rebinding replaces the bank list. CmbCity keeps its own city table even though DT
            // now points to the bank table.
            CmbBankName.DataSource = DT;
            CmbBankName.DisplayMember = "Bank Name";
        }

        /// <summary>
        /// Linked in the designer to CmbBranchName's SelectedIndexChanged, not to CmbMatch. Picking
        /// a branch therefore runs no query.
        /// </summary>
        private void CmbMatch_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The branch list is filtered by bank only, not by city, so it can show branches of that
        /// bank in other cities.
        /// </summary>
        private void CmbBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a bank ABC, the filter is trim(cBankName) = 'ABC'. The resulting table becomes
            // the branch list's data source on the next line.
            DT = Con.Execute("SELECT Distinct trim(cBranchName) as `Branch Name`  from tblBSRCodeMaster Where trim(cBankName) = '" + SqlText(CmbBankName.Text) + "'  order by trim(cBranchName)", "tblBSRCodeMaster1");
            CmbBranchName.DataSource = DT;
            CmbBranchName.DisplayMember = "Branch Name";
        }

        /// <summary>
        /// Builds an exact-match filter from whichever of city, bank and branch are non-empty. If
        /// all three are empty, it lists every code in nID order.
        /// </summary>
        private void CmdSearch_Click(object sender, EventArgs e)
        {
            string str = "";
            string s = string.Empty;
            bool flgCnt = false;
            // The test is against exactly "". A box holding only spaces is not empty, so it adds a
            // condition such as cCity = ' '.
            if (CmbCity.Text == "" && CmbBranchName.Text =="" && CmbBankName .Text =="" )
            {
            str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `cState`  from tblBSRCodeMaster   order by nID";
            }
            else
            {
                // This text ends in "Where ". The else branch runs only when at least one box is
                // non-empty, so s always adds at least one condition.
                str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where ";
                // flgCnt records that a condition is already written, so "And" goes only between
                // conditions and never before the first one.
                if (CmbCity.Text != "")
                {
                    // These conditions compare the stored columns without trimming, while the
                    // lists hold trimmed values. A row whose stored value has padding does not
                    // match the name picked from the list.
                    s = s + " cCity = '" + SqlText(CmbCity.Text) + "'";
                    flgCnt = true;
                }
                // Example: with city empty, bank ABC and branch Main, s ends up as " cBankName =
                // 'ABC' And cBranchName = 'Main'".
                if (CmbBankName.Text != "")
                {
                    if (flgCnt)
                        s = s + " And cBankName = '" + SqlText(CmbBankName.Text) + "'";
                    else
                        s = s + " cBankName = '" + SqlText(CmbBankName.Text) + "'";
                    flgCnt = true;
                }
                if (CmbBranchName.Text != "")
                {
                    if (flgCnt)
                        s = s + " And cBranchName = '" + SqlText(CmbBranchName.Text) + "'";
                    else
                        s = s + " cBranchName = '" + SqlText(CmbBranchName.Text) + "'";
                    flgCnt = true;
                }
                // Appends the collected conditions directly after "Where ".
                str = str + s ;
            }
            // Both branches reach this line, and the grid is rebound to whatever the query
            // returns. An empty result leaves the grid with columns and no rows.
            DT = Con.setDataSet(str, "tblBSRCodeMaster");
            GRdBSRCode.DataSource = DT;
            // Reapplied after each rebind because the grid's columns are regenerated from the new
            // table.
            GRdBSRCode.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Searches one column, picked in CmbLook, with the mode picked in CmbMatch. "Any" wraps
        /// the text in %...%, "Start With" appends %, and "Whole Word" compares for equality. All
        /// three compare against the trimmed column.
        /// </summary>
        private void CmdAddSearch_Click(object sender, EventArgs e)
        {
            string str = "";
            string s = string.Empty;
            string str1="";
            bool flgCnt = false;
            // Empty text with BSR Code and Any gives the full list in nID order. The filtered
            // branches have no ORDER BY, so their row order is up to the database.
            if (TxtBsrCode.Text == "" && CmbLook.Text =="BSR Code" && CmbMatch .Text == "Any" )
            {
                str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster   order by nID";
            }
            else
            {
                // CmbMatch keeps the default editable style, so its text can be typed. If that
                // text, or CmbLook's, matches none of the captions compared here, str stays "" and
                // that string is what reaches setDataSet.
                if (CmbMatch.Text == "Any")
                {
                    if (CmbLook.Text == "BSR Code")
                    {
                        // Only quotes are escaped, so any % or _ the user types still acts as a
                        // LIKE wildcard.
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBSRCode) Like '%" + TxtBsrCode.Text  + "%'  ";
                    }
                    else if (CmbLook.Text == "Bank Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBankName) Like '%" + TxtBsrCode.Text  + "%'  ";
                    }
                    else if (CmbLook.Text == "Branch Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBranchName) Like '%" + TxtBsrCode.Text + "%'   ";
                    }
                    else if (CmbLook.Text == "Branch Address")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cAddress) Like '%" + TxtBsrCode.Text + "%'   ";
                    }
                    else if (CmbLook.Text == "City")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cCity) Like '%" + TxtBsrCode.Text + "%'   ";
                    }

                }
                else if (CmbMatch.Text == "Start With")
                {
                    // "Start With" puts the wildcard only at the end. Text 0001 gives Like
                    // '0001%', which matches 0001234 but not 9990001.
                    if (CmbLook.Text == "BSR Code")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBSRCode) Like '" + TxtBsrCode.Text + "%'  ";
                    }
                    else if (CmbLook.Text == "Bank Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBankName) Like '" + TxtBsrCode.Text + "%'  ";
                    }
                    else if (CmbLook.Text == "Branch Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBranchName) Like '" + TxtBsrCode.Text + "%'   ";
                    }
                    else if (CmbLook.Text == "Branch Address")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cAddress) Like '" + TxtBsrCode.Text + "%'   ";
                    }
                    else if (CmbLook.Text == "City")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cCity) Like '" + TxtBsrCode.Text + "%'   ";
                    }

                }
                else if (CmbMatch.Text == "Whole Word")
                {
                    // "Whole Word" compares the whole trimmed field. Fort matches a stored ' Fort
                    // ' but not 'Fort Road'.
                    if (CmbLook.Text == "BSR Code")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBSRCode) = '" + TxtBsrCode.Text + "'  ";
                    }
                    else if (CmbLook.Text == "Bank Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBankName) = '" + TxtBsrCode.Text + "'   ";
                    }
                    else if (CmbLook.Text == "Branch Name")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cBranchName) = '" + TxtBsrCode.Text + "'    ";
                    }
                    else if (CmbLook.Text == "Branch Address")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cAddress) = '" + TxtBsrCode.Text + "'    ";
                    }
                    else if (CmbLook.Text == "City")
                    {
                        str = "SELECT  cBSRCode as `BSR Code`,cBankName as `Bank Name`,cBranchName as `Branch Name`,cAddress as `Address` ,cCity as `City`,cState as `State`  from tblBSRCodeMaster Where trim(cCity) = '" + TxtBsrCode.Text + "'    ";
                    }

                }
            }
            // The grid is rebound to the result of whichever branch above set str.
            DT = Con.setDataSet(str, "tblBSRCodeMaster");
            GRdBSRCode.DataSource = DT;
            GRdBSRCode.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Copies the selected row's bank name, branch name and code into columns 2, 3 and 7 of the
        /// caller's current row, then closes. Without a caller grid nothing happens and the form
        /// stays open.
        /// </summary>
        private void CmdSelectB_Click(object sender, EventArgs e)
        {
            // Row index in the caller's grid that receives the values.
            int RwIn = 0;
            if (DGrid != null)
            {
                // Both grids need a current position. Without one there is no target row or no
                // source row.
                if (DGrid.CurrentCell != null && GRdBSRCode.CurrentRow != null)
                {
                    // Only the row of the caller's current cell is used. Its column does not
                    // matter, because the writes go to fixed columns.
                    RwIn = DGrid.CurrentCell.RowIndex;
                    try
                    {
                        // The row after the current one is read first. If its column 0 holds RwIn
                        // + 1, a blank row is appended before the values are written.
                        if ((RwIn + 1) == Convert.ToDouble(DGrid[0, RwIn + 1].Value))
                        {
                            // Rows.Add comes before the writes so the caller's grid always gains
                            // its extra row, even if a write fails.
                            DGrid.Rows.Add(1);
                            DGrid[2, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[1].Value;
                            DGrid[3, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[2].Value;
                            DGrid[7, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[0].Value;
                            // Renumbers column 0 after the change so the serial numbers stay in
                            // sequence.
                            clsCommon.SetReIndex(DGrid, 0);
                        }
                        else
                        {
                            // The next row exists but is not numbered RwIn + 1, so no row is
                            // added. Only the current row's three cells are overwritten.
                            DGrid[2, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[1].Value;
                            DGrid[3, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[2].Value;
                            DGrid[7, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[0].Value;
                            clsCommon.SetReIndex(DGrid, 0);
                        }
                    }
                    catch
                    {
                        // Reading the next row throws when there is none, for example on the last
                        // row, or when its value cannot be converted. In that case a row is added
                        // and the values are written the same way.
                        DGrid.Rows.Add(1);
                        // Because the writes target RwIn and not the new row, the appended row
                        // stays blank after this.
                        DGrid[2, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[1].Value;
                        DGrid[3, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[2].Value;
                        DGrid[7, RwIn].Value = GRdBSRCode.Rows[GRdBSRCode.CurrentRow.Index].Cells[0].Value;
                        clsCommon.SetReIndex(DGrid, 0);
                    }
                }
                // The form closes even when the caller has no current cell or the result grid has
                // no current row, in which case nothing is copied.
                Close();
            }
        }

        private void GRdBSRCode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a cell does the same as Select. The handler ignores its sender and
            // args, so passing null is allowed.
            CmdSelectB_Click(null, null);
        }

        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and links their events. Two links are not named after their
        /// control: CmdSelect's Click goes to button1_Click, and CmbBranchName's
        /// SelectedIndexChanged goes to CmbMatch_SelectedIndexChanged. The bank and branch lists
        /// are set to DropDownList here, a style the Load handler replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdExit = new System.Windows.Forms.Button();
            this.GrpBSRCode = new System.Windows.Forms.GroupBox();
            this.CmdAddSearch = new System.Windows.Forms.Button();
            this.CmbMatch = new System.Windows.Forms.ComboBox();
            this.CmbLook = new System.Windows.Forms.ComboBox();
            this.CmdSearch = new System.Windows.Forms.Button();
            this.CmbBranchName = new System.Windows.Forms.ComboBox();
            this.CmbBankName = new System.Windows.Forms.ComboBox();
            this.CmbCity = new System.Windows.Forms.ComboBox();
            this.GRdBSRCode = new System.Windows.Forms.DataGridView();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblMatch = new System.Windows.Forms.Label();
            this.lblBAddress = new System.Windows.Forms.Label();
            this.lblBranchName = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblBCode = new System.Windows.Forms.Label();
            this.CmdSelect = new System.Windows.Forms.Button();
            this.CmdSelectB = new System.Windows.Forms.Button();
            this.TxtBsrCode = new KDKText();
            this.GrpBSRCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRdBSRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new System.Drawing.Point(865, 463);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(59, 23);
            this.CmdExit.TabIndex = 0;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // GrpBSRCode
            // 
            this.GrpBSRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpBSRCode.Controls.Add(this.CmdAddSearch);
            this.GrpBSRCode.Controls.Add(this.CmbMatch);
            this.GrpBSRCode.Controls.Add(this.CmbLook);
            this.GrpBSRCode.Controls.Add(this.CmdSearch);
            this.GrpBSRCode.Controls.Add(this.CmbBranchName);
            this.GrpBSRCode.Controls.Add(this.CmbBankName);
            this.GrpBSRCode.Controls.Add(this.CmbCity);
            this.GrpBSRCode.Controls.Add(this.TxtBsrCode);
            this.GrpBSRCode.Controls.Add(this.GRdBSRCode);
            this.GrpBSRCode.Controls.Add(this.lblCity);
            this.GrpBSRCode.Controls.Add(this.lblMatch);
            this.GrpBSRCode.Controls.Add(this.lblBAddress);
            this.GrpBSRCode.Controls.Add(this.lblBranchName);
            this.GrpBSRCode.Controls.Add(this.lblBankName);
            this.GrpBSRCode.Controls.Add(this.lblBCode);
            this.GrpBSRCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpBSRCode.Location = new System.Drawing.Point(13, 13);
            this.GrpBSRCode.Name = "GrpBSRCode";
            this.GrpBSRCode.Size = new System.Drawing.Size(911, 444);
            this.GrpBSRCode.TabIndex = 1;
            this.GrpBSRCode.TabStop = false;
            this.GrpBSRCode.Text = "BSR Code Master";
            // 
            // CmdAddSearch
            // 
            this.CmdAddSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAddSearch.Location = new System.Drawing.Point(814, 50);
            this.CmdAddSearch.Name = "CmdAddSearch";
            this.CmdAddSearch.Size = new System.Drawing.Size(85, 23);
            this.CmdAddSearch.TabIndex = 24;
            this.CmdAddSearch.Text = "Add.Search";
            this.CmdAddSearch.UseVisualStyleBackColor = true;
            this.CmdAddSearch.Click += new System.EventHandler(this.CmdAddSearch_Click);
            // 
            // CmbMatch
            // 
            this.CmbMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbMatch.FormattingEnabled = true;
            this.CmbMatch.Location = new System.Drawing.Point(637, 53);
            this.CmbMatch.Name = "CmbMatch";
            this.CmbMatch.Size = new System.Drawing.Size(157, 21);
            this.CmbMatch.TabIndex = 23;
            // 
            // CmbLook
            // 
            this.CmbLook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbLook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLook.FormattingEnabled = true;
            this.CmbLook.Location = new System.Drawing.Point(358, 52);
            this.CmbLook.Name = "CmbLook";
            this.CmbLook.Size = new System.Drawing.Size(161, 21);
            this.CmbLook.TabIndex = 22;
            // 
            // CmdSearch
            // 
            this.CmdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSearch.Location = new System.Drawing.Point(814, 19);
            this.CmdSearch.Name = "CmdSearch";
            this.CmdSearch.Size = new System.Drawing.Size(85, 23);
            this.CmdSearch.TabIndex = 21;
            this.CmdSearch.Text = "Search";
            this.CmdSearch.UseVisualStyleBackColor = true;
            this.CmdSearch.Click += new System.EventHandler(this.CmdSearch_Click);
            // 
            // CmbBranchName
            // 
            this.CmbBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBranchName.FormattingEnabled = true;
            this.CmbBranchName.Location = new System.Drawing.Point(637, 21);
            this.CmbBranchName.Name = "CmbBranchName";
            this.CmbBranchName.Size = new System.Drawing.Size(157, 21);
            this.CmbBranchName.TabIndex = 20;
            this.CmbBranchName.SelectedIndexChanged += new System.EventHandler(this.CmbMatch_SelectedIndexChanged);
            // 
            // CmbBankName
            // 
            this.CmbBankName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBankName.FormattingEnabled = true;
            this.CmbBankName.Location = new System.Drawing.Point(358, 19);
            this.CmbBankName.Name = "CmbBankName";
            this.CmbBankName.Size = new System.Drawing.Size(161, 21);
            this.CmbBankName.TabIndex = 19;
            this.CmbBankName.SelectedIndexChanged += new System.EventHandler(this.CmbBankName_SelectedIndexChanged);
            // 
            // CmbCity
            // 
            this.CmbCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CmbCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CmbCity.FormattingEnabled = true;
            this.CmbCity.Location = new System.Drawing.Point(106, 20);
            this.CmbCity.Name = "CmbCity";
            this.CmbCity.Size = new System.Drawing.Size(159, 21);
            this.CmbCity.TabIndex = 18;
            this.CmbCity.SelectedIndexChanged += new System.EventHandler(this.CmbCity_SelectedIndexChanged);
            // 
            // GRdBSRCode
            // 
            this.GRdBSRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GRdBSRCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRdBSRCode.Location = new System.Drawing.Point(19, 86);
            this.GRdBSRCode.Name = "GRdBSRCode";
            this.GRdBSRCode.Size = new System.Drawing.Size(880, 350);
            this.GRdBSRCode.TabIndex = 12;
            this.GRdBSRCode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRdBSRCode_CellDoubleClick);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(15, 20);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 13);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City";
            // 
            // lblMatch
            // 
            this.lblMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMatch.AutoSize = true;
            this.lblMatch.Location = new System.Drawing.Point(532, 56);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(40, 13);
            this.lblMatch.TabIndex = 3;
            this.lblMatch.Text = "Match";
            // 
            // lblBAddress
            // 
            this.lblBAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBAddress.AutoSize = true;
            this.lblBAddress.Location = new System.Drawing.Point(273, 53);
            this.lblBAddress.Name = "lblBAddress";
            this.lblBAddress.Size = new System.Drawing.Size(50, 13);
            this.lblBAddress.TabIndex = 3;
            this.lblBAddress.Text = "Look In";
            // 
            // lblBranchName
            // 
            this.lblBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBranchName.AutoSize = true;
            this.lblBranchName.Location = new System.Drawing.Point(529, 24);
            this.lblBranchName.Name = "lblBranchName";
            this.lblBranchName.Size = new System.Drawing.Size(84, 13);
            this.lblBranchName.TabIndex = 2;
            this.lblBranchName.Text = "Branch Name";
            // 
            // lblBankName
            // 
            this.lblBankName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(271, 23);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, 13);
            this.lblBankName.TabIndex = 1;
            this.lblBankName.Text = "Bank Name";
            // 
            // lblBCode
            // 
            this.lblBCode.AutoSize = true;
            this.lblBCode.Location = new System.Drawing.Point(16, 56);
            this.lblBCode.Name = "lblBCode";
            this.lblBCode.Size = new System.Drawing.Size(83, 13);
            this.lblBCode.TabIndex = 0;
            this.lblBCode.Text = "Search Value";
            // 
            // CmdSelect
            // 
            this.CmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSelect.Location = new System.Drawing.Point(779, 463);
            this.CmdSelect.Name = "CmdSelect";
            this.CmdSelect.Size = new System.Drawing.Size(75, 23);
            this.CmdSelect.TabIndex = 2;
            this.CmdSelect.Text = "Select";
            this.CmdSelect.UseVisualStyleBackColor = true;
            this.CmdSelect.Visible = false;
            this.CmdSelect.Click += new System.EventHandler(this.button1_Click);
            // 
            // CmdSelectB
            // 
            this.CmdSelectB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdSelectB.Location = new System.Drawing.Point(17, 463);
            this.CmdSelectB.Name = "CmdSelectB";
            this.CmdSelectB.Size = new System.Drawing.Size(60, 23);
            this.CmdSelectB.TabIndex = 3;
            this.CmdSelectB.Text = "Select";
            this.CmdSelectB.UseVisualStyleBackColor = true;
            this.CmdSelectB.Click += new System.EventHandler(this.CmdSelectB_Click);
            // 
            // TxtBsrCode
            // 
            this.TxtBsrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtBsrCode.LimitMax = 99999999999999D;
            this.TxtBsrCode.LimitMin = -99999999999999D;
            this.TxtBsrCode.Location = new System.Drawing.Point(106, 53);
            this.TxtBsrCode.MaxLength = 75;
            this.TxtBsrCode.Name = "TxtBsrCode";
            this.TxtBsrCode.ReadOnly = false;
            this.TxtBsrCode.Size = new System.Drawing.Size(159, 22);
            this.TxtBsrCode.TabIndex = 13;
            this.TxtBsrCode.TextType = enTextType.typText;
            this.TxtBsrCode.TextValue = "";
            this.TxtBsrCode.TextChange += new System.EventHandler(this.TxtBsrCode_TextChange);
            // 
            // FrmBSRCodeMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 494);
            this.Controls.Add(this.CmdSelectB);
            this.Controls.Add(this.CmdSelect);
            this.Controls.Add(this.GrpBSRCode);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmBSRCodeMaster";
            this.Text = "BSR Code Master";
            this.Load += new System.EventHandler(this.FrmBSRCodeMaster_Load);
            this.GrpBSRCode.ResumeLayout(false);
            this.GrpBSRCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRdBSRCode)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
