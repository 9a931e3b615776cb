/*
 * Shows and edits rows of tblAuditSpecify that belong to the current code number, financial year
 * and the section held in the static VDetails, using the grid columns as nID (0), serial number
 * (1), description (2), two amounts (3 and 4), a delete cell (5) and a changed-row flag (6). Load
 * fills the grid through FillDetail, and CellEndEdit marks edited rows with "1" so that Save
 * writes back only those rows. Clicking column 5 deletes a row from both the table and the grid.
 * Amount cells accept only digits through the KeyPress handler that EditingControlShowing
 * attaches.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    public partial class FrmDetailsParta : System.Windows.Forms.Form
    {

        clsCommon ob = new clsCommon();
        public FrmDetailsParta()
        {
            InitializeComponent();
        }

        private void FrmDetailsParta_Load(object sender, System.EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            ClsPart1 ob = new ClsPart1();
            ob.ShowSpeciy1(DGRD);
            // For these two sections only the description is kept, so both amount columns are
            // hidden.
            if (this.groupBox1.Text == "General Information (Other Changes if Any)" || this.groupBox1.Text == "Reason for the negative certification")
            {
                this.DGRD.Columns[3].Visible = false;
                this.DGRD.Columns[4].Visible = false;
            }
            this.FillDetail();
        }


        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmDetailsParta_Resize(object sender, EventArgs e)
        {
            clsCommon.setFormResize(this);
        }

        /// <summary>
        /// Acts as the cTableId key in every load, save and delete here. Being static, it is shared
        /// by all instances of the form.
        /// </summary>
        public static string VDetails;

        private void DGRD_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            clsCommon.SetReIndex(DGRD, 1);
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            clsDBConnection ob = new clsDBConnection();
            double VID = 0;
            // Skips rows with a blank serial number and rows whose flag is not "1", so only edited
            // rows are written.
            for (int k = 0; k <= DGRD.Rows.Count - 1; k++)
            {
                if (DGRD[1, k].Value + "" != "" && DGRD.Rows[k].Cells[6].Value + "" == "1")
                {
                    // A row with no nID is new and takes max(nID)+1 over the whole table, or 1
                    // when the table is empty. The query runs again for each new row, so with a
                    // max of 7, two new rows get 8 and then 9.
                    if (DGRD[0, k].Value + "" == "")
                        VID = Convert.ToInt32(ob.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblAuditSpecify"));
                    else
                        VID = Convert.ToInt32(DGRD[0, k].Value);

                    // Deleting and then inserting the same nID replaces an existing row, or simply
                    // inserts a new one.
                    ob.Execute("delete From tblAuditSpecify" + "  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nId =" + VID);

                    ob.Execute("INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( " + "'" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + VID + "','" + (DGRD[2, k].Value + "").Replace("'", "''") + "','" + Program.val(DGRD[3, k].Value + "") + "','" + Program.val(DGRD[4, k].Value + "") + "','" + (VDetails + "").Replace("'", "''") + "')");
                    // Clearing the flag and storing the nID stops the next Save from inserting
                    // this row again.
                    DGRD.Rows[k].Cells[6].Value = "";
                    DGRD.Rows[k].Cells[0].Value = VID;
                }

            }
        }

        private void DGRD_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Marks the row as changed for CmdSave_Click.
            DGRD[6, e.RowIndex].Value = "1";
        }
        private void DGRD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            clsDBConnection ob = new clsDBConnection();
            DataTable dt = new DataTable();
            string vquery = "";
            if (e.RowIndex == -1)
            {
                return;
            }
            else
            {
                // Only column 5 deletes, and the grid's last row is excluded.
                if (e.ColumnIndex == 5 && (DGRD.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1))
                {
                    if (e.RowIndex >= 0)
                    {
                        DialogResult Result;
                        Result = MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (Result.ToString() == "Yes")
                        {
                            // A row with no nID was never saved, so it is only removed from the
                            // grid.
                            if (DGRD[0, e.RowIndex].Value + "" != "")
                            {
                                dt = new DataTable();
                                dt.Columns.Add("vquery", typeof(string));
                                vquery = "delete From tblAuditSpecify" + "  where nCodeNo= " + clsCommon.vCodeNo +
                                    " and nFinYear =" + clsCommon.nFyear + "  and nId =" + Convert.ToInt32(DGRD[0, e.RowIndex].Value) + " and cTableId ='" + (VDetails + "").Replace("'", "''") + "'";
                                dt.Rows.Add(vquery);

                                ob.exeSQLQueryFromTable(dt);
                            }
                            DGRD.Rows.RemoveAt(e.RowIndex);
                            // Renumbers the serial column from 1 after a removal, so a gap is
                            // closed: rows 1,2,3 become 1,2 when row 2 is deleted.
                            for (int i = 0; i < DGRD.Rows.Count; i++)
                            {
                                DGRD.Rows[i].Cells[1].Value = i + 1;
                            }
                        }
                    }
                }
            }
        }

        public void FillDetail()
        {
            clsDBConnection ob = new clsDBConnection();
            DataSet ds = new DataSet();
            ds.Clear();
            // The grid is cleared first, so each added row lands at index i and matches the data
            // row it is filled from.
            DGRD.Rows.Clear();
            ds.Merge(ob.setDataSet("Select * From tblAuditSpecify" + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear="+clsCommon.nFyear+" and cTableId ='" + (VDetails + "").Replace("'", "''") + "'  order by nid ", "DATA"));
            if (ds.Tables["DATA"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["DATA"].Rows.Count; i++)
                {
                    DGRD.Rows.Add(1);
                    DGRD[0, i].Value = ds.Tables["DATA"].Rows[i]["nId"] + "";
                    DGRD[1, i].Value = i + 1;
                    DGRD[2, i].Value = ds.Tables["DATA"].Rows[i]["cDesc"] + "";
                    DGRD[3, i].Value = ds.Tables["DATA"].Rows[i]["nAmount"] + "";
                    DGRD[4, i].Value = ds.Tables["DATA"].Rows[i]["nAmount2"] + "";
                }
            }
            else
            {
                // With no saved rows, the grid row at index 0 still gets serial number 1.
                DGRD[1, 0].Value = 1;
            }
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once the cell text reaches 14 characters, every key except backspace (8) is ignored.
            if (DGRD.Rows[DGRD.CurrentCell.RowIndex].Cells[DGRD.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != (Char)8)
            {
                e.Handled = true;
            }
           else
            {
                // These two sections also allow a minus sign. Any other key shows a message and is
                // swallowed.
                if (VDetails == "UCST" || VDetails == "AddLessAnyotherparta")
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '-')
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                        e.Handled = false;
                }
                else
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                        e.Handled = false;
                }
            }
        }
        private void DGRD_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so it is matched by the name
            // of its base type.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                // The editing control is reused between cells. Removing the handler first keeps it
                // from being attached twice and turns it off for columns other than the amount
                // columns 3 and 4.
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (DGRD.CurrentCell.ColumnIndex == 3 || DGRD.CurrentCell.ColumnIndex == 4)
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

    }
}
