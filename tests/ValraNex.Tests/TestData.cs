using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps the current client and return in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValraNex.Tests
{
    /// <summary>
    /// Test data on a fresh database made by the program's own clsDataBase, set as the current one.
    /// </summary>
    static class TestData
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static string cTemplate;

        public static clsDBConnection NewDatabase()
        {
            // The program makes the database once; each test gets a copy of that file.
            if (cTemplate == null)
            {
                string cPath = Path.Combine(Path.GetTempPath(), "vnx-" + Guid.NewGuid().ToString("N"), "Data", "DBMVAT.mdb");
                clsDataBase db = new clsDataBase(cPath);
                db.createDB();
                db.Destroy();
                cTemplate = cPath;
            }
            // Screens an earlier test left open are closed first: a date box of theirs would
            // otherwise check itself against this test's period when it loses the focus.
            Answering(() => Application.OpenForms.Cast<Form>().Where(f => f != Program.MdiObj).ToList().ForEach(f => f.Close()));
            // A fresh install has no DataPath.txt (kept by clsDataBase in the folder above the test
            // host's): one kept by an earlier test would send the program to that test's database.
            File.Delete(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "DataPath.txt"));
            clsCommon.vDataPath = Path.Combine(Path.GetTempPath(), "vnx-" + Guid.NewGuid().ToString("N"), "Data", "DBMVAT.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(clsCommon.vDataPath));
            File.Copy(cTemplate, clsCommon.vDataPath);
            if (Program.MdiObj == null)
                Program.MdiObj = new MDIMain();
            return new clsDBConnection();
        }

        /// <summary>
        /// Inserts one row; columns not given get 0 or "" as their type asks.
        /// </summary>
        public static void Insert(clsDBConnection con, string cTable, params object[] colValues)
        {
            Dictionary<string, object> given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < colValues.Length; i += 2)
                given[(string)colValues[i]] = colValues[i + 1];
            DataTable dt = con.setDataSet("select * from " + cTable + " where 1=0", cTable);
            List<string> cols = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn c in dt.Columns)
            {
                if (c.ColumnName.Equals("nID", StringComparison.OrdinalIgnoreCase) && !given.ContainsKey("nID") && c.AutoIncrement) continue;
                cols.Add(c.ColumnName);
                values.Add(given.ContainsKey(c.ColumnName) ? given[c.ColumnName] : (c.DataType == typeof(string) ? (object)"" : 0));
            }
            con.ExecuteParam("insert into " + cTable + " (" + string.Join(",", cols) + ") values (" + string.Join(",", cols.ConvertAll(x => "?")) + ")", values.ToArray());
        }

        /// <summary>
        /// A client with one return, selected as the program's current client and return.
        /// </summary>
        public static void SelectReturn(clsDBConnection con, int nCodeNo, int nFyear, int nPeriod, int nReturnId, int vDealerType)
        {
            if (con.ExecuteResult("select count(*) from tblClientMaster where nCodeNo = " + nCodeNo) == "0")
                Insert(con, "tblClientMaster", "nCodeNo", nCodeNo, "cDisplayCodeNo", "C" + nCodeNo, "cClientName", "Client " + nCodeNo, "cCity", "Pune", "cTinNo", "27123456789V");
            Insert(con, "tblReturnTaxPeriod", "nCodeNo", nCodeNo, "nFinYear", nFyear, "nPeriod", nPeriod, "nReturnID", nReturnId, "nTypeDealer", vDealerType);
            clsCommon.vCodeNo = nCodeNo;
            clsCommon.nFyear = nFyear;
            clsCommon.nPeriodID = nPeriod;
            clsCommon.nReturnId = nReturnId;
            clsCommon.vDealerType = vDealerType;
        }

        /// <summary>
        /// For Answering: fills the file dialog dlg with cFile and clicks Open (or Save). Mono's dialog
        /// opens in the folder of its last use (~/.mono/mwf_config), else the Desktop, and where that
        /// folder is gone Open only says so; it starts in the test folder instead.
        /// </summary>
        public static Action<Form> Choosing(FileDialog dlg, string cFile)
        {
            dlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return box =>
            {
                if (box.GetType().Name != "DialogForm") return;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dlg)).Text = cFile;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dlg)).PerformClick();
            };
        }

        /// <summary>
        /// Runs a job, answering each message box it shows with 'reply' and handing every other modal
        /// form, once, to 'dialog'; gives the message texts shown.
        /// </summary>
        public static List<string> Answering(Action job, DialogResult reply = DialogResult.OK, Action<Form> dialog = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !seen.Contains(x)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.DialogResult = reply;
                    }
                    else if (dialog != null && f.Visible)
                    {
                        seen.Add(f);
                        dialog(f);
                    }
                }
            };
            t.Start();
            try { job(); }
            finally { t.Stop(); t.Dispose(); }
            return shown;
        }
    }
}
