using System;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// The local sales or purchases register of the return (tblLocalRegister, cType 'Sale' or
    /// 'Purchase'): one invoice a row; the tax at the rate and the amount with tax are worked out.
    /// The register print (ClsLocalRegister), its e-file (ClsEFileLocalSalePur), Form 801's import
    /// from register and Schedule I read these rows.
    /// </summary>
    public class FrmLocalRegister : FrmPeriodDetail
    {
        private readonly string vType;
        private readonly DataGridView GrdRegister;
        private readonly Button CmdPrint = new Button();

        public FrmLocalRegister(string vRegType) : base(vRegType == "Purchase" ? "Local Purchases Register" : "Local Sales Register", 940, 420)
        {
            vType = vRegType;
            GrdRegister = AddGrid(10, 20, 920, 350);
            AddCol(GrdRegister, "cName", vType == "Purchase" ? "Name of Seller" : "Name of Buyer", 'T', 200);
            AddCol(GrdRegister, "cDate", "Invoice Date", 'T', 85);
            AddCol(GrdRegister, "cTIN", "TIN", 'T', 100);
            AddCol(GrdRegister, "cInvoiceNo", "Invoice No.", 'T', 90);
            AddCol(GrdRegister, "nNetAmount", "Net Amount", 'A', 95);
            AddCol(GrdRegister, "nAmountRate", "Rate of Tax (%)", 'P', 65);
            AddCol(GrdRegister, "nTaxamount", "Tax", 'R', 85);
            AddCol(GrdRegister, "nTaxInvAmount", "Amount with Tax", 'R', 100);
            AddCol(GrdRegister, "blsAuto", "", 'C', 10).Visible = false;
            AddButton(CmdPrint, "&Print", 4, delegate { new ClsLocalRegister().LocalRegister(vType); });
        }

        /// <summary>The date is kept as dd/MM/yyyy, as the register's e-file cuts it.</summary>
        protected override void ComputeRow(DataGridViewRow vRow)
        {
            DateTime dDate;
            if (DateTime.TryParse(Convert.ToString(vRow.Cells["cDate"].Value), out dDate))
                vRow.Cells["cDate"].Value = dDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            vRow.Cells["nTaxamount"].Value = Rs(Cell(vRow, "nNetAmount") * Cell(vRow, "nAmountRate") / 100);
            vRow.Cells["nTaxInvAmount"].Value = Cell(vRow, "nNetAmount") + Cell(vRow, "nTaxamount");
        }

        public override void LoadData()
        {
            LoadGrid(GrdRegister, "tblLocalRegister", "nID", new string[] { "cType" }, vType);
        }

        public override bool SaveData()
        {
            return SaveGrid(GrdRegister, "tblLocalRegister", "nID", new string[] { "cType" }, vType);
        }

        protected override void ClearData()
        {
            GrdRegister.Rows.Clear();
        }
    }
}
