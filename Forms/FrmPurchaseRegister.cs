using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Purchases within the state with input tax, rate by rate (tblPurchaseRegister): the
    /// purchases, whether they include the tax, and the goods returned are typed; the tax, the
    /// net purchases and the net tax (the input tax credit) are worked out, and so is the
    /// reduction at the reduction rate on the purchases it applies to. ClsCalc and ClsVAT read
    /// these rows.
    /// </summary>
    public class FrmPurchaseRegister : FrmPeriodDetail
    {
        private readonly DataGridView GrdPurchase;

        public FrmPurchaseRegister() : base("Purchases (Input Tax)", 940, 420)
        {
            GrdPurchase = AddGrid(10, 20, 920, 350);
            AddCol(GrdPurchase, "nRate", "Rate of Tax (%)", 'P', 65);
            AddCol(GrdPurchase, "nTaxIncluded", "Tax Included", 'C', 55);
            AddCol(GrdPurchase, "nTaxGrossPurchases", "Purchases", 'A', 95);
            AddCol(GrdPurchase, "nGoodReturned", "Goods Returned / Discount", 'A', 95);
            AddCol(GrdPurchase, "nTax", "Tax on Purchases", 'R', 80);
            AddCol(GrdPurchase, "nTaxAmount", "Tax on Returns", 'R', 80);
            AddCol(GrdPurchase, "nNetPurchases", "Net Purchases", 'R', 95);
            AddCol(GrdPurchase, "nNetTax", "Net Tax (Input Credit)", 'R', 90);
            AddCol(GrdPurchase, "nRedRate", "Reduction Rate (%)", 'P', 70);
            AddCol(GrdPurchase, "nRedPurchase", "Purchases for Reduction", 'A', 85);
            AddCol(GrdPurchase, "nReduction", "Reduction", 'R', 80);
            AddCol(GrdPurchase, "cTypePurchase", "", 'T', 10).Visible = false;
        }

        protected override void ComputeRow(DataGridViewRow vRow)
        {
            double[] nTax = TaxByRate(Cell(vRow, "nRate"), Ticked(vRow, "nTaxIncluded"), Cell(vRow, "nTaxGrossPurchases"), Cell(vRow, "nGoodReturned"));
            vRow.Cells["nTax"].Value = nTax[0];
            vRow.Cells["nTaxAmount"].Value = nTax[1];
            vRow.Cells["nNetPurchases"].Value = nTax[2];
            vRow.Cells["nNetTax"].Value = nTax[3];
            vRow.Cells["nReduction"].Value = Rs(Cell(vRow, "nRedPurchase") * Cell(vRow, "nRedRate") / 100);
        }

        public override void LoadData()
        {
            LoadGrid(GrdPurchase, "tblPurchaseRegister", "nID", new string[0]);
        }

        public override bool SaveData()
        {
            return SaveGrid(GrdPurchase, "tblPurchaseRegister", "nID", new string[0]);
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
