using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Sales within the state, rate by rate (tblSalesWithinInvoice): the turnover, whether it
    /// includes the tax, and the goods returned are typed; the tax, the net taxable turnover and
    /// the VAT payable are worked out. ClsCalc, ClsVAT and the return prints read these rows.
    /// </summary>
    public class FrmSalesInvoice : FrmPeriodDetail
    {
        private readonly DataGridView GrdSales;

        public FrmSalesInvoice() : base("Sales within the State", 900, 420)
        {
            GrdSales = AddGrid(10, 20, 880, 350);
            AddCol(GrdSales, "nRate", "Rate of Tax (%)", 'P', 70);
            AddCol(GrdSales, "nTaxIncluded", "Tax Included", 'C', 60);
            AddCol(GrdSales, "nGrossTurnover", "Gross Turnover", 'A', 110);
            AddCol(GrdSales, "nGoodReturned", "Goods Returned", 'A', 100);
            AddCol(GrdSales, "nTaxGrossSales", "Tax on Gross Sales", 'R', 95);
            AddCol(GrdSales, "nTaxSalesReturn", "Tax on Sales Returns", 'R', 95);
            AddCol(GrdSales, "nNetTurnOver", "Net Taxable Turnover", 'R', 110);
            AddCol(GrdSales, "nVatPayable", "VAT Payable", 'R', 95);
            AddCol(GrdSales, "nVATCollected", "VAT Collected", 'R', 95);
        }

        /// <summary>The VAT on a rate's net turnover is the tax collected on it.</summary>
        protected override void ComputeRow(DataGridViewRow vRow)
        {
            double[] nTax = TaxByRate(Cell(vRow, "nRate"), Ticked(vRow, "nTaxIncluded"), Cell(vRow, "nGrossTurnover"), Cell(vRow, "nGoodReturned"));
            vRow.Cells["nTaxGrossSales"].Value = nTax[0];
            vRow.Cells["nTaxSalesReturn"].Value = nTax[1];
            vRow.Cells["nNetTurnOver"].Value = nTax[2];
            vRow.Cells["nVatPayable"].Value = nTax[3];
            vRow.Cells["nVATCollected"].Value = nTax[3];
        }

        public override void LoadData()
        {
            LoadGrid(GrdSales, "tblSalesWithinInvoice", "nID", new string[0]);
        }

        public override bool SaveData()
        {
            return SaveGrid(GrdSales, "tblSalesWithinInvoice", "nID", new string[0]);
        }

        protected override void ClearData()
        {
            GrdSales.Rows.Clear();
        }

        /// <summary>The sale/purchase summary set FrmOpen when it opened this screen.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.FrmOpen)
                clsCommon.funOpenForm(new FrmDetailsSalePurchase(), true, false);
        }
    }
}
