/*
 * Records, edits, deletes, imports and exports challan rows of tax deposited in tblChallanDetail
 * for the current code number, financial year, period and return held in clsCommon, one month at a
 * time. The month combo drives everything: it picks the grid rows FillRecord shows and the due
 * date GetDueDateChallan computes. Double-clicking a grid row sets nRecId, and CmdSave_Click then
 * updates that row; with nRecId at 0 it inserts a new one. The e-payment button reads stored
 * portal credentials and sends an embedded browser through login and payment pages.
 * DocumentCompleted then fills each page based on its URL, using the record in nRecId.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class FrmTDSDeposited : Form
    {
        public FrmTDSDeposited()
        {
            InitializeComponent();
        }

        /// <summary>
        /// clsCommon instance kept for the form's lifetime; the form's other calls go through
        /// clsCommon's static members and through Con.
        /// </summary>
        clsCommon obcommon = new clsCommon();
        /// <summary>
        /// Database helper used for every query, insert, update, delete and Excel read on this
        /// form.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Id of the challan row loaded by a grid double-click, or 0 for none. CmdSave_Click
        /// updates when it is non-zero and inserts otherwise. CmdDelete_Click and the e-payment
        /// page use it too. It goes back to 0 after each save, delete or clear.
        /// </summary>
        double nRecId = 0;
        /// <summary>
        /// Portal login name and password, filled by GetUserIdPassword before the browser starts.
        /// DocumentCompleted also looks for the login name in page HTML and links.
        /// </summary>
        string UName = "";
        string Password = "";

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads month ids 1 to 12 into the month combo, fills the deposit bank list and selects
        /// the first month. It then shows that month's rows. DisplayMember and ValueMember must be
        /// set before SelectedIndex so that SelectedValue returns nID.
        /// </summary>
        private void FrmTDSDeposited_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            clsCommon.setFormInitilize(this);

            dt = Con.setDataSet("Select cPeriod , nID From TblPeriodMaster Where nid between 1 and 12", "tbllistfill");
            CmbMonth.DataSource = dt;
            CmbMonth.DisplayMember = "cPeriod";
            CmbMonth.ValueMember = "nID";
            clsCommon.fillCombo(CmbDepBankName, "BANKNAME");
            CmbMonth.SelectedIndex = 0;

            TxtChequeNo.TextValue = "";
            FillRecord();
        }

        /// <summary>
        /// Maps the selected month id to a fixed due-date string, with day 10 first and then the
        /// month, using nFyear or nFyear + 1 as the year. For example, with nFyear 2023, id 1 gives
        /// "10/02/2024", id 4 gives "10/05/2023" and id 12 gives "10/01/2024". Ids 13 to 18 have
        /// their own cases, but the combo as loaded only holds 1 to 12. Any other id, or no
        /// selection, returns "".
        /// </summary>
        private string GetDueDateChallan()
        {

            if (CmbMonth.SelectedIndex == -1) return "";
            // SelectedValue + "" turns the value into a string before Convert.ToInt16. A
            // non-numeric value would throw here.
            switch (Convert.ToInt16(CmbMonth.SelectedValue + ""))
            {
                case (1):
                    return "10/02/" + (clsCommon.nFyear + 1).ToString();
                case (2):
                    return "10/03/" + (clsCommon.nFyear + 1).ToString();
                case (3):
                    return "10/04/" + (clsCommon.nFyear + 1).ToString();
                case (4):
                    return "10/05/" + (clsCommon.nFyear).ToString();
                case (5):
                    return "10/06/" + (clsCommon.nFyear).ToString();
                case (6):
                    return "10/07/" + (clsCommon.nFyear).ToString();
                case (7):
                    return "10/08/" + (clsCommon.nFyear).ToString();
                case (8):
                    return "10/09/" + (clsCommon.nFyear).ToString();
                case (9):
                    return "10/10/" + (clsCommon.nFyear).ToString();
                case (10):
                    return "10/11/" + (clsCommon.nFyear).ToString();
                case (11):
                    return "10/12/" + (clsCommon.nFyear).ToString();
                case (12):
                    return "10/01/" + (clsCommon.nFyear + 1).ToString();
                case (13):
                    return "10/07/" + (clsCommon.nFyear).ToString();
                case (14):
                    return "10/10/" + (clsCommon.nFyear).ToString();
                case (15):
                    return "10/01/" + (clsCommon.nFyear + 1).ToString();
                case (16):
                    return "10/04/" + (clsCommon.nFyear).ToString();
                case (17):
                    return "10/10/" + (clsCommon.nFyear).ToString();
                case (18):
                    return "10/04/" + (clsCommon.nFyear + 1).ToString();
            }
            return "";

        }

        /// <summary>
        /// Lays out the other controls through clsCommon, then stretches the embedded browser over
        /// the whole form. It stays hidden until UploadExcelFile shows it.
        /// </summary>
        private void FrmTDSDeposited_Resize(object sender, EventArgs e)
        {
            clsCommon.setFormResize(this);
            WebBrowserePayment.Height = this.Height;
            WebBrowserePayment.Width = this.Width;
            WebBrowserePayment.Top = 0;
            WebBrowserePayment.Left = 0;
        }
        /// <summary>
        /// Validates the form, then looks up the row with id nRecId in the current company, year,
        /// period and return. If no such row exists, it inserts a new row with the next id.
        /// Otherwise it updates that row. Both paths clear the inputs, reset nRecId and reload the
        /// grid.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DataSet DS = new DataSet();
            String Qry = "";
            double nID = 0;
            if (ValidateSave())
            {
                DS.Merge(Con.setDataSet("Select * From tblChallanDetail " +
                    " where nCodeNo=" + clsCommon.vCodeNo +
                    " and nFinYear=" + clsCommon.nFyear +
                    " and nPeriod=" + clsCommon.nPeriodID +
                    " and nReturnID=" + clsCommon.nReturnId + " and nId=" + nRecId + " ", "tblChallanDetail"));
                // No matching row means either a new entry (nRecId 0) or a row that was deleted
                // meanwhile; both take the insert path.
                if (DS.Tables["tblChallanDetail"].Rows.Count == 0)
                {
                    // Next id is the table-wide maximum plus one, or 1 when the table is empty.
                    // With ids up to 7, the new row gets 8.
                    Qry = "select iif(isnull(max(nID)),1,max(nID)+1) from tblChallanDetail";

                    dt = Con.setDataSet(Qry, "tblChallanDetail");

                    nID = Convert.ToInt32(dt.Rows[0][0]);

                    dt = new DataTable();
                    dt.Columns.Add("vquery", typeof(string));
                    // SqlText doubles single quotes in free text; numbers go through Program.val.
                    // The cheque number is quoted here as text, but the UPDATE below writes it
                    // unquoted.
                    Qry = "insert into tblChallanDetail(nId,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName)values(" +
                        nID + "," + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + ","
                        + clsCommon.nReturnId + ",'" + CmbMonth.SelectedValue + "','" + SqlText(TxtDueDate.Text) + "'," + Program.val(TxtTDSAmt.Text ?? "") + "," + Program.val(TxtIntrest.Text ?? "") + ",'" + SqlText(TxtDate.Text) + "','" + SqlText(Txtchallan.Text) + "','" + SqlText(CmbDepBankName.Text) + "','" + Program.val(TxtChequeNo.Text ?? "") + "','" + SqlText(TxtBankName.Text) + "','" + SqlText(TxtBranchName.Text) + "')";

                    // exeSQLQueryFromTable takes a table with one "vquery" column holding each
                    // statement as a row.
                    dt.Rows.Add(Qry);
                    Con.exeSQLQueryFromTable(dt);
                    ClearRecord();
                    Application.DoEvents();
                    MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {

                    dt = new DataTable();
                    dt.Columns.Add("vquery", typeof(string));
                    // Updates only the row whose key matches nRecId inside the current company,
                    // year, period and return, so a row from another context is never touched.
                    Qry = "update tblChallanDetail set nMonthId=" + CmbMonth.SelectedValue + ",cDueDate='" + SqlText(TxtDueDate.Text) + "',nTDSAmt=" + Program.val(TxtTDSAmt.Text ?? "") + ",nIntAmt=" + 
                    Program.val(TxtIntrest.Text ?? "") + ",cPayDate='" + SqlText(TxtDate.Text) + "',cChallanNo='" + SqlText(Txtchallan.Text) + "',cDepBank='" + SqlText(CmbDepBankName.Text) + "',cChequeNo=" +
                    Program.val(TxtChequeNo.Text ?? "") + ",cDrwnBank='" + SqlText(TxtBankName.Text) + "',cBranchName='" + SqlText(TxtBranchName.Text) + "' where nCodeNo= " +
                    clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID=" + clsCommon.nReturnId + " and nID = " + nRecId;

                    dt.Rows.Add(Qry);
                    Con.exeSQLQueryFromTable(dt);
                    ClearRecord();
                    Application.DoEvents();
                    MessageBox.Show("Update Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                nRecId = 0;
                FillRecord();

            }
        }
        /// <summary>
        /// Stops at the first failed check, shows a message, focuses the field and returns false.
        /// The amount check compares TxtTotal with the exact text "0". An empty total or "0.00"
        /// passes.
        /// </summary>
        private bool ValidateSave()
        {
            if (CmbMonth.SelectedIndex == -1)
            {
                MessageBox.Show("Month Name Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbMonth.Focus();
                return false;
            }
            else if (Txtchallan.Text == "")
            {
                MessageBox.Show("Challan No. Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Txtchallan.Focus();
                return false;
            }
            else if (TxtTotal.Text == "0")
            {
                MessageBox.Show("Amount Cannot be blank", "BRAVETIX eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtTotal.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resets the entry fields but leaves the month combo and nRecId unchanged. Callers reset
        /// nRecId themselves.
        /// </summary>
        private void ClearRecord()
        {
            TxtDueDate.Text = "";
            TxtTDSAmt.Text = "";
            TxtIntrest.Text = "";
            Txtchallan.Text = "";
            TxtDate.Text = "";
            CmbDepBankName.SelectedIndex = -1;
            TxtChequeNo.Text = "";
            TxtBankName.Text = "";
            TxtBranchName.Text = "";

        }
        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling each quote, so O'Neil becomes
        /// O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Rebinds the grid to the selected month's rows for the current context, in nId order. It
        /// hides the nId column and sizes the five visible ones. Later code reads the hidden column
        /// 0 to get a row's id.
        /// </summary>
        private void FillRecord()
        {
            String Qry = "";
            DataTable dt = new DataTable();
            GRDChallan.RowHeadersVisible = false;
            GRDChallan.ColumnHeadersVisible = true;
            GRDChallan.AllowUserToAddRows = false;
            // With no month selected, Qry stays empty and is still passed to setDataSet below.
            if (CmbMonth.SelectedIndex != -1)
            {
                // Backtick-quoted aliases give the grid its column headers; Total is computed in
                // the query from TDS plus interest.
                Qry = "select nId,nTDSAmt as `TDS Deposited`,nIntAmt as `Interest`, " +
                    "nTDSAmt+ nIntAmt as `Total`,cChequeNo as  `Cheque No`, cPayDate as `Date of Deposit` from tblChallanDetail " +
                    " Where nCodeNo=" + clsCommon.vCodeNo + " and nFinyear=" + clsCommon.nFyear +
                    " and nPeriod=" + clsCommon.nPeriodID + " and nReturnID=" + clsCommon.nReturnId +
                    " and nMonthId=" + CmbMonth.SelectedValue + "  order by nId";
            }
            dt = Con.setDataSet(Qry, "tblChallanDetail");
            GRDChallan.DataSource = dt;
            GRDChallan.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            // Indexing Columns[0] to [5] assumes the six columns of the query above are present.
            GRDChallan.Columns[GRDChallan.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GRDChallan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GRDChallan.Columns[0].Visible = false;
            GRDChallan.Columns[1].Width = 200;
            GRDChallan.Columns[2].Width = 100;
            GRDChallan.Columns[3].Width = 100;
            GRDChallan.Columns[4].Width = 125;
            GRDChallan.Columns[5].Width = 100;
        }


        /// <summary>
        /// Recomputes the total as TDS plus interest, with Program.val turning each text value into
        /// a number. For example, "1000" and "25" give "1025".
        /// </summary>
        private void TxtTDSAmt_TextChange(object sender, EventArgs e)
        {
            TxtTotal.Text = Convert.ToString(Program.val(TxtTDSAmt.Text ?? "") + Program.val(TxtIntrest.Text ?? ""));
        }

        /// <summary>
        /// Header-row clicks give RowIndex -1 and are ignored. Otherwise the hidden nId of the
        /// clicked row becomes nRecId and the record is loaded for editing.
        /// </summary>
        private void GRDChallan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            nRecId = Convert.ToInt32(GRDChallan[0, e.RowIndex].Value);
            GetDataFromGrid(e.RowIndex);
        }
        /// <summary>
        /// Reloads the full row for nRecId from the database rather than reading grid cells, since
        /// the grid lacks columns such as bank and challan number. The nRowIndex argument is not
        /// used.
        /// </summary>
        private void GetDataFromGrid(int nRowIndex)
        {
            DataSet ds = new DataSet();
            ds.Merge(Con.setDataSet("select * from tblChallanDetail " +
                " Where nCodeNo=" + clsCommon.vCodeNo + " and nFinyear=" + clsCommon.nFyear +
                " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID =" +
                clsCommon.nReturnId + " and nId =" + nRecId + " ", "tblChallanDetail"));
            if (ds.Tables["tblChallanDetail"].Rows.Count > 0)
            {
                // Setting SelectedValue changes the month combo, which can raise
                // SelectedIndexChanged and refill the grid.
                CmbMonth.SelectedValue = ds.Tables["tblChallanDetail"].Rows[0]["nMonthId"];
                TxtDueDate.Text = ds.Tables["tblChallanDetail"].Rows[0]["cDueDate"].ToString();
                TxtTDSAmt.Text = ds.Tables["tblChallanDetail"].Rows[0]["nTDSAmt"].ToString();
                TxtIntrest.Text = ds.Tables["tblChallanDetail"].Rows[0]["nIntAmt"].ToString();
                Txtchallan.Text = ds.Tables["tblChallanDetail"].Rows[0]["cChallanNo"].ToString();
                TxtDate.Text = ds.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString();
                CmbDepBankName.Text = Convert.ToString(ds.Tables["tblChallanDetail"].Rows[0]["cDepBank"].ToString());
                TxtChequeNo.Text = ds.Tables["tblChallanDetail"].Rows[0]["cChequeNo"].ToString();
                TxtBankName.Text = ds.Tables["tblChallanDetail"].Rows[0]["cDrwnBank"].ToString();
                TxtBranchName.Text = ds.Tables["tblChallanDetail"].Rows[0]["cBranchName"].ToString();
            }

        }

        /// <summary>
        /// Clears the inputs and sets nRecId to 0, so the next save inserts instead of updating.
        /// </summary>
        private void CmdClear_Click(object sender, EventArgs e)
        {
            ClearRecord();
            nRecId = 0;
        }

        /// <summary>
        /// Does nothing unless a record is loaded. A challan referenced by any tblTDSDetail row
        /// (nChallanId) cannot be deleted. Otherwise the user is asked to confirm.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            DataTable dt;
            DataSet ds = new DataSet();
            if (nRecId != 0)
            {
                ds.Merge(Con.setDataSet("Select * From tblTDSDetail " +
                   " where nCodeNo=" + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and nChallanId =" + nRecId + "", "tblTDSDetail"));
                if (ds.Tables["tblTDSDetail"].Rows.Count > 0)
                {
                    MessageBox.Show("Cannot Delete Record .. This Record Is Used ! .....",
                                          "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    nRecId = 0;
                    Application.DoEvents();
                    ClearRecord();
                    return;
                }
                else
                {

                    DialogResult dr = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question);


                    if (dr == DialogResult.Yes)
                    {
                        dt = Con.Execute("DELETE FROM  tblChallanDetail WHERE nid=" + nRecId + " and nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID =" + clsCommon.nReturnId + " ", "DELETE");
                    }
                    // Runs whether or not the user confirmed, so answering No also unloads the
                    // record and refreshes the grid.
                    nRecId = 0;
                    Application.DoEvents();
                    ClearRecord();
                    FillRecord();
                }
            }
        }

        private void CmdGenerate_Click(object sender, EventArgs e)
        {

            if (nRecId > 0)
            {
                ClsRpt210 obReport = new ClsRpt210();
                obReport.Report210(Convert.ToDouble(TxtTDSAmt.Text), "", Convert.ToDouble(TxtIntrest.Text), TxtDate.Text, 0);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Sets the due date from the selected month when the combo loses focus. If nothing is
        /// selected, it falls back to the first month before reloading the grid.
        /// </summary>
        private void CmbMonth_Leave(object sender, EventArgs e)
        {
            TxtDueDate.Text = GetDueDateChallan();

            if (CmbMonth.SelectedIndex != -1)
            {
                FillRecord();
            }
            else
            {
                CmbMonth.SelectedIndex = 0;
                FillRecord();
            }
            
        }

        /// <summary>
        /// Computes interest at 15% a year on the TDS amount for each day from the due date to the
        /// payment date. It rounds to a whole number with midpoints away from zero. The year has
        /// 366 days when nFyear + 1 is divisible by 4. For example, 30 days late on 10000 in a
        /// 365-day year gives 30/365 × 0.15 × 10000 = 123.29, so 123, and the total is 10123.
        /// </summary>
        private void CmdAuto_Click(object sender, EventArgs e)
        {
            double nDiff = 0;
            double nRate = 0;
            ClsScheduleMain obj = new ClsScheduleMain();
            // Interest starts at "0", so a missing date, or a payment on or before the due date,
            // leaves no interest.
            TxtIntrest.Text = "0";
            if (TxtDueDate.Text != "" && TxtDate.Text != "")
            {
                // Both dates go through ClsScheduleMain.GetDate before Convert.ToDateTime, so the
                // text must be in a form GetDate accepts.
                DateTime dtStartDate = Convert.ToDateTime(obj.GetDate(TxtDueDate.Text));
                DateTime dtEndDate = Convert.ToDateTime(obj.GetDate(TxtDate.Text));
                nDiff = Convert.ToDouble((dtEndDate - dtStartDate).TotalDays.ToString());

                if (Convert.ToInt32(nDiff) > 0)
                {
                    if ((clsCommon.nFyear + 1) % 4 == 0)
                    {
                        nRate = Math.Round(((nDiff / 366) * 0.15 * Convert.ToDouble(TxtTDSAmt.Text)),MidpointRounding.AwayFromZero);
                        TxtIntrest.Text = nRate.ToString();
                    }
                    else
                    {
                        nRate = Math.Round(((nDiff / 365) * (0.15 * Convert.ToDouble(TxtTDSAmt.Text))), MidpointRounding.AwayFromZero);
                        TxtIntrest.Text = nRate.ToString();
                    }
                }
            }
            // The total is rebuilt here as well, because the text-changed handler does not run for
            // interest set in code only if that handler is wired solely to TDS. A non-numeric TDS
            // amount throws here.
            TxtTotal.Text = Convert.ToString(Math.Round((Convert.ToDouble(TxtIntrest.Text) + Convert.ToDouble(TxtTDSAmt.Text)), MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Turns Enter into Tab so the user can move to the next field with the Enter key.
        /// </summary>
        private void CmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbDepBankName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Imports rows from the named sheet of an .xls file. Rows missing the payment month, total
        /// or payment date are filtered out by the query condition. If the current context already
        /// has challans, the user chooses between replacing all of them and cancelling. Each sheet
        /// row then becomes a new tblChallanDetail row.
        /// </summary>
        private void CmdImportExcel_Click(object sender, EventArgs e)
        {
            double nRec = 0;
            string strFilename = "", vopt = "";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            strFilename = openFileDialog1.FileName;
            if (strFilename != "")
            {
                Refresh();
                DataTable DT = Con.OpenExcelSheet(strFilename, "TDS Deposited(Challan Details)", "where `Payment Month*`<>Null and " +
                 "`Total*(Auto calculated not imported)`<>Null and `Date of payment*` <> Null");
                // OpenExcelSheet returning null is treated as a failed read, and the method stops
                // without a message.
                if (DT == null)
                    return;
                if (DT.Rows.Count == 0)
                {
                    MessageBox.Show("No Record found for import!", "VALRANEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DataTable dt2 = Con.Execute("SELECT * from tblChallanDetail where nCodeNo = " + clsCommon.vCodeNo +
                                            " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID
                                            + " and nReturnID = " + clsCommon.nReturnId + "", "DATA");
                    if (dt2.Rows.Count > 0)
                    {
                        vopt = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? ",
                                     "VALRANEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                        if (vopt == "Yes")
                        {
                            // Yes deletes every challan of the current company, year, period and
                            // return, not only those for the months in the sheet.
                            Con.Execute("delete from tblChallanDetail where nCodeNo = " + clsCommon.vCodeNo +
                                            " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID
                                            + " and nReturnID = " + clsCommon.nReturnId + "", "DATA");
                        }
                        else if (vopt == "No")
                        {
                            return;
                        }
                    }
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        try
                        {
                            // A fresh next id is read before each row, so rows inserted earlier in
                            // the loop are counted. For example, ids up to 5 lead to 6, 7 and so
                            // on.
                            nRec = Convert.ToInt32(Con.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblChallanDetail"));
                            // Due and payment dates are cut to their first 10 characters, which
                            // drops any time part the sheet reader adds after the date. Here the
                            // amounts are written inside quotes, unlike in CmdSave_Click.
                            Con.Execute("insert into tblChallanDetail(nId,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo," +
                                        "cDepBank,cChequeNo,cDrwnBank,cBranchName)values(" +
                                        nRec + "," + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," +
                                        clsCommon.nPeriodID + "," + clsCommon.nReturnId + ",'" +
                                        SqlText(clsCommon.GetMonthID(DT.Rows[i]["Payment Month*"].ToString())) + "','" +
                                        SqlText(DT.Rows[i]["Due Date(Auto picked not to be imported)"].ToString().Length > 10 ? DT.Rows[i]["Due Date(Auto picked not to be imported)"].ToString().Substring(0, 10) : DT.Rows[i]["Due Date(Auto picked not to be imported)"].ToString()) + "', '" +
                                        Program.val(DT.Rows[i]["TDS Amount"] + "") + "','" + Program.val(DT.Rows[i]["Interest"] + "") + "','" +
                                        SqlText(DT.Rows[i]["Date of payment*"].ToString().Length > 10 ? DT.Rows[i]["Date of payment*"].ToString().Substring(0, 10) : DT.Rows[i]["Date of payment*"].ToString()) + "','" +
                                        SqlText(DT.Rows[i]["Bank Challan Number"].ToString()) + "','" + SqlText(DT.Rows[i]["Deposit bank Name"].ToString()) + "','" +
                                        Program.val(DT.Rows[i]["Cheque No"] + "") + "','" +
                                        SqlText(DT.Rows[i]["Payee Bank Name(Drawn On)"].ToString()) + "','" +
                                        SqlText(DT.Rows[i]["Branch"].ToString()) + "')");
                        }
                        catch (Exception ex)
                        {
                            // The first failing row stops the import. Rows inserted before it
                            // stay, and the grid is not reloaded.
                            MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    Application.DoEvents();
                    FillRecord();
                }
            }
        }

        /// <summary>
        /// Refreshes the grid on a new month choice. Index 0 is skipped here, so a return to the
        /// first month is handled by CmbMonth_Leave instead.
        /// </summary>
        private void CmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbMonth.SelectedIndex > 0)
            {
                FillRecord();
            }
        }
        /// <summary>
        /// Writes the grid's current rows to the chosen .xls file under a "TDS Details" heading
        /// spanning A1 to F1, with the given column widths. Cancelling the dialog leaves FileName
        /// empty and nothing is written.
        /// </summary>
        private void CmdExport_Click(object sender, EventArgs e)
        {
            string strFilename = "";
            SVD.Filter = "Excel Files |*.xls";
            SVD.FileName = "";
            SVD.ShowDialog();
            strFilename = SVD.FileName;
            if (strFilename == "")
            { return; }
            else
            {
                Program.ExportToExcel(this.GRDChallan, strFilename, 1, "TDS Details", "A1", "F1", "20,25,20,25,25,25,25,25");
            }
        }

        /// <summary>
        /// Loads the portal credentials first so they are set before DocumentCompleted needs them.
        /// It then starts the browser flow.
        /// </summary>
        private void CmdePayment_Click(object sender, EventArgs e)
        {
            GetUserIdPassword();
            UploadExcelFile();
        }

        /// <summary>
        /// Navigating to about:blank starts the chain handled in DocumentCompleted. The entry panel
        /// is hidden and the browser, exit button and progress bar are shown until the portal's
        /// index page comes back.
        /// </summary>
        private void UploadExcelFile()
        {
            WebBrowserePayment.Navigate("about:blank");
            groupBox1.Visible = false;
            WebBrowserePayment.Visible = true;
            CmdeFileExit.Visible = true;
            progressBar1.Visible = true;

        }

        /// <summary>
        /// Reads the user name and password stored for the current code number. If none exist,
        /// UName and Password keep their previous values and the user is asked to enter them
        /// elsewhere.
        /// </summary>
        private void GetUserIdPassword()
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("SELECT * from tblAdminInfo Where nCodeNo =" + clsCommon.vCodeNo + "", "tblAdminInfo");
            if (dt.Rows.Count > 0)
            {
                UName = dt.Rows[0]["cUserName"].ToString();
                Password = dt.Rows[0]["cPassword"].ToString();
            }
            else
            {
                MessageBox.Show("Please Enter User Name and Password In e-Filling Form");
            }


        }

        /// <summary>
        /// Drives the portal one page at a time: each completed load is matched by URL and handled,
        /// and each step's navigation triggers this handler again. The order is: blank page to
        /// logout, login form filled and submitted, e-payment link followed, payment form filled
        /// from record nRecId, and back to the entry panel on the index page. Comparisons ignore
        /// case except the last one.
        /// </summary>
        private void WebBrowserePayment_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowserePayment.ScriptErrorsSuppressed = true;
            this.Text = e.Url.AbsoluteUri;
            HtmlDocument doc = WebBrowserePayment.Document;
            if (WebBrowserePayment.Url.AbsoluteUri.ToLower() == "about:blank")
            {
                WebBrowserePayment.Navigate("https://mahavat.gov.in/Mahavat/logout.jsp");
                Application.DoEvents();
            }
            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/HOMECONTROLLER?LOGIN=LOGIN")
            {
                try
                {
                    // Fills the login fields by element name; any missing field is ignored by the
                    // empty catch. The button click below runs even when filling failed.
                    doc.All["textfield"].SetAttribute("value", UName.ToString());
                    doc.All["textfield2"].SetAttribute("value", Password.ToString());
                    doc.All["select"].SetAttribute("value", "DEALER");
                }
                catch (Exception)
                {
                }

                HtmlElement elButton;
                elButton = WebBrowserePayment.Document.GetElementById("button");
                elButton.InvokeMember("Click");
            }
            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/CONTROLLER?")
            {
                string strURL = "";
                // Continues only when the page HTML contains the stored login name as a TIN
                // parameter, which shows the login worked for that account.
                if (WebBrowserePayment.Document.Body.InnerHtml.Contains("tinnumber=" + UName.ToString()))
                {
                    HtmlDocument document = WebBrowserePayment.Document;
                    HtmlElementCollection links = document.Links;

                    foreach (HtmlElement link in links)
                    {
                        HtmlElement element = link;
                        string strData = element.InnerText;
                        if (strData == "e-payment ")
                        {
                            string hurl = element.OuterHtml;
                            if (hurl.Contains("username") == true)
                            {
                                string strfindData = "/e-paymentv2/index.jsp?tino=" + UName.ToString() + "&amp;username=";
                                string strEndTag = ">e-payment </A>";
                                // Takes the text after the username parameter up to one character
                                // before the link's closing tag. With an OuterHtml ending in
                                // username=abc">e-payment </A>, this gives abc. If no link
                                // matches, strURL stays empty and the navigation below still runs.
                                strURL = hurl.Substring(hurl.IndexOf(strfindData, 1) + strfindData.Length, hurl.IndexOf(strEndTag) - (hurl.IndexOf(strfindData, 1) + strfindData.Length + 1));
                            }
                        }
                    }
                    WebBrowserePayment.Navigate("https://mahavat.gov.in/e-paymentv2/index.jsp?tino=" + UName.ToString() + "&username=" + strURL.ToString());
                }
            }
            if (WebBrowserePayment.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/E-PAYMENTV2/E-PAYMENT.JSP")
            {
                try
                {
                    // Expects the record in nRecId to exist. With no record loaded, Rows[0]
                    // throws, and the empty catch leaves the rest of the form unfilled.
                    DataTable dtupload = new DataTable();
                    dtupload = Con.Execute("select * from tblChallanDetail " +
                   " Where nCodeNo=" + clsCommon.vCodeNo + " and nFinyear=" + clsCommon.nFyear +
                   " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID =" +
                   clsCommon.nReturnId + " and nId =" + nRecId + " ", "tblChallanDetail");

                    doc.All["actname"].SetAttribute("value", "Maharashtra Value Added Tax Act, 2002");
                    doc.All["FORM_210_TAX_CODE"].SetAttribute("value", "00400192");
                    // SendKeys Tab presses go to whichever control has focus, so they depend on
                    // the browser page having the keyboard focus.
                    SendKeys.Send("{Tab}");
                    doc.All["FORM_210_TYPE_PAY"].SetAttribute("value", "MVAT");
                    SendKeys.Send("{Tab}");
                    Con.Execute("Select cLocationSales from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
                    string strLocation = Con.ExecuteResult("Select cLocationSales from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "");
                    doc.All["FORM_210_LOCATION"].SetAttribute("value", strLocation);
                    string strStartDate = clsCommon.StartDatePTAX(Convert.ToInt16(CmbMonth.SelectedValue));
                    string strEndDate = clsCommon.EndDatePTAX(Convert.ToInt16(CmbMonth.SelectedValue));
                    // The start and end strings are read as eight characters and split 2/2/4 with
                    // slashes, so "01042023" becomes "01/04/2023". Shorter strings throw and are
                    // swallowed by the catch.
                    doc.All["FORM_210_FROM_DATE"].SetAttribute("value", strStartDate.ToString().Substring(0, 2) + "/" + strStartDate.ToString().Substring(2, 2) + "/" + strStartDate.ToString().Substring(4, 4));
                    doc.All["FORM_210_TO_DATE"].SetAttribute("value", strEndDate.ToString().Substring(0, 2) + "/" + strEndDate.ToString().Substring(2, 2) + "/" + strEndDate.ToString().Substring(4, 4));
                    doc.All["FORM_210_AMT_TAX"].SetAttribute("value", dtupload.Rows[0]["nTDSAmt"].ToString());
                    SendKeys.Send("{Tab}");
                    doc.All["FORM_210_INTREST"].SetAttribute("value", dtupload.Rows[0]["nIntAmt"].ToString());
                    SendKeys.Send("{Tab}");
                    // The stored deposit bank name is first mapped to the portal's spelling
                    // through CheckBankName.
                    doc.All["FORM_210_BANKS"].SetAttribute("value", CheckBankName(dtupload.Rows[0]["cDepBank"].ToString()));
                    doc.All["FORM_210_ID"].SetAttribute("value", "405");
                    doc.All["FORM_210_REMARKS"].SetAttribute("value", "TDS-payment");
                }
                catch
                {
                }
            }
            // This test is case-sensitive and exact. Reaching the index page hides the browser and
            // shows the entry panel again.
            if (WebBrowserePayment.Url.AbsoluteUri == "https://mahavat.gov.in/Mahavat/index.jsp")
            {
                CmdeFileExit.Visible = false;
                progressBar1.Visible = false;
                WebBrowserePayment.Visible = false;
                groupBox1.Visible = true;
            }
        }
        /// <summary>
        /// Maps a few stored bank names to the spellings the payment form expects, for example
        /// "Alhabad Bank" to "Allahabad Bank" and "I D B I Bank" to "I D B I". Unlisted names, and
        /// several listed ones, come back unchanged.
        /// </summary>
        public string CheckBankName(string BankName)
        {
            string strbankName = BankName;
            switch (BankName)
            {
                case "Alhabad Bank":
                    {
                        BankName = "Allahabad Bank";
                        break;
                    }
                case "Bank Of Baroda":
                    {
                        BankName = "Bank Of Baroda";
                        break;
                    }
                case "Bank Of Maharastra":
                    {
                        BankName = "Bank of Maharashtra";
                        break;
                    }
                case "Central Bank Of India":
                    {
                        BankName = "Central Bank Of India";
                        break;
                    }
                case "Corporation Bank":
                    {
                        BankName = "Corporation Bank";
                        break;
                    }
                case "Dena Bank":
                    {
                        BankName = "Dena Bank";
                        break;
                    }
                case "Indian Bank":
                    {
                        BankName = "Indian Bank";
                        break;
                    }
                case "Indian Overseas Bank":
                    {
                        BankName = "Indian Overseas Bank";
                        break;
                    }
                case "I D B I Bank":
                    {
                        BankName = "I D B I";
                        break;
                    }
                case "Union Bank Of India":
                    {
                        BankName = "Union Bank Of India";
                        break;
                    }
                case "Canara Bank":
                    {
                        BankName = "Canara Bank";
                        break;
                    }
                case "United Bank of India":
                    {
                        BankName = "United Bank of India";
                        break;
                    }
                case "Oriental bank of Commerce":
                    {
                        BankName = "Oriental Bank of Commerce";
                        break;
                    }
            }
            return BankName;
        }

        /// <summary>
        /// Sends the browser to the portal's index page; when it loads, DocumentCompleted hides the
        /// browser and restores the entry panel.
        /// </summary>
        private void CmdeFileExit_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            WebBrowserePayment.Navigate("https://mahavat.gov.in");
        }

    }
}
