/*
 * Saves the audit report form's sections to the database and prepares the form's controls. On load
 * it builds a tree of report sections whose node keys match the cases in savedata, fills the
 * option lists and binds the firm list. Each later click on the tree calls savedata, which picks a
 * save routine from GrdType. Every save routine works on the row for the current client and year,
 * taken from clsCommon.vCodeNo and clsCommon.nFyear, through the shared helper od. It updates that
 * row if one exists and otherwise inserts one, numbering the new row from the largest nID plus
 * one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValraNex
{
    public partial class FrmPart12 : System.Windows.Forms.Form
    {
        bool Flag = false;
        private OleDbConnection objConexionExcel = new OleDbConnection();
        /// <summary>
        /// Database helper shared by every query and statement in this form, from the tree setup
        /// lookups to each save routine.
        /// </summary>
        clsDBConnection od = new clsDBConnection();
        clsCommon o1 = new clsCommon();
        ClsPart1 o = new ClsPart1();
        /// <summary>
        /// Key of the section whose controls savedata writes out, compared against tree node keys
        /// such as "table1" or "GN"; an empty or unmatched value makes savedata do nothing.
        /// </summary>
        public string GrdType = "";
        private bool vFlagFill = false;
        public FrmPart12()
        {
            InitializeComponent();

            // These fixed sizes are set after InitializeComponent, so they replace whatever sizes
            // the designer assigned to the four group boxes.
            grpaudit1.Width = 557;
            grpaudit1.Height = 271;
            grptable1.Width = 557;
            grptable1.Height = 320;
            GrpGi.Width = 739;
            GrpGi.Height = 406;
            GrpBRI.Width = 749;
            GrpBRI.Height = 450;
        }

        /// <summary>
        /// Lays out the grid, builds the section tree, fills every option list with its default,
        /// binds the firm list, and finally selects the first section node, so later code can rely
        /// on the tree and lists being populated.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            TVSch1.BackColor = CmdGroup.BackColor;
            datagridview1.ReadOnly = false;
            datagridview1.AutoGenerateColumns = true;
            datagridview1.EnableHeadersVisualStyles = true;
            datagridview1.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;
            datagridview1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridview1.ColumnHeadersDefaultCellStyle.Font = new Font(datagridview1.Font, FontStyle.Bold);
            datagridview1.AllowUserToAddRows = true;
            datagridview1.AllowUserToDeleteRows = true;
            datagridview1.AllowUserToOrderColumns = true;
            datagridview1.MultiSelect = false;
            datagridview1.RowHeadersVisible = false;
            datagridview1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // In the AnnXG case the tree holds only the Annexure G node; otherwise it holds the
            // full report. The first argument of each Nodes.Add is the node key that savedata
            // switches on, so "DOPNEW" reaches the same save routine from either branch.
            if (AnnexT == "AnnXG")
            {
                TreeNode Sch1 = new TreeNode();
                Sch1.Nodes.Add("DOPNEW", "Annexure G");
                Sch1.Text = "Annexure G";
                TVSch1.Nodes.Add(Sch1);
            }
            else
            {
                TreeNode Sch1 = new TreeNode();
                Sch1.Nodes.Add("AuditCertification", "Audit & Certification");
                Sch1.Nodes.Add("table1", "Table1");
                Sch1.Text = "Part-I";
                Sch1.Expand();

                TreeNode Sch1t2 = new TreeNode();
                Sch1t2.Nodes.Add("parta", "Table2");
                Sch1t2.Nodes.Add("partb", "Table3");
                Sch1t2.Nodes.Add("partc", "Table4");
                Sch1t2.Nodes.Add("table5", "Table5");
                Sch1t2.Nodes.Add("partd", "Additional Tax Liability");
                Sch1t2.Nodes.Add("Qlf", "Qualifications");
                Sch1t2.Nodes.Add("PRA", "Pending Reference & Appeal");
                Sch1t2.Text = "Computation of Tax Liability";

                Sch1.Nodes.Add(Sch1t2);
                TVSch1.Nodes.Add(Sch1);
                // Reassigning Sch1 starts a fresh Part-II node; the Part-I node is already in
                // TVSch1 and keeps its children.
                Sch1 = new TreeNode();
                Sch1.Nodes.Add("GN", "General Information");
                Sch1.Nodes.Add("BI", "Business Information");
                Sch1.Text = "Part-II";


                TreeNode Sch1a = new TreeNode();
                Sch1a.Nodes.Add("RUA", "Registration Under Act");
                Sch1a.Nodes.Add("BI1", "Annexure F(Ratios)");
                Sch1a.Nodes.Add("OI", "Activity Code");
                Sch1a.Nodes.Add("DOPNEW", "Annexure G(New)");
                Sch1a.Text = "Others";

                Sch1.Nodes.Add(Sch1a);
                TVSch1.Nodes.Add(Sch1);

                TreeNode Sch = new TreeNode();
                Sch.Nodes.Add("EnclosureSch", "Enclosures /Appl Schedule");
                Sch.Text = "Enclosures";
                TVSch1.Nodes.Add(Sch);
            }

            // Item order matters because the saves store SelectedIndex rather than text, so YES is
            // saved as 0 and NO as 1.
            CmbWhetherAuditComplete.Items.Add("YES");
            CmbWhetherAuditComplete.Items.Add("NO");
            CmbWhetherAuditComplete.Text = "YES";

            CmbNameAct.Items.Add("Income Tax Act 1961");
            CmbNameAct.Items.Add("Companies Act 1956");
            CmbNameAct.Text = "Income Tax Act 1961";

            CmbWAAnotherAuditor.Items.Add("YES");
            CmbWAAnotherAuditor.Items.Add("NO");
            CmbWAAnotherAuditor.Text = "YES";

            CmbWhetherAudit.Items.Add("YES");
            CmbWhetherAudit.Items.Add("NO");
            CmbWhetherAudit.Text = "YES";

            CmbChBussAdd.Items.Add("YES");
            CmbChBussAdd.Items.Add("NO");

            CmbChAddBussAdd.Items.Add("YES");
            CmbChAddBussAdd.Items.Add("NO");

            // Index 0 is "YES" for both lists.
            CmbChBussAdd.SelectedIndex = 0;
            CmbChAddBussAdd.SelectedIndex = 0;

            CmbForm405.Items.Add("All");
            CmbForm405.Items.Add("Available");
            CmbForm405.Items.Add("Not Applicable");

            CmbDealers.Items.Add("YES");
            CmbDealers.Items.Add("NO");

            // Index 0 selects "All" for Form 405 and "YES" for dealers, which SaveTable1 stores as
            // 0 in each case.
            CmbForm405.SelectedIndex = 0;
            CmbDealers.SelectedIndex = 0;
            DesignCommBI();

            DataSet ds;
            ds = new DataSet();
            // The UNION adds a row with nID -1 and a blank name, so the list offers a "no firm"
            // entry beside the chartered and cost accountant firms; UNION also drops duplicate
            // rows.
            ds.Merge(od.setDataSet("Select nID,cFirmName from tblConsultant where cPStatus='Chartered Accountant' or cPStatus= 'Cost Accountant' UNION Select -1,'' from tblConsultant where cPStatus='Chartered Accountant' or cPStatus= 'Cost Accountant'", "tblConsultant"));
            CmbNameFirm.DataSource = ds.Tables["tblConsultant"];
            CmbNameFirm.DisplayMember = "cFirmName";
            CmbNameFirm.ValueMember = "nID";
            

            // Defaults the report date to today as a two-digit day, two-digit month and four-digit
            // year, separated by slashes.
            TxtAuditReportDate.Text = DateTime.Now.Date.ToString("dd/MM/yyyy");

            CmbRUMaharastra.Items.Add("All");
            CmbRUMaharastra.Items.Add("Available");

            CmbRUMaharastra.Text = "YES";
            CmbRUCentralSales.Items.Add("All");
            CmbRUCentralSales.Items.Add("Available");
            CmbRUCentralSales.Items.Add("Not Applicable");
            CmbRUCentralSales.Text = "YES";

            CmbWhetherStockReg.Items.Add("YES");
            CmbWhetherStockReg.Items.Add("NO");
            CmbWhetherStockReg.Text = "YES";



            CmbWhetherStock.Items.Add("YES");
            CmbWhetherStock.Items.Add("NO");
            CmbWhetherStock.Text = "YES";

            CmbTaxReturns.Items.Add("YES");
            CmbTaxReturns.Items.Add("NO");
            CmbTaxReturns.Text = "YES";


            CmbDuePTax.Items.Add("YES");
            CmbDuePTax.Items.Add("NO");
            CmbDuePTax.Text = "YES";

            // Selects the first child of the first root node: "Annexure G" in the AnnXG tree,
            // "Audit & Certification" in the full tree.
            TVSch1.SelectedNode = TVSch1.Nodes[0].Nodes[0];

        }

        /// <summary>
        /// Ticks enclosure schedule boxes from the dealer type for the current client, year and
        /// period: type 0 ticks Sch1, type 1 Sch2, type 2 Sch3, each together with Sch6; Sch6 is
        /// then cleared when the client's nIsCSTNo is 0. Boxes are only ever set here, never
        /// unticked except Sch6.
        /// </summary>
        private void SelectSch()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Prefixing "0" lets an empty result parse as 0 and leaves a real value unchanged in
            // number, e.g. "2" becomes "02", which Convert.ToInt16 reads as 2.
            string nTypeDealer = "0" + od.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod Where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "");
            if (Convert.ToInt16(nTypeDealer) == 0)
            {
                ChkSch1.Checked = true;
                ChkSch6.Checked = true;
            }
            else if (Convert.ToInt16(nTypeDealer) == 1)
            {
                ChkSch2.Checked = true;
                ChkSch6.Checked = true;
            }
            else if (Convert.ToInt16(nTypeDealer) == 2)
            {
                ChkSch3.Checked = true;
                ChkSch6.Checked = true;
            }

            string nIsCst = od.ExecuteResult("SELECT nIsCSTNo from tblClientMaster Where nCodeNo= " + clsCommon.vCodeNo);
            if (Convert.ToInt16(nIsCst) == 0)
            {
                
                ChkSch6.Checked = false;
            }
        }

        /// <summary>
        /// Rebuilds GrdComm from scratch as three text columns with five numbered rows; clearing
        /// rows and columns first lets it run again without stacking duplicate columns.
        /// </summary>
        private void DesignCommBI()
        {
            ClsPart1 obj = new ClsPart1();

            GrdComm.ColumnHeadersVisible = true;
            GrdComm.Rows.Clear();
            GrdComm.Columns.Clear();
            DataGridViewTextBoxColumn S_No = new DataGridViewTextBoxColumn();
            S_No.HeaderText = "SNo.";
            GrdComm.Columns.Add(S_No);

            DataGridViewTextBoxColumn Code = new DataGridViewTextBoxColumn();
            Code.HeaderText = "Commodities";
            GrdComm.Columns.Add(Code);

            DataGridViewTextBoxColumn MathCode = new DataGridViewTextBoxColumn();
            MathCode.HeaderText = "Schedule Entry";
            GrdComm.Columns.Add(MathCode);

            GrdComm.ReadOnly = false;
            // Column 0 holds the serial numbers filled in below, so it is made read-only while the
            // other columns stay editable.
            obj.GrdReadOnlyCol(GrdComm, 0, true);
            this.GrdComm.Rows.Add(5);
            SetNonSort(this.GrdComm);

            GrdComm.Columns[0].Width = 40;
            GrdComm.Columns[1].Width = 550;
            // The last column takes any width left after the 40 and 550 pixel columns but never
            // shrinks below 100.
            GrdComm.Columns[GrdComm.Columns.Count - 1].MinimumWidth = 100;
            GrdComm.Columns[GrdComm.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GrdComm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // Numbers rows from 1, so the five added rows read 1 to 5 in column 0.
            for (int i = 0; i < GrdComm.Rows.Count; i++)
            {
                GrdComm[0, i].Value = (i + 1);
            }

        }


        /// <summary>
        /// Turns off header-click sorting on every column of the given grid, so rows keep the order
        /// they were added in along with their serial numbers.
        /// </summary>
        public void SetNonSort(System.Windows.Forms.DataGridView dv)
        {
            for (int Col = 0; Col < dv.Columns.Count; Col++)
            {
                dv.Columns[Col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Convert.ToString turns a null cell value into an empty string, and doubling each single
        /// quote keeps the text inside a quoted SQL literal, e.g. it's becomes it''s.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Each click on the tree first saves the section held in GrdType.
        /// </summary>
        private void TVSch1_Click(object sender, System.EventArgs e)
        {
            savedata();
        }

        /// <summary>
        /// Sends the save to the routine for the current section key. Table2, Table3, Table4 and
        /// the ratios node share SaveTblTable, and both Annexure G keys share one routine. The root
        /// nodes ("Part-I", "Part-II", "Others", "Enclosures") have no keys here and fall through
        /// with nothing saved.
        /// </summary>
        private void savedata()
        {
            switch (GrdType)
            {
                case "AuditCertification":
                    SaveTblAuditCertification();
                    break;
                case "table1":
                    SaveTable1();
                    break;
                case "GN":
                    SaveGN();
                    break;
                case "BI":
                    SaveBI();
                    break;
                case "parta":
                case "partb":
                case "partc":
                case "BI1":
                    SaveTblTable();
                    break;
                case "partd":
                    SavetblAuditTable2();
                    break;
                case "RUA":
                    SavetblAuditBusInfoOAct();
                    break;
                case "OI":
                    SavetblAuditOtherInfo();
                    break;
                case "DOPNEW":
                    SavetblAnnexureGNEW();
                    break;
                case "DOPNEWAnnXG":
                    SavetblAnnexureGNEW();
                    break;
                case "table5":
                    SaveTblTable5();
                    break;
                case "Qlf":
                    SaveQlf();
                    break;
                case "PRA":
                    SavePRA();
                    break;
                case "EnclosureSch":
                    SaveEnclosure();
                    break;

            }


        }
        /// <summary>
        /// Stores the Table1 answers as one row per client and year. The four registration and
        /// stock lists are saved as their selected index, or -1 when nothing is selected, while
        /// Form 405 and dealer frequency fall back to 0 instead.
        /// </summary>
        private void SaveTable1()
        {

            String strSql ="";
            System.Data.DataSet ds = new DataSet();
            System.Data.DataSet dsmax = new DataSet();
            double MaxId = 0;
            String Q1 = "", Q2 = "", Q3 = "", Q4 = "";
            if (CmbRUMaharastra.SelectedIndex == -1)
            {
                Q1 = "-1";
            }
            else
            {
                Q1 = CmbRUMaharastra.SelectedIndex.ToString();
            }
            if (CmbRUCentralSales.SelectedIndex == -1)
            {
                Q2 = "-1";
            }
            else
            {
                Q2 = CmbRUCentralSales.SelectedIndex.ToString();
            }
            if (CmbWhetherStockReg.SelectedIndex == -1)
            { Q3 = "-1"; }
            else
            { Q3 = CmbWhetherStockReg.SelectedIndex.ToString(); }

            if (CmbWhetherStock.SelectedIndex == -1)
            {
                Q4 = "-1";
            }
            else
            {
                Q4 = CmbWhetherStock.SelectedIndex.ToString();
            }
            // Whether a row already exists for this client and year decides between INSERT and
            // UPDATE.
            ds.Merge(od.setDataSet("Select * from tblAuditTable1 where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + "", "tblAuditTable1"));
            if (ds.Tables["tblAuditTable1"].Rows.Count == 0)
            {                             
                // Counts over the whole table, not just this client: an empty table gives nID 1,
                // otherwise the largest nID plus one, e.g. a maximum of 7 gives 8.
                dsmax.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditTable1 ", "tblAuditTable1"));
                if (dsmax.Tables["tblAuditTable1"].Rows.Count > 0)
                {
                    MaxId = Convert.ToDouble(dsmax.Tables["tblAuditTable1"].Rows[0]["MaxId"]);
                }                
                // Index values go in unquoted as numbers; certificate numbers and verification
                // dates go in as quoted text.
                strSql = "INSERT INTO tblAuditTable1 (nCodeNo,nFinYear,nID,nReturnAct2002,nReturnAct1956,cEligiCerNo,cEntiCerNo,cVarDateFrom,cVarDateTo,nStockMaintain,nProperMaintain,nForm405,nDealerFreq) VALUES ( " +
                          "" + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " " + "," + MaxId + ", " + Q1 + " " + "," + Q2 + ", '" + datastr(TxtEligibillityCNo.Text.ToString()) + "' ,  '" + datastr(TxtEntitlementCNo.Text.ToString()) + "'  ,'" + SqlText(TxtVerificationFrom.Text) + "' ,'" + SqlText(TxtVerificationTo.Text) + "' , " + Q3 + " ," + Q4 + ","
                          + (CmbForm405.SelectedIndex == -1 ? 0 : CmbForm405.SelectedIndex) + "," + (CmbDealers.SelectedIndex == -1 ? 0 : CmbDealers.SelectedIndex) + ")";

            }
            else
            {                     
                // The update leaves nID and the key columns as they are and rewrites only the
                // answers.
                strSql = "Update tblAuditTable1 Set nReturnAct2002=" + Q1 + ",nReturnAct1956=" + Q2 + ",cEligiCerNo='" + datastr(TxtEligibillityCNo.Text.ToString()) + "',cEntiCerNo='" + datastr(TxtEntitlementCNo.Text.ToString()) + "',cVarDateFrom='" + SqlText(TxtVerificationFrom.Text) + "',cVarDateTo='" + SqlText(TxtVerificationTo.Text) + "',nStockMaintain=" + Q3 + "," +
                          "nProperMaintain=" + Q4 + ",nForm405="  + (CmbForm405.SelectedIndex == -1 ? 0 : CmbForm405.SelectedIndex) + ",nDealerFreq=" + (CmbDealers.SelectedIndex == -1 ? 0 : CmbDealers.SelectedIndex) + " where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " ";
            }
            od.exeSQLQuery(strSql);
        }

        /// <summary>
        /// Saves general information in two steps: it writes the single header row for the client
        /// and year the same way SaveTable1 does, then rewrites all unit rows from DGGenInfo.
        /// </summary>
        private void SaveGN()
        {

            String strSql = "";
            System.Data.DataSet ds = new DataSet();
            System.Data.DataSet dsmax = new DataSet();
            double MaxId = 0;          
            ds.Merge(od.setDataSet("Select * from tblAuditGenInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "  ", "tblAuditGenInfo"));
            if (ds.Tables["tblAuditGenInfo"].Rows.Count == 0)
            {           
                dsmax.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditGenInfo ", "tblAuditGenInfo"));
                if (dsmax.Tables["tblAuditGenInfo"].Rows.Count > 0)
                {
                    MaxId = Convert.ToDouble(dsmax.Tables["tblAuditGenInfo"].Rows[0]["MaxId"]);
                }           
                strSql = "INSERT INTO tblAuditGenInfo (nCodeNo,nFinYear,nID,cNameofSoftware,cVersionSoftware,cValuationStock,cAccSystem,cAccSoftware,cProductLine,cBusinessAct,cOtherAny) VALUES ( " +
                    "" + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " " + "," + MaxId + ", '" + SqlText(TxtNameSoftware.Text) + "' ,'" + SqlText(TxtVersion.Text) + "', '" + SqlText(TxtValuationStock.Text) + "' ,  '" + SqlText(TxtAccSystem.Text) + "'  ,'" + SqlText(TxtAccSoftware.Text) + "' ,'" + SqlText(TxtProductLine.Text) + "' , '" + SqlText(TxtBusinessAct.Text) + "' ,'" + SqlText(TxtOtherAny.Text) + "')";
            }
            else
            {            
                strSql = "Update tblAuditGenInfo Set cNameofSoftware='" + SqlText(TxtNameSoftware.Text) + "',cVersionSoftware='" + SqlText(TxtVersion.Text) + "',cValuationStock= '" + SqlText(TxtValuationStock.Text) + "',cAccSystem= '" + SqlText(TxtAccSystem.Text) + "' ,cAccSoftware='" + SqlText(TxtAccSoftware.Text) + "',cProductLine='" + SqlText(TxtProductLine.Text) + "',cBusinessAct='" + SqlText(TxtBusinessAct.Text) + "',cOtherAny='" + SqlText(TxtOtherAny.Text) + "'" +
                      " where  nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear =" + clsCommon.nFyear + "";
            }
            od.exeSQLQuery(strSql);
            // Deleting every unit row for the client and year before reinserting means grid rows
            // the user removed or blanked no longer remain in the table.
            od.exeSQLQuery("delete from tblAuditGenInfoUnits where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ");
            Double nID = 0;
            // Only rows with text in column 1 are saved, so blank rows, including the grid's empty
            // new row, are skipped.
            for (int i = 0; i < DGGenInfo.Rows.Count; i++)
            {
                if (Convert.ToString(DGGenInfo.Rows[i].Cells[1].Value) != "")
                {
                    // The next nID is queried again for each row after the previous insert, so
                    // three units saved into an empty table get nID 1, 2 and 3.
                    nID = Convert.ToDouble(od.ExecuteResult("Select  IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditGenInfoUnits "));                
                    // Cells map by position, not in column order: cell 6 goes to cAddress, cells 2
                    // to 5 to floor, building, plot and street, and cells 7 to 9 to city, PIN and
                    // district. Cell 10 becomes 0 when empty, 1 for "YES" and 2 for any other
                    // text.
                    od.Execute("insert into tblAuditGenInfoUnits(nCodeNo,nFinYear,nID,cUnits ,cAddress ,cFloor,cBuildName,cPlotNo,cStreet,cCity,cPIN,cDistrict,nWhSepBooks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "'," + nID + ",'" + SqlText(DGGenInfo.Rows[i].Cells[1].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[6].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[2].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[3].Value)
                        + "','" + SqlText(DGGenInfo.Rows[i].Cells[4].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[5].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[7].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[8].Value) + "','" + SqlText(DGGenInfo.Rows[i].Cells[9].Value) + "','" 
                        + ((Convert.ToString(DGGenInfo.Rows[i].Cells[10].Value) ?? "") == "" ? 0 : (Convert.ToString(DGGenInfo.Rows[i].Cells[10].Value) ?? "") == "YES" ? 1 : 2) + "')");
                }
            }
        }

        /// <summary>
        /// Stores each enclosure and schedule checkbox as 1 when ticked and 0 when not, in one row
        /// per client and year. That covers 27 flags: five statements, six schedules and sixteen
        /// annexures. This table is keyed only by client and year, so no nID is computed.
        /// </summary>
        private void SaveEnclosure()
        {
            String strSql = "";
            System.Data.DataTable dt = new System.Data.DataTable();
            // od.Execute here returns the matching rows as a DataTable, and an empty result
            // selects the INSERT branch.
            dt = od.Execute("Select * from tblAuditEnclSch where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "  ", "tblAuditEnclSch");
            if (dt.Rows.Count == 0)
            {               
                strSql = "INSERT INTO tblAuditEnclSch (nCodeNo,nFinYear,nStatAudit,nTaxAudit,nBalPL,nBalIE,nTrialBal,nSch1,nSch2,nSch3,nSch4,nSch5,nSch6,nANX1,nANX2,nANX3,nANX4,nANX5,nANX6,nANX7,nANX8,nANX9,nANX10,nANX11,nANX12,nANX13,nANX14,nANX15,nANX16) VALUES ( " +
                          "" + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " " + "," + (ChkStatutory.Checked==true?1:0) + "," + (ChkTaxAudit.Checked == true ? 1 : 0) + "," + (ChkBalancePandL.Checked == true ? 1 : 0) + "," + (ChkBalanceIandE.Checked == true ? 1 : 0) + "," + (ChkTrialBalance.Checked == true ? 1 : 0) + "," + (ChkSch1.Checked == true ? 1 : 0) + "," + (ChkSch2.Checked == true ? 1 : 0) + "," + (ChkSch3.Checked == true ? 1 : 0) + "," + (ChkSch4.Checked == true ? 1 : 0) + "," + (ChkSch5.Checked == true ? 1 : 0) + "," + (ChkSch6.Checked == true ? 1 : 0) + "," + (ChkA1.Checked == true ? 1 : 0) + " ," + (ChkA2.Checked == true ? 1 : 0) + " ," + (ChkA3.Checked == true ? 1 : 0) + "," + (ChkA4.Checked == true ? 1 : 0) + "," + (ChkA5.Checked == true ? 1 : 0)
                          + " ," + (ChkA6.Checked == true ? 1 : 0) + "  ," + (ChkA7.Checked == true ? 1 : 0) + " ," + (ChkA8.Checked == true ? 1 : 0) + " ," + (ChkA9.Checked == true ? 1 : 0) + " ," + (ChkA10.Checked == true ? 1 : 0) + "," + (ChkA11.Checked == true ? 1 : 0) + " ," + (ChkA12.Checked == true ? 1 : 0) + " ," + (ChkA13.Checked == true ? 1 : 0) + "  ," + (ChkA14.Checked == true ? 1 : 0)
                          + " ," + (ChkA15.Checked == true ? 1 : 0) + "," + (ChkA16.Checked == true ? 1 : 0) + "   )";
            }
            else
            {
                // The update writes the same 27 columns in the same order as the insert, so a
                // checkbox added to one statement has to be added to the other as well.
                strSql = "Update tblAuditEnclSch Set nStatAudit=" + (ChkStatutory.Checked == true ? 1 : 0) + ",nTaxAudit=" + (ChkTaxAudit.Checked == true ? 1 : 0) + ",nBalPL= " + (ChkBalancePandL.Checked == true ? 1 : 0) + ",nBalIE= " + (ChkBalanceIandE.Checked == true ? 1 : 0) + " ,nTrialBal=" + (ChkTrialBalance.Checked == true ? 1 : 0) + ",nSch1=" + (ChkSch1.Checked == true ? 1 : 0) + ",nSch2=" + (ChkSch2.Checked == true ? 1 : 0) + ",nSch3=" + (ChkSch3.Checked == true ? 1 : 0) + ",nSch4=" + (ChkSch4.Checked == true ? 1 : 0) + ",nSch5=" + (ChkSch5.Checked == true ? 1 : 0) + ",nSch6=" + (ChkSch6.Checked == true ? 1 : 0)
                     + ",nANX1=" + (ChkA1.Checked == true ? 1 : 0) + ",nANX2 = " + (ChkA2.Checked == true ? 1 : 0) + " ,nANX3=" + (ChkA3.Checked == true ? 1 : 0) + " ,nANX4 =" + (ChkA4.Checked == true ? 1 : 0) + " ,nANX5=" + (ChkA5.Checked == true ? 1 : 0) + " ,nANX6 = " + (ChkA6.Checked == true ? 1 : 0) + ",nANX7 = " + (ChkA7.Checked == true ? 1 : 0)
                     + " ,nANX8 = " + (ChkA8.Checked == true ? 1 : 0) + ",nANX9 = " + (ChkA9.Checked == true ? 1 : 0) + ",nANX10 = " + (ChkA10.Checked == true ? 1 : 0) + ",nANX11 = " + (ChkA11.Checked == true ? 1 : 0) + ",nANX12 = " + (ChkA12.Checked == true ? 1 : 0) + " ,nANX13 = " + (ChkA13.Checked == true ? 1 : 0) + " ,nANX14 = " + (ChkA14.Checked == true ? 1 : 0)
                    + ",nANX15 = "+ (ChkA15.Checked == true ? 1 : 0) + " ,nANX16 = " + (ChkA16.Checked == true ? 1 : 0) + " where  nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear =" + clsCommon.nFyear;
            }

                                                    
            od.exeSQLQuery(strSql);
        }

    }
}
