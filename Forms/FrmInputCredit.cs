using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// VAT computation of the return (tblInputTaxCredit and the reductions in tblReductionCredit):
    /// the credit side (input tax credit less reductions, credit brought forward, entry tax, tax
    /// deducted or collected at source, RAO, challans) against the payable side (VAT on sales,
    /// CST adjusted, other adjustments, interest), giving the balance payable or the excess
    /// credit. The RAO, challan and CST screens return here through vDetailITC.
    /// </summary>
    public class FrmInputCredit : FrmPeriodDetail
    {
        private readonly KDKText[] TxtCredit, TxtReduction;
        private readonly KDKText TxtITC, TxtLessReduction, TxtRAO, TxtPaid, TxtTotalCredit;
        private readonly KDKText TxtVATPayable, TxtLateFee, TxtTotalPayable, TxtBalance, TxtExcess, TxtCSTAdj, TxtRefund;
        private readonly KDKText TxtCreditBF, TxtExcessCredit, TxtEntryTax, TxtTaxDeducted, TxtTaxColtAtSource;
        private readonly KDKText TxtAmtSalesTax, TxtAdjMVAT, TxtETPayable, TxtInterestPayable, TxtExcessCrFwd;
        /// <summary>Figures read from the other screens' tables on Load.</summary>
        private double nITC, nVATPayable, nRAO, nPaid, nLateFee, nCSTAdj;

        public FrmInputCredit() : base("Tax Calculation (VAT)", 990, 575)
        {
            TxtITC = AddBox("TxtITC", "Input tax credit on purchases", 10, 25, true);
            TxtLessReduction = AddBox("TxtLessReduction", "Less: reduction in input tax credit", 10, 47, true);
            TxtCreditBF = AddBox("nCreditBF", "Excess credit brought forward from previous return", 10, 69, false);
            TxtExcessCredit = AddBox("nExcessCredit", "Excess credit adjusted from other return", 10, 91, false);
            TxtEntryTax = AddBox("nEntryTax", "Adjustment of entry tax paid", 10, 113, false);
            TxtTaxDeducted = AddBox("nTaxDeducted", "Tax deducted at source", 10, 135, false);
            TxtTaxColtAtSource = AddBox("nTaxColtAtSource", "Tax collected at source", 10, 157, false);
            TxtRAO = AddBox("TxtRAO", "Refund adjustment orders", 10, 179, true);
            TxtPaid = AddBox("TxtPaid", "Amount already paid (challans)", 10, 201, true);
            TxtTotalCredit = AddBox("TxtTotalCredit", "Total credit", 10, 223, true);
            TxtVATPayable = AddBox("TxtVATPayable", "VAT payable on sales", 500, 25, true);
            TxtAmtSalesTax = AddBox("nAmtSalesTax", "Add: amount of sales tax payable", 500, 47, false);
            TxtAdjMVAT = AddBox("nAdjMVAT", "Add: other adjustment of MVAT payable", 500, 69, false);
            TxtETPayable = AddBox("nETPayable", "Add: entry tax payable adjusted", 500, 91, false);
            TxtInterestPayable = AddBox("nInterestPayable", "Add: interest payable", 500, 113, false);
            TxtLateFee = AddBox("TxtLateFee", "Add: late fee (challans)", 500, 135, true);
            TxtTotalPayable = AddBox("TxtTotalPayable", "Total payable", 500, 157, true);
            TxtBalance = AddBox("TxtBalance", "Balance payable", 500, 179, true);
            TxtExcess = AddBox("TxtExcess", "Excess credit", 500, 201, true);
            TxtCSTAdj = AddBox("TxtCSTAdj", "Less: excess credit set off against CST", 500, 223, true);
            TxtExcessCrFwd = AddBox("nExcessCrFwd", "Excess credit carried forward to next return", 500, 245, false);
            TxtRefund = AddBox("TxtRefund", "Refund claimed", 500, 267, true);
            TxtCredit = new KDKText[] { TxtCreditBF, TxtExcessCredit, TxtEntryTax, TxtTaxDeducted, TxtAmtSalesTax, TxtAdjMVAT, TxtETPayable, TxtInterestPayable, TxtExcessCrFwd, TxtTaxColtAtSource };
            AddButton("...", 430, 179, delegate { OpenDetail(delegate { FrmRAODetail.vType = "VAT"; return new FrmRAODetail(); }); });
            AddButton("...", 430, 201, delegate { OpenDetail(delegate { FrmTaxPaymentdetails.vType = "VAT"; return new FrmTaxPaymentdetails(); }); });
            AddButton("CST...", 920, 223, delegate { OpenDetail(delegate { return new FrmCSTDetails(); }); });

            AddCaption("Reduction in input tax credit", 10, 297);
            AddCaption("Purchases", 335, 297);
            AddCaption("Reduction", 450, 297);
            string[] vReductions = { "531", "Rule 53(1)", "532", "Rule 53(2)", "53", "Other sub-rules of rule 53",
                "TaxFree", "Tax-free goods", "BuDis", "Business discontinued", "ResCo", "ResCo",
                "SalesLess", "Sales below purchase price", "LiqMRP", "Liquor sold at MRP", "GTDE", "GTDE",
                "ProTex", "Processed textiles" };
            TxtReduction = new KDKText[vReductions.Length + 3];
            for (int i = 0; i < vReductions.Length; i += 2)
            {
                bool bRule53 = i < 6;
                TxtReduction[i] = AddBox(bRule53 ? "nPurLess" + vReductions[i] : "n" + vReductions[i] + "P", vReductions[i + 1], 10, 317 + i / 2 * 22, false);
                TxtReduction[i + 1] = AddBox(bRule53 ? "nTaxLess" + vReductions[i] : "n" + vReductions[i] + "T", null, 435, 317 + i / 2 * 22, false);
            }
            TxtReduction[vReductions.Length] = AddBox("nTaxAddAdj", "Add: adjustment to the credit", 570, 317, false);
            TxtReduction[vReductions.Length + 1] = AddBox("nTaxLessAdj", "Less: adjustment to the credit", 570, 339, false);
            TxtReduction[vReductions.Length + 2] = AddBox("nLessAmtRefund", "Less: amount of refund", 570, 361, false);
        }

        private void AddCaption(string vText, int x, int y)
        {
            Label vLabel = new Label();
            vLabel.Text = vText;
            vLabel.Font = new Font(Font, FontStyle.Bold);
            vLabel.Location = new Point(x, y);
            vLabel.AutoSize = true;
            Grp.Controls.Add(vLabel);
        }

        private void AddButton(string vText, int x, int y, System.EventHandler vClick)
        {
            Button vBtn = new Button();
            vBtn.Text = vText;
            vBtn.Location = new Point(x, y - 2);
            vBtn.Size = new Size(vText.Length > 3 ? 60 : 35, 23);
            vBtn.Click += vClick;
            Grp.Controls.Add(vBtn);
        }

        /// <summary>
        /// Saves silently, then opens the RAO, challan or CST screen; that screen's Exit opens
        /// this one again because vDetailITC is set.
        /// </summary>
        private void OpenDetail(System.Func<Form> vNewForm)
        {
            if (CmdSave.Enabled && !SaveData())
                return;
            clsCommon.vDetailITC = true;
            clsCommon.funOpenForm(vNewForm(), true, false);
        }

        public override void LoadData()
        {
            ClsVAT obVat = new ClsVAT();
            double nPurTax = Num(obcon.setDataSetParam("Select Sum(nPurTaxPayable) from tblpurunregdealer" + KeyWhere, "tblpurunregdealer", Key()).Rows[0][0]);
            nITC = obVat.VATCredit() + nPurTax;
            nVATPayable = obVat.VATTaxPayable() + nPurTax;
            nRAO = obVat.VATDetailRAO();
            nPaid = obVat.VATTaxChallanAmount();
            nLateFee = obVat.VATTaxLateFeeAmount();
            nCSTAdj = ob.CalOfAdsutmentTowardsCST();
            LoadBoxes(TxtCredit, "tblInputTaxCredit", new string[0]);
            LoadBoxes(TxtReduction, "tblReductionCredit", new string[0]);
            Compute();
        }

        /// <summary>
        /// As the VAT computation report works it out: credit = input tax credit - reductions +
        /// credit brought forward + excess credit + entry tax + tax deducted + tax collected at
        /// source + RAO + challans (with their late fee). Payable = sales tax + VAT on sales +
        /// MVAT and entry tax adjustments + interest + late fee. The difference is the balance
        /// payable, or the excess credit; of that, what is not set off against CST (as saved) nor
        /// carried forward is refund.
        /// </summary>
        protected override void Compute()
        {
            double nReduction = 0;
            for (int i = 1; i < 20; i += 2)
                nReduction += Box(TxtReduction[i]);
            nReduction += Box(TxtReduction[21]) + Box(TxtReduction[22]) - Box(TxtReduction[20]);
            double nCredit = nITC - nReduction + Box(TxtCreditBF) + Box(TxtExcessCredit) + Box(TxtEntryTax) + Box(TxtTaxDeducted) + Box(TxtTaxColtAtSource) + nRAO + nPaid;
            double nPayable = nVATPayable + Box(TxtAmtSalesTax) + Box(TxtAdjMVAT) + Box(TxtETPayable) + Box(TxtInterestPayable) + nLateFee;
            double nExcess = nCredit > nPayable ? nCredit - nPayable : 0;
            TxtITC.Text = nITC.ToString();
            TxtLessReduction.Text = nReduction.ToString();
            TxtRAO.Text = nRAO.ToString();
            TxtPaid.Text = nPaid.ToString();
            TxtTotalCredit.Text = nCredit.ToString();
            TxtVATPayable.Text = nVATPayable.ToString();
            TxtLateFee.Text = nLateFee.ToString();
            TxtTotalPayable.Text = nPayable.ToString();
            TxtBalance.Text = (nPayable > nCredit ? nPayable - nCredit : 0).ToString();
            TxtExcess.Text = nExcess.ToString();
            TxtCSTAdj.Text = Math.Min(nCSTAdj, nExcess).ToString();
            TxtRefund.Text = (nExcess - Box(TxtCSTAdj) - Box(TxtExcessCrFwd)).ToString();
        }

        /// <summary>The carried-forward credit cannot exceed the excess credit left after the CST set-off.</summary>
        public override bool SaveData()
        {
            Compute();
            if (Box(TxtExcessCrFwd) > Box(TxtExcess) - Box(TxtCSTAdj))
            {
                MessageBox.Show("Excess Credit Carried Forward Cannot Exceed Excess Credit", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            SaveBoxes(TxtCredit, "tblInputTaxCredit", "nID", new string[0]);
            SaveBoxes(TxtReduction, "tblReductionCredit", "nID", new string[0]);
            return true;
        }

        protected override void ClearData()
        {
            foreach (KDKText vBox in TxtCredit)
                vBox.Text = "0";
            foreach (KDKText vBox in TxtReduction)
                vBox.Text = "0";
            Compute();
        }

        /// <summary>The sale/purchase summary set vDetail when its Next button opened this screen.</summary>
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
