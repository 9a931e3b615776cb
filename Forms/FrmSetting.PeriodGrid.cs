/*
 * Drives the return-period part of the settings form. A grid lists the saved tax return periods
 * for the dealer code and financial year, and double-clicking a row loads it into the controls,
 * while the dealer-type option buttons and the period combos keep each other in step. Setgrid puts
 * each row's nid in a hidden first column. getDataFromGrid reads it back into vRecID and keeps the
 * row's period and return ID in SelPeriodId and SelRetId, and CMDDel_Click and
 * CmbOpt_SelectedIndexChanged act on these only while vRecID is nonzero. SumlastYearTax and
 * VATTaxPayable total tax amounts for the year before clsCommon.nFyear.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using ADODB;
using ValraNex.Forms;
using System.Resources;


namespace ValraNex.Forms
{
	public partial class FrmSetting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Loads the grid row at nRowIndex into the form. It reads the row's nid from the hidden
        /// first grid column into vRecID, finds the matching tblReturnTaxPeriod row, then maps its
        /// numeric codes to combo texts and check boxes. A negative index, as a double-click on the
        /// column header gives, loads nothing and only re-enables the three period and return-type
        /// combos so a new entry can be made.
        /// </summary>
        private void getDataFromGrid(int nRowIndex)
        {
            if (nRowIndex >= 0)
            {
                // Everything is reset before loading, so a flag that is 0 in the record stays
                // unchecked instead of keeping the previous row's state, and the three combos are
                // locked so a loaded record's period and return type are not edited in place.
                clsCommon.clearControls(this.groupBox1);
                System.Data.DataSet dsRetPer = new DataSet();
                ChkComClass.Checked = false;
                ChkWorkCont.Checked = false;
                CmbOpt.Enabled = false;
                ChkLeaseAct.Checked = false;
                ChkRetailer.Checked = false;
                ChkResClubCat.Checked = false;
                ChkBaker.Checked = false;
                ChkSchVechile.Checked = false;
                ChkModeExe.Checked = false;
                ChkModeDef.Checked = false;
                CmbPeriodReturn.Enabled = false;
                CmbReturnPeriod.Enabled = false;
                CmbReturnType.Enabled = false;

                // The whole table is read and then filtered in memory by nId below; the code reads
                // foundRows[0], so the nid taken from the grid must exist in this table.
                dsRetPer.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod", "tblReturnTaxPeriod"));

                vRecID = Convert.ToInt32(this.VSPeriodList.Rows[nRowIndex].Cells[0].Value);
                DataRow[] foundRows = dsRetPer.Tables["tblReturnTaxPeriod"].Select("nId=" + vRecID);
                // SelPeriodId and SelRetId are kept for CMDDel_Click, which refuses to delete when
                // they equal clsCommon.nPeriodID and clsCommon.nReturnId, and SelRetId is used by
                // CmbOpt_SelectedIndexChanged to find abatement rows.
                SelPeriodId = Convert.ToInt32(foundRows[0]["nPeriod"]);
                SelRetId = Convert.ToInt32(foundRows[0]["nReturnID"]);
                // nPeriod codes fall into groups: 1 to 12 are months, 13 to 16 quarters, 17 and 18
                // half years, and 19 to 21 annual variants. The group picks the periodicity text;
                // for example, nPeriod 14 gives "Quarterly" here and "Second Quarter" further
                // below.
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) >= 1 && Convert.ToInt32(foundRows[0]["nPeriod"]) <= 12)
                {
                    this.CmbPeriodReturn.Text = "Monthly";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 17 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 18)
                {
                    this.CmbPeriodReturn.Text = "Half Yearly";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 13 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 14 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 15 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 16)
                {
                    this.CmbPeriodReturn.Text = "Quarterly";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 19 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 20 || Convert.ToInt32(foundRows[0]["nPeriod"]) == 21)
                {
                    this.CmbPeriodReturn.Text = "Annual";
                }
                // FillReturnPeriod is passed the index of the periodicity just chosen, as a string
                // such as "0" for the first item. It runs before any CmbReturnPeriod text is set
                // below.
                FillReturnPeriod(this.CmbPeriodReturn.SelectedIndex.ToString());
                // Each nPeriod from 1 to 21 maps to exactly one period text; for example, 5 gives
                // "May" and 21 gives "Annual-HalfYearly". A code outside 1 to 21 sets neither
                // combo text.
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 4)
                {
                    this.CmbReturnPeriod.Text = "April";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 5)
                {
                    this.CmbReturnPeriod.Text = "May";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 6)
                {
                    this.CmbReturnPeriod.Text = "June";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 7)
                {
                    this.CmbReturnPeriod.Text = "July";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 8)
                {
                    this.CmbReturnPeriod.Text = "August";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 9)
                {
                    this.CmbReturnPeriod.Text = "September";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 10)
                {
                    this.CmbReturnPeriod.Text = "October";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 11)
                {
                    this.CmbReturnPeriod.Text = "November";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 12)
                {
                    this.CmbReturnPeriod.Text = "December";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 1)
                {
                    this.CmbReturnPeriod.Text = "January";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 2)
                {
                    this.CmbReturnPeriod.Text = "February";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 3)
                {
                    this.CmbReturnPeriod.Text = "March";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 17)
                {
                    this.CmbReturnPeriod.Text = "First Half";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 18)
                {
                    this.CmbReturnPeriod.Text = "Second Half";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 13)
                {
                    this.CmbReturnPeriod.Text = "First Quarter";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 14)
                {
                    this.CmbReturnPeriod.Text = "Second Quarter";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 15)
                {
                    this.CmbReturnPeriod.Text = "Third Quarter";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 16)
                {
                    this.CmbReturnPeriod.Text = "Fourth Quarter";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 19)
                {
                    this.CmbReturnPeriod.Text = "Annual-Monthly";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 20)
                {
                    this.CmbReturnPeriod.Text = "Annual-Quarterly";
                }
                if (Convert.ToInt32(foundRows[0]["nPeriod"]) == 21)
                {
                    this.CmbReturnPeriod.Text = "Annual-HalfYearly";
                }
                // The nReturnType value is placed in CmbReturnType first; the mapping further
                // below replaces it with the matching display text.
                CmbReturnType.Text = foundRows[0]["nReturnType"].ToString();

                // nTypeDealer picks the option button and which activity boxes may be used. 0
                // disables all of them. 1 enables ChkComClass, ChkRetailer, ChkResClubCat,
                // ChkBaker and ChkSchVechile. 2 enables every box and CmbOpt. Any other value
                // checks no option button and leaves the boxes disabled by the reset above.
                if (Convert.ToInt32(foundRows[0]["nTypeDealer"]) == 0)
                {
                    this.vTypeofDealer1.Checked = true;
                    ChkComClass.Enabled = false;
                    ChkWorkCont.Enabled = false;
                    CmbOpt.Enabled = false;
                    ChkLeaseAct.Enabled = false;
                    ChkRetailer.Enabled = false;
                    ChkResClubCat.Enabled = false;
                    ChkBaker.Enabled = false;
                    ChkSchVechile.Enabled = false;
                    ChkModeExe.Enabled = false;
                    ChkModeDef.Enabled = false;
                    CmbOpt.Enabled = false;
                    CmbOpt.SelectedIndex = -1;
                }
                else if (Convert.ToInt32(foundRows[0]["nTypeDealer"]) == 1)
                {
                    this.vTypeofDealer2.Checked = true;
                    ChkComClass.Enabled = true;
                    ChkWorkCont.Enabled = false;
                    CmbOpt.Enabled = false;
                    ChkLeaseAct.Enabled = false;
                    ChkRetailer.Enabled = true;
                    ChkResClubCat.Enabled = true;
                    ChkBaker.Enabled = true;
                    ChkSchVechile.Enabled = true;
                    ChkModeExe.Enabled = false;
                    ChkModeDef.Enabled = false;
                    CmbOpt.Enabled = false;
                    CmbOpt.SelectedIndex = -1;
                }
                else if (Convert.ToInt32(foundRows[0]["nTypeDealer"]) == 2)
                {
                    this.vTypeofDealer3.Checked = true;
                    ChkComClass.Enabled = true;
                    ChkWorkCont.Enabled = true;
                    CmbOpt.Enabled = true;
                    ChkLeaseAct.Enabled = true;
                    ChkRetailer.Enabled = true;
                    ChkResClubCat.Enabled = true;
                    ChkBaker.Enabled = true;
                    ChkSchVechile.Enabled = true;
                    ChkModeExe.Enabled = true;
                    ChkModeDef.Enabled = true;
                    CmbOpt.Enabled = true;
                    var nLoadRecID = vRecID;
                    vRecID = 0;
                    // An empty cWhetherWC selects option index 1; otherwise the stored text is
                    // converted through Program.val and used as the index.
                    if (foundRows[0]["cWhetherWC"].ToString() == "")
                    {
                        CmbOpt.SelectedIndex = 1;
                    }
                    else
                    {
                        // Setting SelectedIndex here raises CmbOpt_SelectedIndexChanged; vRecID is
                        // held at 0 meanwhile so loading does not offer to delete abatement rows.
                        CmbOpt.SelectedIndex = Convert.ToInt32(Program.val(foundRows[0]["cWhetherWC"].ToString()));
                    }
                    // vRecID is restored once the option is set, so later delete and option
                    // changes again act on the loaded record.
                    vRecID = nLoadRecID;

                }
                // The flags are applied after the enable rules, so a stored 1 still checks its box
                // even when the dealer type left that box disabled.
                if (Convert.ToInt32(foundRows[0]["nCompDealer"]) == 1)
                {
                    this.ChkComClass.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nWorkContract"]) == 1)
                {
                    this.ChkWorkCont.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nLeasingActivity"]) == 1)
                {
                    this.ChkLeaseAct.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nRetailer"]) == 1)
                {
                    this.ChkRetailer.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nRestaurent"]) == 1)
                {
                    this.ChkResClubCat.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nBaker"]) == 1)
                {
                    this.ChkBaker.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nSecondHand"]) == 1)
                {
                    this.ChkSchVechile.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nExemption"]) == 1)
                {
                    this.ChkModeExe.Checked = true;
                }
                if (Convert.ToInt32(foundRows[0]["nDeferrement"]) == 1)
                {
                    this.ChkModeDef.Checked = true;
                }

                // This replaces the raw code placed in CmbReturnType above. Codes 0 to 3 each have
                // their own text, and any other code falls through to the last branch, so both 4
                // and 7 show "Revised u/s 20(4)(c)".
                if (Convert.ToInt32(foundRows[0]["nReturnType"]) == 0)
                {
                    this.CmbReturnType.Text = "Original";
                }
                else if (Convert.ToInt32(foundRows[0]["nReturnType"]) == 1)
                {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(a)";
                }
                else if (Convert.ToInt32(foundRows[0]["nReturnType"]) == 2)
                {
                    this.CmbReturnType.Text = "Fresh";
                }
                else if (Convert.ToInt32(foundRows[0]["nReturnType"]) == 3)
                {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(b)";
                }
                else
                {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(c)";
                }


                // Only a stored value of exactly 1 shows "Yes"; 0 or any other value shows "No".
                // nFirstReturn below follows the same rule.
                if (Convert.ToInt32(foundRows[0]["nLastRetrun"]) == 1)
                {
                    this.CmbLastReturn.Text = "Yes";
                }
                else
                {
                    this.CmbLastReturn.Text = "No";
                }

                if (Convert.ToInt32(foundRows[0]["nFirstReturn"]) == 1)
                {
                    this.CmbFirstReturn.Text = "Yes";
                }
                else
                {
                    this.CmbFirstReturn.Text = "No";
                }


                // nEligiableAudit reads the other way round: 0 shows "Yes" and 1 shows "No". Other
                // values clear the selection, and a null leaves the combo as clearControls left
                // it.
                if (foundRows[0]["nEligiableAudit"] != DBNull.Value)
                {
                    if (Convert.ToInt32(foundRows[0]["nEligiableAudit"]) == 0)
                    {
                        this.CmbEFor704.Text = "Yes";
                    }
                    else if (Convert.ToInt32(foundRows[0]["nEligiableAudit"]) == 1)
                    {
                        this.CmbEFor704.Text = "No";
                    }
                    else
                    {
                        CmbEFor704.SelectedIndex = -1;
                    }
                }
            }
            else
            {
                this.CmbPeriodReturn.Enabled = true;
                this.CmbReturnPeriod.Enabled = true;
                this.CmbReturnType.Enabled = true;
            }
        }
        /// <summary>
        /// Rebinds the grid to the return periods of clsCommon.vCodeNo for the year in cmbFYear.
        /// Each tblReturnTaxPeriod row is joined to tblPeriodMaster through nPeriod to show the
        /// period name. The query builds the display texts itself with nested IIF, so a "Fresh"
        /// return also shows its return ID; for example, nReturnID 2 gives "Fresh(2)".
        /// </summary>
        private void Setgrid()
        {
            string DisplayStr = "";
            System.Data.DataTable dt = new DataTable();
            // The year is the first four characters of cmbFYear's text passed through Program.val,
            // so the text must begin with the four-digit year. For example, a text starting "2015"
            // filters on 2015, and a text shorter than four characters makes Substring throw.
            dt = obcon.Execute("SELECT  a.nid as `Maxid`,IIF(nTypeDealer=0,'VAT Dealer',IIF(nTypeDealer=1,'Composition Dealer For Entire Business','Composition For A Part  / Work Contract / Leasing Activity')) as  `Type of Dealer`, IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh' & '(' &  nReturnID & ')' ,IIF(nReturnType=3,'Revised u/s 20(4)(b)','Revised u/s 20(4)(c)')))) as `Type of Return`,b.cPeriod as `Period of Return`"
                + "   from tblReturnTaxPeriod as a ,tblPeriodMaster as b Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + Convert.ToInt32(Program.val(cmbFYear.Text.Substring(0, 4))) + " And  a.nPeriod=b.nID", "DATA1");
            this.VSPeriodList.DataSource = dt;
            // The hidden first column is Maxid, the row's nid. getDataFromGrid and CMDDel_Click
            // read it back by column index 0, so it must stay first.
            this.VSPeriodList.Columns[0].Visible = false;
            this.VSPeriodList.Columns[1].Width = 400;
            this.VSPeriodList.Columns[2].Width = 150;
            this.VSPeriodList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void VSPeriodList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The row index is passed through unchanged; a double-click on the column header gives
            // -1 and takes the reset branch of getDataFromGrid.
            getDataFromGrid(e.RowIndex);
        }
        /// <summary>
        /// Dealer type code 0: disables and unchecks every activity box and clears CmbOpt. This
        /// matches the state getDataFromGrid sets for nTypeDealer 0, with the checks cleared as
        /// well.
        /// </summary>
        private void rdoTypeofDealer1_Click(object sender, System.EventArgs e)
        {
            ChkComClass.Enabled = false;
            ChkWorkCont.Enabled = false;
            CmbOpt.Enabled = false;
            ChkLeaseAct.Enabled = false;
            ChkRetailer.Enabled = false;
            ChkResClubCat.Enabled = false;
            ChkBaker.Enabled = false;
            ChkSchVechile.Enabled = false;
            ChkModeExe.Enabled = false;
            ChkModeDef.Enabled = false;
            ChkComClass.Checked = false;
            ChkWorkCont.Checked = false;
            ChkLeaseAct.Checked = false;
            ChkRetailer.Checked = false;
            ChkResClubCat.Checked = false;
            ChkBaker.Checked = false;
            ChkSchVechile.Checked = false;
            ChkModeExe.Checked = false;
            ChkModeDef.Checked = false;
            CmbOpt.SelectedIndex = -1;
        }

        /// <summary>
        /// Dealer type code 1: enables ChkComClass, ChkRetailer, ChkResClubCat, ChkBaker and
        /// ChkSchVechile and keeps their checks. The boxes it disables are also unchecked, so no
        /// flag stays set on a box the user can no longer reach.
        /// </summary>
        private void rdoTypeofDealer2_Click(object sender, System.EventArgs e)
        {
            ChkComClass.Enabled = true;
            ChkWorkCont.Enabled = false;
            CmbOpt.Enabled = false;
            ChkLeaseAct.Enabled = false;
            ChkRetailer.Enabled = true;
            ChkResClubCat.Enabled = true;
            ChkBaker.Enabled = true;
            ChkSchVechile.Enabled = true;
            ChkModeExe.Enabled = false;
            ChkModeDef.Enabled = false;
            ChkWorkCont.Checked = false;
            ChkLeaseAct.Checked = false;
            ChkModeExe.Checked = false;
            ChkModeDef.Checked = false;
            CmbOpt.SelectedIndex = -1;
        }

        /// <summary>
        /// Dealer type code 2: enables every box and selects option index 1, the same default
        /// getDataFromGrid uses for an empty cWhetherWC. When this changes the index, it raises
        /// CmbOpt_SelectedIndexChanged, which can offer to delete abatement rows while a record is
        /// loaded.
        /// </summary>
        private void rdoTypeofDealer3_Click(object sender, System.EventArgs e)
        {
            ChkComClass.Enabled = true;
            ChkWorkCont.Enabled = true;
            CmbOpt.Enabled = true;
            ChkLeaseAct.Enabled = true;
            ChkRetailer.Enabled = true;
            ChkResClubCat.Enabled = true;
            ChkBaker.Enabled = true;
            ChkSchVechile.Enabled = true;
            ChkModeExe.Enabled = true;
            ChkModeDef.Enabled = true;
            CmbOpt.SelectedIndex = 1;
        }

        /// <summary>
        /// Deletes the loaded return period, but only when it holds the highest return ID of its
        /// period. vRecID must be nonzero, so a row must first have been loaded by getDataFromGrid.
        /// The period comes from the selected CmbReturnPeriod item and the row from the grid's
        /// current cell, so both must refer to the loaded record.
        /// </summary>
        private void CMDDel_Click(object sender, System.EventArgs e)
        {
            System.Data.DataSet dsFind = new DataSet();
            double MaxRetId = 0;
            string SQLStr = "";

            if (vRecID != 0)
            {


                DialogResult dlResult = new DialogResult();
                dlResult = MessageBox.Show("Are you sure to DELETE this Record", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlResult == DialogResult.Yes)
                {
                    // The combos are unlocked as soon as the user confirms, whether or not the
                    // checks below allow the delete.
                    this.CmbPeriodReturn.Enabled = true;
                    this.CmbReturnPeriod.Enabled = true;
                    this.CmbReturnType.Enabled = true;

                    dsFind.Clear();
                    // The guard against deleting the period held in clsCommon.nPeriodID and
                    // clsCommon.nReturnId runs only when this code and year have at least one
                    // saved row.
                    dsFind.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + "  ", "tblReturnTaxPeriod"));
                    if (dsFind.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        if(SelPeriodId==clsCommon.nPeriodID && SelRetId== clsCommon.nReturnId)
                        {
                            MessageBox.Show("Selected Record Cannot Delete", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelPeriodId = 0;
                            SelRetId = 0;
                            return;
                        }
                            

                    }

                    dsFind.Clear();
                    // Finds the highest nReturnID for the period, with IIF turning a null MAX into
                    // 0. For example, returns 0, 1 and 2 for period 5 give 2, so only return 2 may
                    // be deleted now; once it is gone, 1 becomes the highest.
                    dsFind.Merge(obcon.setDataSet("Select IIF(ISNULL(MAX(nReturnID)),0,MAX(nReturnID)) as MaxRetId from tblReturnTaxPeriod where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + "  And nPeriod = " + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID), "tblReturnTaxPeriod"));
                    if (dsFind.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        MaxRetId = Convert.ToDouble(dsFind.Tables["tblReturnTaxPeriod"].Rows[0]["MaxRetId"]);
                    }
                    dsFind.Clear();
                    // Fetches the return ID of the grid's current row within the same code, year
                    // and period. If that row belongs to another period, nothing is found and the
                    // handler ends without a message.
                    dsFind.Merge(obcon.setDataSet("Select nReturnID from tblReturnTaxPeriod where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + "  And nPeriod = " + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + " And nid = " + Convert.ToInt32(VSPeriodList[0,VSPeriodList.CurrentCell.RowIndex].Value), "tblReturnTaxPeriod"));
                    if (dsFind.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        if (MaxRetId == Convert.ToDouble(dsFind.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnID"]))
                        {                          
                            // ob.deleteRecordPeriod is called with the code, period, return ID and
                            // year before the tblReturnTaxPeriod row itself is removed by the
                            // statement below.
                            ob.deleteRecordPeriod(clsCommon.vCodeNo, Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID), MaxRetId, Convert.ToDouble(cmbFYear.Text.Substring(0, 4)));

                            SQLStr = "DELETE FROM  tblReturnTaxPeriod WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + " And nReturnID = " + MaxRetId + " And nFinYear = " + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + " ";
                            obcon.exeSQLQuery(SQLStr);

                            // The form then returns to its empty state. With vRecID at 0, the
                            // delete and option-change handlers do nothing until a row is loaded
                            // again, and the grid is reloaded so the removed row disappears.
                            clsCommon.clearControls(groupBox1);
                            vRecID = 0;
                            CmbReturnType.SelectedIndex = -1;
                            CmbLastReturn.SelectedIndex = -1;
                            CmbFirstReturn.SelectedIndex = -1;
                            CmbReturnPeriod.SelectedIndex = -1;
                            CmbPeriodReturn.SelectedIndex = -1;
                            CmbPeriodReturn.Focus();
                            SelPeriodId = 0;
                            SelRetId = 0;
                            Setgrid();
                        }
                        else
                        {
                            // The row is not the highest return of its period, so nothing is
                            // deleted. SelPeriodId and SelRetId are cleared, while vRecID still
                            // holds the loaded record.
                            MessageBox.Show("Record Delete  On Descending Order ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelPeriodId = 0;
                            SelRetId = 0;
                        }
                    }
                }
            }
        }

        private void FrmSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, clsCommon.EnableMasterTransaction is called with a newly created
            // clsDBConnection rather than the form's obcon.
            clsCommon.EnableMasterTransaction(new clsDBConnection());
        }


        /// <summary>
        /// AutoGenRpt checks the option button that matches the chosen periodicity. It sets none
        /// for "Annual", so that case calls FillReturnPeriod here directly and then selectreturn.
        /// </summary>
        private void CmbPeriodReturn_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AutoGenRpt();
            if (CmbPeriodReturn.Text == "Annual")
            {
                FillReturnPeriod(this.CmbPeriodReturn.SelectedIndex.ToString());
                selectreturn();
            }
        }

        private void cmbFYear_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no year selected the text can be empty, and Setgrid's Substring(0, 4) on it
            // would throw, so the grid is rebuilt only for a real selection.
            if (cmbFYear.SelectedIndex != -1)
            {
                Setgrid();
            }
        }

        private void ChkWorkCont_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when a loaded record (vRecID nonzero) is switched to option index 1. If
        /// TblAbetement holds rows for the record's code, year, period and SelRetId, the user must
        /// confirm. Yes deletes those rows, and No moves the combo to index 0, which raises this
        /// handler again; there the index check makes it do nothing.
        /// </summary>
        private void CmbOpt_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Data.DataSet dsFind = new DataSet();
            string SQLStr = "";

            if (vRecID != 0)
            {


                if (CmbOpt.SelectedIndex == 1)
                {
                    // This query filters on the year in cmbFYear that the grid shows.
                    dsFind.Merge(obcon.setDataSet("Select * from TblAbetement where nCode=" + clsCommon.vCodeNo + " And nFinYear=" + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + "  And nPeriod = " + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + " And nReturnID = " + SelRetId, "TblAbetement"));
                    if (dsFind.Tables["TblAbetement"].Rows.Count > 0)
                    {

                        DialogResult dlResult = new DialogResult();
                        dlResult = MessageBox.Show("Are you sure to Change Record ! If Change Works Contract Detail Is Delete. ", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlResult == DialogResult.Yes)
                        {

                            SQLStr = "DELETE FROM  TblAbetement WHERE nCode=" + clsCommon.vCodeNo + "  and nPeriod =" + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + " And nReturnID = " + Convert.ToDouble(SelRetId) + " And nFinYear = " + Convert.ToDouble(cmbFYear.Text.Substring(0, 4)) + " ";
                            obcon.exeSQLQuery(SQLStr);
                        }
                        else
                        {
                            CmbOpt.SelectedIndex = 0;
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Totals tax for the year before clsCommon.nFyear over every period that has a saved
        /// return in that year. For each distinct nPeriod it takes the return ID from
        /// FetchMaxReturnID, adds the tblInputTaxCredit sum of the four payable columns for that
        /// return, and adds VATTaxPayable for the same return. For example, two periods giving 100
        /// and 60 from tblInputTaxCredit and 40 and 0 from VATTaxPayable total 200.
        /// </summary>
        public double SumlastYearTax()
        {
            DataTable dtPeriod = new DataTable();
            ClsVAT Vat = new ClsVAT();
            string VtyearTax = "";
            double PeriodId = 0;
            double vTotVAT = 0;
            double fyr=0;
            // The previous year is the current one less 1, converted through Convert.ToInt16; for
            // example, 2016 gives 2015.
            fyr = Convert.ToInt16(clsCommon.nFyear) - 1;
            dtPeriod = obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + fyr + "", "tblReturnTaxPeriod");
            for (int l = 0; l < dtPeriod.Rows.Count; l++)
            {
                PeriodId = Convert.ToDouble(dtPeriod.Rows[l]["nPeriod"]);
                // A period with no matching tblInputTaxCredit rows gives a null result, which is
                // passed to Program.val as an empty string.
                VtyearTax = obcon.ExecuteResult("SELECT SUM(nETPayable+nInterestPayable+nAdjMVAT+nAmtSalesTax) as `AMT1` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + fyr + " and nPeriod  = " + PeriodId + "  and nReturnID = " + FetchMaxReturnID(PeriodId) + " ");
                vTotVAT = vTotVAT + Program.val(VtyearTax ?? "") +Program.val(VATTaxPayable(FetchMaxReturnID(PeriodId),PeriodId).ToString());
            }
            return vTotVAT;
        }
        /// <summary>
        /// Sums the deposited amount and the interest of the VAT challans in tblVATTaxChallanDtl
        /// for one period and return of the previous year. Each SUM is wrapped in IIF so an empty
        /// set counts as 0 rather than null, and a negative total such as -20 is returned as 0.
        /// </summary>
        private double VATTaxChallanAmount(double vRetID, double Period)
        {
            System.Data.DataSet dsFind = new DataSet();
            double VATTax = 0;

                double fyr=0;
                fyr = Convert.ToInt16(clsCommon.nFyear) - 1;
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + fyr + " and nPeriod = " + Period + " and nReturnID = " + vRetID + " And  cNature='VAT'", "tblVATTaxChallanDtl"));
                if (dsFind.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    VATTax = Convert.ToDouble(dsFind.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
                if (VATTax < 0)
                {
                    VATTax = 0;
                }
                dsFind.Clear();
                return VATTax;
        }
        /// <summary>
        /// Returns the output tax of one period and return, choosing the tables by
        /// clsCommon.vDealerType. 0 sums nVatPayable from tblSalesWithinInvoice and 1 sums nTax
        /// from tblSaleoutputDetails. 2 adds both of these to nTaxAmount from tblOnGoingDtl; for
        /// example, 300 + 120 + 80 = 500. Any other dealer type returns 0.
        /// </summary>
        public double VATTaxPayable(double vRetID, double Period)
        {
            System.Data.DataSet dsFind = new DataSet();
            double VATTax = 0;
            double VATTaxCentral = 0;
            double VATTaxInter = 0;
            double VATTaxOG = 0;
            // The year is always the one before clsCommon.nFyear, so the period and return ID
            // passed in must belong to that year.
            double FYear = Convert.ToInt16(clsCommon.nFyear) - 1;
            if (clsCommon.vDealerType == 0)
            {
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + FYear + " and nPeriod = " + Period + " and nReturnID = " + vRetID + "  ", "tblSalesWithinInvoice"));
                if (dsFind.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    VATTax = Convert.ToDouble(dsFind.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
            }

            else if (clsCommon.vDealerType == 1)
            {
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + FYear + " and nPeriod = " + Period + " and nReturnID = " + vRetID + " ", "tblSaleoutputDetails"));
                if (dsFind.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    VATTax = Convert.ToDouble(dsFind.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
            }
            else if (clsCommon.vDealerType == 2)
            {
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + FYear + " and nPeriod = " + Period + " and nReturnID = " + vRetID + "  ", "tblSalesWithinInvoice"));
                if (dsFind.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    VATTaxInter = Convert.ToDouble(dsFind.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }

                dsFind.Clear();
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + FYear + " and nPeriod = " + Period + " and nReturnID = " + vRetID + " ", "tblSaleoutputDetails"));
                if (dsFind.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    VATTaxCentral = Convert.ToDouble(dsFind.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }

                dsFind.Clear();
                dsFind.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + FYear + " and nPeriod = " + Period + " and nReturnID = " + vRetID + " ", "tblOnGoingDtl"));
                if (dsFind.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    VATTaxOG = Convert.ToDouble(dsFind.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
                dsFind.Clear();
                VATTax = VATTaxInter + VATTaxCentral + VATTaxOG;
            }
            dsFind.Clear();
            return VATTax;
        }

        /// <summary>
        /// Maps the checked option button to a periodicity text: OptOne to "Half Yearly", OptTwo to
        /// "Monthly", OptThree to "Quarterly". With none checked, the text is left unchanged.
        /// AutoGenRpt performs the reverse mapping.
        /// </summary>
        private void AutoGenPeriod()
        {
            if (OptOne.Checked)
            {
                CmbPeriodReturn.Text = "Half Yearly";
            }
            else if (OptTwo.Checked)
            {
                CmbPeriodReturn.Text = "Monthly";
            }
            else if (OptThree.Checked)
            {
                
                    CmbPeriodReturn.Text = "Quarterly";
            }
        }

        /// <summary>
        /// Runs both when OptOne becomes checked and when it becomes unchecked. In each case it
        /// sets the periodicity through AutoGenPeriod and then calls FillReturnPeriod with the
        /// index now selected.
        /// </summary>
        private void OptOne_CheckedChanged(object sender, EventArgs e)
        {
                AutoGenPeriod();
                FillReturnPeriod(this.CmbPeriodReturn.SelectedIndex.ToString());
        }

        /// <summary>
        /// Checks the option button that matches the periodicity text and enables CmbReturnPeriod.
        /// Checking OptOne raises OptOne_CheckedChanged, which calls FillReturnPeriod again.
        /// "Annual" and any unlisted text change nothing here.
        /// </summary>
        private void AutoGenRpt()
        {
            if (CmbPeriodReturn.Text == "Half Yearly")
            {
                CmbReturnPeriod.Enabled = true;
                OptOne.Checked = true;
            }
            else if (CmbPeriodReturn.Text == "Monthly")
            {
                CmbReturnPeriod.Enabled = true;
                OptTwo.Checked = true;
            }
            else if (CmbPeriodReturn.Text == "Quarterly")
            {
                CmbReturnPeriod.Enabled = true;
                OptThree.Checked = true;
            }
            else if (CmbPeriodReturn.Text == "Annual")
            {
            }
        }
    }
}
