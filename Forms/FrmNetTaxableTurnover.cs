/*
 * Edits the turnover figures and tax rates of one contract nature at a time, the one chosen in the
 * drop-down. LoadData fills the six amount boxes from tblOnGoing and the rates grid from
 * tblOnGoingDtl for that nature, then recomputes the net. Save writes the grid first, then the
 * boxes. Leaving a box recomputes the net total, and ending a grid edit recomputes that row's tax.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Net taxable turnover of works contracts, new works contracts and leasing (tblOnGoing, one
    /// row per nature, and the tax rate by rate in tblOnGoingDtl, linked by nOnID), for the dealer
    /// type that files Form 233. ClsNetTaxTurn, ClsVAT and the computation report read them; the
    /// composition sales of the same return are entered through FrmDetailofSaleoutput.
    /// </summary>
    public class FrmNetTaxableTurnover : FrmPeriodDetail
    {
        /// <summary>
        /// The order must match the drop-down items, because Nature and OnID are both taken from
        /// SelectedIndex.
        /// </summary>
        private static readonly string[] vNatures = { "Work", "NewWork", "Lease" };
        private readonly ComboBox CmbNature = new ComboBox();
        private readonly KDKText[] TxtTurnover;
        private readonly KDKText TxtNet;
        private readonly DataGridView GrdRates;

        public FrmNetTaxableTurnover() : base("Net Taxable Turnover (Works Contract / Leasing)", 760, 470)
        {
            Label vLabel = new Label();
            vLabel.Text = "Nature of contract (saved one at a time)";
            vLabel.Location = new Point(10, 23);
            vLabel.Size = new Size(300, 16);
            Grp.Controls.Add(vLabel);
            CmbNature.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbNature.Items.AddRange(new object[] { "Works Contract", "New Works Contract", "Leasing" });
            CmbNature.Location = new Point(315, 20);
            CmbNature.Size = new Size(150, 21);
            // The index is set before the handler is attached, so construction does not trigger
            // LoadData; the base Load event loads the data instead.
            CmbNature.SelectedIndex = 0;
            // Switching nature reloads the screen, so unsaved entries for the previous nature are
            // overwritten.
            CmbNature.SelectedIndexChanged += delegate { LoadData(); };
            Grp.Controls.Add(CmbNature);
            // Each box name is the tblOnGoing column it is loaded from and saved to. Index 0 must
            // stay the turnover, because Compute subtracts every later box from it.
            TxtTurnover = new KDKText[]
            {
                AddBox("nTurnoverExcTax", "Turnover (excluding tax)", 10, 50, false),
                AddBox("nLessTurnoverExe", "Less: exempted turnover", 10, 75, false),
                AddBox("nLessDed6", "Less: deductions (6)", 10, 100, false),
                AddBox("nDed6A", "Less: deductions (6A)", 10, 125, false),
                AddBox("nLessSubContract", "Less: sub-contracts", 10, 150, false),
                AddBox("nLessNonTaxable", "Less: other non-taxable amounts", 10, 175, false)
            };
            // With no name and no place in TxtTurnover, this box is only displayed and never
            // saved.
            TxtNet = AddBox("", "Net taxable turnover", 10, 200, true);
            Button CmdSaleOutput = new Button();
            CmdSaleOutput.Text = "Composition &Sales...";
            CmdSaleOutput.Location = new Point(480, 195);
            CmdSaleOutput.Size = new Size(140, 24);
            CmdSaleOutput.Click += delegate { clsCommon.funOpenForm(new FrmDetailofSaleoutput(), true, false); };
            Grp.Controls.Add(CmdSaleOutput);
            GrdRates = AddGrid(10, 235, 740, 190);
            AddCol(GrdRates, "nRate", "Rate of Tax (%)", 'P', 150);
            AddCol(GrdRates, "nAmount", "Turnover", 'A', 150);
            AddCol(GrdRates, "nTaxAmount", "Tax", 'R', 150);
        }

        private string Nature { get { return vNatures[CmbNature.SelectedIndex]; } }

        /// <summary>The row id that links a nature's rates to it: 1 work, 2 new work, 3 lease.</summary>
        private int OnID { get { return CmbNature.SelectedIndex + 1; } }

        /// <summary>Net = turnover less the five deductions.</summary>
        protected override void Compute()
        {
            // For example, 100000 less 10000, 5000, 0, 20000 and 0 gives 65000. The result can go
            // negative.
            double nNet = Box(TxtTurnover[0]);
            for (int i = 1; i < TxtTurnover.Length; i++)
                nNet -= Box(TxtTurnover[i]);
            TxtNet.Text = nNet.ToString();
        }

        protected override void ComputeRow(DataGridViewRow vRow)
        {
            // Rs rounds to whole rupees: 12345 at 12.5% gives 1543.125, shown as 1543.
            vRow.Cells["nTaxAmount"].Value = Rs(Cell(vRow, "nAmount") * Cell(vRow, "nRate") / 100);
        }

        public override void LoadData()
        {
            LoadBoxes(TxtTurnover, "tblOnGoing", new string[] { "cNature" }, Nature);
            LoadGrid(GrdRates, "tblOnGoingDtl", "nID", new string[] { "nOnID", "cNature" }, OnID, Nature);
            Compute();
        }

        public override bool SaveData()
        {
            // The grid is checked and saved first, so a non-numeric rate or amount returns false
            // before the boxes' row is deleted and rewritten.
            if (!SaveGrid(GrdRates, "tblOnGoingDtl", "nID", new string[] { "nOnID", "cNature" }, OnID, Nature))
                return false;
            // With no id column, the row is told apart only by the key values plus nOnID and
            // cNature.
            SaveBoxes(TxtTurnover, "tblOnGoing", null, new string[] { "nOnID", "cNature" }, OnID, Nature);
            return true;
        }

        protected override void ClearData()
        {
            foreach (KDKText vBox in TxtTurnover)
                vBox.Text = "0";
            GrdRates.Rows.Clear();
            // Recomputing here resets the net box to 0 along with the cleared entries.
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
