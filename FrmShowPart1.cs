namespace ValraNex
{
    /// <summary>
    /// The Table 1 details pop-up ("Reason for the negative certification"): the FrmDetailsParta
    /// screen under the name FrmPart12 uses. VDetails (static, the tblAuditSpecify cTableId) and
    /// groupBox1 are FrmDetailsParta's; its Load already hides the amount columns for this caption.
    /// </summary>
    public class FrmShowPart1 : FrmDetailsParta
    {
    }
}
