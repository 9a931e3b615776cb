/*
 * Computes yearly totals of sales returns, inter-state turnover, net taxable turnover and purchase
 * figures for the code number and financial year held in the static clsCommon.vCodeNo and
 * clsCommon.nFyear. Every figure comes from SQL text run through obcon.setDataSet; the result is
 * merged into a DataSet and read back by the table name passed with the query. Most methods first
 * list the distinct periods in tblReturnTaxPeriod. For each period they then restrict rows to the
 * return ID that obCommon.FetchMaxReturnID gives for it, and add up the per-period results. The
 * other methods read the whole year in one query with no period or return-ID filter. The methods
 * do not call one another; totals start at zero, and a missing period or row adds nothing.
 */
using System;
using System.Data;

namespace ValraNex
{
 internal class ClsCalcAnnual
 {
  /// <summary>
  /// Runs every query in this class; setDataSet takes the SQL text and the table name under which
  /// the rows are read back.
  /// </summary>
  private clsDBConnection obcon=new clsDBConnection();

  /// <summary>
  /// Used only for FetchMaxReturnID; the code number and year come from clsCommon's static members
  /// instead.
  /// </summary>
  private clsCommon obCommon=new clsCommon();

  /// <summary>
  /// Adds four kinds of sales return over all periods of the year: tax-included returns,
  /// tax-excluded returns with their tax, tax-free sale returns and branch sale returns. For
  /// example, one period with 100 included, 200 excluded plus 10 tax, 5 tax-free and 3 branch adds
  /// 318.
  /// </summary>
  public double SalesGoodsReturnAnnual()
  {
   double num1=0.0, num2=0.0, num3=0.0, num4=0.0, num5=0.0, num6=0.0;
   DataSet objDs1=new DataSet();
   ClsVAT oVAT=new ClsVAT();
   ClsCST oCST=new ClsCST();
   int Index;
   DataSet objDs=new DataSet();
   // The distinct period list drives the loop; with no periods for this code and year, the method
   // returns 0.
   objDs.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDs.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    // The period is held as a double and concatenated into later SQL; a whole value such as 3.0
    // prints as "3", so the nPeriod filter stays an integer literal.
    num6=Convert.ToDouble(objDs.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    // Clear removes the previous query's rows but keeps the table, so the Merge below refills the
    // same table; without it, Rows[0] would still hold the earlier result.
    objDs1.Clear();
    // The IIF(ISNULL(SUM(...)),0,...) form returns a single row holding 0 when nothing matches, so
    // Rows[0] exists and never holds DBNull.
    objDs1.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num6) + " and nPeriod =" + num6 + "  and nTaxIncluded=1 ","tblSalesWithinInvoice"));
    if(objDs1.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
    {
     // Only rows with nTaxIncluded=1 are counted here; the tax-excluded rows follow in the next
     // query, so each invoice row falls in at most one of the two sums.
     num1 += Convert.ToDouble(Program.val(objDs1.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));
    }
    objDs1.Clear();
    // For tax-excluded rows, the returned tax nTaxSalesReturn is added on top of the goods value;
    // for tax-included rows, only the goods value is taken.
    objDs1.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + this.obCommon.FetchMaxReturnID(num6) + " and nPeriod =" + num6 + "  and nTaxIncluded=0 ","tblSalesWithinInvoice"));
    if(objDs1.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
    {
     num3 = num3 + Convert.ToDouble(objDs1.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Convert.ToDouble(Program.val(objDs1.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString()));
    }
    objDs1.Clear();
    // The query has no column alias, so the value is read by position 0; the cFormType filter
    // limits it to sale-side entries.
    objDs1.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num6) + " and nPeriod =" + num6 + " and cFormType = 'Sale'","tblDetailTaxFree"));
    if(objDs1.Tables["tblDetailTaxFree"].Rows.Count > 0)
    {
     num2 += Convert.ToDouble(objDs1.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
    }
    objDs1.Clear();
    // Branch-transfer returns use the same cFormType 'Sale' filter as the tax-free query above;
    // they are kept in a separate total and added at the end.
    objDs1.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num6) + " and nPeriod =" + num6 + " and cFormType = 'Sale'","tblDetailBranchCon"));
    if(objDs1.Tables["tblDetailBranchCon"].Rows.Count > 0)
    {
     num5 += Convert.ToDouble(objDs1.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
    }
   }
   return Convert.ToDouble(num1) + Convert.ToDouble(num3) + Convert.ToDouble(num2) + Convert.ToDouble(num5);
  }

  /// <summary>
  /// Reads the whole year at once, with no period loop and no return-ID filter, so rows from every
  /// return ID are included. The result is the goods returned plus tax returned on tax-excluded
  /// rows; for example, 500 goods and 40 tax give 540.
  /// </summary>
  public double SalesGoodsReturnAnnualCST()
  {
   double num1=0.0, num2=0.0, num3=0.0, num4=0.0;
   DataSet objDs=new DataSet();
   ClsVAT oVAT=new ClsVAT();
   ClsCST oCST=new ClsCST();
   // This query selects two sums, but only the first column (goods returned) is read; the tax part
   // comes from the filtered query below.
   objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)),IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " ","tblSalesWithinInvoice"));
   if(objDs.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
   {
    num1=Convert.ToDouble(objDs.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
   }
   objDs.Clear();
   objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nTaxIncluded=0 ","tblSalesWithinInvoice"));
   if(objDs.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
   {
    num3=Convert.ToDouble(objDs.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
   }
   return Convert.ToDouble(num1) + Convert.ToDouble(num3) + Convert.ToDouble(num2);
  }

  /// <summary>
  /// Sums nine inter-state sales turnover columns for the selected return of each period, across
  /// all periods of the year.
  /// </summary>
  public double InterStateSaleTotalAnnual()
  {
   DataSet objDs=new DataSet();
   double num1=0.0;
   int Index1;
   objDs.Clear();
   double num2;
   DataSet objDsTm=new DataSet();
   objDsTm.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index1=0;Index1 < objDsTm.Tables["tblReturnTaxPeriod"].Rows.Count;Index1++)
   {
    num2=Convert.ToDouble(objDsTm.Tables["tblReturnTaxPeriod"].Rows[Index1]["nPeriod"]);
    objDs.Clear();
    // There is no SUM here; each matching row yields its own nine-column total, every part
    // null-guarded. The inner loop adds all returned rows, not just the first.
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + "  ","tblInterStateTurnover"));
    if(objDs.Tables["tblInterStateTurnover"].Rows.Count > 0)
    {
     for(int index=0;index <= objDs.Tables["tblInterStateTurnover"].Rows.Count - 1;index++)
     {
      num1 += Convert.ToDouble(objDs.Tables["tblInterStateTurnover"].Rows[index][0].ToString());
     }
    }
   }
   return num1;
  }

  /// <summary>
  /// Adds five inter-state purchase columns for every row of the year. There is no period or
  /// return-ID restriction, so every stored return for the year contributes.
  /// </summary>
  public double InterStatePurchaseTotalAnnual()
  {
   DataSet objDs=new DataSet();
   double num=0.0;
   objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseTaxInterState),0,(nPurchaseTaxInterState)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " ","tblInterStateTurnover"));
   if(objDs.Tables["tblInterStateTurnover"].Rows.Count > 0)
   {
    for(int Index=0;Index <= objDs.Tables["tblInterStateTurnover"].Rows.Count - 1;Index++)
    {
     num += Convert.ToDouble(objDs.Tables["tblInterStateTurnover"].Rows[Index][0].ToString());
    }
   }
   objDs.Clear();
   return num;
  }

  /// <summary>
  /// Per period, it combines five totals from the selected return. They are net turnover from sales
  /// invoices, four output-turnover columns from tblSaleoutput, work-contract turnover, lease
  /// turnover, and new-work turnover after its deductions.
  /// </summary>
  public double NetturnSalesAgTaxIncAnnual()
  {
   DataSet objDs=new DataSet();
   ClsNetTaxTurn oNetTaxTuOver=new ClsNetTaxTurn();

   double num1=0.0, num2=0.0, num3=0.0, num4=0.0, num5=0.0, num6=0.0, num7=0.0;
   int Index;
   DataSet objDs1=new DataSet();
   objDs1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDs1.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num4=Convert.ToDouble(objDs1.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  ","tblSalesWithinInvoice"));
    if(objDs.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
     num1 += Convert.ToDouble(objDs.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
    objDs.Clear();
    // This is a row-level expression, not a SUM, so only the first matching tblSaleoutput row is
    // added for the period.
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  ","tblSaleoutput"));
    if(objDs.Tables["tblSaleoutput"].Rows.Count > 0)
     num2 += Convert.ToDouble(objDs.Tables["tblSaleoutput"].Rows[0][0].ToString());
    // num3 is recomputed from the running total num2 on every pass, so the returned value reflects
    // num2 after the last period has been added.
    num3=clsCommon.CheckNegative(Convert.ToDouble(Convert.ToDouble(num2)));
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  and cNature ='Work' ","tblOnGoing"));
    if(objDs.Tables["tblOnGoing"].Rows.Count > 0)
     num5 += Convert.ToDouble(objDs.Tables["tblOnGoing"].Rows[0][0].ToString());
    objDs.Clear();
    // Lease turnover is also taken from the first matching row only, unlike the summed
    // work-contract query above.
    objDs.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  and cNature ='Lease' ","tblOnGoing"));
    if(objDs.Tables["tblOnGoing"].Rows.Count > 0)
    {
     num6 += Convert.ToDouble(objDs.Tables["tblOnGoing"].Rows[0][0].ToString());
    }
    objDs.Clear();
    // The net figure is the turnover less the exempt turnover and both deductions. For example,
    // 1000 - (100 + 50 + 25) = 825; only the first new-work row per period counts.
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num4) + " and nPeriod =" + num4 + "  and cNature ='NewWork' ","tblOnGoing"));
    if(objDs.Tables["tblOnGoing"].Rows.Count > 0)
    {
     num7 += Program.val(objDs.Tables["tblOnGoing"].Rows[0]["nNetTurnOver"].ToString() ?? "");
    }
   }
   // The return combines sales net turnover, the checked output total, and the work, lease and
   // new-work totals.
   return Convert.ToDouble(num1) + Convert.ToDouble(num3) + Convert.ToDouble(num5) + Convert.ToDouble(num6) + Convert.ToDouble(num7);
  }

  /// <summary>
  /// Totals purchase-side returns over all periods. It adds goods returned plus tax from the
  /// purchase register, tax-free and branch purchase returns, and the goods-return figure from the
  /// first matching inter-state detail row.
  /// </summary>
  public double PurchaseGoodsReturnAnnual()
  {
   double num1=0.0, num2=0.0, num3=0.0, num4=0.0, num5=0.0;
   DataSet objDs=new DataSet();
   int Index;
   DataSet objDs1=new DataSet();
   objDs1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDs1.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num5=Convert.ToDouble(objDs1.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Clear();
    // Goods returned and tax amount are summed together under one alias, so this total includes
    // tax without any nTaxIncluded filter.
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) +  IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  as `nTaxAmt` from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num5) + " and nPeriod =" + num5 + "   ","tblPurchaseRegister"));
    if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
    {
     num1 += Program.val(objDs.Tables["tblPurchaseRegister"].Rows[0]["nTaxAmt"].ToString() ?? "");
    }
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num5) + " and nPeriod =" + num5 + " and cFormType = 'Purchase'","tblDetailTaxFree"));
    if(objDs.Tables["tblDetailTaxFree"].Rows.Count > 0)
    {
     num2 += Convert.ToDouble(objDs.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
    }
    objDs.Clear();
    // This is not summed, so only the first detail row for the period adds to num4.
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsReturn),0,nGoodsReturn) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + this.obCommon.FetchMaxReturnID(num5) + " and nPeriod = " + num5 + " ","TbltaxInterStateDtl"));
    if(objDs.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
    {
     num4 += Convert.ToDouble(objDs.Tables["TbltaxInterStateDtl"].Rows[0]["GoodsDet"].ToString());
    }
    objDs.Clear();
    // Branch purchase returns are added into the same num2 total as the tax-free purchase returns.
    objDs.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num5) + " and nPeriod =" + num5 + " and cFormType = 'Purchase'","tblDetailBranchCon"));
    if(objDs.Tables["tblDetailBranchCon"].Rows.Count > 0)
    {
     num2 += Convert.ToDouble(objDs.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
    }
   }
   // Each total is formatted to a string and passed through Program.val before the three are
   // added.
   return Program.val($"{num1}") + Program.val($"{num2}") + Program.val($"{num4}");
  }

  /// <summary>
  /// Sums nNetTax from the purchase register for the selected return of each period.
  /// </summary>
  public double PurchaseTaxIncludedAnnual()
  {
   DataSet objDs=new DataSet();
   double num1=0.0, num2=0.0;
   int Index;
   DataSet objDsTm=new DataSet();
   objDsTm.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDsTm.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num2=Convert.ToDouble(objDsTm.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + "  ","tblPurchaseRegister"));
    if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
    {
     num1 += Convert.ToDouble(objDs.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
    }
   }
   return num1;
  }

  /// <summary>
  /// Sums nNetPurchases over every purchase-register row for the year, with no period or return-ID
  /// filter.
  /// </summary>
  public double PurchaseNetTaxTurnAnnual()
  {
   DataSet objDs=new DataSet();
   double num=0.0;
   objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  ","tblPurchaseRegister"));
   if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
   {
    num=Convert.ToDouble(objDs.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
   }
   objDs.Clear();
   return num;
  }

  /// <summary>
  /// Per period, it adds gross taxable inter-state turnover to the tax returned on tax-excluded
  /// rows. For example, 2000 gross and 30 tax give 2030.
  /// </summary>
  public double TaxableInterStateTotAnnual()
  {
   DataSet objDs=new DataSet();
   double num1=0.0, num2=0.0, num3=0.0;
   int Index;
   DataSet objDs1=new DataSet();
   objDs1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDs1.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num2=Convert.ToDouble(objDs1.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + "  ","tblTaxableInterstateSale"));
    if(objDs.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
    {
     num1 += Convert.ToDouble(objDs.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
    }
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + "  And nTaxIncluded=0","tblTaxableInterstateSale"));
    if(objDs.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
    {
     num3 += Convert.ToDouble(objDs.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
    }
   }
   double num;
   num=Convert.ToDouble(num1) + Convert.ToDouble(num3);
   return num;
  }

  /// <summary>
  /// This method sums nNetPurchases from the purchase register for the selected return of each
  /// period; it does not read tblTaxableInterstateSale.
  /// </summary>
  public double TaxableInterStateTotAnnualNew()
  {
   DataSet objDs=new DataSet();
   double num1=0.0, num2=0.0, num3=0.0;
   int Index;
   DataSet objDs1=new DataSet();
   objDs1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDs1.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num3=Convert.ToDouble(objDs1.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num3) + " and nPeriod =" + num3 + "  ","tblPurchaseRegister"));
    if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
    {
     num1 += Convert.ToDouble(objDs.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
    }
   }
   return Convert.ToDouble(num1);
  }

  /// <summary>
  /// Sums the VAT collected on sales invoices for the selected return of each period. There is no
  /// nTaxIncluded filter, so both invoice types count.
  /// </summary>
  public double CompSalesTaxIncludedAnnual()
  {
   DataSet objDs=new DataSet();
   double num1=0.0, num2=0.0;
   int Index;
   DataSet objDsTm=new DataSet();
   objDsTm.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear,"tblReturnTaxPeriod"));
   for(Index=0;Index < objDsTm.Tables["tblReturnTaxPeriod"].Rows.Count;Index++)
   {
    num2=Convert.ToDouble(objDsTm.Tables["tblReturnTaxPeriod"].Rows[Index]["nPeriod"]);
    objDs.Clear();
    objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + this.obCommon.FetchMaxReturnID(num2) + " and nPeriod =" + num2 + " ","tblSaleswithIninvoice"));
    if(objDs.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
    {
     num1 += Convert.ToDouble(objDs.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
    }
   }
   return num1;
  }

  /// <summary>
  /// Covers the whole year without period or return-ID filtering. It adds all goods returned to the
  /// tax amount of tax-excluded purchase rows; for example, 400 plus 20 gives 420.
  /// </summary>
  public double PurchaseGoodsReturnAnnualSch()
  {
   DataSet objDs=new DataSet();
   double num1=0.0, num2=0.0, num3=0.0;
   objDs.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  ","tblPurchaseRegister"));
   if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
   {
    num1=Convert.ToDouble(objDs.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
   }
   objDs.Clear();
   objDs.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  And nTaxIncluded=0","tblPurchaseRegister"));
   if(objDs.Tables["tblPurchaseRegister"].Rows.Count > 0)
   {
    num2=Convert.ToDouble(objDs.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
   }
   num3=Convert.ToDouble(num1) + Convert.ToDouble(num2);
   return num3;
  }
 }
}
