/*
 * Reads CST totals for the current return from the database. Each public method builds one
 * aggregate SQL query filtered by the code number, financial year, period and return ID held in
 * static fields of clsCommon. It runs the query through a new clsDBConnection, merges the result
 * into a local DataSet and returns the first cell as a double. Every method except
 * CSTTaxChallanAmountRAndFC switches its period filter on nPeriodID. Callers must set the
 * clsCommon fields first, since the class keeps no state between calls.
 */
using System;
using System.Linq;
using System.Data;

namespace ValraNex
{
    /// <summary>
    /// Has no fields, so any instance gives the same results for the same clsCommon values.
    /// </summary>
    class ClsCST
    {
        #region For CST

        public ClsCST() { }

        /// <summary>
        /// Sums nVatPayable from tblTaxableInterstateSale for the current code number, year and
        /// return.
        /// </summary>
        public double CSTDetailCalc()
        {
            DataSet ds=new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount =0;
            // For a period ID of 19, 20 or 21 the query takes every period except the current one.
            // For example, with nPeriodID 20 it sums rows whose nPeriod is not 20. With 18 or 22
            // the else branch sums only that single period.
            if(((clsCommon.nPeriodID >18)&&(clsCommon.nPeriodID<22)))
            {
                // IIF(ISNULL(SUM(...)),0,SUM(...)) turns the null sum of an empty match into 0, so
                // the conversion below gets "0" rather than an empty string. vCodeNo is inserted
                // without quotes, so it must render as a numeric literal for the query to parse.
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  " +
                    " from tblTaxableInterstateSale  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> "+clsCommon.nPeriodID+" and nReturnID = " + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  " +
                    " from tblTaxableInterstateSale  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));
            }
            // The table is looked up by the name passed as the second argument of setDataSet. If
            // no row comes back, nAmount stays 0.
            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }
            // Clearing the DataSet does not affect nAmount, which already holds the converted
            // double.
            ds.Clear();
            return  nAmount;

        }

        /// <summary>
        /// Sums nAmtAdj from tblVATTaxRAODetails, limited to rows whose cNature is 'CST'. It uses
        /// the same period rule as CSTDetailCalc.
        /// </summary>
        public double CSTDetailRAO()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount = 0;
            if (((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22)))
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  " +
                    " from tblVATTaxRAODetails  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' ", "tblVATTaxRAODetails"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  " +
                    " from tblVATTaxRAODetails  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' ", "tblVATTaxRAODetails"));
            }
            if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;

        }

        /// <summary>
        /// Sums nAmtDeposited over CST rows of tblVATTaxChallanDtl of every challan type. It uses
        /// the same period rule.
        /// </summary>
        public double CSTTaxChallanAmount()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount = 0;
            if (((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22)))
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' ", "tblVATTaxChallanDtl"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' ", "tblVATTaxChallanDtl"));
            }
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;
        }

        /// <summary>
        /// Returns deposited amount plus interest plus late fees for CST challans. Whether only
        /// advance challans count depends on tblOption.
        /// </summary>
        public double CSTTaxChallanAmountAdvance()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            DataTable dt = new DataTable();
            Double nAmount = 0;
            string strChallan = "";
            // If any tblOption row has nCSTChallan = 1, no challan type filter is added. Otherwise
            // only rows with cChallanType 'Advance' are summed.
            dt = db.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (dt.Rows.Count > 0)
            {
                strChallan = "";
            }
            else
            {
                // The leading and trailing spaces keep this fragment from running into the SQL
                // text around it.
                strChallan = " and cChallanType='Advance' ";
            }
            if (((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22)))
            {
                // Each of the three sums is null-guarded on its own. In Access SQL a null plus a
                // number is null, so a single column with no values would otherwise blank the
                // whole total. For example, deposits 500, no interest rows and fees 20 give 520.
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + " +
                    "IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cNature ='CST' " + strChallan + " ", "tblVATTaxChallanDtl"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + " +
                    "IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))+ IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cNature ='CST' " + strChallan + " ", "tblVATTaxChallanDtl"));
            }
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;
        }

        /// <summary>
        /// Sums only nIntAmount for CST challans, with the same period rule as the other challan
        /// methods.
        /// </summary>
        public double CSTTaxChallanIntereset()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount = 0;
            if (((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22)))
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST'  ", "tblVATTaxChallanDtl"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST'  ", "tblVATTaxChallanDtl"));

            }
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;
        }

        /// <summary>
        /// Sums only nLateFees for CST challans, with the same period rule.
        /// </summary>
        public double CSTTaxChallanLateFees()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount = 0;
            if (((clsCommon.nPeriodID > 18) && (clsCommon.nPeriodID < 22)))
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST'  ", "tblVATTaxChallanDtl"));
            }
            else
            {
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nLateFees)),0,SUM(nLateFees))  " +
                    " from tblVATTaxChallanDtl  where nCodeNo = " +
                    clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST'  ", "tblVATTaxChallanDtl"));

            }
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;
        }

        /// <summary>
        /// Sums nAmtDeposited for CST challans of the current period only, with no switch on the
        /// period ID.
        /// </summary>
        public double CSTTaxChallanAmountRAndFC()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            Double nAmount = 0;
            // AND binds tighter than OR, so each side of the OR repeats every filter. The OR
            // therefore only widens cChallanType to two values. For example, a CST row of type
            // 'Advance' in the current period is excluded, while one of type 'With Fresh or
            // Revised Return' is included.
            ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  " +
                " from tblVATTaxChallanDtl  where nCodeNo = " +
                clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' and cChallanType='Alongwith Original Return' OR  nCodeNo = " +
                clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And  cNature='CST' and cChallanType='With Fresh or Revised Return'", "tblVATTaxChallanDtl"));
            // An empty result leaves the returned amount at 0, as in the other methods.
            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                nAmount = Convert.ToDouble(ds.Tables["tblVATTaxChallanDtl"].Rows[0][0].ToString());
            }
            ds.Clear();
            return nAmount;
        }
        #endregion

    }
}
