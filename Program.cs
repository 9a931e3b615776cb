/*
 * Starts the desktop application and holds a few helpers shared by its screens. Main sets Ver
 * first because CreateINI writes it into an ini file; it then registers three COM libraries, shows
 * the splash screen, asks for a login when the database enables it, and runs the update,
 * database-version and customer checks in that order. The main window is created and stored in
 * MdiObj only when every check passes, and that is the window CheckLock works on. val is the
 * lenient number reader the startup checks use, and ExportToExcel copies a grid into a workbook
 * made from a template.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Principal;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;
using ValraNex.Forms;
using Microsoft.VisualBasic;
using System.Reflection;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
namespace ValraNex
{
    static class Program
    {
        /// <summary>
        /// The main MDI window, assigned in Main only after every startup check has passed; it
        /// stays null until then, so CheckLock must not run earlier.
        /// </summary>
        public static MDIMain MdiObj;
        public static string Ver;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            clsDBConnection Con;
            string strSec;
            Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;
            Application.EnableVisualStyles();

            // Rewritten on every start, so the ini file next to the executable always shows the
            // version that last ran.
            CreateINI("Bravetix e MVAT");
            try
            {
            // Each registration runs silently and hidden, and Shell waits at most one millisecond
            // for it, so registration can still be running while startup continues. A failure to
            // start regsvr32 is swallowed by the catch below.
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\kdkwin.dll""", AppWinStyle.Hide, true, 1);
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\xceedben.dll""", AppWinStyle.Hide, true, 1);
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\winrep.dll""", AppWinStyle.Hide, true, 1);
            }
            catch (Exception)
            {
                // regsvr32 is not there where COM is not: the program goes on without it.
            }
            // Application.Run blocks until the splash form closes. The main window gets its own
            // message loop later, through a second Run.
            Application.Run(new FrmSplash());

            // One connection serves all the startup checks and is released before the main window
            // opens.
            Con = new clsDBConnection();

            strSec = "";
            // Login is required only when the Chk_SEC row holds 1. A missing row or a null result
            // becomes "" and val reads it as 0, so login is skipped.
            strSec = Con.ExecuteResult("Select nID From tblListFill Where cType = 'Chk_SEC' ");
            if (Program.val(strSec ?? "") == 1)
            {
                // With security on but no login ids stored, no dialog is shown and startup
                // continues.
                if ((Convert.ToInt16(Con.ExecuteResult("Select count(*) from tblUserLoginID")) > 0))
                {
                    // Runs against the stored login rows before the dialog reads them.
                    FrmLoginID.HashStoredPasswords(Con);
                    FrmLoginID objfrmLI = new FrmLoginID();
                    DialogResult drRes = objfrmLI.ShowDialog();
                    // Cancel stops startup before any update or version check runs.
                    if (drRes == DialogResult.Cancel)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }

            // Any updater this starts runs as a separate process, and startup goes on without
            // waiting for it.
            CheckUpdetion("Bravetix e MVAT", Con);
            // A false result stops startup with no main window. Otherwise the dbVersion row has
            // already been set to the running version.
            if (CheckHighVersion("Bravetix e MVAT", Con))
            {
                if (CheckCustomer(Con) == true)
                {
                    Con.releaseConn();
                    MdiObj = new MDIMain();
                    Application.Run(MdiObj);
                }
            }
        }


        /// <summary>
        /// Returns true when customerinfo has at least one row. Otherwise it shows the customer
        /// form modally and counts again, and returns false if the table is still empty, which
        /// makes Main skip the main window.
        /// </summary>
        private static bool CheckCustomer(clsDBConnection Con)
        {
            bool blnRes = true;
            DataTable dtCus = new DataTable();
            dtCus = Con.setDataSet("select count(*) as Cnt from customerinfo", "customerinfo");
            if ((Convert.ToInt16(dtCus.Rows[0]["Cnt"]) == 0))
            {
                FrmCustomerInfo objfrmCI = new FrmCustomerInfo();
                objfrmCI.ShowDialog();
                dtCus = Con.Execute("select count(*) as Cnt from customerinfo", "customerinfo", 2);
                if ((Convert.ToInt16(dtCus.Rows[0]["Cnt"]) == 0))
                    blnRes = false;
                else
                    blnRes = true;
            }
            return (blnRes);
        }
        /// <summary>
        /// Writes four CRLF-separated lines with no line break after the last: "[Product]", the
        /// product name, "[Version]", and Ver such as "3.2.7". CheckUpdetion reads a file of this
        /// same layout on the server.
        /// </summary>
        private static void CreateINI(string ProductName)
        {
            string cIniText = "[Product]" + Convert.ToChar(13) + Convert.ToChar(10);
            cIniText = cIniText + ProductName + Convert.ToChar(13) + Convert.ToChar(10);
            cIniText = cIniText + "[Version]" + Convert.ToChar(13) + Convert.ToChar(10);
            cIniText = cIniText + Ver;
            File.WriteAllText(Application.StartupPath + @"\" + ProductName + ".ini", cIniText);
        }

        /// <summary>
        /// Works in three steps. It promotes a pending update.TMP to update.Exe in the support
        /// folder beside the startup folder. On a LAN install, it compares the ini file on the
        /// server with the running version and offers the server's updater. Finally it starts
        /// update.Exe whenever that file exists.
        /// </summary>
        private static void CheckUpdetion(string ProductName, clsDBConnection obcon)
        {
            FileStream objFile;
            StreamReader objReader;
            string cFname = new DirectoryInfo(Application.StartupPath).Parent.ToString() + @"\Fabrikam Support\update.TMP";
            string cFname1 = new DirectoryInfo(Application.StartupPath).Parent.ToString() + @"\Fabrikam Support\update.Exe";
            if (File.Exists(cFname))
            {
                try
                {
                    // The TMP file is deleted only after a successful copy. Any failure is
                    // ignored, so the TMP stays and the copy is tried again on the next start.
                    File.Copy(cFname, cFname1, true);
                    File.Delete(cFname);
                }
                catch
                {

                }
            }
            if (clsCommon.IsLanVersion)
            {
                // The server updater sits three folder levels above the data file and the shared
                // ini file two levels above it. For a data file S:\Root\Prog\Data\DB.mdb these are
                // S:\Root and S:\Root\Prog.
                string cFnameL = new DirectoryInfo(new DirectoryInfo(new DirectoryInfo(clsCommon.vDataPath).Parent.ToString()).Parent.ToString()).Parent.ToString() + @"\Fabrikam Support\OLNU.Exe";
                string cFnameL1 = new DirectoryInfo(new DirectoryInfo(clsCommon.vDataPath).Parent.ToString()).Parent.ToString() + @"\Bravetix e MVAT.ini";
                if (File.Exists(cFnameL))
                {
                    // p moves from 0 to 1 on "[Product]", to 2 on the product name, and to 3 on
                    // "[Version]". Each step happens only from the previous state, so the lines
                    // must come in this order. Once p is 3, a line with exactly three
                    // dot-separated parts sets p to 4 when the server's version is newer and back
                    // to 0 when it is the same or older.
                    int p = 0;
                    if (File.Exists(cFnameL1))
                    {
                        objFile = new FileStream(cFnameL1, FileMode.Open, FileAccess.Read, FileShare.Read);
                        objReader = new StreamReader(objFile);
                        while (!objReader.EndOfStream)
                        {
                            string record = objReader.ReadLine().ToString();
                            string[] recordArray = record.Split('.');
                            switch (recordArray[0])
                            {
                                case "[Product]":
                                    if (p == 0)
                                        p++;
                                    break;
                                case "Bravetix e MVAT":
                                    if (p == 1)
                                        p++;
                                    break;
                                case "[Version]":
                                    if (p == 2)
                                        p++;
                                    break;
                            }
                            if (p == 3 && recordArray.Length == 3)
                            {
                                // Major, then minor, then revision decide. Running 3.2.7 against a
                                // server 3.3.0 gives 4 at the minor step; against a server 3.2.7
                                // it gives 0 at the revision step.
                                if (val(recordArray[0].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major)
                                {
                                    p = 4;
                                }
                                else if (val(recordArray[0].ToString()) < System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major)
                                {
                                    p = 0;
                                }
                                else
                                {
                                    if (val(recordArray[1].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor)
                                    {
                                        p = 4;
                                    }
                                    else if (val(recordArray[1].ToString()) < System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor)
                                    {
                                        p = 0;
                                    }
                                    else
                                    {
                                        if (val(recordArray[2].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision)
                                        {
                                            p = 4;
                                        }
                                        else
                                        {
                                            p = 0;
                                        }
                                    }
                                }
                            }
                        }
                        objReader.Close();
                    }
                    // Yes starts the server updater with argument "12" and does not wait for it.
                    if (p == 4)
                    {
                        if (MessageBox.Show("Do you want update your product from server ?", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Process objProcSplash = new Process();
                            objProcSplash.StartInfo.FileName = cFnameL;
                            objProcSplash.StartInfo.Arguments = "12";
                            objProcSplash.Start();
                        }
                    }
                }
            }
            // Runs on every start while update.Exe exists, including one just promoted above. Its
            // "|"-separated arguments are the startup path, the product name, the product id, the
            // product name or "Unregister", and the licence key that UpdateArguments2 appends
            // after its own "|".
            if (File.Exists(cFname1))
            {
                Process objProc = new Process();
                objProc.StartInfo.FileName = cFname1;
                objProc.StartInfo.Arguments = Application.StartupPath + "|" + ProductName + "|" + clsCommon.BravetixProductID + "|" + (clsCommon.IsRegister ? ProductName : "Unregister") + clsCommon.UpdateArguments2(ProductName, obcon);
                objProc.Start();
            }
        }

        /// <summary>
        /// Reads the leading run of digits, '-' and '.' after trimming, and stops at the first
        /// other character. "12.5%" gives 12.5 and " 7 kg" gives 7. It returns 0 for "", for text
        /// starting with another character ("abc"), or when the collected run does not parse
        /// ("1-2", "1.2.3"). Null must not be passed, since it reaches Trim.
        /// </summary>
        public static double val(string vstr)
        {
            if (vstr != "")
                vstr = vstr.Trim();
            if (vstr == "")
            {
                return (0);
            }
            else
            {
                string cNumber = "";
                char[] cChars = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    if ((cChars[i] < '0' || cChars[i] > '9') && cChars[i] != '-' && cChars[i] != '.')
                    {
                        if (cNumber == "")
                        {
                            return (0);
                        }
                        break;
                    }
                    else
                    {
                        cNumber += vstr.Substring(i, 1);
                    }
                }
                try
                {
                    return (Convert.ToDouble(cNumber));
                }
                catch
                {
                    return (0);
                }
            }
        }

        /// <summary>
        /// Compares the running version with the product's dbVersion row. A newer major version in
        /// the database stops startup. A newer minor or revision asks whether to continue, and No
        /// stops. When the running version is newer, the data file is backed up first. Any path
        /// that continues, including Yes to an older version, stores the running version. Equal
        /// versions neither prompt nor back up.
        /// </summary>
        private static bool CheckHighVersion(string ProductName, clsDBConnection obcon)
        {
            int nMajor, nMinor, nRevision;
            DataTable dtDB = new DataTable();
            nMajor = Convert.ToInt32(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major);
            nMinor = Convert.ToInt32(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
            nRevision = Convert.ToInt32(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision);
            dtDB = obcon.Execute("SELECT * from dbVersion where Prj_Name='" + ProductName.Replace("'", "''") + "'", "DbVersion");

            if (dtDB.Rows.Count > 0)
            {
                // For example, a database row of 4.0.0 with 3.9.9 running stops startup outright,
                // while 3.5.0 with 3.4.9 running asks Yes/No.
                if (Convert.ToInt32(dtDB.Rows[0]["Major"].ToString()) > nMajor)
                {
                    MessageBox.Show("Last Version used: " + dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + nMajor + "." + nMinor + "." + nRevision + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nPlease update your product and try again!!!", "Version Conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (Convert.ToInt32(dtDB.Rows[0]["Major"].ToString()) == nMajor)
                {
                    if (Convert.ToInt32(dtDB.Rows[0]["Minor"].ToString()) > nMinor)
                    {
                        if (MessageBox.Show("Last Version used: " + dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + nMajor + "." + nMinor + "." + nRevision + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nDo you want continue..?", "Version Conflict", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return false;
                    }
                    else if (Convert.ToInt32(dtDB.Rows[0]["Minor"].ToString()) == nMinor)
                    {
                        if (Convert.ToInt32(dtDB.Rows[0]["Revision"].ToString()) > nRevision)
                        {
                            if (MessageBox.Show("Last Version used: " + dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + nMajor + "." + nMinor + "." + nRevision + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nDo you want continue..?", "Version Conflict", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return false;
                        }
                        else if (Convert.ToInt32(dtDB.Rows[0]["Revision"].ToString()) < nRevision)
                        {
                            // Same major and minor with a newer running revision: row 3.2.5 with
                            // 3.2.7 running copies the data file as DBMVAT3.2.5.mdb before the row
                            // is changed.
                            GetBackup(dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString());
                        }
                    }
                    else
                    {
                        GetBackup(dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString());
                    }
                }
                else
                {
                    GetBackup(dtDB.Rows[0]["Major"].ToString() + "." + dtDB.Rows[0]["Minor"].ToString() + "." + dtDB.Rows[0]["Revision"].ToString());
                }
                // Recording the running version means that, after a Yes to an older version, the
                // next start with a newer one backs up again.
                obcon.Execute("update dbversion set Major='" + nMajor + "',Minor='" + nMinor + "',revision='" + nRevision + "' where Prj_name='" + ProductName.Replace("'", "''") + "'");
            }
            else
            {
                // No row yet for this product: the running version is recorded and no backup is
                // made.
                obcon.Execute("insert into dbversion (Prj_name,Major,Minor,revision) values('" + ProductName.Replace("'", "''") + "','" + nMajor + "','" + nMinor + "','" + nRevision + "')");
            }
            return true;
        }

        /// <summary>
        /// Copies the data file to DBMVAT&lt;version&gt;.mdb in its own folder, overwriting an
        /// earlier copy of the same version. A missing file or a failed copy is ignored, so startup
        /// goes on.
        /// </summary>
        private static void GetBackup(string Version)
        {
            string cFName = clsCommon.vDataPath;
            string cFname1 = Convert.ToString(Directory.GetParent(clsCommon.vDataPath)) + "\\DBMVAT" + Version + ".mdb";

            if (File.Exists(cFName))
            {
                try
                {
                    File.Copy(cFName, cFname1, true);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Acts only under year-wise registration. A financial year beyond the registered one shows
        /// the registration button, marks the software unregistered and calls RegSoft(true). Any
        /// other year hides the button and marks it registered.
        /// </summary>
        public static void CheckLock(int fYear)
        {
            int RegYear;
            int CurRegYear, i;
            string fDate;
            clsCommon objcommon = new clsCommon();
            if (clsCommon.IsRegisterYearWise == true)
            {
                RegYear = clsCommon.nRegisterForTheYear;
                if (fYear > RegYear)
                {
                    MdiObj.tsRegistration.Visible = true;
                    clsCommon.IsRegister = false;
                    objcommon.RegSoft(true);
                }
                else
                {
                    MdiObj.tsRegistration.Visible = false;
                    clsCommon.IsRegister = true;
                }
            }
        }

        public static string vFormPT = "";
        /// <summary>
        /// Builds a new workbook from the template Summary_Report.xls, hides its second and third
        /// sheets, and titles the first sheet with cText, writing the title into C1. The cells from
        /// cMergeCol1 to cMergeCol2 are shaded and merged, for example "A1" to "F1".
        /// </summary>
        public static void ExportToExcel(DataGridView DG, string vDataPath, int nStartCol, string cText, object cMergeCol1, object cMergeCol2, string cColWidth)
        {
            Range range = null;

            ApplicationClass ExlApp = new ApplicationClass();
            Worksheet Sh = new WorksheetClass();
            Workbook WB = ExlApp.Workbooks.Add(Application.StartupPath.ToString() + "\\ExlFile\\Summary_Report.xls");

            Sh = (Worksheet)WB.Worksheets[2];
            Sh.Visible = XlSheetVisibility.xlSheetHidden;

            Sh = (Worksheet)WB.Worksheets[3];
            Sh.Visible = XlSheetVisibility.xlSheetHidden;

            Sh = (Worksheet)WB.Worksheets[1];
            Sh.Name = cText;
            Sh.Cells[1, 3] = cText;
            Sh.Cells[1, 3].Font.Bold = true;

            range = Sh.get_Range(cMergeCol1, cMergeCol2);
            range.Interior.Color = Color.Gainsboro.ToArgb();
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.Merge(1);

            int C1 = 1;
            // Grid column nStartCol becomes sheet column 1, so with nStartCol 1 grid column 0 is
            // left out. Headers go in row 2 and data rows start at row 3.
            for (int j = nStartCol; j < DG.Columns.Count; j++)
            {
                Sh.Cells[2, C1] = DG.Columns[j].HeaderText;
                Sh.Cells[2, C1].Font.Bold = true;
                Sh.Cells[2, C1].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                C1++;
            }
            double nWidth = 0;
            string[] cwidth = cColWidth.Split(',');

            for (int R = 0; R < DG.Rows.Count; R++)
            {
                C1 = 1;
                for (int C = nStartCol; C < DG.Columns.Count; C++)
                {
                    Sh.Cells[R + 3, C1].Font.Bold = false;
                    Sh.Cells[R + 3, C1] = DG[C, R].Value;

                    if (C < cwidth.Length)
                    {
                        // Widths are looked up by grid column index, not sheet column. With
                        // "5,20,12" and nStartCol 1, sheet column 1 gets 20 and sheet column 2
                        // gets 12, and grid columns past the list keep their width.
                        nWidth = Convert.ToDouble(cwidth[(C != 0) ? C : 0]);
                        ((Range)Sh.Cells[R + 3, C1]).EntireColumn.ColumnWidth = nWidth;
                    }
                    C1 = C1 + 1;
                }
            }

            // The workbook reaches disk only through SaveCopyAs. Close with false then discards it
            // without a prompt, before Excel is told to quit.
            WB.SaveCopyAs(vDataPath);
            WB.Close(false, vDataPath, Type.Missing);
            WB = null;
            ExlApp.Workbooks.Close();
            Sh = null;
            ExlApp.Quit();

            ExlApp = null;

            MessageBox.Show("Export Successfully At Location " + vDataPath);
            if (MessageBox.Show("Open Sheet or Not ?", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Process.Start on the file name opens the sheet with whatever program the system
                // associates with it.
                Process objProc = new Process();
                objProc.StartInfo.FileName = vDataPath;
                try { objProc.Start(); } catch (Exception ex) { MessageBox.Show(ex.Message, "Bravetix e MVAT"); }  // no program may be set to open the sheet
            }
        }
    }
}
