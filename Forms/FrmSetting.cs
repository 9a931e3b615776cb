/*
 * Records, for one dealer code and financial year, which return period and return kind is being
 * filed, plus the dealer-type flags, as rows of tblReturnTaxPeriod. On load the combos are filled,
 * Quarterly is preselected, and DefaultValue prefills the controls from the dealer's latest row
 * for the current year. FillReturnPeriod maps the chosen period kind to the period codes stored in
 * nPeriod: months 1–12, quarters 13–16, halves 17–18 and annual 19–21. CmdSave_Click checks the
 * choice against rows already stored for that period, works out the return number, then inserts a
 * new row or updates the row held in vRecID. vRecID is the shared state that decides insert versus
 * update, and both DefaultValue and a finished save set it back to zero.
 */
namespace ValraNex.Forms {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmSetting : Form {
        private ClsCST ObCST = new ClsCST();
        private ClsVAT obVAT = new ClsVAT();
        private clsCommon ob = new clsCommon();
        /// <summary>
        /// Runs every query on this form: setDataSet returns rows for a SELECT, and
        /// exeSQLQueryFromTable is given a one-column table of SQL text to execute.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Filled by DefaultValue from the nPeriod of the dealer's latest row.
        /// </summary>
        private int SelPeriodId = 0;
        /// <summary>
        /// Filled by DefaultValue from the nReturnID of the dealer's latest row.
        /// </summary>
        private int SelRetId = 0;
        /// <summary>
        /// nID of the row being saved; zero makes CmdSave_Click insert a new row, anything else
        /// makes it update that row.
        /// </summary>
        private int vRecID = 0;
        /// <summary>
        /// The three dealer-type radio buttons, wired up in FrmSetting_Load; the position of the
        /// checked one becomes nTypeDealer (0, 1 or 2).
        /// </summary>
        private RadioButton[] vTypeofDealer = new RadioButton[3];
        private int nPeriodMax = 0;

        public FrmSetting() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets SelectedIndex to -1 so no item is chosen. A save then stores 0 for the last and
        /// first return fields, because they need an item that isn't "No".
        /// </summary>
        private void ClearCont() {
            this.CmbPeriodReturn.SelectedIndex = -1;
            this.CmbReturnPeriod.SelectedIndex = -1;
            this.CmbReturnType.SelectedIndex = -1;
            this.CmbLastReturn.SelectedIndex = -1;
            this.CmbFirstReturn.SelectedIndex = -1;
        }

        /// <summary>
        /// Passes the selected index as text, so the item order loaded under "PERIOD" decides the
        /// list. Index 0 gives months, 1 gives halves and 2 gives quarters; any other index, -1
        /// included, gives the annual list.
        /// </summary>
        private void CmbPeriodReturn_Leave(object sender, EventArgs e) {
            this.FillReturnPeriod(this.CmbPeriodReturn.SelectedIndex.ToString());
        }

