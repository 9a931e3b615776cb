/*
 * Shows one grid row per client for the financial year in clsCommon.nFyear and lets the user
 * record that year's audit and filing details, reading from and saving to tblAuditMIS. Load and
 * search both take the same path: EditableGridStyle sets the grid, FillColumn builds a fixed
 * column layout, then a loop queries per client for the audit date and any saved MIS record. Every
 * fill and save reaches cells by column index, so the order in which FillColumn adds columns is a
 * contract for the whole form. Save walks every grid row and inserts or updates one tblAuditMIS
 * record per client and year, keyed by the hidden client code in column 12.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValraNex.Classes;

namespace ValraNex.Forms
{
    public partial class FrmAuditApplicableMIS : Form
    {
        clsCommon ob = new clsCommon();
        #region Form Events.
        public FrmAuditApplicableMIS()
        {
            InitializeComponent();
        }

        private void FrmAuditApplicableMIS_Load(object sender, EventArgs e)
        {

            clsCommon.setFormInitilize(this);
            // The order of these two items matters: CmdSearch_Click treats index 0 as a name
            // search and index 1 as a code search.
            CmbSearch.Items.Add("Client Name");
            CmbSearch.Items.Add("Client Code");
            FillAuditGrid();

        }

        private void FrmAuditApplicableMIS_Resize(object sender, EventArgs e)
        {
        }
        #endregion

        #region Member Variable.
        /// <summary>
        /// Shared by the fill and search code; CmdSave_Click creates its own local connection
        /// object instead.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();

        /// <summary>
        /// Fills the grid with every client on first load. It adds columns without clearing them,
        /// so it is meant to run only once, before any search has rebuilt the grid.
        /// </summary>
        private void FillAuditGrid()
        {
            DataSet Rs = new DataSet();
            DataSet Rs1 = new DataSet();
            DataSet Rs2 = new DataSet();
            int j = 0;
            EditableGridStyle();
            FillColumn();

            // Get Record Of Audit....
            Rs.Merge(obcon.setDataSet("Select * from tblClientMaster ", "tblClientMaster"));
            // With no clients the grid keeps its columns and has no rows.
            if (Rs.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Adds all rows in one call so that grid row j lines up with client row j; for
                // three clients rows 0 to 2 get Sr.No. values 1, 2 and 3.
                GrdNameOfCAFirm.Rows.Add(Rs.Tables["tblClientMaster"].Rows.Count);
                for (j = 0; j <= Rs.Tables["tblClientMaster"].Rows.Count - 1; j++)
                {
                    GrdNameOfCAFirm[1, j].Value = j + 1;
                    GrdNameOfCAFirm[2, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["cDisplayCodeNo"];
                    GrdNameOfCAFirm[3, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["cClientName"];
                    // The hidden column 12 holds the client's code number, which Save uses as the
                    // key for tblAuditMIS.
                    GrdNameOfCAFirm[12, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["ncodeno"];

                    Rs1.Clear();

                    Rs1.Clear();
                    // Only the first matching certification row is used, and only its audit date;
                    // column 7 stays empty when the client has no certification for the year.
                    Rs1.Merge(obcon.setDataSet("Select b.cFirmName as `FirmName`, a.cAuditDate  as `Auditdate` from tblAuditCertification as a ,tblConsultant as b " +
                        " where nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and nFinYear =" + clsCommon.nFyear  + 
                        " and a.nFirmID =b.nid" , "tblAuditCertification"));
                    if (Rs1.Tables["tblAuditCertification"].Rows.Count > 0)
                    {
                        GrdNameOfCAFirm[7, j].Value  = Rs1.Tables["tblAuditCertification"].Rows[0]["Auditdate"];
                    }

                    Rs1.Clear();
                    Rs1.Merge(obcon.setDataSet("Select b.cName as `cName` from tblAuditCertification as a ,tblConsultantMember as b " +
                       " where nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and nFinYear =" + clsCommon.nFyear +
                       " and a.nAuditorID =b.nid", "tblAuditCertification"));


                    Rs2.Clear();
                    // The left join keeps MIS rows whose firm name matches no consultant; only the
                    // first row for the client and year is shown.
                    Rs2.Merge(obcon.setDataSet("Select T1.nAuditApp ,T1.cCAFirm,T1.cFileDate,T1.cFileNo,T1.cEFileDate,T1.cEACNO,T2.nID,T2.cFirmName,T1.cCAName from tblAuditMIS as T1 "
                          + "Left Join tblConsultant as T2 on T2.cFirmName = T1.cCAFirm "
                          + "where T1.nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and T1.nFinYear =" + clsCommon.nFyear + " ", "tblAuditMIS"));
                    if (Rs2.Tables["tblAuditMIS"].Rows.Count > 0)
                    {
                        // The checkbox is set only when nAuditApp reads "1"; otherwise it stays
                        // null, which Save treats the same as unticked.
                        if (Rs2.Tables["tblAuditMIS"].Rows[0]["nAuditApp"].ToString() == "1")
                        {
                            GrdNameOfCAFirm[4, j].Value = true;
                        }
                        GrdNameOfCAFirm[5, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cCAFirm"];
                        GrdNameOfCAFirm[6, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cCAName"];
                        GrdNameOfCAFirm[8, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cFileDate"];
                        GrdNameOfCAFirm[9, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cFileNo"];
                        GrdNameOfCAFirm[10, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cEFileDate"];
                        GrdNameOfCAFirm[11, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cEACNO"];
                    }
                }

            }
        }
        /// <summary>
        /// Adds the thirteen columns in a fixed order: 0 Id (hidden), 1 Sr.No., 2 Code, 3 Client
        /// Name, 4 Audit Applicable checkbox, 5 firm combo, 6 auditor combo, 7 Audit Date, 8
        /// Filling Date, 9 Filling No., 10 Date of E-Filling, 11 E-Filling Ac.No., 12 ClientID
        /// (hidden). The index settings below follow this order.
        /// </summary>
        private void FillColumn()
        {
            DataTable Ds = new DataTable();
            DataGridViewCheckBoxColumn clApplicable = new DataGridViewCheckBoxColumn();

            GrdNameOfCAFirm.Columns.Add("", "Id");
            GrdNameOfCAFirm.Columns.Add("", "Sr.No.");
            GrdNameOfCAFirm.Columns.Add("", "Code");
            GrdNameOfCAFirm.Columns.Add("", "Client Name");

           clApplicable.HeaderText = "Audit Applicable";
            GrdNameOfCAFirm.Columns.Add(clApplicable);

            Ds = obcon.Execute("Select nID , cFirmName  from  tblConsultant ", "tblConsultant");
            // The firm name column is passed as both of the last two arguments, so the cell holds
            // the firm name text, which Save writes to cCAFirm.
            clsCommon.AddColumnCombo(this.GrdNameOfCAFirm, "Name of Auditing Firm", Ds, "cFirmName", "cFirmName");

            Ds = obcon.Execute("Select cName From tblConsultantMember ", "DATAO");
            // Auditor names come from every consultant member, with no filter by the firm chosen
            // in column 5.
            clsCommon.AddColumnCombo(this.GrdNameOfCAFirm, "Name of Auditor", Ds, "cName", "cName");
            GrdNameOfCAFirm.Columns.Add("", "Audit Date");
            GrdNameOfCAFirm.Columns.Add("", "Filling Date");
            GrdNameOfCAFirm.Columns.Add("", "Filling No.");
            GrdNameOfCAFirm.Columns.Add("10", "Date of E-Filling");
            GrdNameOfCAFirm.Columns.Add("", "E-Filling Ac.No.");
            GrdNameOfCAFirm.Columns.Add("", "ClientID");


            // Serial number, code, name and audit date are read-only because they come from the
            // client master and certification tables, not from user input.
            GrdNameOfCAFirm.Columns[0].Visible = false;
            GrdNameOfCAFirm.Columns[1].Width = 45; GrdNameOfCAFirm.Columns[1].ReadOnly = true;
            GrdNameOfCAFirm.Columns[2].Width = 55; GrdNameOfCAFirm.Columns[2].ReadOnly = true;
            GrdNameOfCAFirm.Columns[3].Width = 175; GrdNameOfCAFirm.Columns[3].ReadOnly = true;
            GrdNameOfCAFirm.Columns[4].Width = 70; GrdNameOfCAFirm.Columns[4].ReadOnly = false;
            GrdNameOfCAFirm.Columns[5].Width = 125;
            GrdNameOfCAFirm.Columns[6].Width = 100;
            GrdNameOfCAFirm.Columns[7].Width = 80; GrdNameOfCAFirm.Columns[7].ReadOnly = true;
            GrdNameOfCAFirm.Columns[8].Width = 80;
            GrdNameOfCAFirm.Columns[9].Width = 80;
            GrdNameOfCAFirm.Columns[10].Width = 80;
            GrdNameOfCAFirm.Columns[11].Width = 80;
            GrdNameOfCAFirm.Columns[12].Width = 80; GrdNameOfCAFirm.Columns[12].Visible = false;

        }
        /// <summary>
        /// Grid-wide settings applied before columns are built; AutoGenerateColumns is off so only
        /// the columns FillColumn adds appear.
        /// </summary>
        public void EditableGridStyle()
        {
            GrdNameOfCAFirm.ReadOnly = false;
            GrdNameOfCAFirm.AutoGenerateColumns = false;

            GrdNameOfCAFirm.AllowUserToAddRows = false;
            GrdNameOfCAFirm.AllowUserToDeleteRows = false;
            GrdNameOfCAFirm.AllowUserToOrderColumns = false;
            GrdNameOfCAFirm.MultiSelect = false;
            GrdNameOfCAFirm.RowHeadersVisible = false;

            GrdNameOfCAFirm.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.GrdNameOfCAFirm.ColumnHeadersDefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleCenter;
            this.GrdNameOfCAFirm.ColumnHeadersDefaultCellStyle.Font =
                            new Font(this.GrdNameOfCAFirm.Font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can sit inside a quoted
        /// SQL literal; for example O'Brien becomes O''Brien, and a null or DBNull value becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region Controls Event

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Saves every grid row, not only edited ones. For each row it works out the applicable
        /// flag, looks for an existing tblAuditMIS record for the client and year, and then inserts
        /// a new record or updates the one it found.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            DataSet Rs = new DataSet();
            DataSet Ds1 = new DataSet();
            clsDBConnection obcon = new clsDBConnection();
            double MaxValue = 0;
            String sqlstr = "";
            int i = 0;
            int CAFirmID = 0;

            for (i = 0; i <= GrdNameOfCAFirm.Rows.Count - 1; i++)
            {
                // Reset per row so a ticked checkbox in an earlier row does not carry over to the
                // next row.
                CAFirmID = 0;

                // A null checkbox, as left by the fill code for unsaved clients, keeps the flag at
                // 0; a ticked box gives 1.
                if (GrdNameOfCAFirm[4, i].Value != null)
                {
                    if ((bool)GrdNameOfCAFirm[4, i].Value == true)
                    {
                        CAFirmID = 1;
                    }
                    else { CAFirmID = 0; }
                }
                if (CAFirmID >= 0 
                    | Convert.ToString(GrdNameOfCAFirm[8, i].Value) != "" || 
                    Convert.ToString(GrdNameOfCAFirm[9, i].Value) != "" ||
                    Convert.ToString(GrdNameOfCAFirm[10, i].Value) != "" ||
                    Convert.ToString(GrdNameOfCAFirm[11, i].Value) != "")
                {
                    Rs.Clear();

                    Rs.Merge(obcon.setDataSet("Select *  from tblAuditMIS Where nCodeNo=" + GrdNameOfCAFirm[12, i].Value +
                        " and  nFinYear = " + clsCommon.nFyear + "", "tblAuditMIS"));
                    // No record for this client and year, so a new one is inserted; otherwise the
                    // existing one is updated in place.
                    if (Rs.Tables["tblAuditMIS"].Rows.Count == 0)
                    {
                        Ds1.Clear();

                        // The next nID is counted per client across all years: with no records it
                        // is 1, and if the highest nID for the client is 4 the new one is 5.
                        Ds1.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditMIS Where nCodeNo=" + GrdNameOfCAFirm[12, i].Value + "", "tblAuditMIS"));
                        if (Ds1.Tables["tblAuditMIS"].Rows.Count > 0)
                        {
                            MaxValue = Convert.ToDouble(Ds1.Tables["tblAuditMIS"].Rows[0]["MaxId"]);
                        }

                        // Numbers are written unquoted; all text and date columns go through
                        // SqlText. The read-only audit date in column 7 is stored too, as
                        // cAuditDate.
                        sqlstr = "INSERT INTO tblAuditMIS (nCodeNo,nFinYear,nID,nAuditApp,cCAFirm,cCAName,cAuditDate,cFileDate,cFileNo,cEFileDate,cEACNO) VALUES ("
                                     + "" + GrdNameOfCAFirm[12, i].Value + "," + clsCommon.nFyear + ", " + MaxValue + ", " + CAFirmID + " " +
                                     ",'" + SqlText(GrdNameOfCAFirm[5, i].Value) + "' ,'" + SqlText(GrdNameOfCAFirm[6, i].Value) + "','" + SqlText(GrdNameOfCAFirm[7, i].Value) + "','" + SqlText(GrdNameOfCAFirm[8, i].Value) + "', '" +
                                     "" + SqlText(GrdNameOfCAFirm[9, i].Value) + "', '" + SqlText(GrdNameOfCAFirm[10, i].Value) + "', '" + SqlText(GrdNameOfCAFirm[11, i].Value) + "')";

                        obcon.exeSQLQuery(sqlstr);
                    }
                    else
                    {
                        // Matches on client code and year only, and leaves nID unchanged.
                        sqlstr = " Update tblAuditMIS  Set cCAFirm = '" + SqlText(GrdNameOfCAFirm[5, i].Value) + "',cCAName = '" + SqlText(GrdNameOfCAFirm[6, i].Value) + "'" +
                                 " ,nAuditApp =" + CAFirmID + " ,cAuditDate='" + SqlText(GrdNameOfCAFirm[7, i].Value) + "',cFileDate='" + SqlText(GrdNameOfCAFirm[8, i].Value) + "',cFileNo='" + SqlText(GrdNameOfCAFirm[9, i].Value) + "'" +
                                 " ,cEFileDate='" + SqlText(GrdNameOfCAFirm[10, i].Value) + "',cEACNO='" + SqlText(GrdNameOfCAFirm[11, i].Value) + "' where nCodeNo= " + GrdNameOfCAFirm[12, i].Value + " and nFinYear = " + clsCommon.nFyear;
                        obcon.exeSQLQuery(sqlstr);
                    }
                }
            }
            // Shown once after the loop, whatever number of rows were written.
            MessageBox.Show("Save Successfully ", "eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Normalizes the three date columns (7, 8 and 10) to dd/MM/yyyy text through cls.GetDate.
        /// Values the fill code writes into these cells also pass through here. Any failure,
        /// including an empty cell whose Value is null, blanks the cell.
        /// </summary>
        private void GrdNameOfCAFirm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ClsScheduleMain cls = new ClsScheduleMain();
            try
            {
                if (e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 10)
                {
                    GrdNameOfCAFirm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(cls.GetDate(GrdNameOfCAFirm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");
                }
            }
            catch
            {
                GrdNameOfCAFirm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the grid for clients whose name or code starts with the search text. Nothing
        /// happens until a search field is chosen.
        /// </summary>
        private void CmdSearch_Click(object sender, EventArgs e)
        {
            DataSet Rs = new DataSet();
            DataSet Rs1 = new DataSet();
            DataSet Rs2 = new DataSet();
            
            if (CmbSearch.SelectedIndex == -1)
            {            
            }
            else
            {
                GrdNameOfCAFirm.Rows.Clear();
                // Columns are cleared too because FillColumn appends; without this a second search
                // would double the column set and move every index.
                GrdNameOfCAFirm.Columns.Clear();
                int j = 0;
                EditableGridStyle();
                FillColumn();

                // Get Record Of Audit....
                if (CmbSearch.SelectedIndex == 0)
                {
                    // Prefix match: the text Sh gives like 'Sh%', and empty text matches every
                    // client.
                    Rs.Merge(obcon.setDataSet("Select * from tblClientMaster where  cClientName like '" + SqlText(TxtSearch.Text) + "%' ", "tblClientMaster"));
                }
                if (CmbSearch.SelectedIndex == 1)
                {
                    Rs.Merge(obcon.setDataSet("Select * from tblClientMaster where cDisplayCodeNo like '" + SqlText(TxtSearch.Text) + "%' ", "tblClientMaster"));
                }
                if (Rs.Tables["tblClientMaster"].Rows.Count > 0)
                {
                    GrdNameOfCAFirm.Rows.Add(Rs.Tables["tblClientMaster"].Rows.Count);
                    for (j = 0; j <= Rs.Tables["tblClientMaster"].Rows.Count - 1; j++)
                    {
                        GrdNameOfCAFirm[1, j].Value = j + 1;
                        GrdNameOfCAFirm[2, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["cDisplayCodeNo"];
                        GrdNameOfCAFirm[3, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["cClientName"];
                        GrdNameOfCAFirm[12, j].Value = Rs.Tables["tblClientMaster"].Rows[j]["ncodeno"];



                        Rs1.Clear();
                        Rs1.Merge(obcon.setDataSet("Select b.cFirmName as `FirmName`, a.cAuditDate  as `Auditdate` from tblAuditCertification as a ,tblConsultant as b " +
                            " where nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and nFinYear =" + clsCommon.nFyear +
                            " and a.nFirmID =b.nid", "tblAuditCertification"));
                        if (Rs1.Tables["tblAuditCertification"].Rows.Count > 0)
                        {
                            GrdNameOfCAFirm[7, j].Value = Rs1.Tables["tblAuditCertification"].Rows[0]["Auditdate"];
                        }

                        Rs1.Clear();
                        Rs1.Merge(obcon.setDataSet("Select b.cName as `cName` from tblAuditCertification as a ,tblConsultantMember as b " +
                           " where nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and nFinYear =" + clsCommon.nFyear +
                           " and a.nAuditorID =b.nid", "tblAuditCertification"));

                        Rs2.Clear();
                        // Reads the same fields as the first-load query but straight from
                        // tblAuditMIS, without the consultant join.
                        Rs2.Merge(obcon.setDataSet("Select * from tblAuditMIS  "
                              + "where nCodeno =" + Rs.Tables["tblClientMaster"].Rows[j]["nCodeNo"] + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditMIS"));
                        if (Rs2.Tables["tblAuditMIS"].Rows.Count > 0)
                        {
                            if (Rs2.Tables["tblAuditMIS"].Rows[0]["nAuditApp"].ToString() == "1")
                            {
                                GrdNameOfCAFirm[4, j].Value = true;
                            }
                            GrdNameOfCAFirm[5, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cCAFirm"];
                            GrdNameOfCAFirm[6, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cCAName"];
                            GrdNameOfCAFirm[8, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cFileDate"];
                            GrdNameOfCAFirm[9, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cFileNo"];
                            GrdNameOfCAFirm[10, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cEFileDate"];
                            GrdNameOfCAFirm[11, j].Value = Rs2.Tables["tblAuditMIS"].Rows[0]["cEACNO"];
                        }
                    }

                }
            }       
        }

        /// <summary>
        /// Save starts disabled and is enabled on the first cell click; nothing disables it again.
        /// </summary>
        private void GrdNameOfCAFirm_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CmdSave.Enabled = true;
        }

        private void GrdNameOfCAFirm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Because this handler is attached, the grid does not show its default dialog for data
        /// errors, such as a combo cell value not found in its list.
        /// </summary>
        private void GrdNameOfCAFirm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

    }
}
