namespace ValraNex.Forms
{
    /// <summary>
    /// Tax-free goods of the return, sale or purchase side (cFormTaxType, set by the opener):
    /// turnover less goods returned, one row of tblDetailTaxFree per side. ClsVAT.vTaxFreeDetail
    /// and vTaxFreeGoodsDetail read it back into the sale/purchase summary.
    /// </summary>
    public class FrmTaxFreeDetail : FrmPeriodDetail
    {
        public static string cFormTaxType = "Sale";
        private readonly KDKText TxtGoodsTurnover, TxtLessGoodsRet, TxtNet;

        public FrmTaxFreeDetail() : base("Tax Free Goods (" + cFormTaxType + ")", 450, 150)
        {
            TxtGoodsTurnover = AddBox("nGoodsTurnover", "Turnover of tax-free goods", 10, 25, false);
            TxtLessGoodsRet = AddBox("nLessGoodsRet", "Less: goods returned", 10, 50, false);
            TxtNet = AddBox("", "Net turnover of tax-free goods", 10, 75, true);
        }

        public override void LoadData()
        {
            LoadBoxes(new KDKText[] { TxtGoodsTurnover, TxtLessGoodsRet }, "tblDetailTaxFree", new string[] { "cFormType" }, cFormTaxType);
            Compute();
        }

        protected override void Compute()
        {
            TxtNet.Text = (Box(TxtGoodsTurnover) - Box(TxtLessGoodsRet)).ToString();
        }

        public override bool SaveData()
        {
            SaveBoxes(new KDKText[] { TxtGoodsTurnover, TxtLessGoodsRet }, "tblDetailTaxFree", "nId", new string[] { "cFormType" }, cFormTaxType);
            return true;
        }

        protected override void ClearData()
        {
            TxtGoodsTurnover.Text = "0";
            TxtLessGoodsRet.Text = "0";
            Compute();
        }

        /// <summary>The sale/purchase summary set vDetail when it opened this screen.</summary>
        protected override void ExitToOpener()
        {
            if (clsCommon.vDetail)
            {
                clsCommon.funOpenForm(new FrmDetailsSalePurchase(), true, false);
                clsCommon.vDetail = false;
            }
        }
    }
}