        private void CMDExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Save runs in stages: rule checks, a duplicate check for new records, the return number,
        /// the record id, then one INSERT or UPDATE built from the controls. It finishes by
        /// resetting the form for the next entry.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e) {
            if (this.ValidateSave()) {
                int num2 = 0;
                DataSet dst = new DataSet();
                DataSet dtb = new DataSet();
                DataSet dtc = new DataSet();
                // An Annual period is accepted only with return type index 3 or 4. Any other type
                // stops the save before the database is touched.
                if (this.CmbPeriodReturn.Text == "Annual") {
                    if ((this.CmbReturnType.SelectedIndex.ToString() != "3") && (this.CmbReturnType.SelectedIndex.ToString() != "4")) {
                        MessageBox.Show("Please Select Revised u/s 20(4)(c) or Revised u/s 20(4)(b) with Annual Period");
                        return;
                    }
                }
                // Loads the rows for this dealer, year and period code. The year is the first four
                // characters of the year text, so "2012-2013" becomes 2012. The period code is the
                // ListItem ID placed in the combo by FillReturnPeriod.
                dst.Merge(this.obcon.setDataSet("SELECT * from tblReturnTaxPeriod Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear= " + Convert.ToDouble(this.cmbFYear.Text.Substring(0, 4)) + "  and nPeriod =" + Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID) + " ", "tblReturnTaxPeriod"));
                // Duplicate checks run only for a new record; saving over an existing vRecID skips
                // them.
                if (this.vRecID == 0) {
                    if (dst.Tables["tblReturnTaxPeriod"].Rows.Count > 0) {
                        int num = 0;
                        // Each stored row is compared with the chosen type. Index 0, 1, 3 or 4 is
                        // refused when a row of the same code already exists; Fresh (2) is never
                        // refused. Example: a stored row with nReturnType 3 plus a chosen index 3
                        // stops the save.
                        while (num <= (dst.Tables["tblReturnTaxPeriod"].Rows.Count - 1)) {
                            if ((this.CmbReturnType.SelectedIndex.ToString() == "0") && (dst.Tables["tblReturnTaxPeriod"].Rows[num]["nReturnType"].ToString() == "0")) {
                                MessageBox.Show("Original Return Already Filed !!!!!  \n \n \n   Please Select Revised or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if ((this.CmbReturnType.SelectedIndex.ToString() == "1") && (dst.Tables["tblReturnTaxPeriod"].Rows[num]["nReturnType"].ToString() == "1")) {
                                MessageBox.Show("Revised u/s 20(4)(a) Return Already Filed !!!!!  \n \n \n   Please Select Revised u/s 20(4)(b) or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if ((this.CmbReturnType.SelectedIndex.ToString() == "3") && (dst.Tables["tblReturnTaxPeriod"].Rows[num]["nReturnType"].ToString() == "3")) {
                                MessageBox.Show("Revised u/s 20(4)(b) Return Already Filed !!!!!  \n \n \n   Please Select Revised u/s 20(4)(c) or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if ((this.CmbReturnType.SelectedIndex.ToString() == "4") && (dst.Tables["tblReturnTaxPeriod"].Rows[num]["nReturnType"].ToString() == "4")) {
                                MessageBox.Show("Revised u/s 20(4)(c) Return Already Filed !!!!!  \n \n \n   Please Select  Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            num++;
                        }
                    } else if ((this.CmbReturnType.SelectedItem.ToString() != "Original") && (Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID) <= 18)) {
                        MessageBox.Show("Original Return Not Filed In This Period !!!!! \n \n \n   Please Select Original Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                dst.Clear();
                dtc.Clear();
                dst.Merge(this.obcon.setDataSet("SELECT * from tblReturnTaxPeriod ", "tblReturnTaxPeriod"));
                dtb.Tables.Clear();
                // Next return number for this dealer, year and period: the highest nReturnID plus
                // one, or 0 when none exist. Stored numbers 0 and 1 give 2. IIF and ISNULL keep
                // the empty case from returning null.
                dtb.Merge(this.obcon.setDataSet("SELECT iif(isnull(Max(nReturnID)),0,Max(nReturnID)+ 1) as a  from tblReturnTaxPeriod  where nCodeNo=" + clsCommon.vCodeNo + "  And nFinYear=" + Convert.ToDouble(this.cmbFYear.Text.Substring(0, 4)) + " And nPeriod = " + Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID) + "  ", "tblReturnTaxPeriod"));
                // Copies the shared clsCommon.nReturnId into clsCommon.nMaxReturnId; the query
                // result above plays no part in it.
                clsCommon.nMaxReturnId = clsCommon.nReturnId;
                // num2 becomes the return number. An Original is always 0, an edited row keeps its
                // stored nReturnID, and a new non-original row takes the next number from dtb. If
                // the row for vRecID is not found, num2 stays 0.
                if (this.CmbReturnType.SelectedItem.ToString() == "Original") {
                    num2 = 0;
                } else if (this.vRecID > 0) {
                    dtc.Merge(this.obcon.setDataSet("SELECT nReturnID from tblReturnTaxPeriod  where nId = " + this.vRecID + " ", "tblReturnTaxPeriod"));
                    if (dtc.Tables["tblReturnTaxPeriod"].Rows.Count > 0) {
                        num2 = Convert.ToInt32(dtc.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnID"]);
                    }
                } else {
                    num2 = Convert.ToInt32(dtb.Tables["tblReturnTaxPeriod"].Rows[0][0]);
                }
                string str = "";
                DataTable table = new DataTable();
                // If the first radio is checked this gives 0 and the second gives 1; anything else
                // gives 2, including when no radio is checked.
                int num4 = this.vTypeofDealer[0].Checked ? 0 : (this.vTypeofDealer[1].Checked ? 1 : 2);
                if (this.vRecID == 0) {
                    // New nID is the highest nID in the whole table plus one, or 1 for an empty
                    // table. It is kept in vRecID until the save finishes.
                    str = "select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod";
                    table = this.obcon.setDataSet(str, "tblReturnTaxPeriod");
                    this.vRecID = Convert.ToInt32(table.Rows[0][0]);
                    table = new DataTable();
                    table.Columns.Add("vquery", typeof(string));
                    // Every value is written as quoted text, and checkboxes become 1 or 0.
                    // nReturnType stores the combo index itself, so the RETTYPE item order must
                    // match the codes 0–4 that DefaultValue reads back. cWhetherWC gets the CmbOpt
                    // index or -1. nEligiableAudit gets the CmbEFor704 index (0 for Yes, 1 for No)
                    // or 2 when nothing is chosen.
                    str = "insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit,nMandap)values('" + this.vRecID + "','" + clsCommon.vCodeNo + "','" + Convert.ToDouble(this.cmbFYear.Text.Substring(0, 4)) + "','" + ((this.CmbReturnPeriod.SelectedIndex == -1) ? 0 : Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID)) + "','" + num2 + "','" + ((this.CmbReturnType.SelectedIndex == 0) ? 0 : this.CmbReturnType.SelectedIndex) + "','" + num4 + "','" + Convert.ToString(this.ChkComClass.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkWorkCont.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkLeaseAct.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkRetailer.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkResClubCat.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkBaker.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkSchVechile.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkModeExe.Checked ? 1 : 0) + "','" + Convert.ToString(this.ChkModeDef.Checked ? 1 : 0) + "','" + (((this.CmbLastReturn.SelectedIndex.ToString() != "-1") && (this.CmbLastReturn.SelectedItem.ToString() != "No")) ? 1 : 0) + "','" + (((this.CmbFirstReturn.SelectedIndex.ToString() != "-1") && (this.CmbFirstReturn.SelectedItem.ToString() != "No")) ? 1 : 0) + "','" + ((this.CmbOpt.SelectedIndex.ToString() == "-1") ? "-1" : this.CmbOpt.SelectedIndex.ToString()) + "','" + ((this.CmbEFor704.SelectedIndex.ToString() != "-1") ? Convert.ToInt16(this.CmbEFor704.SelectedIndex) : 2) + "','" + Convert.ToString(this.chkMandap.Checked ? 1 : 0) + "')";
                    // The statement goes in the vquery column of a one-row table, the shape
                    // exeSQLQueryFromTable takes.
                    table.Rows.Add(new object[] { str });
                    this.obcon.exeSQLQueryFromTable(table);
                    // Called only after the insert has run, with the return number and the period
                    // code of the new row.
                    this.ImportDataFromPervious(num2, Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID));
                } else {
                    table = new DataTable();
                    table.Columns.Add("vquery", typeof(string));
                    // Rewrites the same fields as the insert except nID, nCodeNo, nFinYear and
                    // nReturnID, matched on vRecID. The return number and the year of an edited
                    // row therefore never change here.
                    str = "update tblReturnTaxPeriod set nReturnType='" + ((this.CmbReturnType.SelectedIndex == 0) ? 0 : this.CmbReturnType.SelectedIndex) + "',nPeriod='" + ((this.CmbReturnPeriod.SelectedIndex == -1) ? 0 : Convert.ToInt32(((ListItem)this.CmbReturnPeriod.SelectedItem).ID)) + "', nTypeDealer='" + num4 + "',nCompDealer='" + Convert.ToString(this.ChkComClass.Checked ? 1 : 0) + "',nWorkContract='" + Convert.ToString(this.ChkWorkCont.Checked ? 1 : 0) + "',nLeasingActivity='" + Convert.ToString(this.ChkLeaseAct.Checked ? 1 : 0) + "',nRetailer='" + Convert.ToString(this.ChkRetailer.Checked ? 1 : 0) + "',nRestaurent='" + Convert.ToString(this.ChkResClubCat.Checked ? 1 : 0) + "',nBaker='" + Convert.ToString(this.ChkBaker.Checked ? 1 : 0) + "',nSecondHand='" + Convert.ToString(this.ChkSchVechile.Checked ? 1 : 0) + "',nExemption='" + Convert.ToString(this.ChkModeExe.Checked ? 1 : 0) + "',nDeferrement='" + Convert.ToString(this.ChkModeDef.Checked ? 1 : 0) + "',nLastRetrun='" + Convert.ToString((((this.CmbLastReturn.SelectedIndex.ToString() != "-1") && (this.CmbLastReturn.SelectedItem.ToString() != "No")) ? 1 : 0)) + "',nFirstReturn='" + Convert.ToString((((this.CmbFirstReturn.SelectedIndex.ToString() != "-1") && (this.CmbFirstReturn.SelectedItem.ToString() != "No")) ? 1 : 0)) + "',cWhetherWC='" + Convert.ToString((this.CmbOpt.SelectedIndex.ToString() == "-1") ? "-1" : this.CmbOpt.SelectedIndex.ToString()) + "',nEligiableAudit='" + ((this.CmbEFor704.SelectedIndex.ToString() != "-1") ? Convert.ToInt16(this.CmbEFor704.SelectedIndex) : 2) + "',nMandap='" + Convert.ToString(this.chkMandap.Checked ? 1 : 0) + "' where nID=" + this.vRecID;
                    table.Rows.Add(new object[] { str });
                    this.obcon.exeSQLQueryFromTable(table);
                }
                // The same message is shown after both an insert and an update.
                MessageBox.Show("Record Insert Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Puts the year combo back to the current financial year; an nFyear of 2012 gives
                // "2012-2013".
                this.cmbFYear.Text = clsCommon.nFyear + "-" + Convert.ToInt32(clsCommon.nFyear + 1L);
                this.Setgrid();
                // Back to zero so the next save inserts unless a row is chosen for editing again.
                this.vRecID = 0;
                this.CmbPeriodReturn.Enabled = true;
                this.CmbReturnPeriod.Enabled = true;
                this.CmbReturnType.Enabled = true;
                this.CmbPeriodReturn.Focus();
            }
        }

        /// <summary>
        /// Prefills the form from the dealer's row with the highest nID in the current financial
        /// year. The year comes from clsCommon.nFyear, not from the year combo.
        /// </summary>
        private void DefaultValue() {
            DataSet dst = new DataSet();
            DataSet dtb = new DataSet();
            // MAX returns one row even when nothing matches, with an empty value, so the
            // empty-string test below is what detects "no rows".
            dst.Merge(this.obcon.setDataSet("Select max(nID) as `nID` from tblReturnTaxPeriod where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "", "tblReturnTaxPeriod1"));
            if ((dst.Tables["tblReturnTaxPeriod1"].Rows.Count > 0) && (dst.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"].ToString() != "")) {
                // Clears groupBox1 and unchecks every flag first. The checks further down only
                // ever set flags to true, so anything stored as 0 stays unchecked.
                clsCommon.clearControls(this.groupBox1);
                this.ChkComClass.Checked = false;
                this.ChkWorkCont.Checked = false;
                this.CmbOpt.Enabled = false;
                this.ChkLeaseAct.Checked = false;
                this.ChkRetailer.Checked = false;
                this.ChkResClubCat.Checked = false;
                this.ChkBaker.Checked = false;
                this.ChkSchVechile.Checked = false;
                this.ChkModeExe.Checked = false;
                this.ChkModeDef.Checked = false;
                this.vRecID = Convert.ToInt32(dst.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"]);
                dtb.Merge(this.obcon.setDataSet("SELECT * from tblReturnTaxPeriod  where nID =" + dst.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"], "tblReturnTaxPeriod"));
                // Selecting on the same nId again just yields that single row as rowArray[0].
                DataRow[] rowArray = dtb.Tables["tblReturnTaxPeriod"].Select("nId=" + this.vRecID);
                this.SelPeriodId = Convert.ToInt32(rowArray[0]["nPeriod"]);
                this.SelRetId = Convert.ToInt32(rowArray[0]["nReturnID"]);
                // Picks the period kind from the code: 4–12 Monthly, 13–16 Quarterly, 17–18 Half
                // Yearly, 19–21 Annual. Codes 1–3 set no kind here.
                if ((Convert.ToInt32(rowArray[0]["nPeriod"]) >= 4) && (Convert.ToInt32(rowArray[0]["nPeriod"]) <= 12)) {
                    this.CmbPeriodReturn.Text = "Monthly";
                }
                if ((Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x11) || (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x12)) {
                    this.CmbPeriodReturn.Text = "Half Yearly";
                }
                if (((Convert.ToInt32(rowArray[0]["nPeriod"]) == 13) || (Convert.ToInt32(rowArray[0]["nPeriod"]) == 14)) || ((Convert.ToInt32(rowArray[0]["nPeriod"]) == 15) || (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x10))) {
                    this.CmbPeriodReturn.Text = "Quarterly";
                }
                if (((Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x13) || (Convert.ToInt32(rowArray[0]["nPeriod"]) == 20)) || (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x15)) {
                    this.CmbPeriodReturn.Text = "Annual";
                }
                // The period list must be rebuilt for the restored kind before the period is
                // chosen by its text below, or that text would not match an item.
                this.FillReturnPeriod(this.CmbPeriodReturn.SelectedIndex.ToString());
                // Each period code is turned back into the item text that FillReturnPeriod loads,
                // e.g. 13 gives "First Quarter" and 20 gives "Annual-Quarterly".
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 4) {
                    this.CmbReturnPeriod.Text = "April";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 5) {
                    this.CmbReturnPeriod.Text = "May";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 6) {
                    this.CmbReturnPeriod.Text = "June";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 7) {
                    this.CmbReturnPeriod.Text = "July";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 8) {
                    this.CmbReturnPeriod.Text = "August";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 9) {
                    this.CmbReturnPeriod.Text = "September";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 10) {
                    this.CmbReturnPeriod.Text = "October";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 11) {
                    this.CmbReturnPeriod.Text = "November";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 12) {
                    this.CmbReturnPeriod.Text = "December";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 1) {
                    this.CmbReturnPeriod.Text = "January";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 2) {
                    this.CmbReturnPeriod.Text = "February";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 3) {
                    this.CmbReturnPeriod.Text = "March";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x11) {
                    this.CmbReturnPeriod.Text = "First Half";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x12) {
                    this.CmbReturnPeriod.Text = "Second Half";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 13) {
                    this.CmbReturnPeriod.Text = "First Quarter";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 14) {
                    this.CmbReturnPeriod.Text = "Second Quarter";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 15) {
                    this.CmbReturnPeriod.Text = "Third Quarter";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x10) {
                    this.CmbReturnPeriod.Text = "Fourth Quarter";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x13) {
                    this.CmbReturnPeriod.Text = "Annual-Monthly";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 20) {
                    this.CmbReturnPeriod.Text = "Annual-Quarterly";
                }
                if (Convert.ToInt32(rowArray[0]["nPeriod"]) == 0x15) {
                    this.CmbReturnPeriod.Text = "Annual-HalfYearly";
                }
                this.CmbReturnPeriod.Text = rowArray[0]["nReturnType"].ToString();
                // Restores the dealer type and enables the flags it allows. Type 0 disables them
                // all. Type 1 enables composition, retailer, restaurant, baker and second-hand.
                // Type 2 enables every flag and CmbOpt.
                if (Convert.ToInt32(rowArray[0]["nTypeDealer"]) == 0) {
                    this.vTypeofDealer1.Checked = true;
                    this.ChkComClass.Enabled = false;
                    this.ChkWorkCont.Enabled = false;
                    this.CmbOpt.Enabled = false;
                    this.ChkLeaseAct.Enabled = false;
                    this.ChkRetailer.Enabled = false;
                    this.ChkResClubCat.Enabled = false;
                    this.ChkBaker.Enabled = false;
                    this.ChkSchVechile.Enabled = false;
                    this.ChkModeExe.Enabled = false;
                    this.ChkModeDef.Enabled = false;
                } else if (Convert.ToInt32(rowArray[0]["nTypeDealer"]) == 1) {
                    this.vTypeofDealer2.Checked = true;
                    this.ChkComClass.Enabled = true;
                    this.ChkWorkCont.Enabled = false;
                    this.CmbOpt.Enabled = false;
                    this.ChkLeaseAct.Enabled = false;
                    this.ChkRetailer.Enabled = true;
                    this.ChkResClubCat.Enabled = true;
                    this.ChkBaker.Enabled = true;
                    this.ChkSchVechile.Enabled = true;
                    this.ChkModeExe.Enabled = false;
                    this.ChkModeDef.Enabled = false;
                } else if (Convert.ToInt32(rowArray[0]["nTypeDealer"]) == 2) {
                    this.vTypeofDealer3.Checked = true;
                    this.ChkComClass.Enabled = true;
                    this.ChkWorkCont.Enabled = true;
                    this.CmbOpt.Enabled = true;
                    this.ChkLeaseAct.Enabled = true;
                    this.ChkRetailer.Enabled = true;
                    this.ChkResClubCat.Enabled = true;
                    this.ChkBaker.Enabled = true;
                    this.ChkSchVechile.Enabled = true;
                    this.ChkModeExe.Enabled = true;
                    this.ChkModeDef.Enabled = true;
                }
                // Each stored flag of 1 re-checks its box; any other value leaves it unchecked
                // from the reset above.
                if (Convert.ToInt32(rowArray[0]["nCompDealer"]) == 1) {
                    this.ChkComClass.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nWorkContract"]) == 1) {
                    this.ChkWorkCont.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nLeasingActivity"]) == 1) {
                    this.ChkLeaseAct.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nRetailer"]) == 1) {
                    this.ChkRetailer.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nRestaurent"]) == 1) {
                    this.ChkResClubCat.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nBaker"]) == 1) {
                    this.ChkBaker.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nSecondHand"]) == 1) {
                    this.ChkSchVechile.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nExemption"]) == 1) {
                    this.ChkModeExe.Checked = true;
                }
                if (Convert.ToInt32(rowArray[0]["nDeferrement"]) == 1) {
                    this.ChkModeDef.Checked = true;
                }
                // Return type codes: 0 Original, 1 Revised u/s 20(4)(a), 2 Fresh, 3 Revised u/s
                // 20(4)(b), and any other value Revised u/s 20(4)(c).
                if (Convert.ToInt32(rowArray[0]["nReturnType"]) == 0) {
                    this.CmbReturnType.Text = "Original";
                } else if (Convert.ToInt32(rowArray[0]["nReturnType"]) == 1) {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(a)";
                } else if (Convert.ToInt32(rowArray[0]["nReturnType"]) == 2) {
                    this.CmbReturnType.Text = "Fresh";
                } else if (Convert.ToInt32(rowArray[0]["nReturnType"]) == 3) {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(b)";
                } else {
                    this.CmbReturnType.Text = "Revised u/s 20(4)(c)";
                }
                // A stored 1 shows Yes; any other value shows No.
                if (Convert.ToInt32(rowArray[0]["nLastRetrun"]) == 1) {
                    this.CmbLastReturn.Text = "Yes";
                } else {
                    this.CmbLastReturn.Text = "No";
                }
                if (Convert.ToInt32(rowArray[0]["nFirstReturn"]) == 1) {
                    this.CmbFirstReturn.Text = "Yes";
                } else {
                    this.CmbFirstReturn.Text = "No";
                }
            } else {
                // With no row for this year the three selection combos are just left enabled.
                this.CmbPeriodReturn.Enabled = true;
                this.CmbReturnPeriod.Enabled = true;
                this.CmbReturnType.Enabled = true;
            }
            // In both branches the period choice is cleared and vRecID is zeroed. The prefill
            // therefore only suggests values, and the next save inserts a new row rather than
            // updating the loaded one.
            this.CmbReturnPeriod.SelectedIndex = -1;
            this.vRecID = 0;
        }

        /// <summary>
        /// Disables the activity flags and CmbOpt, but leaves the exemption and deferment
        /// checkboxes as they are.
        /// </summary>
        private void DisableCheck() {
            this.ChkComClass.Enabled = false;
            this.ChkWorkCont.Enabled = false;
            this.CmbOpt.Enabled = false;
            this.ChkLeaseAct.Enabled = false;
            this.ChkRetailer.Enabled = false;
            this.ChkResClubCat.Enabled = false;
            this.ChkBaker.Enabled = false;
            this.ChkSchVechile.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the period list for a period-kind index given as text. Each ListItem carries
        /// its period code as ID, which CmdSave_Click stores in nPeriod.
        /// </summary>
        private void FillReturnPeriod(string vPeriodRet) {
            this.CmbReturnPeriod.Items.Clear();
            if (vPeriodRet == "0") {
                // Months follow the financial year from April, so codes run 4–12 and then 1–3;
                // index 9, for example, is January with code 1.
                this.CmbReturnPeriod.Items.Insert(0, new ListItem("4", "April"));
                this.CmbReturnPeriod.Items.Insert(1, new ListItem("5", "May"));
                this.CmbReturnPeriod.Items.Insert(2, new ListItem("6", "June"));
                this.CmbReturnPeriod.Items.Insert(3, new ListItem("7", "July"));
                this.CmbReturnPeriod.Items.Insert(4, new ListItem("8", "August"));
                this.CmbReturnPeriod.Items.Insert(5, new ListItem("9", "September"));
                this.CmbReturnPeriod.Items.Insert(6, new ListItem("10", "October"));
                this.CmbReturnPeriod.Items.Insert(7, new ListItem("11", "November"));
                this.CmbReturnPeriod.Items.Insert(8, new ListItem("12", "December"));
                this.CmbReturnPeriod.Items.Insert(9, new ListItem("1", "January"));
                this.CmbReturnPeriod.Items.Insert(10, new ListItem("2", "February"));
                this.CmbReturnPeriod.Items.Insert(11, new ListItem("3", "March"));
            } else if (vPeriodRet == "1") {
                this.CmbReturnPeriod.Items.Insert(0, new ListItem("17", "First Half"));
                this.CmbReturnPeriod.Items.Insert(1, new ListItem("18", "Second Half"));
            } else if (vPeriodRet == "2") {
                this.CmbReturnPeriod.Items.Insert(0, new ListItem("13", "First Quarter"));
                this.CmbReturnPeriod.Items.Insert(1, new ListItem("14", "Second Quarter"));
                this.CmbReturnPeriod.Items.Insert(2, new ListItem("15", "Third Quarter"));
                this.CmbReturnPeriod.Items.Insert(3, new ListItem("16", "Fourth Quarter"));
            } else {
                this.CmbReturnPeriod.Items.Insert(0, new ListItem("19", "Annual-Monthly"));
                this.CmbReturnPeriod.Items.Insert(1, new ListItem("20", "Annual-Quarterly"));
                this.CmbReturnPeriod.Items.Insert(2, new ListItem("21", "Annual-HalfYearly"));
                // selectreturn runs only for the annual kind, after its three items are loaded.
                this.selectreturn();
            }
        }

        /// <summary>
        /// Order matters here. The combos are filled and the dealer-type array is set before
        /// DefaultValue writes to them. DisableCheck runs before DefaultValue so the enabling that
        /// DefaultValue does for the stored dealer type wins.
        /// </summary>
        private void FrmSetting_Load(object sender, EventArgs e) {
            clsCommon.LoadCombo(this.cmbFYear, "2008-2009|2009-2010|2010-2011|2011-2012|2012-2013|2013-2014|2014-2015");
            // Sets the year text from nFyear, e.g. 2012 gives "2012-2013", which matches an item
            // of the fixed list only for years in that range.
            this.cmbFYear.Text = clsCommon.nFyear + "-" + Convert.ToInt32(clsCommon.nFyear + 1L);
            // Yes is index 0 and No is index 1, the values saved to nEligiableAudit; SelectedIndex
            // -1 saves as 2.
            clsCommon.LoadCombo(this.CmbEFor704, "Yes|No");
            this.CmbEFor704.SelectedIndex = -1;
            this.CMDClear.Image = Program.MdiObj.imageList1.Images["Clear"];
            this.CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
            this.CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
            this.vTypeofDealer[0] = this.vTypeofDealer1;
            this.vTypeofDealer[1] = this.vTypeofDealer2;
            this.vTypeofDealer[2] = this.vTypeofDealer3;
            clsCommon.setFormInitilize(this);
            this.Setgrid();
            clsCommon.fillCombo(this.CmbPeriodReturn, "PERIOD");
            clsCommon.fillCombo(this.CmbLastReturn, "YESNOID");
            clsCommon.fillCombo(this.CmbFirstReturn, "YESNOID");
            clsCommon.fillCombo(this.CmbOpt, "YESNOID");
            clsCommon.fillCombo(this.CmbReturnType, "RETTYPE");
            this.CmbPeriodReturn.Text = "Quarterly";
            this.CmbOpt.Text = "Yes";
            this.DisableCheck();
            this.DefaultValue();
            this.TxtAutoOne.Text = Convert.ToString(this.SumlastYearTax());
            // Picks the option from last year's tax and the refund claim. Tax under 100000 or a
            // refund of at most 1000000 gives OptOne. Failing that, tax over 1000000 or a refund
            // over 10000000 gives OptTwo, and anything else gives OptThree. Example: tax 500000
            // with refund 2000000 fails both tests and gives OptThree.
            if ((this.SumlastYearTax() < 100000.0) || (this.RefundClaim() <= 1000000.0)) {
                this.OptOne.Checked = true;
            } else if ((this.SumlastYearTax() > 1000000.0) || (this.RefundClaim() > 10000000.0)) {
                this.OptTwo.Checked = true;
            } else {
                this.OptThree.Checked = true;
            }
            // Both combos are forced to No after DefaultValue, overriding the Yes/No values it
            // restored.
            this.CmbFirstReturn.Text = "No";
            this.CmbLastReturn.Text = "No";
        }

        private void FrmSetting_Resize(object sender, EventArgs e) {
        }
    }
}
