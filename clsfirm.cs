using System;

namespace ValraNex
{
    /// <summary>
    /// Firm and period shown at the head of frmReportSQL: the form number, the firm's TIN and the
    /// period the registers cover.
    /// </summary>
    public class clsfirm
    {
        public string FormNo = "";
        public string TINNo = "";
        public DateTime FromDate;
        public DateTime ToDate;
    }
}
