using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Employer professional-tax screen; only its period helpers are called (clsPTEPart3). A
    /// return type 0 is monthly (period 0 = April), 1 quarterly (0 = April-June), 2 yearly;
    /// any other type counts as monthly. Periods fall in the financial year clsCommon.nFyear.
    /// </summary>
    public class FrmEmpProfTax : Form
    {
        /// <summary>First day of the period as "ddMMyyyy".</summary>
        public string StartDatePTAX(int nRtnType, int nRtnPrd)
        {
            return PeriodStart(nRtnType, nRtnPrd).ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>Last day of the period as "ddMMyyyy".</summary>
        public string LastDatePTAX(int nRtnType, int nRtnPrd)
        {
            return PeriodStart(nRtnType, nRtnPrd).AddMonths(Months(nRtnType)).AddDays(-1).ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        }

        private static int Months(int nRtnType)
        {
            return nRtnType == 1 ? 3 : nRtnType == 2 ? 12 : 1;
        }

        private static DateTime PeriodStart(int nRtnType, int nRtnPrd)
        {
            return new DateTime(clsCommon.nFyear, 4, 1).AddMonths(nRtnPrd * Months(nRtnType));
        }
    }
}
