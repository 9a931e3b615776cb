/*
 * Lets the user pick a financial year, a tax period and a return for the dealer code in
 * clsCommon.vCodeNo, then publishes that choice to shared static state on clsCommon, the main
 * window's status strip and saved settings. Choices cascade. Leaving the year combo sets
 * clsCommon.nFyear and refills the periods from tblReturnTaxPeriod joined to tblPeriodMaster.
 * Choosing or leaving a period refills its return types, and picking a return looks up its dealer
 * type. OK validates the choice, resolves the return row, stores period, return and year, switches
 * transaction menus by dealer type and closes. On load, a year, period and return already held in
 * clsCommon are reselected.
 */
namespace ValraNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSelectPeriod : Form
    {
        private ComboBox CmbFYear;
        private ComboBox CmbPeriod;
        private Button CmdCancel;
        private Button CmdOK;
        private IContainer components = null;
        private clsCommon ob = new clsCommon();
        /// <summary>
        /// Runs every query here: setDataSet takes the SQL text and a table name, and its result is
        /// merged into a local DataSet so the rows are read back through Tables[that name].
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        private HelpProvider helpProvider1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Disabled and read-only. Text shows the dealer type and Tag holds its code as a string
        /// ("0", "1" or "2"), which CmdOK_Click converts into clsCommon.vDealerType.
        /// </summary>
        private KDKText TxtDealerType;
        /// <summary>
        /// Items are inserted at the position equal to each row's nReturnID, so SelectedIndex
        /// doubles as the return id when CmdOK_Click queries the table.
        /// </summary>
        private ComboBox CmbReturnType;

        public FrmSelectPeriod()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Turns Enter into Tab so focus moves on, which raises Leave and refills the periods for
        /// the chosen year.
        /// </summary>
        private void CmbFYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbFYear_Leave(object sender, EventArgs e)
        {
            // The first four characters of "2008-2009" give 2008. The global year changes as soon
            // as the field loses focus, before OK is pressed. With no year selected it stays.
            clsCommon.nFyear = Convert.ToInt32((this.CmbFYear.SelectedItem ?? clsCommon.nFyear).ToString().Substring(0, 4));
            this.FillPeriod();
        }

        private void CmbFYear_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter moves focus on, which runs CmbPeriod_Leave and so FillReturn.
        /// </summary>
        private void CmbPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Also wired to the combo's SelectedIndexChanged, so the return list is rebuilt both when
        /// the period changes and when focus leaves it.
        /// </summary>
        private void CmbPeriod_Leave(object sender, EventArgs e)
        {
            this.FillReturn();
        }

        /// <summary>
        /// Enter moves to the next tab stop; the dealer-type box is disabled and cannot take focus,
        /// so focus lands on OK.
        /// </summary>
        private void CmbReturnType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Maps the chosen label back to its nReturnType code and shows the dealer type stored for
        /// that return in the selected period.
        /// </summary>
        private void CmbReturnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSet dsReturn = new DataSet();
            int nReturnType = 0;
            // Only Text is cleared; Tag keeps its earlier value when no row matches below, and
            // CmdOK_Click reads that Tag.
            this.TxtDealerType.Text = "";
            if (this.CmbReturnType.Text != "")
            {
                // The first letter decides the code: "Original" gives 0 and "Fresh(…)" gives 2;
                // revised returns need the suffix below.
                if (this.CmbReturnType.Text.Substring(0, 1) == "O")
                {
                    nReturnType = 0;
                }
                else if (this.CmbReturnType.Text.Substring(0, 1) == "R")
                {
                    // In "Revised u/s 20(4)(a)" characters 17 to 19 are "(a)", giving 1; "(b)"
                    // gives 3 and "(c)" gives 4. An "R" label of 7 or fewer characters keeps code
                    // 0.
                    if (this.CmbReturnType.Text.Length > 7)
                    {
                        if (this.CmbReturnType.Text.Substring(17, 3) == "(a)")
                        {
                            nReturnType = 1;
                        }
                        else if (this.CmbReturnType.Text.Substring(17, 3) == "(b)")
                        {
                            nReturnType = 3;
                        }
                        else if (this.CmbReturnType.Text.Substring(17, 3) == "(c)")
                        {
                            nReturnType = 4;
                        }
                    }
                }
                else if (this.CmbReturnType.Text.Substring(0, 1) == "F")
                {
                    nReturnType = 2;
                }
                // Reads nTypeDealer for this code, year, period id and return type. Only the first
                // row is used.
                dsReturn.Merge(this.obcon.setDataSet("SELECT nTypeDealer from tblReturnTaxPeriod as a , TblPeriodMaster as b where a.nPeriod=b.nid and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) + " and nReturnType=" + nReturnType + "", "tblReturnTaxPeriod"));
                if (dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // Codes 0, 1 and 2 set both the label and the Tag. Any other value leaves the
                    // box empty.
                    if (dsReturn.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "0")
                    {
                        this.TxtDealerType.Text = "Vat Dealer";
                        this.TxtDealerType.Tag = "0";
                    }
                    else if (dsReturn.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "1")
                    {
                        this.TxtDealerType.Text = "Composition Dealer For Entire Business";
                        this.TxtDealerType.Tag = "1";
                    }
                    else if (dsReturn.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "2")
                    {
                        this.TxtDealerType.Text = "Composition For A Part  / Work Contract / Leasing Activity";
                        this.TxtDealerType.Tag = "2";
                    }
                }
            }
        }

        /// <summary>
        /// Writes no period, return or dealer type to clsCommon; only the year is put back.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Leave may have already overwritten nFyear. The year shown in the main window's
            // status field is restored.
            clsCommon.nFyear = Convert.ToInt32(Program.MdiObj.tsFYear.ToString().Substring(0, 4));
            base.Close();
        }

        /// <summary>
        /// Checks the choice, then stores it across clsCommon, the status strip, saved settings and
        /// the menus. The form closes only when every check passes.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Runs with nFyear as it stands, which CmbFYear_Leave may already have changed; the
            // combo's year is written to nFyear only further down.
            ValraNex.Program.CheckLock(clsCommon.nFyear);
            DataSet dsReturn = new DataSet();
            if (this.CmbReturnType.SelectedIndex > -1)
            {
                // Set before the checks below, so it changes even when OK is refused.
                ClsNonAudit.cDealerType = this.CmbReturnType.SelectedItem.ToString();
            }
            // Checks run in the order year, period, return type. The first empty one shows its
            // message and the form stays open.
            if (this.CmbFYear.Text == "")
            {
                MessageBox.Show("Please Select Financial Year", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.CmbPeriod.Text == "")
            {
                MessageBox.Show("Please Select Period ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.CmbReturnType.Text == "")
            {
                MessageBox.Show("Please Select Return Type", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Period ids above 0x12 accept only the revised returns under (b) or (c); any
                // other return is refused and the form stays open.
                if (Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) > 0x12)
                {
                    if ((this.CmbReturnType.Text != "Revised u/s 20(4)(b)") && (this.CmbReturnType.Text != "Revised u/s 20(4)(c)"))
                    {
                        MessageBox.Show("Please Select Revised u/s 20(4)(b) or (c)", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                clsCommon.nPeriodID = Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID);
                dsReturn.Clear();
                // Matches nReturnid against the combo position, which works because FillReturn and
                // DefaultReturn insert each item at its nReturnID. Here code 2 is labelled plain
                // "Fresh", without the id the combo shows.
                dsReturn.Merge(this.obcon.setDataSet("SELECT nReturnID, IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + this.CmbReturnType.SelectedIndex + "", "tblReturnTaxPeriod"));
                // With no matching row, nReturnId keeps whatever value it held before.
                if (dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    clsCommon.nReturnId = Convert.ToInt32(dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnID"]);
                }
                DataSet ds = new DataSet();
                // Same filter as the query above; any row sets IsData to true.
                ds.Merge(this.obcon.setDataSet("SELECT nReturnID as RecCount from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + this.CmbReturnType.SelectedIndex + "", "tblReturnTaxPeriodCount"));
                if (ds.Tables["tblReturnTaxPeriodCount"].Rows.Count > 0)
                {
                    clsCommon.IsData = true;
                }
                else
                {
                    clsCommon.IsData = false;
                }
                DataTable dtFreeze = new DataTable();
                // Tag holds a string code such as "1", which converts to 1; a Tag that was never
                // set converts to 0.
                clsCommon.vDealerType = Convert.ToInt32(this.TxtDealerType.Tag);
                // The combo, not the possibly changed nFyear, decides the stored year; "2010-2011"
                // gives 2010.
                clsCommon.nFyear = Convert.ToInt32(this.CmbFYear.Text.Substring(0, 4));
                // Rebuilds the label from the stored year, so 2010 shows "2010-2011".
                Program.MdiObj.tsFYear.Text = clsCommon.nFyear.ToString() + "-" + Convert.ToInt32((clsCommon.nFyear + 1));
                Program.MdiObj.tsPeriod.Text = clsCommon.funcPeriod();
                // Shows the dealer type with the return label, for example "Vat Dealer
                // [Original]". It is left unchanged when no row matched.
                if (dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    Program.MdiObj.tsDealerType.Text = this.TxtDealerType.Text + " [" + dsReturn.Tables["tblReturnTaxPeriod"].Rows[0]["Return"].ToString() + "]";
                }
                // SaveSetting keeps each value as a string per user under an application name, a
                // section and a key.
                Microsoft.VisualBasic.Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Setting", "Period", Convert.ToString(clsCommon.nPeriodID));
                Microsoft.VisualBasic.Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Setting", "ReturnId", Convert.ToString(clsCommon.nReturnId));
                Microsoft.VisualBasic.Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Setting", "FinancialYear", Convert.ToString(clsCommon.nFyear));
                // Code 1, the entire-business composition dealer in the mapping above, turns off
                // four transaction menus; every other code turns them back on.
                if (clsCommon.vDealerType == 1)
                {
                    Program.MdiObj.MnuTranSalesinState.Enabled = false;
                    Program.MdiObj.MnuTranTaxCST.Enabled = false;
                    Program.MdiObj.MnuTranChallanCST.Enabled = false;
                    Program.MdiObj.MnuTranPurchaseInput.Enabled = false;
                }
                else
                {
                    Program.MdiObj.MnuTranSalesinState.Enabled = true;
                    Program.MdiObj.MnuTranTaxCST.Enabled = true;
                    Program.MdiObj.MnuTranChallanCST.Enabled = true;
                    Program.MdiObj.MnuTranPurchaseInput.Enabled = true;
                }
                clsCommon.EnableMasterTransaction(this.obcon);
                base.Close();
            }
        }

        /// <summary>
        /// Takes the year, period and return held in clsCommon as this screen shows them on Load
        /// and OK takes them, without showing it: the main window's start takes the kept choice.
        /// </summary>
        public void TakeKept()
        {
            // Load fills the lists and reselects from clsCommon, and OK then runs its usual
            // checks, so a missing year, period or return still shows its message box.
            this.FrmSelectPeriod_Load(this, EventArgs.Empty);
            this.CmdOK_Click(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the return list for the selected period and reselects the return whose id is
        /// clsCommon.nReturnId, then shows its dealer type.
        /// </summary>
        private void DefaultReturn()
        {
            // The catch below is empty, so any exception ends this method quietly and the form
            // still opens.
            try
            {
                int nReturnID = 0;
                DataSet ds = new DataSet();
                DataSet dsDealerType = new DataSet();
                int i = 0;
                // Acts only when a period is already held (nPeriodID nonzero) and the period combo
                // shows one.
                if (clsCommon.nPeriodID != 0)
                {
                    if (this.CmbPeriod.Text == "")
                    {
                        return;
                    }
                    this.CmbReturnType.Items.Clear();
                    ds.Clear();
                    ds.Merge(this.obcon.setDataSet("SELECT  IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh' & '(' &  nReturnID & ')' ,IIF(nReturnType=3,'Revised u/s 20(4)(b)'   ,'Revised u/s 20(4)(c)'  )))) as `Type of Return`, nReturnID   from tblReturnTaxPeriod as a  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) + " order by nReturnid ", "tblReturnTaxPeriod"));
                    for (i = 0; i <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); i++)
                    {
                        // Insert needs a position no greater than the current count. The rows come
                        // ordered by nReturnid, so this relies on their ids running 0, 1, 2 and so
                        // on.
                        this.CmbReturnType.Items.Insert(Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnID"]), ds.Tables["tblReturnTaxPeriod"].Rows[i]["Type of Return"]);
                    }
                    ds.Clear();
                    // Filters on the held nPeriodID rather than the combo, which FillPeriod
                    // selected from that same period.
                    ds.Merge(this.obcon.setDataSet("SELECT   IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)',IIF(nReturnType=2,'Fresh' & '(' &  nReturnID & ')' ,IIF(nReturnType=3,'Revised u/s 20(4)(b)'   ,'Revised u/s 20(4)(c)'  )))) as `Type of Return`, nReturnID   from tblReturnTaxPeriod as a  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " And nReturnId = " + clsCommon.nReturnId + " order by nReturnId ", "tblReturnTaxPeriod"));
                    if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        // Selects by label, because the items are those same label strings, such
                        // as "Fresh(2)". The change also raises
                        // CmbReturnType_SelectedIndexChanged.
                        this.CmbReturnType.SelectedItem = Convert.ToString(ds.Tables["tblReturnTaxPeriod"].Rows[0]["Type of Return"]);
                    }
                    // When no row matched, SelectedItem is null and this line throws. The empty
                    // catch then leaves the list filled with nothing selected.
                    ClsNonAudit.cDealerType = this.CmbReturnType.SelectedItem.ToString();
                    this.TxtDealerType.Text = "";
                    // Repeats the label-to-code mapping and dealer lookup of
                    // CmbReturnType_SelectedIndexChanged.
                    if (this.CmbReturnType.Text != "")
                    {
                        if (this.CmbReturnType.Text.Substring(0, 1) == "O")
                        {
                            nReturnID = 0;
                        }
                        else if (this.CmbReturnType.Text.Substring(0, 1) == "R")
                        {
                            // The suffix gives the revised type, as CmbReturnType_SelectedIndexChanged reads it.
                            nReturnID = this.CmbReturnType.Text.Substring(17, 3) == "(a)" ? 1 : (this.CmbReturnType.Text.Substring(17, 3) == "(b)" ? 3 : 4);
                        }
                        else if (this.CmbReturnType.Text.Substring(0, 1) == "F")
                        {
                            nReturnID = 2;
                        }
                        dsDealerType.Clear();
                        dsDealerType.Merge(this.obcon.setDataSet("SELECT nTypeDealer from tblReturnTaxPeriod as a , TblPeriodMaster as b where a.nPeriod=b.nid and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) + " and nReturnType=" + nReturnID + "", "tblReturnTaxPeriod"));
                        if (dsDealerType.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {
                            if (dsDealerType.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "0")
                            {
                                this.TxtDealerType.Text = "Vat Dealer";
                                this.TxtDealerType.Tag = "0";
                            }
                            else if (dsDealerType.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "1")
                            {
                                this.TxtDealerType.Text = "Composition Dealer For Entire Business";
                                this.TxtDealerType.Tag = "1";
                            }
                            else if (dsDealerType.Tables["tblReturnTaxPeriod"].Rows[0][0].ToString() == "2")
                            {
                                this.TxtDealerType.Text = "Composition For A Part  / Work Contract / Leasing Activity";
                                this.TxtDealerType.Tag = "2";
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void DefaultSelection()
        {
        }

        /// <summary>
        /// Reloads the periods for the current code and nFyear, clearing the return list and dealer
        /// type first so nothing from the previous year stays shown.
        /// </summary>
        private void FillPeriod()
        {
            DataSet ds = new DataSet();
            int i = 0;
            this.CmbPeriod.Items.Clear();
            this.CmbReturnType.Items.Clear();
            this.TxtDealerType.Text = "";
            // Lists only periods that have at least one return for this code and year; each row
            // gives nid and cPeriod.
            ds.Merge(this.obcon.setDataSet("SELECT Distinct b.nid,cPeriod from tblReturnTaxPeriod as a , tblPeriodMaster as b where a.nPeriod=b.nid and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (i = 0; i <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); i++)
            {
                this.CmbPeriod.Items.Insert(i, new ListItem(ds.Tables["tblReturnTaxPeriod"].Rows[i][0].ToString(), ds.Tables["tblReturnTaxPeriod"].Rows[i][1].ToString()));
            }
            if (clsCommon.nPeriodID != 0)
            {
                // Setting Text on a drop-down list selects the item with that text if one exists,
                // which raises SelectedIndexChanged and so FillReturn.
                this.CmbPeriod.Text = clsCommon.funcPeriod();
            }
            this.DefaultReturn();
        }

        /// <summary>
        /// Rebuilds the return list for the selected period; with no period shown the list is left
        /// as it is.
        /// </summary>
        private void FillReturn()
        {
            DataSet ds = new DataSet();
            int i = 0;
            if (this.CmbPeriod.Text != "")
            {
                this.CmbReturnType.Items.Clear();
                ds.Clear();
                // For period ids above 0x12 the list is not limited to one period: it holds the
                // distinct label and id pairs from every period of the year.
                if (Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) > 0x12)
                {
                    ds.Merge(this.obcon.setDataSet("SELECT  Distinct IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh' & '(' &  nReturnID & ')' ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)')))) as `Type of Return`, nReturnID   from tblReturnTaxPeriod as a  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nReturnid ", "tblReturnTaxPeriod"));
                }
                else
                {
                    ds.Merge(this.obcon.setDataSet("SELECT   IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh' & '(' &  nReturnID & ')' ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)')))) as `Type of Return`, nReturnID   from tblReturnTaxPeriod as a  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + Convert.ToInt32(((ListItem) this.CmbPeriod.SelectedItem).ID) + " order by nReturnid ", "tblReturnTaxPeriod"));
                }
                for (i = 0; i <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); i++)
                {
                    this.CmbReturnType.Items.Insert(Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[i]["nReturnId"]), ds.Tables["tblReturnTaxPeriod"].Rows[i]["Type of Return"]);
                }
            }
        }

        /// <summary>
        /// Fills the year list, selects the year held in clsCommon.nFyear and then loads the
        /// periods and returns that follow from it.
        /// </summary>
        private void FrmSelectPeriod_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // Any other active MDI child is closed before the choice can change.
            if (Program.MdiObj.ActiveMdiChild != null && Program.MdiObj.ActiveMdiChild != this)
            {
                Program.MdiObj.ActiveMdiChild.Close();
            }
            // The years are fixed here. 0x7d8 is 2008 and selects index 0, "2008-2009", up to
            // 0x7de for index 6.
            this.CmbFYear.Items.Add("2008-2009");
            this.CmbFYear.Items.Add("2009-2010");
            this.CmbFYear.Items.Add("2010-2011");
            this.CmbFYear.Items.Add("2011-2012");
            this.CmbFYear.Items.Add("2012-2013");
            this.CmbFYear.Items.Add("2013-2014");
            this.CmbFYear.Items.Add("2014-2015");
            // A year outside 2008 to 2014 selects nothing, so OK then reports a missing year.
            for (int i = 0; i < this.CmbFYear.Items.Count; i++)
            {
                if (clsCommon.nFyear == 0x7d8)
                {
                    this.CmbFYear.SelectedIndex = 0;
                }
                else if (clsCommon.nFyear == 0x7d9)
                {
                    this.CmbFYear.SelectedIndex = 1;
                }
                else if (clsCommon.nFyear == 0x7da)
                {
                    this.CmbFYear.SelectedIndex = 2;
                }
                else if (clsCommon.nFyear == 0x7db)
                {
                    this.CmbFYear.SelectedIndex = 3;
                }
                else if (clsCommon.nFyear == 0x7dc)
                {
                    this.CmbFYear.SelectedIndex = 4;
                }
                else if (clsCommon.nFyear == 0x7dd)
                {
                    this.CmbFYear.SelectedIndex = 5;
                }
                else if (clsCommon.nFyear == 0x7de)
                {
                    this.CmbFYear.SelectedIndex = 6;
                }
            }
            // Selecting a year from code does not raise Leave, so the periods are filled here
            // directly from clsCommon.nFyear.
            this.FillPeriod();
            this.DefaultSelection();
        }

        /// <summary>
        /// Tab order runs year, period, return type, dealer type, OK. Both the period's
        /// SelectedIndexChanged and its Leave call CmbPeriod_Leave, while the year's
        /// SelectedIndexChanged goes to an empty handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmbFYear = new ComboBox();
            this.CmbPeriod = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.CmdOK = new Button();
            this.label3 = new Label();
            this.CmbReturnType = new ComboBox();
            this.label4 = new Label();
            this.CmdCancel = new Button();
            this.helpProvider1 = new HelpProvider();
            this.TxtDealerType = new KDKText();
            base.SuspendLayout();
            this.CmbFYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbFYear.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbFYear.FormattingEnabled = true;
            this.CmbFYear.Location = new Point(120, 23);
            this.CmbFYear.Name = "CmbFYear";
            this.CmbFYear.Size = new Size(230, 0x15);
            this.CmbFYear.TabIndex = 0;
            this.CmbFYear.SelectedIndexChanged += new EventHandler(this.CmbFYear_SelectedIndexChanged);
            this.CmbFYear.Leave += new EventHandler(this.CmbFYear_Leave);
            this.CmbFYear.KeyDown += new KeyEventHandler(this.CmbFYear_KeyDown);
            this.CmbPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbPeriod.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbPeriod.FormattingEnabled = true;
            this.CmbPeriod.Location = new Point(120, 50);
            this.CmbPeriod.Name = "CmbPeriod";
            this.CmbPeriod.Size = new Size(230, 0x15);
            this.CmbPeriod.TabIndex = 1;
            this.CmbPeriod.SelectedIndexChanged += new EventHandler(this.CmbPeriod_Leave);
            this.CmbPeriod.Leave += new EventHandler(this.CmbPeriod_Leave);
            this.CmbPeriod.KeyDown += new KeyEventHandler(this.CmbPeriod_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x56, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Financial Year";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(12, 0x35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2b, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Period";
            this.CmdOK.Location = new Point(0xc5, 0x89);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(0x4b, 0x17);
            this.CmdOK.TabIndex = 4;
            this.CmdOK.Text = "&OK";
            this.CmdOK.TextAlign = ContentAlignment.BottomCenter;
            this.CmdOK.UseVisualStyleBackColor = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Return Type";
            this.CmbReturnType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbReturnType.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmbReturnType.FormattingEnabled = true;
            this.CmbReturnType.Location = new Point(120, 0x4d);
            this.CmbReturnType.Name = "CmbReturnType";
            this.CmbReturnType.Size = new Size(230, 0x15);
            this.CmbReturnType.TabIndex = 2;
            this.CmbReturnType.SelectedIndexChanged += new EventHandler(this.CmbReturnType_SelectedIndexChanged);
            this.CmbReturnType.KeyDown += new KeyEventHandler(this.CmbReturnType_KeyDown);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Dealer Type";
            this.CmdCancel.Location = new Point(278, 0x89);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(0x4b, 0x17);
            this.CmdCancel.TabIndex = 9;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.TextAlign = ContentAlignment.BottomCenter;
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
            this.TxtDealerType.Enabled = false;
            this.TxtDealerType.LimitMax = 9.9999999999999E+13;
            this.TxtDealerType.LimitMin = -9.9999999999999E+13;
            this.TxtDealerType.Location = new Point(120, 0x6b);
            this.TxtDealerType.MaxLength = 0x4b;
            this.TxtDealerType.Name = "TxtDealerType";
            this.TxtDealerType.ReadOnly = true;
            this.TxtDealerType.Size = new Size(230, 20);
            this.TxtDealerType.TabIndex = 3;
            this.TxtDealerType.TextType = enTextType.typText;
            this.TxtDealerType.TextValue = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x16d, 0xaf);
            base.Controls.Add(this.CmdCancel);
            base.Controls.Add(this.TxtDealerType);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.CmbReturnType);
            base.Controls.Add(this.CmdOK);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.CmbPeriod);
            base.Controls.Add(this.CmbFYear);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Select_Period.htm");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSelectPeriod";
            this.helpProvider1.SetShowHelp(this, true);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Period";
            base.Load += new EventHandler(this.FrmSelectPeriod_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Period entry for CmbPeriod. ToString returns the name, so the combo shows cPeriod, while
        /// ID keeps nid as a string that callers convert with Convert.ToInt32.
        /// </summary>
        public class ListItem
        {
            private string id = string.Empty;
            private string name = string.Empty;

            public ListItem(string sid, string sname)
            {
                this.id = sid;
                this.name = sname;
            }

            public override string ToString()
            {
                return this.name;
            }

            public string ID
            {
                get
                {
                    return this.id;
                }
                set
                {
                    this.id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
        }
    }
}
