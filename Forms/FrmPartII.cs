/*
 * Keeps the tblFormIII rows for the current client code and financial year, and prints one of them
 * into two document templates. The grid lists the rows. Double-clicking a row loads it into the
 * text boxes and stores its nID in vRecID. That value then decides whether Save updates or
 * inserts, whether Delete acts, and which row the MTR-6 and Form VIII buttons print. Save and
 * Delete both reset the inputs with clearcontrol and reload the grid with SetGrid. Every
 * tblFormIII query is filtered by clsCommon.vCodeNo and clsCommon.nFyear, so both must be set
 * before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmPartII : Form
    {
        /// <summary>
        /// Runs every query and command on this form, both the grid and detail reads and the
        /// insert, update and delete statements.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        clsCommon o = new clsCommon();
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Holds the nID of the loaded row, with 0 meaning no row is selected. Double-clicking a
        /// grid row sets it, and clearcontrol resets it to 0. Save inserts when it is 0 and updates
        /// otherwise, and Delete refuses to run when it is 0.
        /// </summary>
        int vRecID = 0;

        public FrmPartII()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil. A null input gives an empty string, so callers can pass a control's
        /// Text directly.
        /// </summary>
        static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Rebinds the grid to a fresh query each time it runs. The column order of the select
        /// matters: column 0 must stay nid, because the double-click handler reads the row key from
        /// Cells[0].
        /// </summary>
        void SetGrid()
        {
            string stSQL = "";
            DataTable dt = new DataTable();

            stSQL = "select nid,cName as `Name`,cAddress as `Address`,cDesignation as `Designation`,cCertNo as `Certificate No`" + "," +
                "cFromDt as `From Date`,nTaxAmt as `Tax Amount`,nIntAmt as `Interest Amount` " +
                "from tblFormIII Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear  ;

            dt = obcon.setDataSet(stSQL, "tblFormIII");

            GrdPartIII.DataSource = dt;
            // The widths are sized to the shown cells first, then the Name column is set to fill
            // the remaining width with a floor of 100 pixels.
            GrdPartIII.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            GrdPartIII.Columns[1].MinimumWidth=100;
            GrdPartIII.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The key column stays in the bound table so the double-click handler can read it, but
            // it is hidden from the user.
            GrdPartIII.Columns[0].Visible=false;
        }

        /// <summary>
        /// Validates the inputs, then inserts or updates one row depending on vRecID. Afterwards it
        /// clears the inputs and reloads the grid, so the next Save starts as a new record.
        /// </summary>
        void CmdSave_Click(object sender, EventArgs e)
        {
            if (TxtName.Text.ToString() == "")
            {
                MessageBox.Show("Name can not be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtName.Focus();
                return;
            }
            else if (Program.val(TxtTaxAmt.Text.ToString()) == 0)
            {
                MessageBox.Show("Tax Amount can not be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtTaxAmt.Focus();
                return;
            }

            if (vRecID == 0)
            {  
                string GenPk;
                // The next key is the highest nID within this code and year plus one. With no
                // rows, IIF turns the null max into 0, so the first key is 1. With existing IDs 1,
                // 2 and 5, the next key is 6. Keys are therefore unique only within a code and
                // year, which is why the update and delete also filter on nCodeNo and nFinYear.
                GenPk = obcon.getResult("select IIF(ISNULL(max(nID)),0,max(nID))+1 from `tblFormIII` where  nCodeNo = " + clsCommon.vCodeNo + " and " +
                    " nFinYear =" + clsCommon.nFyear);

                // Amounts are written as numbers from Program.val here, as in the update branch.
                // Keep both branches listing the same twelve columns.
                obcon.exeSQLQuery("insert into `tblFormIII`(`nCodeNo`,`nFinYear`,`nID`,`cName`," +
                    "`cAddress` ,`cDesignation` ,`cCertNo` ,`cFromDt`,`cToDt` ,`nTaxAmt` ,`nIntAmt` ,`nExcessTax`) " +
                    "Values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GenPk + "','" + SqlText(TxtName.Text) + "','" + SqlText(TxtAddress.Text) + "','" +
                    SqlText(TxtDesignation.Text) + "','" + SqlText(TxtProfessionTax.Text) + "','" + SqlText(TxtPeriodfrom.Text) + "','" + SqlText(TxtPeriodto.Text) + "'," +
                    Program.val(TxtTaxAmt.Text.ToString()) + "," + Program.val(TxtIntAmt.Text.ToString()) + "," + Program.val(TxtLessExcessTaxPaid.Text.ToString()) + ")");
                // Clearing the checkbox fires its CheckedChanged handler, which only acts when the
                // box is checked, so the text boxes are not refilled here.
                ChkNndAddress.Checked = false;
            }
            else
            {
                // Writes the same fields as the insert, except the three key columns, which are
                // used only in the where clause.
                obcon.exeSQLQuery("update `tblFormIII` set cName='" + SqlText(TxtName.Text.ToString()) + "',cAddress='" + SqlText(TxtAddress.Text.ToString()) + "'," +
                   "cDesignation='" + SqlText(TxtDesignation.Text.ToString()) + "',cCertNo='" + SqlText(TxtProfessionTax.Text.ToString()) + "'," +
                    "cFromDt='" + SqlText(TxtPeriodfrom.Text.ToString()) + "',cToDt='" + SqlText(TxtPeriodto.Text.ToString()) + "'," +
                    "nTaxAmt=" + Program.val(TxtTaxAmt.Text.ToString()) + ",nIntAmt=" + Program.val(TxtIntAmt.Text.ToString()) + "," +
                    "nExcessTax=" + Program.val(TxtLessExcessTaxPaid.Text.ToString()) + " where nID=" + vRecID +
                    " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear);
                ChkNndAddress.Checked = false;
            }
            clearcontrol();
            SetGrid();
        }

        /// <summary>
        /// Resets vRecID along with the inputs, so after this call Save inserts and Delete asks for
        /// a selection.
        /// </summary>
        void clearcontrol()
        {
            vRecID = 0;
            TxtName.Text = "";
            TxtAddress.Text = "";
            TxtDesignation.Text = "";
            TxtProfessionTax.Text = "";
            TxtPeriodfrom.Text = "";
            TxtPeriodto.Text = "";
            TxtTaxAmt.Text = "";
            TxtIntAmt.Text = "";
            TxtLessExcessTaxPaid.Text = "";
            TxtNetAmtPay.Text = "";
        }

        /// <summary>
        /// Loads the row whose nID equals vRecID into the text boxes. If the row is gone, the boxes
        /// keep their current values.
        /// </summary>
        void GetData()
        {
            DataSet ds = new DataSet();
            ds.Merge(obcon.setDataSet("Select * from tblFormIII where nCodeNo = " + clsCommon.vCodeNo + "" +
                " and nFinYear = " + clsCommon.nFyear + " and  nID= " + vRecID + "", "Data"));
            if (ds.Tables["Data"].Rows.Count > 0)
            {
                TxtName.Text = ds.Tables["Data"].Rows[0]["cName"].ToString();
                TxtAddress.Text = ds.Tables["Data"].Rows[0]["cAddress"].ToString();
                TxtDesignation.Text = ds.Tables["Data"].Rows[0]["cDesignation"].ToString();
                TxtProfessionTax.Text = ds.Tables["Data"].Rows[0]["cCertNo"].ToString();
                TxtPeriodfrom.Text = ds.Tables["Data"].Rows[0]["cFromDt"].ToString();
                TxtPeriodto.Text = ds.Tables["Data"].Rows[0]["cToDt"].ToString();
                TxtTaxAmt.Text = ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString();
                TxtIntAmt.Text = ds.Tables["Data"].Rows[0]["nIntAmt"].ToString();
                TxtLessExcessTaxPaid.Text = ds.Tables["Data"].Rows[0]["nExcessTax"].ToString();
                // The payable total is recomputed here from the loaded tax and interest. The
                // excess-tax value is loaded but is not part of the sum.
                TxtNetAmtPay.Text = Convert.ToString(Program.val(TxtTaxAmt.Text ?? "") + Program.val(TxtIntAmt.Text ?? ""));
            }
        }

        void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies the shared form setup before the first grid load.
        /// </summary>
        void FrmPartII_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            SetGrid();
        }

        void GrdPartIII_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks on the header row (index -1) and on the grid's blank new-row
            // line, neither of which has a stored nID.
            if (e.RowIndex > -1 && !GrdPartIII.Rows[e.RowIndex].IsNewRow)
            {
                // Reads the hidden nid column placed first by SetGrid.
                vRecID = Convert.ToInt32(GrdPartIII.Rows[e.RowIndex].Cells[0].Value.ToString());
                GetData();
            }
        }

        /// <summary>
        /// Deletes only the loaded row, after a Yes/No confirmation. The where clause repeats the
        /// code and year because nID alone is not unique across them.
        /// </summary>
        void CmdDelete_Click(object sender, EventArgs e)
        {
            if (vRecID != 0)
            {
                DialogResult dr = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    DataSet ds = new DataSet();
                    string sql="DELETE FROM tblFormIII where nID=" + vRecID + " and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear;
                    obcon.exeSQLQuery(sql);
                    clearcontrol();
                    SetGrid();
                }
            }
            else
            {
                MessageBox.Show("Please select Record...", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The designer wires this handler to the tax, interest and excess-tax boxes. Only tax and
        /// interest are added, so 2500 and 150 give 2650, and any change to the excess-tax box
        /// leaves the total unchanged.
        /// </summary>
        void TxtTaxAmt_TextChange(object sender, EventArgs e)
        {
            TxtNetAmtPay.Text = Convert.ToString(Program.val(TxtTaxAmt.Text ?? "") + Program.val(TxtIntAmt.Text ?? ""));
        }

        void FrmPartII_Resize(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Fills the MTR-6 template with the row in vRecID and opens it. When vRecID is 0, the
        /// tblFormIII query matches no row made by this form's Save, so only the date, place and
        /// sum parts are written.
        /// </summary>
        void CmdReport_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            string yearStart = "";
            DataTable dt = new DataTable();

            KDKWord.KDKWord vWord = new KDKWord.KDKWord();
            vWord.SetReg(clsCommon.IsRegister.ToString());
            vWord.FileOpen(Application.StartupPath.ToString() + "\\reports\\MTR6New.BRAVETIX");
            vWord.SetCaption("MVAT", Program.MdiObj.Icon);

            // Today's date in day/month/four-digit-year form is written first. It is kept only
            // when the client master has no row for this code, because both branches below
            // overwrite it.
            vWord.TableText(104, 1, 4, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
            vWord.TableText(112, 1, 4, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
            vWord.TableText(118, 1, 4, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));

            ds.Clear();
            vWord.SetFieldText(109, "a");
            vWord.SetFieldText(111, "a");
            vWord.SetFieldText(113, "a");

            // The client master row decides where the place and date come from. This query is
            // filtered by code only, not by year.
            ds1.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (ds1.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // A row in tblOption with nDtPlace set to 1 returns 1 and turns on the manual
                // dialog. With no such row, the result is not 1 and the else branch runs.
                double datePlaceOption = Program.val(obcon.ExecuteResult(@"Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (datePlaceOption == 1)
                {
                    // The modal dialog is expected to leave its choices in clsCommon.cPlace and
                    // clsCommon.cDate, which are read right after it closes.
                    FrmDatePlace frm = new FrmDatePlace();
                    frm.ShowDialog();
                    vWord.TableText(107, 3, 2, clsCommon.cPlace.ToString() ?? "");
                    vWord.TableText(113, 3, 2, clsCommon.cPlace.ToString() ?? "");
                    vWord.TableText(119, 3, 2, clsCommon.cPlace.ToString() ?? "");

                    // An empty cDate keeps the earlier date with the four-digit year. Otherwise
                    // the chosen date replaces it with a two-digit year.
                    if (clsCommon.cDate != "")
                    {
                        DateTime _dtmod = Convert.ToDateTime(clsCommon.cDate);
                        string _sValue = _dtmod.Date.ToString("dd") + "/" + _dtmod.Date.ToString("MM") + "/" + _dtmod.Date.ToString("yy");
                        vWord.TableText(104, 1, 4, _sValue);
                        vWord.TableText(112, 1, 4, _sValue);
                        vWord.TableText(118, 1, 4, _sValue);
                    }
                }
                else
                {

                    DateTime _dtmod = Convert.ToDateTime(System.DateTime.Now);
                    // Builds the current date with a two-digit year, replacing the four-digit form
                    // written earlier, and takes the place from the client's cLocationSales.
                    string _sValue = _dtmod.Date.ToString("dd") + "/" + _dtmod.Date.ToString("MM") + "/" + _dtmod.Date.ToString("yy");
                    if (_sValue != "")
                    {
                        vWord.TableText(104, 1, 4, _sValue);
                        vWord.TableText(112, 1, 4, _sValue);
                        vWord.TableText(118, 1, 4, _sValue);
                    }


                    vWord.TableText(107, 3, 2, ds1.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                    vWord.TableText(113, 3, 2, ds1.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                    vWord.TableText(119, 3, 2, ds1.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                }

            }

            vWord.SetFieldText(500, "a");
            vWord.SetFieldText(501, "a");
            vWord.SetFieldText(502, "a");

            ds.Clear();
            ds.Merge(obcon.setDataSet("Select * from tblFormIII where nCodeNo = " + clsCommon.vCodeNo + "" +
                " and nFinYear = " + clsCommon.nFyear + " and  nID= " + vRecID + "", "Data"));

            if (ds.Tables["Data"].Rows.Count > 0)
            {
                // The name and address of the row are written as two lines, with the address
                // prefixed, into the same cell of three tables.
                vWord.TableText(107, 4, 3, ds.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + ds.Tables["Data"].Rows[0]["cAddress"].ToString());
                vWord.TableText(113, 4, 3, ds.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + ds.Tables["Data"].Rows[0]["cAddress"].ToString());
                vWord.TableText(119, 4, 3, ds.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + ds.Tables["Data"].Rows[0]["cAddress"].ToString());

                vWord.TableText(125, 2, 3, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                vWord.TableText(127, 2, 3, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                vWord.TableText(129, 2, 3, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());


                vWord.TableText(125, 3, 3, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                vWord.TableText(127, 3, 3, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                vWord.TableText(129, 3, 3, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());


                // A "P" is appended to the certificate number at each of its three positions.
                vWord.TableText(109, 1, 1, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                vWord.TableText(115, 1, 1, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                vWord.TableText(121, 1, 1, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");


                // The year strings are built as fixed text. If nFyear is 2023, yearStart is
                // "01042023", Substring(0, 4) gives "0104" and Substring(6, 2) gives "23". yearEnd
                // is built the same way from nFyear + 1.
                yearStart = "0104" + clsCommon.nFyear;
                string yearEnd = "3103" + (clsCommon.nFyear + 1); ;
                
                clsCommon.FillBlockText(vWord, yearStart.Substring(0, 4), 110, 1, 4, false); 
               
                clsCommon.FillBlockText(vWord, yearStart.Substring(6, 2), 110, 5, 6, false); 
               
                clsCommon.FillBlockText(vWord, yearEnd.Substring(0, 4), 111, 1, 6, false); 
                clsCommon.FillBlockText(vWord, yearEnd.Substring(6, 2), 111, 5, 6, false); 

                clsCommon.FillBlockText(vWord, yearStart.Substring(0, 4), 116, 1, 6, false);
                clsCommon.FillBlockText(vWord, yearStart.Substring(6, 2), 116, 5, 6, false);

                clsCommon.FillBlockText(vWord, yearEnd.Substring(0, 4), 117, 1, 6, false);
                clsCommon.FillBlockText(vWord, yearEnd.Substring(6, 2), 117, 5, 6, false);

                clsCommon.FillBlockText(vWord, yearStart.Substring(0, 4), 122, 1, 6, false);
                clsCommon.FillBlockText(vWord, yearStart.Substring(6, 2), 122, 5, 6, false);

                clsCommon.FillBlockText(vWord, yearEnd.Substring(0, 4), 123, 1, 6, false);
                clsCommon.FillBlockText(vWord, yearEnd.Substring(6, 2), 123, 5, 6, false);

            }

            //Sum

            vWord.TableText(125, 9, 3, Convert.ToString(vWord.GetSum(125, 3, 2, 8)));
            // Each total comes from GetSum over the template table after the amounts above have
            // been written, so it must run after them.
            vWord.TableText(127, 9, 3, Convert.ToString(vWord.GetSum(127, 3, 2, 8)));
            vWord.TableText(129, 9, 3, Convert.ToString(vWord.GetSum(129, 3, 2, 8)));


            // The same totals are converted to a whole number and written in words. The table
            // order here differs from the sum lines: the sum of table 129 goes to 143, and that of
            // 127 goes to 144.
            vWord.TableText(142, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(vWord.GetSum(125, 3, 2, 8)))));
            vWord.TableText(144, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(vWord.GetSum(127, 3, 2, 8)))));
            vWord.TableText(143, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(vWord.GetSum(129, 3, 2, 8)))));

            vWord.ShowWord();

        }

        /// <summary>
        /// Copies the client's name and a comma-joined address into the inputs when the box is
        /// checked. Unchecking it leaves whatever text is there.
        /// </summary>
        void ChkNndAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkNndAddress.Checked)
            {
                DataTable dt = new DataTable();
                string Str = "";
                dt = obcon.Execute("Select cClientName,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState From tblClientMaster Where nCodeNo = " + clsCommon.vCodeNo + "", "CLIENTTABLE");
                if (dt.Rows.Count > 0)
                {
                    TxtName.Text = dt.Rows[0]["cClientName"].ToString();
                    // Each non-empty part is added with a trailing comma and empty parts are
                    // skipped, so no doubled commas appear.
                    if (dt.Rows[0]["cBldNo"].ToString() != "")
                    {
                        Str = dt.Rows[0]["cBldNo"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cBldName"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cBldName"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cStreet"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cStreet"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cArea"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cArea"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cCity"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cCity"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cPIN"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cPIN"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cDistrict"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cDistrict"].ToString() + ",";
                    }
                    if (dt.Rows[0]["cState"].ToString() != "")
                    {
                        Str = Str + dt.Rows[0]["cState"].ToString() + ",";
                    }
                    // Trim removes the commas at the ends, so parts "A", "" and "B" give "A,B". If
                    // every part is empty, the address becomes empty.
                    TxtAddress.Text = Str.Trim(',');
                }
            }
        }


        /// <summary>
        /// Fills the Form VIII template with the row in vRecID, writing each value into three
        /// parallel cells of table 105, then adds the totals and opens the document.
        /// </summary>
        void CmdFormVIII_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            KDKWord.KDKWord vWord = new KDKWord.KDKWord();
            vWord.SetReg(clsCommon.IsRegister.ToString());
            vWord.FileOpen(Application.StartupPath.ToString() + "\\reports\\FORMVIII.BRAVETIX");
            vWord.SetCaption("MVAT", Program.MdiObj.Icon);

            ds.Clear();
            ds.Merge(obcon.setDataSet("Select * from tblFormIII where nCodeNo = " + clsCommon.vCodeNo + "" +
                " and nFinYear = " + clsCommon.nFyear + " and  nID= " + vRecID + "", "Data"));
            if (ds.Tables["Data"].Rows.Count > 0)
            {
                vWord.TableText(100, 3, 1, ds.Tables["Data"].Rows[0]["cName"].ToString() + "," + ds.Tables["Data"].Rows[0]["cAddress"].ToString());
                vWord.TableText(100, 3, 3, ds.Tables["Data"].Rows[0]["cName"].ToString() + "," + ds.Tables["Data"].Rows[0]["cAddress"].ToString());
                vWord.TableText(100, 3, 5, ds.Tables["Data"].Rows[0]["cName"].ToString() + "," + ds.Tables["Data"].Rows[0]["cAddress"].ToString());

                vWord.TableText(105, 3, 3, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                vWord.TableText(105, 3, 7, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                vWord.TableText(105, 3, 11, ds.Tables["Data"].Rows[0]["nTaxAmt"].ToString());

                vWord.TableText(105, 4, 3, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                vWord.TableText(105, 4, 7, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                vWord.TableText(105, 4, 11, ds.Tables["Data"].Rows[0]["nIntAmt"].ToString());

                vWord.TableText(105, 2, 2, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                vWord.TableText(105, 2, 6, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                vWord.TableText(105, 2, 10, ds.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");

                // The period is written as text built from nFyear, with the end year taken from
                // nFyear + 1, and it is not read from the row's stored dates.
                string yearStart = "01/04/" + clsCommon.nFyear;
                string yearEnd = "31/03/" + (clsCommon.nFyear + 1);

                vWord.TableText(105, 2, 3, yearStart + "-" + yearEnd);
                vWord.TableText(105, 2, 7, yearStart + "-" + yearEnd);
                vWord.TableText(105, 2, 11, yearStart + "-" + yearEnd);




            }
            // The table 105 sum is computed after the amounts are written. It is then written as
            // words into tables 101, 103 and 104, and as a figure beside them.
            string _sValue = clsCommon.No_To_Word(Convert.ToInt64(vWord.GetSum(105, 3, 3, 4)));

            vWord.TableText(101, 2, 1, _sValue);
            vWord.TableText(101, 2, 2, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));

            vWord.TableText(103, 2, 1, _sValue);
            vWord.TableText(103, 2, 2, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));

            vWord.TableText(104, 2, 1, _sValue);
            vWord.TableText(104, 2, 2, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));

            vWord.TableText(105, 7, 3, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));
            vWord.TableText(105, 7, 7, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));
            vWord.TableText(105, 7, 11, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));

            vWord.TableText(105, 7, 3, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));
            vWord.TableText(105, 7, 3, Convert.ToString(vWord.GetSum(105, 3, 3, 4)));

            vWord.ShowWord();

        }



    }
}
