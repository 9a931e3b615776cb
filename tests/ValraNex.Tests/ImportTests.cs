/*
 * Tests the import screens on .xls workbooks built here with NPOI, then sums database columns to
 * check what arrived. Book lays out one template sheet, and Form231 adds the form type, TIN and
 * period cells to it. Open points a screen at the file through its controls and sets append or
 * overwrite and the tick boxes. Run invokes a handler by reflection and returns the messages
 * shown, and Amt reads a column sum. Tests that call methods taking an Excel.Workbook also open
 * the file through Excel interop. Each test starts from a fresh database with client 1 selected
 * for 2012.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ValraNex.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex.Tests
{
    /// <summary>The import screens (Form 231 / III-E, REM into audit Schedules I, VI and III) on workbooks made here.</summary>
    public class ImportTests
    {
        /// <summary>
        /// Lets reflection reach the screens' fields and handlers whatever their access level.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        const string TIN = "27123456789V";   // the TIN TestData gives the client

        /// <summary>An .xls whose last sheet holds the cells (row, column, value; 1-based as the code reads them).
        /// As in the government template, every amount cell holds a number; rate cells are percentages.</summary>
        static string Book(int nSheets, params object[] cells)
        {
            // All sheets are created first so the data can go on the last one, at index nSheets -
            // 1.
            HSSFWorkbook wb = new HSSFWorkbook();
            for (int i = 1; i <= nSheets; i++)
                wb.CreateSheet("Sheet" + i);
            ISheet sh = wb.GetSheetAt(nSheets - 1);
            ICellStyle pct = wb.CreateCellStyle();
            pct.DataFormat = wb.CreateDataFormat().GetFormat("0.00%");
            // Writes 0 into zero-based columns 9, 14, 18, 21 and 24 of 1-based rows 20 to 150, so
            // amount cells a test does not set hold a number instead of being blank.
            for (int r = 19; r < 150; r++)
                foreach (int c in new[] { 9, 14, 18, 21, 24 })
                    (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(0);
            for (int i = 0; i < cells.Length; i += 3)
            {
                // Turns the 1-based row and column into NPOI's zero-based indexes; row 38, column
                // 6 becomes row 37, column 5.
                int r = (int)cells[i] - 1, c = (int)cells[i + 1] - 1;
                // Reuses a cell the zero fill already made, so a given value replaces the 0.
                ICell cell = (sh.GetRow(r) ?? sh.CreateRow(r)).GetCell(c) ?? sh.GetRow(r).CreateCell(c);
                if (cells[i + 2] is string) cell.SetCellValue((string)cells[i + 2]);
                else { cell.SetCellValue(Convert.ToDouble(cells[i + 2])); if (c == 5 || c == 6) cell.CellStyle = pct; }
            }
            // A GUID name keeps each book apart from those of other tests and runs.
            string path = Path.Combine(Path.GetTempPath(), "vnx-imp-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>A Form 231 e-return: form type, TIN, period 1/4/2012 - dd/mm/yyyy, and the given figures.</summary>
        static string Form231(int nDay, int nMonth, int nYear, params object[] cells)
        {
            // Row 2, column 2 holds the form type, row 4, column 8 the TIN, and row 19, columns
            // 24, 26 and 28 the day, month and year; the caller's cells are written afterwards, so
            // a TIN cell among them replaces the default one.
            return Book(2, new object[] { 2, 2, "FORM_231", 4, 8, TIN, 19, 24, nDay, 19, 26, nMonth, 19, 28, nYear }.Concat(cells).ToArray());
        }

        /// <summary>Runs a private member of the form, answering each message box with 'reply'; gives the texts shown.</summary>
        static List<string> Run(Form f, string cMember, DialogResult reply = DialogResult.Yes, params object[] args)
        {
            // With no extra arguments, the member is called as an event handler with the form as
            // sender and empty EventArgs.
            return TestData.Answering(() => f.GetType().GetMethod(cMember, Any).Invoke(f, args.Length > 0 ? args : new object[] { f, EventArgs.Empty }), reply);
        }

        static T Ctl<T>(Form f, string cName) { return (T)f.GetType().GetField(cName, Any).GetValue(f); }

        static T Open<T>(string path, bool bOverwrite, params string[] cTicks) where T : Form, new()
        {
            // The screen is built but not shown; only its path box, option buttons and tick boxes
            // are set.
            T f = new T();
            Ctl<TextBox>(f, "TxtPath").Text = path;
            Ctl<RadioButton>(f, bOverwrite ? "OptOverWrite" : "OptAppend").Checked = true;
            foreach (string c in cTicks) Ctl<CheckBox>(f, c).Checked = true;
            return f;
        }

        static string Amt(clsDBConnection con, string cTable, string cWhere, string cCol = "cAmt1")
        {
            // ExecuteResult returns the sum as text; when no row matches, the tests expect an
            // empty string.
            return con.ExecuteResult("select sum(" + cCol + ") from " + cTable + " where " + cWhere);
        }

        [Theory]
        [InlineData(false, "24000")]   // append adds the sheet to what the return holds
        [InlineData(true, "12000")]    // overwrite replaces it
        public void Form231FillsTheReturn(bool bOverwrite, string cUnRegTwice)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            // Rate rows 38 and 39 hold a 12.5 percent and a 5 percent line; the 12000 at row 58
            // and the 8000 at row 55 are expected in the unregistered-purchase and branch-transfer
            // columns.
            string path = Form231(30, 6, 2012, 38, 6, 0.125, 38, 10, 80000, 38, 22, 10000, 39, 6, 0.05, 39, 10, 20000, 39, 22, 1000,
                58, 22, 12000, 59, 22, 60000, 55, 22, 8000);
            // The same file is imported twice, so append doubles each figure while overwrite keeps
            // one copy: 80000 at 12.5 percent becomes 160000 or stays 80000.
            for (int n = 0; n < 2; n++)
            {
                FrmImportFrom231 f = Open<FrmImportFrom231>(path, bOverwrite);
                // Import231 takes an interop workbook, so each pass opens the file in Excel.
                Excel.Workbook wb = new Excel.Application().Workbooks.Add(path);
                f.GetType().GetMethod("Import231", Any).Invoke(f, new object[] { 1, con, wb });   // what CmdOpenfile does after the file dialog
                // The first grid row must show 12.5, the stored fraction 0.125 read as a percent.
                Assert.Equal("12.5", Convert.ToString(Ctl<DataGridView>(f, "DGCommon")[1, 0].Value));
                Assert.Equal(new[] { "Import From 231 Is Complete " }, Run(f, "CmdOk_Click"));
            }
            Assert.Equal(cUnRegTwice, Amt(con, "tblSalesPurchases", "nCodeNo=1", "nPurchaseGoodsUnRegDealer"));
            Assert.Equal(bOverwrite ? "8000" : "16000", Amt(con, "tblInterStateTurnover", "nCodeNo=1", "nPurchaseBrTrans"));
            Assert.Equal(bOverwrite ? "80000" : "160000", Amt(con, "tblSalesWithinInvoice", "nRate=12.5 and nReturnID=0", "nNetTurnOver"));
            Assert.Equal(bOverwrite ? "1000" : "2000", Amt(con, "tblSalesWithinInvoice", "nRate=5", "nVatPayable"));
        }

        [Theory]
        [InlineData("FORM_231", new[] { "ChkCompNetTurn", "ChkCompTaxPay", "ChKPurchEligible", "ChkChallanDep" }, "NetTurnoverofSalesLiableSchedule1", "TaxPayableSchedule1", "TBAmtPaidSch1")]
        [InlineData("Form_III_(E)", new[] { "ChkCompTaxLiab", "ChkSales81", "ChkAmtpaid" }, "NetTurnoverofSalesLiableSchedule6", "SalesTaxable81", "TBAmtPaidSch6")]
        public void RemFillsSchedulesIAndVI(string cType, string[] cTicks, string cTurnover, string cRated, string cChallan)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            bool b231 = cType == "FORM_231";
            // The two templates put the period date, the first rate line and the challan line on
            // different rows: 19, 38 and 111 for Form 231, and 17, 42 and 87 for III-E.
            int nDateRow = b231 ? 19 : 17, nRateRow = b231 ? 38 : 42, nChallanRow = b231 ? 111 : 87;
            // Turnover 150000, a 5 percent line with 20000 and 1000 in two columns each, and a
            // 6000 challan; importing twice in append mode doubles the turnover and challan to
            // 300000 and 12000.
            string path = Book(2, 2, 2, cType, 4, b231 ? 8 : 9, TIN, nDateRow, 24, 30, nDateRow, 26, 6, nDateRow, 28, 2012,
                b231 ? 23 : 21, 22, 150000, nRateRow, 6, 0.05, nRateRow, 7, 0.05, nRateRow, 10, 20000, nRateRow, 15, 20000, nRateRow, 22, 1000, nRateRow, 25, 1000,
                nChallanRow, 7, 6000, nChallanRow, 15, "20/07/2012");
            FrmRemImport f = Open<FrmRemImport>(path, false, cTicks.Concat(new[] { "ChkAsPerReturn" }).ToArray());
            // The first message carries the file's TIN in the 12 characters starting at index 21.
            Assert.Equal(TIN, Run(f, "CmdProceed_Click")[0].Substring(21, 12));
            Run(f, "CmdProceed_Click");   // append As per Return: the second import adds to the first
            Assert.Equal("300000", Amt(con, "tblTableData", "cTableID='" + cTurnover + "' and cRowID='1'"));
            Assert.Equal("40000", Amt(con, "tblTableRateData", "cTableID='" + cRated + "' and cRate=5"));
            Assert.Equal("12000", Amt(con, "tblTableChallanData", "cTableID='" + cChallan + "'", "cAmt"));
        }

        [Fact]
        public void RemSch3ProceedFillsScheduleIII()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            string path = Book(2, 27, 22, 250000, 68, 22, 15000, 81, 6, 0.05, 81, 10, 60000, 81, 22, 3000, 121, 19, 900, 131, 22, 3000);
            // Overwrite with six sections ticked; each assertion below reads one section's table.
            FrmRemSch3 f = Open<FrmRemSch3>(path, true, "ChkNetTurnover", "ChkNTUnder96g", "ChkTaxPayableAct", "ChkReduction", "ChkTaxPay", "ChkRAO");
            Assert.Equal(new[] { " Import Successfully " }, Run(f, "CmdProceed_Click"));
            Assert.Equal("250000", Amt(con, "tblTableData", "cTableID='NetTurnoverofSalesLiableSchedule3' and cRowID='1'", "cAmt2"));
            Assert.Equal("15000", Amt(con, "tblTableData", "cTableID='ComputationofNetTurnover96G'"));
            Assert.Equal("60000", Amt(con, "tblTableRateData", "cTableID='TaxPayableSchedule3' and cRate=5"));
            Assert.Equal("900", Amt(con, "tblSchReduction", "cTableID='cReductionSch3'"));
            Assert.Equal("3000", Amt(con, "tblTableData", "cTableID='ComputationOfTaxPayableSchedule3'"));
            // A screen with no box ticked must refuse, showing only the reminder.
            Assert.Equal(new[] { " Select Atleast On CheckBox For Import !" }, Run(Open<FrmRemSch3>(path, true), "CmdProceed_Click"));
        }

        [Fact]
        public void RemSch3GoesPastEmptyRateLines()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            // Rate lines sit at 1-based rows 81 and 110, one in each section.
            string path = Book(2, 81, 6, 0.05, 81, 10, 60000, 110, 6, 0.05, 110, 10, 40000);
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(path)) wb = new HSSFWorkbook(fs);
            // Clears zero-based columns 9 and 21 on 1-based rows 82 to 115, except row 110, so
            // blank lines separate the two filled lines and the import must pass over them.
            for (int r = 81; r <= 114; r++)   // the other rate lines of both sections left empty
                foreach (int c in new[] { 9, 21 })
                    if (r != 109) wb.GetSheetAt(1).GetRow(r).RemoveCell(wb.GetSheetAt(1).GetRow(r).GetCell(c));
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            FrmRemSch3 f = Open<FrmRemSch3>(path, false, "ChkTaxPayableAct", "ChkPurchaseEligible", "ChkAsPerReturn");
            Assert.Equal(new[] { " Import Successfully " }, Run(f, "CmdProceed_Click"));
            // Both filled lines still arrive, each in its own section's table.
            Assert.Equal("60000", Amt(con, "tblTableRateData", "cTableID='TaxPayableSchedule3' and cRate=5"));
            Assert.Equal("40000", Amt(con, "tblTableRateData", "cTableID='Annex4Sch3' and cRate=5"));
        }

        /// <summary>A reduction line with one quarter negative is imported whole, in either mode and screen.</summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        [InlineData(true, false)]
        public void RemReductionTakesANegativeQuarter(bool bSch3, bool bOverwrite)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            // The reduction line is row 121 on the Schedule III template and row 77 on Form 231;
            // 900 goes in column 19 and -100 in column 25.
            int nRow = bSch3 ? 121 : 77;
            string path = bSch3 ? Book(2, nRow, 19, 900, nRow, 25, -100) : Form231(30, 6, 2012, nRow, 19, 900, nRow, 25, -100);
            // Append mode also ticks "As per Return", which the append runs in the other tests use
            // too.
            string[] cTicks = bOverwrite ? new[] { "ChkReduction" } : new[] { "ChkReduction", "ChkAsPerReturn" };
            Form f = bSch3 ? (Form)Open<FrmRemSch3>(path, bOverwrite, cTicks) : Open<FrmRemImport>(path, bOverwrite, cTicks);
            Assert.Equal(" Import Successfully ", Run(f, "CmdProceed_Click").Last());
            string cWhere = "cTableID='" + (bSch3 ? "cReductionSch3" : "cReduction") + "'";
            // Both quarters are stored, the negative one included: 900 in cAmt1 and -100 in cAmt2.
            Assert.Equal(new[] { "900", "-100" }, new[] { Amt(con, "tblSchReduction", cWhere), Amt(con, "tblSchReduction", cWhere, "cAmt2") });
        }

        [Theory]
        [InlineData(31, 3, 2013, TIN, " Import Successfully ")]                                     // last day of FY 2012-13
        [InlineData(31, 3, 2013, TIN, " Import Successfully ", "en-US")]                            // on a month-first machine too
        [InlineData(30, 4, 2013, TIN, "This Rem File Not Relate to This Financial Year !")]         // a later year's period
        [InlineData(30, 6, 2012, "27999999999V", "This TIN No. Not Match With This Client's TIN No.!")]
        public void RemChecksPeriodAndTin(int nDay, int nMonth, int nYear, string cTin, string cLast, string cCulture = "en-GB")
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            string path = Form231(nDay, nMonth, nYear, 4, 8, cTin, 23, 22, 5000);
            System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is switched only around the import and restored in finally, so a failing
            // import does not leave en-US set for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(cCulture);
            List<string> shown;
            try { shown = Run(Open<FrmRemImport>(path, true, "ChkCompNetTurn"), "CmdProceed_Click"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = was; }
            Assert.Equal(cLast, shown.Last());
            // Only a successful import stores the 5000; after a refusal the sum is empty.
            Assert.Equal(cLast.Contains("Success") ? "5000" : "", Amt(con, "tblTableData", "cTableID='NetTurnoverofSalesLiableSchedule1'"));
        }

        [Fact]
        public void RemWorkbookWithoutTheFormSheetIsRefused()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            // The workbook has a single sheet, while the other books carry the form on a second
            // sheet; each import path must refuse it with the same message.
            string path = Book(1, 2, 2, "FORM_231", 23, 22, 5000);
            FrmRemImport f = Open<FrmRemImport>(path, true, "ChkCompNetTurn");
            Excel.Workbook wb = new Excel.Application().Workbooks.Add(path);
            // EnableCheck is given the interop workbook and path directly, with message boxes
            // answered OK.
            Assert.EndsWith(" It may be Other Sheet ", Run(f, "EnableCheck", DialogResult.OK, wb, path).Single());   // what Browse shows
            Assert.EndsWith(" It may be Other Sheet ", Run(f, "CmdProceed_Click").Single());
            Assert.EndsWith(" It may be Other Sheet ", Run(Open<FrmImportFrom231>(path, true), "Import231", DialogResult.OK, 1, con, wb).Single());
            // Schedule III's overwrite keeps the rows it has when the file lacks the sheet
            TestData.Insert(con, "tblTableRateData", "nCodeNo", 1, "nFinYear", 2012, "cTableID", "TaxPayableSchedule3", "cRate", 5, "cAmt1", 60000);
            Assert.EndsWith(" It may be Other Sheet ", Run(Open<FrmRemSch3>(path, true, "ChkTaxPayableAct"), "CmdProceed_Click").Single());
            Assert.Equal("60000", Amt(con, "tblTableRateData", "cTableID='TaxPayableSchedule3'"));
            // None of the refused imports may write to the data or purchase tables.
            Assert.Equal(new[] { "0", "0" }, new[] { con.ExecuteResult("select count(*) from tblTableData"), con.ExecuteResult("select count(*) from tblSalesPurchases") });
        }

        [Fact]
        public void RegistrationReadsStoredClientAndKeepsRequestOnce()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            TestData.Insert(con, "tblGeneralInfoBank", "nCodeNo", 1, "cBankName", "State Bank");
            ClsERegistration er = new ClsERegistration();
            ClsERegistration.PANNo = "ABCDE1234F";
            ClsERegistration.Registration_type = "VAT";
            er.SaveReaquestId("REQ-7");
            // Saving the same request number twice must leave one row for that number and type.
            er.SaveReaquestId("REQ-7");
            Assert.Equal("1", con.ExecuteResult("select count(*) from TblRegisrationRequest where cRequestNo='REQ-7' and cRegType='VAT'"));
            // RegDetail reads the TIN from the client that TestData stored.
            Assert.Equal(TIN, er.RegDetail().Rows[0]["cTinNo"]);
            Assert.Equal("State Bank", er.RegAll("GeneralBank").Rows[0]["cBankName"]);
            // The selected return gives one return-detail row.
            Assert.Equal(1, er.RegAll("ReturnDetail").Rows.Count);
        }

        /// <summary>
        /// Master > VAT and the CST, PTEC and PTRC entries beside it open the online registration
        /// for their type, holding the selected client's PAN, which a request number is kept with.
        /// </summary>
        [Fact]
        public void OnlineRegistrationOpensForEachTypeWithTheClientsPan()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.Insert(con, "tblClientMaster", "nCodeNo", 1, "cClientName", "Client 1", "cTINNO", TIN, "cPANNO", "AAAPL1234C");
            TestData.SelectReturn(con, 1, 2012, 17, 0, 1);
            foreach (string[] t in new[] { new[] { "VAT", "VAT" }, new[] { "Online Registration CST", "CST" }, new[] { "Online Registration PTEC", "PTEC" }, new[] { "Online Registration PTRC", "PTRC" } })
            {
                // Cleared before each click, so the PAN found afterwards comes from the selected
                // client and not from the previous pass.
                ClsERegistration.PANNo = "";
                TestData.Answering(() => Program.MdiObj.MnuMaster.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == t[0]).PerformClick());
                // Single also checks that the previous pass's window was closed.
                frmOLRegistration f = Program.MdiObj.MdiChildren.OfType<frmOLRegistration>().Single();
                Assert.Equal(t[1], ClsERegistration.Registration_type);
                new ClsERegistration().SaveReaquestId("REQ-" + t[1]);
                // The saved request carries the client's PAN for that registration type.
                Assert.Equal("AAAPL1234C", con.ExecuteResult("select cPan from TblRegisrationRequest where cRegType = '" + t[1] + "'"));
                f.Close();
            }
        }
    }
}
