using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Refund adjustment orders adjusted in the return (tblVATTaxRAODetails), for VAT or CST as
    /// vType says: order number, amount adjusted and date. ClsVAT.VATDetailRAO and
    /// ClsCST.CSTDetailRAO read the amounts into the tax computations.
    /// </summary>
    public class FrmRAODetail : FrmPeriodDetail
    {
        public static string vType = "CST";
        private readonly DataGridView GrdRAO;

        public FrmRAODetail() : base(vType + " Refund Adjustment Order Details", 600, 300)
        {
            GrdRAO = AddGrid(10, 20, 580, 230);
            AddCol(GrdRAO, "cRAONo", "RAO No.", 'T', 200);
            AddCol(GrdRAO, "nAmtAdj", "Amount Adjusted", 'A', 130);
            AddCol(GrdRAO, "cDateofPaymentRAO", "Date (dd/mm/yyyy)", 'T', 130);
        }

        public override void LoadData()
        {
            LoadGrid(GrdRAO, "tblVATTaxRAODetails", "nID", new string[] { "cNature" }, vType);
        }

        /// <summary>Each order needs its number and a date in dd/mm/yyyy.</summary>
        public override bool SaveData()
        {
            GrdRAO.EndEdit();
            foreach (DataGridViewRow vRow in GrdRAO.Rows)
            {
                if (vRow.IsNewRow || Cell(vRow, "nAmtAdj") == 0) continue;
                DateTime dDate;
                string vMsg = Convert.ToString(vRow.Cells["cRAONo"].Value).Trim() == "" ? "RAO No. Cannot be blank"
                    : Convert.ToString(vRow.Cells["cDateofPaymentRAO"].Value).Trim() == "" ? "Date Cannot be blank"
                    : !DateTime.TryParseExact(Convert.ToString(vRow.Cells["cDateofPaymentRAO"].Value).Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dDate) ? "Enter Date in dd/mm/yyyy format" : "";
                if (vMsg != "")
                {
                    MessageBox.Show(vMsg, "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return SaveGrid(GrdRAO, "tblVATTaxRAODetails", "nID", new string[] { "cNature" }, vType);
        }

        protected override void ClearData()
        {
            GrdRAO.Rows.Clear();
        }

        /// <summary>
        /// Back to the CST computation, which set FrmOpen, or to the input credit screen, which
        /// set vDetailITC.
        /// </summary>
        protected override void ExitToOpener()
        {
            if (vType == "CST" && clsCommon.FrmOpen)
            {
                clsCommon.funOpenForm(new FrmCSTDetails(), true, false);
            }
            else if (vType == "VAT" && clsCommon.vDetailITC)
            {
                clsCommon.funOpenForm(new FrmInputCredit(), true, false);
                clsCommon.vDetailITC = false;
            }
        }
    }
}
