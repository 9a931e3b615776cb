using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Sales of a dealer paying tax by composition (tblSaleoutput): the turnovers of retail
    /// sales, second-hand motor vehicles, restaurants and bakeries less the deductions, and the
    /// composition tax rate by rate (tblSaleoutputDetails, linked by nSalesID). ClsCalc,
    /// ClsNetTaxTurn and ClsVAT read them into the return.
    /// </summary>
    public class FrmDetailofSaleoutput : FrmPeriodDetail
    {
        private readonly KDKText[] TxtSales;
        private readonly KDKText TxtNet;
        private readonly DataGridView GrdRates;

        public FrmDetailofSaleoutput() : base("Details of Sale Output (Composition)", 760, 470)
        {
            TxtSales = new KDKText[]
            {
                AddBox("nTotalTurnoverRet", "Turnover of sales as retailer", 10, 25, false),
                AddBox("nTotalTrunoverSHV", "Turnover of second-hand motor vehicles", 10, 50, false),
                AddBox("nTotalTrunoverRest", "Turnover of restaurant / caterer", 10, 75, false),
                AddBox("nTotalTrunoverBaker", "Turnover of bakery", 10, 100, false),
                AddBox("nLessSalesRet", "Less: sales returns", 10, 125, false),
                AddBox("nLessSalesSHV", "Less: purchase price of second-hand vehicles", 10, 150, false),
                AddBox("nLessAllowableRet", "Less: other allowable deductions", 10, 175, false)
            };
            TxtNet = AddBox("", "Net turnover", 10, 200, true);
            GrdRates = AddGrid(10, 235, 740, 190);
            AddCol(GrdRates, "nRates", "Rate of Composition (%)", 'P', 150);
            AddCol(GrdRates, "nSalesAmt", "Turnover", 'A', 150);
            AddCol(GrdRates, "nTax", "Tax", 'R', 150);
        }

        /// <summary>Net = the four turnovers less the three deductions.</summary>
        protected override void Compute()
        {
            double nNet = 0;
            for (int i = 0; i < TxtSales.Length; i++)
                nNet += i < 4 ? Box(TxtSales[i]) : -Box(TxtSales[i]);
            TxtNet.Text = nNet.ToString();
        }

        protected override void ComputeRow(DataGridViewRow vRow)
        {
            vRow.Cells["nTax"].Value = Rs(Cell(vRow, "nSalesAmt") * Cell(vRow, "nRates") / 100);
        }

        public override void LoadData()
        {
            LoadBoxes(TxtSales, "tblSaleoutput", new string[0]);
            LoadGrid(GrdRates, "tblSaleoutputDetails", "nId", new string[] { "nSalesID" }, 1);
            Compute();
        }

        public override bool SaveData()
        {
            if (!SaveGrid(GrdRates, "tblSaleoutputDetails", "nId", new string[] { "nSalesID" }, 1))
                return false;
            SaveBoxes(TxtSales, "tblSaleoutput", "nSalesID", new string[0]);
            return true;
        }

        protected override void ClearData()
        {
            foreach (KDKText vBox in TxtSales)
                vBox.Text = "0";
            GrdRates.Rows.Clear();
            Compute();
        }

        /// <summary>The sale/purchase summary set FrmOpen when it opened this screen.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.FrmOpen)
                clsCommon.funOpenForm(new FrmDetailsSalePurchase(), true, false);
        }
    }
}
