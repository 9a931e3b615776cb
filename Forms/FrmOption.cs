/*
 * Shows the saved program options in checkboxes and two combo boxes and writes them back when OK
 * is pressed. Load binds the consultant combo to tblConsultant and the template combo to
 * letterhead names plus a 'None' row with id 0, then FillRecord applies the stored values. OK
 * replaces the tblOption row and the 'Opt_TEMP' row of tblListFill. Cancel closes without writing
 * anything.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmOption : Form
    {
        clsCommon ob = new clsCommon();
        public FrmOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The consultant combo can be used only while the box is ticked. Unticking it also blanks
        /// the combo's text so no stale name stays on screen.
        /// </summary>
        private void ChkConsultantName_CheckedChanged(object sender, EventArgs e)
        {
            CmbConName.Enabled = ChkConsultantName.Checked;
            if (CmbConName.Enabled == false) CmbConName.Text = "";
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void FrmOption_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            clsDBConnection Obj;
            string vSql = "";
            DataTable Dt;
            Obj = new clsDBConnection();
            CmbConName.SelectedIndex = -1;
            vSql = "Select nID,cFirmName from tblConsultant";
            Dt = Obj.setDataSet(vSql, "tblConsultant");
            CmbConName.DataSource = Dt;
            CmbConName.DisplayMember = "cFirmName";
            CmbConName.ValueMember = "nID";

            DataTable Dt1;
            // The 'None' row with nRecID 0 gives the list a no-template entry. UNION drops
            // duplicate rows, and "order by 1" sorts the list by template name.
            Dt1 = Obj.Execute("Select cTempName ,nRecID from tblletterhead union Select 'None'as  cTempName,0 as nRecID from tblletterhead " +
            " union Select cTempName ,nRecID from tblletterhead  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.vCodeNo + "' order by 1 ", "tblletterhead");
            CmbTemp.DataSource = Dt1;
            CmbTemp.DisplayMember = "cTempName";
            CmbTemp.ValueMember = "nRecID";
            // Selects 'None' by default; FillRecord replaces this choice when a saved template row
            // exists.
            CmbTemp.SelectedValue = 0;


            // Must run after both combos are bound, because it sets SelectedValue, which matches
            // only items in each data source.
            FillRecord();
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            string vSql = "";
            clsDBConnection Obj;
            Obj = new clsDBConnection();
            // Every save wipes tblOption and inserts one fresh row, which is why FillRecord reads
            // only Rows[0].
            Obj.exeSQLQuery("DELETE  FROM tblOption ");
            // nID is 0 when the box is unticked or nothing is selected. Otherwise it is the chosen
            // consultant's nID. Each flag becomes 1 or 0, so ticking only Date & Place gives
            // values(0, 1, 0, 0, 0 , 0 ).
            vSql = "insert into tblOption(nID,nDTPlace,nImportReg,nCSTChallan,nBILLNO,nSchImp)" +
            "values(" + (ChkConsultantName.Checked == false || CmbConName.SelectedIndex == -1 ? (object)0 : CmbConName.SelectedValue) + ", " +
               (ChkDatePlace.Checked ? 1 : 0) + ", " + (ChkImportReg.Checked ? 1 : 0 ) + ", " +
               (ChkCSTChallan.Checked ? 1 : 0) + ", " + (ChkBillNoImport.Checked ? 1 : 0) + " , " + (ChkImportSch.Checked ? 1 : 0) +" )";
            Obj.exeSQLQuery(vSql);

            // The template choice is saved the same way: delete, then insert one row keyed by
            // cType 'Opt_TEMP'.
            Obj.Execute("delete from tblListFill where cType ='Opt_TEMP'");
            Obj.Execute("Insert into tblListFill(cType,nID,cName) values('Opt_TEMP',  " + Program.val(Convert.ToString(CmbTemp.SelectedValue)) + ",'')");

            Close();
        }

        private void FillRecord()
        {

            clsDBConnection Obj;
            string vSql = "";
            DataTable Dt;
            DataTable Dt1;
            Obj = new clsDBConnection();
            vSql = "Select nID,nDTPlace,nImportReg,nCSTChallan,nBILLNO,nSchImp from tblOption";
            Dt = Obj.setDataSet(vSql, "tblOption");
            if (Dt.Rows.Count > 0)
            {
                if (CmbConName.Items.Count > 0)
                {
                    ChkConsultantName.Checked = Program.val(Convert.ToString(Dt.Rows[0]["nID"])) != 0;
                    CmbConName.Enabled = ChkConsultantName.Checked;
                    CmbConName.SelectedValue = Program.val(Convert.ToString(Dt.Rows[0]["nID"]));
                }
                // A flag is ticked only when its stored value is exactly 1; any other value leaves
                // it unticked.
                ChkDatePlace.Checked = ((Program.val(Convert.ToString(Dt.Rows[0]["nDTPlace"])) == 1) ? 1 : 0) == 1;
                ChkImportReg.Checked = ((Program.val(Convert.ToString(Dt.Rows[0]["nImportReg"])) == 1) ? 1 : 0) == 1;
                ChkCSTChallan.Checked = ((Program.val(Convert.ToString(Dt.Rows[0]["nCSTChallan"])) == 1) ? 1 : 0) == 1;
                ChkBillNoImport.Checked = ((Program.val(Convert.ToString(Dt.Rows[0]["nBILLNO"])) == 1) ? 1 : 0) == 1;
                ChkImportSch.Checked = ((Program.val(Convert.ToString(Dt.Rows[0]["nSchImp"])) == 1) ? 1 : 0) == 1;
            }

            Dt1 = Obj.Execute("Select * from tblListFill where cType ='Opt_TEMP'", "tblListFill");
            // With no saved row, the 'None' default set during load stays.
            if (Dt1.Rows.Count > 0)
            {
                CmbTemp.SelectedValue = Program.val(Dt1.Rows[0]["nID"].ToString());
            }

        }
    }
}
