/*
 * Records, edits, deletes and lists tax challan payments for the current VAT or CST return in
 * tblVATTaxChallanDtl, keyed by the static clsCommon context (vCodeNo, nFyear, nPeriodID,
 * nReturnId) and the static vType stored in cNature. Load fills the combos and a default amount,
 * then Setgrid lists the rows. A grid double-click loads one row into the editors and sets vRecID,
 * which Save uses to choose between update and insert, and which Delete and the e-payment fill use
 * to pick the record. Choosing a tax liability fills the period combo, and leaving the period sets
 * the due date from which CmdAuto derives interest. The e-payment button drives the embedded
 * browser through a chain of DocumentCompleted steps, each keyed on the loaded page's address.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;

namespace  ValraNex.Forms
{
    public partial class FrmTaxPaymentdetails : Form
    {
        /// <summary>
        /// nID of the challan currently loaded into the editors; 0 means none, so Save inserts and
        /// Delete and ChkView do nothing. getDataFromGrid sets it; Save, Cancel and Delete reset it
        /// to 0. Import leaves it holding the last inserted id, so a later Save updates that row
        /// unless the editors are cleared first.
        /// </summary>
        private int vRecID = 0;
        clsCommon ob = new clsCommon();
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Tax nature, compared with "VAT" and "CST" throughout and written to cNature. Like
        /// FormIndex it is static and read in Load, so it must be set before the form loads.
        /// </summary>
        public static string vType;
        /// <summary>
        /// Index applied to CmbChallanType on load; it must lie within the items that fillCombo
        /// added, or SelectedIndex throws ArgumentOutOfRangeException.
        /// </summary>
        public static int FormIndex;
        /// <summary>
        /// Filled from tblAdminInfo by CmdePayment_Click and read later by the browser steps to
        /// fill the login fields and to check the logged-in page.
        /// </summary>
        private string UName = "";
        private string Password = "";
       
        public FrmTaxPaymentdetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The combos are filled before SelectedIndex is set to FormIndex, because the index can
        /// only point at an existing item. The default amount comes from GetAmtCST for CST and from
        /// FetchReaminAmount for any other vType.
        /// </summary>
        private void FrmTaxPaymentdetails_Load(object sender, EventArgs e)
        {
            CmdMTR6.Visible = true;
            ChkView.Checked = false;
            CmdeFileExit.Visible = false;
            progressBar1.Visible = false;

            // When LockSave is false, Save, Delete and Import are all disabled; when it is true,
            // only Save and Delete are enabled and Import keeps its designer state.
            if (ob.LockSave())
            {
                CmdSave.Enabled = true;
                CmdDelete.Enabled = true;
            }
            else
            {
                CmdSave.Enabled = false;
                CmdDelete.Enabled = false;
                CmdImport.Enabled = false;
            }

            // Items are inserted at fixed positions without clearing, so this must run only once,
            // against an empty combo.
            FillTaxLiablity(CmbTaxLiability);


            clsCommon.fillCombo(CmbChallanType, "CHALLANTYPE");
            clsCommon.fillCombo(CmbNameofBank, "BANKNAME");
            CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
            CmdExit.Image = Program.MdiObj.imageList1.Images["exit"];
                        
            Group1.Text = vType + " Tax Payment Details";

            if (vType == "CST")
            {
                CmbChallanType.SelectedIndex = FormIndex;
                CmdMTR6.Visible = true;
                lblVAtCST.Text = "Amount of CST *";
                TxtAmtDeposited.Text = Convert.ToString(GetAmtCST());
            }
            else
            {
                    CmbChallanType.SelectedIndex = FormIndex;
                        CmdMTR6.Visible = true;
                    lblVAtCST.Text = "Amount of VAT *";
                    TxtAmtDeposited.Text = Convert.ToString(ob.FetchReaminAmount());
            }
            clsCommon.setFormInitilize(this);
            clsCommon.clearControls(Group1);            
            Setgrid();
            CmdExportToExl.Image = Program.MdiObj.imageList1.Images["Excel.ico"];
        }

        /// <summary>
        /// Offers the liabilities that fit the current return period: ids 1–12 give Monthly; 13–16
        /// give Monthly and Quarterly; 17–18 add Half Yearly. Any other id, e.g. 19, adds nothing
        /// and leaves the combo empty. For example, nPeriodID 14 yields Monthly at index 0 and
        /// Quarterly at index 1.
        /// </summary>
        public void FillTaxLiablity(ComboBox Cmb)
        {            
            if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
            {
                Cmb.Items.Insert(0, "Monthly");
            }
            else if (clsCommon.nPeriodID >= 13 && clsCommon.nPeriodID <= 16)
            {
                Cmb.Items.Insert(0, "Monthly");
                Cmb.Items.Insert(1, "Quarterly");
            }
            else if (clsCommon.nPeriodID >= 17 && clsCommon.nPeriodID <= 18)
            {
                Cmb.Items.Insert(0, "Monthly");
                Cmb.Items.Insert(1, "Quarterly");
                Cmb.Items.Insert(2, "Half Yearly");
            }
        }


        private void FrmTaxPaymentdetails_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter moves focus to the next control by sending a Tab keystroke. The key code is
        /// compared as a number with Keys.Enter (13).
        /// </summary>
        private void CmbChallanType_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == (char)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab behaviour for the bank combo.
        /// </summary>
        private void CmbNameofBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == (char)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Returns to the form that opened this one. FrmOpen is checked before vDetailITC, and each
        /// flag is cleared after use so a later exit does not reopen that form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (clsCommon.FrmOpen == true)
            {
                FrmCSTDetails f1 = new FrmCSTDetails();
                clsCommon.funOpenForm(f1, true, false);
                clsCommon.FrmOpen = false;
            }
            else if (clsCommon.vDetailITC == true)
            {
                FrmInputCredit f1 = new FrmInputCredit();
                clsCommon.funOpenForm(f1, true, false);
                clsCommon.vDetailITC = false;
            }
            this.Close();
        }

        /// <summary>
        /// Clears the editors and sets vRecID to 0, so the next Save inserts a new row. The deposit
        /// box is then refilled with the default outstanding amount. Late fees are not cleared
        /// here.
        /// </summary>
        private void CMDCancel_Click(object sender, EventArgs e)
        {
            CmbChallanType.Text = "";
            CmbNameofBank.Text = "";
            TxtNameofBranch.Text = "";
            TxtDateofPayment.Text = "";
            TxtChallanNo.Text = "";
            TxtAmtDeposited.Text = "";
            CmbTaxLiability.SelectedIndex = -1;
            CmbSltPeriod.SelectedIndex = -1;
            TxtDueDate.Text = "";
            TxtIntrestAmt.Text = "";
            TxtAmtOfCST.Text = "";
            CmbChallanType.SelectedIndex = -1;
            CmbNameofBank.SelectedIndex = -1;
            vRecID = 0;
            TxtAmtDeposited.Text = Convert.ToString(PickDepData());
        }

        

        /// <summary>
        /// Checks challan type, payment date and amount, in that order. The first blank field shows
        /// a message, takes focus and makes the method return false. Only emptiness is tested, so
        /// non-numeric amounts pass here and fail later when they are converted.
        /// </summary>
        private bool ValidateSave()
        {
            if (CmbChallanType .Text =="")
            {
                MessageBox.Show("Please Select Challan Type", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbChallanType .Focus ();
                return false;
            }
            else  if (TxtDateofPayment.Text == "")
            {
                MessageBox.Show("Date Of Payment Cannot Be Blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtDateofPayment.Focus();
                return false;
            }
            else if (TxtAmtDeposited.Text == "")
            {
                MessageBox.Show("Amount Deposited Cannot be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtAmtDeposited.Focus ();
                return false;
            }
            else
                return true ;
        }

        /// <summary>
        /// Fills the challan grid. For return periods 19–21 (strictly between 18 and 22) it lists
        /// the challans of every other period of the year. Otherwise it lists only the current
        /// period's rows. The column layout below depends on the select order: nid first, then
        /// challan type, bank, branch, date and number.
        /// </summary>
        private void Setgrid()
        {
            string vSQL = "";
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Grouping includes nid, so each output row is still one record. Each
                // IIF(ISNULL(Sum…)) turns a null sum into 0, so Total Amount is always a number.
                vSQL = "select nid,cChallanType as `Challan Type`,cNameofBank as `Bank Name`,cNameofBranch as`Branch Address`, cDateofPayment as `Date of Payment`,cChallanNo as `Challan No`,IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) as `Amount`,IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `Interest Amt` ,IIF(ISNULL(Sum(nLateFees)),0,Sum(nLateFees))  as `Late Fess` ,IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited))+IIF(ISNULL(Sum(nLateFees)),0,Sum(nLateFees))+IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `Total Amount` from tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo +
                       " And nFinYear=" + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + "  And nReturnID=" + clsCommon.nReturnId + " And cNature = '" + vType + "' group by cChallanNo,cDateofPayment,cNameofBranch,cNameofBank,cChallanType,nid";
            }
            else
            {
            vSQL = "select nid,cChallanType as `Challan Type`,cNameofBank as `Bank Name`,cNameofBranch as`Branch Address`, cDateofPayment as `Date of Payment`,cChallanNo as `Challan No`,nAmtDeposited as `Amount`, nIntAmount as `Interest Amt` ,nLateFees as `Late Fess` ,(nAmtDeposited+nLateFees+nIntAmount) as `Total Amount` from tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo +
                "" + " And nFinYear=" + clsCommon.nFyear +
                " And nPeriod=" + clsCommon.nPeriodID +
                " And nReturnID=" + clsCommon.nReturnId +
                " And cNature = '" + vType + "'";
             }

            DataTable DTMain = new DataTable();
            DTMain = obcon.setDataSet(vSQL, "tblVATTaxChallanDtl");

            VSChallanList.DataSource = DTMain;
            VSChallanList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            // The last column (Total Amount) stretches to fill the remaining width.
            VSChallanList.Columns[VSChallanList.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // nid is hidden but still read by getDataFromGrid through Cells["nId"].
            VSChallanList.Columns[0].Visible = false;
            VSChallanList.Columns[1].Width = 250;
            VSChallanList.Columns[2].Width = 125;
            VSChallanList.Columns[3].Width = 200;
            VSChallanList.Columns[4].Width = 150;
            VSChallanList.Columns[5].Width = 125;

        }

        /// <summary>
        /// Saves the editors. LockSave is checked again here because the button state set at load
        /// can change. A pay period is required only when a tax liability is chosen. vRecID 0
        /// inserts a new row; any other value updates that nID. Afterwards the editors are cleared,
        /// vRecID goes back to 0, the grid is reloaded and the deposit default is refilled.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (ob.LockSave())
            {
            if (ValidateSave())
            {
                if (CmbTaxLiability.SelectedIndex >= 0)
                {
                    if (CmbSltPeriod.SelectedIndex == -1)
                    {
                        MessageBox.Show("Please Select Selected Period", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CmbSltPeriod.Focus();
                        return;
                    }
                }
                string strSQL = "";
                DataTable DTMain = new DataTable();
                if (vRecID == 0)
                {
                    // The next id is the largest nID in the whole table plus one, or 1 when the
                    // table is empty; e.g. a max of 41 gives 42. It is not scoped to the current
                    // return.
                    strSQL = "select iif(isnull(max(nID)),1,max(nID)+1) from tblVATTaxChallanDtl";
                    DTMain = obcon.setDataSet(strSQL, "tblVATTaxChallanDtl");
                    vRecID = Convert.ToInt32(DTMain.Rows[0][0]);

                    DTMain = new DataTable();
                    
                    // The statement is passed as the single row of a one-column table of query
                    // strings, which exeSQLQueryFromTable executes.
                    DTMain.Columns.Add("vquery", typeof(string));
                    // Text fields left blank are stored as a single space, except the payment
                    // date. The amount goes through Convert.ToInt64, so text such as "100.50"
                    // throws FormatException. nPayPeriod is 0 when no period value is selected.
                    // TxtLateFees.Text is appended unquoted, so it must already hold a numeric
                    // literal.
                    strSQL = "insert into tblVATTaxChallanDtl(nCodeNo,nFinYear,nPeriod,nReturnID,nID,cNature,"
                             + "cChallanType,cNameofBank,cNameofBranch,cDateofPayment,cChallanNo,nAmtDeposited,"
                             + "cTaxLiability,nPayPeriod,cDueDate,nIntAmount,nLateFees)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId
                             + "','" + vRecID + "','" + vType + "','" + ((CmbChallanType.Text == "") ? (" ") : SqlText(CmbChallanType.Text)) + "','"
                             + ((CmbNameofBank.Text == "") ? (" ") : SqlText(CmbNameofBank.Text)) + "','" + ((TxtNameofBranch.Text == "") ? (" ") : SqlText(TxtNameofBranch.Text)) + "','"
                             + ((TxtDateofPayment.Text == "") ? ("") : SqlText(TxtDateofPayment.Text)) + "','" + ((TxtChallanNo.Text == "") ? (" ") : SqlText(TxtChallanNo.Text)) + "','"
                             + ((TxtAmtDeposited.Text == "") ? (0) : Convert.ToInt64(TxtAmtDeposited.Text)) + "','"  + SqlText(CmbTaxLiability .Text) + "','"
                             + ((Program.val(Convert.ToString(CmbSltPeriod.SelectedValue)) == 0) ? (0) : Convert.ToInt64(CmbSltPeriod.SelectedValue)) + "','" + SqlText(TxtDueDate.Text)
                             + "','" + Program.val(TxtIntrestAmt.Text) + "'," + TxtLateFees .Text +")";                  

                    DataRow row = DTMain.Rows.Add(strSQL);
                    obcon.exeSQLQueryFromTable(DTMain);
                }
                else
                {
                    DTMain = new DataTable();
                    DTMain.Columns.Add("vquery", typeof(string));
                    // The update writes every editable column of the row with nID = vRecID. As in
                    // the insert, the amount must be whole-number text, and nIntAmount and
                    // nLateFees are appended unquoted, so both boxes must hold numeric literals.
                    strSQL = "update tblVATTaxChallanDtl set cNature='" + vType + "',cChallanType='" + ((CmbChallanType.Text == "") ? ("") : SqlText(CmbChallanType.Text)) +
                        "',cNameofBank='" + ((CmbNameofBank.Text == "") ? (" ") : SqlText(CmbNameofBank.Text)) +
                        "',cNameofBranch='" + ((TxtNameofBranch.Text == "") ? ("") : SqlText(TxtNameofBranch.Text)) +
                        "',cDateofPayment='" + ((TxtDateofPayment.Text == "") ? ("") : SqlText(TxtDateofPayment.Text)) +
                        "',cChallanNo='" + ((TxtChallanNo.Text == "") ? ("") : SqlText(TxtChallanNo.Text)) +
                        "',nAmtDeposited='" + ((TxtAmtDeposited.Text == "") ? (0) : Convert.ToInt64(TxtAmtDeposited.Text)) +                        
                        "', cTaxLiability='" + SqlText(CmbTaxLiability.Text) +
                        "',nPayPeriod=" + ((Program.val(Convert.ToString(CmbSltPeriod.SelectedValue)) == 0) ? (0) : Convert.ToInt64(CmbSltPeriod.SelectedValue)) +                        
                        ",cDueDate='" + SqlText(TxtDueDate .Text)  + "',nIntAmount= " +  TxtIntrestAmt .Text  + " , nLateFees =" + TxtLateFees.Text +                                                                      
                        " where nID=" + vRecID;
                    DataRow row = DTMain.Rows.Add(strSQL);
                    obcon.exeSQLQueryFromTable(DTMain);
                }
                MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbChallanType.Text = "";
                CmbNameofBank.Text = "";
                TxtNameofBranch.Text = "";
                TxtDateofPayment.Text = "";
                TxtChallanNo.Text = "";
                TxtAmtDeposited.Text = "";
                CmbTaxLiability.SelectedIndex = -1; 
                CmbSltPeriod .SelectedIndex= -1;
                CmbChallanType.SelectedIndex = -1;
                CmbNameofBank.SelectedIndex = -1;

                TxtDueDate.Text = "";
                TxtIntrestAmt.Text = "";
                TxtAmtOfCST.Text = "";
                TxtLateFees.Text = "";
               
                vRecID = 0;
                Setgrid();
                CmbChallanType.Focus();                
                TxtAmtDeposited.Text = Convert.ToString(PickDepData());
            }
            }
        }
        /// <summary>
        /// A header double-click passes row index -1, which getDataFromGrid ignores.
        /// </summary>
        private void VSChallanList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            getDataFromGrid(e.RowIndex);

        }

        /// <summary>
        /// Loads one grid row into the editors. It re-queries the same row set that Setgrid showed,
        /// choosing the aggregated or plain query on the same period test. It then takes nid from
        /// the clicked grid row, finds the matching data row with Select and copies its fields.
        /// row[0] assumes the record still exists.
        /// </summary>
        private void getDataFromGrid(int nRowIndex)
        {
            if (nRowIndex >= 0 )
            {
                clsCommon.clearControls(Group1);
                // Resetting both combos to -1 first makes assigning the stored liability text a
                // real index change. That fires CmbTaxLiability_SelectedIndexChanged, which
                // refills CmbSltPeriod before nPayPeriod is applied to it below.
                CmbTaxLiability.SelectedIndex = -1;
                CmbSltPeriod.SelectedIndex = -1;
                DataSet DsCommon = new DataSet();

                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                        DsCommon.Merge(obcon.setDataSet("select nid,cChallanType,cNameofBank,cNameofBranch, cDateofPayment,cChallanNo,cTaxLiability,cDueDate,nPayPeriod,IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) as `nAmtDeposited`,IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nIntAmount` ,IIF(ISNULL(Sum(nLateFees)),0,Sum(nLateFees))  as `nLateFees` ,IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited))+IIF(ISNULL(Sum(nLateFees)),0,Sum(nLateFees))+IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `Total Amount` from tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo +
                        " And nFinYear=" + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + "  And nReturnID=" + clsCommon.nReturnId + " And cNature = '" + vType + "' group by cChallanNo,cDateofPayment,cNameofBranch,cNameofBank,cChallanType,cTaxLiability,cDueDate,nPayPeriod,nid", 
                        "tblVATTaxChallanDtl"));
                }
                else
                {
                    DsCommon.Merge(obcon.setDataSet("SELECT * from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo +
                      " and nFinYear = " + clsCommon.nFyear +
                      " and nPeriod = " + clsCommon.nPeriodID +
                      " and nReturnID = " + clsCommon.nReturnId +
                      " and cNature = '" + vType + "'",
                      "tblVATTaxChallanDtl"));
                }
                // The id comes from the hidden nid cell of the clicked row and becomes the record
                // that Save, Delete and the e-payment fill act on.
                vRecID = Convert.ToInt32(VSChallanList.Rows[nRowIndex].Cells["nId"].Value);
                DataRow[] row = DsCommon.Tables["tblVATTaxChallanDtl"].Select("nId=" + vRecID);

                CmbChallanType.Text = (row[0]["cChallanType"].ToString() == "") ? ("") : row[0]["cChallanType"].ToString();
                CmbNameofBank.Text = (row[0]["cNameofBank"].ToString() == "") ? ("") : row[0]["cNameofBank"].ToString();
                TxtNameofBranch.Text = (row[0]["cNameofBranch"].ToString() == "") ? ("") : row[0]["cNameofBranch"].ToString();
                TxtDateofPayment.Text = (row[0]["cDateofPayment"].ToString() == "") ? ("") : row[0]["cDateofPayment"].ToString();
                TxtChallanNo.Text = (row[0]["cChallanNo"].ToString() == "") ? ("") : row[0]["cChallanNo"].ToString();
                TxtAmtDeposited.Text = row[0]["nAmtDeposited"].ToString();
                CmbTaxLiability.Text = row[0]["cTaxLiability"].ToString();
                TxtLateFees.Text = row[0]["nLateFees"].ToString();
                // The period is applied only when a liability was stored, because only then has
                // the period combo been filled with ids.
                if (CmbTaxLiability.Text != "")
                {
                    CmbSltPeriod.SelectedValue = row[0]["nPayPeriod"];
                }
                TxtDueDate.Text = row[0]["cDueDate"].ToString();
                TxtIntrestAmt.Text = row[0]["nIntAmount"].ToString();
                TxtAmtOfCST.Text = Convert.ToString(Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtDeposited.Text) + Convert.ToDouble(TxtLateFees.Text),MidpointRounding.AwayFromZero));


            }
        }

        /// <summary>
        /// Acts only when a record is loaded and the user confirms. The row is matched on both nid
        /// and the current nature. After the delete the editors, grid and vRecID are reset in the
        /// same way as after a save.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            if (vRecID != 0)
            {
                DialogResult dr = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    DataSet DsCommon = new DataSet();
                    string strSQL;
                    strSQL = "DELETE FROM  tblVATTaxChallanDtl WHERE nid=" + vRecID + " and cNature= '" + vType + "'";
                    obcon.exeSQLQuery(strSQL);
                    CmbChallanType.Text = "";
                    CmbNameofBank.Text = "";
                    TxtNameofBranch.Text = "";
                    TxtDateofPayment.Text = "";
                    TxtChallanNo.Text = "";
                    TxtAmtDeposited.Text = "";
                    CmbTaxLiability.SelectedIndex = -1;
                    CmbSltPeriod.SelectedIndex = -1;
                    CmbChallanType.SelectedIndex = -1;
                    CmbNameofBank.SelectedIndex = -1;

                    TxtDueDate.Text = "";
                    TxtIntrestAmt.Text = "";
                    TxtAmtOfCST.Text = "";
                    Setgrid();
                    vRecID = 0;
                    CmbChallanType.Focus();
                    TxtAmtDeposited.Text = Convert.ToString(PickDepData());
                }
            }
        }

     

        

        /// <summary>
        /// F1 opens the help topic for the current nature; any vType other than "VAT" gets the CST
        /// topic.
        /// </summary>
        private void FrmTaxPaymentdetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "F1")
            {
                if (vType == "VAT")
                {
                    Help.ShowHelp(this, "Help\\eMVAT.chm", "Challan_Detail_(VAT).htm");
                }
                else
                {
                    Help.ShowHelp(this, "Help\\eMVAT.chm", "Challan_Detail_(CST).htm");
                }
            }
        }

        private void CmdGenerateChln_Click(object sender, EventArgs e)
        {
            if (vType == "VAT")
            {
                ClsRpt210 objClsRpt210 = new ClsRpt210();
                if (TxtAmtDeposited.Text == "")
                {
                    TxtAmtDeposited.Text = "0";
                    TxtIntrestAmt.Text = "0";
                    objClsRpt210.Report210(Convert.ToInt32(TxtAmtDeposited.Text), "", Convert.ToInt32(TxtIntrestAmt.Text), Convert.ToString(CmbSltPeriod.Text),Convert.ToDouble (TxtLateFees.Text ));
                }
                else
                {
                    objClsRpt210.Report210(Convert.ToInt32(TxtAmtDeposited.Text), Convert.ToString(TxtDateofPayment.Text), Convert.ToInt32(TxtIntrestAmt.Text), Convert.ToString(CmbSltPeriod.Text), Convert.ToDouble(TxtLateFees.Text));
                }
            }
            else if (vType == "CST")
            {
                ClsRptCSTChallan objCSTChln = new ClsRptCSTChallan();
                if (TxtAmtDeposited.Text == "")
                {
                    TxtAmtDeposited.Text = "0";
                    TxtIntrestAmt.Text = "0";
                    objCSTChln.RptCSTChallan(Program.val(TxtAmtDeposited.Text),Program.val(TxtIntrestAmt.Text), Convert.ToString(CmbSltPeriod.Text), Program.val( TxtLateFees.Text ));
                }
                else
                    objCSTChln.RptCSTChallan(Program.val(TxtAmtDeposited.Text), Program.val(TxtIntrestAmt.Text),Convert.ToString (CmbSltPeriod.Text), Program.val(TxtLateFees.Text));
            }            
        }

        private void CmbChallanType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Default outstanding amount for the current nature: FetchReaminAmount from a new
        /// clsCommon for VAT, GetAmtCST for CST, and 0 for any other vType.
        /// </summary>
        private double PickDepData()
        {
            double vAmt = 0.00;
            clsCommon objclscommon = new clsCommon();
            DataTable DTMain = new DataTable();
            if (vType == "VAT")
            {
                vAmt = Program.val(objclscommon.FetchReaminAmount().ToString ());
            }
            else if (vType == "CST")
            {
                vAmt = GetAmtCST();
            }
            return vAmt;
        }

        private void CmbTaxLiability_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == (char)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbSltPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt16(e.KeyCode) == (char)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Refills the period list for the chosen liability and then always clears the period
        /// selection, so a period from a previous liability never carries over. An index of -1
        /// leaves the old list in place, with nothing selected.
        /// </summary>
        private void CmbTaxLiability_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbTaxLiability.SelectedIndex >= 0)
            {
                FillPeriod(CmbTaxLiability.Text.ToString(), CmbSltPeriod);
            }
            CmbSltPeriod.SelectedIndex = -1;
        }

        /// <summary>
        /// Loads the payable periods from TblPeriodMaster for the current return period and the
        /// liability text passed in ReturnPrdID. Ids 1–12 are monthly, 13–16 quarterly and 17–18
        /// half-yearly, as the GetDueDate cases label them. For example, nPeriodID 14 with
        /// "Monthly" gives ids 7–9, and with "Quarterly" gives id 14. When no branch matches, the
        /// combo is bound to an empty table.
        /// </summary>
        public void FillPeriod(string  ReturnPrdID, ComboBox Cmb)
        {
            DataTable DT = new DataTable();
            if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
            {
                if (ReturnPrdID == "Monthly")
                {
                    // For return periods 1–12 all twelve monthly ids are offered, whatever the
                    // single period is.
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 1 and 12", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 13)
            {
                if (ReturnPrdID == "Monthly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 4 and 6", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 13 ", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 14) 
            {
                if (ReturnPrdID == "Monthly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 7 and 9", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 14 ", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 15)
            {
                if (ReturnPrdID == "Monthly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 10 and 12", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 15 ", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 16)
            {
                if (ReturnPrdID == "Monthly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 1 and 3", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 16 ", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 17)
            {
                if (ReturnPrdID == "Monthly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 4 and 9", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    // A half-year return (17) offers its two quarters, 13 and 14, and a half-year
                    // return of 18 offers quarters 15 and 16.
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 13 and 14 ", "tbllistfill");
                }
                else if (ReturnPrdID == "Half Yearly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 17", "tbllistfill");
                }
            }
            else if (clsCommon.nPeriodID == 18)
            {
                if (ReturnPrdID == "Monthly")
                {
                    // Written as two selects joined with union all, with the 10–12 block first, so
                    // the months of this half are listed as 10, 11, 12, 1, 2, 3.
                    DT = obcon.setDataSet("(Select cPeriod , nID From TblPeriodMaster Where nid  between 10 and 12 order by nid asc ) union all (Select cPeriod , nID From TblPeriodMaster Where nid  between 1 and 3 order by nid asc)", "tbllistfill");
                }
                else if (ReturnPrdID == "Quarterly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 15 and 16 ", "tbllistfill");
                }
                else if (ReturnPrdID == "Half Yearly")
                {
                    DT = obcon.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid = 18", "tbllistfill");
                }
            }

            // nID is the value member, so SelectedValue yields the period id that GetDueDate,
            // nPayPeriod and the e-payment date range read.
            Cmb.DataSource = DT;
            Cmb.DisplayMember = "cPeriod";
            Cmb.ValueMember = "nID";
        }


        /// <summary>
        /// Computes interest for late payment. The base is the deposited amount capped at the
        /// outstanding default, or the default when no positive amount is entered. Interest is
        /// charged only when both dates are filled and the payment falls after the due date;
        /// otherwise it stays 0. The total is then recomputed.
        /// </summary>
        private void CmdAuto_Click(object sender, EventArgs e)
        {
            double vDays = 0;
            double vRemAmt = 0;
            double vIntAmt = 0;
            ClsScheduleMain objScheduleMain = new ClsScheduleMain();
            TxtIntrestAmt.Text = "0";
            if (Program.val(TxtAmtDeposited.Text) > 0)
            {
                // PickDepData queries the database on each call, so this comparison and the
                // fallback below can fetch the default twice.
                if (Program.val(TxtAmtDeposited.Text) <= PickDepData())
                {
                    vIntAmt = Program.val(TxtAmtDeposited.Text);
                }
                else
                {
                    vIntAmt = Program.val(PickDepData().ToString());
                }
            }
            else
            {
                vIntAmt = Program.val(PickDepData().ToString());
            }

            if (TxtDueDate.Text != "" && TxtDateofPayment.Text != "")
            {
                // Both dates go through ClsScheduleMain.GetDate before conversion; days late =
                // payment date minus due date.
                DateTime vDueDate = Convert.ToDateTime(objScheduleMain.GetDate(TxtDueDate.Text));
                DateTime vDatePayment = Convert.ToDateTime(objScheduleMain.GetDate(TxtDateofPayment.Text));
                vDays = Convert.ToDouble((vDatePayment - vDueDate).TotalDays.ToString());                
                
                if (Convert.ToInt32(vDays) > 0)
                {
                    if ((clsCommon.nFyear + 1) % 4 == 0)
                    {
                        // Interest = base × 0.0125 / 30 per day late, rounded to a whole number.
                        // For example, a base of 12000 paid 20 days late gives 12000 × 0.0125 / 30
                        // × 20 = 100.
                        vRemAmt = (vIntAmt * 0.0125 / 30) * vDays;
                        TxtIntrestAmt.Text = Math.Round(vRemAmt).ToString();
                    }
                    else
                    {
                        vRemAmt = (vIntAmt * 0.0125 / 30) * vDays;
                        TxtIntrestAmt.Text = Math.Round(vRemAmt).ToString();
                    }
                }
            }
            // Math.Round without a mode rounds halves to even, so 1012.5 gives 1012 here. Blank
            // interest, amount or late-fee text throws FormatException.
            TxtAmtOfCST.Text = Convert.ToString(Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtDeposited.Text)+ Convert.ToDouble(TxtLateFees.Text)));
        }

        /// <summary>
        /// Leaving the period combo with a selection fills the due date from the selected period
        /// id.
        /// </summary>
        private void CmbSltPeriod_Leave(object sender, EventArgs e)
        {
            if (CmbSltPeriod.SelectedIndex >= 0)
            {
                    TxtDueDate.Text = GetDueDate(CmbSltPeriod);
            }
        }
      
        
        /// <summary>
        /// Returns the due date for a period id as dd/MM/yyyy text, built from nFyear. Monthly ids
        /// give the 21st of a month; quarterly ids 13–16 give the 21st after each quarter;
        /// half-yearly ids 17–18 give the 30th. A null or unknown value converts to 0 or an
        /// unmatched id and returns "". With nFyear 2012, id 4 gives "21/05/2012" and id 12 gives
        /// "21/01/2013".
        /// </summary>
        public string GetDueDate(ComboBox Cmb)
        {
            switch (Convert.ToInt16(Cmb.SelectedValue))
            {
                case 1:
                    return "21/02/" + (clsCommon.nFyear+1);
                case 2:
                    return "21/03/" + (clsCommon.nFyear+1);
                case 3:
                    return "21/04/" + (clsCommon.nFyear+1);
                case 4:
                    return "21/05/" + clsCommon.nFyear;
                case 5:
                    return "21/06/" + clsCommon.nFyear;
                case 6:
                    return "21/07/" + clsCommon.nFyear;
                case 7:
                    return "21/08/" + clsCommon.nFyear;
                case 8:
                    return "21/09/" + clsCommon.nFyear;
                case 9:
                    return "21/10/" + clsCommon.nFyear;
                case 10:
                    return "21/11/" + clsCommon.nFyear;
                case 11:
                    return "21/12/" + clsCommon.nFyear;
                case 12:
                    return "21/01/" + (clsCommon.nFyear + 1);

                //Quarterly
                case 13:
                    return "21/07/" + clsCommon.nFyear;
                case 14:
                    return "21/10/" + clsCommon.nFyear;
                case 15:
                    return "21/01/" + (clsCommon.nFyear + 1);
                case 16:
                    return "21/04/" + (clsCommon.nFyear + 1);

                //Half Yearly
                case 17:
                    return "30/10/" + clsCommon.nFyear;
                case 18:
                    return "30/04/" + (clsCommon.nFyear + 1);

                default:
                    return "";
            }
        }

        /// <summary>
        /// Recomputes the total with halves rounded away from zero. TxtLateFees_Leave also calls
        /// this handler to refresh the total after resetting the fee.
        /// </summary>
        private void TxtAmtDeposited_Leave(object sender, EventArgs e)
        {
            TxtAmtOfCST.Text = Convert.ToString(Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtDeposited.Text) + Convert.ToDouble(TxtLateFees.Text), MidpointRounding.AwayFromZero));
        }
        
        /// <summary>
        /// Imports advance challans from an .xls file. CheckeFileErrors returns the sheet as a
        /// table, or null to stop the import. If Advance rows already exist for this return, Yes
        /// deletes them first, No appends, and Cancel aborts. The file is then read again and each
        /// usable row is inserted as an Advance challan with the next free nID.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            DataTable DT = new DataTable();
            DataTable DTMain = new DataTable();
            ClsScheduleMain objScheduleMain = new ClsScheduleMain();
            ClsImport objImport = new ClsImport();
            clsDBConnection obCon = new clsDBConnection();

            string vFileName = "";
            string strSQL = "";
            string vMessage = "";
            OFD.Filter = "Excel Files |*.xls";
            OFD.FileName = "";
            OFD.ShowDialog();

            vFileName = OFD.FileName;
           if(vFileName != "")
           {
           if (vType == "VAT")
            {
                DT = clsCommon.CheckeFileErrors(vFileName, "VAT Payment Detail");
            }
            else if (vType == "CST")
            {
                DT = clsCommon.CheckeFileErrors(vFileName, "CST Payment Detail");
            }

            if (DT == null)
                return;

               DataTable DTChallan = new DataTable();
               DTChallan = obCon.setDataSet("select * from tblVATTaxChallanDtl where nCodeNo=" + clsCommon.vCodeNo +
                   " and nFinYear=" + clsCommon.nFyear +
                   " and nPeriod=" + clsCommon.nPeriodID +
                   " and nReturnID=" + clsCommon.nReturnId +
                   " and  cNature='" + vType + "' and cChallanType ='Advance'", "Data");
               // Only rows with cChallanType 'Advance' for this return and nature are counted and
               // deleted, so manually entered challans are kept.
               if (DTChallan.Rows.Count > 0)
               {
                   vMessage = System.Windows.Forms.MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "Bravetix eMVAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                   if (vMessage == "Yes")
                   {
                       obCon.setDataSet("delete * from tblVATTaxChallanDtl where nCodeNo=" + clsCommon.vCodeNo +
                           " and nFinYear=" + clsCommon.nFyear +
                           " and nPeriod=" + clsCommon.nPeriodID +
                           " and nReturnID=" + clsCommon.nReturnId +
                           " and  cNature='" + vType + "' and cChallanType ='Advance'", "Data");
                   }
                   else if (vMessage == "Cancel")
                   {
                       return;
                   }
               }

               
               if (vType == "VAT")
                {
                    DT = clsCommon.CheckeFileErrors(vFileName, "VAT Payment Detail");
                }
                else if (vType == "CST")
                {
                    DT = clsCommon.CheckeFileErrors(vFileName, "CST Payment Detail");
                }

                if (DT == null)
                    return;

               ArrayList Acc = new ArrayList();
               for (int iCount = 0; iCount < DT.Rows.Count ; iCount++)
               {
                   // A sheet row is imported only when both its fourth and fifth columns (indexes
                   // 3 and 4) are non-blank.
                   if (Convert.ToString(DT.Rows[iCount][3]) != "" && Convert.ToString(DT.Rows[iCount][4]) != "")
                   {
                       strSQL = "select iif(isnull(max(nID)),1,max(nID)+1) from tblVATTaxChallanDtl";
                       DTMain = obCon.setDataSet(strSQL, "tblVATTaxChallanDtl");
                       vRecID = Convert.ToInt32(DTMain.Rows[0][0]);
                       // Columns are read by exact header text ("Name of Bank", "Date of
                       // payment*", "challan no", "Amount of VAT*", "Due Date", "Interest
                       // amount"), and the same headers are used for CST files. Dates are
                       // rewritten as dd/MM/yyyy. Branch and liability are stored empty and
                       // nPayPeriod as 0. A date cell that cannot be parsed throws.
                       strSQL = "insert into tblVATTaxChallanDtl(nCodeNo,nFinYear,nPeriod,nReturnID,nID,cNature,"
                               + "cChallanType,cNameofBank,cNameofBranch,cDateofPayment,cChallanNo,nAmtDeposited,cDueDate,nIntAmount,cTaxLiability,nPayPeriod)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID
                               + "','" + clsCommon.nReturnId + "','" + vRecID + "','" + vType + "','Advance','" + SqlText(DT.Rows[iCount]["Name of Bank"].ToString())
                               + "','','" + Convert.ToDateTime(DT.Rows[iCount]["Date of payment*"].ToString()).ToString("dd/MM/yyyy") + "','" + SqlText(DT.Rows[iCount]["challan no"].ToString())
                               + "','" + SqlText(DT.Rows[iCount]["Amount of VAT*"].ToString()) + "','" + Convert.ToDateTime(DT.Rows[iCount]["Due Date"].ToString()).ToString("dd/MM/yyyy") + "','" + SqlText(DT.Rows[iCount]["Interest amount"].ToString()) + "','','0')";

                       obCon.exeSQLQuery(strSQL);
                   }
                 
            }
            this.PB1.Visible = true;

            this.PB1.Minimum = 1;
            for (int i = 1; i < 100000; i++)
            {
                this.PB1.Value +=1;
            }
            this.PB1.Value = 1;
            this.PB1.Visible = false;

            for (int i = 0; i < 200000; i++)
            {
                label1.Text = Convert.ToString(i++);
            }
            System.Windows.Forms.Application.DoEvents();
            MessageBox.Show("Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);

            Setgrid();
            // After the import the grid is reloaded and the deposit default is recomputed, because
            // imported challans change the outstanding amount.
            TxtAmtDeposited.Text = Convert.ToString(PickDepData());
         }
        }

        /// <summary>
        /// Computes the CST amount still payable for the current return. It reads the first
        /// tblCSTDetails row, with all four figures left at 0 when there is none, and combines them
        /// with three ClsCST results. The total is passed through clsCommon.CheckNegative. For
        /// example, 5000 + 100 + 0 − 0 − (200 + 300 + 1000) = 3600 before that call.
        /// </summary>
        private double GetAmtCST()
        {
            DataSet dsCommon = new DataSet ();
            ClsCST objCST = new ClsCST();
            double vCSTRec = 0.00;
            double nAddInterest = 0.00;
            double nTaxCollected = 0.00;
            double nLessDeffered = 0.00;
            double nExcess = 0.00;

            dsCommon.Merge(obcon .setDataSet("SELECT * from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo +
                " and nFinYear = " + clsCommon .nFyear + 
                " and nPeriod = " + clsCommon .nPeriodID + 
                " and nReturnID = " + clsCommon .nReturnId +
                " "
                , "tblCSTDetails"));
                       

        if (dsCommon.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                nAddInterest = Convert.ToDouble(dsCommon.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                nTaxCollected = Convert.ToDouble(dsCommon.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
                nLessDeffered = Convert.ToDouble(dsCommon.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
                nExcess = Convert.ToDouble(dsCommon.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
            }

            vCSTRec = clsCommon.CheckNegative(objCST.CSTDetailCalc() + nAddInterest
                         + nTaxCollected - nLessDeffered - (nExcess +
                         objCST.CSTDetailRAO() + objCST.CSTTaxChallanAmount()));
            return vCSTRec;
        }

        /// <summary>
        /// Exports the visible grid to an .xls file titled with the nature. A cancelled dialog
        /// leaves the file name empty, and the method returns without exporting.
        /// </summary>
        private void CmdExportToExl_Click(object sender, EventArgs e)
        {
            SVD.Filter = "Excel Files |*.xls";
            SVD.FileName = "";
            SVD.ShowDialog();
            string vFileName = SVD.FileName;
            if (vFileName == "")
            {
                return;
            }
            else
                Program.ExportToExcel(VSChallanList, vFileName, 1, vType + " Challan Detail", "A1", "F1", "20,25,20,25,25,25");
        }

        /// <summary>
        /// Prints the alternate challan layout: ReportMTR6 for CST with Program.val conversions, or
        /// the longer Report210 overload for VAT, which also takes bank, branch, the period text
        /// and the period's combo index as text. A blank amount is set to "0" along with interest,
        /// and an empty payment date is passed.
        /// </summary>
        private void CmdMTR6_Click(object sender, EventArgs e)
        {
            if (vType == "CST")
            {
                ClsRptMTR6 objMTR6 = new ClsRptMTR6();
                if (TxtAmtDeposited.Text == "")
                {
                    TxtAmtDeposited.Text = "0";
                    TxtIntrestAmt.Text = "0";
                    objMTR6.ReportMTR6(Program.val(TxtAmtDeposited.Text), "", Program.val(TxtIntrestAmt.Text), Program.val(TxtAmtOfCST.Text), Convert.ToString(CmbSltPeriod.Text), Program.val(TxtLateFees.Text));
                }
                else
                {
                    objMTR6.ReportMTR6(Program.val(TxtAmtDeposited.Text), Convert.ToString(TxtDateofPayment.Text), Program.val(TxtIntrestAmt.Text), Program.val(TxtAmtOfCST.Text), Convert.ToString(CmbSltPeriod.Text), Program.val(TxtLateFees.Text));
                }
            }
            else if (vType == "VAT")
            {
                ClsRpt210 objClsRpt210 = new ClsRpt210();                
                if (TxtAmtDeposited.Text == "")
                {
                    TxtAmtDeposited.Text = "0";
                    TxtIntrestAmt.Text = "0";
                    objClsRpt210.Report210(Convert.ToInt32(TxtAmtDeposited.Text), "", Convert.ToInt32(TxtIntrestAmt.Text), Convert.ToString(CmbNameofBank.Text), Convert.ToString(TxtNameofBranch.Text), Convert.ToString(CmbSltPeriod.Text), Convert.ToString(CmbSltPeriod.SelectedIndex), Program.val(TxtLateFees.Text));
                }
                else
                {
                    objClsRpt210.Report210(Convert.ToInt32(TxtAmtDeposited.Text), Convert.ToString(TxtDateofPayment.Text), Convert.ToInt32(TxtIntrestAmt.Text), Convert.ToString(CmbNameofBank.Text), Convert.ToString(TxtNameofBranch.Text), Convert.ToString(CmbSltPeriod.Text), Convert.ToString(CmbSltPeriod.SelectedIndex), Program.val(TxtLateFees.Text));                    
                }
            }
          
        }

        /// <summary>
        /// Takes the user name and password from the first tblAdminInfo row for this client.
        /// Without such a row it shows a message and does not open the browser.
        /// </summary>
        private void CmdePayment_Click(object sender, EventArgs e)
        {
            DataTable DT = new DataTable();
            DT = obcon.Execute("SELECT * from tblAdminInfo Where nCodeNo =" + clsCommon.vCodeNo, "tblAdminInfo");
            if (DT.Rows.Count > 0)
            {
                UName = DT.Rows[0]["cUserName"].ToString();
                Password = DT.Rows[0]["cPassword"].ToString();
            }
            else
            {
                MessageBox.Show("Please Enter User Name and Password In e-Filling Form");
                return;
            }
            UploadExcelFile();
        }
        /// <summary>
        /// Swaps the form's editor group for the browser. Loading the blank page starts the
        /// DocumentCompleted chain, which moves on to the portal's logout page.
        /// </summary>
        private void UploadExcelFile()
        {
            WebBrowserePayment.Navigate("about:blank");
            Group1.Visible = false;
            WebBrowserePayment.Visible = true;
            CmdeFileExit.Visible = true;           
            progressBar1.Visible = true;
        }

      
        /// <summary>
        /// Keeps the browser covering the whole form whenever the form is resized.
        /// </summary>
        private void FrmTaxPaymentdetails_Resize_1(object sender, EventArgs e)
        {
            WebBrowserePayment.Height = this.Height;
            WebBrowserePayment.Width = this.Width;
            WebBrowserePayment.Top = 0;
            WebBrowserePayment.Left = 0;
        }

        /// <summary>
        /// Each finished page load runs one step, chosen by comparing the full loaded address with
        /// fixed ones. Each step's navigation or button click produces the next page and the next
        /// call. The chain is: blank page → logout page; login page → fill credentials and submit;
        /// controller page → open e-payment with the extracted user name; e-payment page → fill the
        /// form from the loaded challan; index page → back to the editors. An address with any
        /// other query text matches no step.
        /// </summary>
        private void WebBrowserePayment_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowserePayment.ScriptErrorsSuppressed = true;
            this.Text = e.Url.AbsoluteUri;
            
            HtmlDocument doc =WebBrowserePayment.Document;           

            if (WebBrowserePayment.Url.AbsoluteUri.ToLower() == "about:blank")
            {
                WebBrowserePayment.Navigate("https://mahavat.gov.in/Mahavat/logout.jsp");
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
            // Missing login fields are skipped by the empty catch, but the lookup and click of the
            // element with id "button" sit outside it.
            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/HOMECONTROLLER?LOGIN=LOGIN")
            {
                try
                {
                    // UserName And Password
                    doc.All["textfield"].SetAttribute("value", UName.ToString ());
                    doc.All["textfield2"].SetAttribute("value", Password.ToString ());
                    doc.All["select"].SetAttribute("value", "DEALER");
                }
                catch (Exception E)
                {
                }

                HtmlElement NextPage = WebBrowserePayment.Document.GetElementById("button");
                NextPage.InvokeMember("Click");
            }

            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/CONTROLLER?")
            {
                string JString = "";

                //Only If Login UserName Are Match
                if (WebBrowserePayment.Document.Body.InnerHtml.Contains("tinnumber=" + UName.ToString ()))
                {
                    HtmlDocument JDoc;
                    JDoc = WebBrowserePayment.Document;
                    HtmlElementCollection Jelement = JDoc.Links;
                    foreach (System.Windows.Forms.HtmlElement Jel in Jelement)
                    {
                        HtmlElement Jtag = Jel;
                        string Jname = Jtag.InnerText;
                        // The link text must match exactly, including the trailing space.
                        if (Jname == "e-payment ")
                        {
                            string JOHtml = Jtag.OuterHtml;
                            if (JOHtml.Contains("username"))
                            {
                                string JsubString = "/e-paymentv2/index.jsp?tino=" + UName.ToString() + "&amp;username=";
                                string JOHtmllast = ">e-payment </A>";
                                // Takes the text between "username=" and ">e-payment </A>", minus
                                // one character. For `…username=abc">e-payment </A>` the start is
                                // at 'a', and the length stops before the quote, giving "abc". If
                                // no link matches, JString stays empty and the navigation below
                                // still runs with an empty user name.
                                JString = JOHtml.Substring(JOHtml.IndexOf(JsubString, 1) + JsubString.Length, JOHtml.IndexOf(JOHtmllast) - (JOHtml.IndexOf(JsubString, 1) + JsubString.Length + 1));                                
                            }
                        }
                    }                   
                    WebBrowserePayment.Navigate("https://e-payment.mahavat.gov.in/e-paymentv2/e-payment.jsp?tino=" + UName.ToString() + "&username=" + JString.ToString());
                    }
             }
            
            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/E-PAYMENTV2/E-PAYMENT.JSP")
            {
                try
                {
                    DataTable DT = new DataTable();
                    // The challan is looked up by vRecID, so a record must be loaded in the
                    // editors first. With none, the query returns no rows, Rows[0] throws and the
                    // catch ends the fill after the act fields are set.
                    DT = obcon.Execute("SELECT * from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo +
                   " and nFinYear = " + clsCommon.nFyear +
                   " and nPeriod = " + clsCommon.nPeriodID +
                   " and nReturnID = " + clsCommon.nReturnId +
                   " and nId=" + vRecID +
                   " and cNature = '" + vType + "'",
                   "tblVATTaxChallanDtl");

                    if (vType == "VAT")
                    {
                        //Type Of Payment
                        doc.All["actname"].SetAttribute("value", "Maharashtra Value Added Tax Act, 2002");

                        //Major Office Code
                        doc.All["FORM_210_TAX_CODE"].SetAttribute("value", "00400192");
                        System.Windows.Forms.SendKeys.Send("{Tab}");

                        //Type Of Payment
                        doc.All["FORM_210_TYPE_PAY"].SetAttribute("value", "MVAT");
                        System.Windows.Forms.SendKeys.Send("{Tab}");
                    }
                    else if (vType == "CST")
                    {
                        //Type Of Payment
                        doc.All["actname"].SetAttribute("value", "Central Sales Tax Act, 1956");

                        //Major Office Code
                        doc.All["FORM_210_TAX_CODE"].SetAttribute("value", "00400111");
                        System.Windows.Forms.SendKeys.Send("{Tab}");

                        //Type Of Payment
                        doc.All["FORM_210_TYPE_PAY"].SetAttribute("value", "CST");
                        System.Windows.Forms.SendKeys.Send("{Tab}");
                    }

                    //Location
                     obcon .Execute ("Select cLocationSales from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
                        string vLocation = obcon.ExecuteResult("Select cLocationSales from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo);
                        doc.All["FORM_210_LOCATION"].SetAttribute("value", vLocation);


                    //Period From
                    string sPtax = clsCommon.StartDatePTAX(Convert.ToInt16(CmbSltPeriod.SelectedValue));
                    string eptax = clsCommon.EndDatePTAX(Convert.ToInt16(CmbSltPeriod.SelectedValue));
                    doc.All["FORM_210_FROM_DATE"].SetAttribute("value", sPtax.ToString().Substring(0, 2) + "/" + sPtax.ToString().Substring(2, 2) + "/" + sPtax.ToString().Substring(4, 4));

                    //Period To
                    doc.All["FORM_210_TO_DATE"].SetAttribute("value", eptax.ToString().Substring(0, 2) + "/" + eptax.ToString().Substring(2, 2) + "/" + eptax.ToString().Substring(4, 4));

                    //Amount
                    doc.All["FORM_210_AMT_TAX"].SetAttribute("value", DT.Rows[0]["nAmtDeposited"].ToString());
                    System.Windows.Forms.SendKeys.Send("{Tab}");

                    //Interest
                    doc.All["FORM_210_INTREST"].SetAttribute("value", DT.Rows[0]["nIntAmount"].ToString());
                    System.Windows.Forms.SendKeys.Send("{Tab}");

                    // Bank
                    doc.All["FORM_210_BANKS"].SetAttribute("value", CheckBankName(DT.Rows[0]["cNameofBank"].ToString()));




                    string vReturntype = "";
                    // nTypeDealer 0, 1 or 2 selects the matching return form id and remark; any
                    // other value leaves both fields as the page had them.
                    vReturntype = obcon.ExecuteResult("Select nTypeDealer From tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId);
                    if (vReturntype == "0")
                    {
                        //Return Type
                        doc.All["FORM_210_ID"].SetAttribute("value", "231");

                        doc.All["FORM_210_REMARKS"].SetAttribute("value", "Return-231");
                    }
                    else if (vReturntype == "1")
                    {
                        //Return Type
                        doc.All["FORM_210_ID"].SetAttribute("value", "232");

                        doc.All["FORM_210_REMARKS"].SetAttribute("value", "Return-232");
                    }
                    else if (vReturntype == "2")
                    {
                        //Return Type
                        doc.All["FORM_210_ID"].SetAttribute("value", "233");

                        doc.All["FORM_210_REMARKS"].SetAttribute("value", "Return-233");
                    }
                }
                catch
                { }
            }

            // Unlike the steps above, this address is compared without case folding. Reaching the
            // index page hides the browser and shows the editors again.
            if (WebBrowserePayment.Url.AbsoluteUri == "https://mahavat.gov.in/Mahavat/index.jsp")
            {
                CmdeFileExit.Visible = false;           
                progressBar1.Visible = false;
                WebBrowserePayment.Visible = false;
                Group1.Visible = true;
            }
            }
        }

        private void WebBrowserePayment_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Convert.ToInt16 throws OverflowException when MaximumProgress exceeds 32767. The
            // value is clamped to the maximum, and a negative progress (load finished) shows a
            // full bar.
            progressBar1.Maximum = (int)Convert.ToInt16( e.MaximumProgress);
            progressBar1.Value = (int)(e.CurrentProgress < 0 ? progressBar1.Maximum : Math.Min(e.CurrentProgress, progressBar1.Maximum));
        }

        /// <summary>
        /// Leaves e-payment by loading the portal home. The form returns to the editors only once
        /// the index page address is reached in DocumentCompleted.
        /// </summary>
        private void CmdeFileExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            WebBrowserePayment.Navigate("https://mahavat.gov.in");
        }

        /// <summary>
        /// Maps a stored bank name to the portal's spelling. Only the listed exact, case-sensitive
        /// names are handled; several map to themselves, and any unlisted name is returned
        /// unchanged.
        /// </summary>
        public string CheckBankName(string BankName)
        {
            string strBankName = BankName;
            switch (BankName)
            {
                case "Alhabad Bank":
                    BankName = "Allahabad Bank";
                    break;                    
                case "Bank Of Baroda":
                    BankName = "Bank Of Baroda";
                    break;
                case "Bank Of Maharastra":
                    BankName = "Bank of Maharashtra";
                    break;
                case "Central Bank Of India":
                    BankName = "Central Bank Of India";
                    break;
                case "Corporation Bank":
                    BankName = "Corporation Bank";
                    break;
                case "Dena Bank":
                    BankName = "Dena Bank";
                    break;
                case "Indian Bank":
                    BankName = "Indian Bank";
                    break;
                case "Indian Overseas Bank":
                    BankName = "Indian Overseas Bank";
                    break;
                case "I D B I Bank":
                    BankName = "I D B I";
                    break;
                case "Union Bank Of India":
                    BankName = "Union Bank Of India";
                    break;                
                case "Canara Bank":
                    BankName = "Canara Bank";
                    break;
                case "United Bank of India":
                    BankName = "United Bank of India";
                    break;
                case "Oriental bank of Commerce":
                    BankName = "Oriental Bank of Commerce";
                    break;
            }
            return BankName;
        }

        /// <summary>
        /// Builds a "start-end" date range text for a month, quarter or half caption. January–March
        /// fall in nFyear + 1 and the rest in nFyear; an unknown caption returns "". With nFyear
        /// 2012, "Fourth Quarter" gives "01/01/2013-31/03/2013" and "Second Half" gives
        /// "01/10/2012-31/03/2013".
        /// </summary>
        public string DATE(string CAPTION)
        {
            string strDate = "";
            if (CAPTION == "January")
                strDate = "01/01/" + (clsCommon.nFyear + 1) + "-31/01/" + (clsCommon.nFyear + 1);
            else if (CAPTION == "February")
                strDate = "01/02/" + (clsCommon.nFyear + 1) + "-28/02/" + (clsCommon.nFyear + 1);
            else if (CAPTION == "March")
                strDate = "01/03/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);

            else if (CAPTION == "April")
                strDate = "01/04/" + clsCommon.nFyear + "-30/04/" + clsCommon.nFyear;
            else if (CAPTION == "May")
                strDate = "01/05/" + clsCommon.nFyear + "-31/05/" + clsCommon.nFyear;
            else if (CAPTION == "June")
                strDate = "01/06/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear;

            else if (CAPTION == "July")
                strDate = "01/07/" + clsCommon.nFyear + "-31/07/" + clsCommon.nFyear;
            else if (CAPTION == "August")
                strDate = "01/08/" + clsCommon.nFyear + "-31/08/" + clsCommon.nFyear;
            else if (CAPTION == "September")
                strDate = "01/09/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;

            else if (CAPTION == "October")
                strDate = "01/10/" + clsCommon.nFyear + "-31/10/" + clsCommon.nFyear;
            else if (CAPTION == "November")
                strDate = "01/11/" + clsCommon.nFyear + "-30/11/" + clsCommon.nFyear;
            else if (CAPTION == "December")
                strDate = "01/12/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear;

            else if (CAPTION == "First Quarter")
                strDate = "01/04/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear;
            else if (CAPTION == "Second Quarter")
                strDate = "01/07/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;
            else if (CAPTION == "Third Quarter")
                strDate = "01/10/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear;
            else if (CAPTION == "Fourth Quarter")
                strDate = "01/01/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);

            else if (CAPTION == "First Half")
                strDate = "01/04/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;
            else if (CAPTION == "Second Half")
                strDate = "01/10/" + clsCommon.nFyear + "-31/03/" + (clsCommon.nFyear + 1);

            return strDate;
        }
        private void CmdIntCalculator_Click(object sender, EventArgs e)
        {
            FrmInterestCalculator FC = new FrmInterestCalculator();
            // The calculator reads its nature from a static field, so that field is set before the
            // dialog opens.
            FrmInterestCalculator.vType = vType;
            FC.ShowDialog();
        }

        /// <summary>
        /// The checkbox works as a button. Checking it requires a loaded record, then opens the
        /// calculator for that record and unchecks itself. Unchecking runs this handler again, but
        /// with Checked false it does nothing.
        /// </summary>
        private void ChkView_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkView.Checked == true)
            {
                if(vRecID == 0)
                {
                    MessageBox.Show("Please Select Record", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ChkView.Checked = false;
                }
                else
                {
                    FrmInterestCalculator FC = new FrmInterestCalculator();
                    FrmInterestCalculator.vRecIDI = vRecID;
                    FrmInterestCalculator.vType = vType;
                    FC.ShowDialog();
                    ChkView.Checked = false;
                }
            }
        }

        /// <summary>
        /// Recomputes the total first, then accepts only 1000, 2000 or 5000 as late fees. Any other
        /// value, including 0 or blank, shows a message, resets the box to "0" and recomputes the
        /// total without the rejected fee.
        /// </summary>
        private void TxtLateFees_Leave(object sender, EventArgs e)
        {
            double nMVatIntAmt = 0.00;
            double nMITCClaim = 0.00;
            TxtAmtOfCST.Text = Convert.ToString(Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtDeposited.Text) + Convert.ToDouble(TxtLateFees.Text), MidpointRounding.AwayFromZero));

            if (Program.val(TxtLateFees.Text) != 1000 && Program.val(TxtLateFees.Text) != 2000 && Program.val(TxtLateFees.Text) != 5000)
            {
                MessageBox.Show("Only 1000/- or 2000/- or 5000/- Allowed as late fees", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtLateFees.Text = "0";
                TxtAmtDeposited_Leave(sender, e);
                return;
            }
        }
        private void TxtLateFees_Load(object sender, EventArgs e)
        {
        }       
    }
}
