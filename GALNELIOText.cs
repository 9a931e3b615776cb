namespace ValraNex
{
    /// <summary>
    /// The audit report's amount boxes: the KDKText box under the name FrmAuditReport declares.
    /// </summary>
    public class GALNELIOText : KDKText
    {
    }
}
