/*
 * Computes yearly totals for the current client code and financial year taken from clsCommon. Each
 * method runs its own query on a new DataSet and returns 0 when no row comes back. The
 * IIF(ISNULL(SUM(...)),0,SUM(...)) form returns 0 instead of NULL when nothing matches, so the
 * conversion to double succeeds. CSTTaxChallanAmountAdvance instead loops over the year's distinct
 * periods and adds up one sum per period. The methods share no state beyond obCommon, so they can
 * be called in any order.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsCSTAnnual
    {
        /// <summary>
        /// Only CSTTaxChallanAmountAdvance uses this field, for FetchMaxReturnID.
        /// </summary>
        clsCommon obCommon = new clsCommon();

        /// <summary>
        /// Sums nVatPayable across every interstate sale row of the client and year.
        /// </summary>
        public double CSTDetailCalc()
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            double vAmount = 0;
            ds.Merge(obDBCon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " ", "tblTaxableInterstateSale"));
            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // The aggregate is converted through its text form, using the current culture both
                // ways.
                vAmount = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }
            ds.Clear();
            return vAmount;
        }
        /// <summary>
        /// Sums nAmtAdj for rows whose cNature is 'CST'.
        /// </summary>
        public double CSTDetailRAO()
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            double vAmount = 0;
            ds.Merge(obDBCon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' ", "tblVATTaxRAODetails"));
            if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                vAmount = Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
            }
            ds.Clear();
            return vAmount;
        }
        /// <summary>
        /// Sums every CST challan of the year, whatever its challan type.
        /// </summary>
        public double CSTTaxChallanAmount()
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            double vAmount = 0;
            ds.Merge(obDBCon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' ", "tblVATTaxChallanDtl"));
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                vAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return vAmount;
        }

        /// <summary>
        /// Periods 1 and 2 with sums of 500 and 300 return 800.
        /// </summary>
        public double CSTTaxChallanAmountAdvance()
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            double vAmount = 0;
            DataSet dsPerio = new DataSet();
            double nPeriod = 0;
            DataTable dtOption = new DataTable();
            string vChallanGenRet = "";
            // If any option row has nCSTChallan = 1, no type filter is added and every challan
            // type counts. Otherwise only 'Advance' challans count.
            dtOption = obDBCon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (dtOption.Rows.Count > 0)
            {
                vChallanGenRet = "";
            }
            else
            {
                vChallanGenRet = " and cChallanType='Advance' ";
            }
            // Distinct ensures each period is summed only once.
            dsPerio.Merge(obDBCon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i < dsPerio.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                nPeriod = Convert.ToDouble(dsPerio.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                ds.Clear();
                // Each period is restricted to the return id that FetchMaxReturnID gives for it,
                // with the type filter appended at the end.
                ds.Merge(obDBCon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +" and nReturnID="+ obCommon.FetchMaxReturnID(nPeriod) +" and nPeriod =" + nPeriod + " And  cNature='CST' " + vChallanGenRet + " ", "tblVATTaxChallanDtl"));
                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    vAmount += Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
                }
            }
            ds.Clear();
            return vAmount;
        }

        /// <summary>
        /// AND binds tighter than OR, so the code, year and nature conditions are repeated in both
        /// branches. A row matches when its type is either 'Alongwith Original Return' or 'With
        /// Fresh or Revised Return'.
        /// </summary>
        public double CSTTaxChallanAmountRAndFC()
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            double vAmount = 0;
            ds.Merge(obDBCon.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and cChallanType='Alongwith Original Return' OR  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and cChallanType='With Fresh or Revised Return'", "tblVATTaxChallanDtl"));
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                vAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return vAmount;
        }
    }
}
