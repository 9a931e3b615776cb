namespace ValraNex.Forms
{
    /// <summary>
    /// Branch and consignment transfers of the return, sale or purchase side (cFormTaxType, set
    /// by the opener): goods transferred less goods returned, one row of tblDetailBranchCon per
    /// side. ClsVAT.vBranchTransfer and vBranchConGoodsRetDetail read it back into the
    /// sale/purchase summary.
    /// </summary>
    public class FrmBranchConsignmentTr : FrmPeriodDetail
    {
        public static string cFormTaxType = "Sale";
        private readonly KDKText TxtGoodsTurnover, TxtLessGoodsRet, TxtNet;

        public FrmBranchConsignmentTr() : base("Branch / Consignment Transfers (" + cFormTaxType + ")", 450, 150)
        {
            TxtGoodsTurnover = AddBox("nGoodsTurnover", "Goods transferred to branches / on consignment", 10, 25, false);
            TxtLessGoodsRet = AddBox("nLessGoodsRet", "Less: goods returned", 10, 50, false);
            TxtNet = AddBox("", "Net branch / consignment transfers", 10, 75, true);
        }

        public override void LoadData()
        {
            LoadBoxes(new KDKText[] { TxtGoodsTurnover, TxtLessGoodsRet }, "tblDetailBranchCon", new string[] { "cFormType" }, cFormTaxType);
            Compute();
        }

        protected override void Compute()
        {
            TxtNet.Text = (Box(TxtGoodsTurnover) - Box(TxtLessGoodsRet)).ToString();
        }

        public override bool SaveData()
        {
            SaveBoxes(new KDKText[] { TxtGoodsTurnover, TxtLessGoodsRet }, "tblDetailBranchCon", "nId", new string[] { "cFormType" }, cFormTaxType);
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
