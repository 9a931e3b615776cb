/*
 * Handles the grid editing and the data import for this form. Key presses in the cell editor are
 * limited to digits and backspace, with a 14-character cap for grid types outside the Part5/Part6
 * group. Edited cells have their dates reformatted, column 6 recomputed from columns 4 and 5, and
 * TINs checked for duplicates. Imports go through a shared sequence: ask the user to confirm,
 * delete the rows held for the current GrdType, read a source, then insert each source row with
 * its TIN normalised to end in "V". The methods share GrdType, vTypeGrd, the od data object and
 * the clsCommon code, year, period and return values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWIN;

namespace ValraNex
{
    public partial class Frm801 : System.Windows.Forms.Form
    {

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For the Part5/Part6 grid types only digits and backspace (character code 8) are
            // accepted, with no length limit; any other key shows a warning and is swallowed by
            // setting Handled.
            if (GrdType == "TreeNodePart5AnnexJSch1" | GrdType == "TreeNodePart5AnnexJSch2" | GrdType == "TreeNodePart5AnnexJSch3" | GrdType == "TreeNodePart5")
            {
                if ((e.KeyChar < '0' | e.KeyChar > '9') & e.KeyChar != 8)
                {
                    MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (GrdType == "TreeNodePart6AnnexJSch1" | GrdType == "TreeNodePart6AnnexJSch2" | GrdType == "TreeNodePart6AnnexJSch3" | GrdType == "TreeNodePart6")
            {
                if ((e.KeyChar < '0' | e.KeyChar > '9') & e.KeyChar != 8)
                {
                    MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (GrdForm801.Rows[GrdForm801.CurrentCell.RowIndex].Cells[GrdForm801.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < '0' | e.KeyChar > '9') & e.KeyChar != 8)
            {
                MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void GrdForm801_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // These eight grid types get neither the date reformatting nor the column 6 total
            // below; the empty branch simply lets the event pass.
            if (GrdType == "TreeNodePart5AnnexJSch1" | GrdType == "TreeNodePart6AnnexJSch1" | GrdType == "TreeNodePart5AnnexJSch2" | GrdType == "TreeNodePart6AnnexJSch2" | GrdType == "TreeNodePart5AnnexJSch3" | GrdType == "TreeNodePart6AnnexJSch3" | GrdType == "TreeNodePart5" | GrdType == "TreeNodePart6")
            {
            }
            else
            {
                // For Checking Valid Date
                if (e.ColumnIndex == 2)
                {
                    // Any failure in this block clears the cell, including a null cell value whose
                    // ToString throws and a date GetDate or Convert.ToDateTime cannot read.
                    try
                    {
                        var vSch = new ClsScheduleMain();
                        string vDate = Convert.ToDateTime(vSch.GetDate(GrdForm801.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())).ToString("dd/MM/yyyy");
                        // Writing the cell raises CellValueChanged again. The comparison means the
                        // cell is only rewritten when its text differs from the dd/MM/yyyy form.
                        if (GrdForm801.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != vDate) GrdForm801.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = vDate;
                    }
                    catch
                    {
                        // Convert.ToString turns a null cell into "". The check keeps an already
                        // empty cell from being assigned again and raising the event once more.
                        if (Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "") GrdForm801.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                }

                // For Grand Amount Calculation
                if (e.ColumnIndex == 4 | e.ColumnIndex == 5)
                {
                    // Convert.ToString maps empty (null) cells to "" before val is applied. Column
                    // 6 therefore holds the sum of whatever val makes of columns 4 and 5, matching
                    // SetCellEndEdit.
                    GrdForm801[6, e.RowIndex].Value = val(Convert.ToString(GrdForm801[4, e.RowIndex].Value)) + val(Convert.ToString(GrdForm801[5, e.RowIndex].Value));
                }
            }

        }

        private void CmdImport_Click(object sender, EventArgs e)
        {
            // ImportData shows its own errors and does not rethrow. GetData therefore runs after a
            // cancelled, skipped or failed import too, and this catch reports only failures
            // outside ImportData.
            try
            {
                ImportData(GrdType);
                GetData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies rows that another schedule stored in tblForm801 into the current GrdType, summing
        /// the amounts. The copied rows are stored with period and return id 0, and the
        /// other-turnover total is carried across as well. The vType argument is not read; GrdType
        /// is used throughout.
        /// </summary>
        private void ImportData(string vType)
        {
            try
            {
                // For this grid group nothing is imported, no confirmation is asked and nothing is
                // deleted.
                if (vTypeGrd == "AnnXJ1RR")
                {
                    return;
                }
                
                DataTable tbl = new DataTable();
                string vSchType;
                // The source schedule id is GrdType with the vTypeGrd text removed. For example,
                // GrdType "TreeNodePart1AnnexJSch1" with vTypeGrd "AnnexJSch1" reads from
                // "TreeNodePart1".
                vSchType = GrdType.Replace(vTypeGrd, "");

                // The DialogResult is compared by its name, so answering No leaves tblForm801
                // untouched.
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !" + "\n" + "After Importing Data All Current Data Will be OverWrite", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;

                // This schedule's rows of the whole year, as its grid shows and saves them, are
                // removed before the source is read and copied in, so the import replaces rather
                // than appends.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");

                // Part1 and Part2 sources are grouped by TIN alone, giving one row per TIN with
                // blank invoice number and date. Other sources keep one row per TIN, invoice
                // number and invoice date. IIF(ISNULL(Sum(...)),0,...) turns a group whose amounts
                // are all null into 0.
                if (vSchType == "TreeNodePart1" | vSchType == "TreeNodePart2")
                {
                    tbl = od.Execute("Select  cTINCustSupp,'' as TaxIvoiceNo,'' as TaxInvoiceDate,IIF(ISNULL(Sum(nTaxAmount)),0,Sum(nTaxAmount)) as `TaxAmount`,IIF(ISNULL(Sum(nOutputAmount)),0,Sum(nOutputAmount)) as `OutputAmount`,IIF(ISNULL(Sum(nGrandAmount)),0,Sum(nGrandAmount)) as `GrandAmount` from tblForm801 where nCodeNo="
                    + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + vSchType + "'  group by cTINCustSupp  ", "Data");
                }
                else
                {
                    tbl = od.Execute("Select cTINCustSupp,cTaxIvoiceNo as TaxIvoiceNo,cTaxInvoiceDate as TaxInvoiceDate,IIF(ISNULL(Sum(nTaxAmount)),0,Sum(nTaxAmount)) as `TaxAmount`,IIF(ISNULL(Sum(nOutputAmount)),0,Sum(nOutputAmount)) as `OutputAmount`,IIF(ISNULL(Sum(nGrandAmount)),0,Sum(nGrandAmount)) as `GrandAmount` from tblForm801 where nCodeNo="
                    + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + vSchType + "' group by cTINCustSupp,cTaxIvoiceNo,cTaxInvoiceDate  ", "Data");
                }
                string vTinNo;
                for (int i = 0, loopTo = tbl.Rows.Count - 1; i <= loopTo; i++)
                {
                    // Each row starts from an empty TIN, so a blank source TIN is inserted as ""
                    // rather than inheriting the previous row's value.
                    vTinNo = "";
                    if ((tbl.Rows[i]["cTINCustSupp"].ToString() ?? "") != "")
                    {
                        // A TIN containing "V" anywhere is kept as it is; any other non-empty TIN
                        // gets "V" appended. For example, "27123" becomes "27123V" while "27V12"
                        // is unchanged.
                        if (tbl.Rows[i]["cTINCustSupp"].ToString().LastIndexOf("V") >= 0)
                        {
                            vTinNo = tbl.Rows[i]["cTINCustSupp"].ToString() ?? "";
                        }
                        else
                        {
                            vTinNo = tbl.Rows[i]["cTINCustSupp"].ToString() + "V";
                        }
                    }

                    // Text fields have single quotes doubled so that they fit inside the quoted
                    // SQL literals. Rows are written under GrdType with period and return id '0',
                    // matching the year-wide delete above.
                    od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0' ,'0','" + tbl.Rows[i]["TaxIvoiceNo"].ToString().Replace("'", "''") + "','" + tbl.Rows[i]["TaxInvoiceDate"].ToString().Replace("'", "''") + "','" + vTinNo.Replace("'", "''") + "','" + GrdType + "','" + val(tbl.Rows[i]["TaxAmount"].ToString() ?? "") + "','" + val(tbl.Rows[i]["OutputAmount"].ToString() ?? "") + "','" + val(tbl.Rows[i]["GrandAmount"].ToString() ?? "") + "')");
                }

                /////%%%%%% Other Turnover   
                string vOtherTurnVal;
                // The "0" prefix makes an empty result read as "0"; a sum of 500 becomes "0500".
                vOtherTurnVal = "0" + od.ExecuteResult("Select  IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) as `nTurnoverAmt` from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + vSchType + "'");

                if (vOtherTurnVal != "0" || vOtherTurnVal != "00")
                {
                    // The other-turnover row for GrdType is deleted before the single summed row
                    // is inserted, so repeated imports do not stack totals.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");

                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0' ,'0','" + GrdType + "','" + vOtherTurnVal.Replace("'", "''") + "')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the current period's and return's GrdType rows in tblForm801 with the 'Sale'
        /// rows of tblLocalRegister for the same code, year, period and return. The GrdForm801
        /// parameter shadows the form's grid field but is not read here.
        /// </summary>
        public void ImportSalesRegister(DataGridView GrdForm801)
        {
            try
            {
                DataTable vTbl = new DataTable();

                if (MessageBox.Show("Are You Sure...????  You want to Import Data !" + "\n" + "After Importing Data All Current Data Will be OverWrite", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                
                vTbl = od.Execute("Select cInvoiceNo,cDate,cTIN ,nNetAmount,nTaxAmount,nTaxInvAmount from tblLocalRegister  where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cType = 'Sale'    ", "tblLocalRegister");
                string vTinNo;
                vTinNo = "";

                // Unlike ImportData, the delete is limited to the current period and return id, so
                // rows stored for other periods under GrdType stay in place.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");

                for (int i = 0, loopTo = vTbl.Rows.Count - 1; i <= loopTo; i++)
                {
                    vTinNo = "";
                    if ((vTbl.Rows[i]["cTIN"].ToString() ?? "") != "")
                    {
                        if (vTbl.Rows[i]["cTIN"].ToString().LastIndexOf("V") >= 0)
                        {
                            vTinNo = vTbl.Rows[i]["cTIN"].ToString() ?? "";
                        }
                        else
                        {
                            vTinNo = vTbl.Rows[i]["cTIN"].ToString() + "V";
                        }
                    }
                    
                    // Source columns are read by position, so the select order fixes the mapping:
                    // 0 invoice number, 1 date, 3 nNetAmount to nTaxAmount, 4 nTaxAmount to
                    // nOutputAmount, and 5 nTaxInvAmount to nGrandAmount. Column 2, cTIN, is read
                    // by name above.
                    od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + vTbl.Rows[i][0].ToString().Replace("'", "''") + "','" + vTbl.Rows[i][1].ToString().Replace("'", "''") + "','" + vTinNo.Replace("'", "''") + "','" + GrdType + "','" + val(vTbl.Rows[i][3].ToString() ?? "") + "','" + val(vTbl.Rows[i][4].ToString() ?? "") + "','" + val(vTbl.Rows[i][5].ToString() ?? "") + "')");

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same sequence as ImportSalesRegister, but it reads the 'Purchase' rows of
        /// tblLocalRegister.
        /// </summary>
        public void ImportPurRegister(DataGridView GrdForm801)
        {
            try
            {
                DataTable vTbl = new DataTable();

                if (MessageBox.Show("Are You Sure...????  You want to Import Data !" + "\n" + "After Importing Data All Current Data Will be OverWrite", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                
                vTbl = od.Execute("Select cInvoiceNo,cDate,cTIN ,nNetAmount,nTaxAmount,nTaxInvAmount from tblLocalRegister  where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cType = 'Purchase'    ", "tblLocalRegister");
                string vTinNo;
                vTinNo = "";

                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");

                for (int i = 0, loopTo = vTbl.Rows.Count - 1; i <= loopTo; i++)
                {
                    vTinNo = "";
                    if ((vTbl.Rows[i]["cTIN"].ToString() ?? "") != "")
                    {
                        if (vTbl.Rows[i]["cTIN"].ToString().LastIndexOf("V") >= 0)
                        {
                            vTinNo = vTbl.Rows[i]["cTIN"].ToString() ?? "";
                        }
                        else
                        {
                            vTinNo = vTbl.Rows[i]["cTIN"].ToString() + "V";
                        }
                    }

                    // Uses the same positional column mapping as the sales import, so both selects
                    // must keep their column order.
                    od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + vTbl.Rows[i][0].ToString().Replace("'", "''") + "','" + vTbl.Rows[i][1].ToString().Replace("'", "''") + "','" + vTinNo.Replace("'", "''") + "','" + GrdType + "','" + val(vTbl.Rows[i][3].ToString() ?? "") + "','" + val(vTbl.Rows[i][4].ToString() ?? "") + "','" + val(vTbl.Rows[i][5].ToString() ?? "") + "')");

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void GrdForm801_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The column 6 total is recomputed first, so it is updated even when the duplicate TIN
            // check below clears the cell and returns.
            SetCellEndEdit(e.ColumnIndex, e.RowIndex);

            var vTinNo = "";

            // For AnnexJSch1 of Parts 1 to 4 the TIN sits in column 3; for Parts 5 and 6 it is in
            // column 2.
            if (GrdType == "TreeNodePart1AnnexJSch1" | GrdType == "TreeNodePart2AnnexJSch1" | GrdType == "TreeNodePart3AnnexJSch1" | GrdType == "TreeNodePart4AnnexJSch1")
            {
                if (e.ColumnIndex == 3)
                {
                    // The loop stops before the last grid row, so that row is never compared. A
                    // null edited cell skips every comparison.
                    for (int i = 0, loopTo = GrdForm801.Rows.Count - 1; i < loopTo; i++)
                    {
                        if (GrdForm801.Rows[e.RowIndex].Cells[3].Value != null)
                        {
                            vTinNo = GrdForm801.Rows[e.RowIndex].Cells[3].Value.ToString() ?? "";
                            if (GrdForm801.Rows[i].Index != e.RowIndex)
                            {
                                // Other rows are compared through Convert.ToString, which reads a
                                // null cell as "". On the first match the edited TIN is cleared
                                // and the remaining rows are not checked.
                                if (vTinNo == Convert.ToString(GrdForm801.Rows[i].Cells[3].Value))
                                {
                                    MessageBox.Show("Duplicate TIN No. Not Allowed", "Bravetix e MVAT", MessageBoxButtons.OK);
                                    GrdForm801.Rows[e.RowIndex].Cells[3].Value = "";
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else if (GrdType == "TreeNodePart5AnnexJSch1" | GrdType == "TreeNodePart6AnnexJSch1")
            {
                if (e.ColumnIndex == 2)
                {
                    for (int i = 0, loopTo1 = GrdForm801.Rows.Count - 1; i < loopTo1; i++)
                    {
                        if (GrdForm801.Rows[e.RowIndex].Cells[2].Value != null)
                        {
                            vTinNo = GrdForm801.Rows[e.RowIndex].Cells[2].Value.ToString() ?? "";
                            if (GrdForm801.Rows[i].Index != e.RowIndex)
                            {
                                if (vTinNo == Convert.ToString(GrdForm801.Rows[i].Cells[2].Value))
                                {
                                    MessageBox.Show("Duplicate TIN No. Not Allowed", "Bravetix e MVAT", MessageBoxButtons.OK);
                                    GrdForm801.Rows[e.RowIndex].Cells[2].Value = "";
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void SetCellEndEdit(int ColumnIndex, int RowIndex)
        {
            // Only edits to columns 4 and 5 trigger the recomputation; column 6 becomes val of
            // column 4 plus val of column 5, as in CellValueChanged.
            if (ColumnIndex == 4 | ColumnIndex == 5)
            {
                GrdForm801[6, RowIndex].Value = val(Convert.ToString(GrdForm801[4, RowIndex].Value)) + val(Convert.ToString(GrdForm801[5, RowIndex].Value));
            }
        }

        private void CmdReport_Click(object sender, EventArgs e)
        {
            // A new ClsRpt801 instance is created for each click before Report801 runs.
            new ClsRpt801().Report801();
        }


    }
}
