/*
 * Reads turnover figures from the database and returns each one as a double, using the shared
 * clsDBConnection and the current selection held in clsCommon (vCodeNo, nFyear, nPeriodID,
 * nReturnId), which must be set before any call. Every method has the same shape: choose one of
 * two queries from nPeriodID, merge the result into a fresh DataSet under a fixed table name, read
 * the first cell of the first row, and fall back to 0 when no row comes back. When nPeriodID is
 * 19, 20 or 21, the query sums over every other period of the same code, year and return.
 * Otherwise it reads the current period only.
 */
using System;
using System.Data;

namespace ValraNex
{
   internal class ClsNetTaxTurn
    {
        /// <summary>
        /// Shared by all methods: each passes a query string and a table name to setDataSet and
        /// merges what it returns.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        //****To compute the netturnOver with tax including SHV, restaurant and bakery....
        public double CompTurnOver()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;

            // Period branch: for example, nPeriodID = 20 adds up rows whose nPeriod is anything
            // but 20, while nPeriodID = 18 or 22 reads only that period's rows.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
            // Each column is summed on its own, and a null sum becomes 0 before the four are
            // added, so one empty column cannot make the whole total null.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTotalTurnOverRet)),0,Sum(nTotalTurnOverRet))" +
            "+IIF(ISNULL(Sum(nTotalTrunOverSHV)),0,Sum(nTotalTrunOverSHV))+IIF(ISNULL(Sum(nTotalTrunOverRest))" +
            ",0,Sum(nTotalTrunOverRest))+IIF(ISNULL(Sum(nTotalTrunOverBaker)),0,Sum(nTotalTrunOverBaker))" +
            "  from tblSaleoutput " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nPeriod <> " + clsCommon.nPeriodID +
            " and nFinYear = " + clsCommon.nFyear +
            "  and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
            }

            else
            {
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnOverRet),0,(nTotalTurnOverRet))" +
            "+IIF(ISNULL(nTotalTrunOverSHV),0,(nTotalTrunOverSHV))+IIF(ISNULL(nTotalTrunOverRest)" +
            ",0,(nTotalTrunOverRest))+IIF(ISNULL(nTotalTrunOverBaker),0,(nTotalTrunOverBaker))" +
            "  from tblSaleoutput " +
            " where nCodeNo = " + clsCommon.vCodeNo +
          " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + 
          " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
            }

            // Aggregate queries without GROUP BY return one row, so this check only matters for
            // the per-row branch, where a missing row leaves the result at 0.
            if (tbl.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                // The cell is converted through its string form; the IIF wrappers keep it from
                // being null.
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblSaleoutput"].Rows[0][0].ToString());
            }

            // Empties the merged table before returning; the DataSet is local, so no result
            // carries over to the next call.
            tbl.Clear();
            return nNetTotalTurnOver;
        }

        //****To compute the turnOver saleOnWork form without tax....
        public double CompTurnSaleOnWork()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Same cross-period sum as the turnover method, limited to tblOnGoing rows whose
                // cNature is 'Work', excluding tax.
                tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnOverExcTax)),0,Sum(nTurnOverExcTax))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod <> " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " and cNature ='Work' ", "tblOnGoing"));
            }
            else
            {
                // Per-row read for the current period; with more than one 'Work' row only the
                // first is used.
                tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod = " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " and cNature ='Work' ", "tblOnGoing"));
            }

            if (tbl.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            tbl.Clear();
            return nNetTotalTurnOver;
        }

        //****To compute the turnOver saleOnLease form without tax....
        public double CompTurnSaleOnLease()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
            // Identical to the 'Work' query except for the cNature filter 'Lease'.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTurnOverExcTax)),0,Sum(nTurnOverExcTax))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod <> " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " and cNature ='Lease' ", "tblOnGoing"));
            }
            else
            {
            // Per-row read for the current period; if no 'Lease' row matches, the method returns
            // 0.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod = " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " and cNature ='Lease' ", "tblOnGoing"));
            }

            if (tbl.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            tbl.Clear();
            return nNetTotalTurnOver;
        }

        //****To compute the within state sales of Invoice....
        public double CompTurnSaleWithIn()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
            // Both branches here use SUM, so unlike the tblOnGoing methods the current-period case
            // also totals every matching invoice row.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnover)),0,SUM(nNetTurnover))" +
            "  from tblSaleswithIninvoice " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod <> " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));
            }
            else
            {
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnover)),0,SUM(nNetTurnover))" +
            "  from tblSaleswithIninvoice " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod = " + clsCommon.nPeriodID +
            " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));
            }

            if (tbl.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                // For example, two current-period rows of 100 and 250 give 350 here.
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }

            tbl.Clear();
            return nNetTotalTurnOver;
        }

        /// <summary>
        /// Totals nLesssubContract from tblOnGoing with no cNature filter, so 'Work' and 'Lease'
        /// rows are both counted.
        /// </summary>
        public double CompTurnSaleSubLeaseWork()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
            // Cross-period form: sums the column over all other periods of the same code, year and
            // return.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(sum(nLesssubContract)),0,sum(nLesssubContract))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod <> " + clsCommon.nPeriodID +
          " and nReturnID = " + clsCommon.nReturnId, "tblOnGoing"));
            }

            else
            {
            // Current-period form, still summed, so several rows are added together instead of
            // reading only the first.
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(sum(nLesssubContract)),0,sum(nLesssubContract))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod = " + clsCommon.nPeriodID +
          " and nReturnID = " + clsCommon.nReturnId, "tblOnGoing"));
            }

            if (tbl.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            tbl.Clear();
            return nNetTotalTurnOver;
        }

        /// <summary>
        /// Same pattern as the sub-contract method but totals nLessNonTaxable, again over every
        /// cNature.
        /// </summary>
        public double CompTurnSaleSubLeaseWorkExce()
        {
            DataSet tbl = new DataSet();
            double nNetTotalTurnOver = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod <> " + clsCommon.nPeriodID +
          " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoing"));
            }

            else
            {
            tbl.Merge(obcon.setDataSet("SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))" +
            "  from tblOnGoing " +
            " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
            " and nPeriod = " + clsCommon.nPeriodID +
          " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoing"));
            }

            if (tbl.Tables["tblOnGoing"].Rows.Count > 0)
            {
                // A null sum is turned into 0 by the query, so a period without matching rows
                // gives 0.
                nNetTotalTurnOver = Convert.ToDouble(tbl.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            tbl.Clear();
            return nNetTotalTurnOver;
        }
    }
}
