/*
 * Keeps a register of sale or purchase entries for the current code number (clsCommon.vCodeNo) in
 * tblRegSalePurchase, with vTypeDetails choosing the labels, the commodity list and the grid
 * layout when the form loads. Load fills the grid and the commodity combo. A double-click on a
 * grid row copies the stored row into the inputs and sets vRecID. Save validates the inputs and
 * then updates the row named by vRecID, or inserts a new one. Delete removes the loaded row, and
 * the Excel import reads a sheet and inserts its rows before reloading both lists. vRecID is the
 * one piece of state that links the grid selection to Save and Delete.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Drawing;

namespace ValraNex.Forms
{

    /// <summary>
    /// Rows are read and written for one code number at a time, taken from clsCommon.vCodeNo, with
    /// the static vTypeDetails written as the row's cType.
    /// </summary>
    public class FrmSalesPurchDetail : Form
    {
        /// <summary>
        /// The constructor only builds the controls. The type-dependent setup waits for the Load
        /// event, so vTypeDetails may be set after construction as long as it is set before the
        /// form is first shown.
        /// </summary>
        public FrmSalesPurchDetail()
        {
            InitializeComponent();
        }

        clsCommon ob = new clsCommon();
        /// <summary>
        /// obcon runs every query and statement on this form: setDataSet for reads that are merged
        /// into local DataSets, exeSQLQuery for save and delete, and Execute, ExecuteResult and
        /// OpenExcelSheet for the import.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Must be "Sale" or "Purchase" before the form loads. It is static, so all open instances
        /// share one value. Any other value shows the sale labels, binds no commodities and uses
        /// the purchase grid layout.
        /// </summary>
        public static string vTypeDetails;
        /// <summary>
        /// vRecID is 0 when no record is loaded. A grid double-click sets it, and save, clear and
        /// delete reset it. nMaxid is used only by the Excel import.
        /// </summary>
        double vRecID = 0, nMaxid = 0;

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null or DBNull value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        
        private void CMDExit_Click(object sender, EventArgs e)
        {
            // No prompt is shown, so anything typed but not saved is dropped.
            this.Close();
        }

        /// <summary>
        /// setFormInitilize runs first and the labels are switched after it. The designer texts are
        /// the sale texts, so only the purchase branch has to change them.
        /// </summary>
        private void FrmSalesPurchDetail_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // Only label1, label5, label6 and the group title differ between the two types. The
            // grid headers are set separately in FillSalePurchDetail.
            if (vTypeDetails == "Purchase")
            {
                label1.Text = "Date of Purchase *";
                label5.Text = "Name of Seller *";
                label6.Text = "Address of Seller";
                label7.Visible = true;
                TxtTinNo.Visible = true;
                groupBox1.Text = "Details of Purchase";
            }
            else
            {
                // Hiding the TIN box does not stop Save from writing its text into cTinNo.
                label7.Visible = false;
                TxtTinNo.Visible = false;
            }
            // The grid is filled first and then the combo. getDataFromGrid later relies on the
            // combo holding the CID values of the rows shown in the grid.
            FillSalePurchDetail();
            FillComm();
        }

        /// <summary>
        /// Binds CmbComm to this code number's commodities for the current type, with CName as the
        /// shown text and CID as the value.
        /// </summary>
        private void FillComm()
        {
            // A new DataSet is built on each call, so running this again after an import replaces
            // the combo's source rather than adding to it.
            DataSet ds = new DataSet();
            if (vTypeDetails == "Purchase")
            {
                // AND binds tighter than OR, so each half of the OR repeats the join and the
                // nCodeNo filter. The list holds the current dealer's commodities marked
                // 'Purchase' or 'Both'.
                ds.Merge(obcon.setDataSet("select b.cCommodityName as `CName`, a.nCommodityID as `CID` from tblListCommdities as a , tblCommoditiMaster as b where" +
                    "    cTType='Purchase' and a.nCommodityID= b.nCommodityID and nCodeNo= " + clsCommon.vCodeNo + " or " +
                    " cTType='Both' and a.nCommodityID= b.nCommodityID and nCodeNo= " + clsCommon.vCodeNo + "", "tblListCommdities"));
                // The table is fetched by the same name that was passed to setDataSet as its
                // second argument.
                CmbComm.DataSource = ds.Tables["tblListCommdities"];
                CmbComm.DisplayMember = "CName";
                CmbComm.ValueMember = "CID";
            }
            else if (vTypeDetails == "Sale")
            {
                // Same shape as the purchase query, but for commodities marked 'Sale' or 'Both'.
                ds.Merge(obcon.setDataSet("select b.cCommodityName as `CName`, a.nCommodityID as `CID` from tblListCommdities as a , tblCommoditiMaster as b where" +
                "    cTType='Sale' and a.nCommodityID= b.nCommodityID and nCodeNo= " + clsCommon.vCodeNo + " or " +
                " cTType='Both' and a.nCommodityID= b.nCommodityID  and nCodeNo= " + clsCommon.vCodeNo + "", "tblListCommdities"));
                CmbComm.DataSource = ds.Tables["tblListCommdities"];
                CmbComm.DisplayMember = "CName";
                CmbComm.ValueMember = "CID";
            }
            // Nothing is preselected, so ValidateSave forces the user to pick a commodity.
            CmbComm.SelectedIndex = -1;
        }

        /// <summary>
        /// Resizing is handled by the Anchor settings in InitializeComponent, and this handler adds
        /// nothing to them.
        /// </summary>
        private void FrmSalesPurchDetail_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the commodity id, validates, and then picks the statement. It updates only when a
        /// row with nid = vRecID exists for this code number, and otherwise inserts a new row with
        /// the next per-code id. After that it runs the statement, tells the user, reloads the grid
        /// and empties the inputs.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Each of the three DataSets holds the result of exactly one query below.
            DataSet ds = new DataSet();
            DataSet dsGetID = new DataSet();
            DataSet dsCheck = new DataSet();
            // nId stays 0 only if the max query returns no row at all.
            double nId = 0;
            string vQuery = "";
            double CommID = 0;
            // -1 is a placeholder. ValidateSave rejects an unselected combo before it can be
            // written.
            if (CmbComm.SelectedValue == null)
            {
                CommID = -1;
            }
            else
            {
                // SelectedValue holds the CID column because FillComm set ValueMember to it.
                CommID = Convert.ToDouble(CmbComm.SelectedValue);
            }

            if (ValidateSave())
            {
                // If the dealer has no rows at all, the code skips the lookup and always inserts.
                dsCheck.Merge(obcon.setDataSet("Select * from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo + "", "tblRegSalePurchase"));
                // A count above zero means the code number already has at least one entry, of
                // either type.
                if (dsCheck.Tables["tblRegSalePurchase"].Rows.Count > 0)
                {
                    // With vRecID at 0 (nothing loaded) this finds no row, so the entry is
                    // inserted rather than updated.
                    ds.Merge(obcon.setDataSet("Select * from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo
                        + " and nid = " + vRecID + "", "tblRegSalePurchase"));
                    // No matching row means either no record is loaded or the loaded one is gone,
                    // so the entry becomes a new row.
                    if (ds.Tables["tblRegSalePurchase"].Rows.Count == 0)
                    {
                        // The next id is counted per dealer: Max+1, or 1 when the dealer has no
                        // rows. For example, ids 1 to 7 give 8.
                        dsGetID.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo, "tblRegSalePurchase"));
                        if (dsGetID.Tables["tblRegSalePurchase"].Rows.Count > 0)
                        {
                            // An aggregate query with IIF returns one row even over an empty set,
                            // so Rows[0] holds the next id.
                            nId = Convert.ToDouble(dsGetID.Tables["tblRegSalePurchase"].Rows[0]["MaxId"]);
                        }
                        // Text fields go through SqlText and are quoted, while nId, CommID and the
                        // amount are written unquoted as numbers, so TxtAmt.Text must be numeric
                        // text. For example, code 3, id 8, commodity 5 and amount 1500 give VALUES
                        // (3,8,'Sale', '...' ,1500,5,...).
                        vQuery = "INSERT INTO tblRegSalePurchase (nCodeNo,nId,cType,cDate,cAmount,nCommodityID,cName,cBill,cTinNo,cAddress) " +
                            "VALUES (" + clsCommon.vCodeNo + "," + nId + ",'" + vTypeDetails + "', '" + SqlText(TxtDatePur.Text) + "' ," + TxtAmt.Text + "," + CommID +
                            ",'" + SqlText(TxtNamePur.Text) + "','" + SqlText(TxtBill.Text) + "','" + SqlText(TxtTinNo.Text) + "' ,'" + SqlText(TxtAddPur.Text) + "' )";
                    }
                    else
                    {
                        // The update also matches cType, so a sale and a purchase with the same id
                        // never overwrite each other.
                        vQuery = "Update tblRegSalePurchase Set cDate='" + SqlText(TxtDatePur.Text) + "',cAmount=" + TxtAmt.Text + ",cName='" + SqlText(TxtNamePur.Text) + "',"
                             + " cBill='" + SqlText(TxtBill.Text) + "',cTinNo='" + SqlText(TxtTinNo.Text) + "',cAddress='" + SqlText(TxtAddPur.Text) + "', nCommodityID= "
                             + CommID + " where ncodeno = " + clsCommon.vCodeNo + "  and nID = " + vRecID + " and cType ='" + vTypeDetails + "'";
                    }
                   
                }
                else
                {
                    // This uses the same id rule as the first branch. Because this code number has
                    // no rows here, the IIF gives 1, so its first entry always gets id 1.
                    dsGetID.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo, "tblRegSalePurchase"));
                    if (dsGetID.Tables["tblRegSalePurchase"].Rows.Count > 0)
                    {
                        nId = Convert.ToDouble(dsGetID.Tables["tblRegSalePurchase"].Rows[0]["MaxId"]);
                    }
                    // This statement matches the insert in the first branch, so any change to the
                    // column list has to be made in both places.
                    vQuery = "INSERT INTO tblRegSalePurchase (nCodeNo,nId,cType,cDate,cAmount,nCommodityID,cName,cBill,cTinNo,cAddress) " +
                        "VALUES (" + clsCommon.vCodeNo + "," + nId + ",'" + vTypeDetails + "', '" + SqlText(TxtDatePur.Text) + "' ," + TxtAmt.Text + "," + CommID +
                        ",'" + SqlText(TxtNamePur.Text) + "','" + SqlText(TxtBill.Text) + "','" + SqlText(TxtTinNo.Text) + "' ,'" + SqlText(TxtAddPur.Text) + "' )";
                }
                // The grid is refreshed before the fields are cleared, so the new row shows at
                // once.
                obcon.exeSQLQuery(vQuery);
                // The message and the refresh follow straight after exeSQLQuery, and no result
                // from that call is read here.
                MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FillSalePurchDetail();
                ClearRecord();
                // Only a save forgets the loaded record; a refused save keeps it for the next try.
                vRecID = 0;
            }
        }

        /// <summary>
        /// Rebuilds the grid columns for the current type and then binds them to this code number's
        /// rows of that type, each joined with its commodity name.
        /// </summary>
        private void FillSalePurchDetail()
        {
            DataView tmpView = new DataView();
            DataSet ds = new DataSet();
            // The columns are rebuilt on every refresh because the layout depends on the type. The
            // purchase layout adds the Tin No. column, which moves Amount and Commodity one place
            // right.
            GrdDetailOfSale.Columns.Clear();
            if (vTypeDetails == "Sale")
            {
                // Columns.Add takes the column name first, which is the key for Cells[...]
                // lookups, and the header text second.
                GrdDetailOfSale.Columns.Add("nid", "Id");
                GrdDetailOfSale.Columns.Add("cDate", "Date of Sale");
                GrdDetailOfSale.Columns.Add("cBill", "Bill No.");
                GrdDetailOfSale.Columns.Add("cName", "Name of Purchaser");
                GrdDetailOfSale.Columns.Add("cAddress", "Address of Purchaser");
                GrdDetailOfSale.Columns.Add("cAmount", "Amount");
                GrdDetailOfSale.Columns.Add("cCommodityName", "Commodity");

                // Each DataPropertyName matches a field the query selects, so binding fills these
                // preset columns instead of adding generated ones beside them.
                GrdDetailOfSale.Columns[0].DataPropertyName = "nid";
                GrdDetailOfSale.Columns[1].DataPropertyName = "cDate";
                GrdDetailOfSale.Columns[2].DataPropertyName = "cBill";
                GrdDetailOfSale.Columns[3].DataPropertyName = "cName";
                GrdDetailOfSale.Columns[4].DataPropertyName = "cAddress";
                GrdDetailOfSale.Columns[5].DataPropertyName = "cAmount";
                GrdDetailOfSale.Columns[6].DataPropertyName = "cCommodityName";

                // Column 0 gets no width because it is hidden below.
                GrdDetailOfSale.Columns[1].Width = 100;
                GrdDetailOfSale.Columns[2].Width = 80;
                GrdDetailOfSale.Columns[3].Width = 120;
                GrdDetailOfSale.Columns[4].Width = 70;
                GrdDetailOfSale.Columns[5].Width = 90;
                GrdDetailOfSale.Columns[6].Width = 375;
                // This is an inner join on tblCommoditiMaster, so rows whose commodity id has no
                // master entry do not appear.
                ds.Merge(obcon.setDataSet("SELECT a.nid ,a.cDate,a.cBill,a.cName,a.cAddress,a.cAmount,b.cCommodityName " +
                    " from tblRegSalePurchase as a ,tblCommoditiMaster as b where cType='" + vTypeDetails + "' and nCodeNo =" +
                    clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID ", "tblRegSalePurchase"));
                // Auto-sizing runs before DataSource is set, so it sizes the headers only. The
                // last column is then set to fill the remaining width.
                GrdDetailOfSale.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                GrdDetailOfSale.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
            else
            {
                // In the purchase layout the Tin No. column sits at index 5, so Amount is at 6 and
                // Commodity at 7, the fill column.
                GrdDetailOfSale.Columns.Add("nid", "Id");
                GrdDetailOfSale.Columns.Add("cDate", "Date of Purchase");
                GrdDetailOfSale.Columns.Add("cBill", "Bill No.");
                GrdDetailOfSale.Columns.Add("cName", "Name of Seller");
                GrdDetailOfSale.Columns.Add("cAddress", "Address of Seller");
                GrdDetailOfSale.Columns.Add("cTinNo", "Tin No.");
                GrdDetailOfSale.Columns.Add("cAmount", "Amount");
                GrdDetailOfSale.Columns.Add("cCommodityName", "Commodity");
                GrdDetailOfSale.Columns[0].DataPropertyName = "nid";
                GrdDetailOfSale.Columns[1].DataPropertyName = "cDate";
                GrdDetailOfSale.Columns[2].DataPropertyName = "cBill";
                GrdDetailOfSale.Columns[3].DataPropertyName = "cName";
                GrdDetailOfSale.Columns[4].DataPropertyName = "cAddress";
                GrdDetailOfSale.Columns[5].DataPropertyName = "cTinNo";
                GrdDetailOfSale.Columns[6].DataPropertyName = "cAmount";
                GrdDetailOfSale.Columns[7].DataPropertyName = "cCommodityName";

                GrdDetailOfSale.Columns[1].Width = 110;
                GrdDetailOfSale.Columns[2].Width = 90;
                GrdDetailOfSale.Columns[3].Width = 110;
                GrdDetailOfSale.Columns[4].Width = 110;
                GrdDetailOfSale.Columns[5].Width = 90;
                GrdDetailOfSale.Columns[6].Width = 90;
                GrdDetailOfSale.Columns[7].Width = 300;
                // This is the same join as the sale query with a.cTinNo added, selected in the
                // column order above.
                ds.Merge(obcon.setDataSet("SELECT a.nid ,a.cDate,a.cBill,a.cName,a.cAddress,a.cTinNo,a.cAmount,b.cCommodityName " +
                    " from tblRegSalePurchase as a ,tblCommoditiMaster as b where cType='" + vTypeDetails + "' and nCodeNo =" +
                    clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID ", "tblRegSalePurchase"));
                GrdDetailOfSale.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                GrdDetailOfSale.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // The id column stays hidden but must remain. getDataFromGrid reads it by name, and
            // the lookup by name ignores case ("nid" and "nId").
            GrdDetailOfSale.Columns[0].Visible = false;
            // Each refresh binds a newly built table, replacing the one bound before.
            GrdDetailOfSale.DataSource = ds.Tables["tblRegSalePurchase"];
        }

        /// <summary>
        /// Checks date, name, commodity and amount in that order, stopping at the first failure and
        /// focusing that field. Bill no., address and TIN are optional.
        /// </summary>
        private bool ValidateSave()
        {
            // Each test compares with the empty string only, so a field that holds just spaces
            // passes.
            if (TxtDatePur.Text == "")
            {
                MessageBox.Show("Date Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtDatePur.Focus();
                return false;
            }
            if (TxtNamePur.Text == "")
            {
                MessageBox.Show(" Name Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtNamePur.Focus();
                return false;
            }
            // SelectedIndex is also -1 when the combo has no items, for example when vTypeDetails
            // is neither type.
            if (CmbComm.SelectedIndex == -1)
            {
                MessageBox.Show("Commodity Name Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbComm.Focus();
                return false;
            }
            // Only emptiness is tested here, even though the text is later written unquoted into
            // the statement.
            if (TxtAmt.Text == "")
            {
                MessageBox.Show("Amount Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtAmt.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clearing also forgets the loaded record, so the next Save inserts a new row instead of
        /// updating.
        /// </summary>
        private void CMDClear_Click(object sender, EventArgs e)
        {
            ClearRecord();
            vRecID = 0;
        }
        /// <summary>
        /// Empties every input and deselects the commodity but leaves vRecID alone. Each caller
        /// resets vRecID itself.
        /// </summary>
        private void ClearRecord()
        {
            TxtDatePur.Text = "";
            TxtNamePur.Text = "";
            TxtAddPur.Text = "";
            TxtBill.Text = "";
            CmbComm.SelectedIndex = -1;
            TxtTinNo.Text = "";
            TxtAmt.Text = "";
        }

        private void TxtTinNo_Leave(object sender, EventArgs e)
        {
            // An empty TIN is accepted. Any shorter value is wiped. MaxLength is 11, so only
            // exactly 11 characters survive.
            if (TxtTinNo.Text != "")
            {
                if (TxtTinNo.Text.Length < 11)
                {
                    MessageBox.Show("Length Must be 11 Digit", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtTinNo.Text = "";
                }
            }
        }

        /// <summary>
        /// e.RowIndex picks the grid row, and the column that was clicked makes no difference.
        /// </summary>
        private void GrdDetailOfSale_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            getDataFromGrid(e.RowIndex);
        }

        /// <summary>
        /// Takes the id from the hidden nId cell, reads that row again from the table and copies
        /// its fields into the inputs, so the form shows the stored values rather than the grid's
        /// copy.
        /// </summary>
        private void getDataFromGrid(int nRowIndex)
        {
            DataSet ds = new DataSet();
            // Double-clicking a header row gives RowIndex -1, which is ignored.
            if (nRowIndex >= 0)
            {
                // The cell becomes text through string.Concat, where null gives an empty string,
                // and passes through Program.val before it goes into the query.
                ds.Merge(obcon.setDataSet("SELECT * from tblRegSalePurchase  where nCodeNo = " +
                    clsCommon.vCodeNo + "  and cType = '" + vTypeDetails + "' and nId =" + Program.val(string.Concat(GrdDetailOfSale.Rows[nRowIndex].Cells["nId"].Value)) + "", "tblRegSalePurchase"));
                if (ds.Tables["tblRegSalePurchase"].Rows.Count > 0)
                {
                    // vRecID is set only if the row still exists for this dealer and type.
                    // Otherwise the form keeps its current contents.
                    vRecID = Convert.ToInt32(GrdDetailOfSale.Rows[nRowIndex].Cells["nId"].Value);
                    // string.Concat turns a DBNull field into an empty string, so a missing value
                    // shows as a blank box.
                    TxtDatePur.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cDate"]);
                    TxtNamePur.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cName"]);
                    TxtAddPur.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cAddress"]);
                    TxtBill.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cBill"]);
                    TxtTinNo.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cTinNo"]);
                    TxtAmt.Text = string.Concat(ds.Tables["tblRegSalePurchase"].Rows[0]["cAmount"]);
                    // This matches against the combo's CID values, so the commodity must be in the
                    // list FillComm loaded.
                    CmbComm.SelectedValue = ds.Tables["tblRegSalePurchase"].Rows[0]["nCommodityID"];
                }
            }
        }

        /// <summary>
        /// After a Yes, deletes the loaded record by code number, id and type. It then empties the
        /// inputs, reloads the grid and forgets the record.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // With no record loaded, Delete does nothing.
            if (vRecID != 0)
            {
                DialogResult Result = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes)
                {
                    DataSet ds = new DataSet();
                    // With code 3, record 8 and type Sale, the condition reads nCodeNo = 3 and
                    // nid=8 and cType = 'Sale'.
                    string strSQL = "DELETE FROM  tblRegSalePurchase WHERE nCodeNo = " + clsCommon.vCodeNo + " and nid=" + vRecID + " and cType = '" + vTypeDetails + "'";
                    obcon.exeSQLQuery(strSQL);
                    ClearRecord();
                    FillSalePurchDetail();
                    vRecID = 0;
                    // Focus goes back to the date box, which is the first field ValidateSave
                    // checks.
                    TxtDatePur.Focus();
                }
            }
        }

        private void CmbComm_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter. Sending Tab lets Enter move to the next control from the
            // drop-down list.
            if (Convert.ToInt16(e.KeyCode) == 13)
            {
               
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Imports the sheet named after the type. It may first delete this code number's rows of
        /// that type, and it links each commodity to the code number where no link exists. When
        /// rows are added it reloads the combo and the grid.
        /// </summary>
        private void CmdExcelImport_Click(object sender, EventArgs e)
        {
            double nNewID = 0;
            string vFile_Path = "", AnsWer = "";
            double CommID = 0;
            string strSql = "";
            // FileName is emptied first so that a cancelled dialog leaves an empty path, which
            // skips the rest of the method.
            openFileDialog1.FileName = "";
            // Only .xls workbooks are offered.
            openFileDialog1.Filter = "Excel Files |*.xls";
            // The dialog's result is not read, and only the path decides whether the import goes
            // on.
            openFileDialog1.ShowDialog();
            vFile_Path = openFileDialog1.FileName;

            if (vFile_Path != "")
            {
                // Repaints the form so the closed dialog does not stay drawn while the import
                // runs.
                this.Refresh();
                DataTable dtExcel = new DataTable();
                DataTable dtData = new DataTable();

                // nRecCnt counts the rows inserted by this run.
                int nRecCnt = 0;
                if (vTypeDetails == "Sale")
                {
                    // Reads sheet "Sales" and skips rows where any required column is blank. A
                    // null result means the sheet could not be read, and the method exits
                    // silently.
                    dtExcel = obcon.OpenExcelSheet(vFile_Path, "Sales", "where `Date of Sale*`<>NULL and `Name of Purchaser*`<>NULL and `Commodity*`<>NULL and `Amount*`<>NULL");
                    if (dtExcel == null)
                        return;
                    if (dtExcel.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "VALRANEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // dtData is reused, first for this check for existing rows and then inside the
                    // loop for each commodity link lookup.
                    dtData = obcon.Execute("select * from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo + " and cType = '" + vTypeDetails + "'", "Data");
                    if (dtData.Rows.Count > 0)
                    {
                        // The user is asked only when rows of this type already exist. Yes deletes
                        // all of them for the dealer, No appends, and Cancel stops before any
                        // change.
                        AnsWer = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "M VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        // The dialog result is compared by its enum name as a string. 'No' matches
                        // neither test, so it falls through and the rows are appended.
                        if (AnsWer == "Yes")
                        {
                            // The delete runs before any sheet row is read. If a later row fails,
                            // the old rows are already gone and only the rows inserted so far
                            // remain.
                            obcon.Execute("delete from tblRegSalePurchase where nCodeNo=" + clsCommon.vCodeNo + " and cType = '" + vTypeDetails + "'", "Data");
                        }
                        else if (AnsWer == "Cancel")
                        {
                            return;
                        }
                    }
                    nRecCnt = 0;
                    // Each sheet row is handled in three steps: commodity lookup, commodity link,
                    // then insert.
                    for (int vCnt = 0; vCnt < dtExcel.Rows.Count; vCnt++)
                    {
                        // Finds the commodity by exact name in the master table.
                        CommID = Convert.ToDouble(obcon.ExecuteResult("Select nCommodityID From  tblCommoditiMaster where cCommodityName='" + SqlText(dtExcel.Rows[vCnt]["Commodity*"].ToString()) + "'"));
                        // Makes sure the commodity is listed for this dealer under 'Sale'. If not,
                        // a link row is added, with its id taken as max+1 over the whole list
                        // table.
                        dtData = obcon.Execute("select * from tblListCommdities where nCodeNo=" + clsCommon.vCodeNo + "  and nCommodityID = " + CommID + " and cTType = 'Sale'", "Data");
                        // When the link exists, CommID is read back from it, which gives the same
                        // id as the master lookup.
                        if (dtData.Rows.Count > 0)
                        {
                            CommID = Convert.ToDouble(dtData.Rows[0]["nCommodityID"]);
                        }
                        else
                        {
                            // The link id is the maximum over the whole list table plus one. For
                            // example, ids up to 12 give 13.
                            nMaxid = Convert.ToDouble(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblListCommdities"));
                            // Every value in this insert is quoted, numbers included. cSchedule
                            // and cHSNCode are left empty and nTop is '0'.
                            obcon.Execute("insert into  tblListCommdities(nID,nCodeNo,nCommodityID,cSchedule,cHSNCode, cTType,nTop) values ( '" + nMaxid + "','" + clsCommon.vCodeNo + "','" + CommID + "','','','Sale','0')");
                        }
                        // The try covers only the id query and the insert for each row. The
                        // commodity steps above it are outside the try.
                        try
                        {
                            // Here the next id is Max+1 over the whole table, not per dealer. It
                            // is still unique within a dealer, e.g. a table-wide maximum of 40
                            // gives 41.
                            nNewID = Convert.ToInt32(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblRegSalePurchase"));
                            // Date text longer than 10 characters is cut to its first 10, e.g.
                            // "15/04/2015 00:00:00" becomes "15/04/2015". TIN is stored empty, and
                            // the amount passes through Program.val.
                            obcon.Execute("INSERT INTO tblRegSalePurchase (nCodeNo,nId,cType,cDate,nCommodityID,cName,cAddress,cBill,cTinNo,cAmount)"
                                + "values(" + clsCommon.vCodeNo + "," + nNewID + ",'" + vTypeDetails + "','" + SqlText(dtExcel.Rows[vCnt]["Date of Sale*"].ToString().Length > 10 ? dtExcel.Rows[vCnt]["Date of Sale*"].ToString().Substring(0, 10) : dtExcel.Rows[vCnt]["Date of Sale*"].ToString()) + "','" + CommID + "','" + SqlText(dtExcel.Rows[vCnt]["Name of Purchaser*"]) + "','" + SqlText(dtExcel.Rows[vCnt]["Address of purchaser"]) + "','" + SqlText(dtExcel.Rows[vCnt]["Bill no"]) + "','',"
                                + Program.val(dtExcel.Rows[vCnt]["Amount*"] + "") + ")");
                            // A row is counted only after its insert returns.
                            nRecCnt = nRecCnt + 1;
                        }
                        catch (Exception ex)
                        {
                            // The first failing row ends the import. Rows already inserted stay,
                            // and the grid is not refreshed.
                            MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // The count covers only rows inserted in this run.
                    if (nRecCnt > 0)
                        MessageBox.Show(nRecCnt + " Record Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("No Record found for import", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (vTypeDetails == "Purchase")
                {
                    // Same steps as the sale import, using sheet "Purchase" and its column titles.
                    dtExcel = obcon.OpenExcelSheet(vFile_Path, "Purchase", "where `Date of Purchase*`<>NULL and `Name of Seller*`<>NULL and `Commodity*`<>NULL and `Amount*`<>NULL");
                    if (dtExcel == null)
                        return;
                    if (dtExcel.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "VALRANEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    dtData = obcon.Execute("select * from tblRegSalePurchase Where nCodeNo=" + clsCommon.vCodeNo + " and cType = '" + vTypeDetails + "'", "Data");
                    if (dtData.Rows.Count > 0)
                    {
                        AnsWer = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "M VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        if (AnsWer == "Yes")
                        {
                            obcon.Execute("delete from tblRegSalePurchase where nCodeNo=" + clsCommon.vCodeNo + " and cType = '" + vTypeDetails + "'", "Data");
                        }
                        else if (AnsWer == "Cancel")
                        {
                            return;
                        }
                    }
                    nRecCnt = 0;
                    for (int vCnt = 0; vCnt < dtExcel.Rows.Count; vCnt++)
                    {
                        // Both sheets use the same 'Commodity*' column title.
                        CommID = Convert.ToDouble(obcon.ExecuteResult("Select nCommodityID From  tblCommoditiMaster where cCommodityName='" + SqlText(dtExcel.Rows[vCnt]["Commodity*"].ToString()) + "'"));
                        // Makes sure the commodity is listed for this dealer under 'Purchase',
                        // adding a link row if needed.
                        dtData = obcon.Execute("select * from tblListCommdities where nCodeNo=" + clsCommon.vCodeNo + "  and nCommodityID = " + CommID + " and cTType = 'Purchase'", "Data");
                        // As in the sale import, an existing link supplies CommID, and otherwise a
                        // 'Purchase' link row is added.
                        if (dtData.Rows.Count > 0)
                        {
                            CommID = Convert.ToDouble(dtData.Rows[0]["nCommodityID"]);
                        }
                        else
                        {
                            nMaxid = Convert.ToDouble(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblListCommdities"));
                            obcon.Execute("insert into  tblListCommdities(nID,nCodeNo,nCommodityID,cSchedule,cHSNCode, cTType,nTop) values ( '" + nMaxid + "','" + clsCommon.vCodeNo + "','" + CommID + "','','','Purchase','0')");
                        }
                        try
                        {
                            // The next id is taken over the whole table, the same as in the sale
                            // import.
                            nNewID = Convert.ToInt32(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblRegSalePurchase"));

                            // The address comes from the 'Address of purchaser' column in this
                            // sheet as well, and 'Name of Seller*' goes into cName.
                            obcon.Execute("INSERT INTO tblRegSalePurchase (nCodeNo,nId,cType,cDate,nCommodityID,cName,cAddress,cBill,cTinNo,cAmount)"
                                + "values(" + clsCommon.vCodeNo + "," + nNewID + ",'" + vTypeDetails + "','" + SqlText(dtExcel.Rows[vCnt]["Date of Purchase*"].ToString().Length > 10 ? dtExcel.Rows[vCnt]["Date of Purchase*"].ToString().Substring(0, 10) : dtExcel.Rows[vCnt]["Date of Purchase*"].ToString()) + "','" + CommID + "','" + SqlText(dtExcel.Rows[vCnt]["Name of Seller*"]) + "','" + SqlText(dtExcel.Rows[vCnt]["Address of purchaser"]) + "','" + SqlText(dtExcel.Rows[vCnt]["Bill no"]) + "','',"
                                + Program.val(dtExcel.Rows[vCnt]["Amount*"] + "") + ")");

                            // As in the sale import, a row is counted only after its insert
                            // returns.
                            nRecCnt = nRecCnt + 1;
                        }
                        catch (Exception ex)
                        {
                            // The first failing row ends the import. Earlier rows remain saved.
                            MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // nRecCnt counts only the rows inserted in this run, not those kept by an
                    // append.
                    if (nRecCnt > 0)
                        MessageBox.Show(nRecCnt + " Record Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("No Record found for import", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The commodity list is reloaded because the import may have added commodity
                // links.
                FillComm();
                // The grid is reloaded after FillComm, so the imported rows appear with their
                // commodity names.
                FillSalePurchDetail();

            }
        }

        /// <summary>
        /// No code here ever assigns components, so Dispose goes straight to the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls with the sale texts as defaults and attaches every event handler
        /// used above, including Load and the grid's double-click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.CmdExcelImport = new Button();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.CmdDelete = new Button();
            this.CmdSave = new Button();
            this.CMDClear = new Button();
            this.CMDExit = new Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label6 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label4 = new Label();
            this.label7 = new Label();
            this.label3 = new Label();
            this.CmbComm = new ComboBox();
            this.label2 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label5 = new Label();
            this.label1 = new Label();
            this.GrdDetailOfSale = new DataGridView();
            this.openFileDialog1 = new OpenFileDialog();
            this.TxtAddPur = new KDKText();
            this.TxtBill = new KDKText();
            this.TxtTinNo = new KDKText();
            this.TxtAmt = new KDKText();
            this.TxtDatePur = new KDKText();
            this.TxtNamePur = new KDKText();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailOfSale)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdExcelImport);
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.GrdDetailOfSale);
            this.groupBox1.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(14, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(701, 410);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detail of Sales";
            // 
            // CmdExcelImport
            // 
            this.CmdExcelImport.Location = new Point(11, 132);
            this.CmdExcelImport.Name = "CmdExcelImport";
            this.CmdExcelImport.Size = new Size(141, 23);
            this.CmdExcelImport.TabIndex = 65;
            this.CmdExcelImport.Text = "Import From Excel";
            this.CmdExcelImport.UseVisualStyleBackColor = true;
            this.CmdExcelImport.Click += new EventHandler(this.CmdExcelImport_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.CmdDelete, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.CmdSave, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.CMDClear, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.CMDExit, 3, 0);
            this.tableLayoutPanel4.Location = new Point(393, 129);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(298, 29);
            this.tableLayoutPanel4.TabIndex = 64;
            // 
            // CmdDelete
            // 
            this.CmdDelete.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmdDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdDelete.Location = new Point(3, 3);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new Size(68, 23);
            this.CmdDelete.TabIndex = 8;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new EventHandler(this.CmdDelete_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new Point(77, 3);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(68, 23);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            // 
            // CMDClear
            // 
            this.CMDClear.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CMDClear.ImageAlign = ContentAlignment.MiddleLeft;
            this.CMDClear.Location = new Point(151, 3);
            this.CMDClear.Name = "CMDClear";
            this.CMDClear.Size = new Size(68, 23);
            this.CMDClear.TabIndex = 9;
            this.CMDClear.Text = "&Clear";
            this.CMDClear.UseVisualStyleBackColor = true;
            this.CMDClear.Click += new EventHandler(this.CMDClear_Click);
            // 
            // CMDExit
            // 
            this.CMDExit.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CMDExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.CMDExit.Location = new Point(225, 3);
            this.CMDExit.Name = "CMDExit";
            this.CMDExit.Size = new Size(70, 23);
            this.CMDExit.TabIndex = 10;
            this.CMDExit.Text = "E&xit";
            this.CMDExit.UseVisualStyleBackColor = true;
            this.CMDExit.Click += new EventHandler(this.CMDExit_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.TxtAddPur, 1, 0);
            this.tableLayoutPanel3.Location = new Point(10, 44);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new Size(681, 27);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(3, 7);
            this.label6.Name = "label6";
            this.label6.Size = new Size(129, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Address of Purchaser";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.TxtBill, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.TxtTinNo, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmbComm, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.TxtAmt, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel2.Location = new Point(10, 72);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(681, 54);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(47, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Bill No.";
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(3, 34);
            this.label7.Name = "label7";
            this.label7.Size = new Size(47, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Tin No.";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(343, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Commodity *";
            // 
            // CmbComm
            // 
            this.CmbComm.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.CmbComm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbComm.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmbComm.FormattingEnabled = true;
            this.CmbComm.Location = new Point(493, 3);
            this.CmbComm.Name = "CmbComm";
            this.CmbComm.Size = new Size(185, 21);
            this.CmbComm.TabIndex = 1;
            this.CmbComm.KeyDown += new KeyEventHandler(this.CmbComm_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(343, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Amount *";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtDatePur, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtNamePur, 3, 0);
            this.tableLayoutPanel1.Location = new Point(10, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new Size(681, 28);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(343, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(127, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Name of Purchaser *";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date of Sale *";
            // 
            // GrdDetailOfSale
            // 
            this.GrdDetailOfSale.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.GrdDetailOfSale.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.GrdDetailOfSale.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.GrdDetailOfSale.DefaultCellStyle = dataGridViewCellStyle1;
            this.GrdDetailOfSale.Location = new Point(10, 161);
            this.GrdDetailOfSale.Name = "GrdDetailOfSale";
            this.GrdDetailOfSale.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GrdDetailOfSale.Size = new Size(681, 237);
            this.GrdDetailOfSale.TabIndex = 15;
            this.GrdDetailOfSale.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdDetailOfSale_CellDoubleClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TxtAddPur
            // 
            this.TxtAddPur.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtAddPur.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtAddPur.LimitMax = 99999999999999D;
            this.TxtAddPur.LimitMin = -99999999999999D;
            this.TxtAddPur.Location = new Point(154, 3);
            this.TxtAddPur.Margin = new Padding(4, 3, 4, 3);
            this.TxtAddPur.MaxLength = 255;
            this.TxtAddPur.Name = "TxtAddPur";
            this.TxtAddPur.ReadOnly = false;
            this.TxtAddPur.Size = new Size(523, 21);
            this.TxtAddPur.TabIndex = 1;
            this.TxtAddPur.TextType = enTextType.typText;
            this.TxtAddPur.TextValue = "";
            // 
            // TxtBill
            // 
            this.TxtBill.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtBill.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtBill.LimitMax = 99999999999999D;
            this.TxtBill.LimitMin = -99999999999999D;
            this.TxtBill.Location = new Point(153, 3);
            this.TxtBill.MaxLength = 50;
            this.TxtBill.Name = "TxtBill";
            this.TxtBill.ReadOnly = false;
            this.TxtBill.Size = new Size(184, 21);
            this.TxtBill.TabIndex = 0;
            this.TxtBill.TextType = enTextType.typText;
            this.TxtBill.TextValue = "";
            // 
            // TxtTinNo
            // 
            this.TxtTinNo.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtTinNo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtTinNo.LimitMax = 99999999999D;
            this.TxtTinNo.LimitMin = -99999999999999D;
            this.TxtTinNo.Location = new Point(154, 30);
            this.TxtTinNo.Margin = new Padding(4, 3, 4, 3);
            this.TxtTinNo.MaxLength = 11;
            this.TxtTinNo.Name = "TxtTinNo";
            this.TxtTinNo.ReadOnly = false;
            this.TxtTinNo.Size = new Size(182, 21);
            this.TxtTinNo.TabIndex = 2;
            this.TxtTinNo.TextType = enTextType.typIntString;
            this.TxtTinNo.TextValue = "0";
            this.TxtTinNo.Leave += new EventHandler(this.TxtTinNo_Leave);
            // 
            // TxtAmt
            // 
            this.TxtAmt.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtAmt.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtAmt.LimitMax = 99999999999999D;
            this.TxtAmt.LimitMin = -99999999999999D;
            this.TxtAmt.Location = new Point(493, 30);
            this.TxtAmt.MaxLength = 15;
            this.TxtAmt.Name = "TxtAmt";
            this.TxtAmt.ReadOnly = false;
            this.TxtAmt.Size = new Size(185, 21);
            this.TxtAmt.TabIndex = 3;
            this.TxtAmt.TextType = enTextType.typUnsingedInt;
            this.TxtAmt.TextValue = "0";
            // 
            // TxtDatePur
            // 
            this.TxtDatePur.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtDatePur.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtDatePur.LimitMax = 99999999999999D;
            this.TxtDatePur.LimitMin = -99999999999999D;
            this.TxtDatePur.Location = new Point(153, 3);
            this.TxtDatePur.MaxLength = 10;
            this.TxtDatePur.Name = "TxtDatePur";
            this.TxtDatePur.ReadOnly = false;
            this.TxtDatePur.Size = new Size(184, 21);
            this.TxtDatePur.TabIndex = 0;
            this.TxtDatePur.TextType = enTextType.typDate;
            this.TxtDatePur.TextValue = "";
            // 
            // TxtNamePur
            // 
            this.TxtNamePur.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtNamePur.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtNamePur.LimitMax = 99999999999999D;
            this.TxtNamePur.LimitMin = -99999999999999D;
            this.TxtNamePur.Location = new Point(493, 3);
            this.TxtNamePur.MaxLength = 75;
            this.TxtNamePur.Name = "TxtNamePur";
            this.TxtNamePur.ReadOnly = false;
            this.TxtNamePur.Size = new Size(185, 22);
            this.TxtNamePur.TabIndex = 1;
            this.TxtNamePur.TextType = enTextType.typText;
            this.TxtNamePur.TextValue = "";
            // 
            // FrmSalesPurchDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(731, 438);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSalesPurchDetail";
            this.Text = "Sales/Purchase Detail";
            this.Load += new EventHandler(this.FrmSalesPurchDetail_Load);
            this.Resize += new EventHandler(this.FrmSalesPurchDetail_Resize);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailOfSale)).EndInit();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox1;
        private KDKText TxtDatePur;
        private Label label1;
        private KDKText TxtBill;
        private Label label4;
        /// <summary>
        /// CmbComm is a DropDownList, so only commodities in the list can be picked, and
        /// SelectedIndex -1 means no commodity is chosen.
        /// </summary>
        private ComboBox CmbComm;
        private Label label3;
        /// <summary>
        /// TxtAmt takes at most 15 characters, and its text is written into the statements as a
        /// bare number.
        /// </summary>
        private KDKText TxtAmt;
        private Label label2;
        private KDKText TxtNamePur;
        private Label label6;
        private Label label5;
        /// <summary>
        /// TxtTinNo allows at most 11 characters and is hidden for sales by the Load handler.
        /// </summary>
        private KDKText TxtTinNo;
        private Label label7;
        private Button CMDExit;
        private Button CmdDelete;
        private Button CmdSave;
        private Button CMDClear;
        private KDKText TxtAddPur;
        /// <summary>
        /// GrdDetailOfSale shows sale rows or purchase rows, and FillSalePurchDetail rebuilds its
        /// columns on every refresh.
        /// </summary>
        private DataGridView GrdDetailOfSale;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private Button CmdExcelImport;
        /// <summary>
        /// openFileDialog1 serves every import, and its FileName is emptied before each showing.
        /// </summary>
        private OpenFileDialog openFileDialog1;
    }
}
