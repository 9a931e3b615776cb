/*
 * Shows a sales and purchase turnover summary for the dealer code, financial year, period and
 * return held in static clsCommon fields. It combines figures saved in tblSalesPurchases with
 * figures recomputed through ClsCalc, ClsVAT and direct queries. On Load, DataOnLoad calls
 * getDataFromGrid to clear and refill the editable boxes, then fills the computed boxes, and
 * finally totals both columns with TotalSales and TotalPurchase. Each Detail button stores the
 * boxes through SaveOnClick before opening a sub-screen. The static flags clsCommon.FrmOpen and
 * vDetail decide whether the save message appears and whether Activated reloads the figures
 * afterwards. clsCommon.vDealerType (0, 1 or 2) decides which controls are enabled, which
 * sub-screen opens and which return prints.
 */
#region Imports directives
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Excel=Microsoft.Office.Interop.Excel;
#endregion



namespace ValraNex.Forms
{
    /// <summary>
    /// Every query and calculation here reads the static clsCommon context (vCodeNo, nFyear,
    /// nPeriodID, nReturnId, vDealerType), so that context has to be set before the form loads or
    /// is activated again.
    /// </summary>
    public class FrmDetailsSalePurchase : Form
    {
        #region "Variable Decalaration"
        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by getDataFromGrid to the nId of the first tblSalesPurchases row it reads; when no
        /// row is found it keeps its earlier value, because ClearAll does not reset it.
        /// </summary>
        int vRecID = 0;
        string Annual = string.Empty;
        /// <summary>
        /// Supplies LockSave for Load and SaveOnClick. DataOnLoad and getDataFromGrid each declare
        /// a local ClsVAT that is also named ob, so inside those two methods the name refers to the
        /// local object.
        /// </summary>
        private clsCommon ob = new clsCommon();
        /// <summary>
        /// Data access helper: ExecuteResult gives one value as text, Execute gives a DataTable,
        /// setDataSet gives a result that is merged into a DataSet under the name passed as its
        /// second argument, and exeSQLQuery runs insert and update statements.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Source of the computed turnover figures: returns, interstate totals, VAT collected,
        /// purchase tax and net taxable turnover.
        /// </summary>
        private ClsCalc obCalc = new ClsCalc();
        /// <summary>
        /// Source of the tax-free, branch transfer, branch goods returned and vatPay figures.
        /// </summary>
        private ClsVAT obVat = new ClsVAT();
        private System.Windows.Forms.GroupBox GrpSalePurchase;
        private KDKText TxtPurchaseOthAllowChrg;
        private System.Windows.Forms.Label label2;
        private KDKText TxtSalesOthAllowChrg;
        private System.Windows.Forms.Label label1;
        private KDKText TxtSalesJobWorkCharge;
        private KDKText TxtPurchaseTaxFreeTurnover;
        private System.Windows.Forms.Label label10;
        private KDKText TxtSalesTaxFreeTurnover;
        private KDKText TxtPurchaseInterTurnOver;
        private System.Windows.Forms.Label label9;
        private KDKText TxtSalesInterTurnOver;
        private KDKText TxtPurchaseBCTransfer;
        private System.Windows.Forms.Label label8;
        private KDKText TxtSalesBCTransfer;
        private KDKText TxtPurchaseGoodsRegDealer;
        private System.Windows.Forms.Label label7;
        private KDKText TxtPurchaseGoodsUnRegDealer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Sales tax included box; DataOnLoad writes it only for dealer types 0 and 2.
        /// </summary>
        private KDKText TxtSalesAmtTax;
        private KDKText TxtPurchaseGoodsRet;
        private System.Windows.Forms.Label label4;
        private KDKText TxtSalesGoodsRet;
        /// <summary>
        /// Shows TotalPurchase(); refreshed on Load, on an Activated reload and when an editable
        /// box loses focus.
        /// </summary>
        private KDKText TxtTotPurchaseTurnOver;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Shows TotalSales(); refreshed at the same points as the purchase total.
        /// </summary>
        private KDKText TxtTotSalesTurnOver;
        private KDKText TxtPurchaseNetTaxTurnover;
        private System.Windows.Forms.Label label12;
        private KDKText TxtSalesNetTaxTurnover;
        private KDKText TxtPurchaseExemptTurnover;
        private System.Windows.Forms.Label label11;
        private KDKText TxtSalesExemptTurnover;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button CMDExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CMDClear;
        private System.Windows.Forms.Button CMDDetailsSalesTax;
        private System.Windows.Forms.Button CMDDetailsSaleGoods;
        private System.Windows.Forms.Button CMDDetailsPurNetTax;
        private System.Windows.Forms.Button CMDDetailsPurInterstate;
        private System.Windows.Forms.Button CMDDetailsSalesNetTax;
        private System.Windows.Forms.Button CMDDetailsSalesInterstate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button CMDDetailsPurGoods;
        private System.Windows.Forms.Button CMDDetailsPurchaseTax;
        private KDKText TxtPurchaseAmtTax;
        private HelpProvider helpProvider1;
        /// <summary>
        /// Opens the exempted-turnover detail through button1_Click; Load disables it for dealer
        /// type 1.
        /// </summary>
        private Button cmddtl;
        private Button CmdTaxFree;
        private Button CmdVATRpt;
        private Button CmdCSTRpt;
        /// <summary>
        /// Saves without a message and moves on to the input credit screen.
        /// </summary>
        private Button CmdNext;
        private Button CmdTaxFreePur;
        private Button CmdBranchTrPur;
        private Button CmdBranchTrSale;
        /// <summary>
        /// Opens the unregistered-dealer purchase screen; no code here disables it for any dealer
        /// type.
        /// </summary>
        private Button CmdPurUnRegdWitnState;

        #endregion

        /// <summary>
        /// Only builds the controls. Figures are loaded in the Load event, so the clsCommon context
        /// is read then, not at construction.
        /// </summary>
        public FrmDetailsSalePurchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This event is used to resize form while changing the resolution.
        /// </summary>
        private void FrmDetailsSalePurchase_Resize(object sender, EventArgs e)
        {
            // Runs on every Resize event; the scaling itself is done by clsCommon.setFormResize.
            clsCommon.setFormResize(this);
        }

