/*
 * Records interstate sales and purchase turnover for one dealer code, financial year, period and
 * return, kept as a row of tblInterStateTurnover and selected by the static clsCommon fields
 * vCodeNo, nFyear, nPeriodID and nReturnId. On load the form checks save permission, fills the
 * boxes from the database in getData, fills the computed taxable-interstate fields in SetData,
 * then enables or disables the sales boxes by dealer type. Leaving an editable box recomputes the
 * sales or purchase total from the box texts. DataSave inserts the row or updates it. The two
 * Detail buttons save silently and then open follow-up forms.
 */
namespace ValraNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmInterstateturnover : Form
    {
        /// <summary>
        /// Designer container, disposed in Dispose; stays null unless the designer adds components
        /// to it.
        /// </summary>
        private IContainer components = null;
        private Button CmdDet;
        private Button CmDetailsTax;
        private Button CMDClear;
        public Button CmdSave;
        private Button CMDExit;
        private GroupBox groupBox1;
        private HelpProvider helpProvider1;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label14;
        private Label label15;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private KDKText TxtPurchaseBrTrans;
        private KDKText TxtPurchaseDirectImport;
        private KDKText TxtPurchaseHighSeas;
        private KDKText TxtPurchaseOthExmptTurnover;
        private KDKText TxtPurchaseTaxInterState;
        private KDKText TxtPurchaseTotTurnover;
        private KDKText TxtPurETurnH;
        private KDKText TxtSalesBrTrans;
        private KDKText TxtSalesDirectImport;
        private KDKText TxtSalesExTurnover;
        private KDKText TxtSalesOthExmptTurnover;
        private KDKText TxtSalesOutState;
        private KDKText TxtSalesTaxInterState;
        private KDKText TxtSalesTotTurnover;
        private KDKText TxtSalesTurnoverAgCE;
        private KDKText TxtSalesTurnoverAgI;
        private KDKText TxtSalesTurnoverAgJ;
        private KDKText TxtSalesTurnoverExmpt;
        /// <summary>
        /// nId of the row loaded for the current period; getData sets it only in its single-period
        /// branch.
        /// </summary>
        private int vRecID = 0;

        public FrmInterstateturnover()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Writes "0" into the sales boxes, the sales total and the purchase entry boxes. This lets
        /// SaleTotal and PurchaseTotal parse them before getData fills them, and keeps boxes at "0"
        /// when no row is found. TxtPurETurnH and TxtPurchaseTotTurnover are not written here.
        /// </summary>
        private void ClearCont()
        {
            this.TxtSalesBrTrans.Text = "0";
            this.TxtSalesBrTrans.Text = "0";
            this.TxtSalesExTurnover.Text = "0";
            this.TxtSalesDirectImport.Text = "0";
            this.TxtSalesOutState.Text = "0";
            this.TxtSalesTurnoverAgCE.Text = "0";
            this.TxtSalesTurnoverAgI.Text = "0";
            this.TxtSalesTurnoverAgJ.Text = "0";
            this.TxtSalesTurnoverExmpt.Text = "0";
            this.TxtSalesTaxInterState.Text = "0";
            this.TxtSalesOthExmptTurnover.Text = "0";
            this.TxtSalesTotTurnover.Text = "0";
            this.TxtPurchaseBrTrans.Text = "0";
            this.TxtPurchaseDirectImport.Text = "0";
            this.TxtPurchaseHighSeas.Text = "0";
            this.TxtPurchaseTaxInterState.Text = "0";
            this.TxtPurchaseOthExmptTurnover.Text = "0";
        }

        /// <summary>
        /// Sets clsCommon.FrmOpen before DataSave so the save runs without the success message box,
        /// then opens the taxable interstate sale form. Edits are stored before the other form
        /// reads the table.
        /// </summary>
        private void CmDetailsTax_Click(object sender, EventArgs e)
        {
            clsCommon.FrmOpen = true;
            this.DataSave();
            Forms.FrmTaxableinterstateSale sale = new Forms.FrmTaxableinterstateSale();
            clsCommon.funOpenForm(sale, true, false);
        }

        /// <summary>
        /// Same save-then-open sequence as CmDetailsTax_Click, but it pumps the message queue 1000
        /// times (0x3e8) between the save and opening the interstate tax detail form.
        /// </summary>
        private void CmdDet_Click(object sender, EventArgs e)
        {
            clsCommon.FrmOpen = true;
            this.DataSave();
            int i = 0;
            for (i = 0; i < 0x3e8; i++)
            {
                Application.DoEvents();
            }
            Forms.FrmTaxDetInterState state = new Forms.FrmTaxDetInterState();
            clsCommon.funOpenForm(state, true, false);
        }

        /// <summary>
        /// When clsCommon.vDetail is set, the button opens the sale/purchase details form instead
        /// of closing this one. Otherwise it closes this form.
        /// </summary>
        private void CMDExit_Click(object sender, EventArgs e)
        {
            if (clsCommon.vDetail)
            {
                Forms.FrmDetailsSalePurchase purchase = new Forms.FrmDetailsSalePurchase();
                clsCommon.funOpenForm(purchase, true, false);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// clearControls runs on the group box first, then ClearCont puts "0" back into the numeric
        /// boxes, then SetData recomputes the computed fields and totals. Without the last step the
        /// taxable-interstate and total boxes would not match the cleared inputs.
        /// </summary>
        private void CMDClear_Click(object sender, EventArgs e)
        {
            clsCommon.clearControls(this.groupBox1);
            this.ClearCont();
            this.SetData();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            this.DataSave();
        }

        /// <summary>
        /// Sums the ten sales boxes, including the read-only taxable interstate box that SetData
        /// fills. An empty box counts as 0. Text that Convert.ToInt64 cannot parse throws
        /// FormatException, and no handler here catches it. Example: 100 in branch transfer, 250 in
        /// export, every other box "0" or empty, gives 350. The long sum is cast to double, then
        /// passed through Program.val as a string before it is returned.
        /// </summary>
        private double SaleTotal()
        {
            long nSalesBrTrans = this.TxtSalesBrTrans.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesBrTrans.Text);
            long nSalesExTurnover = this.TxtSalesExTurnover.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesExTurnover.Text);
            long nSalesDirectImport = this.TxtSalesDirectImport.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesDirectImport.Text);
            long nSalesOutState = this.TxtSalesOutState.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesOutState.Text);
            long nSalesTurnoverAgCE = this.TxtSalesTurnoverAgCE.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesTurnoverAgCE.Text);
            long nSalesTurnoverAgI = this.TxtSalesTurnoverAgI.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesTurnoverAgI.Text);
            long nSalesTurnoverAgJ = this.TxtSalesTurnoverAgJ.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesTurnoverAgJ.Text);
            long nSalesTurnoverExmpt = this.TxtSalesTurnoverExmpt.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesTurnoverExmpt.Text);
            long nSalesOthExmptTurnover = this.TxtSalesOthExmptTurnover.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesOthExmptTurnover.Text);
            long nSalesTaxInterState = this.TxtSalesTaxInterState.Text == "" ? 0L : Convert.ToInt64(this.TxtSalesTaxInterState.Text);
            double total = (double) (((((((((((Convert.ToInt64(nSalesBrTrans) + Convert.ToInt64(nSalesExTurnover)) + Convert.ToInt64(nSalesDirectImport)) + Convert.ToInt64(nSalesOutState)) + Convert.ToInt64(nSalesTurnoverAgCE)) + Convert.ToInt64(nSalesTurnoverAgI)) + Convert.ToInt64(nSalesTurnoverAgJ)) + Convert.ToInt64(nSalesTurnoverExmpt)) + Convert.ToInt64(nSalesOthExmptTurnover)) + Convert.ToInt64(nSalesTaxInterState))));
            return Program.val(string.Concat(new object[] { total }));
        }

        /// <summary>
        /// Every purchase Leave handler recomputes only TxtPurchaseTotTurnover. The value is
        /// written as a string, so the read-only total box shows the latest sum after each edit.
        /// </summary>
        private void TxtPurchaseBrTrans_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        private void TxtPurchaseDirectImport_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        private void TxtPurchaseHighSeas_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        private void TxtPurchaseOthExmptTurnover_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        private void TxtPurchaseTaxInterState_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        private void TxtPurETurnH_Leave(object sender, EventArgs e)
        {
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        /// <summary>
        /// Every sales Leave handler recomputes only TxtSalesTotTurnover from SaleTotal.
        /// </summary>
        private void TxtSalesBrTrans_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesDirectImport_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesExTurnover_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesOthExmptTurnover_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        /// <summary>
        /// Handler for the box's Load event, wired in InitializeComponent. It also refreshes the
        /// sales total.
        /// </summary>
        private void TxtSalesOthExmptTurnover_Load(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesOutState_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesTurnoverAgCE_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesTurnoverAgI_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesTurnoverAgJ_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        private void TxtSalesTurnoverExmpt_Leave(object sender, EventArgs e)
        {
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
        }

        /// <summary>
        /// Load order matters. Save permission comes from ob.LockSave, and getData must fill the
        /// boxes before SetData computes the derived fields and totals from them. EnableCont runs
        /// last so the dealer-type rule is applied to the final state. FrmOpen is cleared so a
        /// later plain Save shows its confirmation.
        /// </summary>
        private void FrmInterstateturnover_Load(object sender, EventArgs e)
        {
            if (this.ob.LockSave())
            {
                this.CmdSave.Enabled = true;
            }
            else
            {
                this.CmdSave.Enabled = false;
            }
            // Button icons come from the main MDI window's image list, looked up by key.
            this.CMDClear.Image = Program.MdiObj.imageList1.Images["Clear"];
            this.CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
            this.CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
            clsCommon.setFormInitilize(this);
            this.getData();
            this.SetData();
            this.EnableCont();
            clsCommon.FrmOpen = false;
        }

        private void FrmInterstateturnover_Resize(object sender, EventArgs e)
        {
            clsCommon.setFormResize(this);
        }

        /// <summary>
        /// Loads the figures shown on the form. ClearCont runs first, so boxes stay "0" if nothing
        /// is found.
        /// </summary>
        private void getData()
        {
            DataSet set = new DataSet();
            this.ClearCont();
            // Only nPeriodID values 19, 20 and 21 satisfy this test (0x16 is 22). Those periods
            // show totals summed over every other period of the same code, year and return instead
            // of their own row.
            if ((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 0x16))
            {
                // The aggregate has no GROUP BY, so it yields one row. IIF(ISNULL(...)) turns a
                // sum over no rows into 0. In this branch vRecID is not set.
                object[] objArray1 = new object[] { "SELECT IIF(ISNULL(Sum(nSalesBrTrans)),0, Sum(nSalesBrTrans)) as nSalesBrTrans,IIF(ISNULL(Sum(nSalesExTurnover)),0,Sum(nSalesExTurnover)) as nSalesExTurnover,IIF(ISNULL(Sum(nSalesDirectImport)),0,Sum(nSalesDirectImport)) as nSalesDirectImport, IIF(ISNULL(Sum(nSalesOutState)),0,Sum(nSalesOutState)) as nSalesOutState,IIF(ISNULL(Sum(nSalesTurnoverAgCE)),0,Sum(nSalesTurnoverAgCE)) as nSalesTurnoverAgCE, IIF(ISNULL(Sum(nSalesTurnoverAgI)),0,Sum(nSalesTurnoverAgI)) as nSalesTurnoverAgI, IIF(ISNULL(Sum(nSalesTurnoverAgJ)),0,Sum(nSalesTurnoverAgJ)) as nSalesTurnoverAgJ, IIF(ISNULL(Sum(nSalesTurnoverExmpt)),0,Sum(nSalesTurnoverExmpt)) as nSalesTurnoverExmpt, IIF(ISNULL(Sum(nSalesTurnoverExmpt)),0,Sum(nSalesOthExmptTurnover)) as nSalesOthExmptTurnover, IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans)) as nPurchaseBrTrans,IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport)) as nPurchaseDirectImport,IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas)) as nPurchaseHighSeas,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover)) as nPurchaseOthExmptTurnover,IIF(ISNULL(Sum(nPurExportTurnoverH)),0,Sum(nPurExportTurnoverH)) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = ", clsCommon.vCodeNo, " and nFinYear = ", clsCommon.nFyear, " and nPeriod <> ", clsCommon.nPeriodID, " and nReturnID = ", clsCommon.nReturnId, " " };
                set.Merge(this.obcon.setDataSet(string.Concat(objArray1), "tblInterStateTurnover"));
            }
            else
            {
                // Loads the single row stored for exactly this period. If it exists, its nId is
                // kept in vRecID.
                object[] objArray2 = new object[] { "SELECT * from tblInterStateTurnover where nCodeNo = ", clsCommon.vCodeNo, " and nFinYear = ", clsCommon.nFyear, " and nPeriod = ", clsCommon.nPeriodID, " and nReturnID = ", clsCommon.nReturnId, " " };
                set.Merge(this.obcon.setDataSet(string.Concat(objArray2), "tblInterStateTurnover"));
                if (set.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    this.vRecID = Convert.ToInt32(set.Tables["tblInterStateTurnover"].Rows[0]["nId"].ToString());
                }
            }
            // Copies the row's columns into the boxes by column name. Both queries give the same
            // column names, so either branch feeds this block.
            if (set.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                this.TxtSalesBrTrans.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"].ToString();
                this.TxtSalesExTurnover.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString();
                this.TxtSalesDirectImport.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString();
                this.TxtSalesOutState.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"].ToString();
                this.TxtSalesTurnoverAgCE.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"].ToString();
                this.TxtSalesTurnoverAgI.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"].ToString();
                this.TxtSalesTurnoverAgJ.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"].ToString();
                this.TxtSalesTurnoverExmpt.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"].ToString();
                this.TxtSalesOthExmptTurnover.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"].ToString();
                this.TxtPurchaseBrTrans.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString();
                this.TxtPurchaseDirectImport.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString();
                this.TxtPurchaseHighSeas.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString();
                this.TxtPurchaseOthExmptTurnover.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString();
                this.TxtPurETurnH.Text = set.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString();
            }
            // The purchase taxable interstate figure is not taken from the row. It is recomputed
            // from obVat each load, and the totals are rebuilt from the box texts afterwards.
            this.TxtPurchaseTaxInterState.Text = Convert.ToString(this.obVat.vTaxInterStateNetTurnDetail());
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
            clsCommon.FrmOpen = false;
        }

        /// <summary>
        /// Standard designer disposal: frees the components container, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Saves only when ob.LockSave returns true; otherwise it does nothing and shows no
        /// message. A select on code, year, period and return decides between insert and update.
        /// Any exception from these steps is caught and shown in an error box, so callers continue
        /// either way.
        /// </summary>
        private void DataSave()
        {
            DataTable table = new DataTable();
            double num = 0.0;
            try
            {
                if (this.ob.LockSave())
                {
                    object[] objArray1 = new object[] { "Select * From tblInterStateTurnover where nCodeNo = ", clsCommon.vCodeNo, " and nFinYear = ", clsCommon.nFyear, " and nPeriod = ", clsCommon.nPeriodID, " and nReturnID = ", clsCommon.nReturnId, " " };
                    table = this.obcon.Execute(string.Concat(objArray1), "tblInterStateTurnover");
                    if (table.Rows.Count == 0)
                    {
                        num = 0.0;
                        // The new nId is the current maximum plus one, or 1 when the table is
                        // empty. Example: maximum 7 gives 8.
                        num = Convert.ToDouble(this.obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblInterStateTurnover "));
                        // Each box is written through Program.val; the ?? "" makes a null Text
                        // pass an empty string. The column list is positional, so the values must
                        // stay in the same order as the names.
                        object[] objArray2 = new object[] { 
                            "Insert Into tblInterStateTurnover (nCodeNo,nFinYear,nPeriod,nReturnID, nID,nSalesBrTrans,nSalesExTurnover,nSalesDirectImport,nSalesOutState,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesTurnoverAgJ,nSalesTurnoverExmpt,nSalesOthExmptTurnover,nPurchaseBrTrans,nPurchaseDirectImport,nPurchaseHighSeas,nPurchaseTaxInterState,nPurchaseOthExmptTurnover,nPurExportTurnoverH) Values (", clsCommon.vCodeNo, ",", clsCommon.nFyear, ",", clsCommon.nPeriodID, ",", clsCommon.nReturnId, ", ", num, ", ", Program.val(this.TxtSalesBrTrans.Text ?? ""), ", ", Program.val(this.TxtSalesExTurnover.Text ?? ""), ", ", Program.val(this.TxtSalesDirectImport.Text ?? ""), ", ", Program.val(this.TxtSalesOutState.Text ?? ""), ", ", 
                            Program.val(this.TxtSalesTurnoverAgCE.Text ?? ""), " , ", Program.val(this.TxtSalesTurnoverAgI.Text ?? ""), ", ", Program.val(this.TxtSalesTurnoverAgJ.Text ?? ""), ", ", Program.val(this.TxtSalesTurnoverExmpt.Text ?? ""), ", ", Program.val(this.TxtSalesOthExmptTurnover.Text ?? ""), ", ", Program.val(this.TxtPurchaseBrTrans.Text ?? ""), ", ", Program.val(this.TxtPurchaseDirectImport.Text ?? ""), " , ", Program.val(this.TxtPurchaseHighSeas.Text ?? ""), ", ", Program.val(this.TxtPurchaseTaxInterState.Text ?? ""), 
                            ", ", Program.val(this.TxtPurchaseOthExmptTurnover.Text ?? ""), " ,", Program.val(this.TxtPurETurnH.Text ?? ""), ")"
                         };
                        this.obcon.exeSQLQuery(string.Concat(objArray2));
                        Application.DoEvents();
                    }
                    else
                    {
                        // Updates the found row, matched by the same four keys plus its nId taken
                        // from the select result.
                        object[] objArray3 = new object[] { 
                            "Update tblInterStateTurnover Set nSalesBrTrans=", Program.val(this.TxtSalesBrTrans.Text ?? ""), ",nSalesExTurnover=", Program.val(this.TxtSalesExTurnover.Text ?? ""), ",nSalesDirectImport=", Program.val(this.TxtSalesDirectImport.Text ?? ""), ",nSalesOutState=", Program.val(this.TxtSalesOutState.Text ?? ""), ",nSalesTurnoverAgCE=", Program.val(this.TxtSalesTurnoverAgCE.Text ?? ""), ",nSalesTurnoverAgI=", Program.val(this.TxtSalesTurnoverAgI.Text ?? ""), 
                            ",nSalesTurnoverAgJ=", Program.val(this.TxtSalesTurnoverAgJ.Text ?? ""), ",nSalesTurnoverExmpt=", Program.val(this.TxtSalesTurnoverExmpt.Text ?? ""), ",nSalesOthExmptTurnover=", Program.val(this.TxtSalesOthExmptTurnover.Text ?? ""), ",nPurchaseBrTrans=", Program.val(this.TxtPurchaseBrTrans.Text ?? ""), ",nPurchaseDirectImport=", Program.val(this.TxtPurchaseDirectImport.Text ?? ""), ",nPurchaseHighSeas=", Program.val(this.TxtPurchaseHighSeas.Text ?? ""), 
                            ",nPurchaseTaxInterState=", Program.val(this.TxtPurchaseTaxInterState.Text ?? ""), ",nPurchaseOthExmptTurnover =", Program.val(this.TxtPurchaseOthExmptTurnover.Text ?? ""), " ,nPurExportTurnoverH = ", Program.val(this.TxtPurETurnH.Text ?? ""), "  Where nCodeNo = ", clsCommon.vCodeNo, " and nFinYear = ", clsCommon.nFyear, " and nPeriod = ", clsCommon.nPeriodID, 
                            " and nReturnID = ", clsCommon.nReturnId, "  and nId =", Program.val(string.Concat(new object[] { table.Rows[0]["nId"] }))
                         };
                        this.obcon.exeSQLQuery(string.Concat(objArray3));
                        Application.DoEvents();
                    }
                    // The Detail buttons set FrmOpen true before saving, which suppresses this
                    // confirmation.
                    if (!clsCommon.FrmOpen)
                    {
                        MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    this.TxtSalesBrTrans.Focus();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Dealer type 1 cannot edit the nine sales entry boxes; any other type can.
        /// TxtSalesTaxInterState is not touched here because the designer already makes it disabled
        /// and read-only.
        /// </summary>
        private void EnableCont()
        {
            if (clsCommon.vDealerType == 1)
            {
                this.TxtSalesBrTrans.Enabled = false;
                this.TxtSalesExTurnover.Enabled = false;
                this.TxtSalesDirectImport.Enabled = false;
                this.TxtSalesOutState.Enabled = false;
                this.TxtSalesTurnoverAgCE.Enabled = false;
                this.TxtSalesTurnoverAgI.Enabled = false;
                this.TxtSalesTurnoverAgJ.Enabled = false;
                this.TxtSalesTurnoverExmpt.Enabled = false;
                this.TxtSalesOthExmptTurnover.Enabled = false;
            }
            else
            {
                this.TxtSalesBrTrans.Enabled = true;
                this.TxtSalesExTurnover.Enabled = true;
                this.TxtSalesDirectImport.Enabled = true;
                this.TxtSalesOutState.Enabled = true;
                this.TxtSalesTurnoverAgCE.Enabled = true;
                this.TxtSalesTurnoverAgI.Enabled = true;
                this.TxtSalesTurnoverAgJ.Enabled = true;
                this.TxtSalesTurnoverExmpt.Enabled = true;
                this.TxtSalesOthExmptTurnover.Enabled = true;
            }
        }

        /// <summary>
        /// Designer layout. Each editable numeric box has a Leave handler that refreshes its column
        /// total. The total boxes and both taxable-interstate boxes are disabled and read-only, so
        /// their values come only from code. The boxes are limited to 15 characters and to
        /// ±99999999999999. The Help key opens the named topic in the help file.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.CmdDet = new Button();
            this.label7 = new Label();
            this.TxtSalesOutState = new KDKText();
            this.CmDetailsTax = new Button();
            this.label15 = new Label();
            this.label14 = new Label();
            this.CMDExit = new Button();
            this.CmdSave = new Button();
            this.CMDClear = new Button();
            this.TxtPurchaseTotTurnover = new KDKText();
            this.label12 = new Label();
            this.TxtSalesTotTurnover = new KDKText();
            this.TxtPurchaseOthExmptTurnover = new KDKText();
            this.label11 = new Label();
            this.TxtSalesOthExmptTurnover = new KDKText();
            this.TxtPurchaseTaxInterState = new KDKText();
            this.label2 = new Label();
            this.TxtSalesTaxInterState = new KDKText();
            this.label1 = new Label();
            this.TxtSalesTurnoverExmpt = new KDKText();
            this.label10 = new Label();
            this.TxtSalesTurnoverAgJ = new KDKText();
            this.label9 = new Label();
            this.TxtSalesTurnoverAgI = new KDKText();
            this.label8 = new Label();
            this.TxtSalesTurnoverAgCE = new KDKText();
            this.TxtPurchaseHighSeas = new KDKText();
            this.label6 = new Label();
            this.label5 = new Label();
            this.TxtSalesDirectImport = new KDKText();
            this.TxtPurchaseDirectImport = new KDKText();
            this.label4 = new Label();
            this.TxtPurETurnH = new KDKText();
            this.TxtSalesExTurnover = new KDKText();
            this.TxtPurchaseBrTrans = new KDKText();
            this.label3 = new Label();
            this.TxtSalesBrTrans = new KDKText();
            this.helpProvider1 = new HelpProvider();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.CmdDet);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TxtSalesOutState);
            this.groupBox1.Controls.Add(this.CmDetailsTax);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.CMDExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.CMDClear);
            this.groupBox1.Controls.Add(this.TxtPurchaseTotTurnover);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.TxtSalesTotTurnover);
            this.groupBox1.Controls.Add(this.TxtPurchaseOthExmptTurnover);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.TxtSalesOthExmptTurnover);
            this.groupBox1.Controls.Add(this.TxtPurchaseTaxInterState);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TxtSalesTaxInterState);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtSalesTurnoverExmpt);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TxtSalesTurnoverAgJ);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TxtSalesTurnoverAgI);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.TxtSalesTurnoverAgCE);
            this.groupBox1.Controls.Add(this.TxtPurchaseHighSeas);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TxtSalesDirectImport);
            this.groupBox1.Controls.Add(this.TxtPurchaseDirectImport);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TxtPurETurnH);
            this.groupBox1.Controls.Add(this.TxtSalesExTurnover);
            this.groupBox1.Controls.Add(this.TxtPurchaseBrTrans);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TxtSalesBrTrans);
            this.groupBox1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(0x34, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x299, 0x195);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "InterState Turnover";
            this.CmdDet.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdDet.Location = new Point(0x255, 0x125);
            this.CmdDet.Name = "CmdDet";
            this.CmdDet.Size = new Size(0x3e, 0x17);
            this.CmdDet.TabIndex = 15;
            this.CmdDet.Text = "Detail...";
            this.CmdDet.UseVisualStyleBackColor = true;
            this.CmdDet.Click += new EventHandler(this.CmdDet_Click);
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(0x1a, 0x9d);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x77, 13);
            this.label7.TabIndex = 0x37;
            this.label7.Text = "Sales Outside State";
            this.TxtSalesOutState.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesOutState.LimitMax = 99999999999999.0;
            this.TxtSalesOutState.LimitMin = -99999999999999.0;
            this.TxtSalesOutState.Location = new Point(270, 0x9d);
            this.TxtSalesOutState.MaxLength = 15;
            this.TxtSalesOutState.Name = "TxtSalesOutState";
            this.TxtSalesOutState.ReadOnly = false;
            this.TxtSalesOutState.Size = new Size(0x7a, 0x15);
            this.TxtSalesOutState.TabIndex = 7;
            this.TxtSalesOutState.TextType = enTextType.typSingedInt;
            this.TxtSalesOutState.TextValue = "0";
            this.TxtSalesOutState.Leave += new EventHandler(this.TxtSalesOutState_Leave);
            this.CmDetailsTax.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmDetailsTax.Location = new Point(0x18b, 0x125);
            this.CmDetailsTax.Name = "CmDetailsTax";
            this.CmDetailsTax.Size = new Size(0x3e, 0x17);
            this.CmDetailsTax.TabIndex = 13;
            this.CmDetailsTax.Text = "Detail...";
            this.CmDetailsTax.UseVisualStyleBackColor = true;
            this.CmDetailsTax.Click += new EventHandler(this.CmDetailsTax_Click);
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label15.Location = new Point(0x218, 0x15);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x4a, 13);
            this.label15.TabIndex = 0x2f;
            this.label15.Text = "PURCHASE";
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label14.Location = new Point(0x132, 0x15);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x2f, 13);
            this.label14.TabIndex = 0x2e;
            this.label14.Text = "SALES";
            this.CMDExit.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CMDExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.CMDExit.Location = new Point(0x22e, 0x176);
            this.CMDExit.Name = "CMDExit";
            this.CMDExit.Size = new Size(0x4c, 0x18);
            this.CMDExit.TabIndex = 0x15;
            this.CMDExit.Text = "E&xit";
            this.CMDExit.UseVisualStyleBackColor = true;
            this.CMDExit.Click += new EventHandler(this.CMDExit_Click);
            this.CmdSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new Point(0x1dd, 0x176);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(0x4c, 0x18);
            this.CmdSave.TabIndex = 0x13;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.CMDClear.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CMDClear.ImageAlign = ContentAlignment.MiddleLeft;
            this.CMDClear.Location = new Point(0x18c, 0x176);
            this.CMDClear.Name = "CMDClear";
            this.CMDClear.Size = new Size(0x4c, 0x18);
            this.CMDClear.TabIndex = 20;
            this.CMDClear.Text = "&Clear";
            this.CMDClear.UseVisualStyleBackColor = true;
            this.CMDClear.Click += new EventHandler(this.CMDClear_Click);
            this.TxtPurchaseTotTurnover.Enabled = false;
            this.TxtPurchaseTotTurnover.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseTotTurnover.LimitMax = 99999999999999.0;
            this.TxtPurchaseTotTurnover.LimitMin = -99999999999999.0;
            this.TxtPurchaseTotTurnover.Location = new Point(0x1db, 0x15b);
            this.TxtPurchaseTotTurnover.MaxLength = 15;
            this.TxtPurchaseTotTurnover.Name = "TxtPurchaseTotTurnover";
            this.TxtPurchaseTotTurnover.ReadOnly = true;
            this.TxtPurchaseTotTurnover.Size = new Size(120, 0x15);
            this.TxtPurchaseTotTurnover.TabIndex = 0x10;
            this.TxtPurchaseTotTurnover.TextType = enTextType.typSingedInt;
            this.TxtPurchaseTotTurnover.TextValue = "0";
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(0x1b, 0x15b);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x5b, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "Total Turnover";
            this.TxtSalesTotTurnover.Enabled = false;
            this.TxtSalesTotTurnover.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTotTurnover.LimitMax = 99999999999999.0;
            this.TxtSalesTotTurnover.LimitMin = -99999999999999.0;
            this.TxtSalesTotTurnover.Location = new Point(270, 0x15b);
            this.TxtSalesTotTurnover.MaxLength = 15;
            this.TxtSalesTotTurnover.Name = "TxtSalesTotTurnover";
            this.TxtSalesTotTurnover.ReadOnly = true;
            this.TxtSalesTotTurnover.Size = new Size(0x79, 0x15);
            this.TxtSalesTotTurnover.TabIndex = 0x12;
            this.TxtSalesTotTurnover.TextType = enTextType.typSingedInt;
            this.TxtSalesTotTurnover.TextValue = "0";
            this.TxtPurchaseOthExmptTurnover.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseOthExmptTurnover.LimitMax = 99999999999999.0;
            this.TxtPurchaseOthExmptTurnover.LimitMin = -99999999999999.0;
            this.TxtPurchaseOthExmptTurnover.Location = new Point(0x1db, 320);
            this.TxtPurchaseOthExmptTurnover.MaxLength = 15;
            this.TxtPurchaseOthExmptTurnover.Name = "TxtPurchaseOthExmptTurnover";
            this.TxtPurchaseOthExmptTurnover.ReadOnly = false;
            this.TxtPurchaseOthExmptTurnover.Size = new Size(120, 0x15);
            this.TxtPurchaseOthExmptTurnover.TabIndex = 0x11;
            this.TxtPurchaseOthExmptTurnover.TextType = enTextType.typSingedInt;
            this.TxtPurchaseOthExmptTurnover.TextValue = "0";
            this.TxtPurchaseOthExmptTurnover.Leave += new EventHandler(this.TxtPurchaseOthExmptTurnover_Leave);
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(0x1b, 320);
            this.label11.Name = "label11";
            this.label11.Size = new Size(156, 13);
            this.label11.TabIndex = 0x25;
            this.label11.Text = "Other Exempted Turnover";
            this.TxtSalesOthExmptTurnover.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesOthExmptTurnover.LimitMax = 99999999999999.0;
            this.TxtSalesOthExmptTurnover.LimitMin = -99999999999999.0;
            this.TxtSalesOthExmptTurnover.Location = new Point(270, 320);
            this.TxtSalesOthExmptTurnover.MaxLength = 15;
            this.TxtSalesOthExmptTurnover.Name = "TxtSalesOthExmptTurnover";
            this.TxtSalesOthExmptTurnover.ReadOnly = false;
            this.TxtSalesOthExmptTurnover.Size = new Size(0x79, 0x15);
            this.TxtSalesOthExmptTurnover.TabIndex = 0x10;
            this.TxtSalesOthExmptTurnover.TextType = enTextType.typSingedInt;
            this.TxtSalesOthExmptTurnover.TextValue = "0";
            this.TxtSalesOthExmptTurnover.Load += new EventHandler(this.TxtSalesOthExmptTurnover_Load);
            this.TxtSalesOthExmptTurnover.Leave += new EventHandler(this.TxtSalesOthExmptTurnover_Leave);
            this.TxtPurchaseTaxInterState.Enabled = false;
            this.TxtPurchaseTaxInterState.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseTaxInterState.LimitMax = 99999999999999.0;
            this.TxtPurchaseTaxInterState.LimitMin = -99999999999999.0;
            this.TxtPurchaseTaxInterState.Location = new Point(0x1db, 0x125);
            this.TxtPurchaseTaxInterState.MaxLength = 15;
            this.TxtPurchaseTaxInterState.Name = "TxtPurchaseTaxInterState";
            this.TxtPurchaseTaxInterState.ReadOnly = true;
            this.TxtPurchaseTaxInterState.Size = new Size(120, 0x15);
            this.TxtPurchaseTaxInterState.TabIndex = 14;
            this.TxtPurchaseTaxInterState.TextType = enTextType.typUnsingedInt;
            this.TxtPurchaseTaxInterState.TextValue = "0";
            this.TxtPurchaseTaxInterState.Leave += new EventHandler(this.TxtPurchaseTaxInterState_Leave);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x1a, 0x125);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x70, 13);
            this.label2.TabIndex = 0x22;
            this.label2.Text = "Taxable Interstate";
            this.TxtSalesTaxInterState.Enabled = false;
            this.TxtSalesTaxInterState.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTaxInterState.LimitMax = 99999999999999.0;
            this.TxtSalesTaxInterState.LimitMin = -99999999999999.0;
            this.TxtSalesTaxInterState.Location = new Point(270, 0x127);
            this.TxtSalesTaxInterState.MaxLength = 15;
            this.TxtSalesTaxInterState.Name = "TxtSalesTaxInterState";
            this.TxtSalesTaxInterState.ReadOnly = true;
            this.TxtSalesTaxInterState.Size = new Size(0x79, 0x15);
            this.TxtSalesTaxInterState.TabIndex = 12;
            this.TxtSalesTaxInterState.TextType = enTextType.typSingedInt;
            this.TxtSalesTaxInterState.TextValue = "0";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x1a, 0x10a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xe1, 13);
            this.label1.TabIndex = 0x1f;
            this.label1.Text = "Turnover Exempt U/S 9(1) of MAH Act";
            this.TxtSalesTurnoverExmpt.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTurnoverExmpt.LimitMax = 99999999999999.0;
            this.TxtSalesTurnoverExmpt.LimitMin = -99999999999999.0;
            this.TxtSalesTurnoverExmpt.Location = new Point(270, 0x10a);
            this.TxtSalesTurnoverExmpt.MaxLength = 15;
            this.TxtSalesTurnoverExmpt.Name = "TxtSalesTurnoverExmpt";
            this.TxtSalesTurnoverExmpt.ReadOnly = false;
            this.TxtSalesTurnoverExmpt.Size = new Size(0x79, 0x15);
            this.TxtSalesTurnoverExmpt.TabIndex = 11;
            this.TxtSalesTurnoverExmpt.TextType = enTextType.typSingedInt;
            this.TxtSalesTurnoverExmpt.TextValue = "0";
            this.TxtSalesTurnoverExmpt.Leave += new EventHandler(this.TxtSalesTurnoverExmpt_Leave);
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(0x1a, 0xef);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x8c, 13);
            this.label10.TabIndex = 0x1c;
            this.label10.Text = "Turover Against J Form";
            this.TxtSalesTurnoverAgJ.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTurnoverAgJ.LimitMax = 99999999999999.0;
            this.TxtSalesTurnoverAgJ.LimitMin = -99999999999999.0;
            this.TxtSalesTurnoverAgJ.Location = new Point(270, 0xef);
            this.TxtSalesTurnoverAgJ.MaxLength = 15;
            this.TxtSalesTurnoverAgJ.Name = "TxtSalesTurnoverAgJ";
            this.TxtSalesTurnoverAgJ.ReadOnly = false;
            this.TxtSalesTurnoverAgJ.Size = new Size(0x79, 0x15);
            this.TxtSalesTurnoverAgJ.TabIndex = 10;
            this.TxtSalesTurnoverAgJ.TextType = enTextType.typSingedInt;
            this.TxtSalesTurnoverAgJ.TextValue = "0";
            this.TxtSalesTurnoverAgJ.Leave += new EventHandler(this.TxtSalesTurnoverAgJ_Leave);
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(0x1a, 0xd4);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x93, 13);
            this.label9.TabIndex = 0x19;
            this.label9.Text = "Turnover Against I Form";
            this.TxtSalesTurnoverAgI.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTurnoverAgI.LimitMax = 99999999999999.0;
            this.TxtSalesTurnoverAgI.LimitMin = -99999999999999.0;
            this.TxtSalesTurnoverAgI.Location = new Point(270, 0xd4);
            this.TxtSalesTurnoverAgI.MaxLength = 15;
            this.TxtSalesTurnoverAgI.Name = "TxtSalesTurnoverAgI";
            this.TxtSalesTurnoverAgI.ReadOnly = false;
            this.TxtSalesTurnoverAgI.Size = new Size(0x79, 0x15);
            this.TxtSalesTurnoverAgI.TabIndex = 9;
            this.TxtSalesTurnoverAgI.TextType = enTextType.typSingedInt;
            this.TxtSalesTurnoverAgI.TextValue = "0";
            this.TxtSalesTurnoverAgI.Leave += new EventHandler(this.TxtSalesTurnoverAgI_Leave);
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(0x1a, 0xb8);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0xc2, 13);
            this.label8.TabIndex = 0x16;
            this.label8.Text = "Turnover Against C+EI/EII Form";
            this.TxtSalesTurnoverAgCE.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesTurnoverAgCE.LimitMax = 99999999999999.0;
            this.TxtSalesTurnoverAgCE.LimitMin = -99999999999999.0;
            this.TxtSalesTurnoverAgCE.Location = new Point(270, 0xb8);
            this.TxtSalesTurnoverAgCE.MaxLength = 15;
            this.TxtSalesTurnoverAgCE.Name = "TxtSalesTurnoverAgCE";
            this.TxtSalesTurnoverAgCE.ReadOnly = false;
            this.TxtSalesTurnoverAgCE.Size = new Size(0x79, 0x15);
            this.TxtSalesTurnoverAgCE.TabIndex = 8;
            this.TxtSalesTurnoverAgCE.TextType = enTextType.typSingedInt;
            this.TxtSalesTurnoverAgCE.TextValue = "0";
            this.TxtSalesTurnoverAgCE.Leave += new EventHandler(this.TxtSalesTurnoverAgCE_Leave);
            this.TxtPurchaseHighSeas.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseHighSeas.LimitMax = 99999999999999.0;
            this.TxtPurchaseHighSeas.LimitMin = -99999999999999.0;
            this.TxtPurchaseHighSeas.Location = new Point(0x1db, 130);
            this.TxtPurchaseHighSeas.MaxLength = 15;
            this.TxtPurchaseHighSeas.Name = "TxtPurchaseHighSeas";
            this.TxtPurchaseHighSeas.ReadOnly = false;
            this.TxtPurchaseHighSeas.Size = new Size(120, 0x15);
            this.TxtPurchaseHighSeas.TabIndex = 6;
            this.TxtPurchaseHighSeas.TextType = enTextType.typSingedInt;
            this.TxtPurchaseHighSeas.TextValue = "0";
            this.TxtPurchaseHighSeas.Leave += new EventHandler(this.TxtPurchaseHighSeas_Leave);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0x1a, 130);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xad, 13);
            this.label6.TabIndex = 0x10;
            this.label6.Text = "Import (High Seas Purchase)";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(0x19, 0x65);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x8f, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Import (Direct) U/S5(2)";
            this.TxtSalesDirectImport.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesDirectImport.LimitMax = 99999999999999.0;
            this.TxtSalesDirectImport.LimitMin = -99999999999999.0;
            this.TxtSalesDirectImport.Location = new Point(270, 0x65);
            this.TxtSalesDirectImport.MaxLength = 15;
            this.TxtSalesDirectImport.Name = "TxtSalesDirectImport";
            this.TxtSalesDirectImport.ReadOnly = false;
            this.TxtSalesDirectImport.Size = new Size(0x79, 0x15);
            this.TxtSalesDirectImport.TabIndex = 4;
            this.TxtSalesDirectImport.TextType = enTextType.typSingedInt;
            this.TxtSalesDirectImport.TextValue = "0";
            this.TxtSalesDirectImport.Leave += new EventHandler(this.TxtSalesDirectImport_Leave);
            this.TxtPurchaseDirectImport.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseDirectImport.LimitMax = 99999999999999.0;
            this.TxtPurchaseDirectImport.LimitMin = -99999999999999.0;
            this.TxtPurchaseDirectImport.Location = new Point(0x1db, 0x67);
            this.TxtPurchaseDirectImport.MaxLength = 15;
            this.TxtPurchaseDirectImport.Name = "TxtPurchaseDirectImport";
            this.TxtPurchaseDirectImport.ReadOnly = false;
            this.TxtPurchaseDirectImport.Size = new Size(120, 0x15);
            this.TxtPurchaseDirectImport.TabIndex = 5;
            this.TxtPurchaseDirectImport.TextType = enTextType.typSingedInt;
            this.TxtPurchaseDirectImport.TextValue = "0";
            this.TxtPurchaseDirectImport.Leave += new EventHandler(this.TxtPurchaseDirectImport_Leave);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x1a, 0x4a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xf5, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Export Turnover U/S5(1),5(3) Ag. Form H";
            this.TxtPurETurnH.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurETurnH.LimitMax = 99999999999999.0;
            this.TxtPurETurnH.LimitMin = -99999999999999.0;
            this.TxtPurETurnH.Location = new Point(0x1db, 0x4c);
            this.TxtPurETurnH.MaxLength = 15;
            this.TxtPurETurnH.Name = "TxtPurETurnH";
            this.TxtPurETurnH.ReadOnly = false;
            this.TxtPurETurnH.Size = new Size(0x79, 0x15);
            this.TxtPurETurnH.TabIndex = 3;
            this.TxtPurETurnH.TextType = enTextType.typSingedInt;
            this.TxtPurETurnH.TextValue = "0";
            this.TxtPurETurnH.Leave += new EventHandler(this.TxtPurETurnH_Leave);
            this.TxtSalesExTurnover.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesExTurnover.LimitMax = 99999999999999.0;
            this.TxtSalesExTurnover.LimitMin = -99999999999999.0;
            this.TxtSalesExTurnover.Location = new Point(270, 0x4a);
            this.TxtSalesExTurnover.MaxLength = 15;
            this.TxtSalesExTurnover.Name = "TxtSalesExTurnover";
            this.TxtSalesExTurnover.ReadOnly = false;
            this.TxtSalesExTurnover.Size = new Size(0x79, 0x15);
            this.TxtSalesExTurnover.TabIndex = 2;
            this.TxtSalesExTurnover.TextType = enTextType.typSingedInt;
            this.TxtSalesExTurnover.TextValue = "0";
            this.TxtSalesExTurnover.Leave += new EventHandler(this.TxtSalesExTurnover_Leave);
            this.TxtPurchaseBrTrans.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtPurchaseBrTrans.LimitMax = 99999999999999.0;
            this.TxtPurchaseBrTrans.LimitMin = -99999999999999.0;
            this.TxtPurchaseBrTrans.Location = new Point(0x1db, 0x2f);
            this.TxtPurchaseBrTrans.MaxLength = 15;
            this.TxtPurchaseBrTrans.Name = "TxtPurchaseBrTrans";
            this.TxtPurchaseBrTrans.ReadOnly = false;
            this.TxtPurchaseBrTrans.Size = new Size(120, 0x15);
            this.TxtPurchaseBrTrans.TabIndex = 1;
            this.TxtPurchaseBrTrans.TextType = enTextType.typSingedInt;
            this.TxtPurchaseBrTrans.TextValue = "0";
            this.TxtPurchaseBrTrans.Leave += new EventHandler(this.TxtPurchaseBrTrans_Leave);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x1a, 0x2f);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xb3, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Branch/Consignment Transfer";
            this.TxtSalesBrTrans.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtSalesBrTrans.LimitMax = 99999999999999.0;
            this.TxtSalesBrTrans.LimitMin = -99999999999999.0;
            this.TxtSalesBrTrans.Location = new Point(270, 0x2f);
            this.TxtSalesBrTrans.MaxLength = 15;
            this.TxtSalesBrTrans.Name = "TxtSalesBrTrans";
            this.TxtSalesBrTrans.ReadOnly = false;
            this.TxtSalesBrTrans.Size = new Size(120, 0x15);
            this.TxtSalesBrTrans.TabIndex = 0;
            this.TxtSalesBrTrans.TextType = enTextType.typSingedInt;
            this.TxtSalesBrTrans.TextValue = "0";
            this.TxtSalesBrTrans.Leave += new EventHandler(this.TxtSalesBrTrans_Leave);
            this.helpProvider1.HelpNamespace = @"Help\eMVAT.chm";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2ec, 0x1f1);
            base.Controls.Add(this.groupBox1);
            this.helpProvider1.SetHelpKeyword(this, "Interstate_Sale_Purchase.htm");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            base.Name = "FrmInterstateturnover";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Interstate Turnover";
            base.Load += new EventHandler(this.FrmInterstateturnover_Load);
            base.Resize += new EventHandler(this.FrmInterstateturnover_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Helper instances used by this form: LockSave permission, database access, and the two
        /// calculators behind the taxable-interstate fields.
        /// </summary>
        private clsCommon ob = new clsCommon();
        private clsDBConnection obcon = new clsDBConnection();
        private ClsCalc obcalc = new ClsCalc();
        private ClsVAT obVat = new ClsVAT();

        /// <summary>
        /// For dealer type 1 the tax detail button is disabled and the sales taxable interstate box
        /// keeps its current text. Otherwise the box gets obcalc's taxable interstate total plus
        /// the interstate CST collected. Example: 5000 and 100 give 5100. This value then feeds
        /// SaleTotal, so both totals are refreshed afterwards.
        /// </summary>
        private void SetData()
        {
            if (clsCommon.vDealerType == 1)
            {
                this.CmDetailsTax.Enabled = false;
            }
            else
            {
                this.TxtSalesTaxInterState.Text = Convert.ToString((double) (Program.val(string.Concat(new object[] { this.obcalc.TaxableInterStateTot() })) + Program.val(string.Concat(new object[] { this.obcalc.CSTCollectedInterState() }))));
            }
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
            this.TxtPurchaseTaxInterState.Text = Convert.ToString(this.obVat.vTaxInterStateNetTurnDetail());
            this.TxtSalesTotTurnover.Text = Convert.ToString(this.SaleTotal());
            this.TxtPurchaseTotTurnover.Text = Convert.ToString(this.PurchaseTotal());
        }

        /// <summary>
        /// Sums the six purchase boxes the same way as SaleTotal: empty counts as 0, unparsable
        /// text throws. It includes the export turnover against Form H and the read-only taxable
        /// interstate box. Each value is passed through Program.val as a string before it is added.
        /// </summary>
        private double PurchaseTotal()
        {
            long nPurchaseBrTrans = this.TxtPurchaseBrTrans.Text == "" ? 0L : Convert.ToInt64(this.TxtPurchaseBrTrans.Text);
            long nPurchaseDirectImport = this.TxtPurchaseDirectImport.Text == "" ? 0L : Convert.ToInt64(this.TxtPurchaseDirectImport.Text);
            long nPurchaseHighSeas = this.TxtPurchaseHighSeas.Text == "" ? 0L : Convert.ToInt64(this.TxtPurchaseHighSeas.Text);
            long nPurchaseTaxInterState = this.TxtPurchaseTaxInterState.Text == "" ? 0L : Convert.ToInt64(this.TxtPurchaseTaxInterState.Text);
            long nPurchaseOthExmptTurnover = this.TxtPurchaseOthExmptTurnover.Text == "" ? 0L : Convert.ToInt64(this.TxtPurchaseOthExmptTurnover.Text);
            long nPurExportTurnoverH = this.TxtPurETurnH.Text == "" ? 0L : Convert.ToInt64(this.TxtPurETurnH.Text);
            return ((((Program.val(string.Concat(new object[] { nPurchaseBrTrans })) + Program.val(string.Concat(new object[] { nPurchaseDirectImport }))) + Program.val(string.Concat(new object[] { nPurchaseHighSeas }))) + Program.val(string.Concat(new object[] { nPurchaseTaxInterState }))) + Program.val(string.Concat(new object[] { nPurchaseOthExmptTurnover }))) + Program.val(string.Concat(new object[] { nPurExportTurnoverH }));
        }
    }
}
