/*
 * Exercises the master and set-up screens by driving real forms without a user. Each test seeds a
 * fresh database through the Clients or TestData helpers, which also reset the shared static
 * session in clsCommon. It then opens forms with Open, which answers any boxes raised while
 * loading. It sets controls found by field name and calls private event handlers by reflection
 * through Run, which collects the message texts shown. Assertions check those texts, the rows
 * written, and the state left on the shared main window Program.MdiObj, such as status-bar labels,
 * enabled menus and open MDI children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValraNex.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// Master screens: client and commodity masters, return set-up, client and period choice,
    /// consultant, signatory, users and login, due dates, options and Tally tags, on two clients
    /// of 2012.
    /// </summary>
    public class MastersTests
    {
        /// <summary>
        /// Covers private designer fields and private handlers declared on each form class, as well
        /// as public and static members, so one flag set serves every reflection lookup below.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        /// <summary>
        /// Reads a control from the form's field of that name and casts it. A missing field makes
        /// GetField return null, so the call then throws a NullReferenceException, and a field of
        /// another type throws InvalidCastException.
        /// </summary>
        static T Ctl<T>(object f, string cName) { return (T)f.GetType().GetField(cName, Any).GetValue(f); }

        /// <summary>
        /// Selects a combo item by its exact display text, which raises the combo's own selection
        /// events just as a user choice would.
        /// </summary>
        static void Pick(object f, string cCombo, string cText)
        {
            ComboBox c = Ctl<ComboBox>(f, cCombo);
            // FindStringExact gives -1 when no item matches, and -1 clears the selection, so a
            // misspelt text leaves the combo empty instead of failing here.
            c.SelectedIndex = c.FindStringExact(cText);
        }

        /// <summary>Runs a job, answering message boxes with 'reply' and handing other modal forms to 'dialog'; gives the texts shown.</summary>
        static List<string> Answer(Action job, DialogResult reply = DialogResult.Yes, Action<Form> dialog = null)
        {
            return TestData.Answering(job, reply, dialog);
        }

        /// <summary>
        /// Invokes a named handler with the form as sender and EventArgs.Empty. Handlers that need
        /// DataGridViewCellEventArgs are therefore called directly in the tests, not through Run.
        /// Reflection wraps anything the handler throws in a TargetInvocationException.
        /// </summary>
        static List<string> Run(object f, string cHandler, DialogResult reply = DialogResult.Yes)
        {
            return Answer(() => f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }), reply);
        }

        /// <summary>
        /// Show raises the form's Load event, so it runs inside Answer to get past any box or
        /// dialog shown while loading. The form stays open and is returned for the test to drive.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T f = new T();
            Answer(f.Show);
            return f;
        }

        /// <summary>
        /// Starts a fresh database holding two clients with codes 1 and 2. It then points the
        /// static session at client 1 in year 2012 with no period, return or dealer type chosen.
        /// Tests share these statics and the main window, so each test begins here or with
        /// NewDatabase to avoid state left by an earlier test.
        /// </summary>
        static clsDBConnection Clients()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.Insert(con, "tblClientMaster", "nCodeNo", 1, "cDisplayCodeNo", "C1", "cClientName", "Abc Traders");
            TestData.Insert(con, "tblClientMaster", "nCodeNo", 2, "cDisplayCodeNo", "C2", "cClientName", "Xyz Stores");
            clsCommon.vCodeNo = 1;
            clsCommon.nFyear = 2012;
            clsCommon.nPeriodID = 0;
            clsCommon.nReturnId = 0;
            clsCommon.vDealerType = 0;
            return con;
        }

        /// <summary>
        /// Adds a return-period row for client 1 in 2012. nId fixes the row order that Periods
        /// reports.
        /// </summary>
        static void Return(clsDBConnection con, int nId, int nPeriod, int nReturnId, int nReturnType, int nTypeDealer)
        {
            TestData.Insert(con, "tblReturnTaxPeriod", "nID", nId, "nCodeNo", 1, "nFinYear", 2012, "nPeriod", nPeriod, "nReturnID", nReturnId, "nReturnType", nReturnType, "nTypeDealer", nTypeDealer);
        }

        /// <summary>Return set-up filled in as the user does: a VAT dealer's original return of one quarter.</summary>
        static FrmSetting Setting(string cPeriod = "First Quarter", string cType = "Original")
        {
            // Open runs first so the form's load has filled the combos before Pick looks for the
            // item texts.
            FrmSetting f = Open<FrmSetting>();
            // vTypeofDealer1 is the choice the save accepts without further dealer details; the
            // refusal cases below uncheck it or switch to vTypeofDealer2.
            Ctl<RadioButton>(f, "vTypeofDealer1").Checked = true;
            Pick(f, "CmbPeriodReturn", "Quarterly");
            Pick(f, "CmbReturnPeriod", cPeriod);
            Pick(f, "CmbReturnType", cType);
            Pick(f, "CmbEFor704", "Yes");
            return f;
        }

        /// <summary>The first row of a query, its values joined by '|' (whole numbers without decimals).</summary>
        static string Row(clsDBConnection con, string cSql)
        {
            // Rows[0] throws when the query returns nothing, so callers use it only where a row
            // must exist, or on count queries.
            return string.Join("|", con.setDataSet(cSql, "R").Rows[0].ItemArray.Select(x => Convert.ToString(x)));
        }

        static string Periods(clsDBConnection con)
        {
            // Lists every stored period in nID order, comma-separated. An empty table gives "",
            // which the auto-generate case with no seed row expects.
            return string.Join(",", con.setDataSet("select nPeriod from tblReturnTaxPeriod order by nID", "P").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0])));
        }

        /// <summary>
        /// A new original return for the first quarter is stored as period 13 with return id, type,
        /// dealer type and audit flag all 0. Loading it back from the list and saving again must
        /// update that one row, not add a second, so the count stays 1 while the audit flag
        /// changes.
        /// </summary>
        [Fact]
        public void ReturnIsCreatedShownAndEdited()
        {
            clsDBConnection con = Clients();
            FrmSetting f = Setting();
            Assert.Equal(new[] { "Record Insert Successfully " }, Run(f, "CmdSave_Click"));
            Assert.Equal("13|0|0|0|0", Row(con, "select nPeriod, nReturnID, nReturnType, nTypeDealer, nEligiableAudit from tblReturnTaxPeriod where nCodeNo = 1 and nFinYear = 2012"));
            DataGridView grid = Ctl<DataGridView>(f, "VSPeriodList");
            // Column 3 of the period list shows the period's name, not its number.
            Assert.Equal("First Quarter", grid[3, 0].Value);

            // The handler is given the grid as sender and column 1, row 0 as the cell, as a real
            // double-click would.
            f.GetType().GetMethod("VSPeriodList_CellDoubleClick", Any).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal("First Quarter", Ctl<ComboBox>(f, "CmbReturnPeriod").Text);
            Pick(f, "CmbEFor704", "No");
            Run(f, "CmdSave_Click");
            Assert.Equal("1|1", Row(con, "select count(*), max(nEligiableAudit) from tblReturnTaxPeriod"));
        }

        /// <summary>
        /// An original first-quarter return already exists; each case breaks one rule and expects
        /// exactly one message. Periods must still read "13", so the save must not add a row. The
        /// duplicate case needs no change, because the default set-up is that same first-quarter
        /// original. The revised case asks for the second quarter, which has no original.
        /// </summary>
        [Theory]
        [InlineData("frequency", "Period Return Cannot be blank")]
        [InlineData("dealer", "Please Select Dealer Type")]
        [InlineData("composition", "Please Select Atleast One Class of Composition Dealer")]
        [InlineData("duplicate", "Original Return Already Filed")]
        [InlineData("revised", "Original Return Not Filed In This Period")]
        public void ReturnSetUpRefusesWhatItsRulesForbid(string cCase, string cMessage)
        {
            clsDBConnection con = Clients();
            Return(con, 1, 13, 0, 0, 0);
            FrmSetting f = Setting(cCase == "revised" ? "Second Quarter" : "First Quarter", cCase == "revised" ? "Revised u/s 20(4)(a)" : "Original");
            // SelectedIndex -1 leaves the return frequency empty.
            if (cCase == "frequency") Ctl<ComboBox>(f, "CmbPeriodReturn").SelectedIndex = -1;
            // Unchecking the one dealer radio button leaves no dealer type chosen.
            if (cCase == "dealer") Ctl<RadioButton>(f, "vTypeofDealer1").Checked = false;
            // Choosing the composition dealer without ticking any class of composition triggers
            // that class check.
            if (cCase == "composition") Ctl<RadioButton>(f, "vTypeofDealer2").Checked = true;
            Assert.StartsWith(cMessage, Run(f, "CmdSave_Click").Single());
            Assert.Equal("13", Periods(con));
        }

        /// <summary>
        /// One stored period and an option decide how the year is filled in after it. Seeding 13
        /// with OptThree gives 13 to 16. Seeding 4 with OptTwo gives 4 to 12 and then wraps to 1,
        /// 2, 3. Seeding 17 with OptOne gives 17, 18. With nothing seeded, no rows are made and the
        /// user is told to file a period first.
        /// </summary>
        [Theory]
        [InlineData("OptThree", 13, "13,14,15,16")]
        [InlineData("OptTwo", 4, "4,5,6,7,8,9,10,11,12,1,2,3")]
        [InlineData("OptOne", 17, "17,18")]
        [InlineData("OptThree", 0, "")]
        public void AutoGenerateFillsTheRestOfTheYear(string cOption, int nFirst, string cExpected)
        {
            clsDBConnection con = Clients();
            // A zero nFirst stands for "no seed row", which drives the refusal case.
            if (nFirst > 0) Return(con, 1, nFirst, 0, 0, 0);
            FrmSetting f = Open<FrmSetting>();
            Ctl<RadioButton>(f, cOption).Checked = true;
            List<string> shown = Run(f, "CmdAutoGen_Click");
            Assert.Equal(cExpected, Periods(con));
            if (nFirst == 0) Assert.Equal(new[] { "Please Filed AtLeast One Period !!!!!  " }, shown);
        }

        /// <summary>
        /// Three returns are stored: period 13 original, period 13 with return id 1, and period 14
        /// original. Period 14 is marked as the open period in the session. With the grid listing
        /// them in that order, the open return is refused outright. The oldest return is refused
        /// because deletes must run newest first. The middle one may go, leaving "13,14".
        /// </summary>
        [Fact]
        public void DeleteGoesNewestFirstAndSparesTheOpenReturn()
        {
            clsDBConnection con = Clients();
            Return(con, 1, 13, 0, 0, 0);
            Return(con, 2, 13, 1, 1, 0);
            Return(con, 3, 14, 0, 0, 0);
            clsCommon.nPeriodID = 14;
            FrmSetting f = Open<FrmSetting>();
            DataGridView grid = Ctl<DataGridView>(f, "VSPeriodList");
            Action<int> load = r =>
            {
                // CurrentCell is set as well as the event arguments, because the delete handler
                // may read the current row rather than the loaded one.
                grid.CurrentCell = grid[1, r];
                f.GetType().GetMethod("VSPeriodList_CellDoubleClick", Any).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(1, r) });
            };
            load(2);
            Assert.Contains("Selected Record Cannot Delete", Run(f, "CMDDel_Click"));
            load(0);
            Assert.Contains("Record Delete  On Descending Order ", Run(f, "CMDDel_Click"));
            load(1);
            Run(f, "CMDDel_Click");
            Assert.Equal("13,14", Periods(con));
        }

        /// <summary>
        /// Typing in the name box filters the list down to the second client, so grid row 0 is that
        /// client. Selecting it must switch the session client, fill the status bar, and open the
        /// return set-up as an MDI child.
        /// </summary>
        [Fact]
        public void ClientPickedFromTheFilteredListIsShownAndGoesToReturnSetUp()
        {
            Clients();
            FrmClientSearch f = Open<FrmClientSearch>();
            Ctl<TextBox>(f, "TxtCName").Text = "Xyz";
            DataGridView grid = Ctl<DataGridView>(f, "VSClientList");
            grid.CurrentCell = grid[1, 0];
            Run(f, "CmdSelect_Click");
            Assert.Equal(2, clsCommon.vCodeNo);
            Assert.Equal("C2/Xyz Stores", Program.MdiObj.tsClientName.Text);
            Assert.Equal("Dealer", Program.MdiObj.tsDealerType.Text);
            FrmSetting setting = Program.MdiObj.MdiChildren.OfType<FrmSetting>().Single();
            // The child is closed so that later tests' Single() lookups on MdiChildren find only
            // the one they open.
            setting.Close();
        }

        /// <summary>
        /// A name search for the first client followed by a letter button must still end with
        /// client 2 chosen. The letter list replaces the typed filter, so row 0 becomes that
        /// client.
        /// </summary>
        [Fact]
        public void ClientPickedFromALetterAfterATypedSearch()
        {
            Clients();
            FrmClientSearch f = Open<FrmClientSearch>();
            Ctl<TextBox>(f, "TxtCName").Text = "Abc";
            Answer(((Button)f.Controls.Find("Alpha25", true).Single()).PerformClick);   // X
            DataGridView grid = Ctl<DataGridView>(f, "VSClientList");
            grid.CurrentCell = grid[1, 0];
            Run(f, "CmdSelect_Click");
            Assert.Equal(2, clsCommon.vCodeNo);
            Program.MdiObj.MdiChildren.OfType<FrmSetting>().Single().Close();
        }

        /// <summary>The client master with the given fields typed in (column name, value pairs).</summary>
        static FrmClientMaster ClientMaster(params string[] vFields)
        {
            // Fields are paired as column name then value, and each value goes to the top-level
            // control named "Txt" plus the column. A later pair for the same column overwrites an
            // earlier one, and an odd count runs past the array's end.
            FrmClientMaster f = Open<FrmClientMaster>();
            for (int i = 0; i < vFields.Length; i += 2)
                f.Controls["Txt" + vFields[i]].Text = vFields[i + 1];
            return f;
        }

        static void LoadRow(FrmClientMaster f, int nRow)
        {
            // The form itself is passed as sender, with column 1 of the requested row.
            f.GetType().GetMethod("VSClientList_CellDoubleClick", Any).Invoke(f, new object[] { f, new DataGridViewCellEventArgs(1, nRow) });
        }

        /// <summary>
        /// Uses a bare database, so the first client saved gets code 1. An empty message list means
        /// the save showed no box. The PAN typed in lower case is expected back in upper case, and
        /// the CST flag defaults to 0. Editing the loaded row must keep the count at 1.
        /// </summary>
        [Fact]
        public void ClientIsAddedThenEdited()
        {
            clsDBConnection con = TestData.NewDatabase();
            FrmClientMaster f = ClientMaster("cDisplayCodeNo", "C9", "cClientName", "Kale Steels", "cPANNO", "abcde1234f", "cCity", "Nashik");
            Assert.Empty(Run(f, "CmdSave_Click"));
            Assert.Equal("1|C9|Kale Steels|ABCDE1234F|Nashik|0", Row(con, "select nCodeNo, cDisplayCodeNo, cClientName, cPANNO, cCity, nIsCSTNo from tblClientMaster"));
            LoadRow(f, 0);
            Assert.Equal("Kale Steels", f.Controls["TxtcClientName"].Text);
            f.Controls["TxtcCity"].Text = "Pune";
            Run(f, "CmdSave_Click");
            Assert.Equal("1|Pune", Row(con, "select count(*), max(cCity) from tblClientMaster"));
        }

        /// <summary>
        /// Each case's pair is typed last, so it overwrites the defaults. A blank name replaces
        /// "New Client", and code C1 replaces C3 and clashes with the seeded client. The count of 2
        /// shows nothing was saved.
        /// </summary>
        [Theory]
        [InlineData("cClientName", "", "Please Fill Client Name")]
        [InlineData("cPANNO", "ABC12", "Invalid PAN No.")]
        [InlineData("cDateReg", "31/02/2008", "Please Enter Valid Date of Registration")]
        [InlineData("cDisplayCodeNo", "C1", "Client Code Already Exists")]
        public void ClientMasterRefusesWhatItsRulesForbid(string cField, string cValue, string cMessage)
        {
            clsDBConnection con = Clients();
            FrmClientMaster f = ClientMaster("cDisplayCodeNo", "C3", "cClientName", "New Client", cField, cValue);
            Assert.StartsWith(cMessage, Run(f, "CmdSave_Click").Single());
            Assert.Equal("2", Row(con, "select count(*) from tblClientMaster"));
        }

        /// <summary>
        /// Row 0 is client 1, which has a return, so its delete is refused with a single message.
        /// Row 1, client 2, has none and is removed, leaving only C1.
        /// </summary>
        [Fact]
        public void ClientWithAReturnIsNotDeleted()
        {
            clsDBConnection con = Clients();
            Return(con, 1, 13, 0, 0, 0);
            FrmClientMaster f = ClientMaster();
            LoadRow(f, 0);
            Assert.Equal(new[] { "This Client is used in Return Detail" }, Run(f, "CmdDelete_Click"));
            LoadRow(f, 1);
            Run(f, "CmdDelete_Click");
            Assert.Equal("C1", Row(con, "select cDisplayCodeNo from tblClientMaster"));
        }

        /// <summary>
        /// Saving with no commodity is refused first. A commodity added for both transaction types,
        /// with the top check ticked, must appear in the registration list with its schedule, type
        /// and a flag of 1. Adding it again with another type is refused as a duplicate. The sales
        /// detail screen then offers only that commodity.
        /// </summary>
        [Fact]
        public void CommodityListedForTheClientIsOfferedInItsSalesDetails()
        {
            Clients();
            FrmCommodityMaster f = Open<FrmCommodityMaster>();
            Assert.Equal(new[] { "Please Select Commodity" }, Run(f, "CmdSave_Click"));
            Ctl<ComboBox>(f, "CmbCommodity").SelectedValue = 5;
            Pick(f, "CmbTType", "Both");
            Ctl<TextBox>(f, "TxtSchedule").Text = "A-5";
            Ctl<CheckBox>(f, "ChkTop").Checked = true;
            Assert.Empty(Run(f, "CmdSave_Click"));
            System.Data.DataRow r = new ClsERegistration().RegAll("Commo").Rows[0];
            Assert.Equal("Betel leaves|A-5|Both|1", r["cCommodityName"] + "|" + r["ScheduleEntry"] + "|" + r["TypeofTransaction"] + "|" + r["WhT5"]);
            Ctl<ComboBox>(f, "CmbCommodity").SelectedValue = 5;
            Pick(f, "CmbTType", "Sale");
            Assert.Equal(new[] { "Commodity Already Exists" }, Run(f, "CmdSave_Click"));
            // The static detail type is set before the form is created, so it is in place when the
            // form loads its commodity list.
            FrmSalesPurchDetail.vTypeDetails = "Sale";
            ComboBox offered = Ctl<ComboBox>(Open<FrmSalesPurchDetail>(), "CmbComm");
            Assert.Equal(new[] { "Betel leaves" }, offered.Items.Cast<object>().Select(offered.GetItemText));
        }

        /// <summary>A sale loaded from the list and refused once is still updated, not added again, when saved after the fix.</summary>
        [Fact]
        public void LoadedSaleRefusedOnceIsUpdatedOnTheNextSave()
        {
            // Seeds a listed commodity and one sale row, so that grid row 0 of the detail screen
            // is that sale.
            clsDBConnection con = Clients();
            TestData.Insert(con, "tblListCommdities", "nCodeNo", 1, "nID", 1, "nCommodityID", 5, "cTType", "Sale");
            TestData.Insert(con, "tblRegSalePurchase", "nCodeNo", 1, "nID", 1, "cType", "Sale", "cDate", "01/04/2012", "cAmount", 100, "nCommodityID", 5, "cName", "Ram");
            FrmSalesPurchDetail.vTypeDetails = "Sale";
            FrmSalesPurchDetail f = Open<FrmSalesPurchDetail>();
            // getDataFromGrid takes the row index and fills the editing controls from that row.
            f.GetType().GetMethod("getDataFromGrid", Any).Invoke(f, new object[] { 0 });
            Ctl<Control>(f, "TxtNamePur").Text = "";
            // The refusal must not drop the loaded row's identity: the next save still counts one
            // row, now holding the new name.
            Assert.Equal(new[] { " Name Cannot be blank" }, Run(f, "CmdSave_Click"));
            Ctl<Control>(f, "TxtNamePur").Text = "Shyam";
            Assert.Equal(new[] { "Save Successfully " }, Run(f, "CmdSave_Click"));
            Assert.Equal("1|Shyam", Row(con, "select count(*), max(cName) from tblRegSalePurchase"));
        }

        /// <summary>
        /// Picking the first-quarter original for a stored return must copy its period, return id
        /// and dealer type into the session. It also sets the period and dealer labels and enables
        /// the transaction menu. The in-state sales menu is enabled only for dealer type 0 in these
        /// two cases.
        /// </summary>
        [Theory]
        [InlineData(0, "Vat Dealer [Original]", true)]
        [InlineData(1, "Composition Dealer For Entire Business [Original]", false)]
        public void PeriodSelectedSetsTheReturnStatusBarAndMenus(int nTypeDealer, string cDealer, bool bSalesMenu)
        {
            clsDBConnection con = Clients();
            Return(con, 1, 13, 0, 0, nTypeDealer);
            FrmSelectPeriod f = Open<FrmSelectPeriod>();
            // OK with nothing chosen must be refused before any session value changes.
            Assert.Equal(new[] { "Please Select Period " }, Run(f, "CmdOK_Click"));
            Pick(f, "CmbPeriod", "First Quarter");
            Pick(f, "CmbReturnType", "Original");
            Assert.Empty(Run(f, "CmdOK_Click"));
            Assert.Equal(new[] { 13, 0, nTypeDealer }, new[] { clsCommon.nPeriodID, clsCommon.nReturnId, clsCommon.vDealerType });
            Assert.Equal("First Quarter", Program.MdiObj.tsPeriod.Text);
            Assert.Equal(cDealer, Program.MdiObj.tsDealerType.Text);
            Assert.True(Program.MdiObj.MnuTransaction.Enabled);
            Assert.Equal(bSalesMenu, Program.MdiObj.MnuTranSalesinState.Enabled);
        }

        /// <summary>Select Period changes the kept year only on OK: Cancel after the year box is left gives the year back, and leaving the box with no year chosen keeps it.</summary>
        [Theory]
        [InlineData("2013-2014", 2012)]
        [InlineData(null, 2016)]
        public void YearLeftThenCancelledIsGivenBack(string cYear, int nFyear)
        {
            clsDBConnection con = Clients();
            Return(con, 1, 13, 0, 0, 0);
            TestData.Insert(con, "tblReturnTaxPeriod", "nID", 2, "nCodeNo", 1, "nFinYear", 2013, "nPeriod", 13, "nReturnID", 0);
            clsCommon.nFyear = nFyear;
            clsCommon.nPeriodID = 13;
            // The year label is set to match the session year, in the "year - next year" form the
            // screen shows.
            Program.MdiObj.tsFYear.Text = nFyear + " - " + (nFyear + 1);
            FrmSelectPeriod f = Open<FrmSelectPeriod>();
            if (cYear != null) Pick(f, "CmbFYear", cYear);
            Run(f, "CmbFYear_Leave");
            Assert.Equal(cYear == null ? "" : "Original", Ctl<ComboBox>(f, "CmbReturnType").Text);
            Run(f, "CmdCancel_Click");
            Assert.Equal(nFyear, clsCommon.nFyear);
        }

        /// <summary>The client and return that Select Client and Select Period keep are taken back when the main window starts.</summary>
        [Fact]
        public void KeptClientAndReturnAreTakenBackAtStart()
        {
            // Client 1 is chosen through the search form and its return is added afterwards. The
            // return is picked through Select Period, and then the whole session and the labels
            // are wiped. Running the main window's load handler must bring back the client, year,
            // period, return id and dealer type, along with the labels and menu states a
            // composition dealer gets.
            clsDBConnection con = Clients();
            FrmClientSearch c = Open<FrmClientSearch>();
            DataGridView grid = Ctl<DataGridView>(c, "VSClientList");
            grid.CurrentCell = grid[1, 0];   // Abc Traders, with no return yet
            Run(c, "CmdSelect_Click");
            Return(con, 1, 13, 0, 0, 1);
            FrmSelectPeriod f = Open<FrmSelectPeriod>();
            Pick(f, "CmbPeriod", "First Quarter");
            Pick(f, "CmbReturnType", "Original");
            Run(f, "CmdOK_Click");
            // Chained assignment zeroes all three statics, and the year is moved to another value,
            // so the load has to restore each of them.
            clsCommon.vCodeNo = clsCommon.nPeriodID = clsCommon.vDealerType = 0;
            clsCommon.nFyear = 2008;
            Program.MdiObj.tsClientName.Text = Program.MdiObj.tsDealerType.Text = "";

            Run(Program.MdiObj, "MDIMain_Load");
            Assert.Equal(new[] { 1, 2012, 13, 0, 1 }, new[] { clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nPeriodID, clsCommon.nReturnId, clsCommon.vDealerType });
            Assert.Equal("C1/Abc Traders", Program.MdiObj.tsClientName.Text);
            Assert.Equal("Composition Dealer For Entire Business [Original]", Program.MdiObj.tsDealerType.Text);
            Assert.True(Program.MdiObj.MnuTransaction.Enabled);
            Assert.False(Program.MdiObj.MnuTranSalesinState.Enabled);
        }

        /// <summary>
        /// The first form saves a firm with one member; the second form loads it back; the third
        /// tries a refused save. The cases cover a blank name, no practicing status (index -1), and
        /// the first firm's name again. The firm count must stay at 1. Status index 1 is stored as
        /// the text the join expects.
        /// </summary>
        [Theory]
        [InlineData("", 1, "Consultant Name Cannot be blank")]
        [InlineData("D'Souza And Co", -1, "Please Select Practicing Status")]
        [InlineData("D'Souza And Co", 1, "Consultant Name Exist ! Please Try Another Name ")]
        public void ConsultantIsSavedWithMembersAndReadBack(string cName, int nPractice, string cRefusal)
        {
            clsDBConnection con = Clients();
            FrmConsultantMaster f = Open<FrmConsultantMaster>();
            Ctl<Control>(f, "TxtCAName").Text = "D'Souza And Co";
            Ctl<ComboBox>(f, "CmbPracticingStatus").SelectedIndex = 1;
            Ctl<DataGridView>(f, "GrdDetailOfPP")[2, 0].Value = "Mehul Shah";
            Assert.Equal(new[] { "Save Successfully " }, Run(f, "CmdSave_Click"));
            Assert.Equal("D'Souza And Co|Chartered Accountant|Mehul Shah", Row(con, "select cFirmName, cPStatus, cName from tblConsultant as a, tblConsultantMember as b where b.nCID = a.nID"));

            FrmConsultantMaster g = Open<FrmConsultantMaster>();
            g.GetType().GetMethod("GridConsultInfo_CellDoubleClick_1", Any).Invoke(g, new object[] { g, new DataGridViewCellEventArgs(0, 0) });
            // The name box's text is read from its first child control, where the loaded value is
            // shown.
            Assert.Equal("D'Souza And Co", Ctl<Control>(g, "TxtCAName").Controls[0].Text);
            Assert.Equal("Mehul Shah", Ctl<DataGridView>(g, "GrdDetailOfPP")[2, 0].Value);

            FrmConsultantMaster h = Open<FrmConsultantMaster>();
            Ctl<Control>(h, "TxtCAName").Text = cName;
            Ctl<ComboBox>(h, "CmbPracticingStatus").SelectedIndex = nPractice;
            Assert.Equal(new[] { cRefusal }, Run(h, "CmdSave_Click"));
            Assert.Equal("1", con.ExecuteResult("select count(*) from tblConsultant"));
        }

        /// <summary>
        /// A firm whose member has nID 5 is resaved unchanged. A member of another firm id sits
        /// beside it, holding nID 6. The member must keep id 5 rather than be reinserted under a
        /// new id.
        /// </summary>
        [Fact]
        public void ResavedFirmKeepsItsMemberIdsForForm708()
        {
            clsDBConnection con = Clients();
            TestData.Insert(con, "tblConsultant", "nID", 1, "cFirmName", "Patil And Co", "cStatus", "Proprietorship", "cPStatus", "Chartered Accountant");
            TestData.Insert(con, "tblConsultantMember", "nID", 5, "nCID", 1, "cName", "Mehul Shah", "cStatus", "FCA");
            TestData.Insert(con, "tblConsultantMember", "nID", 6, "nCID", 2, "cName", "Anil Rao", "cStatus", "ACA");
            FrmConsultantMaster f = Open<FrmConsultantMaster>();
            f.GetType().GetMethod("GridConsultInfo_CellDoubleClick_1", Any).Invoke(f, new object[] { f, new DataGridViewCellEventArgs(0, 0) });
            Assert.Equal(new[] { "Save Successfully " }, Run(f, "CmdSave_Click"));
            Assert.Equal("5", con.ExecuteResult("select nID from tblConsultantMember where nCID = 1"));
        }

        /// <summary>
        /// Saving with no name is refused. A short PAN is refused when the box is left, and the box
        /// is emptied. With all fields valid, leaving the PAN box shows nothing and the save stores
        /// the signatory under client 1 with prefix "S/O". A new form then lists it in its owners
        /// grid.
        /// </summary>
        [Fact]
        public void SignatoryIsSavedAndABadPanRefused()
        {
            clsDBConnection con = Clients();
            FrmDtSignatory f = Open<FrmDtSignatory>();
            Assert.Equal(new[] { "Please Fill Key Person Name " }, Run(f, "CmdSave_Click"));
            Ctl<Control>(f, "TxtPan").Text = "abc12";
            Assert.StartsWith("Invalid PAN No.", Run(f, "TxtPan_Leave").Single());
            Assert.Equal("", Ctl<Control>(f, "TxtPan").Text);
            foreach (string[] v in new[] { new[] { "TxtName", "Ramesh D'Souza" }, new[] { "TxtPan", "ABCPP1234K" }, new[] { "Txtphone", "0202550123" }, new[] { "TxtMobile", "9822011111" }, new[] { "TxtEmail", "ramesh@abc.in" } })
                Ctl<Control>(f, v[0]).Text = v[1];
            Pick(f, "CmbStatus", "Proprietor");
            Assert.Empty(Run(f, "TxtPan_Leave"));
            Run(f, "CmbGender_Leave");          // tabbing through the gender keeps the prefix
            Assert.Empty(Run(f, "CmdSave_Click"));
            Assert.Equal("1|Ramesh D'Souza|ABCPP1234K|Proprietor|S/O", Row(con, "select nCodeNo, cName, cPAN, cStatus, cPrefix from tblSignatory"));
            Assert.Equal("Ramesh D'Souza", Ctl<DataGridView>(Open<FrmDtSignatory>(), "GrdOwners")[1, 0].Value);
        }

        /// <summary>
        /// The handler is run once before any field is filled, as the form's first step.
        /// </summary>
        [Fact]
        public void UserIsCreatedAndTheLoginChecksThePassword()
        {
            clsDBConnection con = Clients();
            FrmUserLoginID f = Open<FrmUserLoginID>();
            Run(f, "button1_Click");
            Ctl<Control>(f, "TxtUserName").Text = "admin";
            Ctl<Control>(f, "TxtNewPassword").Text = "secret1";
            Ctl<Control>(f, "TxtConfirmPass").Text = "secret2";
            Ctl<CheckBox>(f, "ChkPrompt").Checked = true;
            // A confirmation that differs from the new password is refused before anything is
            // stored.
            Assert.Equal(new[] { "Password Does Not Match" }, Run(f, "CmdOK_Click"));
            Ctl<Control>(f, "TxtConfirmPass").Text = "secret1";
            Assert.Equal(new[] { "User Create Successfully " }, Run(f, "CmdOK_Click"));
            // The password column must not contain the typed text, so the password is not stored
            // as plain text.
            Assert.Equal("0", con.ExecuteResult("select count(*) from tblUserLoginID where cPassword like '%secret1%'"));
            // The login name is read back from the stored row, and that stored value is what the
            // login form is given.
            string cUser = con.ExecuteResult("select nUserName from tblUserLoginID where nUserCode = 1");
            // Ticking the prompt box is expected to store 1 in the list-fill row of that type.
            Assert.Equal("1", con.ExecuteResult("select nID from tblListFill where cType = 'Chk_SEC'"));
            Ctl<Control>(f, "TxtUserName").Text = "clerk";   // a second user in the same session
            Ctl<Control>(f, "TxtNewPassword").Text = "secret3";
            Ctl<Control>(f, "TxtConfirmPass").Text = "secret3";
            // A second user in the same open form must be added as user code 2, not replace the
            // first.
            Assert.Equal(new[] { "User Create Successfully " }, Run(f, "CmdOK_Click"));
            Assert.Equal("2", con.ExecuteResult("select nUserCode from tblUserLoginID where nUserName = 'clerk'"));

            FrmLoginID login = Open<FrmLoginID>();
            Ctl<TextBox>(login, "TxtUserName").Text = cUser;
            Ctl<TextBox>(login, "TxtPassword").Text = "wrong";
            Assert.Equal(new[] { "Invalid User Name or Password" }, Run(login, "CmdOK_Click"));
            // DialogResult stays None after a refusal, so a modal login would stay open; only the
            // right password sets OK.
            Assert.Equal(DialogResult.None, login.DialogResult);
            Ctl<TextBox>(login, "TxtPassword").Text = "secret1";
            Run(login, "CmdOK_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
        }

        /// <summary>
        /// Opening the form for 2012 must create 18 due-date rows. Editing the first date and
        /// typing text that is not a date into the second, which blanks that cell, then saving
        /// stores the edit. The second row keeps its original date rather than a blank.
        /// </summary>
        [Fact]
        public void DueDatesAreMadeForTheYearAndEditedDatesSaved()
        {
            clsDBConnection con = Clients();
            FrmDueDate f = Open<FrmDueDate>();
            Assert.Equal("18", con.ExecuteResult("select count(*) from tblDueDate where nFinYear = 2012"));
            DataGridView grid = Ctl<DataGridView>(f, "dataGridView1");
            Assert.Equal("21/05/2012", grid[3, 0].Value);
            grid[3, 0].Value = "25/05/2012";
            grid[3, 1].Value = "not a date";
            Assert.Equal("", grid[3, 1].Value);
            Run(f, "CmdSave_Click");
            Assert.Equal("25/05/2012|21/06/2012", Row(con, "select a.cDueDate, b.cDueDate from tblDueDate as a, tblDueDate as b where a.nID = 1 and b.nID = 2 and a.nFinYear = 2012 and b.nFinYear = 2012"));
        }

        /// <summary>
        /// With the half-yearly view, a first-row date saved, then switching to monthly and back,
        /// the grid must show the saved date. The row with nID 17 holds it in the table.
        /// </summary>
        [Fact]
        public void HalfYearDueDateKeepsTheSavedDate()
        {
            clsDBConnection con = Clients();
            FrmDueDate f = Open<FrmDueDate>();
            Ctl<RadioButton>(f, "OptHalfYearly").Checked = true;
            DataGridView grid = Ctl<DataGridView>(f, "dataGridView1");
            grid[3, 0].Value = "15/11/2012";
            Run(f, "CmdSave_Click");
            Ctl<RadioButton>(f, "OptMonthly").Checked = true;
            Ctl<RadioButton>(f, "OptHalfYearly").Checked = true;
            Assert.Equal("15/11/2012", grid[3, 0].Value);
            Assert.Equal("15/11/2012", con.ExecuteResult("select cDueDate from tblDueDate where nID = 17 and nFinYear = 2012"));
        }

        [Fact]
        public void OptionsAreSavedAndShownAgain()
        {
            clsDBConnection con = Clients();
            TestData.Insert(con, "tblConsultant", "nID", 1, "cFirmName", "Patil And Co");
            TestData.Insert(con, "tblConsultant", "nID", 2, "cFirmName", "Shah And Co");
            FrmOption f = Open<FrmOption>();
            Ctl<CheckBox>(f, "ChkConsultantName").Checked = true;
            // The consultant combo's value is given as a double.
            Ctl<ComboBox>(f, "CmbConName").SelectedValue = 2.0;
            Ctl<CheckBox>(f, "ChkDatePlace").Checked = false;
            Ctl<CheckBox>(f, "ChkCSTChallan").Checked = true;
            Run(f, "CmdOk_Click");
            // tblOption stores the chosen consultant's id, with 0 and 1 for the two check boxes.
            // Unticking the consultant box stores 0 as the id, as the last check shows.
            Assert.Equal("2|0|1", Row(con, "select nID, nDTPlace, nCSTChallan from tblOption"));
            FrmOption g = Open<FrmOption>();
            Assert.True(Ctl<CheckBox>(g, "ChkConsultantName").Checked);
            Assert.Equal("Shah And Co", Ctl<ComboBox>(g, "CmbConName").Text);
            Assert.False(Ctl<CheckBox>(g, "ChkDatePlace").Checked);
            Assert.True(Ctl<CheckBox>(g, "ChkCSTChallan").Checked);
            Ctl<CheckBox>(g, "ChkConsultantName").Checked = false;
            Run(g, "CmdOk_Click");
            Assert.Equal("0", Row(con, "select nID from tblOption"));
        }

        /// <summary>
        /// Tag settings are edited in grid column 3, saved, and read back by a new form. A second
        /// form then edits another row, and a third must show both edits, so the later update keeps
        /// the earlier one.
        /// </summary>
        [Fact]
        public void TallyTagChangeIsSavedAndShownAgain()
        {
            Clients();
            FrmTAGSeeting f = Open<FrmTAGSeeting>();
            DataGridView grid = Ctl<DataGridView>(f, "GrdSeeting");
            grid[3, 0].Value = "VCHTABLE";
            // Setting Value from code does not raise CellEndEdit, so the handler is called with
            // the edited cell to record the change before the update.
            f.GetType().GetMethod("GrdSeeting_CellEndEdit", Any).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(3, 0) });
            Run(f, "CmdUpdate_Click");
            FrmTAGSeeting g = Open<FrmTAGSeeting>();
            grid = Ctl<DataGridView>(g, "GrdSeeting");
            Assert.Equal("VCHTABLE", grid[3, 0].Value);
            grid[3, 1].Value = "LEDTABLE";
            g.GetType().GetMethod("GrdSeeting_CellEndEdit", Any).Invoke(g, new object[] { grid, new DataGridViewCellEventArgs(3, 1) });
            Run(g, "CmdUpdate_Click");
            grid = Ctl<DataGridView>(Open<FrmTAGSeeting>(), "GrdSeeting");
            Assert.Equal(new object[] { "VCHTABLE", "LEDTABLE" }, new[] { grid[3, 0].Value, grid[3, 1].Value });
        }
    }
}
