using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValraNex.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// Form 704 screens (Parts I and II, Schedules I-VI, their annexures, Form 710, dealer's
    /// acceptance, audit MIS) on a client with two half-year returns of 2012 (Form 231).
    /// </summary>
    public class AuditReportTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        static T Ctl<T>(object f, string cName) { return (T)f.GetType().GetField(cName, Any).GetValue(f); }

        /// <summary>Runs a job, answering every message box with 'reply'; gives the texts shown.</summary>
        static List<string> Answer(Action job, DialogResult reply = DialogResult.Yes)
        {
            return TestData.Answering(job, reply);
        }

        static List<string> Run(object f, string cHandler)
        {
            return Answer(() => f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }));
        }

        /// <summary>First and second half of 2012 (the second selected), each with sales, purchases and challans.</summary>
        static clsDBConnection Return(int nTypeDealer = 0)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 17, 0, nTypeDealer);
            TestData.SelectReturn(con, 1, 2012, 18, 0, nTypeDealer);
            foreach (int p in new[] { 17, 18 })
            {
                object[] key = { "nCodeNo", 1, "nFinYear", 2012, "nPeriod", p, "nReturnID", 0 };
                Func<object[], object[]> k = x => key.Concat(x).ToArray();
                TestData.Insert(con, "tblSalesWithinInvoice", k(new object[] { "nID", p, "nRate", 12.5, "nGrossTurnover", 100000, "nNetTurnOver", 100000, "nVatPayable", 12500 }));
                TestData.Insert(con, "tblPurchaseRegister", k(new object[] { "nID", p, "nRate", 12.5, "nNetPurchases", 40000, "nNetTax", 5000 }));
                TestData.Insert(con, "tblVATTaxChallanDtl", k(new object[] { "nID", p, "cNature", "VAT", "nAmtDeposited", 7000, "cDateofPayment", "21/10/2012" }));
                TestData.Insert(con, "tblInputTaxCredit", k(new object[] { "nID", p, "nCreditBF", p == 17 ? 1000 : 3000, "nTaxDeducted", 100 }));
            }
            object[] first = { "nCodeNo", 1, "nFinYear", 2012, "nPeriod", 17, "nReturnID", 0 };
            TestData.Insert(con, "tblSalesWithinInvoice", first.Concat(new object[] { "nID", 3, "nRate", 5, "nGrossTurnover", 40000, "nNetTurnOver", 40000, "nVatPayable", 2000 }).ToArray());
            TestData.Insert(con, "tblSalesPurchases", first.Concat(new object[] { "nSalesBCTransfer", 5000, "nSalesTaxFreeTurnover", 3000, "nSalesJobWorkCharge", 1000 }).ToArray());
            TestData.Insert(con, "tblTaxableInterstateSale", first.Concat(new object[] { "nRate", 2, "nGrossTurnover", 20000, "nNetTurnOver", 20000, "nVatPayable", 400 }).ToArray());
            TestData.Insert(con, "tblVATTaxChallanDtl", first.Concat(new object[] { "nID", 3, "cNature", "CST", "nAmtDeposited", 400 }).ToArray());
            return con;
        }

        static FrmPart12 Part12(string cNode, string cAnnex = "")
        {
            FrmPart12.AnnexT = cAnnex;
            FrmPart12 f = new FrmPart12();
            Answer(f.Show);
            TreeView tv = Ctl<TreeView>(f, "TVSch1");
            Answer(() => tv.SelectedNode = tv.Nodes.Find(cNode, true)[0]);
            return f;
        }

        static FrmAuditReport Schedule(int nSch, string cNode, string cAnnex = "")
        {
            FrmAuditReport.AnnexT = cAnnex;
            FrmAuditReport f = new FrmAuditReport();
            f.vSchType = "Schedule" + nSch;
            Answer(f.Show);
            TreeView tv = Ctl<TreeView>(f, "TVSch" + nSch);
            Answer(() => tv.SelectedNode = tv.Nodes.Find(cNode, true)[0]);
            return f;
        }

        static DataGridView Grid(Form f) { return Ctl<DataGridView>(f, "datagridview1"); }

        static double Cell(DataGridView g, int nCol, int nRow) { return Program.val(Convert.ToString(g[nCol, nRow].Value)); }

        /// <summary>Writes an .xls with the given sheets (name, rows, name, rows, ...); gives its path.</summary>
        static string Xls(params object[] sheets)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            for (int s = 0; s < sheets.Length; s += 2)
            {
                NPOI.SS.UserModel.ISheet sh = wb.CreateSheet((string)sheets[s]);
                object[][] rows = (object[][])sheets[s + 1];
                for (int r = 0; r < rows.Length; r++)
                {
                    NPOI.SS.UserModel.IRow row = sh.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]); else row.CreateCell(c).SetCellValue((double)rows[r][c]);
                }
            }
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vnx-audit-" + Guid.NewGuid().ToString("N") + ".xls");
            using (System.IO.FileStream fs = System.IO.File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>Runs an import handler of the schedule screen, choosing 'path' in its file dialog and answering Yes.</summary>
        static List<string> Import(FrmAuditReport f, string cHandler, string path)
        {
            return TestData.Answering(() => f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.Yes, TestData.Choosing(Ctl<FileDialog>(f, "OFD"), path));
        }

        // ---------------------------------------------------------------- Part I and Part II

        /// <summary>Table 2 (MVAT) and Table 3 (CST) "as per return" add up the latest return of each period.</summary>
        [Fact]
        public void PartOneImportAsPerReturnFillsTablesTwoAndThree()
        {
            clsDBConnection con = Return();
            FrmPart12 f = Part12("parta");
            DataGridView g = Grid(f);
            Assert.Contains("Import Successfully", Run(f, "CmdImportAsPerReturn_Click"));
            // gross: sales 240000 + inter-state 20000 + branch/tax-free/job work 9000; tax; set-off; VAT paid; TDS; credit b/f of the first half
            Assert.Equal(new double[] { 269000, 29000, 240000, 27000, 10000, 14000, 200, 1000 },
                new[] { 1, 2, 3, 4, 7, 8, 9, 12 }.Select(r => Cell(g, 2, r)));
            f.Close();
            f = Part12("partb");
            Run(f, "CmdImportAsPerReturn_Click");
            Assert.Equal(new double[] { 20000, 0, 20000, 400, 400 }, new[] { 1, 2, 3, 4, 6 }.Select(r => Cell(Grid(f), 2, r)));
            f.Close();
            // saved with the import: Table 2 comes back when the screen reopens
            Assert.Equal(269000, Cell(Grid(Part12("parta")), 2, 1));
        }

        /// <summary>Tables 2 and 3 also offer "Import as per Schedule", clear of Close.</summary>
        [Fact]
        public void ImportAsPerScheduleIsShownClearOfClose()
        {
            Return();
            FrmPart12 f = Part12("parta");
            Button sch = Ctl<Button>(f, "CmdImportAsPerSch");
            Assert.True(sch.Visible && !sch.Bounds.IntersectsWith(Ctl<Button>(f, "CmdClose").Bounds));
        }

        /// <summary>Annexure G (Non Audit): rows imported from Excel show in its grid; the import button is clear of Close.</summary>
        [Fact]
        public void AnnexureGImportFromExcelShowsTheRows()
        {
            Return();
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sh = wb.CreateSheet("AnnexG");
            object[][] rows = { new object[] { "Name of Dealer", "TIN or RC Number*", "Declaration or Certificate Type", "Issuing State", "Declaration No", "Gross Amount", "Amount for which declaration received" },
                new object[] { "Gupta Traders", "27111111111", "C", "Gujarat", "D-17", 50000.0, 50000.0 } };
            for (int r = 0; r < rows.Length; r++)
            {
                NPOI.SS.UserModel.IRow row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]); else row.CreateCell(c).SetCellValue((double)rows[r][c]);
            }
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vnx-annexg-" + Guid.NewGuid().ToString("N") + ".xls");
            using (System.IO.FileStream fs = System.IO.File.Create(path)) wb.Write(fs);

            FrmPart12 f = Part12("DOPNEW", "AnnXG");
            Assert.False(Ctl<Button>(f, "CmdExcel").Bounds.IntersectsWith(Ctl<Button>(f, "CmdClose").Bounds));
            List<string> shown = TestData.Answering(() => f.GetType().GetMethod("CmdExcel_Click", Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.OK, TestData.Choosing(Ctl<FileDialog>(f, "openFileDialog1"), path));
            Assert.Contains("1 Record Import Successfully", shown);
            Assert.Equal(new object[] { "Gupta Traders", "27111111111V" }, new[] { Grid(f)[1, 0].Value, Grid(f)[2, 0].Value });
            // the sheet reads again and again on the same screen
            MethodInfo open = f.GetType().GetMethod("OpenEcelSheet", Any);
            object[] args = { path, "AnnexG", "SELECT `Name of Dealer` FROM [AnnexG$]" };
            Assert.Empty(Answer(() => { open.Invoke(f, args); Assert.Equal(1, ((DataTable)open.Invoke(f, args)).Rows.Count); }));
        }

        /// <summary>Each grid of Parts I and II keeps what is typed once saved.</summary>
        [Theory]
        [InlineData("parta", 4, 3, "5000")]
        [InlineData("partb", 4, 3, "700")]
        [InlineData("partc", 1, 3, "300")]
        [InlineData("Qlf", 0, 1, "Stock not verified")]
        [InlineData("PRA", 0, 1, "12")]
        [InlineData("RUA", 0, 2, "Luxury Tax Act")]
        [InlineData("OI", 0, 1, "Retail trade")]
        [InlineData("DOPNEW", 0, 1, "Gupta Traders")]
        public void PartOneAndTwoGridsSaveAndReload(string cNode, int nRow, int nCol, string cValue)
        {
            Return();
            FrmPart12 f = Part12(cNode);
            DataGridView g = Grid(f);
            if (g.Rows[nRow].IsNewRow) g.Rows.Add();
            if (cNode == "DOPNEW") g[2, nRow].Value = "27111111111";
            g[nCol, nRow].Value = cValue;
            Run(f, "button1_Click");
            f.Close();
            g = Grid(Part12(cNode));
            Assert.Equal(cValue, Program.val(cValue) > 0 ? Cell(g, nCol, nRow).ToString() : Convert.ToString(g[nCol, nRow].Value));
        }

        /// <summary>Table 2 works out its balances as the audit figures are typed.</summary>
        [Fact]
        public void TableTwoTotals()
        {
            Return();
            DataGridView g = Grid(Part12("parta"));
            int[] rows = { 1, 2, 4, 7, 8, 15, 17, 20, 22 };
            double[] amounts = { 100000, 20000, 10000, 3000, 2000, 500, 400, 300, 200 };
            for (int i = 0; i < rows.Length; i++) g[3, rows[i]].Value = amounts[i].ToString();
            // iii = i - ii; total credits (a)-(d); viii = iv + v - (credits + vii); xiii = viii - (ix..xii); xv = xiii + interest
            Assert.Equal(new double[] { 80000, 5000, 4500, 3800, 4000 }, new[] { 3, 14, 16, 21, 24 }.Select(r => Cell(g, 3, r)));
        }

        /// <summary>Table 3 works out its balances, a cleared interest cell counting as nothing; its "any other" details fill their own row.</summary>
        [Fact]
        public void TableThreeTotalsAndAnyOtherDetails()
        {
            clsDBConnection con = Return();
            TestData.Insert(con, "tblAuditSpecify", "nCodeno", 1, "nFinYear", 2012, "nID", 1, "cDesc", "Refund adjusted", "nAmount", 300, "nAmount2", 200, "cTableId", "UCST");
            FrmPart12 f = Part12("partb");
            DataGridView g = Grid(f);
            g[3, 4].Value = "1000";
            g[3, 12].Value = "70";
            g[3, 12].Value = DBNull.Value;      // the user clears the cell
            g[3, 13].Value = "50";
            Assert.Equal(new double[] { 1000, 1050 }, new[] { 11, 14 }.Select(r => Cell(g, 3, r)));
            string title = null;
            TestData.Answering(() => f.GetType().GetMethod("LnkDetails1_Click", Any).Invoke(f, new object[] { f, EventArgs.Empty }), DialogResult.OK,
                d => { title = ((FrmDetailsParta)d).groupBox1.Text; d.Close(); });
            Assert.Equal(Convert.ToString(g[1, 10].Value), title);
            Assert.Equal(new double[] { 300, 200, 800 }, new[] { Cell(g, 2, 10), Cell(g, 3, 10), Cell(g, 3, 11) });
        }

        /// <summary>Audit and certification, general information and enclosures are panels, not grids; they save and reload.</summary>
        [Fact]
        public void PartOnePanelsSaveAndReload()
        {
            clsDBConnection con = Return();
            TestData.Insert(con, "tblConsultant", "nID", 1, "cFirmName", "Kale & Associates", "cPStatus", "Chartered Accountant");
            FrmPart12 f = Part12("AuditCertification");
            Ctl<ComboBox>(f, "CmbNameFirm").SelectedIndex = 1;
            Ctl<Control>(f, "TxtNameAuditer").Text = "Joshi";
            Ctl<ComboBox>(f, "CmbWhetherAuditComplete").SelectedIndex = 1;      // NO
            Run(f, "button1_Click");
            TreeView tv = Ctl<TreeView>(f, "TVSch1");
            Answer(() => tv.SelectedNode = tv.Nodes.Find("GN", true)[0]);
            Ctl<Control>(f, "TxtNameSoftware").Text = "Tally";
            Run(f, "button1_Click");
            Answer(() => tv.SelectedNode = tv.Nodes.Find("EnclosureSch", true)[0]);
            Ctl<CheckBox>(f, "ChkTaxAudit").Checked = true;
            Run(f, "button1_Click");
            Answer(() => tv.SelectedNode = tv.Nodes.Find("BI", true)[0]);
            DataGridView comm = Ctl<DataGridView>(f, "GrdComm");
            comm[1, 0].Value = "Rice";          // no schedule entry
            comm[1, 1].Value = "Oil";
            comm[2, 1].Value = "2";
            Run(f, "button1_Click");
            f.Close();

            f = Part12("AuditCertification");
            Assert.Equal("Kale & Associates", Ctl<ComboBox>(f, "CmbNameFirm").Text);
            Assert.Equal("Joshi", Ctl<Control>(f, "TxtNameAuditer").Text);
            Assert.Equal("NO", Ctl<ComboBox>(f, "CmbWhetherAuditComplete").Text);
            tv = Ctl<TreeView>(f, "TVSch1");
            Answer(() => tv.SelectedNode = tv.Nodes.Find("GN", true)[0]);
            Assert.Equal("Tally", Ctl<Control>(f, "TxtNameSoftware").Text);
            Answer(() => tv.SelectedNode = tv.Nodes.Find("EnclosureSch", true)[0]);
            Assert.True(Ctl<CheckBox>(f, "ChkTaxAudit").Checked);
            Answer(() => tv.SelectedNode = tv.Nodes.Find("BI", true)[0]);
            comm = Ctl<DataGridView>(f, "GrdComm");
            Assert.Equal(new object[] { "Rice", "Oil", "2" }, new[] { comm[1, 0].Value, comm[1, 1].Value, comm[2, 1].Value });
        }

        /// <summary>Enclosures tick the schedule of the current return's dealer type (Form 231: I, 232: II, 233: III); with no return, that of Form 231.</summary>
        [Theory]
        [InlineData(0, 18, "ChkSch1")]
        [InlineData(1, 18, "ChkSch2")]
        [InlineData(2, 18, "ChkSch3")]
        [InlineData(1, 0, "ChkSch1")]
        public void EnclosuresTickTheDealersSchedule(int nTypeDealer, int nPeriod, string cBox)
        {
            Return(nTypeDealer);
            clsCommon.nPeriodID = nPeriod;
            FrmPart12 f = Part12("EnclosureSch");
            Assert.Equal(new[] { cBox }, new[] { "ChkSch1", "ChkSch2", "ChkSch3" }.Where(c => Ctl<CheckBox>(f, c).Checked));
        }

        /// <summary>"Import from Previous Year" replaces the year's rows with last year's; with nothing last year it says so.</summary>
        [Fact]
        public void PreviousYearCopy()
        {
            clsDBConnection con = Return();
            TestData.Insert(con, "tblAuditBusInfoOAct", "nCodeNo", 1, "nFinYear", 2011, "nID", 1, "cActName", "Service Tax", "cRegNo", "ST-9");
            TestData.Insert(con, "tblAuditBusInfoOAct", "nCodeNo", 1, "nFinYear", 2012, "nID", 2, "cActName", "Excise", "cRegNo", "EX-1");
            FrmPart12 f = Part12("RUA");
            Assert.Contains("Import Successfully", Run(f, "CmdImportPreYear_Click"));
            Assert.Equal("ST-9", con.ExecuteResult("select cRegNo from tblAuditBusInfoOAct where nFinYear = 2012"));
            Assert.Equal("ST-9", Convert.ToString(Grid(f)[3, 0].Value));
            TreeView tv = Ctl<TreeView>(f, "TVSch1");
            Answer(() => tv.SelectedNode = tv.Nodes.Find("GN", true)[0]);
            Assert.Contains("No Record Found In Prevoius Year", Run(f, "CmdImportPreYear_Click"));
        }

        /// <summary>Close (or the ratios' Exit) first hides the ratios; the next Close closes the screen.</summary>
        [Fact]
        public void CloseHidesTheRatiosThenCloses()
        {
            Return();
            FrmPart12 f = Part12("BI1");
            Run(f, "CmdRatio_Click");
            Run(f, "CmdClose_Click");
            Assert.False(f.IsDisposed || Ctl<Control>(f, "GrpRatio").Visible);
            Run(f, "CmdRatio_Click");
            Run(f, "CmdExit_Click");        // the ratio panel's own Exit
            Run(f, "CmdClose_Click");
            Assert.True(f.IsDisposed);
        }

        /// <summary>Table 2 "(iv) If any other" details: every row typed gets its Sr. No. and is saved.</summary>
        [Fact]
        public void DetailRowsTypedAreNumberedAndSaved()
        {
            clsDBConnection con = Return();
            FrmDetailsParta.VDetails = "IFAnyotherparta";
            FrmDetailsParta f = new FrmDetailsParta();
            Answer(f.Show);
            DataGridView g = Ctl<DataGridView>(f, "DGRD");
            foreach (string cDesc in new[] { "Freight", "Insurance", "Octroi" })
            {
                g.CurrentCell = g[2, g.NewRowIndex];   // the user steps into the new row and types
                g.BeginEdit(true);
                g.EditingControl.Text = cDesc;
                g.NotifyCurrentCellDirty(true);
                g.EndEdit();
            }
            Assert.Equal(new[] { "1", "2", "3" }, new[] { 0, 1, 2 }.Select(r => Convert.ToString(g[1, r].Value)));
            Run(f, "CmdSave_Click");
            Assert.Equal("3", con.ExecuteResult("select count(*) from tblAuditSpecify where cTableId = 'IFAnyotherparta'"));
        }

        /// <summary>The activity-code picker writes the chosen class into the Activity Code grid.</summary>
        [Fact]
        public void NewActivityCodeFillsTheRow()
        {
            Return();
            FrmPart12 f = Part12("OI");
            FrmNewACode pick = new FrmNewACode(Grid(f));
            Answer(pick.Show);
            Ctl<Control>(pick, "TxtSearch").Text = "Growing of rice";
            DataGridView codes = Ctl<DataGridView>(pick, "GrdCode");
            codes.CurrentCell = codes[0, 0];
            Run(pick, "CmdSelect_Click");
            Assert.Equal(new[] { "Growing of rice", "0112" }, new[] { Grid(f)[1, 0].Value, Grid(f)[2, 0].Value });
        }

        // ---------------------------------------------------------------- Schedules I - VI

        /// <summary>Schedule I "as per return": the year's figures of the Form 231 returns.</summary>
        [Fact]
        public void ScheduleOneImportAsPerReturn()
        {
            Return();
            FrmAuditReport f = Schedule(1, "NetTurnoverofSalesLiableSchedule1");
            DataGridView g = Grid(f);
            Assert.Contains("Import Successfully", Run(f, "button3_Click"));
            // consignment transfers, tax-free sales, job work charges, and the net turnover liable to tax
            Assert.Equal(new double[] { 5000, 3000, 1000, 240000 }, new[] { 6, 8, 17, 19 }.Select(r => Cell(g, 2, r)));
            f.Close();
            f = Schedule(1, "TaxPayableSchedule1");
            Run(f, "button3_Click");
            g = Grid(f);
            Assert.Equal(new[] { "5.00", "12.50" }, new[] { g[1, 0].Value, g[1, 1].Value });
            Assert.Equal(new double[] { 40000, 200000 }, new[] { Cell(g, 2, 0), Cell(g, 2, 1) });
        }

        /// <summary>Schedule I tax payable "as per return" for type-2 returns (option 1): ET payable stays in 6B(d), the last period's credit carried forward goes to 6B(e).</summary>
        [Fact]
        public void ScheduleOneComputationImportForTypeTwo()
        {
            clsDBConnection con = Return(2);
            TestData.Insert(con, "tblOption", "nID", 1, "nSchImp", 1);
            con.Execute("update tblInputTaxCredit set nETPayable = 500, nExcessCrFwd = nPeriod * 100");
            FrmAuditReport f = Schedule(1, "ComputationOfTaxPayableSchedule1");
            Assert.Contains("Import Successfully", Run(f, "button3_Click"));
            Assert.Equal(new double[] { 1000, 1800 }, new[] { 14, 15 }.Select(r => Cell(Grid(f), 2, r)));
        }

        /// <summary>Schedule II "as per return" counts only the Form 232 (composition) returns.</summary>
        [Fact]
        public void ScheduleTwoImportAsPerReturn()
        {
            clsDBConnection con = Return(1);
            TestData.Insert(con, "tblSaleoutput", "nCodeNo", 1, "nFinYear", 2012, "nPeriod", 17, "nReturnID", 0, "nTotalTurnoverRet", 50000, "nLessSalesRet", 2000, "nTotalTrunoverBaker", 7000);
            TestData.Insert(con, "tblSaleoutputDetails", "nCodeNo", 1, "nFinYear", 2012, "nPeriod", 17, "nReturnID", 0, "nID", 1, "nRates", 8, "nSalesAmt", 50000, "nTax", 4000);
            FrmAuditReport f = Schedule(2, "NetTurnoverofSalesLiableSchedule2");
            Run(f, "button3_Click");
            DataGridView g = Grid(f);
            // gross = composition sales + other sales; retailer total, excluded, balance; baker; total under composition
            Assert.Equal(new double[] { 66000, 9000, 50000, 2000, 48000, 7000, 55000 }, new[] { 1, 2, 5, 6, 9, 13, 18 }.Select(r => Cell(g, 2, r)));
            f.Close();
            f = Schedule(2, "TaxPayableSchedule2");
            Run(f, "button3_Click");
            Assert.Equal(new object[] { "8.00", "50000", "4000" }, new[] { 1, 2, 3 }.Select(c => Grid(f)[c, 0].Value));
        }

        /// <summary>Each schedule's net turnover grid works out its balances and keeps them once saved.</summary>
        [Theory]
        [InlineData(1, "NetTurnoverofSalesLiableSchedule1", "1=100000 2=20000 4=3000 8=5000", "3=80000 19=72000")]
        [InlineData(2, "NetTurnoverofSalesLiableSchedule2", "1=100000 2=20000 5=50000 6=3000 7=5000 11=1000", "3=80000 8=8000 9=42000 18=43000")]
        [InlineData(3, "NetTurnoverofSalesLiableSchedule3", "1=100000 2=20000 4=3000 6=5000", "3=80000 5=77000 9=72000 26=72000")]
        [InlineData(4, "NetTurnoverofSalesLiableSchedule4", "1=100000 2=20000 4=3000 8=5000", "3=80000 18=72000")]
        [InlineData(5, "NetTurnoverofSalesLiableSchedule5", "1=100000 2=20000 4=3000 8=5000", "3=80000 17=72000")]
        [InlineData(6, "NetTurnoverofSalesLiableSchedule6", "1=100000 2=20000 11=5000", "10=80000 15=75000")]
        [InlineData(5, "NetTurnoverofSalesLiableSchedule5", "1=100000 2=20000", "3=80000 17=80000")]
        [InlineData(5, "PurchaseEligible", "1=100000 2=20000", "3=80000 15=80000")]
        public void ScheduleTotalsSaveAndReload(int nSch, string cNode, string cInputs, string cTotals)
        {
            Return();
            Func<string, int[]> rows = x => x.Split(' ').Select(p => int.Parse(p.Split('=')[0])).ToArray();
            Func<string, double[]> amounts = x => x.Split(' ').Select(p => double.Parse(p.Split('=')[1])).ToArray();
            FrmAuditReport f = Schedule(nSch, cNode);
            DataGridView g = Grid(f);
            for (int i = 0; i < rows(cInputs).Length; i++) g[3, rows(cInputs)[i]].Value = amounts(cInputs)[i].ToString();
            Assert.Equal(amounts(cTotals), rows(cTotals).Select(r => Cell(g, 3, r)));
            Assert.Equal(100000, Cell(g, 4, 1));   // difference: audit less return
            Run(f, "button1_Click");
            f.Close();
            g = Grid(Schedule(nSch, cNode));
            Assert.Equal(amounts(cInputs).Concat(amounts(cTotals)), rows(cInputs).Concat(rows(cTotals)).Select(r => Cell(g, 3, r)));
        }

        /// <summary>Schedule IV, tax payable or refundable: row c is a - b and row d is b - a, neither below 0.</summary>
        [Fact]
        public void ScheduleFourPayableAndRefundableRows()
        {
            Return();
            DataGridView g = Grid(Schedule(4, "CompTaxPayableSchedule4"));
            g[3, 4].Value = "50000";            // credit available (b)
            g[3, 13].Value = "80000";           // tax payable (a)
            Assert.Equal(new double[] { 50000, 80000, 30000, 0 }, new[] { 23, 22, 24, 25 }.Select(r => Cell(g, 3, r)));
        }

        /// <summary>Schedule V, like the other schedules, keeps a grid's edits when another node is clicked.</summary>
        [Fact]
        public void ScheduleFiveSavesOnNodeClick()
        {
            Return();
            FrmAuditReport f = Schedule(5, "NetTurnoverofSalesLiableSchedule5");
            Grid(f)[3, 4].Value = "3000";
            Run(f, "TVSch5_Click");
            f.Close();
            Assert.Equal(3000, Cell(Grid(Schedule(5, "NetTurnoverofSalesLiableSchedule5")), 3, 4));
        }

        /// <summary>Rate-wise grids: tax = amount x rate, rounded half away from zero; a rate over 100 becomes 100.</summary>
        [Theory]
        [InlineData(1, "TaxPayableSchedule1", "12.5", "8004", 1001)]
        [InlineData(3, "TaxPayableSchedule3", "5", "250", 13)]
        [InlineData(6, "SalesTaxable81", "2", "20000", 400)]
        [InlineData(4, "TaxPayableOthers", "150", "100", 100)]
        public void RateWiseTax(int nSch, string cNode, string cRate, string cAmount, double nTax)
        {
            Return();
            FrmAuditReport f = Schedule(nSch, cNode);
            DataGridView g = Grid(f);
            g.Rows.Add();
            g[1, 0].Value = cRate;
            g[4, 0].Value = cAmount;
            Assert.Equal(nTax, Cell(g, 5, 0));
            Assert.Equal(nTax, Cell(g, 6, 0));
            Run(f, "button1_Click");
            f.Close();
            Assert.Equal(nTax, Cell(Grid(Schedule(nSch, cNode)), 5, 0));
        }

        /// <summary>Annexure E, Full Set Off, "Auto": one line per rate, eligible purchases less those not eligible; Save keeps them.
        /// Each table of Annexure E is saved with its total box as a line at rate 0, which gives no set-off line.</summary>
        [Fact]
        public void FullSetOffAutoFillsOneLinePerRate()
        {
            clsDBConnection con = Return();
            int n = 0;
            foreach (object[] r in new[] { new object[] { "Annex1Sch1", 0, 0, 0 }, new object[] { "Annex1Sch1", 4, 5000, 200 }, new object[] { "Annex1Sch1", 5, 8000, 400 }, new object[] { "Annex3Sch1", 5, 1000, 50 } })
                TestData.Insert(con, "tblTableRateData", "nID", ++n, "nCodeNo", 1, "nFinYear", 2012, "cTableID", r[0], "cRate", r[1], "cAmt1", r[2], "cAmt2", r[3]);
            FrmAuditReport f = Schedule(1, "AnnexFullSetSch1");
            Run(f, "CmdPrint_Click");
            DataGridView g = Grid(f);
            Assert.Equal(new[] { "4.00", "5.00" }, new[] { g[1, 0].Value, g[1, 1].Value });
            Assert.Equal(new double[] { 5000, 200, 7000, 350 }, new[] { Cell(g, 2, 0), Cell(g, 3, 0), Cell(g, 2, 1), Cell(g, 3, 1) });
            Run(f, "button1_Click");
            Assert.Equal("4:5000:200 5:7000:350", string.Join(" ", con.setDataSet("select cRate, cAmt1, cAmt2 from tblTableRateData where cTableID='AnnexFullSetSch1' and cRate<>0 order by cRate", "t").Rows.Cast<DataRow>().Select(d => d[0] + ":" + d[1] + ":" + d[2])));
        }

        /// <summary>Annexure E, reduction u/s 53 and purchases not eligible: a row whose rule is left blank is saved under the default rule.</summary>
        [Theory]
        [InlineData("Annex5Sch1", "cRule", "53(1)")]
        [InlineData("Annex3Sch1", "cRules", "54 (a)")]
        public void AnnexureRowWithoutRuleSavesUnderTheDefault(string cNode, string cColumn, string cRule)
        {
            clsDBConnection con = Return();
            FrmAuditReport f = Schedule(1, cNode);
            DataGridView g = Grid(f);
            if (g.Rows[0].IsNewRow) g.Rows.Add();
            g[1, 0].Value = "5.00";
            g[2, 0].Value = "4000";
            g[3, 0].Value = "200";
            Run(f, "button1_Click");
            Assert.Equal(cRule, con.ExecuteResult("select " + cColumn + " from tblTableRateData where cTableID='" + cNode + "' and cRate=5"));
        }

        /// <summary>Annexure E, Full Set Off: the purchase-tax panel, the set-off panel and the buttons stack without overlapping.</summary>
        [Fact]
        public void FullSetOffPanelsStackClearOfEachOther()
        {
            Return();
            FrmAuditReport f = Schedule(1, "AnnexFullSetSch1");
            Control[] stack = { Ctl<GroupBox>(f, "groupBoxPTP"), Ctl<GroupBox>(f, "groupBoxFullSet"), Ctl<GroupBox>(f, "CmdGroup") };
            for (int i = 1; i < stack.Length; i++)
                Assert.True(stack[i].Top >= stack[i - 1].Bottom, stack[i].Name);
        }

        /// <summary>An amount cell given a letter shows the code's message and drops the key; digits go in.</summary>
        [Theory]
        [InlineData(1, "NetTurnoverofSalesLiableSchedule1", 4, 3, 'a', true)]
        [InlineData(1, "NetTurnoverofSalesLiableSchedule1", 4, 3, '7', false)]
        [InlineData(1, "TaxPayableSchedule1", 0, 2, 'x', true)]
        [InlineData(6, "ComputationOfTaxPayableSchedule6", 2, 3, '-', true)]
        public void AmountCellRefusesText(int nSch, string cNode, int nRow, int nCol, char cKey, bool bRefused)
        {
            Return();
            FrmAuditReport f = Schedule(nSch, cNode);
            DataGridView g = Grid(f);
            if (g.Rows[nRow].IsNewRow) g.Rows.Add();
            g.CurrentCell = g[nCol, nRow];
            g.BeginEdit(true);
            KeyPressEventArgs key = new KeyPressEventArgs(cKey);
            List<string> shown = Answer(() => g.EditingControl.GetType().GetMethod("OnKeyPress", Any).Invoke(g.EditingControl, new object[] { key }));
            Assert.Equal(bRefused, key.Handled);
            Assert.Equal(bRefused ? new[] { "Please Enter Numeric/Positive Value" } : new string[0], shown.ToArray());
        }

        /// <summary>Annexure I: an amount cell that already has two decimals still takes backspace, and a digit typed before the point.</summary>
        [Theory]
        [InlineData(6, "SalesSupported", 7, '\b', 5)]
        [InlineData(6, "SalesSupported", 7, '5', 0)]
        public void TwoDecimalAmountCellTakesCorrections(int nSch, string cNode, int nCol, char cKey, int nCaret)
        {
            Return();
            FrmAuditReport f = Schedule(nSch, cNode);
            DataGridView g = Grid(f);
            if (g.Rows[0].IsNewRow) g.Rows.Add();
            g[nCol, 0].Value = "12.34";
            g.CurrentCell = g[nCol, 0];
            g.BeginEdit(false);
            ((TextBox)g.EditingControl).SelectionStart = nCaret;
            KeyPressEventArgs key = new KeyPressEventArgs(cKey);
            Answer(() => g.EditingControl.GetType().GetMethod("OnKeyPress", Any).Invoke(g.EditingControl, new object[] { key }));
            Assert.False(key.Handled);
        }

        /// <summary>Annexure K works out additions, deductions and the turnover as per return; OK copies its lines into the schedule.</summary>
        [Fact]
        public void AnnexureKFillsTheScheduleGrid()
        {
            clsDBConnection con = Return();
            FrmAuditReport f = Schedule(1, "DeterminationTOSch1");
            Run(f, "CmdAnenxureK_Click");
            DataGridView k = Ctl<DataGridView>(f, "DGAnnexureK");
            k[2, 0].Value = "500000";           // turnover as per profit and loss account
            k[1, 2].Value = "Sales returns booked after March";
            k[2, 2].Value = "10000";            // an addition
            k[1, 29].Value = "Job work charges";
            k[2, 29].Value = "4000";            // a deduction
            Assert.Equal(new double[] { 10000, 4000, 506000 }, new[] { 27, 34, 35 }.Select(r => Cell(k, 2, r)));
            Run(f, "Cmdok_Click");              // Yes: overwrite the schedule's lines
            DataGridView g = Grid(f);
            Assert.Equal(new double[] { 500000, 10000, 4000, 506000 }, Enumerable.Range(0, 4).Select(r => Cell(g, 2, r)));
            Run(f, "button1_Click");
            Assert.Equal("4", con.ExecuteResult("select count(*) from tblBalanceSheet where cFormID = 'DeterminationTOSch1'"));
        }

        /// <summary>Annexure J of a schedule (the Form 801 screen its node opens) saves its rows under the schedule's key.</summary>
        [Fact]
        public void AnnexureJRowsSave()
        {
            clsDBConnection con = Return();
            Frm801.vTypeGrd = "AnnexJSch1";
            Frm801 f = new Frm801();
            Answer(f.Show);
            DataGridView g = Ctl<DataGridView>(f, "GrdForm801");
            g.Rows.Add();
            g[1, 0].Value = "Gupta Traders";
            g[3, 0].Value = "27111111111";
            g[4, 0].Value = "5000";
            Run(f, "CmdSave_Click");
            Assert.Equal("27111111111", con.ExecuteResult("select cTINCustSupp from tblForm801 where cTableId like '%AnnexJSch1'"));
        }

        /// <summary>The remarks list: a row clicked, then the search narrowed below it, and Select
        /// leaves the list open and the caller's cell as it was.</summary>
        [Fact]
        public void RemarksSelectAfterANarrowedSearch()
        {
            clsDBConnection con = Return();
            foreach (string c in new[] { "Advance", "Agent", "Audit fee", "Bank charges" })
                TestData.Insert(con, "tblDescription", "nID", 1, "cDescription", c);
            DataGridView caller = new DataGridView();
            FrmAddRemarks f = new FrmAddRemarks(caller);
            Answer(f.Show);
            f.GetType().GetMethod("GrdRemarks_CellClick", Any).Invoke(f, new object[] { f, new DataGridViewCellEventArgs(0, 3) });
            Ctl<Control>(f, "TxtDesSearch").Text = "Ad";
            Run(f, "Cmdselect_Click");
            Assert.True(f.Visible);
            f.Close();
        }

        /// <summary>Annexure D import from Excel: an amount cell holding text counts as 0, a negative one is kept, and Save keeps both rows.</summary>
        [Fact]
        public void TdsImportTakesTextAndNegativeAmounts()
        {
            clsDBConnection con = Return();
            string path = Xls("TDS detail", new[] {
                new object[] { "Contractor Code*", "Name Of Contractor*", "TIN", "Turnover on which TDS made *", "Amount of tax deducted *", "Amount paid *", "Amount of Tax to be deducted", "Date of Payment", "Interest Amount" },
                new object[] { "C1", "Gupta Traders", "27111111111", 100000.0, 2000.0, 100000.0, 2000.0, "", "Nil" },
                new object[] { "C2", "Shah Builders", "27222222222", -10000.0, -200.0, 0.0, 0.0, "", "" } });
            FrmAuditReport f = Schedule(1, "TBTDSSch1");
            Assert.Contains("Import Successfully", Import(f, "CmdImportTDS_Click", path));
            Run(f, "button1_Click");
            Assert.Equal("100000:2000:0 -10000:-200:0", string.Join(" ", con.setDataSet("select cAmt1, cAmt2, cQuantum from tblTableTaxData where cTableID='TBTDSSch1' order by cAmt1 desc", "t").Rows.Cast<DataRow>().Select(d => d[0] + ":" + d[1] + ":" + d[2])));
        }

        /// <summary>Annexure I import reads the rows of its own sheet, wherever that sheet stands in the workbook.</summary>
        [Fact]
        public void AnnexureIImportReadsItsOwnSheet()
        {
            clsDBConnection con = Return();
            string path = Xls("Notes", new[] { new object[] { "Fill in the sheet Annexure I" } },
                "Annexure I", new[] {
                new object[] { "Name of Dealer", "TIN", "Invoice No", "Invoice Date", "Amount", "Rate", "Tax Amount", "Declaration" },
                new object[] { "Gupta Traders", "27111111111", "INV-7", "12/10/2012", 50000.0, "2%", 1000.0, "C" } });
            FrmAuditReport f = Schedule(6, "SalesSupported");
            Assert.Contains("Import Successfully", Import(f, "CmdImport_Click", path));
            Assert.Equal("Gupta Traders", con.ExecuteResult("select cName from tblTableForm where cTableID='SalesSupported'"));
        }

        [Fact]
        public void NonAuditAnnexureCDealersSave()
        {
            clsDBConnection con = Return();
            FrmAuditNonAuditDealers.AnnexType = "AnnXC";
            FrmAuditNonAuditDealers f = new FrmAuditNonAuditDealers();
            Answer(f.Show);
            DataGridView g = Ctl<DataGridView>(f, "GrdNonAudit");
            g.Rows.Add();
            g[1, 0].Value = "Gupta Traders";
            g[3, 0].Value = "27123";            // a TIN shorter than 11 is cleared
            Assert.Equal("", Convert.ToString(g[3, 0].Value));
            g[3, 0].Value = "27111111111";
            Run(f, "CmdSAve_Click");
            Assert.Equal("27111111111", con.ExecuteResult("select cTIN from tblAnnexureCSch1"));
            Assert.Equal(2, g.Rows.Count);      // the stored row and the new row, not a blank row more per save
        }

        // ---------------------------------------------------------------- Form 710, acceptance, MIS

        [Fact]
        public void Form710SavesAndReloads()
        {
            clsDBConnection con = Return();
            Frm710 f = new Frm710();
            Answer(f.Show);
            Ctl<RadioButton>(f, "Opt4").Checked = true;
            Ctl<TextBox>(f, "TxtAnyOther").Text = "Filed late";
            Assert.Contains("Save Successfully ", Run(f, "CmdSave_Click"));
            f.Close();
            f = new Frm710();
            Answer(f.Show);
            Assert.True(Ctl<RadioButton>(f, "Opt4").Checked);
            Assert.Equal("Filed late", Ctl<TextBox>(f, "TxtAnyOther").Text);
        }

        /// <summary>Each year keeps its own answers: a later year starts blank and saves beside the earlier one.</summary>
        [Fact]
        public void Form710SavesEachYearApart()
        {
            clsDBConnection con = Return();
            Frm710 f = new Frm710();
            Answer(f.Show);
            Ctl<TextBox>(f, "TxtAnyOther").Text = "Filed late";
            Run(f, "CmdSave_Click");
            f.Close();
            clsCommon.nFyear = 2013;
            f = new Frm710();
            Answer(f.Show);
            Assert.Equal("", Ctl<TextBox>(f, "TxtAnyOther").Text);
            Ctl<TextBox>(f, "TxtAnyOther").Text = "Books with auditor";
            Run(f, "CmdSave_Click");
            Assert.Equal("Books with auditor", con.ExecuteResult("select cAnyOther from tblForm710 where nFinYear = 2013"));
        }

        [Fact]
        public void DealersAcceptanceSavesAndReloads()
        {
            Return();
            FrmSRDealersacceptance f = new FrmSRDealersacceptance();
            Answer(f.Show);
            DataGridView g = Ctl<DataGridView>(f, "GRDSRDA"), s = Ctl<DataGridView>(f, "grdsec61");
            g[3, 0].Value = "2500";
            g[6, 0].Value = "1";                // as CellEndEdit marks an edited row
            s[1, 0].Value = "CIN-77";
            s[2, 0].Value = "2500";
            Ctl<Control>(f, "TxtReason").Text = "Accepted in full";
            Run(f, "CmdSave_Click");
            f.Close();
            f = new FrmSRDealersacceptance();
            Answer(f.Show);
            Assert.Equal(new object[] { "2500", "CIN-77", "2500", "Accepted in full" },
                new object[] { Ctl<DataGridView>(f, "GRDSRDA")[3, 0].Value, Ctl<DataGridView>(f, "grdsec61")[1, 0].Value, Ctl<DataGridView>(f, "grdsec61")[2, 0].Value, Ctl<Control>(f, "TxtReason").Text });
        }

        [Fact]
        public void AuditMisSavesAndLists()
        {
            Return();
            FrmAuditApplicableMIS f = new FrmAuditApplicableMIS();
            Answer(f.Show);
            DataGridView g = Ctl<DataGridView>(f, "GrdNameOfCAFirm");
            g[4, 0].Value = true;
            g[5, 0].Value = "Kale & Associates";
            g[8, 0].Value = "5-1-2013";         // dates are written back as dd/MM/yyyy
            g[9, 0].Value = "F-101";
            Assert.Equal("05/01/2013", g[8, 0].Value);
            Run(f, "CmdSave_Click");
            f.Close();
            f = new FrmAuditApplicableMIS();
            Answer(f.Show);
            Ctl<ComboBox>(f, "CmbSearch").SelectedIndex = 0;
            Ctl<Control>(f, "TxtSearch").Text = "Client";
            Run(f, "CmdSearch_Click");
            g = Ctl<DataGridView>(f, "GrdNameOfCAFirm");
            Assert.Equal(new object[] { true, "Kale & Associates", "05/01/2013", "F-101" }, new[] { 4, 5, 8, 9 }.Select(c => g[c, 0].Value));
        }

        // ---------------------------------------------------------------- rules

        /// <summary>ClsNewFunctionForSch3 adds up the year's Form 233 (dealer type 2) returns only.</summary>
        [Theory]
        [InlineData(2, 27000, 14000, 300)]
        [InlineData(0, 0, 0, 0)]
        public void ScheduleThreeYearTotals(int nTypeDealer, double nVatPayable, double nChallans, double nCstAdjusted)
        {
            // a CST adjustment in the first half, while the second half is the one selected
            TestData.Insert(Return(nTypeDealer), "tblVATTaxRAODetails", "nCodeNo", 1, "nFinYear", 2012, "nPeriod", 17, "nReturnID", 0, "cNature", "CST", "nAmtAdj", 300);
            ClsNewFunctionForSch3 o = new ClsNewFunctionForSch3();
            Assert.Equal(new[] { nVatPayable, nChallans, nCstAdjusted }, new[] { o.VATTaxPayable(), o.VATTaxChallanAmountAdvance(), o.CSTDetailRAO() });
        }
    }
}
