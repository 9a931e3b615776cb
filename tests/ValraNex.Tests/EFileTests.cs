/*
 * Runs the e-file generators and e-filing screens against a database seeded through TestData.
 * Return builds one client's return with sales, interstate turnover, challans and annexure rows. A
 * generator writes an .xls through Saved, and Cell reads single cells back with NPOI for
 * comparison. The screen tests reach controls and handlers through reflection with the Any flags,
 * and route message boxes through TestData.Answering, which returns the texts shown. The last two
 * tests build error workbooks themselves and check how many errors clsCommon.CheckeFileErrors and
 * FrmShowEfileErrors report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using ValraNex.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// The e-file generators on a return saved with TestData, read back from the saved .xls; the
    /// e-filing screen's checks; the error sheet of an e-file.
    /// </summary>
    public class EFileTests
    {
        /// <summary>
        /// Lets reflection find the forms' controls and handlers whatever their access level.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Client 1 (TIN 27123456789V), first half of 2008, with sales, challans and annexure rows.</summary>
        static clsDBConnection Return()
        {
            // SelectReturn selects client 1, year 2008, period 17, return 0; the generators take
            // only a file name, so they read this selection.
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2008, 17, 0, 0);
            // Column and value pairs that tie a row to the selected return; each insert below puts
            // them in front of its own pairs.
            object[] key = { "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nReturnID", 0 };
            // One sale at 12.5 percent: 100000 turnover and 12500 tax (12.5 percent of 100000),
            // which the periodic and annual tests read back.
            TestData.Insert(con, "tblSalesWithinInvoice", key.Concat(new object[] { "nID", 1, "nRate", 12.5, "nNetTurnOver", 100000, "nTaxGrossSales", 12500, "nVatPayable", 12500 }).ToArray());
            TestData.Insert(con, "tblInterStateTurnover", key.Concat(new object[] { "nSalesOutState", 50000 }).ToArray());
            // One VAT and one CST challan of 8500 each, numbered VAT1001 and CST1001, which the
            // forms' challan cells must show.
            foreach (string cNature in new[] { "VAT", "CST" })
                TestData.Insert(con, "tblVATTaxChallanDtl", key.Concat(new object[] { "nID", cNature == "VAT" ? 1 : 2, "cNature", cNature, "cChallanNo", cNature + "1001", "nAmtDeposited", 8500, "cDateofPayment", "25/10/2008", "cNameofBank", "Bank Of Maharastra", "cChallanType", cNature == "VAT" ? "Alongwith Original Return" : "Advance" }).ToArray());
            // Keyed by client and year only, with no period or return id, as the annexure tables
            // are read.
            TestData.Insert(con, "tblForm801", "nCodeNo", 1, "nFinYear", 2008, "cTableId", "TreeNodePart1AnnXJ12NonAudit", "cTINCustSupp", "27111111111", "nTaxAmount", 500, "nOutputAmount", 4000);
            TestData.Insert(con, "tbl501sub", "nCodeNo", 1, "nFinYear", 2008, "nReturnID", 0, "nID", 1, "nAmount", 7500);
            TestData.Insert(con, "tblCustomer1", "nRecID", 1, "cName", "Gupta Traders", "cTIN", "27333333333V");
            // CNameDealer holds 1, the nRecID of the customer row above, and the C-form test
            // expects that customer's name and TIN in the output.
            TestData.Insert(con, "TblStatutoryForm", "nCodeNo", 1, "CFormType", "C Form", "CNameDealer", "1", "nValue", 25000);
            return con;
        }

        /// <summary>The value of a cell of the saved workbook: a number, a text or null.</summary>
        static object Cell(string file, int nSheet, string cAddress)
        {
            // The file is reopened on every call, so each cell read parses the whole workbook
            // again.
            using (FileStream fs = File.OpenRead(file))
            {
                CellReference r = new CellReference(cAddress);
                // CellReference turns an address such as J38 into zero-based row 37 and column 9;
                // a missing row or cell gives null instead of an error.
                ICell c = new HSSFWorkbook(fs).GetSheetAt(nSheet).GetRow(r.Row)?.GetCell(r.Col);
                // Numeric cells come back as double, which is why the expected numbers are written
                // as 100000.0 and the like; every other cell is read through StringCellValue.
                return c == null ? null : c.CellType == CellType.Numeric ? (object)c.NumericCellValue : c.StringCellValue;
            }
        }

        static string Saved(string cName, Action<string> job)
        {
            // The file goes beside the test database, in the folder TestData set up for this test.
            string file = Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), cName);
            // the annual e-files end by opening the saved file, which no program here does
            TestData.Answering(() => { try { job(file); } catch (Win32Exception) { } });
            // Fails the test when the generator wrote nothing at the expected path.
            Assert.True(File.Exists(file), cName + " not saved");
            return file;
        }

        /// <summary>
        /// Each row names a form, a cell holding an amount from the sale or challan, and a text
        /// cell from the challan section; all three forms share the TIN check.
        /// </summary>
        [Theory]
        [InlineData("231", "J38", 100000.0, "T120", "Bank of Maharashtra")]
        [InlineData("232", "G106", 8500.0, "B106", "VAT1001")]
        [InlineData("233", "J81", 100000.0, "B167", "VAT1001")]
        public void PeriodicVatReturnHoldsSalesAndChallans(string cForm, string cCell1, object value1, string cCell2, object value2)
        {
            TestData.Insert(Return(), "tblpurunregdealer", "nRecID", 1, "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nReturnID", 0, "nPurApplicable", 1, "nRate", 4, "nNetPur", 2000, "nPurTaxPayable", 80);
            string file = Saved(cForm + ".xls", f =>
            {
                if (cForm == "231") new ClseFile231().EFile231(f);
                else if (cForm == "232") new ClsEfiling232().Efiling232(f);
                else new ClsEfiling233().Efiling233(f);
            });
            // Sheet index 1 is the second sheet, because NPOI counts sheets from zero.
            Assert.Equal("27123456789V", Cell(file, 1, "H4"));
            Assert.Equal(value1, Cell(file, 1, cCell1));
            Assert.Equal(value2, Cell(file, 1, cCell2));
        }

        /// <summary>
        /// The periodic and annual III-E generators put the TIN, the 50000 interstate sales and the
        /// CST challan number in the same cells, so one test covers both.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CstIIIEHoldsInterstateSalesAndChallan(bool bAnnual)
        {
            // Only the seeded database is needed here; the connection is not.
            Return();
            string file = Saved("cst.xls", f => { if (bAnnual) new ClsEFileIIIEAnnual().EFileIIIEAnnual(f); else new ClsEfileIIIE().EFileIIIE(f); });
            Assert.Equal("27123456789V", Cell(file, 1, "I4"));
            Assert.Equal(50000.0, Cell(file, 1, "V25"));
            Assert.Equal("CST1001", Cell(file, 1, "B87"));
        }

        /// <summary>
        /// The database holds only period 17, so each annual total must equal that period's figure,
        /// for example the 100000 turnover.
        /// </summary>
        [Theory]
        [InlineData("231", "J38", 100000.0)]
        [InlineData("232", "G106", 8500.0)]
        [InlineData("233", "J81", 100000.0)]
        public void AnnualReturnAddsUpTheYear(string cForm, string cCell, object value)
        {
            Return();
            string file = Saved("annual" + cForm + ".xls", f =>
            {
                if (cForm == "231") new ClseFile231Annual().EFile231Annual(f);
                else if (cForm == "232") new ClseFile232Annual().Efiling232Annual(f);
                else new ClsEFile233Annual().Efiling233Annual(f);
            });
            Assert.Equal(value, Cell(file, 1, cCell));
        }

        /// <summary>Row 85 holds the whole turnover at a rate other than 4, 5, 8 and 12.5: sales and works contracts.</summary>
        [Fact]
        public void Annual233AddsWorksContractsAtTheOtherRate()
        {
            clsDBConnection con = Return();
            object[] key = { "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nReturnID", 0 };
            // A 30000 sale and a 10000 works contract, both at 20 percent: J85 must hold 30000 +
            // 10000 = 40000, and F85 the rate as the fraction 0.2.
            TestData.Insert(con, "tblSalesWithinInvoice", key.Concat(new object[] { "nID", 2, "nRate", 20, "nNetTurnOver", 30000 }).ToArray());
            TestData.Insert(con, "tblOnGoingDtl", key.Concat(new object[] { "nID", 1, "nRate", 20, "nAmount", 10000 }).ToArray());
            string file = Saved("annual233.xls", f => new ClsEFile233Annual().Efiling233Annual(f));
            Assert.Equal(new object[] { 0.2, 40000.0 }, new[] { "F85", "J85" }.Select(c => Cell(file, 1, c)));
        }

        /// <summary>The CST e-file of a period 19-21 adds up the 8(2) sales of the year's other periods.</summary>
        [Fact]
        public void CstIIIEOfAYearEndPeriodHoldsThe82Sales()
        {
            // The selection moves to period 19 while the 8(2) sale is stored under period 17, so
            // the 30000 in O52 can only come from the generator summing the year's other periods.
            clsDBConnection con = Return();
            TestData.SelectReturn(con, 1, 2008, 19, 0, 0);
            TestData.Insert(con, "tblTaxableInterstateSale", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nReturnID", 0, "nID", 1, "cSection", "8(2)", "nRate", 2, "nNetTurnOver", 30000);
            string file = Saved("cst19.xls", f => new ClsEfileIIIE().EFileIIIE(f));
            Assert.Equal(30000.0, Cell(file, 1, "O52"));
        }

        [Fact]
        public void Form704HoldsTheDealer()
        {
            Return();
            // The client name from the main window is passed as the dealer name; "Client 1" is the
            // name TestData gives client 1.
            string file = Saved("704.xls", f => new ClseFile704().EFile704(f, Program.MdiObj.tsClientName));
            // Sheets 2 and 3 here are the third and fourth sheets, counting from zero.
            Assert.Equal("Client 1", Cell(file, 2, "C7"));
            Assert.Equal("Client 1", Cell(file, 3, "G10"));
        }

        /// <summary>
        /// Form 704's annexures: one line per party in J1, each set-off kind over all its rates in
        /// E, the date of payment in D; a purchase turnover above 32767 in Schedule IV.
        /// </summary>
        [Fact]
        public void Form704AnnexuresTotalEachPartyAndSetOff()
        {
            clsDBConnection con = Return();
            // Two purchase rows from the same party, 4000 and 6000, must merge into one J1 line of
            // 10000, so D8 on sheet 19 holds 10000 and B9 below it is empty.
            foreach (int nAmt in new[] { 4000, 6000 })
                TestData.Insert(con, "tblForm801", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nID", nAmt, "cTableId", "TreeNodePart1AnnexJSch1", "cTINCustSupp", "27222222222", "nTaxAmount", nAmt / 8, "nOutputAmount", nAmt);
            // One set-off kind at two rates, with 1000 and 100 each, must total 2000 and 200 in
            // row 84 of sheet 14; nRate * 10 only gives the rows distinct ids, 125 and 40.
            foreach (double nRate in new[] { 12.5, 4 })
                TestData.Insert(con, "tblTableRateData", "nCodeNo", 1, "nFinYear", 2008, "nID", nRate * 10, "cTableID", "AnnexFullSetSch1", "cRate", nRate, "cAmt1", 1000, "cAmt2", 100, "cRateList", "Set-off U/r 52A");
            // The payment date is stored with a four-digit year and must appear in F6 of sheet 13
            // with a two-digit year.
            TestData.Insert(con, "tblTableTaxData", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cTableID", "TBTDSSch1", "cAmt1", 50000, "cAmt2", 1000, "cPayDate", "15/06/2008");
            // Schedule IV row 13 with 40000 in both amounts, a figure above 32767.
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cTableID", "ComputationOfTurnoverofPurchaseSch4", "cRowID", "13", "cAmt1", 40000, "cAmt2", 40000);
            string file = Saved("704.xls", f => new ClseFile704().EFile704(f, Program.MdiObj.tsClientName));
            Assert.Equal(new object[] { 10000.0, null }, new[] { "D8", "B9" }.Select(c => Cell(file, 19, c)));
            Assert.Equal(new object[] { 2000.0, 200.0 }, new[] { "D84", "F84" }.Select(c => Cell(file, 14, c)));
            Assert.Equal("15/06/08", Cell(file, 13, "F6"));
            Assert.Equal("Other", Cell(file, 7, "C73"));
        }

        /// <summary>Form 704 Part I, table ET: a row whose two amounts are nil adds no label to those of the rows with amounts.</summary>
        [Fact]
        public void Form704NamesOnlyTheEtRowsWithAmounts()
        {
            clsDBConnection con = Return();
            // Row 6 has 500 and row 7 has 0, so only row 6's label may appear: C89 must read "ET
            // Payable" with nothing from row 7 joined to it.
            foreach (int nRow in new[] { 6, 7 })
                TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", nRow, "cTableID", "parta", "cRowID", nRow.ToString(), "cAmt1", nRow == 6 ? 500 : 0);
            string file = Saved("704.xls", f => new ClseFile704().EFile704(f, Program.MdiObj.tsClientName));
            Assert.Equal("ET Payable", Cell(file, 2, "C89"));
        }

        [Fact]
        public void NonAuditAnnexureJ1ListsTheCustomer()
        {
            Return();
            // The generator is given the folder and writes its own file name, so the name passed
            // to Saved must match the one it writes.
            string file = Saved("1_e-Return_Annexures.xls", f => new ClsNonAudit().NonAudit(f, Program.MdiObj.tsClientName, Path.GetDirectoryName(f)));
            Assert.Equal("Yes", Cell(file, 2, "C5"));
            // The stored supplier TIN has no suffix, and the annexure must show it with V
            // appended, next to the 4000 output amount.
            Assert.Equal("27111111111V", Cell(file, 3, "B8"));
            Assert.Equal(4000.0, Cell(file, 3, "D8"));
        }

        [Fact]
        public void Form501AndCFormHoldRefundAndDeclaration()
        {
            Return();
            string file = Saved("501.xls", f => new ClseFile501().EFile501(f, Program.MdiObj.tsClientName));
            Assert.Equal("Client 1", Cell(file, 1, "F14"));
            // J41 holds the 7500 of the tbl501sub row.
            Assert.Equal(7500.0, Cell(file, 1, "J41"));
            file = Saved("cform.xls", f => new ClsCForm().ECForm(f));
            // The declaration type is stored as "C Form" and shown in upper case; B8 and C8 come
            // from the customer row that the declaration points to.
            Assert.Equal("C FORM", Cell(file, 1, "A8"));
            Assert.Equal("Gupta Traders", Cell(file, 1, "B8"));
            Assert.Equal("27333333333V", Cell(file, 1, "C8"));
        }

        /// <summary>
        /// Two lines typed in each local register (Transaction menu) show in the register's print,
        /// its e-file from the e-filing screen and Form 801's "Import from Register".
        /// </summary>
        [Fact]
        public void LocalRegisterLinesReachPrintEFileAndForm801()
        {
            Return();
            string cFolder = Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), "out");
            foreach (string cType in new[] { "Sale", "Purchase" })
            {
                // The same steps run once for sales and once for purchases, each with its own
                // invoice numbers, so the two runs' rows and files stay apart.
                FrmLocalRegister r = new FrmLocalRegister(cType);
                r.Show();
                DataGridView g = (DataGridView)typeof(FrmLocalRegister).GetField("GrdRegister", Any).GetValue(r);
                // The values follow the grid's column order; the second row's date has no leading
                // zeros, and the e-file must still show it zero-padded.
                g.Rows.Add("Patil Agencies", "05/07/2008", "27111111111V", cType + "-1", "10000", "12.5");
                g.Rows.Add("Joshi Stores", "6/7/2008", "27222222222V", cType + "-2", "5000", "4");
                // SaveData must report success before the print, e-file and import read the saved
                // rows.
                Assert.True(r.SaveData());
                TestData.Answering(() => ((Button)typeof(FrmLocalRegister).GetField("CmdPrint", Any).GetValue(r)).PerformClick());
                // Worked figures: 10000 at 12.5 percent gives 1250 tax and 11250 in all, and 5000
                // at 4 percent gives 5200; the print is flattened to one line and matched column
                // by column across the pipes.
                Assert.Matches(cType + "-1 +\\| 05/07/2008 +\\| 27111111111V +\\| 10000 +\\| 1250 +\\| 11250[^$]*" + cType + "-2 .*5200", KDKWord.KDKWord.LastShown.ctl.Text.Replace("\r\n", " "));

                FrmEFiling frm = new FrmEFiling();
                ((TextBox)typeof(FrmEFiling).GetField("TxtSavePath", Any).GetValue(frm)).Text = cFolder;
                TestData.Answering(() => typeof(FrmEFiling).GetMethod(cType == "Sale" ? "CmdLocalSales_Click" : "CmdLocalPurchase_Click", Any).Invoke(frm, new object[] { frm, EventArgs.Empty }));
                // Single fails if the folder holds no matching file or more than one; the sale and
                // purchase name patterns differ, so the second pass finds only its own file.
                string file = Directory.GetFiles(cFolder, cType == "Sale" ? "*mahavat(salea).xls" : "*mahavat(pur).xls").Single();
                // H holds the totals worked out above, and C the dates with two-digit years.
                Assert.Equal(new object[] { cType + "-1", "05/07/08", 11250.0, cType + "-2", "06/07/08", 5200.0 }, new[] { "B9", "C9", "H9", "B10", "C10", "H10" }.Select(c => Cell(file, 1, c)));

                // Set before the form is built, because it is a static field that the form reads.
                Frm801.vTypeGrd = "Form801";
                Frm801 f = new Frm801();
                f.Show();
                TreeView tv = (TreeView)typeof(Frm801).GetField("TVPart1", Any).GetValue(f);
                // The selected node decides which register the import reads: TreeNodePart1 for
                // sales, TreeNodePart2 for purchases.
                tv.SelectedNode = tv.Nodes.Find(cType == "Sale" ? "TreeNodePart1" : "TreeNodePart2", true)[0];
                // The question the import asks is answered Yes.
                TestData.Answering(() => typeof(Frm801).GetMethod("CmdImpReg_Click", Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.Yes);
                DataGridView g801 = (DataGridView)typeof(Frm801).GetField("GrdForm801", Any).GetValue(f);
                // The second column must list the two typed invoice numbers in order; the grid's
                // empty new row is skipped.
                Assert.Equal(new[] { cType + "-1", cType + "-2" }, g801.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => Convert.ToString(x.Cells[1].Value)));
            }
        }

        /// <summary>
        /// The portal log-in typed on the e-filing screen is kept for the client: Challan Detail's
        /// e-Payment finds it, and the screen shows it again when it reopens.
        /// </summary>
        [Fact]
        public void EFilingLogInIsFoundByEPaymentAndShownAgain()
        {
            Return();
            FrmEFiling frm = new FrmEFiling();
            frm.Show();
            ((TextBox)typeof(FrmEFiling).GetField("TxtUserName", Any).GetValue(frm)).Text = "27123456789V";
            ((TextBox)typeof(FrmEFiling).GetField("TxtPassword", Any).GetValue(frm)).Text = "pass@123";
            // Nothing runs between typing the log-in and Close, so closing the screen is what must
            // keep it for the client.
            frm.Close();

            FrmTaxPaymentdetails.vType = "VAT";
            FrmTaxPaymentdetails p = new FrmTaxPaymentdetails();
            p.Show();
            // e-Payment must find the saved log-in without showing any message; the user name it
            // found is then read from its UName field.
            Assert.Empty(TestData.Answering(() => typeof(FrmTaxPaymentdetails).GetMethod("CmdePayment_Click", Any).Invoke(p, new object[] { p, EventArgs.Empty })));
            Assert.Equal("27123456789V", typeof(FrmTaxPaymentdetails).GetField("UName", Any).GetValue(p));

            // A new instance must fill both boxes again from what was saved.
            frm = new FrmEFiling();
            frm.Show();
            Assert.Equal(new[] { "27123456789V", "pass@123" }, new[] { "TxtUserName", "TxtPassword" }.Select(c => ((TextBox)typeof(FrmEFiling).GetField(c, Any).GetValue(frm)).Text));
        }

        /// <summary>
        /// Client 0 means no client is selected, client 2 has no selected return, an empty path
        /// means no folder was chosen, and the last row must succeed.
        /// </summary>
        [Theory]
        [InlineData(0, "/tmp", "Please Select Client")]
        [InlineData(2, "/tmp", "Please Select Period ")]
        [InlineData(1, "", "Please Select e-File save Location")]
        [InlineData(1, "out", " File Saved Successfully....")]
        public void EFilingScreenAsksForClientReturnAndFolder(int nCodeNo, string cFolder, string cMessage)
        {
            Return();
            // Replaces the client code that Return selected; only the last two rows keep client 1.
            clsCommon.vCodeNo = nCodeNo;
            FrmEFiling frm = new FrmEFiling();
            string cPath = cFolder == "out" ? Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), "out") : cFolder;
            ((TextBox)typeof(FrmEFiling).GetField("TxtSavePath", Any).GetValue(frm)).Text = cPath;
            List<string> shown = TestData.Answering(() => typeof(FrmEFiling).GetMethod("Cmd231_Click", Any).Invoke(frm, new object[] { frm, EventArgs.Empty }));
            Assert.Single(shown);
            Assert.EndsWith(cMessage, shown[0]);
            // /tmp may already exist, so the check turns on exactly one 1_*_FORM-231.xls file
            // being present, which only the successful row produces.
            Assert.Equal(cFolder == "out", Directory.Exists(cPath) && Directory.GetFiles(cPath, "1_*_FORM-231.xls").Length == 1);
        }

        /// <summary>
        /// A sheet that exists yields one error row below its heading; a missing sheet yields null
        /// and a single message.
        /// </summary>
        [Theory]
        [InlineData("Errors", 1)]
        [InlineData("Missing", -1)]
        public void CheckeFileErrorsReadsTheErrorSheet(string cSheet, int nErrors)
        {
            TestData.NewDatabase();
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet("Errors");
            // A five-column heading row, then one error.
            string[][] rows = { new[] { "Sr No", "Error Line No.", "Error Box No.", "Error Box Description", "Error description" }, new[] { "1", "23", "6", "Total turnover", "Turnover can not be negative" } };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < 5; c++)
                    (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
            string file = Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), "errors.xls");
            using (FileStream fs = File.Create(file)) wb.Write(fs);
            DataTable dt = null;
            // dt is assigned inside the lambda so the result outlives the Answering call.
            List<string> shown = TestData.Answering(() => dt = clsCommon.CheckeFileErrors(file, cSheet));
            if (nErrors < 0)
            {
                Assert.Null(dt);
                Assert.EndsWith("Please select a valid Excel File and try again", Assert.Single(shown));
                return;
            }
            Assert.Equal(nErrors, dt.Rows.Count);
            Assert.Equal("Turnover can not be negative", dt.Rows[0]["Error description"].ToString());
            FrmShowEfileErrors.veFileSheetPath = file;
            // The form reads these static fields when it loads, so they are set before it is
            // built.
            FrmShowEfileErrors.veFileErrorsSheet = cSheet;
            FrmShowEfileErrors.vEFileName = "";
            FrmShowEfileErrors frm = new FrmShowEfileErrors();
            // Load is invoked directly instead of showing the form.
            typeof(FrmShowEfileErrors).GetMethod("FrmShowEfileErrors_Load", Any).Invoke(frm, new object[] { frm, EventArgs.Empty });
            Assert.Equal("1   Errors Found", ((Label)typeof(FrmShowEfileErrors).GetField("label1", Any).GetValue(frm)).Text);
        }

        /// <summary>A Form 704 error sheet of four columns lists its errors; the repeated heading row is not one.</summary>
        [Fact]
        public void Form704ErrorSheetOfFourColumnsShows()
        {
            // Three title lines come before the heading row, and the sheet has four columns
            // instead of five; the label must still count one error, so the heading row is not
            // counted as one.
            TestData.NewDatabase();
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet("Errors");
            string[][] rows = { new[] { "Form 704 e-file" }, new[] { "TIN 27540123456" }, new[] { "Errors found" },
                new[] { "Sr No", "Sheet Name", "Line No.", "Error Description" }, new[] { "1", "Part 1", "12", "Name of the dealer is blank" } };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
            string file = Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), "errors704.xls");
            using (FileStream fs = File.Create(file)) wb.Write(fs);
            FrmShowEfileErrors.veFileSheetPath = file;
            FrmShowEfileErrors.veFileErrorsSheet = "Errors";
            FrmShowEfileErrors.vEFileName = "Form 704";
            FrmShowEfileErrors frm = new FrmShowEfileErrors();
            typeof(FrmShowEfileErrors).GetMethod("FrmShowEfileErrors_Load", Any).Invoke(frm, new object[] { frm, EventArgs.Empty });
            // Put back to empty so that a later test that does not set the name finds none.
            FrmShowEfileErrors.vEFileName = "";
            Assert.Equal("1   Errors Found", ((Label)typeof(FrmShowEfileErrors).GetField("label1", Any).GetValue(frm)).Text);
        }
    }
}
