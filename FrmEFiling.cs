using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValraNex.Classes;
using ValraNex.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    /// <summary>
    /// The e-filing screen: the folder the e-files are saved in (chosen in FrmEFilEIIB), one button
    /// per e-file of the selected client and period, the error list of a saved e-file and the
    /// acknowledgements on the portal.
    /// </summary>
    public partial class FrmEFiling : Form
    {
        /// <summary>
        /// The last e-file written from this screen; the error list starts there.
        /// </summary>
        private string vLastFile = "";

        /// <summary>
        /// "Always prompt location" of the save-folder dialog, kept with the log-in in tblAdminInfo.
        /// </summary>
        private bool bChkLocation;

        /// <summary>The client whose log-in the screen shows (the selected client when it opened).</summary>
        private int nCodeNo;

        public FrmEFiling()
        {
            InitializeComponent();
        }

        private void FrmEFiling_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            if (FrmEFilEIIB.vPATH != null)
            {
                TxtSavePath.Text = FrmEFilEIIB.vPATH;
            }
            nCodeNo = clsCommon.vCodeNo;
            DataTable dt = new clsDBConnection().setDataSetParam("Select * from tblAdminInfo Where nCodeNo = ?", "tblAdminInfo", nCodeNo);
            if (dt.Rows.Count > 0)
            {
                TxtUserName.Text = dt.Rows[0]["cUserName"].ToString();
                TxtPassword.Text = dt.Rows[0]["cPassword"].ToString();
                bChkLocation = Convert.ToInt32(dt.Rows[0]["nChkLocation"]) == 1;
                if (dt.Rows[0]["cPath"].ToString() != "")
                {
                    TxtSavePath.Text = dt.Rows[0]["cPath"].ToString();
                }
            }
        }

        /// <summary>
        /// Keeps the client's portal log-in and save location, read by the e-Payment of Challan
        /// Detail and TDS Deposited and by the next opening of this screen.
        /// </summary>
        private void FrmEFiling_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (nCodeNo == 0 || (TxtUserName.Text.Trim() == "" && TxtPassword.Text == "" && !bChkLocation && TxtSavePath.Text.Trim() == ""))
            {
                return;
            }
            clsDBConnection obcon = new clsDBConnection();
            obcon.ExecuteParam("Delete from tblAdminInfo Where nCodeNo = ?", nCodeNo);
            obcon.ExecuteParam("Insert Into tblAdminInfo (nCodeNo, cUserName, cPassword, nChkLocation, cPath) Values (?, ?, ?, ?, ?)", nCodeNo, TxtUserName.Text.Trim(), TxtPassword.Text, bChkLocation ? 1 : 0, TxtSavePath.Text.Trim());
        }

        private void CmdSavePath_Click(object sender, EventArgs e)
        {
            FrmEFilEIIB objFrm = new FrmEFilEIIB(TxtSavePath);
            objFrm.TxtSavePath.Text = TxtSavePath.Text;
            objFrm.ChksaveExcel.Checked = bChkLocation;
            objFrm.ShowDialog();
            bChkLocation = objFrm.ChksaveExcel.Checked;
            if (FrmEFilEIIB.vPATH != null)
            {
                TxtSavePath.Text = FrmEFilEIIB.vPATH;
            }
        }

        /// <summary>
        /// Copies the template vSource to vDest and tells whether the e-file can be built at vDest.
        /// When there is no template here, an old vDest is removed so the e-file starts from a
        /// blank workbook.
        /// </summary>
        public bool FileCopy(string vSource, string vDest)
        {
            try
            {
                if (File.Exists(vSource))
                {
                    File.Copy(vSource, vDest, true);
                }
                else if (File.Exists(vDest))
                {
                    File.Delete(vDest);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// File-name prefix of the e-files: client code and the period shown on the status bar (the
        /// financial year when none), e.g. "12_2024-2025_".
        /// </summary>
        public string Periodname()
        {
            string vPeriod = Program.MdiObj != null ? Regex.Replace(Program.MdiObj.tsPeriod.Text, @"[^A-Za-z0-9\-]", "") : "";
            return clsCommon.vCodeNo + "_" + (vPeriod == "" ? clsCommon.nFyear.ToString() : vPeriod) + "_";
        }

        /// <summary>
        /// Full name of the e-file vName in the save folder, or "" after telling what is missing
        /// (a client, a return of the selected period, the folder).
        /// </summary>
        private string SavePath(string vName)
        {
            if (clsCommon.vCodeNo == 0)
            {
                MessageBox.Show("Please Select Client", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            if (new clsDBConnection().setDataSetParam("Select nReturnID from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", "tblReturnTaxPeriod", clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nPeriodID, clsCommon.nReturnId).Rows.Count == 0)
            {
                MessageBox.Show("Please Select Period ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            if (TxtSavePath.Text.Trim() == "")
            {
                MessageBox.Show("Please Select e-File save Location", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            try
            {
                Directory.CreateDirectory(TxtSavePath.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            return Path.Combine(TxtSavePath.Text.Trim(), Periodname() + vName);
        }

        /// <summary>
        /// Builds the e-file vName with vJob, after an old copy is removed. vTemplate: the template
        /// under ExlFile that the generator expects at the save path ("" when it opens its own).
        /// vOwnMsg: the generator reports the save itself.
        /// </summary>
        private void Generate(string vName, string vTemplate, bool vOwnMsg, Action<string> vJob)
        {
            string vFile = SavePath(vName);
            if (vFile == "")
            {
                return;
            }
            string vSource = vTemplate == "" ? "" : System.Windows.Forms.Application.StartupPath + "\\ExlFile\\" + vTemplate;
            if (!FileCopy(vSource, vFile))
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                vJob(vFile);
            }
            catch (Win32Exception)
            {
                // The annual e-files open the saved file at the end; no program here opens .xls.
            }
            catch (Exception ex)
            {
                // The busy window may still be up (a failure before stopProgress) or gone already.
                try
                {
                    clsProgress.stopProgress();
                }
                catch (Exception)
                {
                }
                MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (File.Exists(vFile))
            {
                vLastFile = vFile;
                if (!vOwnMsg)
                {
                    MessageBox.Show(vFile + " File Saved Successfully....", "Bravetix eMVAT");
                }
            }
        }

        private void Cmd231_Click(object sender, EventArgs e)
        {
            Generate("FORM-231.xls", "", false, f => new ClseFile231().EFile231(f));
        }

        private void Cmd232_Click(object sender, EventArgs e)
        {
            Generate("FORM-232.xls", "", false, f => new ClsEfiling232().Efiling232(f));
        }

        private void Cmd233_Click(object sender, EventArgs e)
        {
            Generate("FORM-233.xls", "", false, f => new ClsEfiling233().Efiling233(f));
        }

        private void CmdIIIE_Click(object sender, EventArgs e)
        {
            Generate("FORM-CST.xls", "", false, f => new ClsEfileIIIE().EFileIIIE(f));
        }

        private void Cmd231Annual_Click(object sender, EventArgs e)
        {
            Generate("Annual_FORM-231.xls", "", true, f => new ClseFile231Annual().EFile231Annual(f));
        }

        private void Cmd232Annual_Click(object sender, EventArgs e)
        {
            Generate("Annual_FORM-232.xls", "", true, f => new ClseFile232Annual().Efiling232Annual(f));
        }

        private void Cmd233Annual_Click(object sender, EventArgs e)
        {
            Generate("Annual_FORM-233.xls", "", true, f => new ClsEFile233Annual().Efiling233Annual(f));
        }

        private void CmdIIIEAnnual_Click(object sender, EventArgs e)
        {
            Generate("Annual_FORM-CST.xls", "", true, f => new ClsEFileIIIEAnnual().EFileIIIEAnnual(f));
        }

        private void Cmd704_Click(object sender, EventArgs e)
        {
            Generate("FORM-704.xls", "FORM-704.xls", false, f => new ClseFile704().EFile704(f, Program.MdiObj.tsClientName));
        }

        private void CmdNonAudit_Click(object sender, EventArgs e)
        {
            Generate("e-Return_Annexures.xls", "", false, f => new ClsNonAudit().NonAudit(f, Program.MdiObj.tsClientName, TxtSavePath.Text.Trim()));
        }

        private void CmdRegularReturn_Click(object sender, EventArgs e)
        {
            Generate("RegularRetAnx.xls", "", false, f => new ClsRegularReturn().EfilingRegularReturn(f));
        }

        private void CmdLocalSales_Click(object sender, EventArgs e)
        {
            Generate("mahavat(salea).xls", "", false, f => new ClsEFileLocalSalePur().EFileLocalRegister(f, "Sale"));
        }

        private void CmdLocalPurchase_Click(object sender, EventArgs e)
        {
            Generate("mahavat(pur).xls", "", false, f => new ClsEFileLocalSalePur().EFileLocalRegister(f, "Purchase"));
        }

        private void CmdCForm_Click(object sender, EventArgs e)
        {
            Generate("e_cform.xls", "", false, f => new ClsCForm().ECForm(f));
        }

        private void Cmd501_Click(object sender, EventArgs e)
        {
            Generate("FORM-501.xls", "FORM-501.xls", false, f => new ClseFile501().EFile501(f, Program.MdiObj.tsClientName));
        }

        private void CmdIIIB_Click(object sender, EventArgs e)
        {
            Generate("FORM-IIIB.xls", "FORM-IIIB.xls", false, f => new ClsEfillingIIIB().EFileIIIB(f, Program.MdiObj.tsClientName));
        }

        /// <summary>
        /// Lists the errors of a saved e-file: the first sheet whose name holds "Error" is the one
        /// the template's validation fills.
        /// </summary>
        private void CmdErrors_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Excel Files (*.xls)|*.xls";
            dlgOpen.InitialDirectory = TxtSavePath.Text.Trim();
            dlgOpen.FileName = vLastFile;
            if (dlgOpen.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string vSheet = "";
            Excel.Application xlApp = new Excel.ApplicationClass();
            Excel.Workbook xBook = xlApp.Workbooks.Open(dlgOpen.FileName);
            for (int i = 1; i <= xBook.Worksheets.Count && vSheet == ""; i++)
            {
                string vName = ((Excel.Worksheet)xBook.Worksheets[i]).Name;
                if (vName.ToUpper().Contains("ERROR"))
                {
                    vSheet = vName;
                }
            }
            xBook.Close(false, Type.Missing, Type.Missing);
            xlApp.Quit();
            if (vSheet == "")
            {
                MessageBox.Show("No Error Sheet in " + dlgOpen.FileName, "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmShowEfileErrors.veFileSheetPath = dlgOpen.FileName;
            FrmShowEfileErrors.veFileErrorsSheet = vSheet;
            FrmShowEfileErrors.vEFileName = Path.GetFileName(dlgOpen.FileName).ToUpper().Contains("FORM-704") ? "Form 704" : "";
            clsCommon.funOpenForm(new FrmShowEfileErrors(), true, false);
        }

        private void CmdAck_Click(object sender, EventArgs e)
        {
            FrmAck objAck = new FrmAck();
            objAck.vUserName = TxtUserName.Text.Trim();
            objAck.vPassword = TxtPassword.Text;
            clsCommon.funOpenForm(objAck, true, false);
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
