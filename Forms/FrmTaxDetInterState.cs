namespace ValraNex.Forms
{
    /// <summary>
    /// Taxable inter-state purchases of the return: gross turnover less goods returned, one row
    /// of TbltaxInterStateDtl. ClsVAT.vTaxInterStateNetTurnDetail and vTaxInterStateGoodsReturn
    /// read it back into the inter-state and sale/purchase screens.
    /// </summary>
    public class FrmTaxDetInterState : FrmPeriodDetail
    {
        private readonly KDKText TxtGrossTurnover, TxtGoodsReturn, TxtNet;

        public FrmTaxDetInterState() : base("Taxable Inter-State Purchases", 450, 150)
        {
            TxtGrossTurnover = AddBox("nGrossTurnover", "Gross turnover of taxable inter-state purchases", 10, 25, false);
            TxtGoodsReturn = AddBox("nGoodsReturn", "Less: goods returned", 10, 50, false);
            TxtNet = AddBox("", "Net taxable inter-state purchases", 10, 75, true);
        }

        public override void LoadData()
        {
            LoadBoxes(new KDKText[] { TxtGrossTurnover, TxtGoodsReturn }, "TbltaxInterStateDtl", new string[0]);
            Compute();
        }

        protected override void Compute()
        {
            TxtNet.Text = (Box(TxtGrossTurnover) - Box(TxtGoodsReturn)).ToString();
        }

        public override bool SaveData()
        {
            SaveBoxes(new KDKText[] { TxtGrossTurnover, TxtGoodsReturn }, "TbltaxInterStateDtl", "nId", new string[0]);
            return true;
        }

        protected override void ClearData()
        {
            TxtGrossTurnover.Text = "0";
            TxtGoodsReturn.Text = "0";
            Compute();
        }

        /// <summary>The inter-state screen set FrmOpen when it opened this one.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.FrmOpen)
                clsCommon.funOpenForm(new FrmInterstateturnover(), true, false);
        }
    }
}
