using System;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Employer professional-tax screen; only its period helpers are called (clsPTEPart3). A
    /// return type 0 is monthly (period 0 = April), 1 quarterly (0 = April-June), 2 yearly;
    /// any other type counts as monthly. Dates are those of the financial year clsCommon.nFyear.
    /// </summary>
    public class FrmEmpProfTax : Form
    {
        /// <summary>First day of the period as "ddMMyyyy".</summary>
        public string StartDatePTAX(int nRtnType, int nRtnPrd)
        {
            return clsCommon.StartDatePTAX(PeriodID(nRtnType, nRtnPrd));
        }

        /// <summary>Last day of the period as "ddMMyyyy".</summary>
        public string LastDatePTAX(int nRtnType, int nRtnPrd)
        {
            return clsCommon.EndDatePTAX(PeriodID(nRtnType, nRtnPrd));
        }

        // The TblPeriodMaster id: 1-12 the calendar months, 13-16 the quarters from April, 19 the year.
        private static short PeriodID(int nRtnType, int nRtnPrd)
        {
            if (nRtnType == 1)
                return (short)(13 + nRtnPrd);
            if (nRtnType == 2)
                return 19;
            return (short)((nRtnPrd + 3) % 12 + 1);
        }
    }
}
