namespace ValraNex
{
    public partial class FrmAuditReport
    {
        /// <summary>
        /// Puts the totals of the details pop-ups back into the schedule grid.
        /// </summary>
        clsCommon oSpecify = new clsCommon();

        /// <summary>
        /// Builds the schedule grids.
        /// </summary>
        ClsScheduleMain oSchedule = new ClsScheduleMain();
    }
}
