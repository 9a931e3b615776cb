/*
 * Shows and edits the due dates kept in tblDueDate for the financial year in clsCommon.nFyear.
 * Each year has 18 rows keyed by nID: 1–12 monthly, 13–16 quarterly and 17–18 half-yearly. On
 * load, InsertDates seeds all 18 rows from GetDueDate when the year has none, DesignGrid builds
 * the four grid columns, and FillGrid loads the slice picked by the checked radio button. Typed
 * due dates are rewritten to dd/MM/yyyy by the CellValueChanged handler, and Save writes each
 * non-empty date back by nID, year and period name. InsertDates must run before FillGrid, and
 * DesignGrid before FillGrid, because FillGrid writes cells 0 to 3.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmDueDate : Form
    {
        clsCommon Cls = new clsCommon();

        public FrmDueDate()
        {
            InitializeComponent();
        }
        private void FrmDueDate_Load(object sender, EventArgs e)
        {
            // Replaces the image set in the designer with the "Save" image from the main window's
            // image list.
            CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];

            clsCommon.setFormInitilize(this);
            // Seeding comes first so that FillGrid finds rows even on the first visit for a new
            // year.
            InsertDates(clsCommon.nFyear);
            DesignGrid();
            FillGrid();
        }
        private void FrmDueDate_Resize(object sender, EventArgs e)
        {
            clsCommon.setFormResize(this);
        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Builds four text columns by position: 0 holds the hidden nID, 1 a 1-based serial, 2 the
        /// period name and 3 the due date. FillGrid, SaveRecord and the cell handler all rely on
        /// these indexes.
        /// </summary>
        public void DesignGrid()
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.EnableHeadersVisualStyles = true;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = true;
            dataGridView1.AllowUserToOrderColumns = false;
            dataGridView1.MultiSelect = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView1.ColumnHeadersVisible = true;


            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ReadOnly = false;
            // The last argument becomes MaxInputLength; 10 characters fits a dd/MM/yyyy date
            // exactly in the Due Date column.
            AddColumnText(dataGridView1, "nID", 10);
            AddColumnText(dataGridView1, "S.No.", 10);
            AddColumnText(dataGridView1, "Period", 20);
            AddColumnText(dataGridView1, "Due Date", 10);
            // Replaces the bold header font set above with Verdana 8 bold.
            SetFontBold(dataGridView1);
            SetNonSort(dataGridView1);
            // Columns 0–2 are locked and shaded beige, so only the Due Date column can be edited.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 2, true);
            // Widths are 10/10/30/50 percent of the current grid width, e.g. a width of 600 gives
            // 60, 60, 180 and 300.
            dataGridView1.Columns[0].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[1].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[2].Width = Convert.ToInt16(0.30 * dataGridView1.Width);
            dataGridView1.Columns[3].Width = Convert.ToInt16(0.50 * dataGridView1.Width);

            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].MinimumWidth = 100;
            // Fill lets the serial column take up leftover space, so its width no longer stays at
            // the 10 percent set above.
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }
        /// <summary>
        /// Clears the grid and reloads it from the nID range that matches the checked option. The
        /// loop relies on the cleared grid and AllowUserToAddRows = false, so Rows.Add(1) puts row
        /// n at index n.
        /// </summary>
        public void FillGrid()
        {
            string StrSQl = "";
            clsDBConnection objCon = new clsDBConnection();
            DataSet dSet = new DataSet();
            DataTable dTable = new DataTable();
            if (OptMonthly.Checked)
            {
                dataGridView1.Rows.Clear();
                StrSQl = "Select nID,nPeriod,cDueDate from tblDueDate where nID  between 1 and 12 and nFinYear = "+clsCommon.nFyear;
                dTable = objCon.setDataSet(StrSQl, "TblDuedate");
                for (int nRowCount = 0; nRowCount < dTable.Rows.Count; nRowCount++)
                {
                    // Writing column 3 below also raises CellValueChanged, so loaded dates go
                    // through the same reformatting as typed ones.
                    dataGridView1.Rows.Add(1);
                    dataGridView1.Rows[nRowCount].Cells[0].Value = dTable.Rows[nRowCount]["nID"].ToString();
                    // The serial is the row position plus one and is not the same as nID; for
                    // quarterly rows nID 13 shows as 1.
                    dataGridView1.Rows[nRowCount].Cells[1].Value = (nRowCount + 1);
                    dataGridView1.Rows[nRowCount].Cells[2].Value = dTable.Rows[nRowCount]["nPeriod"].ToString();
                    dataGridView1.Rows[nRowCount].Cells[3].Value = dTable.Rows[nRowCount]["cDueDate"].ToString();
                }
            }
            else if (OptQuarterly.Checked)
            {
                dataGridView1.Rows.Clear();
                StrSQl = "Select nID,nPeriod,cDueDate from tblDueDate where nID  between 13 and 16 and nFinYear = " + clsCommon.nFyear;
                dTable = objCon.setDataSet(StrSQl, "TblDuedate");
                for (int nRowCount = 0; nRowCount < dTable.Rows.Count; nRowCount++)
                {
                    dataGridView1.Rows.Add(1);
                    dataGridView1.Rows[nRowCount].Cells[0].Value = dTable.Rows[nRowCount]["nID"].ToString();
                    dataGridView1.Rows[nRowCount].Cells[1].Value = (nRowCount + 1);
                    dataGridView1.Rows[nRowCount].Cells[2].Value = dTable.Rows[nRowCount]["nPeriod"].ToString();
                    dataGridView1.Rows[nRowCount].Cells[3].Value = dTable.Rows[nRowCount]["cDueDate"].ToString();
                }
            }
            else if (OptHalfYearly.Checked)
            {
                dataGridView1.Rows.Clear();
                // Before the half-yearly rows are read, both are reset to their period names.
                // Whatever due date was stored for nID 17 and 18 is kept.
                objCon.Execute("Update tblDueDate set nPeriod ='First Half' where   nID = 17 and nFinYear =" + clsCommon.nFyear + "");
                objCon.Execute("Update tblDueDate set nPeriod ='Second Half' where   nID = 18 and nFinYear =" + clsCommon.nFyear + "");
                StrSQl = "Select nID,nPeriod,cDueDate from tblDueDate where nID  between 17 and 18 and nFinYear = "+clsCommon.nFyear;
                dTable = objCon.setDataSet(StrSQl, "TblDuedate");
                for (int nRowCount = 0; nRowCount < dTable.Rows.Count; nRowCount++)
                {
                    dataGridView1.Rows.Add(1);
                    dataGridView1.Rows[nRowCount].Cells[0].Value = dTable.Rows[nRowCount]["nID"].ToString();
                    dataGridView1.Rows[nRowCount].Cells[1].Value = (nRowCount + 1);
                    dataGridView1.Rows[nRowCount].Cells[2].Value = dTable.Rows[nRowCount]["nPeriod"].ToString();
                    dataGridView1.Rows[nRowCount].Cells[3].Value = dTable.Rows[nRowCount]["cDueDate"].ToString();
                }
            }
        }
        /// <summary>
        /// Maps an nID to its default due-date string in dd/MM/yyyy form. Months 1–8 and
        /// quarters/halves falling before January use nFyear, and later ones use nFyear + 1. With
        /// nFyear 2023, nID 1 (April) gives 21/05/2023, nID 10 (January) gives 21/02/2024, and nID
        /// 18 gives 30/04/2024. Any nID outside 1–18 gives an empty string.
        /// </summary>
        private string GetDueDate(int nMonth)
        {
            // The number is turned into a string and back to a short before matching, so it throws
            // if the value does not fit a short.
            switch (Convert.ToInt16(nMonth + ""))
            {
                case 1:
                    return "21/05/" + clsCommon.nFyear + "";

                case 2:
                    return "21/06/" + clsCommon.nFyear + "";
                case 3:
                    return "21/07/" + clsCommon.nFyear + "";
                case 4:
                    return "21/08/" + clsCommon.nFyear + "";
                case 5:
                    return "21/09/" + clsCommon.nFyear + "";
                case 6:
                    return "21/10/" + clsCommon.nFyear + "";
                case 7:
                    return "21/11/" + clsCommon.nFyear + "";
                case 8:
                    return "21/12/" + clsCommon.nFyear + "";
                case 9:
                    return "21/01/" + (clsCommon.nFyear + 1) + "";
                case 10:
                    return "21/02/" + (clsCommon.nFyear + 1) + "";
                case 11:
                    return "21/03/" + (clsCommon.nFyear + 1) + "";
                case 12:
                    return "21/04/" + (clsCommon.nFyear + 1) + "";
                case 13:
                    return "21/07/" + clsCommon.nFyear + "";
                case 14:
                    return "21/10/" + clsCommon.nFyear + "";
                case 15:
                    return "21/01/" + (clsCommon.nFyear + 1) + "";
                case 16:
                    return "21/04/" + (clsCommon.nFyear + 1) + "";
                case 17:
                    return "30/10/" + (clsCommon.nFyear) + "";
                case 18:
                    return "30/04/" + (clsCommon.nFyear + 1) + "";
                default :
                    return "";
            }
        }
            /// <summary>
            /// The column is added to the grid before MaxInputLength is set; the limit only affects
            /// typing in its cells.
            /// </summary>
            public void AddColumnText(DataGridView DG, string cCaption, int nval)
        {
            DataGridViewTextBoxColumn TB = new DataGridViewTextBoxColumn();
            TB.HeaderText = cCaption;
            DG.Columns.Add(TB);
            TB.MaxInputLength = nval;
        }
        public void SetFontBold(DataGridView dataGridView1)
        {
            System.Drawing.Font font = new System.Drawing.Font("Verdana", 8, FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = font;
        }
        public void SetNonSort(DataGridView dv)
        {
            for (int l = 0; l < dv.Columns.Count; l++)
            {
                dv.Columns[l].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// True locks the column and shades it beige. False unlocks it and makes it white.
        /// </summary>
        public void GrdReadOnlyCol(DataGridView dataGridView1, int vCol, bool vFlag)
        {
            if (vFlag == false)
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.White;
            else
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.Beige;

            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }
        /// <summary>
        /// Both the button being cleared and the one being set raise CheckedChanged, so the grid
        /// may be rebuilt twice on one switch. Each call reads whichever option is checked at that
        /// moment.
        /// </summary>
        private void OptMonthly_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        private void OptQuarterly_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        private void OptHalfYearly_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// Seeds the 18 rows for a year only when the year has no rows at all. If some rows for the
        /// year already exist, none are added, even where an nID is absent.
        /// </summary>
        private void InsertDates(double vFinyr)
        {
            DataSet dsRecord = new DataSet();
            clsDBConnection objDB = new clsDBConnection();
            clsCommon Com = new clsCommon();
            short iCtr = 0;
             dsRecord.Merge(objDB.setDataSet("select * from tblDueDate Where nFinYear = " + vFinyr + "", "tblDueDate"));
            if(dsRecord.Tables["tblDueDate"].Rows.Count==0){
                 // The array holds exactly 18 statements; iCtr goes from 0 to 17, one step per
                 // nID, and the array is passed to exeSQLQuery in a single call.
                 String[] strsql = new string[18];
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(1,'" + vFinyr + "','April','" + GetDueDate(1) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(2,'" + vFinyr + "','May','" + GetDueDate(2) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(3,'" + vFinyr + "','June','" + GetDueDate(3) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(4,'" + vFinyr + "','July','" + GetDueDate(4) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(5,'" + vFinyr + "','August','" + GetDueDate(5) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(6,'" + vFinyr + "','September','" + GetDueDate(6) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(7,'" + vFinyr + "','October','" + GetDueDate(7) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(8,'" + vFinyr + "','November','" + GetDueDate(8) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(9,'" + vFinyr + "','December','" + GetDueDate(9) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(10,'" + vFinyr + "','January','" + GetDueDate(10) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(11,'" + vFinyr + "','February','" + GetDueDate(11) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(12,'" + vFinyr + "','March','" + GetDueDate(12) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(13,'" + vFinyr + "','First Quarter','" + GetDueDate(13) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(14,'" + vFinyr + "','Second Quarter','" + GetDueDate(14) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(15,'" + vFinyr + "','Third Quarter','" + GetDueDate(15) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(16,'" + vFinyr + "','Fourth Quarter','" + GetDueDate(16) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(17,'" + vFinyr + "','First Half','" + GetDueDate(17) + "')";
            strsql[iCtr++] = "insert into tblDueDate(nID,nFinYear,nPeriod,cDueDate)values(18,'" + vFinyr + "','Second Half','" + GetDueDate(18) + "')";
            objDB.exeSQLQuery(strsql);
            }
        }
        private void CmdSave_Click(object sender, EventArgs e)
        {
            SaveRecord();
        }
        /// <summary>
        /// Writes each visible due date back to tblDueDate. The row is matched on the hidden nID in
        /// column 0, the current year and the period text in column 2. Single quotes in the text
        /// values are doubled before they go into the SQL.
        /// </summary>
        private void SaveRecord()
        {
            DataSet dsrecord = new DataSet();
            clsDBConnection objdb = new clsDBConnection();
            clsCommon com = new clsCommon();
            string StrSql = "";
            for (int nCount = 0; nCount < dataGridView1.Rows.Count; nCount++)
            {
                // Empty cells are skipped, so blanking a date in the grid leaves the stored value
                // unchanged.
                if (dataGridView1[3, nCount].Value + "" != "")
                {
                    StrSql = "Update tblDueDate Set cDueDate = '" + (dataGridView1[3, nCount].Value + "").Replace("'", "''") + "' where nID = " + dataGridView1[0, nCount].Value + " and nFinYear = " + clsCommon.nFyear + " and nPeriod ='" + (dataGridView1[2, nCount].Value + "").Replace("'", "''") + "'";
                    objdb.exeSQLQuery(StrSql);
                }
            }
        }

        /// <summary>
        /// Reformats each edit in the Due Date column. The text goes through
        /// ClsScheduleMain.GetDate and Convert.ToDateTime and is written back as dd/MM/yyyy.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ClsScheduleMain ObjClsSchedulemain = new ClsScheduleMain();
            try
            {
                if (e.ColumnIndex == 3)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(ObjClsSchedulemain.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");
                }
            }
            catch
            {
                // Any failure, such as a value that cannot be parsed or a null cell value, blanks
                // the cell. SaveRecord then skips that row.
                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
            }
        
        }
    }
}
