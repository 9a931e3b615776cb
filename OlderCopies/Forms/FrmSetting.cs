/*
 * Edits the per-period return setting for the current company code and financial year, stored in
 * tblReturnTaxPeriod. On load the form fills its combo boxes, picks a default option from tax and
 * refund totals, and pre-fills the controls from the company's highest-numbered record for the
 * year. CmdSave_Click checks the chosen return type against rows already saved for the same
 * period, then inserts or updates one row. The field vRecID selects the path: 0 means insert, a
 * positive value means update that nID. FillReturnPeriod must run after the period kind is chosen,
 * because Save reads the period code from CmbReturnPeriod's selected ListItem.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MultiColumnBox;

namespace ValraNex.Forms
{
    public partial class FrmSetting : Form
    {
        /// <summary>
        /// nID of the tblReturnTaxPeriod row being edited; 0 sends CmdSave_Click down the insert
        /// path, and the insert path sets it to the new nID before building its query.
        /// </summary>
        int vRecID = 0;
        clsCommon ob = new clsCommon();
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// The three dealer-type radio buttons, filled in FrmSetting_Load; position 0, 1 and 2 is
        /// the nTypeDealer code that is saved and loaded, so Save must not run before Load has
        /// filled the array.
        /// </summary>
        RadioButton[] vTypeofDealer = new RadioButton[3];
        ClsVAT obVAT = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        /// <summary>
        /// Period code and nReturnID copied from the record that DefaultValue loads; they are only
        /// set when such a record exists.
        /// </summary>
        int SelPeriodId = 0;
        int SelRetId = 0;

        public FrmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order: the combos are filled before DefaultValue sets their
        /// text, and the dealer array is filled before anything reads it.
        /// </summary>
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // The year combo gets a fixed list of year ranges; Save later takes only the first
            // four characters of its text as nFinYear.
            clsCommon.LoadCombo(cmbFYear, "2008-2009|2009-2010|2010-2011|2011-2012|2012-2013|2013-2014|2014-2015");
            // Shows the current financial year N as "N-(N+1)", which matches the form of the
            // listed items, so Substring(0, 4) in Save gives back N.
            cmbFYear.Text = clsCommon.nFyear + "-" + Convert.ToInt32(clsCommon.nFyear + 1);

            clsCommon.LoadCombo(CmbEFor704, "Yes|No");
            // Index -1 leaves the Yes/No audit choice blank, which Save stores as 2 in
            // nEligiableAudit.
            CmbEFor704.SelectedIndex = -1;

            CMDClear.Image = Program.MdiObj.imageList1.Images["Clear"];
            CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
            CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
            vTypeofDealer[0] = vTypeofDealer1;
            vTypeofDealer[1] = vTypeofDealer2;
            vTypeofDealer[2] = vTypeofDealer3;
            clsCommon.setFormInitilize(this);
            Setgrid();
            // The PERIOD list order matters: FillReturnPeriod treats index 0 as monthly, 1 as
            // half-yearly and 2 as quarterly.
            clsCommon.fillCombo(CmbPeriodReturn, "PERIOD");
            clsCommon.fillCombo(CmbLastReturn, "YESNOID");
            clsCommon.fillCombo(CmbFirstReturn, "YESNOID");
            clsCommon.fillCombo(CmbOpt, "YESNOID");
            // The RETTYPE list order also matters, because Save writes CmbReturnType.SelectedIndex
            // straight into nReturnType and checks for duplicates by index.
            clsCommon.fillCombo(CmbReturnType, "RETTYPE");
            CmbPeriodReturn.Text = "Quarterly";
            CmbOpt.Text = "Yes";
            // DisableCheck runs before DefaultValue, so the category controls start disabled and
            // only a loaded dealer type turns them back on.
            DisableCheck();
            DefaultValue();
            // The box shows the last-year tax sum that also drives the option choice below.
            TxtAutoOne.Text = Convert.ToString(SumlastYearTax());
            // The first test wins whenever the sum is below 100000 or the refund is at most
            // 1000000, so OptTwo can only be reached with the refund above 1000000. For example, a
            // sum of 500000 with a refund of 2000000 fails the first test and the second (neither
            // 1000000 nor 10000000 is exceeded), so OptThree is chosen; a sum of 50000 always
            // gives OptOne.
            if (Convert.ToDouble(SumlastYearTax()) < 100000 || Convert.ToDouble(RefundClaim()) <= 1000000)
            {
                OptOne.Checked = true;
            }
            else if ((Convert.ToDouble(SumlastYearTax()) > 1000000 || Convert.ToDouble(RefundClaim()) > 10000000))
            {
                OptTwo.Checked = true;
            }
            else
            {
                OptThree.Checked = true;
            }
            // These "No" defaults are set after DefaultValue, so they replace whatever
            // first/last-return values it loaded.
            CmbFirstReturn.Text = "No";
            CmbLastReturn.Text = "No";
        }

        /// <summary>
        /// Loads the company's highest nID for the current year and copies that row into the
        /// controls; if there is none, it only enables the three period and type combos.
        /// </summary>
        private void DefaultValue()
        {
            DataSet vTmpSet = new DataSet();
            DataSet dsDefaultValue = new DataSet();
            vTmpSet.Merge(obcon.setDataSet("Select max(nID) as `nID` from tblReturnTaxPeriod where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "", "tblReturnTaxPeriod1"));
            // Max() returns one row even when no rows match, so an empty nID value, not a zero row
            // count, is how an absent record is detected.
            if (vTmpSet.Tables["tblReturnTaxPeriod1"].Rows.Count > 0 && vTmpSet.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"].ToString() != "")
            {
                // The group is cleared and every category box is unchecked first, so only the
                // flags stored as 1 in the loaded row end up checked.
                clsCommon.clearControls(groupBox1);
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
                vRecID = Convert.ToInt32(vTmpSet.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"]);
                dsDefaultValue.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod  where nID =" + vTmpSet.Tables["tblReturnTaxPeriod1"].Rows[0]["nID"] + "", "tblReturnTaxPeriod"));

                // The row is found again through DataTable.Select on the same nID, so row[0]
                // exists as long as the second query returned the record.
                DataRow[] row = dsDefaultValue.Tables["tblReturnTaxPeriod"].Select("nId=" + vRecID + "");
                SelPeriodId = Convert.ToInt32(row[0]["nPeriod"]);
                SelRetId = Convert.ToInt32(row[0]["nReturnID"]);
                // Period codes 4 to 12 are months, 13 to 16 quarters and 17 to 18 halves, matching
                // the codes that FillReturnPeriod puts into the list.
                if ((Convert.ToInt32(row[0]["nPeriod"]) >= 4 & Convert.ToInt32(row[0]["nPeriod"]) <= 12))
                {
                    CmbPeriodReturn.Text = "Monthly";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 17 || Convert.ToInt32(row[0]["nPeriod"]) == 18)
                {
                    CmbPeriodReturn.Text = "Half Yearly";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 13 || Convert.ToInt32(row[0]["nPeriod"]) == 14 || Convert.ToInt32(row[0]["nPeriod"]) == 15 || Convert.ToInt32(row[0]["nPeriod"]) == 16)
                {
                    CmbPeriodReturn.Text = "Quarterly";
                }

                // The list is rebuilt for the period kind just set, so the name assignments below
                // can find their items.
                FillReturnPeriod(CmbPeriodReturn.SelectedIndex.ToString());

                // Each code maps to the display name that FillReturnPeriod uses for the same code;
                // for example, code 14 selects "Second Quarter".
                if (Convert.ToInt32(row[0]["nPeriod"]) == 4)
                {
                    CmbReturnPeriod.Text = "April";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 5)
                {
                    CmbReturnPeriod.Text = "May";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 6)
                {
                    CmbReturnPeriod.Text = "June";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 7)
                {
                    CmbReturnPeriod.Text = "July";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 8)
                {
                    CmbReturnPeriod.Text = "August";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 9)
                {
                    CmbReturnPeriod.Text = "September";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 10)
                {
                    CmbReturnPeriod.Text = "October";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 11)
                {
                    CmbReturnPeriod.Text = "November";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 12)
                {
                    CmbReturnPeriod.Text = "December";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 1)
                {
                    CmbReturnPeriod.Text = "January";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 2)
                {
                    CmbReturnPeriod.Text = "February";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 3)
                {
                    CmbReturnPeriod.Text = "March";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 17)
                {
                    CmbReturnPeriod.Text = "First Half";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 18)
                {
                    CmbReturnPeriod.Text = "Second Half";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 13)
                {
                    CmbReturnPeriod.Text = "First Quarter";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 14)
                {
                    CmbReturnPeriod.Text = "Second Quarter";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 15)
                {
                    CmbReturnPeriod.Text = "Third Quarter";
                }
                if (Convert.ToInt32(row[0]["nPeriod"]) == 16)
                {
                    CmbReturnPeriod.Text = "Fourth Quarter";
                }



                CmbReturnPeriod.Text = row[0]["nReturnType"].ToString();


                // Dealer type 0 disables every category control, type 1 enables the composition,
                // retailer, restaurant, baker and second-hand boxes, and type 2 enables them all,
                // including the option combo and the exemption and deferment boxes.
                if (Convert.ToInt32(row[0]["nTypeDealer"]) == 0)
                {
                    vTypeofDealer1.Checked = true;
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
                }
                else if (Convert.ToInt32(row[0]["nTypeDealer"]) == 1)
                {
                    vTypeofDealer2.Checked = true;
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
                }
                else if (Convert.ToInt32(row[0]["nTypeDealer"]) == 2)
                {
                    vTypeofDealer3.Checked = true;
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
                }

                // Each stored flag equal to 1 checks its box; any other value leaves it unchecked
                // from the clearing above.
                if (Convert.ToInt32(row[0]["nCompDealer"]) == 1)
                {
                    ChkComClass.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nWorkContract"]) == 1)
                {
                    ChkWorkCont.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nLeasingActivity"]) == 1)
                {
                    ChkLeaseAct.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nRetailer"]) == 1)
                {
                    ChkRetailer.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nRestaurent"]) == 1)
                {
                    ChkResClubCat.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nBaker"]) == 1)
                {
                    ChkBaker.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nSecondHand"]) == 1)
                {
                    ChkSchVechile.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nExemption"]) == 1)
                {
                    ChkModeExe.Checked = true;
                }
                if (Convert.ToInt32(row[0]["nDeferrement"]) == 1)
                {
                    ChkModeDef.Checked = true;
                }
                // Return type codes 0 to 3 map to Original, Revised (a), Fresh and Revised (b);
                // any other code, including 4, shows Revised (c).
                if (Convert.ToInt32(row[0]["nReturnType"]) == 0)
                {
                    CmbReturnType.Text = "Original";
                }
                else if (Convert.ToInt32(row[0]["nReturnType"]) == 1)
                {
                    CmbReturnType.Text = "Revised u/s 20(4)(a)";
                }
                else if (Convert.ToInt32(row[0]["nReturnType"]) == 2)
                {
                    CmbReturnType.Text = "Fresh";
                }
                else if (Convert.ToInt32(row[0]["nReturnType"]) == 3)
                {
                    CmbReturnType.Text = "Revised u/s 20(4)(b)";
                }
                else
                {
                    CmbReturnType.Text = "Revised u/s 20(4)(c)";
                }
                // The column name nLastRetrun is written the same way in the insert and update
                // queries.
                if (Convert.ToInt32(row[0]["nLastRetrun"]) == 1)
                {
                    CmbLastReturn.Text = "Yes";
                }
                else
                {
                    CmbLastReturn.Text = "No";
                }
                if (Convert.ToInt32(row[0]["nFirstReturn"]) == 1)
                {
                    CmbFirstReturn.Text = "Yes";
                }
                else
                {
                    CmbFirstReturn.Text = "No";
                }
            }
            else
            {
                // With no saved record for the year, the user picks the period and return type
                // freely.
                CmbPeriodReturn.Enabled = true;
                CmbReturnPeriod.Enabled = true;
                CmbReturnType.Enabled = true;
            }
            // Clearing the period selection and setting vRecID back to 0 means a save after
            // loading takes the insert path, and the loaded record is not updated.
            CmbReturnPeriod.SelectedIndex = -1;
            vRecID = 0;
        }

        /// <summary>
        /// Disables the composition, works-contract, option, leasing, retailer, restaurant, baker
        /// and second-hand controls; ChkModeExe and ChkModeDef keep their current state.
        /// </summary>
        private void DisableCheck()
        {
            ChkComClass.Enabled = false;
            ChkWorkCont.Enabled = false;
            CmbOpt.Enabled = false;
            ChkLeaseAct.Enabled = false;
            ChkRetailer.Enabled = false;
            ChkResClubCat.Enabled = false;
            ChkBaker.Enabled = false;
            ChkSchVechile.Enabled = false;
        }

        private void FrmSetting_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the sub-period list for a period-kind index given as a string: "0" gives twelve
        /// months from April (code 4) to March (code 3), "1" gives two halves (codes 17 and 18),
        /// and "2" gives four quarters (codes 13 to 16). Any other value, including "-1" when
        /// nothing is selected, leaves the list empty.
        /// </summary>
        private void FillReturnPeriod(string vPeriodRet)
        {
            CmbReturnPeriod.Items.Clear();

            if (vPeriodRet == "0")
            {
                CmbReturnPeriod.Items.Insert(0, new ListItem("4", "April"));
                CmbReturnPeriod.Items.Insert(1, new ListItem("5", "May"));
                CmbReturnPeriod.Items.Insert(2, new ListItem("6", "June"));
                CmbReturnPeriod.Items.Insert(3, new ListItem("7", "July"));
                CmbReturnPeriod.Items.Insert(4, new ListItem("8", "August"));
                CmbReturnPeriod.Items.Insert(5, new ListItem("9", "September"));
                CmbReturnPeriod.Items.Insert(6, new ListItem("10", "October"));
                CmbReturnPeriod.Items.Insert(7, new ListItem("11", "November"));
                CmbReturnPeriod.Items.Insert(8, new ListItem("12", "December"));
                CmbReturnPeriod.Items.Insert(9, new ListItem("1", "January"));
                CmbReturnPeriod.Items.Insert(10, new ListItem("2", "February"));
                CmbReturnPeriod.Items.Insert(11, new ListItem("3", "March"));
            }
            else if (vPeriodRet == "1")
            {
                // The numeric code in each ListItem is what Save reads back through ID and
                // converts to an int for nPeriod.
                CmbReturnPeriod.Items.Insert(0, new ListItem("17", "First Half"));
                CmbReturnPeriod.Items.Insert(1, new ListItem("18", "Second Half"));
            }
            else if (vPeriodRet == "2")
            {
                CmbReturnPeriod.Items.Insert(0, new ListItem("13", "First Quarter"));
                CmbReturnPeriod.Items.Insert(1, new ListItem("14", "Second Quarter"));
                CmbReturnPeriod.Items.Insert(2, new ListItem("15", "Third Quarter"));
                CmbReturnPeriod.Items.Insert(3, new ListItem("16", "Fourth Quarter"));
            }

        }

        /// <summary>
        /// Rebuilding on leave also clears any sub-period already chosen, so a changed period kind
        /// cannot keep a period code from the other kind.
        /// </summary>
        private void CmbPeriodReturn_Leave(object sender, EventArgs e)
        {
            FillReturnPeriod(CmbPeriodReturn.SelectedIndex.ToString());
        }

        private void CMDExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only when ValidateSave returns true. It blocks duplicate return types for the
        /// chosen period, works out nReturnID, then inserts or updates a single row and resets the
        /// form for the next entry.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // nReturnID for the saved row: 0 for an Original return, otherwise the existing
            // record's value or the next free number in the period.
            int vReurnIDType = 0;
            if (ValidateSave())
            {
                DataSet dsRetPeriod = new DataSet();
                DataSet dsReturnId = new DataSet();
                DataSet dsFetchID = new DataSet();
                // Reads every existing row for this company, starting year and period code, so a
                // new return can be checked against what has already been filed.
                dsRetPeriod.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear= " + Convert.ToDouble(cmbFYear.Text.ToString().Substring(0, 4)) + "  and nPeriod =" + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + " ", "tblReturnTaxPeriod"));

                // The duplicate checks apply only to new records; an update keeps its row no
                // matter what type was chosen.
                if (vRecID == 0)
                {
                    if (dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        for (int i = 0; i <= dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
                        {
                            // A new return is refused when any saved row in the period has the
                            // same type code 0, 1, 3 or 4; Fresh (index 2) is never blocked here,
                            // so it can be added any number of times.
                            if ((CmbReturnType.SelectedIndex.ToString() == "0") && (dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnType"].ToString() == "0"))
                            {
                                MessageBox.Show("Original Return Already Filed !!!!!  \n \n \n   Please Select Revised or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if ((CmbReturnType.SelectedIndex.ToString() == "1") && (dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnType"].ToString() == "1"))
                            {
                                MessageBox.Show("Revised u/s 20(4)(a) Return Already Filed !!!!!  \n \n \n   Please Select Revised u/s 20(4)(b) or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if ((CmbReturnType.SelectedIndex.ToString() == "3") && (dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnType"].ToString() == "3"))
                            {
                                MessageBox.Show("Revised u/s 20(4)(b) Return Already Filed !!!!!  \n \n \n   Please Select Revised u/s 20(4)(c) or Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if ((CmbReturnType.SelectedIndex.ToString() == "4") && (dsRetPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnType"].ToString() == "4"))
                            {
                                MessageBox.Show("Revised u/s 20(4)(c) Return Already Filed !!!!!  \n \n \n   Please Select  Fresh Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no row yet in the period, only an Original return may be saved
                        // first.
                        if ((CmbReturnType.SelectedItem.ToString() != "Original"))
                        {
                            MessageBox.Show("Original Return Not Filed In This Period !!!!! \n \n \n   Please Select Original Return ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                }
                dsRetPeriod.Clear();
                dsFetchID.Clear();
                dsRetPeriod.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod ", "tblReturnTaxPeriod"));
                dsReturnId.Tables.Clear();
                // The next return number in the period is the highest nReturnID plus 1, or 0 when
                // the period has none; for example, saved nReturnIDs 0 and 1 give 2.
                dsReturnId.Merge(obcon.setDataSet("SELECT iif(isnull(Max(nReturnID)),0,Max(nReturnID)+ 1) as a  from tblReturnTaxPeriod  where nCodeNo=" + clsCommon.vCodeNo + "  And nFinYear=" + Convert.ToDouble(cmbFYear.Text.ToString().Substring(0, 4)) + " And nPeriod = " + Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID) + "  ", "tblReturnTaxPeriod"));
                if (CmbReturnType.SelectedItem.ToString() == "Original")
                {
                    vReurnIDType = 0;
                }
                else
                {
                    // An existing record keeps its own nReturnID, so editing a revision does not
                    // move it to a new number.
                    if (vRecID > 0)
                    {
                        dsFetchID.Merge(obcon.setDataSet("SELECT nReturnID from tblReturnTaxPeriod  where nId = " + vRecID + " ", "tblReturnTaxPeriod"));
                        if (dsFetchID.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {
                            vReurnIDType = Convert.ToInt32(dsFetchID.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnID"]);
                        }
                    }
                    else
                    {
                        vReurnIDType = Convert.ToInt32(dsReturnId.Tables["tblReturnTaxPeriod"].Rows[0][0]);
                    }
                }

                string vQry = "";
                DataTable dtRetPeriod = new DataTable();
                int vTypeDeal = 0;

                // If neither of the first two radio buttons is checked, the dealer type falls
                // through to 2.
                if (vTypeofDealer[0].Checked)
                {
                    vTypeDeal = 0;
                }
                else if (vTypeofDealer[1].Checked)
                {
                    vTypeDeal = 1;
                }
                else
                {
                    vTypeDeal = 2;
                }
                if (vRecID == 0)
                {
                    // The new nID is one more than the table-wide maximum, or 1 when the table is
                    // empty; the same value becomes vRecID for the insert.
                    vQry = "select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod";
                    dtRetPeriod = obcon.setDataSet(vQry, "tblReturnTaxPeriod");
                    vRecID = Convert.ToInt32(dtRetPeriod.Rows[0][0]);

                    // The query is passed as one row in a single-column table, which is the form
                    // exeSQLQueryFromTable takes.
                    dtRetPeriod = new DataTable();
                    dtRetPeriod.Columns.Add("vquery", typeof(string));
                    // Every value is written as a quoted string. With no period selected the
                    // period is 0. First and last return are 0 when blank or "No", otherwise 1.
                    // cWhetherWC is the option index or "-1". nEligiableAudit is the Yes/No index
                    // (0 or 1), or 2 when blank.
                    vQry = "insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)values('" + vRecID + "','" + clsCommon.vCodeNo + "','" + Convert.ToDouble(cmbFYear.Text.ToString().Substring(0, 4)) + "','" + (CmbReturnPeriod.SelectedIndex == -1 ? 0 : Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID)) + "','" + vReurnIDType + "','" + ((CmbReturnType.SelectedIndex == 0) ? 0 : CmbReturnType.SelectedIndex) + "','" + vTypeDeal + "','" + Convert.ToString((ChkComClass.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkWorkCont.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkLeaseAct.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkRetailer.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkResClubCat.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkBaker.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkSchVechile.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkModeExe.Checked == true) ? 1 : 0) + "','" + Convert.ToString((ChkModeDef.Checked == true) ? 1 : 0) + "','" + (((CmbLastReturn.SelectedIndex.ToString() == "-1") || (CmbLastReturn.SelectedItem.ToString() == "No")) ? 0 : 1) + "','" + (((CmbFirstReturn.SelectedIndex.ToString() == "-1") || (CmbFirstReturn.SelectedItem.ToString() == "No")) ? 0 : 1) + "','" + ((CmbOpt.SelectedIndex.ToString() == "-1") ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','" + (((CmbEFor704.SelectedIndex.ToString() != "-1")) ? Convert.ToInt16(CmbEFor704.SelectedIndex) : 2) + "')";
                    dtRetPeriod.Rows.Add(new object[] { vQry });
                    obcon.exeSQLQueryFromTable(dtRetPeriod);
                    // Runs after the insert and receives the return number and period code just
                    // saved.
                    ImportDataFromPervious(vReurnIDType, Convert.ToInt32(((ListItem)CmbReturnPeriod.SelectedItem).ID));
                }
                else
                {
                    // The update leaves nID, nCodeNo, nFinYear, nPeriod and nReturnID as they are
                    // and rewrites only the type, dealer and flag columns, encoded the same way as
                    // in the insert.
                    dtRetPeriod = new DataTable();
                    dtRetPeriod.Columns.Add("vquery", typeof(string));
                    vQry = "update tblReturnTaxPeriod set nReturnType='" + ((CmbReturnType.SelectedIndex == 0) ? 0 : CmbReturnType.SelectedIndex) + "',nTypeDealer='" + vTypeDeal + "',nCompDealer='" + Convert.ToString((ChkComClass.Checked == true) ? 1 : 0) + "',nWorkContract='" + Convert.ToString((ChkWorkCont.Checked == true) ? 1 : 0) + "',nLeasingActivity='" + Convert.ToString((ChkLeaseAct.Checked == true) ? 1 : 0) + "',nRetailer='" + Convert.ToString((ChkRetailer.Checked == true) ? 1 : 0) + "',nRestaurent='" + Convert.ToString((ChkResClubCat.Checked == true) ? 1 : 0) + "',nBaker='" + Convert.ToString((ChkBaker.Checked == true) ? 1 : 0) + "',nSecondHand='" + Convert.ToString((ChkSchVechile.Checked == true) ? 1 : 0) + "',nExemption='" + Convert.ToString((ChkModeExe.Checked == true) ? 1 : 0) + "',nDeferrement='" + Convert.ToString((ChkModeDef.Checked == true) ? 1 : 0) + "',nLastRetrun='" + Convert.ToString(((CmbLastReturn.SelectedIndex.ToString() == "-1") || (CmbLastReturn.SelectedItem.ToString() == "No")) ? 0 : 1) + "',nFirstReturn='" + Convert.ToString(((CmbFirstReturn.SelectedIndex.ToString() == "-1") || (CmbFirstReturn.SelectedItem.ToString() == "No")) ? 0 : 1) + "',cWhetherWC='" + Convert.ToString((CmbOpt.SelectedIndex.ToString() == "-1") ? "-1" : CmbOpt.SelectedIndex.ToString()) + "',nEligiableAudit='" + (((CmbEFor704.SelectedIndex.ToString() != "-1")) ? Convert.ToInt16(CmbEFor704.SelectedIndex) : 2) + "' where nID=" + vRecID + "";
                    dtRetPeriod.Rows.Add(new object[] { vQry });
                    obcon.exeSQLQueryFromTable(dtRetPeriod);
                }
                // After either path the year text is reset to the current year, the grid is
                // refreshed, and vRecID returns to 0, so the next save is treated as a new record.
                MessageBox.Show("Record Insert Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbFYear.Text = clsCommon.nFyear + "-" + Convert.ToInt32(clsCommon.nFyear + 1);
                Setgrid();
                vRecID = 0;
                CmbPeriodReturn.Enabled = true;
                CmbReturnPeriod.Enabled = true;
                CmbReturnType.Enabled = true;
                CmbPeriodReturn.Focus();
            }
        }

        /// <summary>
        /// Clears only the five return combos; the checkboxes, dealer type and year are left
        /// unchanged.
        /// </summary>
        private void ClearCont()
        {
            CmbPeriodReturn.SelectedIndex = -1;
            CmbReturnPeriod.SelectedIndex = -1;
            CmbReturnType.SelectedIndex = -1;
            CmbLastReturn.SelectedIndex = -1;
            CmbFirstReturn.SelectedIndex = -1;
        }

    }
}
