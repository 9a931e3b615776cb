/*
 * Loads and saves one record's audit-certification details and the rows of the schedule grid, and
 * controls typing and running totals in that grid. Apart from the ID lookup, each query is scoped
 * to the record and year held in clsCommon.vCodeNo and clsCommon.nFyear. GrdType names the layout
 * that datagridview1 currently shows. It decides which columns get the key filter, which derived
 * rows are recomputed after a cell change, and how rows are saved. FillAuditCert reads back what
 * SaveTblAuditCertification writes, including the -1 and 0 values that mean nothing was chosen.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

namespace ValraNex
{   
    public partial class FrmPart12 : Form 
    {

        /// <summary>
        /// Fills datagridview1 with the pending references stored for the current record and year,
        /// one grid row per data row, numbering them from 1 in column 0.
        /// </summary>
        private void FillTabPendingReference()
        {
            
            DataTable dttblref = new DataTable();
            string strsql = "";
            strsql = "select * from tblPendingRef where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear ;

            dttblref = od.setDataSet(strsql, "tblPendingRef");

            // The loop runs one step past the last data row. When i equals Rows.Count it only
            // writes the next serial number into the grid row at that index and adds nothing, so a
            // row must already exist there or the indexer throws. With two data rows, grid rows 0
            // and 1 get 1 and 2 with their data, and row 2 gets just the number 3.
            for (int i = 0; i <= dttblref.Rows.Count; i++)
            {
                if (i == dttblref.Rows.Count)
                {
                    datagridview1.Rows[i].Cells[0].Value = ((i + 1));
                    continue;
                }
                // Rows[i] below points at the row just added only while the grid holds no data
                // rows before this method runs.
                datagridview1.Rows.Add(1);

                datagridview1.Rows[i].Cells[0].Value = ((i + 1));
                datagridview1.Rows[i].Cells[1].Value = (dttblref.Rows[i]["nAppealNumber"]);
                datagridview1.Rows[i].Cells[2].Value = (dttblref.Rows[i]["cNameDealer"]);
            }
        }

        /// <summary>
        /// Writes the audit-certification controls to tblAuditCertification. It inserts a row when
        /// the current record and year have none yet, and updates the matching rows otherwise.
        /// </summary>
        private void SaveTblAuditCertification()
        {
            string SqlData = "";
            DataSet dsAuditCertification = new DataSet();
            DataSet dsAuditCertificationMaxID = new DataSet();
            double maxId = 0;
            string cWhetherAudit = ""; 
            string cNameAct = "";
            string cWAAnotherAuditor = "";
            string AuditorName = "";
            string cFirmName = "";
            string cWhetherAuditComplete = "";
            // Both choices are stored as their combo index, so -1 is stored when nothing is
            // selected; FillAuditCert assigns these numbers straight back to SelectedIndex.
            cWhetherAudit = Convert.ToString(CmbWhetherAudit.SelectedIndex); 
            cWhetherAuditComplete = Convert.ToString(CmbWhetherAuditComplete.SelectedIndex);
            // Unselected combos map to fallback values: an empty act name, "0" for the
            // other-auditor choice, and "-1" for the firm and auditor IDs.
            if (CmbNameAct.SelectedIndex == -1)
            {
                cNameAct = "";
            }
            else
            {
                cNameAct = CmbNameAct.SelectedItem.ToString();
            }
            if (CmbWAAnotherAuditor.SelectedIndex == -1)
            {
                cWAAnotherAuditor = "0";
            }
            else
            {
                cWAAnotherAuditor = CmbWAAnotherAuditor.SelectedIndex.ToString();
            }
            
            if (CmbNameFirm.SelectedIndex == -1)
            {
                cFirmName = "-1";
            }
            else
            {
                // SelectedValue, not the shown text, is saved for firm and auditor, so
                // FillAuditCert can restore both by value.
                cFirmName = CmbNameFirm.SelectedValue.ToString();
            }
            if (CmbNameAuditer.SelectedIndex == -1)
            {
                AuditorName = "-1";
            }
            else
            {
                AuditorName = CmbNameAuditer.SelectedValue.ToString();
            }

            dsAuditCertification.Merge(od.setDataSet("Select * from tblAuditCertification  where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "tblAuditCertification"));

            // An empty result means this record and year have no certification row yet, which
            // picks the insert branch.
            if (dsAuditCertification.Tables["tblAuditCertification"].Rows.Count == 0)
            {
                // The next ID is one more than the current maximum, or 1 when the table is empty
                // and Max gives null; with nIDs 3 and 7 present, maxId becomes 8.
                dsAuditCertificationMaxID.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditCertification ", "tblAuditCertification"));

                // If the lookup returns no row, maxId stays 0.
                if (dsAuditCertificationMaxID.Tables["tblAuditCertification"].Rows.Count > 0)
                {
                    maxId = Convert.ToDouble(dsAuditCertificationMaxID.Tables["tblAuditCertification"].Rows[0]["MaxId"]);
                }
                // The insert also writes empty text to cFilingDate and cFilingNo and 0 to
                // nAuditApp; the update branch does not touch these three columns, so an update
                // leaves them as they are.
                SqlData = "INSERT INTO tblAuditCertification (nCodeNo,nFinYear,nID,nACompleted,nADone,cNameAct,nADoneAnother,cNameActOther,cAuditDateOther,nFirmID,nAuditorID,cAuditDate,cFilingDate,cFilingNo,nAuditApp)" +
                                     " VALUES ( " + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " ," + maxId + ", " + Program.val(cWhetherAuditComplete) + " ," + cWhetherAudit + ", '" + datastr(cNameAct) + "' ,  " + cWAAnotherAuditor + "  ,'" + datastr(TxtNameAuditer.Text.ToString()) + "' ,'" + datastr(TxtDateofAudit.Text) + "' , " + cFirmName + " ,"+ AuditorName + ", '"+ datastr(TxtAuditReportDate.Text) +"','','',0)";
            }
            else
            {
                // The update matches on record and year only, so it rewrites every row for that
                // pair.
                SqlData = "Update tblAuditCertification Set nACompleted = " + Program.val(cWhetherAuditComplete) + ",nADone = " + cWhetherAudit + ",cNameAct = '" + datastr(cNameAct) + "',nADoneAnother=" + cWAAnotherAuditor + ",cNameActOther='" + datastr(TxtNameAuditer.Text.ToString()) + "',cAuditDateOther='" + datastr(TxtDateofAudit.Text) + "',nFirmID=" + cFirmName + ",nAuditorID='" + AuditorName + "',cAuditDate='" + datastr(TxtAuditReportDate.Text) + "' where  nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear;
            }

            od.exeSQLQuery(SqlData);
        }

        /// <summary>
        /// Loads this record's certification row, if any, into the controls that
        /// SaveTblAuditCertification reads; with no row the controls are left unchanged.
        /// </summary>
        private void FillAuditCert()
        {
            DataSet dsAuditCertification = new DataSet();
            DataSet dsfirm = new DataSet();
            string whetaa ="";
            string whetac = "";
            int nACompleted = 0, nADone = 0, nFirmID = 0, nAuditorID = 0;


            dsAuditCertification.Merge(od.setDataSet("Select * from tblAuditCertification where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditCertification"));

            if (dsAuditCertification.Tables["tblAuditCertification"].Rows.Count > 0)
            {
                // A stored -1 is kept as -1, which clears the combo selection when it is assigned
                // to SelectedIndex below.
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nACompleted"].ToString() == "-1")
                {
                    nACompleted = -1;
                }
                else
                {
                    nACompleted = Convert.ToInt32(dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nACompleted"].ToString());                    
                }
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nADone"].ToString() == "-1")
                {
                    nADone = -1;
                }
                else
                {
                    nADone = Convert.ToInt32(dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nADone"].ToString());                    
                }
                // For the act name and the other-auditor choice, a stored "-1" becomes empty text.
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["cNameAct"].ToString() == "-1")
                {
                    whetac = "";
                }
                else
                {
                    whetac = dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["cNameAct"].ToString();                    
                }
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nADoneAnother"].ToString() == "-1")
                {
                    whetaa = "";
                }
                else
                {
                    whetaa = dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nADoneAnother"].ToString();                    
                }
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nFirmID"].ToString() == "-1")
                {
                    nFirmID = -1;
                }
                else
                {
                    nFirmID = Convert.ToInt32(dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nFirmID"].ToString());                    
                }
                if (dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nAuditorID"].ToString() == "-1")
                {
                    nAuditorID = -1;
                }
                else
                {
                    nAuditorID = Convert.ToInt32(dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["nAuditorID"].ToString());                    
                }
                // The SelectedIndex setter throws for a value below -1 or at or beyond the item
                // count, so stored indexes must fit the combo's items.
                CmbWhetherAuditComplete.SelectedIndex = nACompleted;
                CmbWhetherAudit.SelectedIndex = nADone;
                // The act name is restored through Text, matching how it was saved from
                // SelectedItem.ToString().
                CmbNameAct.Text = whetac;
               
                // A stored value of 255 does not map to a combo box index
                if (whetaa != "255")
                {
                    CmbWAAnotherAuditor.SelectedIndex = Convert.ToInt16(whetaa);
                }

                // When the audit choice is index 1, the other-auditor choice is cleared and the
                // name box disabled, overriding the value set just above.
                if (nADone == 1)
                {
                    
                    CmbWAAnotherAuditor.SelectedIndex = -1;
                    TxtNameAuditer.Enabled = false;
                }
                

                // The stored strings go into the text boxes as they are; the dates were saved as
                // typed, so nothing is parsed here.
                TxtNameAuditer.Text =
                    dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["cNameActOther"].ToString();
                TxtDateofAudit.Text = dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["cAuditDateOther"].ToString();
                
                // The firm must be selected first, because FillMember loads the auditor list for
                // that firm. Only after that can the auditor value set below match an item.
                CmbNameFirm.SelectedValue = (double)nFirmID;
                // When the firm ID matches no item, SelectedValue is null and Convert.ToInt32
                // gives 0, so FillMember is called with 0.
                FillMember(Convert.ToInt32(CmbNameFirm.SelectedValue));

                // The IDs are boxed as double, and SelectedValue only selects an item whose value
                // compares equal, so this type has to match the values the lists are bound with.
                CmbNameAuditer.SelectedValue = (double)nAuditorID;
                TxtAuditReportDate.Text = dsAuditCertification.Tables["tblAuditCertification"].Rows[0]["cAuditDate"].ToString();
            }
        }

        /// <summary>
        /// Replaces the stored rows of the grid type in GrdType for this record and year. The
        /// delete runs first, then one insert per qualifying grid row is queued and the whole list
        /// is passed to exeSQLQueryFromArList.
        /// </summary>
        private void SaveTblTable()
        {
            string SqlData = "";
            DataTable dttblTableRow = new DataTable();
            SqlData = "delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +clsCommon.nFyear +" and cTableID='" + GrdType + "'";

            // The delete runs immediately through setDataSet, before any insert is built, so rows
            // of this table ID are removed even when the grid yields no inserts.
            dttblTableRow = od.setDataSet(SqlData,"tblTableData");
            ArrayList sqlArraylist;
            sqlArraylist = new ArrayList();

            // Row 0 is skipped, and a row is saved only when column 6, its row ID as parsed by
            // val, is above 0.
            for (int i = 1; i < datagridview1.Rows.Count; i++)
            {
                if (val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) > 0)
                {
                    // A row is kept when either amount column is positive or column 4 is empty.
                    // For example, column 2 "1500", column 3 empty and column 4 "Sales" give
                    // cRowID from column 6, cAmt1 1500 as parsed by Program.val, and the remark
                    // from column 5.
                    if (val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) > 0 || val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) > 0 || Convert.ToString(datagridview1.Rows[i].Cells[4].Value) == "")
                    {
                        SqlData = "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')";
                        sqlArraylist.Add(SqlData);
                    }
                    else if ((GrdType == "BI1") && (Convert.ToString(datagridview1.Rows[1].Cells[2].Value) != "" || Convert.ToString(datagridview1.Rows[1].Cells[3].Value) != "" || Convert.ToString(datagridview1.Rows[2].Cells[3].Value) != "" || Convert.ToString(datagridview1.Rows[2].Cells[3].Value) != ""))
                    {
                        // For BI1, a row that fails the test above is still saved when any of the
                        // checked cells in grid rows 1 and 2 holds text; the insert is the same.
                        SqlData = "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')";
                        sqlArraylist.Add(SqlData);
                    }
                    else if ((GrdType == "parta") && (Convert.ToString(datagridview1.Rows[18].Cells[2].Value) != "" || Convert.ToString(datagridview1.Rows[18].Cells[3].Value) != "" || Convert.ToString(datagridview1.Rows[19].Cells[3].Value) != "" || Convert.ToString(datagridview1.Rows[19].Cells[3].Value) != ""))
                    {
                        // The same applies for parta, with the checked cells in grid rows 18 and
                        // 19.
                        SqlData = "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')";
                        sqlArraylist.Add(SqlData);
                    }
                }
            }
            od.exeSQLQueryFromArList(sqlArraylist);
        }

        /// <summary>
        /// Table5 variant of SaveTblTable. The row ID comes from column 4 and the amounts from
        /// columns 2 and 3, all stored as quoted text through datastr, and cRemarks is left empty.
        /// </summary>
        private void SaveTblTable5()
        {
            string SqlData = "";
            DataTable dttblTableRow = new DataTable();
            SqlData = "delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";

            dttblTableRow = od.setDataSet(SqlData, "tblTableData");
            ArrayList sqlArraylist;
            sqlArraylist = new ArrayList();

            for (int i = 1; i < datagridview1.Rows.Count; i++)
            {
                if (val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) > 0)
                {

                    // A row is skipped when both amounts are "0" or both are empty. Mixed cases
                    // pass: column 2 "0" with column 3 empty is inserted, with both amounts
                    // written as "0" because empty cells become "0".
                    if ((Convert.ToString(datagridview1.Rows[i].Cells[2].Value) != "0" || Convert.ToString(datagridview1.Rows[i].Cells[3].Value) != "0") && (Convert.ToString(datagridview1.Rows[i].Cells[2].Value) != "" || Convert.ToString(datagridview1.Rows[i].Cells[3].Value) != ""))
                    {
                        SqlData = "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','','" + (Convert.ToString(datagridview1.Rows[i].Cells[2].Value) == "" ? "0" : datastr(Convert.ToString(datagridview1.Rows[i].Cells[2].Value))) + "','" + (Convert.ToString(datagridview1.Rows[i].Cells[3].Value) == "" ? "0" : datastr(Convert.ToString(datagridview1.Rows[i].Cells[3].Value))) + "','')";
                        sqlArraylist.Add(SqlData);
                    }
                }
            }
            od.exeSQLQueryFromArList(sqlArraylist);
        }
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, so it's
        /// becomes it''s. A null argument throws on ToString.
        /// </summary>
        private string datastr(string vstr)
        {
            return (vstr.ToString().Replace("'", "''"));
        }


        /// <summary>
        /// Attaches the numeric key filter to the grid's text editor only for the columns that the
        /// active GrdType lists below; other columns accept any key.
        /// </summary>
        private void datagridview1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so its base type's name
            // identifies text cells, and editors such as combo boxes are left alone.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;

                // The grid can reuse one editing control for later cells, so the handler is
                // removed first; otherwise it could be attached twice or stay on a column meant
                // for free text. Removing a handler that is not attached does nothing.
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdType == "parta" || GrdType == "partb" || GrdType == "partc")
                {
                    if (datagridview1.CurrentCell.ColumnIndex == 2 || datagridview1.CurrentCell.ColumnIndex == 3)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);                        
                    }
                }
                if (GrdType == "partd")
                {
                    // For partd every column except 0 and 1 is filtered; CellValueChanged treats
                    // those two as dates.
                    if (datagridview1.CurrentCell.ColumnIndex != 0 && datagridview1.CurrentCell.ColumnIndex != 1)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);                        
                    }
                }
                if (GrdType == "OI")
                {
                    if (datagridview1.CurrentCell.ColumnIndex == 3 || datagridview1.CurrentCell.ColumnIndex == 4 || datagridview1.CurrentCell.ColumnIndex == 5)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);                        
                    }
                }
                if (GrdType == "BI1")
                {
                    if (datagridview1.CurrentCell.ColumnIndex == 2 || datagridview1.CurrentCell.ColumnIndex == 3)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);                    
                    }
                }
                if (GrdType == "table5")
                {
                    if (datagridview1.CurrentCell.ColumnIndex == 2 || datagridview1.CurrentCell.ColumnIndex == 3)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);                        
                    }    
                }
                // DOP filters columns 3 and 4; DOPNEW and DOPNEWAnnXG filter columns 6 and 7.
                if ((GrdType == "DOP" && datagridview1.CurrentCell.ColumnIndex == 4) || (GrdType == "DOP" && datagridview1.CurrentCell.ColumnIndex == 3))
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
                if ((GrdType == "DOPNEW" && datagridview1.CurrentCell.ColumnIndex == 6) || (GrdType == "DOPNEW" && datagridview1.CurrentCell.ColumnIndex == 7) || (GrdType == "DOPNEWAnnXG" && datagridview1.CurrentCell.ColumnIndex == 6) || (GrdType == "DOPNEWAnnXG" && datagridview1.CurrentCell.ColumnIndex == 7))
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Caps a cell being edited in datagridview1 at 14 characters and filters keys by grid
        /// type; setting Handled drops the key. KeyChar 8 is backspace, 45 is '-', and 48 to 57 are
        /// the digits '0' to '9'.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The length test reads the text being edited, so once it holds 14 characters only
            // backspace gets through, and the 15th digit is dropped without a message.
            if (datagridview1.Rows[datagridview1.CurrentCell.RowIndex].Cells[datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14)
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;   
                    return;
                }
            }
            
            // In parta, rows 18 and 19 skip the character filter and take any key up to the length
            // cap; CellValueChanged makes positive values in those rows negative.
            if (GrdType == "parta" && (datagridview1.CurrentCell.RowIndex == 18 || datagridview1.CurrentCell.RowIndex == 19))
            {
            }
            else
            {
                if (GrdType == "table5")
                {
                    // table5, and rows 2 and 3 of BI1, also accept a minus sign; any other
                    // non-digit shows the message and is dropped.
                    if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 45)
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    // A minus is dropped when the edited text already contains one, so at most one
                    // minus can be typed.
                    if (e.KeyChar == 45)
                    {
                        if (datagridview1.Rows[datagridview1.CurrentCell.RowIndex].Cells[datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (GrdType == "BI1" && (datagridview1.CurrentCell.RowIndex == 2 || datagridview1.CurrentCell.RowIndex == 3))
                {
                    if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 45)
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    if (e.KeyChar == 45)
                    {
                        if (datagridview1.Rows[datagridview1.CurrentCell.RowIndex].Cells[datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                        {
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    // Elsewhere only digits and backspace pass; any other key, including a decimal
                    // point, shows the message and is dropped.
                    if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                    {
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same 14-character cap and digit filter to the DGGenInfo grid, with no minus
        /// sign and no per-row exceptions.
        /// </summary>
        private void txtEdit2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (DGGenInfo.Rows[DGGenInfo.CurrentCell.RowIndex].Cells[DGGenInfo.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14)
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }
            }

            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }            
        }
        
        /// <summary>
        /// After a cell value changes, this handler normalizes dates, recomputes the derived rows
        /// of the active GrdType, and removes rows for PRA. The branches are checked in turn, so
        /// partb and parta run more than one.
        /// </summary>
        private void datagridview1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {        
            if (e.ColumnIndex == 4 && GrdType == "RUA")
            {
                try
                {
                    ClsScheduleMain objclsSch = new ClsScheduleMain();
                    // The text is passed through GetDate and written back as dd/MM/yyyy. Any
                    // failure, including an empty cell whose Value is null, clears the cell
                    // instead.
                    datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(objclsSch.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");
                }
                catch
                {
                    datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                }
            }
            if (GrdType == "partd" && (e.ColumnIndex == 0 || e.ColumnIndex == 1))
            {
                try
                {
                    ClsScheduleMain objclsSch = new ClsScheduleMain();

                    // Applies the same date normalization to partd columns 0 and 1.
                    datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDateTime(objclsSch.GetDate(datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");
                }
                catch
                {
                    datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                }
            }
            if (GrdType == "partb" || GrdType == "partc")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // Column 4 of the edited row holds column 2 minus column 3; 1000 and 250 give
                    // 750.
                    datagridview1[4, e.RowIndex].Value = val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) - val(Convert.ToString(datagridview1[3, e.RowIndex].Value));
                }
            }

            if (GrdType == "DOP")
            {
                if (e.ColumnIndex == 3)
                {
                    // Column 3 of DOP is cleared when its number, as parsed by Program.val, prints
                    // as fewer than 11 characters. For example, 12345 is cleared, while an
                    // 11-digit number stays.
                    if (Program.val(Convert.ToString(datagridview1[3, e.RowIndex].Value)).ToString().Length < 11)
                    {
                        datagridview1[3, e.RowIndex].Value = "";
                    }
                }
            }
            if (GrdType == "partb")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // In partb, row 3 is row 1 minus row 2, and row 11 is row 4 minus rows 6 to
                    // 10. Row 11 is written before row 14 adds rows 11, 12 and 13, so row 14 sees
                    // the new value.
                    datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                    datagridview1[e.ColumnIndex, 11].Value = (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) - (val(Convert.ToString(datagridview1[e.ColumnIndex, 6].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value))));
                    datagridview1[e.ColumnIndex, 14].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value));
                }


            }
            if (GrdType == "parta")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // In parta the edited column keeps a chain of totals. Row 14 sums rows 7 to
                    // 13, row 16 is rows 4 + 5 minus rows 14 + 15, row 21 is row 16 minus rows 17
                    // to 20, and row 24 is rows 21 + 22 + 23. Each total reads the one before it,
                    // so this order must be kept.
                    datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) - val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                    datagridview1[e.ColumnIndex, 14].Value = (val(Convert.ToString(datagridview1[e.ColumnIndex, 7].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 8].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 11].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 12].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 13].Value)));
                    datagridview1[e.ColumnIndex, 16].Value = (val(Convert.ToString(datagridview1[e.ColumnIndex, 4].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 5].Value)) -
                                                             (val(Convert.ToString(datagridview1[e.ColumnIndex, 14].Value)) +
                                                             val(Convert.ToString(datagridview1[e.ColumnIndex, 15].Value))));
                    if (datagridview1.CurrentCell.RowIndex == 18 || datagridview1.CurrentCell.RowIndex == 19 || datagridview1.CurrentCell.RowIndex == 20)
                    {
                        try
                        {
                            double val1 = Convert.ToDouble(datagridview1.CurrentCell.Value);
                        }
                        catch
                        {
                            MessageBox.Show("Please Enter Numeric/Nagative.Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            datagridview1.CurrentCell.Value = 0;
                            
                        }
                        if (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, datagridview1.CurrentCell.RowIndex].Value)) > 0)
                        {
                            datagridview1[e.ColumnIndex, datagridview1.CurrentCell.RowIndex].Value = (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, datagridview1.CurrentCell.RowIndex].Value)) * -1);
                        }
                    }
                    datagridview1[e.ColumnIndex, 21].Value = Convert.ToString(Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 16].Value)) - (Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 17].Value)) +
                                                                                              Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 18].Value)) +
                                                                                              Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 19].Value)) +
                                                                                              Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 20].Value))));
                    datagridview1[e.ColumnIndex, 24].Value = Convert.ToString(Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 21].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 22].Value)) + Program.val(Convert.ToString(datagridview1[e.ColumnIndex, 23].Value)));
                    // Column 4 of the edited row is also kept as column 2 minus column 3, stored
                    // as text.
                    datagridview1[4, e.RowIndex].Value = Convert.ToString(Program.val(Convert.ToString(datagridview1[2, e.RowIndex].Value)) - Program.val(Convert.ToString(datagridview1[3, e.RowIndex].Value)));
                }
            }
            if (GrdType == "partc")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // In partc, row 3 of the edited column is the sum of rows 1 and 2.
                    datagridview1[e.ColumnIndex, 3].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 1].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 2].Value));
                }
            }

            if (GrdType == "table5")
            {
                if ((e.ColumnIndex == 2 || e.ColumnIndex == 3))
                {
                    // AddTable5 gives row 9 for the edited column, and row 11 adds row 10 to it.
                    // The return skips the checks below, none of which match table5.
                    datagridview1[e.ColumnIndex, 9].Value = AddTable5(e.ColumnIndex);
                    datagridview1[e.ColumnIndex, 11].Value = val(Convert.ToString(datagridview1[e.ColumnIndex, 9].Value)) + val(Convert.ToString(datagridview1[e.ColumnIndex, 10].Value));
                    return;
                }
            }

            if (GrdType == "BI1")
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // The BI1 totals are computed in columns 2 and 3: row 27 sums rows 22 to 26,
                    // and row 34 sums rows 29 to 33.
                    datagridview1[2, 27].Value = val(Convert.ToString(datagridview1[2, 22].Value)) + val(Convert.ToString(datagridview1[2, 23].Value)) + val(Convert.ToString(datagridview1[2, 24].Value)) + val(Convert.ToString(datagridview1[2, 25].Value)) + val(Convert.ToString(datagridview1[2, 26].Value));
                    datagridview1[3, 27].Value = val(Convert.ToString(datagridview1[3, 22].Value)) + val(Convert.ToString(datagridview1[3, 23].Value)) + val(Convert.ToString(datagridview1[3, 24].Value)) + val(Convert.ToString(datagridview1[3, 25].Value)) + val(Convert.ToString(datagridview1[3, 26].Value));

                    datagridview1[2, 34].Value = val(Convert.ToString(datagridview1[2, 29].Value)) + val(Convert.ToString(datagridview1[2, 30].Value)) + val(Convert.ToString(datagridview1[2, 31].Value)) + val(Convert.ToString(datagridview1[2, 32].Value)) + val(Convert.ToString(datagridview1[2, 33].Value));
                    datagridview1[3, 34].Value = val(Convert.ToString(datagridview1[3, 29].Value)) + val(Convert.ToString(datagridview1[3, 30].Value)) + val(Convert.ToString(datagridview1[3, 31].Value)) + val(Convert.ToString(datagridview1[3, 32].Value)) + val(Convert.ToString(datagridview1[3, 33].Value));

                    // Rows 29 to 33 of column 2 then copy rows 22 to 26 of column 3. Row 34 of
                    // column 2 was summed before this copy, so in this pass it adds the values
                    // those rows held before it.
                    datagridview1[2, 29].Value = val(Convert.ToString(datagridview1[3, 22].Value));
                    datagridview1[2, 30].Value = val(Convert.ToString(datagridview1[3, 23].Value));
                    datagridview1[2, 31].Value = val(Convert.ToString(datagridview1[3, 24].Value));
                    datagridview1[2, 32].Value = val(Convert.ToString(datagridview1[3, 25].Value));
                    datagridview1[2, 33].Value = val(Convert.ToString(datagridview1[3, 26].Value));

                }

            }
            if (GrdType == "PRA")
            {

                // For PRA, while the grid has more than five rows, any value change removes the
                // edited row and reindexsrno renumbers the rest. At five rows or fewer nothing
                // happens.
                if (datagridview1.RowCount > 5)
                {
                    datagridview1.Rows.RemoveAt(e.RowIndex);
                    reindexsrno();
                }

            }
            
        }    
    }
}
