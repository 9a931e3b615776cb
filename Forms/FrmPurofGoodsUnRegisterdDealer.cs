using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Purchases from unregistered dealers within the state, rate by rate (tblpurunregdealer):
    /// the purchases, whether they include the tax, the returns and whether purchase tax applies
    /// are typed; the net purchases and the purchase tax payable are worked out. The
    /// sale/purchase summary and the computation report read these rows.
    /// </summary>
    public class FrmPurofGoodsUnRegisterdDealer : FrmPeriodDetail
    {
        private readonly DataGridView GrdPurchase;

        public FrmPurofGoodsUnRegisterdDealer() : base("Purchases from Unregistered Dealers within the State", 900, 420)
        {
            GrdPurchase = AddGrid(10, 20, 880, 350);
            AddCol(GrdPurchase, "nPurApplicable", "Purchase Tax Applicable", 'Y', 75);
            AddCol(GrdPurchase, "nRate", "Rate of Tax (%)", 'P', 70);
            AddCol(GrdPurchase, "nTaxIncluded", "Tax Included", 'C', 60);
            AddCol(GrdPurchase, "nGrossPur", "Gross Purchases", 'A', 110);
            AddCol(GrdPurchase, "nPurReturn", "Purchase Returns", 'A', 100);
            AddCol(GrdPurchase, "nTaxOnGPur", "Tax on Purchases", 'R', 90);
            AddCol(GrdPurchase, "nTaxOnPurReturn", "Tax on Returns", 'R', 90);
            AddCol(GrdPurchase, "nNetPur", "Net Purchases", 'R', 110);
            AddCol(GrdPurchase, "nPurTaxPayable", "Purchase Tax Payable", 'R', 100);
        }

        /// <summary>Purchase tax is worked out only on the rows where it applies.</summary>
        protected override void ComputeRow(DataGridViewRow vRow)
        {
            double nRate = Ticked(vRow, "nPurApplicable") ? Cell(vRow, "nRate") : 0;
            double[] nTax = TaxByRate(nRate, Ticked(vRow, "nTaxIncluded"), Cell(vRow, "nGrossPur"), Cell(vRow, "nPurReturn"));
            vRow.Cells["nTaxOnGPur"].Value = nTax[0];
            vRow.Cells["nTaxOnPurReturn"].Value = nTax[1];
            vRow.Cells["nNetPur"].Value = nTax[2];
            vRow.Cells["nPurTaxPayable"].Value = nTax[3];
        }

        public override void LoadData()
        {
            LoadGrid(GrdPurchase, "tblpurunregdealer", "nRecID", new string[0]);
        }

        public override bool SaveData()
        {
            return SaveGrid(GrdPurchase, "tblpurunregdealer", "nRecID", new string[0]);
        }

        protected override void ClearData()
        {
            GrdPurchase.Rows.Clear();
        }

        /// <summary>The sale/purchase summary set FrmOpen when it opened this screen.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.FrmOpen)
                clsCommon.funOpenForm(new FrmDetailsSalePurchase(), true, false);
        }
    }
}
