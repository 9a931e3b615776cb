/*
 * Shows and saves the CST part of a return for the dealer, financial year, period and return held
 * in clsCommon's static fields. On load, getData fills the entry boxes from tblCSTDetails and
 * ClsCST supplies CST payable, refund, advance paid, interest and late fees. TotalAmtPay, NetCST
 * and Deductcalc then work out the read-only figures, and most Leave handlers rerun that chain.
 * CalOfTowardsCST works out how much surplus MVAT credit, from ClsVAT and tblInputTaxCredit, goes
 * towards CST. For periods 19 to 21 most queries add up the return's other periods (nPeriod <>
 * current) instead of reading the current period's row. DataOnSave inserts or updates one
 * tblCSTDetails row per key, only when ob.LockSave() is true, and also runs before the detail
 * forms open.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ValraNex.Forms
{
  public partial class FrmCSTDetails : Form
  {
    /// <summary>
    /// InitializeComponent creates, places and wires each of these controls. The boxes it creates
    /// disabled and read-only hold computed values, while TxtTaxCollected, TxtExcess and
    /// TxtExcessCredit start editable.
    /// </summary>
    private GroupBox groupBox1;
    private Button CmdAmountPaid;
    private Button CmdRAO;
    private Button CMDExit;
    private Button CmdSave;
    private Button CMDClear;
    private Label label12;
    private KDKText TxtExcessMVAT;
    private Label label11;
    private KDKText TxtNetCST;
    private Label label2;
    private KDKText TxtAmountAPaid;
    private Label label1;
    private KDKText TxtRefund;
    private Label label10;
    private KDKText TxtExcess;
    private Label label9;
    private KDKText TxtTotalAmtPayable;
    private Label label8;
    private KDKText TxtAdd;
    private Label label7;
    private Label label6;
    private Label label5;
    private KDKText TxtLess;
    private Label label4;
    private KDKText TxtCSTPayable;
    private Label label3;
    private KDKText TxtTaxCollected;
    private KDKText TxtRefundClaimed;
    private Label label16;
    private KDKText TxtExcessCredit;
    private Label label15;
    private KDKText TxtAmtRefundable;
    private KDKText TxtBalancePayable;
    private Label label13;
    private HelpProvider helpProvider1;
    private Button CmdImport;
    private Button CmdImportTaxColl;
    private KDKText TxtLateFees;
    private Label label14;
    private CheckBox chkBoxLateFees;
    /// <summary>
    /// Holds the nId of the current period's tblCSTDetails row; getData sets it only in its
    /// non-aggregated branch, and only when a row exists.
    /// </summary>
    private int vRecID;

    public FrmCSTDetails()
    {
      InitializeComponent();
    }

    #region Property

    /// <summary>
    /// Shared helpers: ob gives save locking and period lookups, obcon runs the SQL, and ObCst
    /// supplies the CST figures used by the load sequence; CalOfTowardsCST makes its own local
    /// instances of the last two.
    /// </summary>
    private readonly clsCommon ob = new clsCommon();
    private readonly clsDBConnection obcon = new clsDBConnection();
    private readonly ClsCST ObCst = new ClsCST();

    #endregion

    #region Click Event

    /// <summary>
    /// Saves the current figures so the tblCSTDetails row is up to date before the refund
    /// adjustment order form opens in CST mode; FrmOpen is raised here and lowered again by
    /// getData.
    /// </summary>
    private void CmdRAO_Click(object sender, EventArgs e)
    {
      clsCommon.FrmOpen = true;
      DataOnSave();
      FrmRAODetail.vType = "CST";
      FrmRAODetail frm = new FrmRAODetail();
      clsCommon.funOpenForm(frm, true, false);
    }

    /// <summary>
    /// Same pattern as CmdRAO_Click, for the tax payment detail form; Application.DoEvents lets
    /// pending UI messages run after the save and before the new form is created.
    /// </summary>
    private void CmdAmountPaid_Click(object sender, EventArgs e)
    {
      clsCommon.FrmOpen = true;
      DataOnSave();
      Application.DoEvents();
      FrmTaxPaymentdetails.vType = "CST";
      FrmTaxPaymentdetails frm = new FrmTaxPaymentdetails();
      clsCommon.funOpenForm(frm, true, false);
    }

    /// <summary>
    /// When clsCommon.vDetailITC is set, the button acts as Back (Load relabels it): it opens
    /// FrmInputCredit and clears the flag instead of closing this form.
    /// </summary>
    private void CMDExit_Click(object sender, EventArgs e)
    {
      if (clsCommon.vDetailITC)
      {
        FrmInputCredit frm = new FrmInputCredit();
        clsCommon.funOpenForm(frm, true, false);
        clsCommon.vDetailITC = false;
      }
      else
        Close();
    }

    #endregion

    #region Function

    /// <summary>
    /// Resets only the four entry amounts. Derived boxes such as the totals and refund figures keep
    /// their old values until a Leave handler or an import runs Deductcalc, and nothing is saved.
    /// </summary>
    private void CMDClear_Click(object sender, EventArgs e)
    {
      TxtTaxCollected.Text = "0";
      TxtAdd.Text = "0";
      TxtExcess.Text = "0";
      TxtExcessCredit.Text = "0";
    }

    #endregion

    #region

    /// <summary>
    /// Zeroes the boxes first and then loads saved entry values from tblCSTDetails for the current
    /// code, year, period and return, so the boxes stay at 0 when nothing is found.
    /// </summary>
    private void getData()
    {
      DataSet MyDataSet = new DataSet();
      TxtTaxCollected.Text = "0";
      TxtLess.Text = "0";
      TxtAdd.Text = "0";
      TxtExcess.Text = "0";
      TxtRefundClaimed.Text = "0";
      // Periods 19 to 21 take sums over every other period of the same return and year instead of
      // one row. A SUM query with no GROUP BY always returns one row, and with no matches its sums
      // are null, which ToString turns into empty strings in the boxes.
      if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
      {
        MyDataSet.Merge(obcon.setDataSet("SELECT Sum(nTaxCollected) as 'nTaxCollected',Sum(nLessDeffered) as 'nLessDeffered',Sum(nAddInterest) as 'nAddInterest',Sum(nExcess) as 'nExcess',Sum(nExcessCredit) as 'nExcessCredit' from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " +
                                  clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId, "tblCSTDetails"));
        if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
        {
          this.TxtTaxCollected.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nTaxCollected'"].ToString();
          this.TxtLess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nLessDeffered'"].ToString();
          this.TxtAdd.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nAddInterest'"].ToString();
          this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcess'"].ToString();
          this.TxtExcessCredit.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcessCredit'"].ToString();
        }
      }
      else
      {
        MyDataSet.Merge(obcon.setDataSet("SELECT nId,nTaxCollected as 'nTaxCollected',nLessDeffered as 'nLessDeffered',nAddInterest as 'nAddInterest',nExcess as 'nExcess',nExcessCredit as 'nExcessCredit' from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " +
                                  clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblCSTDetails"));
        if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
        {
          // Only this branch records the row id, because the aggregated query has no single nId.
          this.vRecID = Convert.ToInt32(MyDataSet.Tables["tblCSTDetails"].Rows[0]["nId"].ToString());
          this.TxtTaxCollected.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nTaxCollected'"].ToString();
          this.TxtLess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nLessDeffered'"].ToString();
          this.TxtAdd.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nAddInterest'"].ToString();
          this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcess'"].ToString();
          this.TxtExcessCredit.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcessCredit'"].ToString();
        }
      }

      // Lowers the flag that the detail-form buttons raise before they save.
      clsCommon.FrmOpen = false;
    }

    #endregion

    #region

    /// <summary>
    /// Delegates to DataOnSave, which does nothing unless ob.LockSave() returns true; Load also
    /// disables this button in that case.
    /// </summary>
    private void CmdSave_Click(object sender, EventArgs e)
    {
      DataOnSave();
    }

    /// <summary>
    /// Inserts or updates one tblCSTDetails row, keyed by code, year, period and return, from the
    /// five input boxes. Derived boxes are not stored and are recomputed on each load.
    /// </summary>
    private void DataOnSave()
    {
      double nRecID = 0;
      DataTable MyTable = new DataTable();

      if (ob.LockSave())
      {
        MyTable = this.obcon.Execute("Select * From tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo +
                                     " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                     " and nReturnID = " + clsCommon.nReturnId + "  ", "DATA");
        if (MyTable.Rows.Count == 0)
        {
          // The new id is one past the table-wide maximum, or 1 when the table is empty: with
          // Max(nID) = 41 the row gets 42. Ids are counted across the whole table, not per key.
          nRecID = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblCSTDetails "));
          this.obcon.exeSQLQuery("insert into tblCSTDetails(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nTaxCollected,nLessDeffered,nAddInterest,nExcess,nExcessCredit)values('" +
                                  clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" +
                                  clsCommon.nReturnId + "','" + nRecID + "','" +
                                  Program.val(TxtTaxCollected.Text) +
                                  "','" + Program.val(TxtLess.Text) + "','" + Program.val(TxtAdd.Text) + "','" +
                                  Program.val(TxtExcess.Text) + "','" + Program.val(TxtExcessCredit.Text) + "')");
        }
        else
        {
          // Updates the first matching row, identified by its nId as well as the period key.
          this.obcon.exeSQLQuery("update tblCSTDetails set nTaxCollected=" +
                                  Program.val(this.TxtTaxCollected.Text) + ",nLessDeffered=" +
                                  Program.val(this.TxtLess.Text) + ",nAddInterest= " +
                                  Program.val(this.TxtAdd.Text) + ",nExcess= " + Program.val(this.TxtExcess.Text) +
                                  ",nExcessCredit=" + Program.val(this.TxtExcessCredit.Text) + " where nCodeNo= " +
                                  clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " +
                                  clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID = " +
                                  MyTable.Rows[0]["nId"]);
        }
      }
    }

    #endregion

    #region

    /// <summary>
    /// Order matters: getData must fill the entry boxes before ClsCST values overwrite TxtAdd and
    /// before TotalAmtPay reads tax collected and the deferred amount. TotalAmtPay must run before
    /// NetCST and Deductcalc read the total.
    /// </summary>
    private void FrmCSTDetails_Load(object sender, EventArgs e)
    {
      // Save is disabled when LockSave returns false, matching the check inside DataOnSave.
      if (!ob.LockSave())
      {
        this.CmdSave.Enabled = false;
      }
      else
      {
        this.CmdSave.Enabled = true;
      }

      // Button images come from the MDI parent's image list by key, so Program.MdiObj must already
      // exist.
      this.CMDClear.Image = (Image)Program.MdiObj.imageList1.Images["Clear"];
      this.CmdSave.Image = (Image)Program.MdiObj.imageList1.Images["Save"];
      this.CMDExit.Image = (Image)Program.MdiObj.imageList1.Images["exit"];
      DataSet MyDataSet = new DataSet();
      clsCommon.setFormInitilize(this);
      this.getData();
      // Refund and advance paid go through CheckNegative, while CST payable, interest and late
      // fees are shown as ClsCST returns them.
      this.TxtCSTPayable.Text = Convert.ToString(ObCst.CSTDetailCalc());
      this.TxtRefund.Text = Convert.ToString(clsCommon.CheckNegative(ObCst.CSTDetailRAO()));
      this.TxtAmountAPaid.Text = Convert.ToString(clsCommon.CheckNegative(ObCst.CSTTaxChallanAmountAdvance()));
      // Interest from the challans replaces the nAddInterest value getData loaded, so the saved
      // interest is overwritten on each load.
      this.TxtAdd.Text = Convert.ToString(ObCst.CSTTaxChallanIntereset());
      this.TxtLateFees.Text = Convert.ToString(ObCst.CSTTaxChallanLateFees());
      // Total payable is computed once here, after interest and late fees are loaded.
      // Deductcalc then works from this total.
      this.TxtTotalAmtPayable.Text = Convert.ToString(Program.val(TotalAmtPay().ToString()));
      this.TxtNetCST.Text = Convert.ToString(clsCommon.CheckNegative(NetCST()));
      Deductcalc();
      // For dealer type 2 the deferred-amount box becomes editable only when tblReturnTaxPeriod
      // has a row flagged nDeferrement = 1 for this return; for periods 19 to 21 that row can come
      // from any of its other periods.
      if (clsCommon.vDealerType == 2)
      {
        if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod where nCodeNo = " + clsCommon.vCodeNo +
                                  " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID +
                                  " and nReturnID = " + clsCommon.nReturnId + " and nDeferrement =1", "tblReturnTaxPeriod"));
        }
        else
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT * from tblReturnTaxPeriod where nCodeNo = " + clsCommon.vCodeNo +
								                 " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
								                 " and nReturnID = " + clsCommon.nReturnId + " and nDeferrement =1", "tblReturnTaxPeriod"));
        }
        if (MyDataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
        {
          TxtLess.Enabled = true;
          TxtLess.ReadOnly = false;
        }
      }
      // In the input-credit flow the exit button is shown as Back, matching CMDExit_Click.
      if (clsCommon.vDetailITC)
      {
        CMDExit.Image = null;
        CMDExit.Text = "<<&Back";
      }
    }


    /// <summary>
    /// Total payable = CST payable + interest + tax collected + late fees − deferred amount; for
    /// example 1000 + 50 + 20 + 100 − 200 = 970. Blank deferred, interest and CST payable boxes are
    /// first rewritten as zero text.
    /// </summary>
    private double TotalAmtPay()
    {
      double Amt = 0;
      TxtLess.Text = TxtLess.Text == "" ? "0 " : TxtLess.Text;
      TxtAdd.Text = TxtAdd.Text == "" ? "0 " : TxtAdd.Text;
      TxtCSTPayable.Text = TxtCSTPayable.Text == "" ? "0" : TxtCSTPayable.Text;
      Amt = Program.val(TxtCSTPayable.Text) + Program.val(TxtAdd.Text) + Program.val(TxtTaxCollected.Text) + Program.val(TxtLateFees.Text) -
            Program.val(TxtLess.Text);
      return Amt;
    }

    private double NetCST()
    {
      double Amt = 0;
      TxtTotalAmtPayable.Text = TxtTotalAmtPayable.Text == "" ? "0 " : TxtTotalAmtPayable.Text;
      TxtRefund.Text = TxtRefund.Text == "" ? "0 " : TxtRefund.Text;
      TxtAmountAPaid.Text = TxtAmountAPaid.Text == "" ? "0" : TxtAmountAPaid.Text;
      Amt = Convert.ToDouble(TxtTotalAmtPayable.Text) -
            (Convert.ToDouble(TxtRefund.Text) + Convert.ToDouble(TxtAmountAPaid.Text) + Convert.ToDouble(TxtExcess.Text));
      Amt = clsCommon.CheckNegative(Convert.ToDouble(Amt));
      return Amt;
    }

    /// <summary>
    /// Interest is part of the total, so the total is rebuilt before the figures that depend on it.
    /// </summary>
    private void TxtAdd_Leave(object sender, EventArgs e)
    {
      TxtTotalAmtPayable.Text = Convert.ToString(TotalAmtPay());
      Deductcalc();
    }

    /// <summary>
    /// Works out the lower half of the form from the total: net CST, MVAT credit applied towards
    /// CST, balance payable, amount refundable, and how that refund splits between refund claimed
    /// and credit carried forward. It reads TxtTotalAmtPayable as last written, so callers must
    /// refresh the total first when one of its inputs changed.
    /// </summary>
    private void Deductcalc()
    {
      double Amt = 0;
      TxtNetCST.Text = Convert.ToString(NetCST());
      TxtExcessMVAT.Text = Convert.ToString(CalOfTowardsCST());
      // Surplus is the reverse of net CST before any floor: (refund + paid + excess) − total; for
      // example 600 + 400 + 70 − 970 = 100.
      Amt = Convert.ToDouble(TxtRefund.Text) + Convert.ToDouble(TxtAmountAPaid.Text) +
            Convert.ToDouble(TxtExcess.Text) -
            Convert.ToDouble(TxtTotalAmtPayable.Text);
      // Balance payable = net CST − MVAT credit applied, floored at 0: 500 − 200 gives 300, while
      // 500 − 600 gives 0.
      if (Convert.ToDouble(TxtNetCST.Text) - Convert.ToDouble(TxtExcessMVAT.Text) < 0)
      {
        TxtBalancePayable.Text = "0";
      }
      else
      {
        TxtBalancePayable.Text = Convert.ToString(Convert.ToDouble(TxtNetCST.Text) - Convert.ToDouble(TxtExcessMVAT.Text));
      }
      if (Convert.ToDouble(Amt) < 0)
      {
        TxtAmtRefundable.Text = "0";
      }
      else
      {
        TxtAmtRefundable.Text = Convert.ToString(Convert.ToDouble(Amt));
      }
      // Credit carried forward may not exceed the refundable amount. If it does, it is reset to 0
      // and the whole refundable amount becomes the claim. With refundable 100, credit 30 leaves a
      // claim of 70, and credit 150 becomes 0 with a claim of 100.
      if (Convert.ToDouble(TxtExcessCredit.Text) > Convert.ToDouble(TxtAmtRefundable.Text))
      {
        TxtExcessCredit.Text = "0";
      }
      TxtRefundClaimed.Text = Convert.ToString(Convert.ToDouble(TxtAmtRefundable.Text) - Convert.ToDouble(TxtExcessCredit.Text));
    }

    /// <summary>
    /// Keeps claim + carried-forward credit equal to the refundable amount. A claim that is too
    /// large is rejected and set to 0, then the credit takes the rest; for example refundable 100
    /// and claim 40 give credit 60.
    /// </summary>
    private void TxtRefundClaimed_Leave(object sender, EventArgs e)
    {
      if (Convert.ToDouble(TxtRefundClaimed.Text) > Convert.ToDouble(TxtAmtRefundable.Text))
      {
        MessageBox.Show("Refund  Claim  Cannot Exceed Amount Refundable ", "Bravetix eMVAT", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
        TxtRefundClaimed.Text = "0";
      }
      TxtExcessCredit.Text = Convert.ToString(Convert.ToDouble(TxtAmtRefundable.Text) - Convert.ToDouble(TxtRefundClaimed.Text));
    }

    /// <summary>
    /// Excess brought forward does not enter TotalAmtPay, so only the figures that depend on net
    /// CST are recomputed.
    /// </summary>
    private void TxtExcess_Leave(object sender, EventArgs e)
    {
      TxtNetCST.Text = Convert.ToString(NetCST());
      Deductcalc();
    }

    /// <summary>
    /// Tax collected is part of the total, so the total is rebuilt before Deductcalc.
    /// </summary>
    private void TxtTaxCollected_Leave(object sender, EventArgs e)
    {
      TxtTotalAmtPayable.Text = Convert.ToString(Convert.ToDouble(TotalAmtPay()));
      Deductcalc();
    }

    /// <summary>
    /// Mirror of TxtRefundClaimed_Leave with the roles swapped: excess credit above the refundable
    /// amount is rejected and zeroed, and the claim becomes the rest.
    /// </summary>
    private void TxtExcessCredit_Leave(object sender, EventArgs e)
    {
      if (Convert.ToDouble(TxtExcessCredit.Text) > Convert.ToDouble(TxtAmtRefundable.Text))
      {
        MessageBox.Show("Excess Credit Cannot greater Than Refundable Amount ", "Bravetix eMVAT", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
        TxtExcessCredit.Text = "0";
      }
      TxtRefundClaimed.Text = Convert.ToString(Convert.ToDouble(TxtAmtRefundable.Text) - Convert.ToDouble(TxtExcessCredit.Text));
    }

    /// <summary>
    /// Returns the MVAT credit left after MVAT liabilities that is applied towards CST: the smaller
    /// of that surplus and the CST still due, or 0 when no CST is due.
    /// </summary>
    private double CalOfTowardsCST()
    {
      clsDBConnection obcon = new clsDBConnection();
      DataSet MyDataSet = new DataSet();
      ClsVAT ObVAT = new ClsVAT();
      double vSuppliementryAmt;
      double vRefund;
      double vTaxChallanAmt;
      double nCreditBF = 0;
      double nExcessBF = 0;
      double nvET = 0;
      double nTaxDeducted = 0;
      double nSalesTax = 0;
      double nAdjMVAT = 0;
      double nETPayable = 0;
      double nInterestPayable = 0;
      double vTaxCollected = 0;
      double vLessAmt = 0;
      double vCSTAddInterest = 0;
      double vCSTComm = 0;
      double vCSTExcess = 0;
      // Credit available = VAT credit − the amount from LessReduction, before refunds, challans
      // and brought-forward items are added.
      vSuppliementryAmt = ObVAT.LessReduction();
      double vCreditTobeTaken = ObVAT.VATCredit();
      double vTotalCreditAva = vCreditTobeTaken - vSuppliementryAmt;
      vRefund = ObVAT.VATDetailRAO();
      vTaxChallanAmt = ObVAT.VATTaxChallanAmount();
      MyDataSet.Clear();

      // As in getData, periods 19 to 21 add up the return's other periods; the IIF(ISNULL(...))
      // wrappers turn empty sums into 0, so the conversions below receive numbers.
      if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
      {
        MyDataSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCreditBF)),0,Sum(nCreditBF)) as nCreditBF,IIF(ISNULL(Sum(nExcessCredit)),0,Sum(nExcessCredit)) as nExcessCredit,IIF(ISNULL(Sum(nEntryTax)),0,Sum(nEntryTax)) as nEntryTax,IIF(ISNULL(Sum(nTaxDeducted)),0,Sum(nTaxDeducted)) as nTaxDeducted,IIF(ISNULL(Sum(nAmtSalesTax)),0,Sum(nAmtSalesTax)) as nAmtSalesTax,IIF(ISNULL(Sum(nAdjMVAT)),0,Sum(nAdjMVAT)) as nAdjMVAT,IIF(ISNULL(Sum(nETPayable)),0,Sum(nETPayable)) as nETPayable,IIF(ISNULL(Sum(nInterestPayable)),0,Sum(nInterestPayable)) as nInterestPayable from tblInputTaxCredit where ncodeNo= " +
                                  clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" +
                                  clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId,
                                  "tblInputTaxCredit"));
      }
      else
      {
        MyDataSet.Merge(obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " +
                                  clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" +
                                  clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId,
                                  "tblInputTaxCredit"));
      }
      if (MyDataSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
      {
        nCreditBF = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
        nExcessBF = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
        nvET = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
        nTaxDeducted = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
        nSalesTax = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
        nAdjMVAT = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
        nETPayable = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
        nInterestPayable = Convert.ToDouble(MyDataSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
      }

      // Credit side of the MVAT account; the liability side follows.
      double vCreditBal = vTotalCreditAva + vRefund + vTaxChallanAmt + nCreditBF +
                          nExcessBF + nvET + nTaxDeducted;

      double vTaxPayable = ObVAT.VATTaxPayable() + nAdjMVAT + nETPayable + nInterestPayable + nSalesTax;
      // Surplus MVAT credit, floored at 0; for example credit 5000 − liabilities 4200 = 800.
      double vMVATBalancePayable = vCreditBal - vTaxPayable;
      if (vMVATBalancePayable < 0)
      {
        vMVATBalancePayable = 0;
      }
      ClsCST ObCst = new ClsCST();

      double vCSTDetailCalc = ObCst.CSTDetailCalc();
      double vCSTDetailRAO = ObCst.CSTDetailRAO();
      double vCSTTaxChallanAmountAdvance = ObCst.CSTTaxChallanAmountAdvance();
      if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
      {
        MyDataSet.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo +
                                  " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID +
                                  "  and nReturnID =" + clsCommon.nReturnId, "tblCSTDetails"));
      }
      else
      {
        MyDataSet.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo +
                                  " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID +
                                  "  and nReturnID =" + clsCommon.nReturnId, "tblCSTDetails"));
      }
      // The form's deferred amount, interest, excess and tax collected count only when a saved
      // tblCSTDetails row exists for the period key; otherwise they stay 0 and the CST due comes
      // from ClsCST figures alone. The table is merged into the same DataSet as the input-credit
      // data under its own name.
      if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
      {
        vLessAmt = Convert.ToDouble(TxtLess.Text);
        vCSTAddInterest = Convert.ToDouble(TxtAdd.Text);
        vCSTExcess = Convert.ToDouble(TxtExcess.Text);
        vTaxCollected = Convert.ToDouble(TxtTaxCollected.Text);
      }
      // CST still due = CST payable − deferred + interest + tax collected − (excess + RAO refund +
      // advance paid); for example 1000 − 200 + 50 + 20 − (70 + 100 + 300) = 400.
      vCSTComm = vCSTDetailCalc - vLessAmt + vCSTAddInterest + vTaxCollected -
                 (vCSTExcess + vCSTDetailRAO + vCSTTaxChallanAmountAdvance);
      if (vCSTComm < 0)
      {
        return 0;
      }
      else
      {
        // Caps the result at the MVAT surplus: with surplus 800 and CST due 400 the answer is 400;
        // with surplus 300 it is 300.
        if (vMVATBalancePayable - vCSTComm < 0)
        {
          return vMVATBalancePayable;
        }
        else
        {
          return vCSTComm;
        }
      }
    }

    #endregion

    #region

    /// <summary>
    /// Layout on resize is left to the shared clsCommon.setFormResize routine.
    /// </summary>
    private void FrmCSTDetails_Resize(object sender, EventArgs e)
    {
      clsCommon.setFormResize(this);
    }

    /// <summary>
    /// Fills the excess credit brought forward (TxtExcess) from an earlier return's carried-forward
    /// nExcessCredit in tblCSTDetails, then recomputes the dependent figures.
    /// </summary>
    private void CmdImport_Click(object sender, EventArgs e)
    {
      DataSet MyDataSet = new DataSet();
      DataSet MyDataSetTemp = new DataSet();
      int nNextPeri = 0;
      // Previous financial year, used when the source return lies in last year.
      int nFinYear = clsCommon.nFyear - 1;

      int nMaxPeriodID = 0;
      nMaxPeriodID = ob.nMaximumPeriod();

      // When ob.nrPeriod() differs from the current period, the source is in the current year,
      // except for periods 4, 13 and 17. Otherwise the source is last year's highest period from
      // ob.nMaximumPeriod.
      if (ob.nrPeriod() != clsCommon.nPeriodID)
      {
        // The source period is the one numbered just below the current one; for example period 8
        // reads period 7, using the return id FetchMaxReturnID gives for 7.
        nNextPeri = clsCommon.nPeriodID - 1;
        // Periods 4, 13 and 17 instead read last year's highest period, with the return id from
        // FetchMaxReturnIDPrevYr.
        if (clsCommon.nPeriodID == 13 || clsCommon.nPeriodID == 17 || clsCommon.nPeriodID == 4)
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT nExcessCredit from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo +
                                  " and nFinYear = " + nFinYear + " and nPeriod = " + nMaxPeriodID + " and nReturnID=" +
                                  ob.FetchMaxReturnIDPrevYr(nMaxPeriodID) + " ", "tblCSTDetails"));
          if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
          {
            this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString();
          }
        }
        else if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
        {
          // Periods 19 to 21 sum carried-forward credit over every period except the one just
          // below the current one, filtered by that period's return id.
          MyDataSet.Merge(obcon.setDataSet("SELECT Sum(nExcessCredit) as 'nExcessCredit' from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " +
                                  nNextPeri + " and nReturnID=" + ob.FetchMaxReturnID(nNextPeri) + " ", "tblCSTDetails"));
          if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
          {
            this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcessCredit'"].ToString();
          }
        }
        else
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT nExcessCredit from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " +
                                  nNextPeri + " and nReturnID=" + ob.FetchMaxReturnID(nNextPeri) + " ", "tblCSTDetails"));
          if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
          {
            this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString();
          }
        }
      }
      else
      {
        // The same year-end source, summed for periods 19 to 21 (all of last year's periods except
        // the highest) and as a single row otherwise.
        if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT Sum(nExcessCredit) as 'nExcessCredit' from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + nFinYear + " and nPeriod <> " + nMaxPeriodID +
                                  " and nReturnID=" + ob.FetchMaxReturnIDPrevYr(nMaxPeriodID) + " ", "tblCSTDetails"));
          if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
          {
            this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["'nExcessCredit'"].ToString();
          }
        }
        else
        {
          MyDataSet.Merge(obcon.setDataSet("SELECT nExcessCredit from tblCSTDetails where nCodeNo = " +
                                  clsCommon.vCodeNo + " and nFinYear = " + nFinYear + " and nPeriod = " + nMaxPeriodID +
                                  " and nReturnID=" + ob.FetchMaxReturnIDPrevYr(nMaxPeriodID) + " ", "tblCSTDetails"));
          if (MyDataSet.Tables["tblCSTDetails"].Rows.Count > 0)
          {
            this.TxtExcess.Text = MyDataSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString();
          }
        }
      }
      // Only the dependent figures are recomputed; excess does not enter the total.
      Deductcalc();
    }

    /// <summary>
    /// Tax collected in excess = CST collected − VAT payable, summed over tblTaxableInterstateSale
    /// for the period key (other periods for 19 to 21) and passed through CheckNegative; for
    /// example 1500 − 1200 = 300. The total and dependent figures are not recomputed here.
    /// </summary>
    private void CmdImportTaxColl_Click(object sender, EventArgs e)
    {
      double vCalSaleTax = 0;
      double vSaleTax = 0;
      if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
      {
        vCalSaleTax =Program.val( this.obcon.ExecuteResult("Select IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) from tblTaxableInterstateSale where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod <>" + clsCommon.nPeriodID + " and nReturnID =" + clsCommon.nReturnId));
        vSaleTax = Program.val(this.obcon.ExecuteResult("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected)) from tblTaxableInterstateSale where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod <>" + clsCommon.nPeriodID + " and nReturnID =" + clsCommon.nReturnId));
      }
      else
      {
        vCalSaleTax = Program.val(this.obcon.ExecuteResult("Select IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) from tblTaxableInterstateSale where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID =" + clsCommon.nReturnId));
        vSaleTax =Program.val( this.obcon.ExecuteResult("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected)) from tblTaxableInterstateSale where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID =" + clsCommon.nReturnId));
      }
      this.TxtTaxCollected.Text = Convert.ToString(clsCommon.CheckNegative(vSaleTax - vCalSaleTax));
    }

    /// <summary>
    /// Late fees above 5000 are rejected with a message and focus goes back to the box without any
    /// recalculation, and the typed value stays in the box. Up to 5000 (for example 4500), the
    /// total and dependent figures are rebuilt.
    /// </summary>
    private void TxtLateFees_Leave(object sender, EventArgs e)
    {
      if (Convert.ToDouble(TxtLateFees.Text) > 5000)
      {
        MessageBox.Show("Only 5000/- or less than 5000/- Allowed as late fees", "Bravetix eMVAT", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
        TxtLateFees.Focus();
      }
      else
      {
        TxtTotalAmtPayable.Text = Convert.ToString(TotalAmtPay());
        Deductcalc();
      }
    }

    /// <summary>
    /// Checking unlocks the late fees box and focuses it; unchecking locks it again but keeps its
    /// value. InitializeComponent creates the checkbox hidden.
    /// </summary>
    private void chkBoxLateFees_CheckedChanged(object sender, EventArgs e)
    {
      if (chkBoxLateFees.Checked == true)
      {
        TxtLateFees.Enabled = true;
        TxtLateFees.ReadOnly = false;
        TxtLateFees.Focus();
      }
      else
      {
        TxtLateFees.Enabled = false;
        TxtLateFees.ReadOnly = true;
      }
    }

    private void TxtLateFees_Load(object sender, EventArgs e)
    {

    }

    #endregion
  }
}
