using System;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Taxable inter-state sales, by section of the CST Act and rate (tblTaxableInterstateSale):
    /// 8(1) sales against form C, 8(2) sales without it, 8(5) sales at a notified rate. The
    /// turnover, freight, whether it includes the tax, and the goods returned are typed; the tax,
    /// the net turnover and the CST payable are worked out. ClsCST, ClsCalc and Form III-E read
    /// these rows.
    /// </summary>
    public class FrmTaxableinterstateSale : FrmPeriodDetail
    {
        private readonly DataGridView GrdInterState;

        public FrmTaxableinterstateSale() : base("Taxable Inter-State Sales", 940, 420)
        {
            GrdInterState = AddGrid(10, 20, 920, 350);
            DataGridViewComboBoxColumn vSection = new DataGridViewComboBoxColumn();
            vSection.Name = "cSection";
            vSection.HeaderText = "Section";
            vSection.Width = 70;
            vSection.Tag = 'T';
            vSection.Items.AddRange("8(1)", "8(2)", "8(5)");
            GrdInterState.Columns.Add(vSection);
            AddCol(GrdInterState, "nRate", "Rate of Tax (%)", 'P', 60);
            AddCol(GrdInterState, "nTaxIncluded", "Tax Included", 'C', 50);
            AddCol(GrdInterState, "nGrossTurnover", "Gross Turnover", 'A', 95);
            AddCol(GrdInterState, "nFreight", "Freight", 'A', 80);
            AddCol(GrdInterState, "nGoodReturned", "Goods Returned", 'A', 85);
            AddCol(GrdInterState, "nTaxGrossSales", "Tax on Gross Sales", 'R', 85);
            AddCol(GrdInterState, "nTaxSalesReturn", "Tax on Sales Returns", 'R', 85);
            AddCol(GrdInterState, "nNetTurnOver", "Net Taxable Turnover", 'R', 100);
            AddCol(GrdInterState, "nVatPayable", "CST Payable", 'R', 90);
            AddCol(GrdInterState, "nCSTCollected", "CST Collected", 'R', 90);
        }

        /// <summary>
        /// A row without a section is a sale against form C, 8(1). Freight is taken out of the
        /// turnover before the tax is worked out.
        /// </summary>
        protected override void ComputeRow(DataGridViewRow vRow)
        {
            if (Convert.ToString(vRow.Cells["cSection"].Value) == "")
                vRow.Cells["cSection"].Value = "8(1)";
            double[] nTax = TaxByRate(Cell(vRow, "nRate"), Ticked(vRow, "nTaxIncluded"), Cell(vRow, "nGrossTurnover") - Cell(vRow, "nFreight"), Cell(vRow, "nGoodReturned"));
            vRow.Cells["nTaxGrossSales"].Value = nTax[0];
            vRow.Cells["nTaxSalesReturn"].Value = nTax[1];
            vRow.Cells["nNetTurnOver"].Value = nTax[2];
            vRow.Cells["nVatPayable"].Value = nTax[3];
            vRow.Cells["nCSTCollected"].Value = nTax[3];
        }

        public override void LoadData()
        {
            LoadGrid(GrdInterState, "tblTaxableInterstateSale", "nID", new string[0]);
        }

        public override bool SaveData()
        {
            return SaveGrid(GrdInterState, "tblTaxableInterstateSale", "nID", new string[0]);
        }

        protected override void ClearData()
        {
            GrdInterState.Rows.Clear();
        }

        /// <summary>The inter-state screen set FrmOpen when it opened this one.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.FrmOpen)
                clsCommon.funOpenForm(new FrmInterstateturnover(), true, false);
        }
    }
}
