/*
 * Tests drive the periodic return screens against a fresh test database, one selected return at a
 * time. Each test seeds or types data, saves through a form, and checks the result in the
 * calculator classes, in a reopened screen, or with SQL counts. Controls and event handlers are
 * not public, so the tests reach them by reflection. Message boxes are answered through
 * TestData.Answering, which also hands back the texts shown. Static selectors such as
 * Frm801.vTypeGrd or FrmTaxPaymentdetails.vType must be set before the form is constructed, and
 * they keep their value into later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ValraNex.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// The periodic return screens (sales, purchases, inter-state, VAT and CST computation,
    /// challans, interest, Form 801, cancellation) on a return of client 1, first half of 2008.
    /// </summary>
    public class PeriodicReturnTests
    {
        /// <summary>
        /// Instance members of any access, so Get and Call can reach designer controls and
        /// handlers; static members are not found with these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Column/value pairs naming the return that Return selects: client 1, year 2008, period
        /// 17, return 0. Row puts them ahead of each seeded row so the row belongs to that return.
        /// </summary>
        static readonly object[] Key = { "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 17, "nReturnID", 0 };

        /// <summary>
        /// Builds a new database and selects return 1/2008/17/0 with the given dealer type (1 is
        /// the composition dealer in CompositionDealerBranch). Callers that never query the
        /// database ignore the returned connection.
        /// </summary>
        static clsDBConnection Return(int nDealerType)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2008, 17, 0, nDealerType);
            return con;
        }

        static void Row(clsDBConnection con, string cTable, params object[] colValues)
        {
            // The pairs stay flat (name, value, name, value), so Key's eight entries come first,
            // followed by the caller's pairs.
            TestData.Insert(con, cTable, Key.Concat(colValues).ToArray());
        }

        static T Get<T>(object f, string cField)
        {
            // GetField returns null for a wrong name, so a misspelt field fails here with
            // NullReferenceException; a wrong T fails the cast with InvalidCastException.
            return (T)f.GetType().GetField(cField, Any).GetValue(f);
        }

        static string Text(object f, string cField)
        {
            return Get<Control>(f, cField).Text;
        }

        static void Call(object f, string cHandler)
        {
            // Invokes a handler as the event would, with the target itself as sender and empty
            // args. It works for controls as well as forms (see textBox_Leave). Exceptions thrown
            // inside the handler come back wrapped in TargetInvocationException.
            f.GetType().GetMethod(cHandler, Any).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        static T Open<T>(T f) where T : Form
        {
            // Show runs the form's Load work; DoEvents then pumps queued window messages before
            // the test starts typing.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Types one grid row of a detail screen: column name, value, ...</summary>
        static void Type(DataGridView g, params object[] colValues)
        {
            // Adds a row and fills it by column name. Values are mostly strings, as a user would
            // type them, and bools for check columns; an odd count of arguments overruns the
            // array.
            int r = g.Rows.Add();
            for (int i = 0; i < colValues.Length; i += 2)
                g[(string)colValues[i], r].Value = colValues[i + 1];
        }

        /// <summary>
        /// The sales rows give 12.5 % on 100000 − 8000 = 92000, which is 11500. The second row
        /// holds tax inside 52000 at 4 %: 52000 × 100 / 104 = 50000, with tax 2000.
        /// </summary>
        [Fact]
        public void SalesAndPurchasesReachTheSummaryAndReload()
        {
            Return(0);
            FrmSalesInvoice s = Open(new FrmSalesInvoice());
            Type(Get<DataGridView>(s, "GrdSales"), "nRate", "12.5", "nGrossTurnover", "100000", "nGoodReturned", "8000");
            Type(Get<DataGridView>(s, "GrdSales"), "nRate", "4", "nTaxIncluded", true, "nGrossTurnover", "52000");
            Assert.True(s.SaveData());
            FrmPurchaseRegister p = Open(new FrmPurchaseRegister());
            Type(Get<DataGridView>(p, "GrdPurchase"), "nRate", "12.5", "nTaxGrossPurchases", "40000", "nGoodReturned", "2000");
            Assert.True(p.SaveData());

            // Payable is the sum of the rows' VAT: 11500 + 2000 = 13500.
            Assert.Equal(13500, new ClsVAT().VATTaxPayable());
            // Credit is 12.5 % of the net purchases 40000 − 2000 = 38000, which gives 4750.
            Assert.Equal(4750, new ClsVAT().VATCredit());
            FrmDetailsSalePurchase d = Open(new FrmDetailsSalePurchase());
            // Net taxable sales 142000 = 92000 + 50000; net purchases 38000.
            Assert.Equal(new[] { "164500", "9000", "142000", "38000" }, new[] { "TxtTotSalesTurnOver", "TxtSalesGoodsRet", "TxtSalesNetTaxTurnover", "TxtPurchaseNetTaxTurnover" }.Select(c => Text(d, c)));
            DataGridView g = Get<DataGridView>(Open(new FrmSalesInvoice()), "GrdSales");
            // Reopening the sales screen reloads the saved rows with their computed VAT; the empty
            // new-row placeholder is skipped.
            Assert.Equal(new[] { "11500", "2000" }, g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["nVatPayable"].Value.ToString()));
        }

        /// <summary>Tax by rate: added to the turnover, or its share of a turnover that includes it.</summary>
        [Theory]
        [InlineData("12.5", false, "100000", "8000", 92000, 11500)]
        [InlineData("4", true, "52000", "0", 50000, 2000)]
        [InlineData("12.5", true, "1125", "0", 1000, 125)]
        [InlineData("0", false, "5000", "0", 5000, 0)]
        public void TaxByRate(string cRate, bool bIncluded, string cGross, string cReturned, double nNet, double nVat)
        {
            // Worked row 3: 1125 including 12.5 % tax is 1125 × 100 / 112.5 = 1000 net and 125
            // tax. A zero rate leaves the whole gross as net, with no tax.
            Return(0);
            FrmSalesInvoice s = Open(new FrmSalesInvoice());
            Type(Get<DataGridView>(s, "GrdSales"), "nRate", cRate, "nTaxIncluded", bIncluded, "nGrossTurnover", cGross, "nGoodReturned", cReturned);
            s.SaveData();
            Assert.Equal(nNet, new ClsCalc().NetturnSalesAgTaxInc());
            Assert.Equal(nVat, new ClsVAT().VATTaxPayable());
        }

        /// <summary>Amounts are whole rupees, rates may have decimals; text is refused.</summary>
        [Theory]
        [InlineData("12a", false)]
        [InlineData("100.5", false)]
        [InlineData("1000", true)]
        public void AmountGivenTextIsRefused(string cGross, bool bSaved)
        {
            // "12a" is text and "100.5" is not a whole amount; both must raise exactly one numeric
            // message and leave the table empty.
            clsDBConnection con = Return(0);
            FrmSalesInvoice s = Open(new FrmSalesInvoice());
            Type(Get<DataGridView>(s, "GrdSales"), "nRate", "12.5", "nGrossTurnover", cGross);
            List<string> shown = TestData.Answering(() => Assert.Equal(bSaved, s.SaveData()));
            Assert.Equal(bSaved ? 0 : 1, shown.Count(m => m == "Value Must be Numeric"));
            Assert.Equal(bSaved ? "1" : "0", con.ExecuteResult("select count(*) from tblSalesWithinInvoice"));
        }

        /// <summary>
        /// The VAT computation (credit less reduction, challans with interest, credit brought
        /// forward, against VAT on sales) and the set-off of its excess against CST, which the
        /// CST computation shows too.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 2600, 0, 0, 0, 1380)]
        [InlineData(5000, 0, 0, 2400, 1380, 1020, 0)]
        [InlineData(5000, 400, 0, 2000, 1380, 620, 0)]
        [InlineData(3500, 0, 0, 900, 900, 0, 480)]
        public void VatComputationSetsExcessOffAgainstCst(int nCreditBF, int nReduction, int nBalance, int nExcess, int nSetOff, int nRefund, int nCSTBalance)
        {
            // Fixed inputs: VAT on sales 13500, purchase credit 4750, a challan of 6000 plus 150
            // interest, and CST 1380 at 2 % on 69000. Only the credit brought forward and the
            // reduction vary between cases.
            clsDBConnection con = Return(0);
            Row(con, "tblSalesWithinInvoice", "nID", 1, "nRate", 12.5, "nNetTurnOver", 108000, "nVatPayable", 13500);
            Row(con, "tblPurchaseRegister", "nID", 1, "nRate", 12.5, "nNetPurchases", 38000, "nNetTax", 4750);
            Row(con, "tblVATTaxChallanDtl", "nID", 1, "cNature", "VAT", "cChallanType", "Advance", "nAmtDeposited", 6000, "nIntAmount", 150, "cDateofPayment", "29/12/2008");
            Row(con, "tblTaxableInterstateSale", "nID", 1, "cSection", "8(1)", "nRate", 2, "nNetTurnOver", 69000, "nVatPayable", 1380);
            Row(con, "tblReductionCredit", "nID", 1, "nTaxLess531", nReduction);

            // Case 1: 13500 − 4750 − 6150 = 2600 still due. Case 2: 4750 + 5000 + 6150 − 13500 =
            // 2400 excess; 1380 of it is set off against CST and 1020 refunded. Case 3: a 400
            // reduction leaves 2000, so 620 is refunded. Case 4: the excess of 900 is all set off,
            // leaving 1380 − 900 = 480 of CST.
            FrmInputCredit f = Open(new FrmInputCredit());
            Get<KDKText>(f, "TxtCreditBF").Text = nCreditBF.ToString();
            Assert.True(f.SaveData());
            // Reloads after saving so the boxes show the stored computation rather than what was
            // typed.
            f.LoadData();
            Assert.Equal(new[] { nBalance, nExcess, nSetOff, nRefund }.Select(n => n.ToString()), new[] { "TxtBalance", "TxtExcess", "TxtCSTAdj", "TxtRefund" }.Select(c => Text(f, c)));

            FrmCSTDetails c = Open(new FrmCSTDetails());
            Assert.Equal(new[] { "1380", nSetOff.ToString(), nCSTBalance.ToString() }, new[] { "TxtCSTPayable", "TxtExcessMVAT", "TxtBalancePayable" }.Select(x => Text(c, x)));
        }

        /// <summary>
        /// Inter-state sales: against form C (8(1), the default section) at the concessional rate,
        /// without it (8(2)) at the local rate; freight is left out. The CST computation adds them.
        /// </summary>
        [Theory]
        [InlineData("", "2", "20000", "0", "8(1)", 400)]
        [InlineData("8(2)", "12.5", "8000", "0", "8(2)", 1000)]
        [InlineData("8(1)", "2", "10500", "500", "8(1)", 200)]
        public void CstAgainstFormCAndWithout(string cSection, string cRate, string cGross, string cFreight, string cSaved, double nCst)
        {
            // Worked cases: 2 % of 20000 = 400, and a blank section is saved as 8(1); 12.5 % of
            // 8000 = 1000 under 8(2); 10500 less 500 freight = 10000 at 2 %, which is 200.
            clsDBConnection con = Return(0);
            FrmTaxableinterstateSale f = Open(new FrmTaxableinterstateSale());
            Type(Get<DataGridView>(f, "GrdInterState"), "cSection", cSection, "nRate", cRate, "nGrossTurnover", cGross, "nFreight", cFreight);
            f.SaveData();
            Assert.Equal(cSaved, con.ExecuteResult("select cSection from tblTaxableInterstateSale"));
            // The same figure has to come out of the calculator and the CST screen.
            Assert.Equal(nCst, new ClsCST().CSTDetailCalc());
            Assert.Equal(nCst.ToString(), Text(Open(new FrmCSTDetails()), "TxtCSTPayable"));
        }

        /// <summary>The CST computation of period 19 with no CST or input-credit rows saved: the challans' interest and late fees count in the total payable.</summary>
        [Fact]
        public void CstTotalCountsChallanInterestAndLateFees()
        {
            // The challan carries only interest and late fees; no deposit, CST sale or input
            // credit is seeded.
            clsDBConnection con = Return(0);
            Row(con, "tblVATTaxChallanDtl", "nID", 1, "cNature", "CST", "nIntAmount", 50, "nLateFees", 100);
            // Switches the selected return to period 19 after the challan row was written with
            // Key's period 17.
            TestData.SelectReturn(con, 1, 2008, 19, 0, 0);
            FrmCSTDetails c = Open(new FrmCSTDetails());
            // Total payable is interest plus late fees: 50 + 100 = 150.
            Assert.Equal(new[] { "50", "100", "150" }, new[] { "TxtAdd", "TxtLateFees", "TxtTotalAmtPayable" }.Select(x => Text(c, x)));
        }

        [Fact]
        public void InterStatePurchasesReachTheInterStateScreen()
        {
            // Net inter-state purchases are 6000 − 500 = 5500, read back from the calculator and
            // from the inter-state turnover screen.
            Return(0);
            FrmTaxDetInterState f = Open(new FrmTaxDetInterState());
            Get<KDKText>(f, "TxtGrossTurnover").Text = "6000";
            Get<KDKText>(f, "TxtGoodsReturn").Text = "500";
            f.SaveData();
            Assert.Equal(5500, new ClsVAT().vTaxInterStateNetTurnDetail());
            Assert.Equal("5500", Text(Open(new FrmInterstateturnover()), "TxtPurchaseTotTurnover"));
        }

        /// <summary>A pasted amount whose figures don't make a number counts 0, on leaving the box and on saving.</summary>
        [Fact]
        public void PastedAmountThatIsNoNumberCountsZero()
        {
            Return(0);
            FrmTaxDetInterState f = Open(new FrmTaxDetInterState());
            Get<KDKText>(f, "TxtGrossTurnover").Text = "6000";
            KDKText box = Get<KDKText>(f, "TxtGoodsReturn");
            // Text whose figures do not parse as one number: on leaving the box it is replaced by
            // "0".
            box.Text = "500-600 Rs";
            Call(box, "textBox_Leave");
            Assert.Equal("0", box.Text);
            // Typed again without leaving the box, so saving must apply the same rule itself; net
            // turnover stays 6000 − 0.
            box.Text = "500-600 Rs";
            f.SaveData();
            Assert.Equal(6000, new ClsVAT().vTaxInterStateNetTurnDetail());
        }

        /// <summary>Tax-free goods and branch transfers of the summary, net of goods returned.</summary>
        [Theory]
        [InlineData(true, "Purchase", 2500)]
        [InlineData(false, "Sale", 8500)]
        public void TaxFreeAndBranchTransfersReachTheSummary(bool bTaxFree, string cSide, double nNet)
        {
            Return(0);
            // Both static sides are set because the test may open either form type. They are
            // static, so the value carries over to later uses of these forms.
            FrmTaxFreeDetail.cFormTaxType = FrmBranchConsignmentTr.cFormTaxType = cSide;
            // Both forms share FrmPeriodDetail, which is what gives access to SaveData and the
            // common boxes.
            FrmPeriodDetail f = Open(bTaxFree ? (FrmPeriodDetail)new FrmTaxFreeDetail() : new FrmBranchConsignmentTr());
            Get<KDKText>(f, "TxtGoodsTurnover").Text = bTaxFree ? "3000" : "10000";
            Get<KDKText>(f, "TxtLessGoodsRet").Text = bTaxFree ? "500" : "1500";
            f.SaveData();
            // Tax-free purchases 3000 − 500 = 2500; branch-transfer sales 10000 − 1500 = 8500.
            Assert.Equal(nNet, bTaxFree ? new ClsVAT().vTaxFreeDetail(cSide) : new ClsVAT().vBranchTransfer(cSide));
        }

        /// <summary>Purchase tax on purchases from unregistered dealers is both payable and a credit.</summary>
        [Fact]
        public void PurchaseTaxOnUnregisteredDealersReachesTheVatComputation()
        {
            Return(0);
            FrmPurofGoodsUnRegisterdDealer p = Open(new FrmPurofGoodsUnRegisterdDealer());
            // Only the row marked applicable is taxed: 4 % of 10000 = 400. The 5000 row adds
            // nothing.
            Type(Get<DataGridView>(p, "GrdPurchase"), "nPurApplicable", true, "nRate", "4", "nGrossPur", "10000");
            Type(Get<DataGridView>(p, "GrdPurchase"), "nPurApplicable", false, "nRate", "4", "nGrossPur", "5000");
            p.SaveData();
            FrmInputCredit f = Open(new FrmInputCredit());
            // The purchase tax shows up both as input credit and as VAT payable, 400 each.
            Assert.Equal(new[] { "400", "400" }, new[] { "TxtITC", "TxtVATPayable" }.Select(c => Text(f, c)));
        }

        /// <summary>A refund adjustment order needs its date; a saved one is a VAT credit.</summary>
        [Theory]
        [InlineData("", 0)]
        [InlineData("10/09/2008", 200)]
        public void RefundAdjustmentOrderNeedsADate(string cDate, double nRao)
        {
            Return(0);
            // The static type must be set before construction so the screen works on VAT rather
            // than CST adjustments.
            FrmRAODetail.vType = "VAT";
            FrmRAODetail f = Open(new FrmRAODetail());
            Type(Get<DataGridView>(f, "GrdRAO"), "cRAONo", "RAO7", "nAmtAdj", "200", "cDateofPaymentRAO", cDate);
            List<string> shown = TestData.Answering(() => f.SaveData());
            // The blank-date message appears only for the blank case, and then nothing reaches the
            // RAO credit.
            Assert.Equal(cDate == "", shown.Contains("Date Cannot be blank"));
            Assert.Equal(nRao, new ClsVAT().VATDetailRAO());
        }

        /// <summary>A composition dealer (type 1) pays tax on its sale output and gets no input credit.</summary>
        [Theory]
        [InlineData(1, 95000, 4750, 0)]
        [InlineData(0, 0, 0, 1000)]
        public void CompositionDealerBranch(int nDealerType, double nNet, double nTax, double nCredit)
        {
            // Case 1, composition: sale output 100000 less 5000 at 5 % gives net 95000 and tax
            // 4750, and the seeded purchase credit of 1000 is dropped. Case 0, regular: the
            // sale-output screen counts nothing, and the 1000 credit stands.
            clsDBConnection con = Return(nDealerType);
            Row(con, "tblPurchaseRegister", "nID", 1, "nNetTax", 1000);
            FrmDetailofSaleoutput f = Open(new FrmDetailofSaleoutput());
            // TxtSales is a control array, and only its entries 0 and 4 are filled.
            Get<KDKText[]>(f, "TxtSales")[0].Text = "100000";
            Get<KDKText[]>(f, "TxtSales")[4].Text = "5000";
            Type(Get<DataGridView>(f, "GrdRates"), "nRates", "5", "nSalesAmt", "95000");
            Assert.True(f.SaveData());
            Assert.Equal(nNet, new ClsCalc().NetturnSalesAgTaxInc());
            Assert.Equal(nTax, new ClsVAT().VATTaxPayable());
            Assert.Equal(nCredit, new ClsVAT().VATCredit());
        }

        [Fact]
        public void ChallanWithoutDateIsRefusedAndLatePaymentEarnsInterest()
        {
            clsDBConnection con = Return(0);
            // Interest here is worked out on an amount still due, so a payable is seeded first.
            Row(con, "tblSalesWithinInvoice", "nID", 1, "nVatPayable", 13500);   // interest runs on what is still due
            FrmTaxPaymentdetails.vType = "VAT";
            FrmTaxPaymentdetails f = Open(new FrmTaxPaymentdetails());
            // Selecting the first challan type, with an amount but no payment date, must be
            // refused before anything is written.
            Get<ComboBox>(f, "CmbChallanType").SelectedIndex = 0;
            Get<Control>(f, "TxtAmtDeposited").Text = "6000";
            Assert.Contains("Date Of Payment Cannot Be Blank", TestData.Answering(() => Call(f, "CmdSave_Click")));
            Assert.Equal("0", con.ExecuteResult("select count(*) from tblVATTaxChallanDtl"));

            Get<Control>(f, "TxtDueDate").Text = "30/10/2008";
            Get<Control>(f, "TxtDateofPayment").Text = "29/12/2008";
            Call(f, "CmdAuto_Click");
            // 30/10 to 29/12 is 1 + 30 + 29 = 60 days; 6000 × 1.25 % × 60 / 30 = 150.
            Assert.Equal("150", Text(f, "TxtIntrestAmt"));   // 60 days late at 1.25 % a month
            TestData.Answering(() => Call(f, "CmdSave_Click"));
            // The saved challan counts deposit plus interest: 6000 + 150 = 6150.
            Assert.Equal(6150, new ClsVAT().VATTaxChallanAmount());
            Get<Control>(f, "TxtLateFees").Text = "300";   // not one of the fees the form allows
            // Any late fee other than the three allowed values is rejected when the box is left,
            // and the box resets to 0.
            Assert.Contains("Only 1000/- or 2000/- or 5000/- Allowed as late fees", TestData.Answering(() => Call(f, "TxtLateFees_Leave")));
            Assert.Equal("0", Text(f, "TxtLateFees"));
        }

        [Fact]
        public void DoubleClickedChallanKeepsItsTypeInTheList()
        {
            // One stored Advance challan becomes row 0 of the list, with its type in column 1.
            clsDBConnection con = Return(0);
            Row(con, "tblVATTaxChallanDtl", "nID", 1, "cNature", "VAT", "cChallanType", "Advance", "nAmtDeposited", 6000, "cDateofPayment", "29/12/2008");
            FrmTaxPaymentdetails.vType = "VAT";
            FrmTaxPaymentdetails f = Open(new FrmTaxPaymentdetails());
            DataGridView g = Get<DataGridView>(f, "VSChallanList");
            g.CurrentCell = g[1, 0];
            // The cell is put in edit mode first, as a real double-click leaves it, so the handler
            // runs with an edit in progress.
            g.BeginEdit(true);   // a double-click puts the cell in edit mode
            f.GetType().GetMethod("VSChallanList_CellDoubleClick", Any).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(1, 0) });
            g.EndEdit();
            // After the edit ends, the list cell and the combo box must both still read Advance.
            Assert.Equal("Advance", Convert.ToString(g[1, 0].Value));
            Assert.Equal("Advance", Text(f, "CmbChallanType"));
        }

        [Fact]
        public void FinishedPortalPageFillsTheProgressBar()
        {
            Return(0);
            // Not shown, only constructed, since just the progress handler runs; the form is
            // disposed by hand at the end.
            FrmTaxPaymentdetails f = new FrmTaxPaymentdetails();
            f.GetType().GetMethod("WebBrowserePayment_ProgressChanged", Any).Invoke(f, new object[] { f, new WebBrowserProgressChangedEventArgs(-1, 10000) });
            // Progress −1 with a maximum of 10000 fills the bar to that maximum.
            Assert.Equal(10000, Get<ProgressBar>(f, "progressBar1").Value);   // -1: the page has loaded
            f.Dispose();
        }

        /// <summary>A detail screen replaces the summary, and its Exit brings the summary back in its place.</summary>
        [Fact]
        public void ExemptedSalesReplaceTheSummaryAndExitBringsItBack()
        {
            Return(0);
            // Opens the summary as an MDI child; Single asserts there is exactly one child at each
            // step.
            clsCommon.funOpenForm(new FrmDetailsSalePurchase(), true, false);
            // The exempted-sales button closes the summary and leaves only the detail screen.
            TestData.Answering(() => Call(Program.MdiObj.MdiChildren.Single(), "button1_Click"));
            Form x = Program.MdiObj.MdiChildren.Single();
            Assert.IsType<FrmDtlofExempted>(x);
            // Exit on the detail screen swaps back, so again only the summary remains.
            TestData.Answering(() => Call(x, "CmdExit_Click"));
            Assert.IsType<FrmDetailsSalePurchase>(Program.MdiObj.MdiChildren.Single());
        }

        /// <summary>Interest at 1.25 % a month (of 30 days) for the days paid after the due date.</summary>
        [Theory]
        [InlineData("14/12/2008", "10000", 45, 188)]
        [InlineData("29/12/2008", "6000", 60, 150)]
        [InlineData("20/10/2008", "10000", 0, 0)]
        public void InterestOnLatePayment(string cPaid, string cAmount, double nDays, double nInterest)
        {
            // 31/10 to 14/12 is 1 + 30 + 14 = 45 days; 10000 × 1.25 % × 45 / 30 = 187.5, shown as
            // 188. Payment before the due date gives 0 days and 0 interest.
            Return(0);
            FrmInterestCalculator f = Open(new FrmInterestCalculator());
            Get<Control>(f, "TxtdueDate").Text = "30/10/2008";
            Get<Control>(f, "TxtPayDate").Text = cPaid;
            Get<Control>(f, "TxtVatPayable").Text = cAmount;
            // Leaving the pay-date box fills the delay in days, which the interest button then
            // uses, so this order matters.
            Call(f, "TxtPayDate_Leave");
            Call(f, "CmdCalInterest_Click");
            Assert.Equal(new[] { nDays, nInterest }, new[] { Program.val(Text(f, "TxtDelayInDays")), Program.val(Text(f, "TxtInterestPayable")) });
        }

        /// <summary>A Form 801 list and an Annexure J1 row, with the other turnover, save and come back when the screen reopens.</summary>
        [Theory]
        [InlineData("Form801", 1, "S-101")]
        [InlineData("AnnXJ1RR", 3, "27111111111")]
        public void Form801AndAnnexureJRowsSaveAndReload(string cType, int nCol, string cFirst)
        {
            // Column 1 is the invoice number, 2 its date, 3 the TIN, 4 the net amount and 5 the
            // tax; column 6 is computed. The Annexure row fills only from the TIN on, so its first
            // saved value is checked in column 3.
            clsDBConnection con = Return(0);
            Frm801.vTypeGrd = cType;
            Frm801 f = Open(new Frm801());
            DataGridView g = Get<DataGridView>(f, "GrdForm801");
            // The row is added directly on the grid, not through Type, because this grid is
            // addressed by column index.
            g.Rows.Add();
            if (cType == "Form801")
            {
                g[1, 0].Value = "S-101";
                g[2, 0].Value = "15/05/2008";   // the date is checked and written back in dd/MM/yyyy
            }
            g[3, 0].Value = "27111111111";
            g[4, 0].Value = "5000";
            g[5, 0].Value = "625";
            Get<Control>(f, "TxtTurnoverSales").Text = "700";
            TestData.Answering(() => Call(f, "CmdSave_Click"));
            // Closed and reopened so the asserts read what was stored, not what was typed.
            f.Close();

            f = Open(new Frm801());
            g = Get<DataGridView>(f, "GrdForm801");
            Assert.Equal("700", Text(f, "TxtTurnoverSales"));
            Assert.Equal("1", con.ExecuteResult("select count(*) from tblForm801"));
            Assert.Equal(cFirst, Convert.ToString(g[nCol, 0].Value));
            // The total column is net plus tax: 5000 + 625 = 5625.
            Assert.Equal("5625", Convert.ToString(g[6, 0].Value));
        }

        /// <summary>The Delete button of a stored Annexure J1 row removes that row from the database too.</summary>
        [Theory]
        [InlineData("AnnXJ1RR")]
        [InlineData("AnnXJ12NonAudit")]
        public void AnnexureJRowDeleteRemovesTheStoredRow(string cType)
        {
            clsDBConnection con = Return(0);
            // A stored row of the chosen annexure, whose table id is the part-1 node name followed
            // by the grid type.
            Row(con, "tblForm801", "nID", 5, "cTableId", "TreeNodePart1" + cType, "cTINCustSupp", "27111111111", "nTaxAmount", 5000);
            Frm801.vTypeGrd = cType;
            Frm801 f = new Frm801();
            // Show is wrapped because loading can raise message boxes that would otherwise block
            // the test.
            TestData.Answering(f.Show);
            // A click in column 7 of row 0 is the Delete button; Yes confirms, and the stored row
            // must be gone.
            TestData.Answering(() => f.GetType().GetMethod("GrdForm801_CellClick", Any).Invoke(f, new object[] { f, new DataGridViewCellEventArgs(7, 0) }), DialogResult.Yes);
            Assert.Equal("0", con.ExecuteResult("select count(*) from tblForm801"));
        }

        /// <summary>An .xls workbook with one sheet of the given rows (text or numbers), as a Form 801 import reads it.</summary>
        private static string Sheet801(string cSheet, params object[][] rows)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet(cSheet);
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                {
                    ICell cell = (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c);
                    if (rows[r][c] is string) cell.SetCellValue((string)rows[r][c]); else cell.SetCellValue(Convert.ToDouble(rows[r][c]));
                }
            // A GUID in the name gives each call its own file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "vnx-801-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>A Form 801 / Annexure J sheet imported twice on one screen, the second time appended
        /// ('No'), keeps both imports' rows and adds up their other turnover.</summary>
        [Theory]
        [InlineData("Form801", "TreeNodePart1", "Sales", "TIN of customer")]
        [InlineData("Form801", "TreeNodePart2", "Purchases", "TIN of Supplier")]
        [InlineData("AnnXJ12NonAudit", "TreeNodePart1AnnXJ12NonAudit", "Sales", "TIN of customer")]
        [InlineData("AnnexJSch1", "TreeNodePart1AnnexJSch1", "Sales", "TIN of customer")]
        public void Form801ImportAppendAddsToTheTurnover(string cType, string cGrd, string cSheet, string cTin)
        {
            clsDBConnection con = Return(0);
            // Header row, then one data row: net 1000, tax 125, total 1125, other turnover 300.
            // The sheet name and TIN header follow the sales or purchases side.
            string path = Sheet801(cSheet,
                new object[] { "Financial year", cTin, "Net taxable amount", "Output VAT amount", "Grand Total", "OtherLocal Taxable Sales" },
                new object[] { "2008-2009", "27111111111", 1000, 125, 1125, 300 });

            Frm801.vTypeGrd = cType;
            Frm801 f = new Frm801();
            TestData.Answering(f.Show);
            f.GrdType = cGrd;
            for (int n = 0; n < 2; n++)
                TestData.Answering(() => Call(f, "CmdImpEx_Click"), DialogResult.No, TestData.Choosing(Get<FileDialog>(f, "openFileDialog1"), path));
            Assert.Equal("2", con.ExecuteResult("select count(*) from tblForm801"));
            Assert.Equal("600", con.ExecuteResult("select sum(nTurnoverAmt) from tblOtherTurnover801"));
        }

        /// <summary>A Form 801 Dr/Cr note sheet whose second row has no note date, imported over the
        /// stored list ('Yes'): the import stops at that row and the stored list and turnover stay.</summary>
        [Fact]
        public void Form801ImportStoppedByABadRowKeepsTheStoredList()
        {
            clsDBConnection con = Return(0);
            // Stored list and turnover for the Dr/Cr note part, which an overwrite ('Yes') would
            // replace.
            Row(con, "tblForm801", "nID", 5, "cTableId", "TreeNodePart3", "cTINCustSupp", "27999999999V", "nTaxAmount", 5000);
            Row(con, "tblOtherTurnover801", "cTableId", "TreeNodePart3", "nTurnoverAmt", 700);
            string path = Sheet801("Customer DR&CR",
                new object[] { "Financial year", "Dr note/Cr note ", "Dr note/Cr note Date", "TIN of customer", "Net taxable amount", "Output VAT amount", "Grand Total", "Sales Dr/Cr Note/Goods Return" },
                new object[] { "2008-2009", "CN-1", "15/05/2008", "27111111111", 1000, 125, 1125, 0 },
                new object[] { "2008-2009", "CN-2", "", "27222222222", 2000, 250, 2250, 0 });

            Frm801.vTypeGrd = "Form801";
            Frm801 f = new Frm801();
            TestData.Answering(f.Show);
            f.GrdType = "TreeNodePart3";
            // The second sheet row has a blank note date. The whole import is abandoned, and the
            // stored TIN and the 700 turnover must remain.
            TestData.Answering(() => Call(f, "CmdImpEx_Click"), DialogResult.Yes, TestData.Choosing(Get<FileDialog>(f, "openFileDialog1"), path));
            Assert.Equal(new[] { "27999999999V", "700" }, new[] { con.ExecuteResult("select cTINCustSupp from tblForm801"), con.ExecuteResult("select nTurnoverAmt from tblOtherTurnover801") });
        }

        /// <summary>'Import From 801' into Annexure J1 (non-audit), run twice for a client with no period
        /// chosen yet, replaces the rows of the first run, as its message says.</summary>
        [Fact]
        public void AnnexureJImportFrom801TwiceKeepsOneCopy()
        {
            clsDBConnection con = TestData.NewDatabase();
            // Period 0: the client and year are chosen with no period yet.
            TestData.SelectReturn(con, 1, 2008, 0, 0, 0);
            // Inserted with TestData.Insert rather than Row, because Row would add Key's period 17
            // and return id.
            TestData.Insert(con, "tblForm801", "nID", 1, "nCodeNo", 1, "nFinYear", 2008, "cTableId", "TreeNodePart1", "cTINCustSupp", "27111111111V", "nTaxAmount", 1000);
            Frm801.vTypeGrd = "AnnXJ12NonAudit";
            Frm801 f = new Frm801();
            TestData.Answering(f.Show);
            f.GrdType = "TreeNodePart1AnnXJ12NonAudit";
            for (int n = 0; n < 2; n++)
                TestData.Answering(() => Call(f, "CmdImport_Click"), DialogResult.Yes);
            Assert.Equal("1", con.ExecuteResult("select count(*) from tblForm801 where cTableId = 'TreeNodePart1AnnXJ12NonAudit'"));
        }

        [Fact]
        public void CancellationSaves()
        {
            clsDBConnection con = Return(0);
            // Only the effective date is filled before saving.
            FrmCancellation f = Open(new FrmCancellation());
            Get<Control>(f, "TxtSaidBusiness").Text = "31/03/2009";
            // Messages are trimmed before comparing, since the success text can carry surrounding
            // spaces.
            Assert.Contains("Save Successfully", TestData.Answering(() => Call(f, "CmdSave_Click")).Select(m => m.Trim()));
            // The dd/MM/yyyy text must be stored as 31 March 2009.
            Assert.Equal(new DateTime(2009, 3, 31), Convert.ToDateTime(con.ExecuteResult("select cDEffectFrom from tblCancellation")));
        }
    }
}
