using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ValraNex.Forms;

namespace ValraNex
{
    /// <summary>
    /// The main window: every screen opens as its MDI child from the menu; the status bar shows the
    /// selected client, year, period and dealer type.
    /// </summary>
    public partial class MDIMain : Form
    {
        public MDIMain()
        {
            InitializeComponent();
        }

        private ToolStripMenuItem Mnu(ToolStripMenuItem vParent, string vText, Keys vKeys, EventHandler vClick)
        {
            ToolStripMenuItem vItem = new ToolStripMenuItem(vText, null, vClick);
            if (vKeys != Keys.None)
                vItem.ShortcutKeys = vKeys;
            vParent.DropDownItems.Add(vItem);
            return vItem;
        }

        private void Open(Form vForm)
        {
            clsCommon.funOpenForm(vForm, true, false);
        }

        private void Open801(string vTypeGrd)
        {
            Frm801.vTypeGrd = vTypeGrd;
            Open(new Frm801());
        }

        private void OpenSchedule(string vSchType, string vAnnexT)
        {
            FrmAuditReport.AnnexT = vAnnexT;
            FrmAuditReport objFrm = new FrmAuditReport();
            objFrm.vSchType = vSchType;
            Open(objFrm);
        }

        private void OpenMTR(string vFType)
        {
            FrmMTRDetails.FType = vFType;
            Open(new FrmMTRDetails());
        }

        /// <summary>
        /// Prints the record the user picks from the rows of the query (values as parameters).
        /// </summary>
        private void Pick(string vCaption, Action<DataRow> vPrint, string vSQL, params object[] vValues)
        {
            DataRow dr = FrmPickRecord.Pick(vCaption, new clsDBConnection().setDataSetParam(vSQL, "Pick", vValues));
            if (dr != null)
                vPrint(dr);
        }

        /// <summary>
        /// Prints for the month picked (1-12), or 13 for the whole year.
        /// </summary>
        private void PickMonth(string vCaption, Action<int> vPrint)
        {
            DataTable dt = new clsDBConnection().setDataSetParam("Select nID, cPeriod as `Month` From TblPeriodMaster Where nID between 1 and 12 order by nID", "Pick");
            dt.Rows.Add(13, "Whole Year");
            DataRow dr = FrmPickRecord.Pick(vCaption, dt);
            if (dr != null)
                vPrint(Convert.ToInt32(dr["nID"]));
        }

        /// <summary>
        /// The return-filing list of every client for the current period (original returns).
        /// </summary>
        private void ReturnMIS(string vRetType)
        {
            DataTable dt = new clsDBConnection().setDataSetParam("Select cPeriod From TblPeriodMaster Where nID = ?", "Period", clsCommon.nPeriodID);
            new ClsRptReturnMIS().ReturnMIS(vRetType, clsCommon.nPeriodID, dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "", 0, 0, "Original");
        }

        private void OpenRegistration(string vType)
        {
            ClsERegistration.Registration_type = vType;
            DataTable dt = new clsDBConnection().setDataSetParam("Select cPANNO From tblClientMaster Where nCodeNo = ?", "tblClientMaster", clsCommon.vCodeNo);
            ClsERegistration.PANNo = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            Open(new frmOLRegistration());
        }

        /// <summary>
        /// The complete Form 704: each part, in the report's order, adds its page to
        /// clsCommon.bd1Kd, and Schedule VI adds the last and shows the whole.
        /// </summary>
        private void Print704()
        {
            clsCommon.bd1Kd = "";
            new Cls704Part1().Report704PartI(true);
            new Cls704Part2().Report704Part2(true);
            new ClsPrintSch1().PrintSch1(true);
            new ClsRptSch2().PrintSch2(true);
            new ClsRptSch3().PrintSch3(true);
            new ClsRptSch4().PrintSch4(true);
            new ClsRptSch5().RptSch5(true);
            new ClsPrintSch6().PrintSch6(true);
        }

        /// <summary>
        /// Backup zips the chosen clients into the file picked here; restore first unzips the
        /// picked backup into the temp folder that FrmBackupRestore reads.
        /// </summary>
        private void OpenBackup(string vFormType)
        {
            FileDialog dlg = vFormType == "Restore" ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
            dlg.Filter = "Backup Files (*.zip)|*.zip";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            clsCommon.vPathBackup = dlg.FileName;
            if (vFormType == "Restore")
                new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(dlg.FileName, Path.GetDirectoryName(clsCommon.vDataPath) + "\\temp", null);
            FrmBackupRestore.vFormType = vFormType;
            Open(new FrmBackupRestore());
        }

        private void OpenRegisters()
        {
            clsDBConnection obcon = new clsDBConnection();
            clsfirm objFirm = new clsfirm();
            System.Data.DataTable dt = obcon.setDataSetParam("Select cTINNO From tblClientMaster Where nCodeNo = ?", "tblClientMaster", clsCommon.vCodeNo);
            objFirm.TINNo = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            objFirm.FromDate = Convert.ToDateTime(clsCommon.funFromTodate("From"));
            objFirm.ToDate = Convert.ToDateTime(clsCommon.funFromTodate("To"));
            Open(new frmReportSQL(objFirm));
        }

        private void MnuEFiling_Click(object sender, EventArgs e)
        {
            Open(new FrmEFiling());
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsRegistration_Click(object sender, EventArgs e)
        {
            new clsCommon(new clsDBConnection()).RegSoft();
            tsRegistration.Visible = !clsCommon.IsRegister;
        }

        private void MDIMain_Load(object sender, EventArgs e)
        {
            tsRegistration.Visible = !clsCommon.IsRegister;
            tsFYear.Text = clsCommon.nFyear + " - " + (clsCommon.nFyear + 1);
            // The client, and its return, that Select Client and Select Period kept are taken
            // again while they still exist.
            clsDBConnection obcon = new clsDBConnection();
            Func<string, int> Kept = vName => Convert.ToInt32(Program.val(Microsoft.VisualBasic.Interaction.GetSetting("KDK Software\\Bravetix eMVAT", "Setting", vName, "0")));
            DataTable dt = obcon.setDataSetParam("Select cDisplayCodeNo, cClientName from tblClientMaster where nCodeNo = ?", "tblClientMaster", Kept("ClientCode"));
            if (dt.Rows.Count > 0)
            {
                clsCommon.vCodeNo = Kept("ClientCode");
                clsCommon.vDisplayClientCode = dt.Rows[0]["cDisplayCodeNo"].ToString();
                tsClientName.Text = clsCommon.vDisplayClientCode + "/" + dt.Rows[0]["cClientName"];
                tsDealerType.Text = "Dealer";
                if (obcon.setDataSetParam("Select nReturnID from tblReturnTaxPeriod where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", "tblReturnTaxPeriod", clsCommon.vCodeNo, Kept("FinancialYear"), Kept("Period"), Kept("ReturnId")).Rows.Count > 0)
                {
                    clsCommon.nFyear = Kept("FinancialYear");
                    clsCommon.nPeriodID = Kept("Period");
                    clsCommon.nReturnId = Kept("ReturnId");
                    new FrmSelectPeriod().TakeKept();
                }
            }
            clsCommon.EnableMasterTransaction(obcon);
        }
    }
}
