/*
 * Lets the user pick one client from a grid of client master rows, then stores that choice in
 * shared static state and in the main window's status bar. On load it builds a strip of 27 letter
 * buttons, merges the full client table into Dset and fills the grid. Each letter button and each
 * search box runs its own query and rebinds the grid. Every one of those bindings keeps the hidden
 * id at column 0, the code at column 1 and the name at column 2, because selection reads the
 * current row by those indexes. Selecting, by button or by double-clicking the grid, opens a
 * follow-up form chosen by whether return tax periods exist, sets three menus from the dealer type
 * and closes. Every close calls clsCommon.EnableMasterTransaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace ValraNex.Forms
{
    public partial class FrmClientSearch
    {
        public static bool nSelClient = false;
        public FrmClientSearch()
        {
            //Required for Windows Form Designer support
            InitializeComponent();
        }

        private void FrmClientSearch_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The order matters: the letter buttons are placed in tbp3 before any grid work, and
        /// Setgrid binds last, so the first view lists every client sorted by display code. The
        /// Exit button's image is taken from the main window's image list under the key "exit".
        /// </summary>
        private void FrmClientSearch_Load(object sender, System.EventArgs e)
        {
            this.CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
            clsCommon.setFormInitilize(this);
            RunTimeAddCont();
            setDataSet();
            Setgrid();
        }

        /// <summary>
        /// Fills tbp3, the designer's one-row, 27-column table panel, with one button per column.
        /// Each Add goes into the next free cell, so the first cell gets "A-Z" and cells 2 to 27
        /// get the capitals A to Z.
        /// </summary>
        private void RunTimeAddCont()
        {
            int nAsciCode = 1;

            for (int i = 1; i <= 27; i++)
            {
                Button bt = new Button();
                if (i == 1)
                {
                    bt.Text = "A-Z";
                }
                else
                {
                    // For example, i = 2 gives 64 + 1 = 65, which is 'A', and i = 27 gives 90,
                    // which is 'Z'.
                    nAsciCode = 64 + (i - 1);
                    bt.Text = Convert.ToString((char)nAsciCode);
                }
                bt.Name = "Alpha" + i;
                bt.BackColor = Color.WhiteSmoke;
                bt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // All 27 buttons share Bt_Click, which chooses its filter from the button's text
                // alone.
                bt.Click += new System.EventHandler(Bt_Click);
                tbp3.Controls.Add(bt);

            }
        }

        /// <summary>
        /// Rebinds the grid to clients whose name starts with the clicked letter, or to all clients
        /// for "A-Z". Both queries are ordered by display code and return the same seven aliased
        /// columns.
        /// </summary>
        private void Bt_Click(System.Object sender, System.EventArgs e)
        {
            string strsql = "";
            DataTable dt = new DataTable();
            string cLetter = ((System.Windows.Forms.Button)sender).Text;

            if (cLetter == "A-Z")
            {
                strsql = "SELECT nCodeNo as `Client Id`,cDisplayCodeNo as `Client Code`,cClientName as `Client Name`,cPANNO as `PAN No`,cTINNO as `TIN No`,cStatus as `Status`,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster  order by  cDisplayCodeNo";
            }
            else
            {
                // The letter always comes from the button text set in RunTimeAddCont, so it is a
                // single capital. For 'B' the filter becomes Like 'B%'.
                strsql = "SELECT nCodeNo as `Client Id`,cDisplayCodeNo as `Client Code`,cClientName as `Client Name`,cPANNO as `PAN No`,cTINNO as `TIN No`,cStatus as `Status`,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster Where cClientName Like '" + cLetter + "%' order by  cDisplayCodeNo";
            }
            // Clearing first drops any columns that a search box added by hand, so the grid
            // regenerates columns from the new table and indexes 0 to 6 follow the SELECT order.
            this.VSClientList.Columns.Clear();
            dt = obcon.setDataSet(strsql, "tblVATTaxChallanDtl");
            this.VSClientList.DataSource = dt;
            // Column 0 holds the client id; it stays hidden, but CmdSelect_Click reads it by
            // index.
            this.VSClientList.Columns[0].Visible = false;
            this.VSClientList.Columns[1].Width = 120;
            this.VSClientList.Columns[2].Width = 175;
            this.VSClientList.Columns[3].Width = 165;
            this.VSClientList.Columns[4].Width = 125;
            this.VSClientList.Columns[5].Width = 165;
            this.VSClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Loads every client master row into the form-level Dset as table tblClientMaster; Merge
        /// adds to whatever Dset already holds.
        /// </summary>
        private void setDataSet()
        {
            Dset.Merge(obcon.setDataSet("SELECT * from tblClientMaster", "tblClientMaster"));
        }
        /// <summary>
        /// Uses the same query and column layout as the "A-Z" case of Bt_Click, for the first fill
        /// on load. No Columns.Clear is needed here because the designer gives the grid no columns.
        /// </summary>
        private void Setgrid()
        {
            string strsql = "";
            DataTable dt = new DataTable();
            strsql = "SELECT nCodeNo as `Client Id`,cDisplayCodeNo as `Client Code`,cClientName as `Client Name`,cPANNO as `PAN No`,cTINNO as `TIN No`,cStatus as `Status`,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster order by  cDisplayCodeNo";

            dt = obcon.setDataSet(strsql, "tblVATTaxChallanDtl");
            this.VSClientList.DataSource = dt;
            this.VSClientList.Columns[0].Visible = false;
            this.VSClientList.Columns[1].Width = 120;
            this.VSClientList.Columns[2].Width = 175;
            this.VSClientList.Columns[3].Width = 165;
            this.VSClientList.Columns[4].Width = 125;
            this.VSClientList.Columns[5].Width = 165;
            this.VSClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void CMDExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Makes the current grid row the active client. It returns at once if there is no current
        /// cell, for example when the grid is empty.
        /// </summary>
        private void CmdSelect_Click(object sender, System.EventArgs e)
        {
            System.Data.DataSet Dset = new System.Data.DataSet();
            if (VSClientList.CurrentCell == null) return;
            clsCommon.vCodeNo = Convert.ToInt32(VSClientList[0, this.VSClientList.CurrentCell.RowIndex].Value);

            // Saves the id to the Visual Basic per-user application settings area under section
            // "Setting", key "ClientCode".
            Microsoft.VisualBasic.Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Setting", "ClientCode", Convert.ToString(clsCommon.vCodeNo));

            clsCommon.vDisplayClientCode = this.VSClientList[1, VSClientList.CurrentCell.RowIndex].Value.ToString();

            // The status bar shows the display code and the client name joined by a slash.
            Program.MdiObj.tsClientName.Text = this.VSClientList[1, VSClientList.CurrentCell.RowIndex].Value.ToString() + "/" + this.VSClientList[2, VSClientList.CurrentCell.RowIndex].Value.ToString();
            // The label shows nFyear followed by the next year, for example "10 - 11" when nFyear
            // is 10.
            Program.MdiObj.tsFYear.Text = clsCommon.nFyear.ToString() + " - " + (clsCommon.nFyear + 1);
            // Both branches below overwrite this period text with "".
            Program.MdiObj.tsPeriod.Text = clsCommon.funcPeriod();

            // Fills the local Dset, which hides the form field of the same name, with this
            // client's tax period rows for the current financial year, so the count below sees
            // only this query.
            Dset.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            // With no stored periods the user is sent to FrmSetting; otherwise to FrmSelectPeriod.
            // Both branches first reset dealer type, period id and return id to 0 and the status
            // to "Dealer", so any values left afterwards come from the opened form.
            if (Dset.Tables["tblReturnTaxPeriod"].Rows.Count == 0)
            {
                Program.MdiObj.tsDealerType.Text = "Dealer";
                clsCommon.vDealerType = 0;
                clsCommon.nPeriodID = 0;
                clsCommon.nReturnId = 0;
                Program.MdiObj.tsPeriod.Text = "";
                Program.MdiObj.tsDealerType.Text = "Dealer";
                FrmSetting obj = new FrmSetting();
                clsCommon.funOpenForm(obj, true, false);
            }
            else
            {
                clsCommon.vDealerType = 0;
                clsCommon.nPeriodID = 0;
                clsCommon.nReturnId = 0;
                Program.MdiObj.tsPeriod.Text = "";
                Program.MdiObj.tsDealerType.Text = "Dealer";
                FrmSelectPeriod obj = new FrmSelectPeriod();
                clsCommon.funOpenForm(obj, true, true);
            }

            // Both branches set vDealerType to 0, so the three menus end up disabled only if it
            // has become 1 by the time funOpenForm returns; otherwise they are enabled.
            if (clsCommon.vDealerType == 1)
            {
                Program.MdiObj.MnuTranSalesinState.Enabled = false;
                Program.MdiObj.MnuTranTaxCST.Enabled = false;
                Program.MdiObj.MnuTranChallanCST.Enabled = false;
            }
            else
            {
                Program.MdiObj.MnuTranSalesinState.Enabled = true;
                Program.MdiObj.MnuTranTaxCST.Enabled = true;
                Program.MdiObj.MnuTranChallanCST.Enabled = true;
            }
            // Closing raises FormClosed, so EnableMasterTransaction runs after a selection too.
            this.Close();
        }
        /// <summary>
        /// Runs on every close, whether by Exit, by selecting or by the window's close box. It
        /// passes a newly created connection object rather than obcon.
        /// </summary>
        private void FrmClientSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsDBConnection obConnection = new clsDBConnection();
            clsCommon.EnableMasterTransaction(obConnection);
        }

        /// <summary>
        /// Filters by a name prefix on each keystroke. Single quotes are doubled, so typing ab'c
        /// searches Like 'ab''c%'. An empty box lists all clients, as "A-Z" does.
        /// </summary>
        private void TxtCName_TextChanged(System.Object sender, System.EventArgs e)
        {
            System.Data.DataView dV = new System.Data.DataView();
            System.Data.DataSet dSet = new System.Data.DataSet();

            if (TxtCName.Text != "")
            {
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT nCodeno,cDisplayCodeNo,cClientName,cPANNO,cTINNO,cstatus,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster where cClientName like '" + TxtCName.Text.Replace("'", "''") + "%' ", "tblClientMaster"));
            }
            else
            {
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT nCodeno,cDisplayCodeNo,cClientName,cPANNO,cTINNO,cstatus,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster", "tblClientMaster"));
            }
            // The query returns raw field names, not the aliases, so the seven columns are built
            // by hand with captions and DataPropertyName. Every returned field has a matching
            // column, so binding adds no generated columns and indexes 0 to 2 stay id, code and
            // name for CmdSelect_Click.
            this.VSClientList.DataSource = null;
            this.VSClientList.Columns.Clear();
            this.VSClientList.Columns.Add("nCodeNo", "Client Id");
            this.VSClientList.Columns.Add("cDisplayCodeNo", "Client Code");
            this.VSClientList.Columns.Add("cClientName", "Client Name");
            this.VSClientList.Columns.Add("cPANNO", "PAN No.");
            this.VSClientList.Columns.Add("cTINNO", "TIN No.");
            this.VSClientList.Columns.Add("cStatus", "Status");
            this.VSClientList.Columns.Add("Address", "Address");

            this.VSClientList.Columns[0].DataPropertyName = "nCodeno";
            this.VSClientList.Columns[1].DataPropertyName = "cDisplayCodeNo";
            this.VSClientList.Columns[2].DataPropertyName = "cClientName";
            this.VSClientList.Columns[3].DataPropertyName = "cPANNO";
            this.VSClientList.Columns[4].DataPropertyName = "cTINNO";
            this.VSClientList.Columns[5].DataPropertyName = "cstatus";
            this.VSClientList.Columns[6].DataPropertyName = "Address";

            this.VSClientList.Columns[0].Visible = false;
            this.VSClientList.Columns[1].Width = 100;
            this.VSClientList.Columns[2].Width = 175;
            this.VSClientList.Columns[3].Width = 175;
            this.VSClientList.Columns[4].Width = 125;
            this.VSClientList.Columns[5].Width = 175;
            this.VSClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Sorting happens on the DataView rather than in SQL, and the grid binds to that
            // sorted view.
            dV = dSet.Tables["tblClientMaster"].DefaultView;
            dV.Sort = "cDisplayCodeNo";
            this.VSClientList.DataSource = dV;
        }

        /// <summary>
        /// Works like TxtCName_TextChanged but matches a prefix of cDisplayCodeNo. The two boxes do
        /// not combine: the box edited last decides the grid's contents.
        /// </summary>
        private void TxtCCode_TextChanged(System.Object sender, System.EventArgs e)
        {
            System.Data.DataView dV = new System.Data.DataView();
            System.Data.DataSet dSet = new System.Data.DataSet();
            if (TxtCCode.Text != "")
            {
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT nCodeno,cDisplayCodeNo,cClientName,cPANNO,cTINNO,cstatus,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster where cDisplayCodeNo like '" + TxtCCode.Text.Replace("'", "''") + "%' ", "tblClientMaster"));
            }
            else
            {
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT nCodeno,cDisplayCodeNo,cClientName,cPANNO,cTINNO,cstatus,[cBldNo] + ' ' + [cBldName] + ' ' &  [cStreet] + ' ' + [cArea] & ' ' +  [cCity]  as `Address` from tblClientMaster", "tblClientMaster"));
            }
            this.VSClientList.DataSource = null;
            this.VSClientList.Columns.Clear();
            this.VSClientList.Columns.Add("nCodeNo", "Client Id");
            this.VSClientList.Columns.Add("cDisplayCodeNo", "Client Code");
            this.VSClientList.Columns.Add("cClientName", "Client Name");
            this.VSClientList.Columns.Add("cPANNO", "PAN No.");
            this.VSClientList.Columns.Add("cTINNO", "TIN No.");
            this.VSClientList.Columns.Add("cStatus", "Status");
            this.VSClientList.Columns.Add("Address", "Address");

            this.VSClientList.Columns[0].DataPropertyName = "nCodeno";
            this.VSClientList.Columns[1].DataPropertyName = "cDisplayCodeNo";
            this.VSClientList.Columns[2].DataPropertyName = "cClientName";
            this.VSClientList.Columns[3].DataPropertyName = "cPANNO";
            this.VSClientList.Columns[4].DataPropertyName = "cTINNO";
            this.VSClientList.Columns[5].DataPropertyName = "cstatus";
            this.VSClientList.Columns[6].DataPropertyName = "Address";

            this.VSClientList.Columns[0].Visible = false;
            this.VSClientList.Columns[1].Width = 100;
            this.VSClientList.Columns[2].Width = 175;
            this.VSClientList.Columns[3].Width = 175;
            this.VSClientList.Columns[4].Width = 125;
            this.VSClientList.Columns[5].Width = 175;
            this.VSClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dV = dSet.Tables["tblClientMaster"].DefaultView;
            dV.Sort = "cDisplayCodeNo";
            this.VSClientList.DataSource = dV;
        }

        private void CmdImport_Click(object sender, EventArgs e)
        {

        }
    }

}
