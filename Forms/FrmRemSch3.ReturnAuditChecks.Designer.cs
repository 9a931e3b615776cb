using System.Windows.Forms;

namespace ValraNex.Forms
{
    partial class FrmRemSch3
    {
        private System.Windows.Forms.CheckBox ChkAsPerReturn;
        private System.Windows.Forms.CheckBox ChkAsPerAudit;
    }
}
