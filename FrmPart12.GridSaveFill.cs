/*
 * Builds the columns of the DGGenInfo grid and copies rows between the datagridview1 grid and
 * several database tables. Every query is keyed by clsCommon.vCodeNo and clsCommon.nFyear. Each
 * Save method deletes the stored rows for that pair and collects one insert statement per filled
 * grid row. It then hands all the inserts to od in one call, so a save replaces the stored set as
 * a whole. Each Fill method reads the rows back and writes them into datagridview1 by cell index,
 * so a Save method and its Fill method must agree on the column positions.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class FrmPart12 : Form
    {
        /// <summary>
        /// Rebuilds DGGenInfo from nothing as an editable grid. It has ten text columns (indexes
        /// 0–9), a YES/NO combo column at index 10 and a Delete button column at index 11, and
        /// column order follows the order of the Add calls. Column 0 ends up 50 wide, read-only and
        /// centred. Column 1 fills the spare width, with a floor of 150. Calling it again discards
        /// all existing rows and columns.
        /// </summary>
        public void GeneralInfoAudit()
        {
            DGGenInfo.ColumnHeadersVisible = true;
            // Columns are cleared before rows, and every column is re-added below. Repeated calls
            // therefore never stack duplicate columns.
            DGGenInfo.Columns.Clear();
            DGGenInfo.Rows.Clear();
            DGGenInfo.RowHeadersVisible = false;
            DGGenInfo.ColumnHeadersVisible = true;
            // Users may add and delete rows, so the grid keeps a blank new-row line at the bottom
            // while this is true.
            DGGenInfo.AllowUserToAddRows = true;
            DGGenInfo.AllowUserToDeleteRows = true;
            DGGenInfo.AllowUserToOrderColumns = true;
            DGGenInfo.ReadOnly = false;



            DataGridViewTextBoxColumn txtSno = new DataGridViewTextBoxColumn();
            txtSno.HeaderText = "S No.";
            DGGenInfo.Columns.Add(txtSno);
            txtSno.MaxInputLength = 20;
            // This width is overridden to 50 further down, after all columns exist.
            txtSno.Width = 500;

            DataGridViewTextBoxColumn txtC1 = new DataGridViewTextBoxColumn();
            txtC1.HeaderText = "Identity of division or unit";
            DGGenInfo.Columns.Add(txtC1);
            txtC1.MaxInputLength = 100;
            txtC1.Width = 500;

            DataGridViewTextBoxColumn txtC2 = new DataGridViewTextBoxColumn();
            txtC2.HeaderText = "Floor";
            DGGenInfo.Columns.Add(txtC2);
            txtC2.MaxInputLength = 100;



            DataGridViewTextBoxColumn txtC3 = new DataGridViewTextBoxColumn();
            txtC3.HeaderText = "Build Name";
            DGGenInfo.Columns.Add(txtC3);
            txtC3.MaxInputLength = 100;


            // Plot No. is added before Street, so Plot No. sits at index 4 and Street at index 5,
            // despite the variable names.
            DataGridViewTextBoxColumn txtC5 = new DataGridViewTextBoxColumn();
            txtC5.HeaderText = "Plot No.";
            txtC5.MaxInputLength = 100;
            DGGenInfo.Columns.Add(txtC5);

            DataGridViewTextBoxColumn txtC4 = new DataGridViewTextBoxColumn();
            txtC4.HeaderText = "Street";
            txtC4.MaxInputLength = 100;
            DGGenInfo.Columns.Add(txtC4);

            DataGridViewTextBoxColumn txtC6 = new DataGridViewTextBoxColumn();
            txtC6.HeaderText = "Area";
            txtC6.MaxInputLength = 100;
            DGGenInfo.Columns.Add(txtC6);



            DataGridViewTextBoxColumn txtC7 = new DataGridViewTextBoxColumn();
            txtC7.HeaderText = "City";
            DGGenInfo.Columns.Add(txtC7);
            txtC7.MaxInputLength = 100;
            txtC7.Width = 105;

            // PIN entry is capped at six characters, while most other text columns take up to 100.
            DataGridViewTextBoxColumn txtC15 = new DataGridViewTextBoxColumn();
            txtC15.HeaderText = "PIN";
            txtC15.MaxInputLength = 6;
            DGGenInfo.Columns.Add(txtC15);

            DataGridViewTextBoxColumn txtC10 = new DataGridViewTextBoxColumn();
            txtC10.HeaderText = "District";
            txtC10.MaxInputLength = 100;
            DGGenInfo.Columns.Add(txtC10);
          



            // The combo only offers YES and NO, so cells in this column hold one of those strings
            // or are empty.
            DataGridViewComboBoxColumn txtC12 = new DataGridViewComboBoxColumn();
            txtC12.HeaderText = "Whether Seperate Books of Account are Maintained";
            txtC12.Items.Add("YES");
            txtC12.Items.Add("NO");
            DGGenInfo.Columns.Add(txtC12);
            txtC12.Width = 150;


            // UseColumnTextForButtonValue makes every cell in this column show "Delete" instead of
            // its own value.
            DataGridViewButtonColumn Delete = new DataGridViewButtonColumn();
            Delete.Text = "Delete";
            Delete.HeaderText = "Delete";
            Delete.Name = "Delete";
            Delete.UseColumnTextForButtonValue = true;
            Delete.Width = 75;
            DGGenInfo.Columns.Add(Delete);

            // Both helpers index Columns directly, so they must run after column 0 has been added.
            GrdAlignmentCol2(DGGenInfo, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdReadOnlyCol2(DGGenInfo, 0, true);

            DGGenInfo.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            DGGenInfo.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // WrapMode together with AutoSizeRowsMode.AllCells lets rows grow taller when the
            // narrow serial-number text wraps.
            DGGenInfo.Columns[0].Width = 50;
            DGGenInfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Fill mode lets column 1 take whatever width the other columns leave. MinimumWidth
            // stops it shrinking below 150 when the grid is narrow.
            DGGenInfo.Columns[1].MinimumWidth = 150;
            DGGenInfo.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
          
            SetNonSort(DGGenInfo);
        }
        /// <summary>
        /// Sets the default alignment of a single column, found by index.
        /// </summary>
        public void GrdAlignmentCol2(DataGridView dataGridView1, int vCol, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.Alignment = vAlign;
        }
        /// <summary>
        /// Marks a column read-only or editable and colours it to match. Read-only columns get a
        /// beige background and editable ones a white background, so the look always follows the
        /// flag.
        /// </summary>
        public void GrdReadOnlyCol2(DataGridView dataGridView1, int vCol, bool vFlag)
        {
            if (vFlag == false)
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.White;
            else
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.Beige;

            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// Replaces the stored tblAuditTable2 rows with the grid's rows. Grid cells 0–10 map in
        /// order to cRevisedFrom through cActApp, which is the same order
        /// FilldataFromtblAuditTable2 reads them back in.
        /// </summary>
        void SavetblAuditTable2()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditTable2");
            // The table is rebuilt as a single string column, "vquery", with one SQL statement per
            // row. The whole batch is passed to od at the end.
            dtTemp = new DataTable();
            dtTemp.Columns.Add("vquery", typeof(string));
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Rows with an empty cell 0 are skipped. Convert.ToString turns a null Value into
                // "", so the blank new-row line is skipped too.
                if (Convert.ToString(datagridview1.Rows[i].Cells[0].Value) != "")
                {
                    // Text cells double any single quote so it stays inside the SQL string
                    // literal; for example O'Neil becomes O''Neil. Numeric cells go through val
                    // instead.
                    SQLstr = "insert into tblAuditTable2(nCodeNo,nFinYear,cRevisedFrom,cRevisedTo,nPayAdd,nPayBack,nClaimAdd,nReduceClaim,nReduceTax,nReviseCQB,nPayInt302,nPayInt304,cActApp)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + Convert.ToString(datagridview1.Rows[i].Cells[0].Value).Replace("'", "''") + "','" + Convert.ToString(datagridview1.Rows[i].Cells[1].Value).Replace("'", "''") + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[7].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[8].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[9].Value)) + "','" + Convert.ToString(datagridview1.Rows[i].Cells[10].Value).Replace("'", "''") + "')";
                    dtTemp.Rows.Add(SQLstr);
                }
            }
            // The inserts run only after every row has been collected, so the delete above happens
            // before any insert.
            od.exeSQLQueryFromTable(dtTemp);
        }
        /// <summary>
        /// Replaces tblQualification for the current code and year. Only grid cell 1 is stored as
        /// cDesc, and rows with an empty cell 1 are dropped.
        /// </summary>
        void SaveQlf()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblQualification where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblQualification");
            dtTemp = new DataTable();
            dtTemp.Columns.Add("vquery", typeof(string));
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "")
                {
                    SQLstr = "insert into tblQualification(nCodeNo,nFinYear,cDesc)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + Convert.ToString(datagridview1.Rows[i].Cells[1].Value).Replace("'", "''") + "')";
                    dtTemp.Rows.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromTable(dtTemp);
        }
        /// <summary>
        /// Replaces tblPendingRef for the current code and year. Cell 1 is stored as nAppealNumber
        /// and cell 2 as cNameDealer, and a row is kept only when cell 1 is filled.
        /// </summary>
        void SavePRA()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblPendingRef where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblPendingRef");
            dtTemp = new DataTable();
            dtTemp.Columns.Add("vquery", typeof(string));
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "")
                {
                    SQLstr = "insert into tblPendingRef(nCodeNo,nFinYear,nAppealNumber,cNameDealer)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + Convert.ToString(datagridview1.Rows[i].Cells[1].Value).Replace("'", "''") + "','" + Convert.ToString(datagridview1.Rows[i].Cells[2].Value).Replace("'", "''") + "')";
                    dtTemp.Rows.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromTable(dtTemp);
        }
        /// <summary>
        /// Appends one grid row per stored tblAuditTable2 record and fills cells 0–10. Rows are
        /// addressed as Rows[i], so the grid needs no earlier data rows; rows added with Rows.Add
        /// go above the blank new-row line.
        /// </summary>
        void FilldataFromtblAuditTable2()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            SQLstr = "select * from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblTableData");
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[0].Value = dtTemp.Rows[i]["cRevisedFrom"];
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cRevisedTo"];
                datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[i]["nPayAdd"];
                datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[i]["nPayBack"];
                datagridview1.Rows[i].Cells[4].Value = dtTemp.Rows[i]["nClaimAdd"];
                datagridview1.Rows[i].Cells[5].Value = dtTemp.Rows[i]["nReduceClaim"];
                datagridview1.Rows[i].Cells[6].Value = dtTemp.Rows[i]["nReduceTax"];
                datagridview1.Rows[i].Cells[7].Value = dtTemp.Rows[i]["nReviseCQB"];
                datagridview1.Rows[i].Cells[8].Value = dtTemp.Rows[i]["nPayInt302"];
                datagridview1.Rows[i].Cells[9].Value = dtTemp.Rows[i]["nPayInt304"];
                datagridview1.Rows[i].Cells[10].Value = dtTemp.Rows[i]["cActApp"];
            }
        }
        /// <summary>
        /// Replaces tblAuditBusInfoOAct for the current code and year. The grid columns are stored
        /// out of order: cell 1 goes to cActName, cell 3 to cRegNo, cell 4 to cEffectDate and cell
        /// 2 to cSpecifyName.
        /// </summary>
        void SavetblAuditBusInfoOAct()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditBusInfoOAct");
            dtTemp = new DataTable();
            dtTemp.Columns.Add("vquery", typeof(string));
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // A row is kept when either cell 1 or cell 2 has text, so a row with only a
                // specified name still gets saved.
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "" || Convert.ToString(datagridview1.Rows[i].Cells[2].Value) != "")
                {
                    // The YES/NO cells 5 and 6 are stored as codes. Empty or null becomes 0, "YES"
                    // becomes 1, and any other text becomes 2; for example, "NO" is stored as 2.
                    SQLstr = "insert into tblAuditBusInfoOAct(nCodeNo,nFinYear,cActName,cRegNo,cEffectDate,cSpecifyName,nReturnFiled,nPaymentMade)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + Convert.ToString(datagridview1.Rows[i].Cells[4].Value).Replace("'", "''") + "','" + Convert.ToString(datagridview1.Rows[i].Cells[2].Value).Replace("'", "''") + "','" + (string.IsNullOrEmpty(datagridview1.Rows[i].Cells[5].Value + "") ? 0 : (datagridview1.Rows[i].Cells[5].Value.ToString() == "YES" ? 1 : 2)) + "','" + (string.IsNullOrEmpty(datagridview1.Rows[i].Cells[6].Value + "") ? 0 : (datagridview1.Rows[i].Cells[6].Value.ToString() == "YES" ? 1 : 2)) + "')";
                    dtTemp.Rows.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromTable(dtTemp);
        }
        /// <summary>
        /// Clears datagridview1 and reloads tblAuditBusInfoOAct into it. This reverses the column
        /// mapping and YES/NO coding of SavetblAuditBusInfoOAct. It then numbers only the last row
        /// in cell 0.
        /// </summary>
        void FilldataFromtblAuditBusInfoOAct()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            this.datagridview1.Rows.Clear();
            SQLstr = "select * from tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditBusInfoOAct");

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cActName"];
                datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[i]["cSpecifyName"];
                datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[i]["cRegNo"];
                datagridview1.Rows[i].Cells[4].Value = dtTemp.Rows[i]["cEffectDate"];
                // Decodes the stored code. An empty value or a value that Program.val turns into 0
                // shows as a blank cell. "1" shows YES, and any other value shows NO; for example,
                // a stored 2 reads back as NO.
                datagridview1.Rows[i].Cells[5].Value = string.IsNullOrEmpty(dtTemp.Rows[i]["nReturnFiled"]+"") || Program.val(dtTemp.Rows[i]["nReturnFiled"]+"")==0 ? "" : (dtTemp.Rows[i]["nReturnFiled"].ToString() == "1" ? "YES" : "NO");
                datagridview1.Rows[i].Cells[6].Value = string.IsNullOrEmpty(dtTemp.Rows[i]["nPaymentMade"] + "") || Program.val(dtTemp.Rows[i]["nPaymentMade"] + "") == 0 ? "" : (dtTemp.Rows[i]["nPaymentMade"].ToString() == "1" ? "YES" : "NO");
            }
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }
        /// <summary>
        /// Replaces tblAuditOtherInfo for the current code and year. Cells 1 and 2 pass through
        /// datastr, and cells 3–5 (turnover, rate, tax) pass through Program.val.
        /// </summary>
        void SavetblAuditOtherInfo()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblAuditOtherInfo where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditOtherInfo");
            // The statements are collected in an ArrayList and run through exeSQLQueryFromArList
            // instead of the DataTable route used above.
            ArrayList StrSql= new ArrayList();
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "")
                {
                    SQLstr = "insert into tblAuditOtherInfo(nCodeNo,nFinYear,cACode,cCode,nTurnover,nRate,nTax)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "' ,'" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')";
                    StrSql.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromArList(StrSql);
        }
        /// <summary>
        /// Appends the stored tblAuditOtherInfo rows into cells 1–5 without clearing the grid
        /// first. The last row is then numbered the same way as in FilldataFromtblAuditBusInfoOAct.
        /// </summary>
        void FilldatatblAuditOtherInfo()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            SQLstr = "select * from tblAuditOtherInfo  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditOtherInfo");
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cACode"];
                datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[i]["cCode"];
                datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[i]["nTurnover"];
                datagridview1.Rows[i].Cells[4].Value = dtTemp.Rows[i]["nRate"];
                datagridview1.Rows[i].Cells[5].Value = dtTemp.Rows[i]["nTax"];
            }
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }
        /// <summary>
        /// Replaces tblAuditOtherInfoDetails for the current code and year. Every inserted row gets
        /// nID 0. Cells 1–3 pass through datastr and cells 4–5 through val.
        /// </summary>
        void SavetblAuditOtherInfoDetail()
        {
            string SQLstr = "";
            DataTable dtTemp = new DataTable();
            SQLstr = "delete from tblAuditOtherInfoDetails where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditOtherInfoDetails");
            ArrayList StrSql = new ArrayList();
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "")
                {
                    SQLstr = "insert into tblAuditOtherInfoDetails(nCodeNo,nFinYear,nID,cName,cAddress,cTINNo,cTPurchase,cVATPurchase)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')";
                    StrSql.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromArList(StrSql);
        }

        /// <summary>
        /// Replaces only the tblAnnexures rows tagged cTableId 'DOPNEW' for the current code and
        /// year. Rows with other tags are left alone. Each grid row with both cell 1 and cell 2
        /// filled gets its own nID.
        /// </summary>
        void SavetblAnnexureGNEW()
        {
            string SQLstr = "";
            double vSnO = 0;
            DataTable dtTemp = new DataTable();
            DataSet dsTemp = new DataSet();
            // The delete is limited by cTableId, so other annexures stored in the same table for
            // this code and year survive.
            SQLstr = "delete from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'DOPNEW'";
            od.exeSQLQuery(SQLstr);
            dtTemp = od.setDataSet(SQLstr, "tblAnnexures");
            ArrayList StrSql = new ArrayList();
           
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "" && Convert.ToString(datagridview1.Rows[i].Cells[2].Value) != "")
                {
                    // The next-ID query runs over the whole table, not just this code and year. No
                    // insert runs until after the loop, so every iteration sees the same maximum.
                    dsTemp.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAnnexures ", "tblAnnexures"));
                    if (dsTemp.Tables["tblAnnexures"].Rows.Count > 0)
                    {
                        // A fixed base plus the number of statements already queued gives
                        // consecutive IDs. For example, if the highest nID is 7, the query returns
                        // 8, and the rows get 8, 9, 10 and so on. If the query returns no row,
                        // vSnO keeps its last value, starting from 0.
                        vSnO = Convert.ToDouble(dsTemp.Tables["tblAnnexures"].Rows[0]["MaxId"]) + StrSql.Count;
                    }
                   
                    SQLstr = "insert into tblAnnexures(nCodeNo,nFinYear,nID,cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,cGrossAmt,cAmtW,cTableId)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vSnO + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" + datastr( Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + datastr( Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + datastr( Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" + datastr( Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "','" + val( Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','" + val( Convert.ToString(datagridview1.Rows[i].Cells[7].Value)) + "','DOPNEW')";
                    StrSql.Add(SQLstr);
                }
            }
            od.exeSQLQueryFromArList(StrSql);
        }

        /// <summary>
        /// Appends the DOPNEW annexure rows into cells 1–7. The amounts are summed over records
        /// that share the grouped columns. The last row is then numbered the same way as the other
        /// Fill methods.
        /// </summary>
        void FillAnnexureGNEW()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            // cGrossAmt is one of the grouping columns, so records with different gross amounts
            // stay on separate rows; cAmtW is summed within each group.
            SQLstr = "select cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,sum(cGrossAmt),sum(cAmtW) from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'DOPNEW' Group by cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,cGrossAmt ";
            dtTemp = od.setDataSet(SQLstr, "tblAnnexures");
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cDealerName"];
                datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[i]["cTinNo"];
                datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[i]["cDealerType"];
                datagridview1.Rows[i].Cells[4].Value = dtTemp.Rows[i]["cFormIssued"];
                datagridview1.Rows[i].Cells[5].Value = dtTemp.Rows[i]["cDCNo"];
                // The two sum columns have no alias, so they are read by the names the database
                // generates for them. Adding an alias or reordering the select list means updating
                // these two lookups.
                datagridview1.Rows[i].Cells[6].Value = dtTemp.Rows[i]["Expr1005"];
                datagridview1.Rows[i].Cells[7].Value = dtTemp.Rows[i]["Expr1006"];
            }
            
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }

        /// <summary>
        /// Appends the stored tblAuditOtherInfoDetails rows into cells 1–5, the reverse of
        /// SavetblAuditOtherInfoDetail. The last row is then numbered the same way as the other
        /// Fill methods.
        /// </summary>
        void FilldatatblAuditOtherInfoDetail()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            SQLstr = "select * from tblAuditOtherInfoDetails where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblAuditOtherInfoDetails");
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cName"];
                datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[i]["cAddress"];
                datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[i]["cTINNo"];
                datagridview1.Rows[i].Cells[4].Value = dtTemp.Rows[i]["cTPurchase"];
                datagridview1.Rows[i].Cells[5].Value = dtTemp.Rows[i]["cVATPurchase"];
            }
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }
        /// <summary>
        /// Fills amounts and remarks into rows that already exist rather than adding rows. Each row
        /// names its tblTableData record by the row ID held in cell 6, and the record is looked up
        /// for the table type GrdType.
        /// </summary>
        void FilldataFromTblTable()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            // The loop starts at 1, so row 0 is never looked up.
            for (int i = 1; i < datagridview1.Rows.Count; i++)
            {
                if (val(datagridview1.Rows[i].Cells[6].Value + "") > 0)
                {
                    // Rows whose cell 6 gives 0 or less through val are skipped, so they keep
                    // whatever they already show.
                    SQLstr = "select cAmt1,cAmt2,cRemarks from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + val(datagridview1.Rows[i].Cells[6].Value + "") + "'";
                    dtTemp = od.setDataSet(SQLstr, "tblTableData");
                    if (dtTemp.Rows.Count > 0)
                    {
                        // Amounts are shown with two decimals. For example, if Program.val yields
                        // 1234.5, the cell shows 1234.50. Only the first matching record is used.
                        datagridview1.Rows[i].Cells[2].Value = Program.val(dtTemp.Rows[0]["cAmt1"] + "").ToString("0.00");
                        datagridview1.Rows[i].Cells[3].Value = Program.val(dtTemp.Rows[0]["cAmt2"] + "").ToString("0.00");
                        datagridview1.Rows[i].Cells[5].Value = dtTemp.Rows[0]["cRemarks"];
                    }
                }
            }
        }
        /// <summary>
        /// Works like FilldataFromTblTable, except the row ID comes from cell 4 and only cells 2
        /// and 3 are set. The amounts are copied as stored, without number formatting.
        /// </summary>
        void Filltable5()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            for (int i = 1; i < datagridview1.Rows.Count; i++)
            {
                if (val(datagridview1.Rows[i].Cells[4].Value + "") > 0)
                {
                    SQLstr = "select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + val(datagridview1.Rows[i].Cells[4].Value + "") + "'";
                    dtTemp = od.setDataSet(SQLstr, "tblTableData");
                    if (dtTemp.Rows.Count > 0)
                    {
                        datagridview1.Rows[i].Cells[2].Value = dtTemp.Rows[0]["cAmt1"];
                        datagridview1.Rows[i].Cells[3].Value = dtTemp.Rows[0]["cAmt2"];
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per tblQualification record, with cDesc in cell 1. Unlike most Fill
        /// methods here, it does not number the last row.
        /// </summary>
        void FillTabQualification()
        {
            DataTable dtTemp = new DataTable();
            string SQLstr = "";
            SQLstr = "select * from tblQualification where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "";
            dtTemp = od.setDataSet(SQLstr, "tblQualification");
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dtTemp.Rows[i]["cDesc"];
            }
            
        }
    }
}
