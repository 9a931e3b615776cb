/*
 * Drives the program's screens as a user would, but through reflection: each test opens a form,
 * sets its private controls, calls its click handlers directly, and checks the message texts
 * shown, grid cells, database rows, exported files or the text of the last printed document. Every
 * test starts from TestData.NewDatabase, so each works on its own copy of the database. It then
 * selects a client and return, which writes the program's static current client and period that
 * the screens read. Run wraps each handler call in TestData.Answering, so message boxes and file
 * dialogs are answered without a person and the messages are returned for asserting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValraNex.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// Reports and utilities: summary report, backup and restore, labels, memo pad, TDS challans and
    /// certificate numbers, profession tax, output registers and the small help screens.
    /// </summary>
    public class UtilitiesTests
    {
        /// <summary>
        /// Instance members only, public or not; static fields cannot be reached through Get.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field by its exact name, private ones included; a wrong name makes GetField
        /// return null and the call fails with a NullReferenceException rather than a clear
        /// message.
        /// </summary>
        static T Get<T>(object f, string cField) { return (T)f.GetType().GetField(cField, Any).GetValue(f); }

        /// <summary>
        /// Show raises Load the first time, and DoEvents lets pending window messages run before
        /// the test touches the controls, so grids filled on Load are ready.
        /// </summary>
        static T Open<T>(T f) where T : Form
        {
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Runs a handler, answering each message box with No (OK where that is the only button)
        /// and a file dialog of the form with cFile; gives the message texts shown.
        /// </summary>
        static List<string> Run(Form f, string cHandler, string cFile = null)
        {
            // Takes the first FileDialog held in any instance field of the form; with none, no
            // dialog handler is passed and only message boxes are answered.
            FileDialog dlg = f.GetType().GetFields(Any).Select(x => x.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
            // The handler is called as an event would call it, with the form as sender. Any
            // exception it throws reaches the test wrapped in a TargetInvocationException. Message
            // boxes get No; one whose only button is OK closes with that result all the same.
            return TestData.Answering(() => f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.No, dlg == null ? null : TestData.Choosing(dlg, cFile));
        }

        /// <summary>
        /// Gives a unique file path directly in the temp folder, with cName as its tail, e.g.
        /// "vnx-&lt;guid&gt;.xls"; the file is not created.
        /// </summary>
        static string Temp(string cName) { return Path.Combine(Path.GetTempPath(), "vnx-" + Guid.NewGuid().ToString("N") + cName); }

        /// <summary>Client 1 with two half-year returns of 2012 entered: sales, purchases and a VAT challan each.</summary>
        static clsDBConnection TwoReturns()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 0);
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            // Each row holds period, net turnover, VAT payable, net purchases, purchase tax,
            // amount deposited and interest. Period 17 is 100000 sales with 5000 VAT; period 18 is
            // 200000 with 10000 VAT and a 50 interest payment.
            int[,] v = { { 17, 100000, 5000, 60000, 3000, 2000, 0 }, { 18, 200000, 10000, 150000, 7500, 2500, 50 } };
            for (int i = 0; i < 2; i++)
            {
                // Column and value pairs shared by all three rows of one period, as
                // TestData.Insert expects them: name, value, name, value.
                object[] key = { "nCodeNo", 1, "nFinYear", 2012, "nPeriod", v[i, 0], "nReturnID", 0 };
                TestData.Insert(con, "tblSalesWithinInvoice", key.Concat(new object[] { "nRate", 5, "nGrossTurnover", v[i, 1], "nNetTurnOver", v[i, 1], "nVatPayable", v[i, 2] }).ToArray());
                TestData.Insert(con, "tblPurchaseRegister", key.Concat(new object[] { "nRate", 5, "nNetPurchases", v[i, 3], "nNetTax", v[i, 4] }).ToArray());
                TestData.Insert(con, "tblVATTaxChallanDtl", key.Concat(new object[] { "cNature", "VAT", "cChallanNo", "C" + i, "cDateofPayment", "20-10-2012", "nAmtDeposited", v[i, 5], "nIntAmount", v[i, 6] }).ToArray());
            }
            return con;
        }

        /// <summary>
        /// Ticks only the 2012-13 year, picks the layout and asserts that Display shows no message,
        /// so every summary test starts from a filled screen.
        /// </summary>
        static FrmSummaryReport Summary(bool bPeriodWise)
        {
            FrmSummaryReport f = Open(new FrmSummaryReport());
            Get<CheckBox>(f, "chk201213").Checked = true;
            Get<RadioButton>(f, bPeriodWise ? "OptPeriodWise" : "OptYearWise").Checked = true;
            Assert.Empty(Run(f, "CmdDisplay_Click"));
            return f;
        }

        /// <summary>
        /// The expected figures follow from TwoReturns: tax payable 5000 and 10000+50=10050, paid
        /// 2000 and 2500+50=2550, credit 3000 and 7500. Year-wise each is the sum of the two, e.g.
        /// 5000+10050=15050.
        /// </summary>
        [Theory]
        [InlineData(true, "100000|200000", "60000|150000", "3000|7500", "5000|10050", "2000|2550")]
        [InlineData(false, "300000", "210000", "10500", "15050", "4550")]
        public void SummaryShowsTheReturnsPeriodAndYearWise(bool bPeriodWise, string cNetSales, string cNetPurchases, string cCredit, string cTaxPayable, string cPaid)
        {
            TwoReturns();
            FrmSummaryReport f = Summary(bPeriodWise);
            // Joins one grid row from column 2 to the end, so a period-wise row gives two values
            // and a year-wise row one. An empty cell adds "" because null + "" is "".
            Func<string, int, string> row = (g, r) => string.Join("|", Enumerable.Range(2, Get<DataGridView>(f, g).Columns.Count - 2).Select(c => Get<DataGridView>(f, g)[c, r].Value + ""));
            Assert.Equal(cNetSales, row("GrdSales", 13));
            // Row 1 is turnover plus its VAT: 100000+5000=105000 and 200000+10000=210000, or
            // 315000 for the year.
            Assert.Equal(bPeriodWise ? "105000|210000" : "315000", row("GrdSales", 1));
            Assert.Equal(cNetPurchases, row("GrdPurchase", 14));
            Assert.Equal(cCredit, row("GrdTax", 3));
            Assert.Equal(cTaxPayable, row("GrdTax", 1));
            Assert.Equal(cPaid, row("GrdTax", 5));
            // Every column of this row must be zero, whatever the number of columns.
            Assert.Equal("0", row("GrdTax", 9).Split('|').Distinct().Single());
            f.Close();
        }

        [Fact]
        public void SummaryExportsAndPrints()
        {
            TwoReturns();
            FrmSummaryReport f = Summary(false);
            string file = Temp(".xls");
            // The first message names the chosen path, which shows that the dialog's file name was
            // used.
            Assert.Equal("Export Successfully At Location " + file, Run(f, "CmdExportExcel_Click", file).First());
            using (FileStream fs = File.OpenRead(file))
            {
                // HSSF reads the binary .xls workbook. Sheet 0 row 13 and sheet 2 row 1 are the
                // cells the screen shows in GrdSales row 13 and GrdTax row 1, checked against the
                // same year totals.
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                Assert.Equal("Sales Details", book.GetSheetName(0));
                Assert.Equal("300000", book.GetSheetAt(0).GetRow(13).GetCell(2).ToString());
                Assert.Equal("15050", book.GetSheetAt(2).GetRow(1).GetCell(2).ToString());
            }
            Run(f, "CmdReport_Click");
            // Printing is checked through the text of the document KDKWord.LastShown holds after
            // the handler runs.
            Assert.Equal("300000", KDKWord.KDKWord.LastShown.TableText(101, 14, 3));
            f.Close();
        }

        /// <summary>Cancelling the save dialog of a second export writes no file, not even the first one's.</summary>
        [Fact]
        public void SummaryExportCancelledWritesNothing()
        {
            TwoReturns();
            FrmSummaryReport f = Summary(false);
            string file = Temp(".xls");
            // The first export writes the file and records its name; deleting it lets the check
            // below see whether a cancelled export writes it again.
            Run(f, "CmdExportExcel_Click", file);
            File.Delete(file);
            FileDialog dlg = Get<FileDialog>(f, "saveFileDialog1");
            // This handler presses the dialog's own Cancel button, found by reflection, instead of
            // filling a name the way TestData.Choosing does.
            List<string> shown = TestData.Answering(() => f.GetType().GetMethod("CmdExportExcel_Click", Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.No,
                box => { if (box.GetType().Name == "DialogForm") ((Button)typeof(FileDialog).GetField("cancelButton", Any).GetValue(dlg)).PerformClick(); });
            Assert.Empty(shown);
            Assert.False(File.Exists(file));
            f.Close();
        }

        /// <summary>Two ticked years give a column each in every grid; a challan paid in two periods is one row.</summary>
        [Fact]
        public void SummaryYearWiseShowsEachTickedYearAndItsChallans()
        {
            clsDBConnection con = TwoReturns();
            // A second payment under challan C0 in period 18, so one challan number spans both
            // periods: 2000+300 gives the 2300 expected below.
            TestData.Insert(con, "tblVATTaxChallanDtl", "nCodeNo", 1, "nFinYear", 2012, "nPeriod", 18, "nReturnID", 0, "cNature", "VAT", "cChallanNo", "C0", "cDateofPayment", "20-10-2012", "nAmtDeposited", 300);
            FrmSummaryReport f = Open(new FrmSummaryReport());
            Get<CheckBox>(f, "chk201112").Checked = true;
            Get<CheckBox>(f, "chk201213").Checked = true;
            Assert.Empty(Run(f, "CmdDisplay_Click"));
            Func<string, int, string> row = (g, r) => string.Join("|", Enumerable.Range(2, Get<DataGridView>(f, g).Columns.Count - 2).Select(c => Get<DataGridView>(f, g)[c, r].Value + ""));
            // The 2011-12 column comes first and is empty because only 2012 has returns; the
            // second column holds the 2012-13 totals.
            Assert.Equal("|300000", row("GrdSales", 13));
            Assert.Equal("|210000", row("GrdPurchase", 14));
            Assert.Equal("|15050", row("GrdTax", 1));
            DataGridView d = Get<DataGridView>(f, "GrdDetailTax");
            // Reads rows 1 up to the one before last, skipping row 0 and the final row. C1 shows
            // 2550, which is its deposit of 2500 plus 50 interest.
            Assert.Equal(new[] { "C0|20-10-2012|2300", "C1|20-10-2012|2550" }, Enumerable.Range(1, d.Rows.Count - 2).Select(r => d[4, r].Value + "|" + d[5, r].Value + "|" + d[6, r].Value));
            f.Close();
        }

        /// <summary>The period-wise print lists each period's challans with their amounts, as the screen shows them.</summary>
        [Fact]
        public void SummaryPeriodWisePrintsTheChallanAmounts()
        {
            TwoReturns();
            FrmSummaryReport f = Summary(true);
            Run(f, "CmdReport_Click");
            KDKWord.KDKWord k = KDKWord.KDKWord.LastShown;
            // C0 prints 2000, its deposit with zero interest, and C1 prints 2550 in the next three
            // cells of the following row, matching the screen.
            Assert.Equal(new[] { "C0", "20-10-2012", "2000" }, new[] { 3, 4, 5 }.Select(c => k.TableText(108, 2, c)));
            Assert.Equal(new[] { "C1", "20-10-2012", "2550" }, new[] { 6, 7, 8 }.Select(c => k.TableText(108, 3, c)));
            f.Close();
        }

        /// <summary>Period-wise over all years prints one group a year, each from its own columns.</summary>
        [Fact]
        public void SummaryPeriodWisePrintsEachYearsGroup()
        {
            clsDBConnection con = TwoReturns();
            foreach (int nYear in new[] { 2010, 2011 })
            {
                // Returns for 2010 and 2011 whose turnover equals the year number, so each printed
                // group shows which year's column it was taken from.
                TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", nYear, "nPeriod", 17, "nReturnID", 0);
                TestData.Insert(con, "tblSalesWithinInvoice", "nCodeNo", 1, "nFinYear", nYear, "nPeriod", 17, "nReturnID", 0, "nRate", 5, "nGrossTurnover", nYear, "nNetTurnOver", nYear);
            }
            FrmSummaryReport f = Open(new FrmSummaryReport());
            // Ticks every year box; the names keep the form's own mixed casing.
            foreach (string c in new[] { "Chk200809", "Chk200910", "Chk201011", "chk201112", "chk201213", "chk201314", "chk201415" })
                Get<CheckBox>(f, c).Checked = true;
            Get<RadioButton>(f, "OptPeriodWise").Checked = true;
            Run(f, "CmdDisplay_Click");
            Run(f, "CmdReport_Click");
            KDKWord.KDKWord k = KDKWord.KDKWord.LastShown;
            Assert.Equal(new[] { "First Half [2010]", "First Half [2011]", "Second Half [2012]" }, new[] { k.TableText(101, 1, 3), k.TableText(103, 1, 3), k.TableText(105, 1, 4) });
            // Each group's value comes from its own year, 2010 and 2011, and 100000 for the 2012
            // second half, instead of repeating one year's figures.
            Assert.Equal(new[] { "2010", "2011", "100000" }, new[] { k.TableText(102, 2, 3), k.TableText(104, 2, 3), k.TableText(106, 2, 3) });
            Assert.Equal(new[] { "C0", "C1" }, new[] { k.TableText(124, 2, 3), k.TableText(124, 3, 6) });
            f.Close();
        }

        /// <summary>
        /// Display, then the Purchase and Tax Details tabs of a return with no purchases and no
        /// challans, then Exit: the screen closes from the main window with no exception.
        /// </summary>
        [Fact]
        public void SummaryClosesAfterItsTabsAreShown()
        {
            TestData.SelectReturn(TestData.NewDatabase(), 1, 2012, 17, 0, 0);
            Exception error = null;
            // Exceptions thrown in UI event handlers while the message loop runs go to
            // Application.ThreadException, not to the test, so they are caught here and asserted
            // after the finally block.
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => error = e.Exception;
            Application.ThreadException += caught;
            TestData.Answering(Program.MdiObj.Show);   // its first Load may take back a kept client
            try
            {
                // Opens the screen through the main window's menu, so it becomes an MDI child as
                // in real use; Single fails unless exactly one such child is open.
                Program.MdiObj.MnuReports.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "Summary Report (Periodic)").PerformClick();
                FrmSummaryReport f = Program.MdiObj.MdiChildren.OfType<FrmSummaryReport>().Single();
                Get<CheckBox>(f, "chk201213").Checked = true;
                Assert.Empty(Run(f, "CmdDisplay_Click"));
                Run(f, "CmdPurchase_Click");
                Run(f, "CmdTaxDt_Click");
                Run(f, "CmdExit_Click");
                // Lets the closing messages queued by Exit run, so an exception raised while
                // closing is raised now.
                Application.DoEvents();
            }
            finally
            {
                // Hides the main window and unhooks the handler even when an assertion fails, so
                // later tests run without the main window showing and without this handler.
                Program.MdiObj.Hide();
                Application.ThreadException -= caught;
            }
            Assert.Null(error);
        }

        [Fact]
        public void SummaryWithNoYearIsRefused()
        {
            TwoReturns();
            FrmSummaryReport f = Open(new FrmSummaryReport());
            // Clears the one box ticked elsewhere, since the test expects no year to be ticked at
            // this point.
            Get<CheckBox>(f, "chk201213").Checked = false;
            Assert.Equal(new[] { "Please Select Year " }, Run(f, "CmdDisplay_Click"));
            // After the refusal, export stays disabled because nothing has been displayed.
            Assert.False(Get<Button>(f, "CmdExportExcel").Enabled);
            f.Close();
        }

        static List<string> BackupRestore(string cType, bool bTick)
        {
            // A static field of the form, set before the form is made, that decides whether the
            // same screen runs a backup or a restore.
            FrmBackupRestore.vFormType = cType;
            FrmBackupRestore f = Open(new FrmBackupRestore());
            // Ticks the first client in the list; without a tick the backup is refused.
            if (bTick) Get<DataGridView>(f, "VSList")[0, 0].Value = true;
            return Run(f, "cmdOk_Click");
        }

        [Fact]
        public void BackupThenRestoreBringsTheClientBack()
        {
            // A backslash in a text value checks that the text passes through backup and restore
            // unchanged.
            TestData.Insert(TwoReturns(), "tblCustomer1", "nRecID", 1, "nCodeNo", 1, "cName", @"Shah\Sons");
            clsCommon.vPathBackup = Temp(".zip");
            Assert.Equal(new[] { "DataBase Backup Complete " }, BackupRestore("Backup", true));
            Assert.True(File.Exists(clsCommon.vPathBackup));

            // A fresh empty database replaces the one that was backed up, so every row found after
            // the restore must have come from the zip.
            clsDBConnection con = TestData.NewDatabase();
            // The test unpacks the backup itself into a temp folder beside the new database before
            // running Restore.
            new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(clsCommon.vPathBackup, Path.GetDirectoryName(clsCommon.vDataPath) + "\\temp", null);
            Assert.Equal(new[] { "Restore of Data Is Complete" }, BackupRestore("Restore", true));
            Assert.Equal("Client 1", con.ExecuteResult("select cClientName from tblClientMaster where nCodeNo = 1"));
            Assert.Equal("2", con.ExecuteResult("select count(*) from tblReturnTaxPeriod where nCodeNo = 1"));
            // 100000+200000 from the two periods; 4500 is the deposits 2000+2500, without the 50
            // interest.
            Assert.Equal("300000", con.ExecuteResult("select sum(nNetTurnOver) from tblSalesWithinInvoice where nCodeNo = 1"));
            Assert.Equal("4500", con.ExecuteResult("select sum(nAmtDeposited) from tblVATTaxChallanDtl where nCodeNo = 1"));
            Assert.Equal(@"Shah\Sons", con.ExecuteResult("select cName from tblCustomer1 where nCodeNo = 1"));
        }

        [Fact]
        public void BackupWithNoClientIsRefused()
        {
            TwoReturns();
            clsCommon.vPathBackup = Temp(".zip");
            Assert.Equal(new[] { "Please Select Atleast One Client " }, BackupRestore("Backup", false));
            // The refusal happens before anything is written, so no zip exists.
            Assert.False(File.Exists(clsCommon.vPathBackup));
        }

        [Fact]
        public void LabelsPrintForTheChosenClients()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 0);
            TestData.SelectReturn(con, 2, 2012, 17, 0, 0);
            FrmLabelPrinting f = Open(new FrmLabelPrinting());
            DataGridView g = Get<DataGridView>(f, "GrdLabelPrint");
            g[0, 0].Value = true;
            g[0, 1].Value = true;
            Run(f, "CmdPrint_Click");
            Assert.StartsWith("Client 1", KDKWord.KDKWord.LastShown.TableText(101, 1, 1));
            Assert.StartsWith("Client 2", KDKWord.KDKWord.LastShown.TableText(101, 1, 2));
            f.Close();
        }

        [Fact]
        public void LabelsPrintForTheTickedClientAfterASort()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 0);
            TestData.SelectReturn(con, 2, 2012, 17, 0, 0);
            FrmLabelPrinting f = Open(new FrmLabelPrinting());
            DataGridView g = Get<DataGridView>(f, "GrdLabelPrint");
            // Sorting descending by the second column puts Client 2 in row 0. Ticking row 0 must
            // then print Client 2, so printing follows the rows as shown, not the order they were
            // loaded in.
            g.Sort(g.Columns[1], System.ComponentModel.ListSortDirection.Descending);   // as a header click does
            g[0, 0].Value = true;
            Run(f, "CmdPrint_Click");
            Assert.StartsWith("Client 2", KDKWord.KDKWord.LastShown.TableText(101, 1, 1));
            f.Close();
        }

        [Fact]
        public void MemoSavesAndReloads()
        {
            TestData.NewDatabase();
            MemoPad.Memo f = Open(new MemoPad.Memo());
            ListView notes = Get<ListView>(f, "lvwNotes");
            // Inserted at index 0, above the "(New Item)" entry. Closing the form is what saves
            // it, as the reopened form shows.
            notes.Items.Insert(0, "File Client 1 return");
            f.Close();
            f = Open(new MemoPad.Memo());
            Assert.Equal(new[] { "File Client 1 return", "(New Item)" }, Get<ListView>(f, "lvwNotes").Items.Cast<ListViewItem>().Select(x => x.Text));
            f.Close();
        }

        /// <summary>
        /// Client 1 with a second-half return of nFyear, then due date, payment date and amount as
        /// typed; CmdAuto fills interest and total.
        /// </summary>
        static FrmTDSDeposited Tds(int nFyear, string cDue, string cPaid, string cAmount)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, nFyear, 18, 0, 0);
            FrmTDSDeposited f = Open(new FrmTDSDeposited());
            Get<Control>(f, "TxtDueDate").Text = cDue;
            Get<Control>(f, "TxtDate").Text = cPaid;
            Get<Control>(f, "TxtTDSAmt").Text = cAmount;
            Run(f, "CmdAuto_Click");
            return f;
        }

        /// <summary>
        /// Dates read as day/month/year. The first case spans 59 days, and 10000 × 15% × 59/365 ≈
        /// 242; the second spans 30 days, giving 1233. The 2012 case spans 29 February over 30 days
        /// and expects 1230, which 30/366 of a year gives. Payment before the due date gives 0.
        /// </summary>
        [Theory]
        [InlineData(2012, "10/02/2013", "10/04/2013", "10000", "242")]
        [InlineData(2012, "10/02/2013", "12/03/2013", "100000", "1233")]
        [InlineData(2011, "10/02/2012", "11/03/2012", "100000", "1230")]
        [InlineData(2012, "10/02/2013", "05/02/2013", "10000", "0")]
        public void TdsInterestIsFifteenPercentAYearFromTheDueDate(int nFyear, string cDue, string cPaid, string cAmount, string cInterest)
        {
            FrmTDSDeposited f = Tds(nFyear, cDue, cPaid, cAmount);
            Assert.Equal(cInterest, Get<Control>(f, "TxtIntrest").Text);
            // The total is amount plus interest, e.g. 10000+242=10242, formatted as
            // double.ToString formats it.
            Assert.Equal((double.Parse(cAmount) + double.Parse(cInterest)).ToString(), Get<Control>(f, "TxtTotal").Text);
            f.Close();
        }

        [Theory]
        [InlineData("T-501", "10000", "Save Successfully ")]
        [InlineData("", "10000", "Challan No. Cannot be blank")]
        [InlineData("T-501", "0", "Amount Cannot be blank")]
        public void TdsChallanSavesWithItsInterest(string cChallan, string cAmount, string cMessage)
        {
            FrmTDSDeposited f = Tds(2012, "10/02/2013", "10/04/2013", cAmount);
            Get<Control>(f, "Txtchallan").Text = cChallan;
            Assert.Equal(new[] { cMessage }, Run(f, "CmdSave_Click"));
            // A new connection opens on the current data path, so the check reads what was saved
            // to the file.
            DataTable dt = new clsDBConnection().setDataSet("select nMonthId, nTDSAmt, nIntAmt, cChallanNo from tblChallanDetail", "x");
            // A refused save must leave no row; a saved one holds month 1, the amount, the 242
            // interest and the challan number.
            Assert.Equal(cMessage.StartsWith("Save") ? "1|10000|242|T-501" : "", string.Join("", dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
            f.Close();
        }

        [Theory]
        [InlineData("Anil Sharma", "2500", "")]
        [InlineData("", "2500", "Name can not be blank")]
        [InlineData("Anil Sharma", "", "Tax Amount can not be blank")]
        public void ProfessionTaxPaymentSaves(string cName, string cTax, string cMessage)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            FrmPartII f = Open(new FrmPartII());
            Get<Control>(f, "TxtName").Text = cName;
            Get<Control>(f, "TxtTaxAmt").Text = cTax;
            Get<Control>(f, "TxtIntAmt").Text = "100";
            // A valid payment saves without any message box.
            Assert.Equal(cMessage == "" ? new string[0] : new[] { cMessage }, Run(f, "CmdSave_Click"));
            Assert.Equal(cMessage == "" ? "Anil Sharma|2500|100" : "", string.Join("", con.setDataSet("select cName, nTaxAmt, nIntAmt from tblFormIII where nCodeNo = 1", "x").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
            f.Close();
        }

        [Theory]
        [InlineData(true, "/", "2012-13", "A/2012-13/1|B/2012-13/2")]
        [InlineData(false, "-", "2012-13", "2012-13-1|2012-13-2")]
        [InlineData(false, "", "", "1|2")]
        [InlineData(true, "", "2012-13+2013-14+2014-15", "A2012-132013-142014-151|B2012-132013-142014-152")]
        public void CertificateNumbersAreAssignedAndSaved(bool bInitial, string cSep, string cFormat, string cNumbers)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            foreach (int i in new[] { 1, 2 })
            {
                // Two contractors, each linked through an award to one TDS row of month 1 in
                // period 18, with amounts 500 and 1000.
                TestData.Insert(con, "tblContractorMaster", "nId", i, "nCodeNo", 1, "cContName", i == 1 ? "Alpha Works" : "Beta Builders");
                TestData.Insert(con, "tblWorksContAward", "nId", i, "nCodeno", 1, "nContId", i);
                TestData.Insert(con, "tblTDSDetail", "nId", i, "nCodeno", 1, "nFinYear", 2012, "nPeriod", 18, "nReturnID", 0, "nMonthId", 1, "nRefId", i, "nTDSAmt", 500 * i);
            }
            FrmCertificateNo f = Open(new FrmCertificateNo());
            Get<CheckBox>(f, "ChkCha").Checked = bInitial;
            Get<ComboBox>(f, "CmbSep").Text = cSep;
            // The two extra '+' make sure three parts exist: "2012-13" gives "2012-13","","" and
            // "" gives three empty parts; with three formats, the two trailing empty parts are
            // left unused.
            string[] cFormats = (cFormat + "++").Split('+');   // up to three year formats, joined by +
            Get<ComboBox>(f, "CmbFormat1").Text = cFormats[0];
            Get<ComboBox>(f, "CmbFormat2").Text = cFormats[1];
            Get<ComboBox>(f, "CmbFormat3").Text = cFormats[2];
            Run(f, "CmdApply_Click");
            Run(f, "CmdSave_Click");
            // The column name is kept as the table spells it. Rows are read in nRecID order, so
            // Alpha's number comes before Beta's.
            Assert.Equal(cNumbers, string.Join("|", con.setDataSet("select cCerfifucateNo from tblCertificateNo where nCodeNo = 1 order by nRecID", "x").Rows.Cast<DataRow>().Select(r => r[0])));
            f.Close();
        }

        /// <summary>A contractor with no name gets the serial alone when name initials are asked for.</summary>
        [Fact]
        public void CertificateNumberForAContractorWithNoName()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            TestData.Insert(con, "tblContractorMaster", "nId", 1, "nCodeNo", 1, "cContName", "");
            TestData.Insert(con, "tblWorksContAward", "nId", 1, "nCodeno", 1, "nContId", 1);
            TestData.Insert(con, "tblTDSDetail", "nId", 1, "nCodeno", 1, "nFinYear", 2012, "nPeriod", 18, "nReturnID", 0, "nMonthId", 1, "nRefId", 1, "nTDSAmt", 500);
            FrmCertificateNo f = Open(new FrmCertificateNo());
            Get<CheckBox>(f, "ChkCha").Checked = true;
            Run(f, "CmdApply_Click");
            // With no name there is no initial, so column 4 holds only the serial, "1".
            Assert.Equal("1", Convert.ToString(Get<DataGridView>(f, "GrdCerNo")[4, 0].Value));
            f.Close();
        }

        [Fact]
        public void OutputRegisterWritesAndShows()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            // An account with state code 7, the code typed into txtState below.
            TestData.Insert(con, "tblAccountMaster", "nAccountId", 1, "nStateCode", 7);
            TestData.Insert(con, "tblBill", "nBillNo", 1, "cBillNo", "B001", "cBillType", "S1A", "cFormC", "Against Form C", "nBillAmt", 50000, "nTaxAmt", 1000);
            TestData.Insert(con, "tblBill", "nBillNo", 2, "cBillNo", "B002", "cBillType", "S1", "cFormC", "Against Form C", "nBillAmt", 9000, "nTaxAmt", 90);
            // A stock transfer that ties bill B001 to form F-101, dated inside the firm's period
            // of October 2012 to March 2013.
            TestData.Insert(con, "tblStockTransfer", "cBillNo", "B001", "cSTType", "O", "cFormNo", "F-101", "nAccountType", 1, "dSTDate", new DateTime(2012, 10, 5));
            clsfirm firm = new clsfirm { TINNo = "27123456789V", FromDate = new DateTime(2012, 10, 1), ToDate = new DateTime(2013, 3, 31) };
            frmReportSQL f = Open(new frmReportSQL(firm));
            Get<Control>(f, "txtState").Text = "7";
            Run(f, "button1_Click");
            // The report opens as its own form; the last open frmReport is the one just made.
            frmReport rpt = Application.OpenForms.OfType<frmReport>().Last();
            DataGridView g = Get<DataGridView>(rpt, "dgvReport");
            Assert.Equal("29_A1A_RO_C.xls", rpt.Text);
            // Reads the last grid row: bill number, form number and bill amount of B001.
            Assert.Equal("B001|F-101|50000", string.Join("|", g[1, g.Rows.Count - 1].Value, g[2, g.Rows.Count - 1].Value, g[6, g.Rows.Count - 1].Value));
            rpt.Close();
            f.Close();
        }

        [Theory]
        [InlineData(typeof(FrmShortKey))]
        [InlineData(typeof(FrmRptBug))]
        [InlineData(typeof(FrmBirthdayReminder))]
        public void HelpScreensOpenAndClose(Type tForm)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            // The birth date uses today's day and month, so the reminder lists the signatory
            // whenever the test runs.
            TestData.Insert(con, "tblSignatory", "nID", 1, "nCodeNo", 1, "cName", "Anil", "cDOB", DateTime.Today.ToString("dd/MM") + "/1975");
            Form f = Open((Form)Activator.CreateInstance(tForm));
            if (f is FrmBirthdayReminder)
                Assert.Equal("Client 1|Anil", string.Join("|", Get<DataGridView>(f, "GridClientMaster")[1, 0].Value, Get<DataGridView>(f, "GridClientMaster")[2, 0].Value));
            f.Close();
            // A form shown with Show is disposed when closed, so this confirms that Close went
            // through instead of being cancelled.
            Assert.True(f.IsDisposed);
        }
    }
}
