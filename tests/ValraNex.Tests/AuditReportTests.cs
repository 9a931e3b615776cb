using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValraNex.Tests
{
    public class AuditReportTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        static T Ctl<T>(object f, string cName) { return (T)f.GetType().GetField(cName, Any).GetValue(f); }

        /// <summary>Runs a job, answering every message box it shows with 'reply'; gives the texts shown.</summary>
        static List<string> Answer(Action job, DialogResult reply = DialogResult.Yes)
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
            try { job(); }
            finally { t.Stop(); t.Dispose(); }
            return shown;
        }

        /// <summary>Runs an event handler of a form (sender, EventArgs.Empty).</summary>
        static List<string> Run(object f, string cHandler, DialogResult reply = DialogResult.Yes)
        {
            return Answer(() => f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty }), reply);
        }

        static void Log(string s) { System.IO.File.AppendAllText("/tmp/a2/probe/log.txt", s + "\n"); }


        static IEnumerable<TreeNode> Leaves(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Nodes.Count == 0) yield return n;
                foreach (TreeNode c in Leaves(n.Nodes)) yield return c;
            }
        }

        static string Grid(DataGridView g)
        {
            return string.Join("\n", g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))));
        }

        [Theory]
        [InlineData("Schedule1", "")]
        [InlineData("Schedule2", "")]
        [InlineData("Schedule3", "")]
        [InlineData("Schedule4", "")]
        [InlineData("Schedule5", "")]
        [InlineData("Schedule6", "")]
        [InlineData("Schedule1", "AnnXCD")]
        [InlineData("Schedule6", "AnnXHI")]
        public void ProbeSchedules(string cSch, string cAnnex)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            FrmAuditReport.AnnexT = cAnnex;
            FrmAuditReport f = new FrmAuditReport();
            f.vSchType = cSch;
            List<string> shown = new List<string>();
            try { shown = Answer(f.Show); } catch (Exception e) { Log(cSch + cAnnex + " OPEN FAIL " + e); return; }
            TreeView tv = Ctl<TreeView>(f, "TVSch" + cSch.Substring(8));
            DataGridView g = Ctl<DataGridView>(f, "datagridview1");
            foreach (TreeNode n in Leaves(tv.Nodes).ToList())
            {
                string where = cSch + cAnnex + "/" + n.Name + " (" + n.Text + ")";
                Log("> " + where);
                try
                {
                    shown = Answer(() => tv.SelectedNode = n);
                    if (n.Name.StartsWith("AnnexJ")) { Log(where + " skipped"); continue; }
                    int nSet = 0;
                    bool bList = g.Rows.Count <= 3 && g.AllowUserToAddRows;
                    if (bList) { Answer(() => g.Rows.Add(2)); }
                    foreach (DataGridViewRow r in g.Rows)
                        foreach (DataGridViewCell c in r.Cells)
                            if (!c.ReadOnly && c.Visible && !r.IsNewRow && nSet < 200 && (!bList || Convert.ToString(c.Value) == ""))
                            {
                                if (c is DataGridViewComboBoxCell) { var cb = (DataGridViewComboBoxCell)c; if (cb.Items.Count > 0) { c.Value = cb.Items[cb.Items.Count - 1]; nSet++; } }
                                else if (c is DataGridViewTextBoxCell) { c.Value = (c.ColumnIndex == 1 && bList ? "12.5" : (7 + c.ColumnIndex).ToString()); nSet++; }
                            }
                    string before = Grid(g);
                    shown.AddRange(Run(f, "button1_Click"));
                    shown.AddRange(Answer(() => tv.SelectedNode = tv.Nodes[0]));
                    shown.AddRange(Answer(() => tv.SelectedNode = n));
                    string after = Grid(g);
                    Log(where + " rows " + g.Rows.Count + " set " + nSet + (before == after ? " SAME" : " DIFF\n--before\n" + before + "\n--after\n" + after) + (shown.Count > 0 ? " MSG " + string.Join(" / ", shown) : ""));
                }
                catch (Exception e) { Log(where + " FAIL " + (e.InnerException ?? e).ToString().Split('\n').Take(6).Aggregate((a, b) => a + "\n" + b)); }
            }
            f.Close();
        }

        [Fact]
        public void ProbePart1()
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2012, 18, 0, 0);
            TestData.Insert(con, "tblConsultant", "nID", 1, "cFirmName", "Kale & Associates", "cPStatus", "Chartered Accountant");
            FrmPart12.AnnexT = "";
            FrmPart12 f = new FrmPart12();
            f.Show();
            Application.DoEvents();
            ComboBox firm = Ctl<ComboBox>(f, "CmbNameFirm");
            Log("firm items " + firm.Items.Count + " type " + ((DataTable)firm.DataSource).Columns["nID"].DataType);
            firm.SelectedIndex = 1;
            Run(f, "button1_Click");
            Log(string.Join("|", con.Execute("select * from tblAuditCertification", "x").Rows[0].ItemArray));
            f.Close();
            f = new FrmPart12();
            f.Show();
            Application.DoEvents();
            Log("reload firm " + Ctl<ComboBox>(f, "CmbNameFirm").Text + " idx " + Ctl<ComboBox>(f, "CmbNameFirm").SelectedIndex);
        }
    }
}