        /// <summary>
        /// This event is used to display form in proper resolution while loading the form.
        /// </summary>
        private void FrmDetailsSalePurchase_Load(object sender, EventArgs e)
        {
            // Images are looked up by key in the MDI parent's image list. A key missing from the
            // list leaves the button with no image.
            CMDClear.Image = Program.MdiObj.imageList1.Images["Clear"];
            CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
            CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
            // setFormInitilize runs before DataOnLoad, and the dealer-type rules below are applied
            // after the data has loaded.
            clsCommon.setFormInitilize(this);
            // DataOnLoad ends by clearing FrmOpen and vDetail, so flags left over from another
            // screen neither trigger an extra reload nor hide the next save message.
            DataOnLoad();
            // Save is available only when LockSave() allows it. SaveOnClick checks the same rule
            // again, so detail buttons also skip saving when it is locked.
            if (ob.LockSave())
            {
                CmdSave.Enabled = true;
            }
            else
            {
                CmdSave.Enabled = false;
            }
            // Dealer type 1 gets no interstate purchase, tax-free sale or exempted detail screens.
            // DataOnLoad disables further controls for this type.
            if (clsCommon.vDealerType == 1)
            {
                CMDDetailsPurInterstate.Enabled = false;
                CmdTaxFree.Enabled = false;
                cmddtl.Enabled = false;
            }
            // The button captions follow the dealer type and must match the report printed in
            // CmdVATRpt_Click. Type 1 keeps the default CST caption, and DataOnLoad disables that
            // button.
            if (clsCommon.vDealerType == 0)
            {
                CmdVATRpt.Text = "&VAT ( 231 )";
                CmdCSTRpt.Text = "&CST ( IIIE )";
            }
            else if (clsCommon.vDealerType == 1)
            {
                CmdVATRpt.Text = "&VAT ( 232 )";
            }
            else if (clsCommon.vDealerType == 2)
            {
                CmdVATRpt.Text = "&VAT ( 233 )";
                CmdCSTRpt.Text = "&CST ( IIIE )";
            }
        }
        /// <summary>
        /// This function is calling to display calculated value on load event and on button click event.
        /// </summary>
        private void DataOnLoad()
        {
            // Hold the text that ExecuteResult returns for the two unregistered-dealer sums.
            // getQty goes into its box unchanged; getPurTax is passed through Program.val before
            // it is added.
            String getQty, getPurTax;
            Double getPurTaxInc = 0;
            // One DataSet is reused for several queries, and each result is read back by the table
            // name given to setDataSet.
            DataSet ds = new DataSet();
            // From here on, ob.vTaxFreeGoodsDetail and ob.vTaxInterStateGoodsReturn call this
            // local ClsVAT, not the clsCommon field.
            ClsVAT ob = new ClsVAT();
            // Runs first because it clears the editable boxes and reloads the saved row. The
            // computed figures below then overwrite some of them, for example the
            // unregistered-dealer purchases.
            getDataFromGrid();
            // For type 1 the sales detail buttons and the editable sales deduction boxes are
            // switched off, so only the purchase-side entries can change.
            if (clsCommon.vDealerType == 1)
            {
                CMDDetailsSaleGoods.Enabled = false;
                CMDDetailsSalesTax.Enabled = false;
                CMDDetailsSalesInterstate.Enabled = false;
                CMDDetailsPurGoods.Enabled = false;
                CMDDetailsPurchaseTax.Enabled = false;
                CMDDetailsPurNetTax.Enabled = false;
                TxtSalesBCTransfer.Enabled = false;
                TxtSalesTaxFreeTurnover.Enabled = false;
                TxtSalesJobWorkCharge.Enabled = false;
                TxtSalesOthAllowChrg.Enabled = false;
                TxtSalesExemptTurnover.Enabled = false;
            }
            // The CST report button is off for type 1, and CmdCSTRpt_Click also ignores that type.
            if (clsCommon.vDealerType == 1)
                CmdCSTRpt.Enabled = false;
            DataTable tb = new DataTable();
            // For period IDs 19 to 21 every query in this method, and in getDataFromGrid, sums all
            // the other periods of the same year and return (nPeriod <> current) instead of
            // reading the chosen period alone. Any new query here has to follow the same split or
            // its figures will not match the rest of the screen.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Total net purchases from unregistered dealers for the key. For nPeriodID 20, a
                // row for period 3 of the same year and return is counted and a row for period 20
                // is not.
                getQty = obcon.ExecuteResult("select SUM(nNetPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
                // Tax payable on those purchases. It is added to the purchase tax included figure,
                // for dealer types 0 and 2 only.
                getPurTax = obcon.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
                // Grouping by nTaxIncluded gives one row per flag value. Rows with flag 0 give the
                // sum of nPurReturn, rows with flag 1 give returns plus the tax on them, and any
                // other flag gives 0. For example, flag 0 returns of 500 and flag 1 returns of 200
                // with 20 tax give the rows 500 and 220.
                tb = obcon.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0))) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " Group by nTaxIncluded", "GetPurTax");
            }
            else
            {
                // The same three queries, restricted to rows whose nPeriod equals the selected
                // period.
                getQty = obcon.ExecuteResult("select SUM(nNetPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
                getPurTax = obcon.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
                tb = obcon.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0))) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " Group by nTaxIncluded", "GetPurTax");
            }
            // Adds the rows from the grouped query. With the example above this is 720. With no
            // matching rows it stays 0.
            Double vTaxInc = 0;
            if (tb.Rows.Count > 0)
            {
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    vTaxInc = vTaxInc + Convert.ToDouble(tb.Rows[i][0]);
                }
            }

            // This replaces the saved value that getDataFromGrid put in this box. The figure shown
            // always comes from tblpurunregdealer, and it is empty when that table has no rows.
            TxtPurchaseGoodsUnRegDealer.Text = Convert.ToString(getQty);
            // Dealer types 0 and 2 fill the sales return, interstate, tax and purchase net-taxable
            // figures. For type 1 these boxes keep their previous text and count as 0 in the
            // totals only once they are blank.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
            {
                // Sales goods returned adds three figures: the ClsCalc sales return,
                // vTaxFreeGoodsDetail for "Sale" and vBranchConGoodsRetDetail for "Sale". For
                // example 300 + 50 + 20 = 370.
                TxtSalesGoodsRet.Text = Convert.ToString(obCalc.SalesGoodsReturn() + ob.vTaxFreeGoodsDetail("Sale") + obVat.vBranchConGoodsRetDetail("Sale"));
                // Sales interstate turnover is the total of three ClsCalc figures: interstate
                // sales, taxable interstate and CST collected.
                // For example 1000 + 400 + 8 = 1408.
                TxtSalesInterTurnOver.Text = Convert.ToString((obCalc.InterStateSaleTotal() + obCalc.TaxableInterStateTot() + obCalc.CSTCollectedInterState()));

                // Clear removes the rows of every table in ds but keeps the tables, so the next
                // result merged under a name already in ds does not mix with old rows.
                ds.Clear();
                // Same period 19 to 21 test as the queries above.
                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    // The ISNULL wrapper makes the sum 0 when nothing matches, so this query
                    // returns a row even when no input tax credit rows exist.
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
                }
                else
                {
                    // Reads the stored nAmtSalesTax of the matching rows; only the first row is
                    // used below.
                    ds.Merge(obcon.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
                }
                Double vItc = 0;
                // When no row is found the value stays 0 rather than failing on Rows[0].
                if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    vItc = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
                }
                // Stays 0 when the output tax query returns no row.
                double nOutputTax = 0;
                // Removes the input tax credit rows before the output tax result is merged in.
                ds.Clear();
                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    // IIF(ISNULL(...)) turns an empty sum into 0, so the conversion below gets a
                    // number even when the table has no rows.
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                else
                {
                    ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                }
                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    nOutputTax = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
                // Sales tax included equals VAT collected plus vatPay() minus the output tax
                // already recorded in tblSaleoutputDetails. For example 1200 + 300 - 100 = 1400.
                TxtSalesAmtTax.Text = Convert.ToString(obCalc.CompSalesVATCollected() + obVat.vatPay() - nOutputTax);
                // Purchase tax included adds the unregistered-dealer tax payable to the ClsCalc
                // figure. A null sum goes through Program.val as an empty string.
                TxtPurchaseAmtTax.Text = Convert.ToString(obCalc.PurchaseTaxIncluded() + Program.val(getPurTax ?? ""));
                // Purchase net taxable turnover is taken from ClsCalc with no adjustment here.
                TxtPurchaseNetTaxTurnover.Text = Convert.ToString(obCalc.PurchaseNetTaxTurn());
            }
            // Purchase goods returned combines five sources. The last one is the grouped return
            // total worked out above, which is turned into a string and then back into a number by
            // Program.val.
            TxtPurchaseGoodsRet.Text = Convert.ToString(obCalc.PurchaseGoodsReturn() + ob.vTaxFreeGoodsDetail("Purchase") + ob.vTaxInterStateGoodsReturn() + obVat.vBranchConGoodsRetDetail("Purchase") + Program.val(vTaxInc.ToString()));
            // The dataset was cleared before the tax queries but not before this one. The earlier
            // tables stay in it, and this result is read by its own table name.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                ds.Merge(obcon.setDataSet("SELECT Sum(nSaleS82)+Sum(nSaleS83)+Sum(nSaleS83A)+Sum(nSaleS83B)+Sum(nSaleS83C)+Sum(nSaleS84)+Sum(nSaleS414) as `nTotalAmt` from tblSalesDetails where nCodeNo = " + clsCommon.vCodeNo + " and nPeriod <> " + clsCommon.nPeriodID + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesDetails"));
            else
                ds.Merge(obcon.setDataSet("SELECT nSaleS82+nSaleS83+nSaleS83A+nSaleS83B+nSaleS83C+nSaleS84+nSaleS414 as `nTotalAmt` from tblSalesDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesDetails"));
            // Only the first row is used. In the per-period branch this assumes a single
            // tblSalesDetails row for the key.
            if (ds.Tables["tblSalesDetails"].Rows.Count > 0)
            {
                // A null total becomes an empty string through Convert.ToString, and TotalSales
                // then replaces it with "0".
                TxtSalesExemptTurnover.Text = Convert.ToString(ds.Tables["tblSalesDetails"].Rows[0]["nTotalAmt"]);
            }
            // Purchase interstate turnover comes from ClsCalc alone, for every dealer type.
            TxtPurchaseInterTurnOver.Text = Convert.ToString(obCalc.InterStatePurchaseTotal());
            // Sales net taxable turnover is also written for type 1, where it is the only sales
            // figure refreshed apart from the exempt total.
            TxtSalesNetTaxTurnover.Text = Convert.ToString(obCalc.NetturnSalesAgTaxInc());
            // Totals are worked out last because they read the boxes filled above.
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            // Clearing both flags here makes an Activated reload run once, and lets the next
            // direct Save show its message again.
            clsCommon.FrmOpen = false;
            clsCommon.vDetail = false;
        }

        /// <summary>
        /// This click event is calling FrmSalesInvoice form to display sales goods returned and also pass the value without submit button.
        /// </summary>
        private void CmdDetailsGoods_Click(object sender, EventArgs e)
        {
            // Sales detail screens are opened only for dealer types 0 and 2, which matches the
            // buttons disabled for type 1.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
            {
                // FrmOpen is set before SaveOnClick so that the save runs without its message and
                // Activated reloads every figure when this form is active again.
                clsCommon.FrmOpen = true;
                SaveOnClick();
                // The goods returned, tax included and (for type 0) net taxable buttons all open
                // the same FrmSalesInvoice screen.
                FrmSalesInvoice obj = new FrmSalesInvoice();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmSalesInvoice form to display sales tax included and also pass the value without submit button.
        /// </summary>
        private void CmdDetailsTax_Click(object sender, EventArgs e)
        {
            // Same steps as the goods-returned button: flag, silent save, open the sales invoice
            // screen.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmSalesInvoice obj = new FrmSalesInvoice();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling the form for the dealer type to display sales net taxable turnover and also pass the value without submit button.
        /// </summary>

        private void CmdDetailsNetTax_Click(object sender, EventArgs e)
        {
            // Each dealer type opens a different screen for net taxable sales. Any other type does
            // nothing.
            if (clsCommon.vDealerType == 0)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmSalesInvoice obj = new FrmSalesInvoice();
                clsCommon.funOpenForm(obj, true, false);
            }
            else if (clsCommon.vDealerType == 1)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmDetailofSaleoutput obj = new FrmDetailofSaleoutput();
                clsCommon.funOpenForm(obj, true, false);
            }
            else if (clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmNetTaxableTurnover obj = new FrmNetTaxableTurnover();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmInterstateTurnover form to display sales interstate turnover and also pass the value without submit button.
        /// </summary>
        private void CmdInterState_Click(object sender, EventArgs e)
        {
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
            {
                // This sets vDetail rather than FrmOpen, so Activated does not reload the figures
                // when this screen closes.
                clsCommon.vDetail = true;
                SaveOnClick();
                FrmInterstateturnover obj = new FrmInterstateturnover();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmPurchaseRegistet form to display purchase goods and also pass the value without submit button.
        /// </summary>
        private void CmdGoodsPurchase_Click(object sender, EventArgs e)
        {
            // The test admits types 0, 1 and 2; any other value does nothing.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 1 || clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                // The goods returned, tax included and net taxable purchase buttons all open
                // FrmPurchaseRegister. For type 1, DataOnLoad disables all three of them.
                FrmPurchaseRegister obj = new FrmPurchaseRegister();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmPurcaseRegister form to display purchase tax included and also pass the value without submit button.
        /// </summary>
        private void CmdDetailsTaxPurchase_Click(object sender, EventArgs e)
        {
            // Same steps as the purchase goods button.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 1 || clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmPurchaseRegister obj = new FrmPurchaseRegister();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmPurchaseRegister form to display purchase net tax turnover and also pass the value without submit button.
        /// </summary>
        private void CmdNetTaxPurchase_Click(object sender, EventArgs e)
        {
            // Same steps as the purchase goods button.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 1 || clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmPurchaseRegister obj = new FrmPurchaseRegister();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This click event is calling FrmInterstateTurnover form to display purchase interstate turnover and also pass the value without submit button.
        /// </summary>
        private void CmdInterStatePurchase_Click(object sender, EventArgs e)
        {
            // Unlike the sales interstate button, this test also admits type 1, but Load disables
            // the button for that type.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 1 || clsCommon.vDealerType == 2)
            {
                // As with the sales interstate screen, vDetail only hides the save message; no
                // reload follows on return.
                clsCommon.vDetail = true;
                SaveOnClick();
                FrmInterstateturnover obj = new FrmInterstateturnover();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        /// <summary>
        /// This is function is for clear all grid values.
        /// </summary>
        private void CMDClear_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The total boxes keep their old values after Clear until a Leave handler or
            // DataOnLoad recomputes them, and nothing is stored until SaveOnClick runs.
            ClearAll();
        }
        /// <summary>
        /// Resets the editable boxes to "0". The computed boxes keep their values until the next
        /// DataOnLoad.
        /// </summary>
        private void ClearAll()
        {
            TxtPurchaseGoodsUnRegDealer.Text = "0";
            TxtPurchaseGoodsRegDealer.Text = "0";
            TxtSalesBCTransfer.Text = "0";
            TxtPurchaseBCTransfer.Text = "0";
            TxtSalesTaxFreeTurnover.Text = "0";
            TxtPurchaseTaxFreeTurnover.Text = "0";
            TxtSalesJobWorkCharge.Text = "0";
            TxtSalesOthAllowChrg.Text = "0";
            TxtPurchaseOthAllowChrg.Text = "0";
            // The exempt sales box is reset here as well, although DataOnLoad refills it from
            // tblSalesDetails when a row exists.
            TxtSalesExemptTurnover.Text = "0";
            TxtPurchaseExemptTurnover.Text = "0";
        }

        /// <summary>
        /// This fucntion is for fetching the saved sales/purchase data.
        /// </summary>
        private void getDataFromGrid()
        {
            // A new DataSet on each call, so no table from an earlier fetch can be read back.
            DataSet dsFetch = new DataSet();
            ClsVAT ob = new ClsVAT();
            // Clears first so that a key with no saved row shows zeros rather than the previous
            // period's figures.
            ClearAll();
            // Grouping by nID gives one summed row per nId across the other periods, and only the
            // first row is read below. For example, nId 1 with 100 in period 1 and 200 in period 2
            // gives one row of 300.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                dsFetch.Merge(obcon.setDataSet("SELECT nId,Sum(nPurchaseGoodsUnRegDealer) as 'nPurchaseGoodsUnRegDealer',Sum(nPurchaseGoodsRegDealer) as 'nPurchaseGoodsRegDealer',Sum(nSalesBCTransfer) as 'nSalesBCTransfer',Sum(nPurchaseBCTransfer) as 'nPurchaseBCTransfer',Sum(nSalesJobWorkCharge) as 'nSalesJobWorkCharge',Sum(nSalesOthAllowChrg) as 'nSalesOthAllowChrg',Sum(nPurchaseOthAllowChrg) as 'nPurchaseOthAllowChrg',Sum(nPurchaseExemptTurnover) as 'nPurchaseExemptTurnover' from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and  nPeriod <> " + clsCommon.nPeriodID + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " group by nID ", "tblSalesPurchases"));
            else
                dsFetch.Merge(obcon.setDataSet("SELECT nId,nPurchaseGoodsUnRegDealer as 'nPurchaseGoodsUnRegDealer',nPurchaseGoodsRegDealer as 'nPurchaseGoodsRegDealer',nSalesBCTransfer as 'nSalesBCTransfer',nPurchaseBCTransfer as 'nPurchaseBCTransfer',nSalesJobWorkCharge as 'nSalesJobWorkCharge',nSalesOthAllowChrg as 'nSalesOthAllowChrg',nPurchaseOthAllowChrg as 'nPurchaseOthAllowChrg',nPurchaseExemptTurnover as 'nPurchaseExemptTurnover' from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order by nId ", "tblSalesPurchases"));
            if (dsFetch.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                vRecID = Convert.ToInt32(dsFetch.Tables["tblSalesPurchases"].Rows[0]["nId"].ToString());
                // The aliases in the query are written in single quotes, and the lookups here use
                // those same quoted names. Change both together.
                TxtPurchaseGoodsUnRegDealer.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nPurchaseGoodsUnRegDealer'"].ToString();
                TxtPurchaseGoodsRegDealer.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nPurchaseGoodsRegDealer'"].ToString();
                TxtSalesBCTransfer.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nSalesBCTransfer'"].ToString();
                TxtPurchaseBCTransfer.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nPurchaseBCTransfer'"].ToString();
                TxtSalesJobWorkCharge.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nSalesJobWorkCharge'"].ToString();
                TxtSalesOthAllowChrg.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nSalesOthAllowChrg'"].ToString();
                TxtPurchaseOthAllowChrg.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nPurchaseOthAllowChrg'"].ToString();
                // SaveOnClick also writes the tax-free and exempt sales columns, but they are not
                // read back here; those boxes are filled from ClsVAT and tblSalesDetails instead.
                TxtPurchaseExemptTurnover.Text = dsFetch.Tables["tblSalesPurchases"].Rows[0]["'nPurchaseExemptTurnover'"].ToString();
            }
            // Tax-free and branch transfer figures are always recalculated through ClsVAT. They
            // overwrite the saved branch transfer values read just above.
            TxtSalesTaxFreeTurnover.Text = Convert.ToString(obVat.vTaxFreeDetail("Sale"));
            TxtPurchaseTaxFreeTurnover.Text = Convert.ToString(obVat.vTaxFreeDetail("Purchase"));
            TxtSalesBCTransfer.Text = Convert.ToString(obVat.vBranchTransfer("Sale"));
            TxtPurchaseBCTransfer.Text = Convert.ToString(obVat.vBranchTransfer("Purchase"));
        }
        /// <summary>
        /// This call is call save fucntion for save given input.
        /// </summary>
        private void CmdSave_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The message shows only when neither flag is set. vDetail stays true after a screen
            // opened with that flag until DataOnLoad runs again, so a Save made before then is
            // silent.
            SaveOnClick();
        }

        /// <summary>
        /// Writes the editable figures for the current dealer, year, period and return into
        /// tblSalesPurchases, and does nothing when LockSave() is false. Every detail button calls
        /// this before opening its screen, so edits made here are stored before the other screen
        /// changes the underlying records.
        /// </summary>
        private void SaveOnClick()
        {
            DataTable tb = new System.Data.DataTable();
            double MaxId = 0;
            if (ob.LockSave())
            {
                // Looks for the row of the exact selected period, even for period IDs 19 to 21
                // where the screen shows sums over the other periods, so saved edits are always
                // stored against the selected period.
                tb = obcon.Execute("Select * From tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases", 1);

                // The key is code, year, period and return. With no row for that key a new row is
                // inserted; otherwise the first row found is updated in place, so repeated saves
                // never add a second row for the same key.
                if (tb.Rows.Count == 0)
                {
                    //Max ID
                    MaxId = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblSalesPurchases Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + ""));

                    // With the same key filter as the check above, an empty key gives the new row
                    // nID 1. The values follow the column list in order, so a new column needs its
                    // value added at the same position.
                    obcon.exeSQLQuery("Insert Into tblSalesPurchases (nCodeNo,nFinYear,nPeriod,nReturnID,nID,nPurchaseGoodsUnRegDealer,nPurchaseGoodsRegDealer,nSalesBCTransfer,nPurchaseBCTransfer,nSalesTaxFreeTurnover,nPurchaseTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg,nPurchaseOthAllowChrg,nSalesExemptTurnover,nPurchaseExemptTurnover ) Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", " + MaxId + ", " + Program.val(TxtPurchaseGoodsUnRegDealer.Text ?? "") + ", " + Program.val(TxtPurchaseGoodsRegDealer.Text ?? "") + ", " + Program.val(TxtSalesBCTransfer.Text ?? "") + ", " + Program.val(TxtPurchaseBCTransfer.Text ?? "") + ", " + Program.val(TxtSalesTaxFreeTurnover.Text ?? "") + " , " + Program.val(TxtPurchaseTaxFreeTurnover.Text ?? "") + ", " + Program.val(TxtSalesJobWorkCharge.Text ?? "") + ", " + Program.val(TxtSalesOthAllowChrg.Text ?? "") + ", " + Program.val(TxtPurchaseOthAllowChrg.Text ?? "") + ", " + Program.val(TxtSalesExemptTurnover.Text ?? "") + ", " + Program.val(TxtPurchaseExemptTurnover.Text ?? "") + "  )");
                }
                else
                {
                    // The update is narrowed to the nId of the first row returned above. Every
                    // text is passed through Program.val, so an empty box is written as whatever
                    // that function returns for an empty string.
                    obcon.exeSQLQuery("Update tblSalesPurchases Set nPurchaseGoodsUnRegDealer=" + Program.val(TxtPurchaseGoodsUnRegDealer.Text ?? "") + ",nPurchaseGoodsRegDealer=" + Program.val(TxtPurchaseGoodsRegDealer.Text ?? "") + ",nSalesBCTransfer=" + Program.val(TxtSalesBCTransfer.Text ?? "") + ",nPurchaseBCTransfer=" + Program.val(TxtPurchaseBCTransfer.Text ?? "") + ",nSalesTaxFreeTurnover=" + Program.val(TxtSalesTaxFreeTurnover.Text ?? "") + ",nPurchaseTaxFreeTurnover=" + Program.val(TxtPurchaseTaxFreeTurnover.Text ?? "") + ",nSalesJobWorkCharge=" + Program.val(TxtSalesJobWorkCharge.Text ?? "") + ",nSalesOthAllowChrg=" + Program.val(TxtSalesOthAllowChrg.Text ?? "") + ",nPurchaseOthAllowChrg=" + Program.val(TxtPurchaseOthAllowChrg.Text ?? "") + ",nSalesExemptTurnover=" + Program.val(TxtSalesExemptTurnover.Text ?? "") + ",nPurchaseExemptTurnover=" + Program.val(TxtPurchaseExemptTurnover.Text ?? "") + "  Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  and nId =" + Program.val(Convert.ToString(tb.Rows[0]["nId"])) + "");
                }
                // The message appears only for a direct Save. Detail buttons set FrmOpen or
                // vDetail first so that opening a sub-screen saves silently.
                if (!clsCommon.FrmOpen && !clsCommon.vDetail)
                {
                    MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Focus goes back to the first purchase field after a save.
                TxtPurchaseGoodsUnRegDealer.Focus();
            }
        }
        /// <summary>
        /// This button event is for close this form
        /// </summary>
        private void CMDExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Closing does not save. Edits are kept only if Save or a button that calls
            // SaveOnClick ran first.
            this.Close();
        }

        /// <summary>
        /// This function is for calculation of sales tatal turnover
        /// </summary>		
        private double TotalSales()
        {
            TxtSalesGoodsRet.Text = TxtSalesGoodsRet.Text == "" ? "0" : TxtSalesGoodsRet.Text;
            TxtSalesAmtTax.Text = TxtSalesAmtTax.Text == "" ? "0" : TxtSalesAmtTax.Text;
            TxtSalesBCTransfer.Text = TxtSalesBCTransfer.Text == "" ? "0" : TxtSalesBCTransfer.Text;
            TxtSalesInterTurnOver.Text = TxtSalesInterTurnOver.Text == "" ? "0" : TxtSalesInterTurnOver.Text;
            TxtSalesTaxFreeTurnover.Text = TxtSalesTaxFreeTurnover.Text == "" ? "0" : TxtSalesTaxFreeTurnover.Text;
            TxtSalesJobWorkCharge.Text = TxtSalesJobWorkCharge.Text == "" ? "0" : TxtSalesJobWorkCharge.Text;
            TxtSalesOthAllowChrg.Text = TxtSalesOthAllowChrg.Text == "" ? "0" : TxtSalesOthAllowChrg.Text;
            TxtSalesExemptTurnover.Text = TxtSalesExemptTurnover.Text == "" ? "0" : TxtSalesExemptTurnover.Text;
            TxtSalesNetTaxTurnover.Text = TxtSalesNetTaxTurnover.Text == "" ? "0" : TxtSalesNetTaxTurnover.Text;

            // A plain sum of nine boxes with nothing subtracted. For example returns 370, tax 1400
            // and interstate 1408, with the rest 0, give 3178.
            return Convert.ToDouble(TxtSalesGoodsRet.Text) + Convert.ToDouble(TxtSalesAmtTax.Text) + Convert.ToDouble(TxtSalesBCTransfer.Text) + Convert.ToDouble(TxtSalesInterTurnOver.Text) + Convert.ToDouble(TxtSalesTaxFreeTurnover.Text) + Convert.ToDouble(TxtSalesJobWorkCharge.Text) + Convert.ToDouble(TxtSalesOthAllowChrg.Text) + Convert.ToDouble(TxtSalesExemptTurnover.Text) + Convert.ToDouble(TxtSalesNetTaxTurnover.Text);
        }

        /// <summary>
        /// This function is for calculation of purchase total turnver
        /// </summary>		
        private double TotalPurchase()
        {
            // Same blank-to-0 rule as TotalSales, applied to the ten purchase boxes.
            TxtPurchaseGoodsRet.Text = TxtPurchaseGoodsRet.Text == "" ? "0" : TxtPurchaseGoodsRet.Text;
            TxtPurchaseAmtTax.Text = TxtPurchaseAmtTax.Text == "" ? "0" : TxtPurchaseAmtTax.Text;
            TxtPurchaseGoodsUnRegDealer.Text = TxtPurchaseGoodsUnRegDealer.Text == "" ? "0" : TxtPurchaseGoodsUnRegDealer.Text;
            TxtPurchaseGoodsRegDealer.Text = TxtPurchaseGoodsRegDealer.Text == "" ? "0" : TxtPurchaseGoodsRegDealer.Text;
            TxtPurchaseBCTransfer.Text = TxtPurchaseBCTransfer.Text == "" ? "0" : TxtPurchaseBCTransfer.Text;
            TxtPurchaseInterTurnOver.Text = TxtPurchaseInterTurnOver.Text == "" ? "0" : TxtPurchaseInterTurnOver.Text;
            TxtPurchaseTaxFreeTurnover.Text = TxtPurchaseTaxFreeTurnover.Text == "" ? "0" : TxtPurchaseTaxFreeTurnover.Text;
            TxtPurchaseOthAllowChrg.Text = TxtPurchaseOthAllowChrg.Text == "" ? "0" : TxtPurchaseOthAllowChrg.Text;
            TxtPurchaseExemptTurnover.Text = TxtPurchaseExemptTurnover.Text == "" ? "0" : TxtPurchaseExemptTurnover.Text;
            TxtPurchaseNetTaxTurnover.Text = TxtPurchaseNetTaxTurnover.Text == "" ? "0" : TxtPurchaseNetTaxTurnover.Text;

            // A plain sum of ten boxes. For example returns 720, tax 500 and unregistered-dealer
            // purchases 2000, with the rest 0, give 3220.
            return Convert.ToDouble(TxtPurchaseGoodsRet.Text) + Convert.ToDouble(TxtPurchaseAmtTax.Text) + Convert.ToDouble(TxtPurchaseGoodsUnRegDealer.Text) + Convert.ToDouble(TxtPurchaseGoodsRegDealer.Text) + Convert.ToDouble(TxtPurchaseBCTransfer.Text) + Convert.ToDouble(TxtPurchaseInterTurnOver.Text) + Convert.ToDouble(TxtPurchaseTaxFreeTurnover.Text) + Convert.ToDouble(TxtPurchaseOthAllowChrg.Text) + Convert.ToDouble(TxtPurchaseExemptTurnover.Text) + Convert.ToDouble(TxtPurchaseNetTaxTurnover.Text);
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtSalesBCTransfer_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Leaving any editable box recalculates both totals, because TotalSales and
            // TotalPurchase read every box.
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtSalesTaxFreeTurnover_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtSalesJobWorkCharge_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Job work charges can be typed in directly, so leaving the box updates both totals at
            // once, before any save.
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());

        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtSalesOthAllowChrg_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtSalesExemptTurnover_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Same recalculation as the other Leave handlers; the new value is stored only by a
            // later save.
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseGoodsUnRegDealer_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseGoodsRegDealer_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseBCTransfer_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseTaxFreeTurnover_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseOthAllowChrg_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());
        }

        /// <summary>
        /// This event is call to calculate total turnover for sales and purchase.
        /// </summary>		
        private void TxtPurchaseExemptTurnover_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            TxtTotPurchaseTurnOver.Text = Convert.ToString(TotalPurchase());
            TxtTotSalesTurnOver.Text = Convert.ToString(TotalSales());

        }

        /// <summary>
        /// Detail screens set FrmOpen before they open. When focus comes back here, that flag
        /// triggers one reload so the figures reflect the changes made on the sub-screen.
        /// </summary>
        private void FrmDetailsSalePurchase_Activated(object sender, EventArgs e)
        {
            if (clsCommon.FrmOpen == true)
            {
                DataOnLoad();
                // DataOnLoad already clears this flag. Setting it again keeps a single reload per
                // return even if that ever changes.
                clsCommon.FrmOpen = false;
            }
        }

        /// <summary>
        /// Click handler of cmddtl, as wired in InitializeComponent; Load disables that button for
        /// dealer type 1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the exempted-turnover detail. vDetail only hides the save message here, and
            // the figures are reloaded on the next FrmOpen-driven activation.
            clsCommon.vDetail = true;
            SaveOnClick();
            FrmDtlofExempted obj = new FrmDtlofExempted();
            clsCommon.funOpenForm(obj, true, false);
        }

        /// <summary>
        /// Opens FrmTaxFreeDetail for sales. Load disables this button for type 1, while the
        /// purchase tax-free button stays enabled.
        /// </summary>
        private void CmdTaxFree_Click(object sender, EventArgs e)
        {
            clsCommon.vDetail = true;
            SaveOnClick();
            // The static tax type has to be set before the form is created, because it is a
            // class-level value shared by every instance.
            FrmTaxFreeDetail.cFormTaxType = "Sale";
            FrmTaxFreeDetail obj = new FrmTaxFreeDetail();
            clsCommon.funOpenForm(obj, true, false);
        }

        /// <summary>
        /// Does not call SaveOnClick, so unsaved edits in the boxes are not written before the
        /// report runs. Any dealer type other than 0, 1 or 2 prints nothing.
        /// </summary>
        private void CmdVATRpt_Click(object sender, EventArgs e)
        {
            // The return printed depends on the dealer type: 0 prints 231, 1 prints 232 and 2
            // prints 233, matching the captions set on Load.
            if(clsCommon.vDealerType == 0)
            {
                ClsRpt231 obj = new ClsRpt231();
                obj.Report231();
            }
            else if (clsCommon.vDealerType == 1)
            {
                ClsRpt232 obj = new ClsRpt232();
                obj.Report232();
            }
            else if( clsCommon.vDealerType == 2) 
            {
                ClsRpt233 obj = new ClsRpt233();
                obj.Report233();
            }
        }

        /// <summary>
        /// The button itself is also disabled for type 1 by DataOnLoad.
        /// </summary>
        private void CmdCSTRpt_Click(object sender, EventArgs e)
        {
            // Only dealer types 0 and 2 print the CST return.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 2)
            {
                ClsIIIE obj = new ClsIIIE();
                obj.ReportIIIE();
            }
        }

        /// <summary>
        /// Moves on without a reload: vDetail hides the message and FrmOpen stays unset.
        /// </summary>
        private void CmdNext_Click(object sender, EventArgs e)
        {
            // Saves silently and moves on to the input credit screen.
            clsCommon.vDetail = true;
            SaveOnClick();
            FrmInputCredit obj = new FrmInputCredit();
            clsCommon.funOpenForm(obj, true, false);
        }

        private void CmdTaxFreePur_Click(object sender, EventArgs e)
        {
            clsCommon.vDetail = true;
            SaveOnClick();
            // Set before construction, as in CmdTaxFree_Click, so the new screen opens in purchase
            // mode.
            FrmTaxFreeDetail.cFormTaxType = "Purchase";
            FrmTaxFreeDetail obj = new FrmTaxFreeDetail();
            clsCommon.funOpenForm(obj, true, false);
        }

        /// <summary>
        /// getDataFromGrid recalculates the branch transfer boxes through ClsVAT, but vDetail does
        /// not trigger that reload when this screen closes.
        /// </summary>
        private void CmdBranchTrSale_Click(object sender, EventArgs e)
        {
            clsCommon.vDetail = true;
            SaveOnClick();
            FrmBranchConsignmentTr.cFormTaxType = "Sale";
            FrmBranchConsignmentTr obj = new FrmBranchConsignmentTr();
            clsCommon.funOpenForm(obj, true, false);
        }

        /// <summary>
        /// Same steps as the sales branch transfer button, with the static tax type set to
        /// "Purchase".
        /// </summary>
        private void CmdBranchTrPur_Click(object sender, EventArgs e)
        {
            clsCommon.vDetail = true;
            SaveOnClick();
            FrmBranchConsignmentTr.cFormTaxType = "Purchase";
            FrmBranchConsignmentTr obj = new FrmBranchConsignmentTr();
            clsCommon.funOpenForm(obj, true, false);
        }

        /// <summary>
        /// Releases the components container only when disposing from code, then lets Form release
        /// the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Form Initialize"
        /// <summary>
        /// Creates every control, places them in GrpSalePurchase, sets which boxes can be edited
        /// through ReadOnly and Enabled, and wires the Click, Leave, Load, Activated and Resize
        /// handlers above. DataOnLoad then disables more controls for dealer type 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpSalePurchase = new System.Windows.Forms.GroupBox();
            this.CmdPurUnRegdWitnState = new System.Windows.Forms.Button();
            this.CmdBranchTrPur = new System.Windows.Forms.Button();
            this.CmdBranchTrSale = new System.Windows.Forms.Button();
            this.CmdTaxFreePur = new System.Windows.Forms.Button();
            this.CmdNext = new System.Windows.Forms.Button();
            this.CmdCSTRpt = new System.Windows.Forms.Button();
            this.CmdVATRpt = new System.Windows.Forms.Button();
            this.CmdTaxFree = new System.Windows.Forms.Button();
            this.cmddtl = new System.Windows.Forms.Button();
            this.CMDDetailsPurchaseTax = new System.Windows.Forms.Button();
            this.TxtPurchaseAmtTax = new ValraNex.KDKText();
            this.CMDDetailsPurNetTax = new System.Windows.Forms.Button();
            this.CMDDetailsPurInterstate = new System.Windows.Forms.Button();
            this.CMDDetailsSalesNetTax = new System.Windows.Forms.Button();
            this.CMDDetailsSalesInterstate = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.CMDDetailsPurGoods = new System.Windows.Forms.Button();
            this.CMDDetailsSalesTax = new System.Windows.Forms.Button();
            this.CMDDetailsSaleGoods = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.CMDExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CMDClear = new System.Windows.Forms.Button();
            this.TxtPurchaseNetTaxTurnover = new ValraNex.KDKText();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtSalesNetTaxTurnover = new ValraNex.KDKText();
            this.TxtPurchaseExemptTurnover = new ValraNex.KDKText();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtSalesExemptTurnover = new ValraNex.KDKText();
            this.TxtPurchaseOthAllowChrg = new ValraNex.KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtSalesOthAllowChrg = new ValraNex.KDKText();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtSalesJobWorkCharge = new ValraNex.KDKText();
            this.TxtPurchaseTaxFreeTurnover = new ValraNex.KDKText();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtSalesTaxFreeTurnover = new ValraNex.KDKText();
            this.TxtPurchaseInterTurnOver = new ValraNex.KDKText();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtSalesInterTurnOver = new ValraNex.KDKText();
            this.TxtPurchaseBCTransfer = new ValraNex.KDKText();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtSalesBCTransfer = new ValraNex.KDKText();
            this.TxtPurchaseGoodsRegDealer = new ValraNex.KDKText();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtPurchaseGoodsUnRegDealer = new ValraNex.KDKText();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtSalesAmtTax = new ValraNex.KDKText();
            this.TxtPurchaseGoodsRet = new ValraNex.KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtSalesGoodsRet = new ValraNex.KDKText();
            this.TxtTotPurchaseTurnOver = new ValraNex.KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtTotSalesTurnOver = new ValraNex.KDKText();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.GrpSalePurchase.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpSalePurchase
            // 
            this.GrpSalePurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpSalePurchase.Controls.Add(this.CmdPurUnRegdWitnState);
            this.GrpSalePurchase.Controls.Add(this.CmdBranchTrPur);
            this.GrpSalePurchase.Controls.Add(this.CmdBranchTrSale);
            this.GrpSalePurchase.Controls.Add(this.CmdTaxFreePur);
            this.GrpSalePurchase.Controls.Add(this.CmdNext);
            this.GrpSalePurchase.Controls.Add(this.CmdCSTRpt);
            this.GrpSalePurchase.Controls.Add(this.CmdVATRpt);
            this.GrpSalePurchase.Controls.Add(this.CmdTaxFree);
            this.GrpSalePurchase.Controls.Add(this.cmddtl);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsPurchaseTax);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseAmtTax);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsPurNetTax);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsPurInterstate);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsSalesNetTax);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsSalesInterstate);
            this.GrpSalePurchase.Controls.Add(this.label16);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsPurGoods);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsSalesTax);
            this.GrpSalePurchase.Controls.Add(this.CMDDetailsSaleGoods);
            this.GrpSalePurchase.Controls.Add(this.label15);
            this.GrpSalePurchase.Controls.Add(this.label14);
            this.GrpSalePurchase.Controls.Add(this.label13);
            this.GrpSalePurchase.Controls.Add(this.CMDExit);
            this.GrpSalePurchase.Controls.Add(this.CmdSave);
            this.GrpSalePurchase.Controls.Add(this.CMDClear);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseNetTaxTurnover);
            this.GrpSalePurchase.Controls.Add(this.label12);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesNetTaxTurnover);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseExemptTurnover);
            this.GrpSalePurchase.Controls.Add(this.label11);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesExemptTurnover);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseOthAllowChrg);
            this.GrpSalePurchase.Controls.Add(this.label2);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesOthAllowChrg);
            this.GrpSalePurchase.Controls.Add(this.label1);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesJobWorkCharge);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseTaxFreeTurnover);
            this.GrpSalePurchase.Controls.Add(this.label10);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesTaxFreeTurnover);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseInterTurnOver);
            this.GrpSalePurchase.Controls.Add(this.label9);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesInterTurnOver);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseBCTransfer);
            this.GrpSalePurchase.Controls.Add(this.label8);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesBCTransfer);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseGoodsRegDealer);
            this.GrpSalePurchase.Controls.Add(this.label7);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseGoodsUnRegDealer);
            this.GrpSalePurchase.Controls.Add(this.label6);
            this.GrpSalePurchase.Controls.Add(this.label5);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesAmtTax);
            this.GrpSalePurchase.Controls.Add(this.TxtPurchaseGoodsRet);
            this.GrpSalePurchase.Controls.Add(this.label4);
            this.GrpSalePurchase.Controls.Add(this.TxtSalesGoodsRet);
            this.GrpSalePurchase.Controls.Add(this.TxtTotPurchaseTurnOver);
            this.GrpSalePurchase.Controls.Add(this.label3);
            this.GrpSalePurchase.Controls.Add(this.TxtTotSalesTurnOver);
            this.GrpSalePurchase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSalePurchase.Location = new System.Drawing.Point(12, 12);
            this.GrpSalePurchase.Name = "GrpSalePurchase";
            this.GrpSalePurchase.Size = new System.Drawing.Size(867, 495);
            this.GrpSalePurchase.TabIndex = 0;
            this.GrpSalePurchase.TabStop = false;
            this.GrpSalePurchase.Text = "Details of Sales/Purchase ";
            // 
            // CmdPurUnRegdWitnState
            // 
            this.CmdPurUnRegdWitnState.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPurUnRegdWitnState.Location = new System.Drawing.Point(722, 167);
            this.CmdPurUnRegdWitnState.Name = "CmdPurUnRegdWitnState";
            this.CmdPurUnRegdWitnState.Size = new System.Drawing.Size(61, 23);
            this.CmdPurUnRegdWitnState.TabIndex = 66;
            this.CmdPurUnRegdWitnState.Text = "Detail..";
            this.CmdPurUnRegdWitnState.UseVisualStyleBackColor = true;
            this.CmdPurUnRegdWitnState.Click += new System.EventHandler(this.CmdPurUnRegdWitnState_Click);
            // 
            // CmdBranchTrPur
            // 
            this.CmdBranchTrPur.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdBranchTrPur.Location = new System.Drawing.Point(719, 223);
            this.CmdBranchTrPur.Name = "CmdBranchTrPur";
            this.CmdBranchTrPur.Size = new System.Drawing.Size(62, 22);
            this.CmdBranchTrPur.TabIndex = 65;
            this.CmdBranchTrPur.Text = "Detail...";
            this.CmdBranchTrPur.UseVisualStyleBackColor = true;
            this.CmdBranchTrPur.Click += new System.EventHandler(this.CmdBranchTrPur_Click);
            // 
            // CmdBranchTrSale
            // 
            this.CmdBranchTrSale.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdBranchTrSale.Location = new System.Drawing.Point(505, 222);
            this.CmdBranchTrSale.Name = "CmdBranchTrSale";
            this.CmdBranchTrSale.Size = new System.Drawing.Size(62, 23);
            this.CmdBranchTrSale.TabIndex = 64;
            this.CmdBranchTrSale.Text = "Detail...";
            this.CmdBranchTrSale.UseVisualStyleBackColor = true;
            this.CmdBranchTrSale.Click += new System.EventHandler(this.CmdBranchTrSale_Click);
            // 
            // CmdTaxFreePur
            // 
            this.CmdTaxFreePur.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdTaxFreePur.Location = new System.Drawing.Point(719, 287);
            this.CmdTaxFreePur.Name = "CmdTaxFreePur";
            this.CmdTaxFreePur.Size = new System.Drawing.Size(62, 23);
            this.CmdTaxFreePur.TabIndex = 63;
            this.CmdTaxFreePur.Text = "Detail...";
            this.CmdTaxFreePur.UseVisualStyleBackColor = true;
            this.CmdTaxFreePur.Click += new System.EventHandler(this.CmdTaxFreePur_Click);
            // 
            // CmdNext
            // 
            this.CmdNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdNext.Location = new System.Drawing.Point(483, 462);
            this.CmdNext.Name = "CmdNext";
            this.CmdNext.Size = new System.Drawing.Size(77, 23);
            this.CmdNext.TabIndex = 62;
            this.CmdNext.Text = "&Next>>";
            this.CmdNext.UseVisualStyleBackColor = true;
            this.CmdNext.Click += new System.EventHandler(this.CmdNext_Click);
            // 
            // CmdCSTRpt
            // 
            this.CmdCSTRpt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCSTRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdCSTRpt.Location = new System.Drawing.Point(111, 463);
            this.CmdCSTRpt.Name = "CmdCSTRpt";
            this.CmdCSTRpt.Size = new System.Drawing.Size(85, 25);
            this.CmdCSTRpt.TabIndex = 61;
            this.CmdCSTRpt.Text = "&CST ";
            this.CmdCSTRpt.UseVisualStyleBackColor = true;
            this.CmdCSTRpt.Click += new System.EventHandler(this.CmdCSTRpt_Click);
            // 
            // CmdVATRpt
            // 
            this.CmdVATRpt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdVATRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdVATRpt.Location = new System.Drawing.Point(20, 463);
            this.CmdVATRpt.Name = "CmdVATRpt";
            this.CmdVATRpt.Size = new System.Drawing.Size(85, 25);
            this.CmdVATRpt.TabIndex = 60;
            this.CmdVATRpt.Text = "&VAT";
            this.CmdVATRpt.UseVisualStyleBackColor = true;
            this.CmdVATRpt.Click += new System.EventHandler(this.CmdVATRpt_Click);
            // 
            // CmdTaxFree
            // 
            this.CmdTaxFree.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdTaxFree.Location = new System.Drawing.Point(505, 289);
            this.CmdTaxFree.Name = "CmdTaxFree";
            this.CmdTaxFree.Size = new System.Drawing.Size(62, 23);
            this.CmdTaxFree.TabIndex = 59;
            this.CmdTaxFree.Text = "Detail...";
            this.CmdTaxFree.UseVisualStyleBackColor = true;
            this.CmdTaxFree.Click += new System.EventHandler(this.CmdTaxFree_Click);
            // 
            // cmddtl
            // 
            this.cmddtl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmddtl.Location = new System.Drawing.Point(504, 387);
            this.cmddtl.Name = "cmddtl";
            this.cmddtl.Size = new System.Drawing.Size(62, 23);
            this.cmddtl.TabIndex = 58;
            this.cmddtl.Text = "Detail...";
            this.cmddtl.UseVisualStyleBackColor = true;
            this.cmddtl.Click += new System.EventHandler(this.button1_Click);
            // 
            // CMDDetailsPurchaseTax
            // 
            this.CMDDetailsPurchaseTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsPurchaseTax.Location = new System.Drawing.Point(721, 137);
            this.CMDDetailsPurchaseTax.Name = "CMDDetailsPurchaseTax";
            this.CMDDetailsPurchaseTax.Size = new System.Drawing.Size(62, 22);
            this.CMDDetailsPurchaseTax.TabIndex = 57;
            this.CMDDetailsPurchaseTax.Text = "Detail...";
            this.CMDDetailsPurchaseTax.UseVisualStyleBackColor = true;
            this.CMDDetailsPurchaseTax.Click += new System.EventHandler(this.CmdDetailsTaxPurchase_Click);
            // 
            // TxtPurchaseAmtTax
            // 
            this.TxtPurchaseAmtTax.Enabled = false;
            this.TxtPurchaseAmtTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseAmtTax.LimitMax = 99999999999999D;
            this.TxtPurchaseAmtTax.LimitMin = -99999999999999D;
            this.TxtPurchaseAmtTax.Location = new System.Drawing.Point(595, 137);
            this.TxtPurchaseAmtTax.MaxLength = 15;
            this.TxtPurchaseAmtTax.Name = "TxtPurchaseAmtTax";
            this.TxtPurchaseAmtTax.ReadOnly = true;
            this.TxtPurchaseAmtTax.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseAmtTax.TabIndex = 5;
            this.TxtPurchaseAmtTax.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseAmtTax.TextValue = "0";
            // 
            // CMDDetailsPurNetTax
            // 
            this.CMDDetailsPurNetTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsPurNetTax.Location = new System.Drawing.Point(719, 422);
            this.CMDDetailsPurNetTax.Name = "CMDDetailsPurNetTax";
            this.CMDDetailsPurNetTax.Size = new System.Drawing.Size(62, 22);
            this.CMDDetailsPurNetTax.TabIndex = 55;
            this.CMDDetailsPurNetTax.Text = "Detail...";
            this.CMDDetailsPurNetTax.UseVisualStyleBackColor = true;
            this.CMDDetailsPurNetTax.Click += new System.EventHandler(this.CmdNetTaxPurchase_Click);
            // 
            // CMDDetailsPurInterstate
            // 
            this.CMDDetailsPurInterstate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsPurInterstate.Location = new System.Drawing.Point(719, 255);
            this.CMDDetailsPurInterstate.Name = "CMDDetailsPurInterstate";
            this.CMDDetailsPurInterstate.Size = new System.Drawing.Size(62, 22);
            this.CMDDetailsPurInterstate.TabIndex = 54;
            this.CMDDetailsPurInterstate.Text = "Detail...";
            this.CMDDetailsPurInterstate.UseVisualStyleBackColor = true;
            this.CMDDetailsPurInterstate.Click += new System.EventHandler(this.CmdInterStatePurchase_Click);
            // 
            // CMDDetailsSalesNetTax
            // 
            this.CMDDetailsSalesNetTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsSalesNetTax.Location = new System.Drawing.Point(504, 424);
            this.CMDDetailsSalesNetTax.Name = "CMDDetailsSalesNetTax";
            this.CMDDetailsSalesNetTax.Size = new System.Drawing.Size(62, 23);
            this.CMDDetailsSalesNetTax.TabIndex = 53;
            this.CMDDetailsSalesNetTax.Text = "Detail...";
            this.CMDDetailsSalesNetTax.UseVisualStyleBackColor = true;
            this.CMDDetailsSalesNetTax.Click += new System.EventHandler(this.CmdDetailsNetTax_Click);
            // 
            // CMDDetailsSalesInterstate
            // 
            this.CMDDetailsSalesInterstate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsSalesInterstate.Location = new System.Drawing.Point(504, 253);
            this.CMDDetailsSalesInterstate.Name = "CMDDetailsSalesInterstate";
            this.CMDDetailsSalesInterstate.Size = new System.Drawing.Size(62, 23);
            this.CMDDetailsSalesInterstate.TabIndex = 52;
            this.CMDDetailsSalesInterstate.Text = "Detail...";
            this.CMDDetailsSalesInterstate.UseVisualStyleBackColor = true;
            this.CMDDetailsSalesInterstate.Click += new System.EventHandler(this.CmdInterState_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label16.Location = new System.Drawing.Point(16, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(108, 13);
            this.label16.TabIndex = 51;
            this.label16.Text = "Less : Deductions";
            // 
            // CMDDetailsPurGoods
            // 
            this.CMDDetailsPurGoods.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsPurGoods.Location = new System.Drawing.Point(720, 104);
            this.CMDDetailsPurGoods.Name = "CMDDetailsPurGoods";
            this.CMDDetailsPurGoods.Size = new System.Drawing.Size(62, 22);
            this.CMDDetailsPurGoods.TabIndex = 50;
            this.CMDDetailsPurGoods.Text = "Detail...";
            this.CMDDetailsPurGoods.UseVisualStyleBackColor = true;
            this.CMDDetailsPurGoods.Click += new System.EventHandler(this.CmdGoodsPurchase_Click);
            // 
            // CMDDetailsSalesTax
            // 
            this.CMDDetailsSalesTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsSalesTax.Location = new System.Drawing.Point(504, 138);
            this.CMDDetailsSalesTax.Name = "CMDDetailsSalesTax";
            this.CMDDetailsSalesTax.Size = new System.Drawing.Size(62, 23);
            this.CMDDetailsSalesTax.TabIndex = 49;
            this.CMDDetailsSalesTax.Text = "Detail...";
            this.CMDDetailsSalesTax.UseVisualStyleBackColor = true;
            this.CMDDetailsSalesTax.Click += new System.EventHandler(this.CmdDetailsTax_Click);
            // 
            // CMDDetailsSaleGoods
            // 
            this.CMDDetailsSaleGoods.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDetailsSaleGoods.Location = new System.Drawing.Point(504, 104);
            this.CMDDetailsSaleGoods.Name = "CMDDetailsSaleGoods";
            this.CMDDetailsSaleGoods.Size = new System.Drawing.Size(62, 23);
            this.CMDDetailsSaleGoods.TabIndex = 48;
            this.CMDDetailsSaleGoods.Text = "Detail...";
            this.CMDDetailsSaleGoods.UseVisualStyleBackColor = true;
            this.CMDDetailsSaleGoods.Click += new System.EventHandler(this.CmdDetailsGoods_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(620, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 47;
            this.label15.Text = "PURCHASE";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(422, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 13);
            this.label14.TabIndex = 46;
            this.label14.Text = "SALES";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 13);
            this.label13.TabIndex = 45;
            this.label13.Text = "PARTICULARS";
            // 
            // CMDExit
            // 
            this.CMDExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CMDExit.Location = new System.Drawing.Point(721, 462);
            this.CMDExit.Name = "CMDExit";
            this.CMDExit.Size = new System.Drawing.Size(62, 23);
            this.CMDExit.TabIndex = 44;
            this.CMDExit.Text = "E&xit";
            this.CMDExit.UseVisualStyleBackColor = true;
            this.CMDExit.Click += new System.EventHandler(this.CMDExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new System.Drawing.Point(636, 462);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(81, 23);
            this.CmdSave.TabIndex = 21;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CMDClear
            // 
            this.CMDClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CMDClear.Location = new System.Drawing.Point(563, 462);
            this.CMDClear.Name = "CMDClear";
            this.CMDClear.Size = new System.Drawing.Size(67, 23);
            this.CMDClear.TabIndex = 42;
            this.CMDClear.Text = "&Clear";
            this.CMDClear.UseVisualStyleBackColor = true;
            this.CMDClear.Click += new System.EventHandler(this.CMDClear_Click);
            // 
            // TxtPurchaseNetTaxTurnover
            // 
            this.TxtPurchaseNetTaxTurnover.Enabled = false;
            this.TxtPurchaseNetTaxTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseNetTaxTurnover.LimitMax = 99999999999999D;
            this.TxtPurchaseNetTaxTurnover.LimitMin = -99999999999999D;
            this.TxtPurchaseNetTaxTurnover.Location = new System.Drawing.Point(595, 424);
            this.TxtPurchaseNetTaxTurnover.MaxLength = 15;
            this.TxtPurchaseNetTaxTurnover.Name = "TxtPurchaseNetTaxTurnover";
            this.TxtPurchaseNetTaxTurnover.ReadOnly = true;
            this.TxtPurchaseNetTaxTurnover.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseNetTaxTurnover.TabIndex = 20;
            this.TxtPurchaseNetTaxTurnover.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseNetTaxTurnover.TextValue = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 428);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(131, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "Net Taxable Turnover";
            // 
            // TxtSalesNetTaxTurnover
            // 
            this.TxtSalesNetTaxTurnover.Enabled = false;
            this.TxtSalesNetTaxTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesNetTaxTurnover.LimitMax = 99999999999999D;
            this.TxtSalesNetTaxTurnover.LimitMin = -99999999999999D;
            this.TxtSalesNetTaxTurnover.Location = new System.Drawing.Point(378, 424);
            this.TxtSalesNetTaxTurnover.MaxLength = 15;
            this.TxtSalesNetTaxTurnover.Name = "TxtSalesNetTaxTurnover";
            this.TxtSalesNetTaxTurnover.ReadOnly = true;
            this.TxtSalesNetTaxTurnover.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesNetTaxTurnover.TabIndex = 19;
            this.TxtSalesNetTaxTurnover.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesNetTaxTurnover.TextValue = "0";
            // 
            // TxtPurchaseExemptTurnover
            // 
            this.TxtPurchaseExemptTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseExemptTurnover.LimitMax = 99999999999999D;
            this.TxtPurchaseExemptTurnover.LimitMin = -99999999999999D;
            this.TxtPurchaseExemptTurnover.Location = new System.Drawing.Point(595, 386);
            this.TxtPurchaseExemptTurnover.MaxLength = 15;
            this.TxtPurchaseExemptTurnover.Name = "TxtPurchaseExemptTurnover";
            this.TxtPurchaseExemptTurnover.ReadOnly = false;
            this.TxtPurchaseExemptTurnover.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseExemptTurnover.TabIndex = 18;
            this.TxtPurchaseExemptTurnover.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtPurchaseExemptTurnover.TextValue = "0";
            this.TxtPurchaseExemptTurnover.Leave += new System.EventHandler(this.TxtPurchaseExemptTurnover_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 391);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(274, 13);
            this.label11.TabIndex = 37;
            this.label11.Text = "Exempted Turnover u/s 41 && 8 other than 8(1)";
            // 
            // TxtSalesExemptTurnover
            // 
            this.TxtSalesExemptTurnover.Enabled = false;
            this.TxtSalesExemptTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesExemptTurnover.LimitMax = 99999999999999D;
            this.TxtSalesExemptTurnover.LimitMin = -99999999999999D;
            this.TxtSalesExemptTurnover.Location = new System.Drawing.Point(378, 387);
            this.TxtSalesExemptTurnover.MaxLength = 15;
            this.TxtSalesExemptTurnover.Name = "TxtSalesExemptTurnover";
            this.TxtSalesExemptTurnover.ReadOnly = false;
            this.TxtSalesExemptTurnover.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesExemptTurnover.TabIndex = 17;
            this.TxtSalesExemptTurnover.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtSalesExemptTurnover.TextValue = "0";
            this.TxtSalesExemptTurnover.Leave += new System.EventHandler(this.TxtSalesExemptTurnover_Leave);
            // 
            // TxtPurchaseOthAllowChrg
            // 
            this.TxtPurchaseOthAllowChrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseOthAllowChrg.LimitMax = 99999999999999D;
            this.TxtPurchaseOthAllowChrg.LimitMin = -99999999999999D;
            this.TxtPurchaseOthAllowChrg.Location = new System.Drawing.Point(595, 353);
            this.TxtPurchaseOthAllowChrg.MaxLength = 15;
            this.TxtPurchaseOthAllowChrg.Name = "TxtPurchaseOthAllowChrg";
            this.TxtPurchaseOthAllowChrg.ReadOnly = false;
            this.TxtPurchaseOthAllowChrg.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseOthAllowChrg.TabIndex = 16;
            this.TxtPurchaseOthAllowChrg.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseOthAllowChrg.TextValue = "0";
            this.TxtPurchaseOthAllowChrg.Leave += new System.EventHandler(this.TxtPurchaseOthAllowChrg_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 356);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Other Allowable Deductions";
            // 
            // TxtSalesOthAllowChrg
            // 
            this.TxtSalesOthAllowChrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesOthAllowChrg.LimitMax = 99999999999999D;
            this.TxtSalesOthAllowChrg.LimitMin = -99999999999999D;
            this.TxtSalesOthAllowChrg.Location = new System.Drawing.Point(378, 354);
            this.TxtSalesOthAllowChrg.MaxLength = 15;
            this.TxtSalesOthAllowChrg.Name = "TxtSalesOthAllowChrg";
            this.TxtSalesOthAllowChrg.ReadOnly = false;
            this.TxtSalesOthAllowChrg.Size = new System.Drawing.Size(121, 25);
            this.TxtSalesOthAllowChrg.TabIndex = 15;
            this.TxtSalesOthAllowChrg.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesOthAllowChrg.TextValue = "0";
            this.TxtSalesOthAllowChrg.Leave += new System.EventHandler(this.TxtSalesOthAllowChrg_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 323);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Job Work Charges";
            // 
            // TxtSalesJobWorkCharge
            // 
            this.TxtSalesJobWorkCharge.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesJobWorkCharge.LimitMax = 99999999999999D;
            this.TxtSalesJobWorkCharge.LimitMin = -99999999999999D;
            this.TxtSalesJobWorkCharge.Location = new System.Drawing.Point(378, 321);
            this.TxtSalesJobWorkCharge.MaxLength = 15;
            this.TxtSalesJobWorkCharge.Name = "TxtSalesJobWorkCharge";
            this.TxtSalesJobWorkCharge.ReadOnly = false;
            this.TxtSalesJobWorkCharge.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesJobWorkCharge.TabIndex = 14;
            this.TxtSalesJobWorkCharge.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesJobWorkCharge.TextValue = "0";
            this.TxtSalesJobWorkCharge.Leave += new System.EventHandler(this.TxtSalesJobWorkCharge_Leave);
            // 
            // TxtPurchaseTaxFreeTurnover
            // 
            this.TxtPurchaseTaxFreeTurnover.Enabled = false;
            this.TxtPurchaseTaxFreeTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseTaxFreeTurnover.LimitMax = 99999999999999D;
            this.TxtPurchaseTaxFreeTurnover.LimitMin = -99999999999999D;
            this.TxtPurchaseTaxFreeTurnover.Location = new System.Drawing.Point(597, 289);
            this.TxtPurchaseTaxFreeTurnover.MaxLength = 15;
            this.TxtPurchaseTaxFreeTurnover.Name = "TxtPurchaseTaxFreeTurnover";
            this.TxtPurchaseTaxFreeTurnover.ReadOnly = true;
            this.TxtPurchaseTaxFreeTurnover.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseTaxFreeTurnover.TabIndex = 13;
            this.TxtPurchaseTaxFreeTurnover.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseTaxFreeTurnover.TextValue = "0";
            this.TxtPurchaseTaxFreeTurnover.Leave += new System.EventHandler(this.TxtPurchaseTaxFreeTurnover_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 292);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(196, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Tax Free Turnover (Schedule -A)";
            // 
            // TxtSalesTaxFreeTurnover
            // 
            this.TxtSalesTaxFreeTurnover.Enabled = false;
            this.TxtSalesTaxFreeTurnover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesTaxFreeTurnover.LimitMax = 99999999999999D;
            this.TxtSalesTaxFreeTurnover.LimitMin = -99999999999999D;
            this.TxtSalesTaxFreeTurnover.Location = new System.Drawing.Point(378, 289);
            this.TxtSalesTaxFreeTurnover.MaxLength = 15;
            this.TxtSalesTaxFreeTurnover.Name = "TxtSalesTaxFreeTurnover";
            this.TxtSalesTaxFreeTurnover.ReadOnly = true;
            this.TxtSalesTaxFreeTurnover.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesTaxFreeTurnover.TabIndex = 12;
            this.TxtSalesTaxFreeTurnover.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesTaxFreeTurnover.TextValue = "0";
            this.TxtSalesTaxFreeTurnover.Leave += new System.EventHandler(this.TxtSalesTaxFreeTurnover_Leave);
            // 
            // TxtPurchaseInterTurnOver
            // 
            this.TxtPurchaseInterTurnOver.Enabled = false;
            this.TxtPurchaseInterTurnOver.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseInterTurnOver.LimitMax = 99999999999999D;
            this.TxtPurchaseInterTurnOver.LimitMin = -99999999999999D;
            this.TxtPurchaseInterTurnOver.Location = new System.Drawing.Point(595, 255);
            this.TxtPurchaseInterTurnOver.MaxLength = 15;
            this.TxtPurchaseInterTurnOver.Name = "TxtPurchaseInterTurnOver";
            this.TxtPurchaseInterTurnOver.ReadOnly = true;
            this.TxtPurchaseInterTurnOver.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseInterTurnOver.TabIndex = 11;
            this.TxtPurchaseInterTurnOver.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseInterTurnOver.TextValue = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(14, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Interstate Turnover";
            // 
            // TxtSalesInterTurnOver
            // 
            this.TxtSalesInterTurnOver.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesInterTurnOver.LimitMax = 99999999999999D;
            this.TxtSalesInterTurnOver.LimitMin = -99999999999999D;
            this.TxtSalesInterTurnOver.Location = new System.Drawing.Point(377, 251);
            this.TxtSalesInterTurnOver.MaxLength = 15;
            this.TxtSalesInterTurnOver.Name = "TxtSalesInterTurnOver";
            this.TxtSalesInterTurnOver.ReadOnly = false;
            this.TxtSalesInterTurnOver.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesInterTurnOver.TabIndex = 10;
            this.TxtSalesInterTurnOver.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesInterTurnOver.TextValue = "0";
            this.TxtSalesInterTurnOver.Load += new System.EventHandler(this.TxtSalesInterTurnOver_Load);
            // 
            // TxtPurchaseBCTransfer
            // 
            this.TxtPurchaseBCTransfer.Enabled = false;
            this.TxtPurchaseBCTransfer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseBCTransfer.LimitMax = 99999999999999D;
            this.TxtPurchaseBCTransfer.LimitMin = -99999999999999D;
            this.TxtPurchaseBCTransfer.Location = new System.Drawing.Point(597, 223);
            this.TxtPurchaseBCTransfer.MaxLength = 15;
            this.TxtPurchaseBCTransfer.Name = "TxtPurchaseBCTransfer";
            this.TxtPurchaseBCTransfer.ReadOnly = true;
            this.TxtPurchaseBCTransfer.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseBCTransfer.TabIndex = 9;
            this.TxtPurchaseBCTransfer.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtPurchaseBCTransfer.TextValue = "0";
            this.TxtPurchaseBCTransfer.Leave += new System.EventHandler(this.TxtPurchaseBCTransfer_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(268, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Branch/Consignment Transfers (Within State)";
            // 
            // TxtSalesBCTransfer
            // 
            this.TxtSalesBCTransfer.Enabled = false;
            this.TxtSalesBCTransfer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesBCTransfer.LimitMax = 99999999999999D;
            this.TxtSalesBCTransfer.LimitMin = -99999999999999D;
            this.TxtSalesBCTransfer.Location = new System.Drawing.Point(378, 223);
            this.TxtSalesBCTransfer.MaxLength = 15;
            this.TxtSalesBCTransfer.Name = "TxtSalesBCTransfer";
            this.TxtSalesBCTransfer.ReadOnly = true;
            this.TxtSalesBCTransfer.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesBCTransfer.TabIndex = 8;
            this.TxtSalesBCTransfer.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtSalesBCTransfer.TextValue = "0";
            this.TxtSalesBCTransfer.Leave += new System.EventHandler(this.TxtSalesBCTransfer_Leave);
            // 
            // TxtPurchaseGoodsRegDealer
            // 
            this.TxtPurchaseGoodsRegDealer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseGoodsRegDealer.LimitMax = 99999999999999D;
            this.TxtPurchaseGoodsRegDealer.LimitMin = -99999999999999D;
            this.TxtPurchaseGoodsRegDealer.Location = new System.Drawing.Point(595, 193);
            this.TxtPurchaseGoodsRegDealer.MaxLength = 15;
            this.TxtPurchaseGoodsRegDealer.Name = "TxtPurchaseGoodsRegDealer";
            this.TxtPurchaseGoodsRegDealer.ReadOnly = false;
            this.TxtPurchaseGoodsRegDealer.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseGoodsRegDealer.TabIndex = 7;
            this.TxtPurchaseGoodsRegDealer.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtPurchaseGoodsRegDealer.TextValue = "0";
            this.TxtPurchaseGoodsRegDealer.Leave += new System.EventHandler(this.TxtPurchaseGoodsRegDealer_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(350, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Purchase of Goods from Reg Dealer (Not eligible for set off)";
            // 
            // TxtPurchaseGoodsUnRegDealer
            // 
            this.TxtPurchaseGoodsUnRegDealer.Enabled = false;
            this.TxtPurchaseGoodsUnRegDealer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseGoodsUnRegDealer.LimitMax = 99999999999999D;
            this.TxtPurchaseGoodsUnRegDealer.LimitMin = -99999999999999D;
            this.TxtPurchaseGoodsUnRegDealer.Location = new System.Drawing.Point(595, 166);
            this.TxtPurchaseGoodsUnRegDealer.MaxLength = 15;
            this.TxtPurchaseGoodsUnRegDealer.Name = "TxtPurchaseGoodsUnRegDealer";
            this.TxtPurchaseGoodsUnRegDealer.ReadOnly = false;
            this.TxtPurchaseGoodsUnRegDealer.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseGoodsUnRegDealer.TabIndex = 6;
            this.TxtPurchaseGoodsUnRegDealer.TextType = ValraNex.enTextType.typSingedInt;
            this.TxtPurchaseGoodsUnRegDealer.TextValue = "0";
            this.TxtPurchaseGoodsUnRegDealer.Leave += new System.EventHandler(this.TxtPurchaseGoodsUnRegDealer_Leave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(350, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Purchase of Goods From unregistered dealer (within state)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Amount of Tax Included";
            // 
            // TxtSalesAmtTax
            // 
            this.TxtSalesAmtTax.Enabled = false;
            this.TxtSalesAmtTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesAmtTax.LimitMax = 99999999999999D;
            this.TxtSalesAmtTax.LimitMin = -99999999999999D;
            this.TxtSalesAmtTax.Location = new System.Drawing.Point(378, 139);
            this.TxtSalesAmtTax.MaxLength = 15;
            this.TxtSalesAmtTax.Name = "TxtSalesAmtTax";
            this.TxtSalesAmtTax.ReadOnly = true;
            this.TxtSalesAmtTax.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesAmtTax.TabIndex = 4;
            this.TxtSalesAmtTax.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesAmtTax.TextValue = "0";
            // 
            // TxtPurchaseGoodsRet
            // 
            this.TxtPurchaseGoodsRet.Enabled = false;
            this.TxtPurchaseGoodsRet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurchaseGoodsRet.LimitMax = 99999999999999D;
            this.TxtPurchaseGoodsRet.LimitMin = -99999999999999D;
            this.TxtPurchaseGoodsRet.Location = new System.Drawing.Point(595, 104);
            this.TxtPurchaseGoodsRet.MaxLength = 15;
            this.TxtPurchaseGoodsRet.Name = "TxtPurchaseGoodsRet";
            this.TxtPurchaseGoodsRet.ReadOnly = true;
            this.TxtPurchaseGoodsRet.Size = new System.Drawing.Size(120, 26);
            this.TxtPurchaseGoodsRet.TabIndex = 3;
            this.TxtPurchaseGoodsRet.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtPurchaseGoodsRet.TextValue = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Goods Returned";
            // 
            // TxtSalesGoodsRet
            // 
            this.TxtSalesGoodsRet.Enabled = false;
            this.TxtSalesGoodsRet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesGoodsRet.LimitMax = 99999999999999D;
            this.TxtSalesGoodsRet.LimitMin = -99999999999999D;
            this.TxtSalesGoodsRet.Location = new System.Drawing.Point(378, 104);
            this.TxtSalesGoodsRet.MaxLength = 15;
            this.TxtSalesGoodsRet.Name = "TxtSalesGoodsRet";
            this.TxtSalesGoodsRet.ReadOnly = true;
            this.TxtSalesGoodsRet.Size = new System.Drawing.Size(121, 26);
            this.TxtSalesGoodsRet.TabIndex = 2;
            this.TxtSalesGoodsRet.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtSalesGoodsRet.TextValue = "0";
            // 
            // TxtTotPurchaseTurnOver
            // 
            this.TxtTotPurchaseTurnOver.Enabled = false;
            this.TxtTotPurchaseTurnOver.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTotPurchaseTurnOver.LimitMax = 99999999999999D;
            this.TxtTotPurchaseTurnOver.LimitMin = -99999999999999D;
            this.TxtTotPurchaseTurnOver.Location = new System.Drawing.Point(595, 51);
            this.TxtTotPurchaseTurnOver.MaxLength = 15;
            this.TxtTotPurchaseTurnOver.Name = "TxtTotPurchaseTurnOver";
            this.TxtTotPurchaseTurnOver.ReadOnly = true;
            this.TxtTotPurchaseTurnOver.Size = new System.Drawing.Size(120, 26);
            this.TxtTotPurchaseTurnOver.TabIndex = 1;
            this.TxtTotPurchaseTurnOver.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtTotPurchaseTurnOver.TextValue = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Total Turnover";
            // 
            // TxtTotSalesTurnOver
            // 
            this.TxtTotSalesTurnOver.Enabled = false;
            this.TxtTotSalesTurnOver.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTotSalesTurnOver.LimitMax = 99999999999999D;
            this.TxtTotSalesTurnOver.LimitMin = -99999999999999D;
            this.TxtTotSalesTurnOver.Location = new System.Drawing.Point(378, 51);
            this.TxtTotSalesTurnOver.MaxLength = 15;
            this.TxtTotSalesTurnOver.Name = "TxtTotSalesTurnOver";
            this.TxtTotSalesTurnOver.ReadOnly = true;
            this.TxtTotSalesTurnOver.Size = new System.Drawing.Size(120, 26);
            this.TxtTotSalesTurnOver.TabIndex = 0;
            this.TxtTotSalesTurnOver.TextType = ValraNex.enTextType.typUnsingedInt;
            this.TxtTotSalesTurnOver.TextValue = "0";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
            // 
            // FrmDetailsSalePurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 519);
            this.Controls.Add(this.GrpSalePurchase);
            this.helpProvider1.SetHelpKeyword(this, "Sale_Purchase_Summary.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "FrmDetailsSalePurchase";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Details of Sale/Purchase";
            this.Activated += new System.EventHandler(this.FrmDetailsSalePurchase_Activated);
            this.Load += new System.EventHandler(this.FrmDetailsSalePurchase_Load);
            this.Resize += new System.EventHandler(this.FrmDetailsSalePurchase_Resize);
            this.GrpSalePurchase.ResumeLayout(false);
            this.GrpSalePurchase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The unregistered-dealer purchase box is disabled in InitializeComponent and refilled
        /// from tblpurunregdealer on every DataOnLoad. The figure shown there changes only when
        /// that table changes.
        /// </summary>
        private void CmdPurUnRegdWitnState_Click(object sender, EventArgs e)
        {
            // This condition covers dealer types 0, 1 and 2. Setting FrmOpen makes the
            // unregistered-dealer total reload through Activated after the sub-screen closes.
            if (clsCommon.vDealerType == 0 || clsCommon.vDealerType == 1 || clsCommon.vDealerType == 2)
            {
                clsCommon.FrmOpen = true;
                SaveOnClick();
                FrmPurofGoodsUnRegisterdDealer obj = new FrmPurofGoodsUnRegisterdDealer();
                clsCommon.funOpenForm(obj, true, false);
            }
        }

        private void TxtSalesInterTurnOver_Load(object sender, EventArgs e)
        {

        }

 
  
    }
}
