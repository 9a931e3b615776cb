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

namespace ValraNex.Tests
{
    /// <summary>The import screens (Form 231 / III-E, REM into Schedules I, VI and III) on workbooks made here.</summary>
    public class ImportTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>An .xls whose second sheet holds the given cells (row, column, value; 1-based as the code reads them).</summary>
        static string Book(int nSheets, params object[] cells)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            for (int i = 1; i <= nSheets; i++)
                wb.CreateSheet("Sheet" + i);
            ISheet sh = wb.GetSheetAt(nSheets - 1);
            // as in the government template, every rate and amount cell holds a number
            for (int r = 19; r < 150; r++)
                foreach (int c in new[] { 9, 14, 18, 21, 24 })
                    (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(0);
            for (int i = 0; i < cells.Length; i += 3)
            {
                IRow row = sh.GetRow((int)cells[i] - 1) ?? sh.CreateRow((int)cells[i] - 1);
                ICell cell = row.GetCell((int)cells[i + 1] - 1) ?? row.CreateCell((int)cells[i + 1] - 1);
                if (cells[i + 2] is string) cell.SetCellValue((string)cells[i + 2]); else cell.SetCellValue(Convert.ToDouble(cells[i + 2]));
            }
            string path = Path.Combine(Path.GetTempPath(), "vnx-imp-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>Runs a handler, answering every message box it shows with 'reply'; gives the texts shown.</summary>
        static List<string> Run(Form f, string cHandler, DialogResult reply = DialogResult.Yes)
        {
            List<string> shown = new List<string>();
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.DialogResult = reply;
                }
            };
            t.Start();
            try { f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }); }
            finally { t.Stop(); t.Dispose(); }
            return shown;
        }

        static T Ctl<T>(Form f, string cName) { return (T)f.GetType().GetField(cName, Any).GetValue(f); }

        static void Tick(Form f, params string[] cBoxes) { foreach (string c in cBoxes) Ctl<CheckBox>(f, c).Checked = true; }


        static void Dump(clsDBConnection con, string title)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("== " + title + "\n");
            foreach (string t in new[] { "tblTableData", "tblTableRateData", "tblSchReduction", "tblTableRAOData", "tblTableChallanData", "tblAuditSpecify" })
                foreach (System.Data.DataRow r in con.Execute("select * from " + t, t).Rows)
                    sb.AppendLine(t + ": " + string.Join("|", r.ItemArray));
            File.AppendAllText("/tmp/imports-x/probe.txt", sb.ToString());
        }

        [Theory]
        [InlineData("FORM_231", false)]
        [InlineData("FORM_231", true)]
        [InlineData("Form_III_(E)", false)]
        [InlineData("Form_III_(E)", true)]
        public void ProbeRem(string cType, bool bOver)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 21, 1, 1);
            List<object> cells = new List<object> { 2, 2, cType, 4, 8, "27123456789V", 4, 9, "27123456789V", 19, 24, 31.0, 19, 26, 3.0, 19, 28, 2013.0, 17, 24, 31.0, 17, 26, 3.0, 17, 28, 2013.0 };
            for (int r = 20; r < 140; r++) { cells.Add(r); cells.Add(22); cells.Add(r * 10.0); cells.Add(r); cells.Add(25); cells.Add(r * 1.0); cells.Add(r); cells.Add(10); cells.Add(r * 100.0); cells.Add(r); cells.Add(15); cells.Add(r * 1000.0); cells.Add(r); cells.Add(19); cells.Add(r * 3.0); }
            foreach (int r in new[] { 38, 39, 42, 43, 52, 53, 60, 67, 68, 81, 110 }) { cells.Add(r); cells.Add(6); cells.Add(0.125); cells.Add(r); cells.Add(7); cells.Add(0.05); }
            string path = Book(2, cells.ToArray());
            FrmRemImport f = new FrmRemImport();
            Ctl<TextBox>(f, "TxtPath").Text = path;
            Ctl<RadioButton>(f, bOver ? "OptOverWrite" : "OptAppend").Checked = true;
            Tick(f, "ChkAsPerReturn", "ChkAsPerAudit");
            if (cType == "FORM_231") Tick(f, "ChkCompNetTurn", "ChkCompTaxPay", "ChkCompTurnPurchase", "ChKPurchEligible", "ChkReduction", "ChkNetTaxPay", "ChkChallanDep", "ChkDetailsRAO");
            else Tick(f, "ChkCompTaxLiab", "ChkSalesTax82", "ChkSales81", "ChkCompCST", "ChkRAO", "ChkAmtpaid");
            List<string> shown = Run(f, "CmdProceed_Click");
            shown.AddRange(Run(f, "CmdProceed_Click"));
            File.AppendAllText("/tmp/imports-x/probe.txt", string.Join(" / ", shown) + "\n");
            Dump(con, cType + " " + bOver);
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void Probe231(int nPrc, bool bOver)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 21, 1, 1);
            List<object> cells = new List<object> { 2, 2, "FORM_231" };
            for (int r = 20; r < 70; r++) { cells.Add(r); cells.Add(22); cells.Add(r * 10.0); cells.Add(r); cells.Add(10); cells.Add(r * 100.0); cells.Add(r); cells.Add(15); cells.Add(r * 1000.0); cells.Add(r); cells.Add(25); cells.Add(r * 1.0); }
            foreach (int r in new[] { 38, 39, 42, 43, 52, 53, 60 }) { cells.Add(r); cells.Add(6); cells.Add(0.125); cells.Add(r); cells.Add(7); cells.Add(0.05); }
            string path = Book(2, cells.ToArray());
            FrmImportFrom231 f = new FrmImportFrom231();
            f.Show();
            Ctl<TextBox>(f, "TxtPath").Text = path;
            Ctl<RadioButton>(f, bOver ? "OptOverWrite" : "OptAppend").Checked = true;
            Microsoft.Office.Interop.Excel.Workbook wb = new Microsoft.Office.Interop.Excel.Application().Workbooks.Add(path);
            f.GetType().GetMethod("Import231", Any).Invoke(f, new object[] { nPrc, con, wb });
            DataGridView g = Ctl<DataGridView>(f, "DGCommon");
            System.Text.StringBuilder sb = new System.Text.StringBuilder("grid " + Ctl<GroupBox>(f, "groupBox1").Text + "\n");
            foreach (DataGridViewRow r in g.Rows) sb.AppendLine(string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
            File.AppendAllText("/tmp/imports-x/probe.txt", sb.ToString());
            List<string> shown = Run(f, "CmdOk_Click");
            File.AppendAllText("/tmp/imports-x/probe.txt", string.Join(" / ", shown) + "\n");
            foreach (string t in new[] { "tblSalesPurchases", "TblPurUnRegDealer", "tblDetailTaxFree", "tblInterStateTurnover", "TbltaxInterStateDtl", "tblSalesDetails", "tblSalesWithinInvoice", "tblTaxableInterstateSale" })
                foreach (System.Data.DataRow r in con.Execute("select * from " + t, t).Rows)
                    File.AppendAllText("/tmp/imports-x/probe.txt", t + ": " + string.Join("|", r.ItemArray) + "\n");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProbeSch3(bool bOver)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 21, 1, 1);
            List<object> cells = new List<object> { 2, 2, "FORM_233" };
            for (int r = 20; r < 150; r++) { cells.Add(r); cells.Add(22); cells.Add(r * 10.0); cells.Add(r); cells.Add(25); cells.Add(r * 1.0); cells.Add(r); cells.Add(10); cells.Add(r * 100.0); cells.Add(r); cells.Add(15); cells.Add(r * 1000.0); cells.Add(r); cells.Add(19); cells.Add(r * 3.0); }
            foreach (int r in new[] { 81, 82, 110, 111, 42 }) { cells.Add(r); cells.Add(6); cells.Add(0.125); cells.Add(r); cells.Add(7); cells.Add(0.05); }
            string path = Book(2, cells.ToArray());
            FrmRemSch3 f = new FrmRemSch3();
            Ctl<TextBox>(f, "TxtPath").Text = path;
            Ctl<RadioButton>(f, bOver ? "OptOverWrite" : "OptAppend").Checked = true;
            Tick(f, "ChkAsPerReturn", "ChkAsPerAudit");
            Ctl<CheckBox>(f, "CkhSelectAll").Checked = true;
            f.GetType().GetMethod("CkhSelectAll_Click", Any).Invoke(f, new object[] { f, EventArgs.Empty });
            List<string> shown = Run(f, "CmdProceed_Click");
            shown.AddRange(Run(f, "CmdProceed_Click"));
            File.AppendAllText("/tmp/imports-x/probe.txt", string.Join(" / ", shown) + "\n");
            Dump(con, "Sch3 " + bOver);
        }

        [Fact]
        public void ProbeReg()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 21, 1, 1);
            ClsERegistration er = new ClsERegistration();
            List<string> res = new List<string>();
            foreach (string r in new[] { "Vol", "Const", "Part", "Exced", "General", "ReturnDetail", "Excee", "Sales", "Purchase", "GeneralPlaces", "GeneralBank", "Owners", "Commo", "KeyPerson", "PT", "Particulars", "Entry" })
            {
                try { res.Add(r + ":" + er.RegAll(r).Rows.Count); } catch (Exception e) { res.Add(r + " FAIL " + e.Message); }
            }
            try { res.Add("RegDetail:" + er.RegDetail().Rows.Count + " " + er.RegDetail().Rows[0]["cClientName"]); } catch (Exception e) { res.Add("RegDetail FAIL " + e.Message); }
            try { res.Add("RegVat:" + er.RegVatDetail().Rows.Count); } catch (Exception e) { res.Add("RegVat FAIL " + e.Message); }
            try { ClsERegistration.PANNo = "ABCDE1234F"; ClsERegistration.Registration_type = "VAT"; er.SaveReaquestId("R1"); er.SaveReaquestId("R1"); res.Add("Req:" + con.ExecuteResult("select count(*) from TblRegisrationRequest")); } catch (Exception e) { res.Add("Req FAIL " + e.Message); }
            try { res.Add("Nature:" + er.FillNatureWork("1") + " Entry:" + er.Entry_SubEntry("1")); } catch (Exception e) { res.Add("Nature FAIL " + e.Message); }
            foreach (string t in new[] { "VAT", "CST", "PTEC", "PTRC" })
            {
                try { ClsERegistration.Registration_type = t; frmOLRegistration f = new frmOLRegistration(); f.Show(); Application.DoEvents(); f.Close(); res.Add("open " + t); } catch (Exception e) { res.Add("open " + t + " FAIL " + e); }
            }
            try { FrmImportSite f = new FrmImportSite(); f.Show(); Application.DoEvents(); f.Close(); res.Add("site open"); } catch (Exception e) { res.Add("site FAIL " + e); }
            File.AppendAllText("/tmp/imports-x/probe.txt", string.Join("\n", res) + "\n");
        }

        [Fact]
        public void RemForm231FillsScheduleI()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 21, 1, 1);
            string path = Book(2, 2, 2, "FORM_231", 4, 8, "27123456789V", 19, 24, 31.0, 19, 26, 3.0, 19, 28, 2013.0,
                23, 22, 5000.0, 24, 22, 700.0);
            FrmRemImport f = new FrmRemImport();
            Ctl<TextBox>(f, "TxtPath").Text = path;
            Tick(f, "ChkAsPerReturn", "ChkCompNetTurn");
            List<string> shown = Run(f, "CmdProceed_Click");
            Assert.Equal(new[] { "x" }, shown);
        }
    }
}
