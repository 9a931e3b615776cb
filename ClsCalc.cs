/*
 * Computes turnover and tax totals for one dealer's return by running aggregate SQL queries
 * against the register tables and reducing each result to a single double. Every query is filtered
 * by the static clsCommon fields vCodeNo, nFyear, nPeriodID and nReturnId, so those must be set
 * before any method is called. The class keeps nothing between calls except the shared connection
 * helper, and each method builds and discards its own DataSet. Most methods switch on nPeriodID: a
 * value strictly between 18 and 22 sums all other periods of the financial year, while any other
 * value sums just that period. A few methods also branch on clsCommon.vDealerType or add in
 * figures computed by ClsVAT, ClsNetTaxTurn and clsCommon.
 */
using ADODB;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using KDKWIN;


namespace ValraNex
{
    /// <summary>
    /// The public methods do not call one another and share no fields apart from obcon, so each can
    /// be called on its own whenever the clsCommon filter values are in place.
    /// </summary>
    class ClsCalc
    {

        /// <summary>
        /// Connection helper shared by every method; setDataSet takes the SQL text and a table
        /// name, and its result is merged into a local DataSet under that name, which is the key
        /// later used to read the value back.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        //----------  Function to find out total value of Goods Retuned for a particular period     --
        public double SalesGoodsReturn()
        {

            // Returns goods returned plus the tax on those returns, both summed from
            // tblSalesWithinInvoice; for example 1,000 returned and 50 tax give 1,050.
            DataSet ds = new DataSet();
            ClsVAT obVAT = new ClsVAT();
            ClsCST obj = new ClsCST();
            double GoodsRetMon = 0.00;
            double TaxSalesRet = 0.00;
            double TotReturnSale = 0.00;
            //-------------------------------------------------------------------------------------------------
            //------------------------------ Sales Gross Turnover

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // With nPeriodID strictly between 18 and 22 the filter is nPeriod <> nPeriodID, so
                // for nPeriodID 20 the sum covers every other period of the year for this return
                // ID and leaves period 20 out; for nPeriodID 5 the other branch sums period 5
                // alone.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
            }
            else
            {
                // The filter values are concatenated into the SQL without quotes, so the query
                // reads them as numbers; IIF(ISNULL(SUM(...)),0,...) turns the NULL that SUM gives
                // for no matching rows into 0.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
            }

            // An aggregate with no GROUP BY comes back as one row; the count check leaves the
            // variable at 0 if the table is empty anyway.
            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                // The cell is read through ToString; a DBNull cell would become an empty string
                // and fail to convert, which the IIF in the query avoids.
                GoodsRetMon = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }

            // Clearing is needed before the second Merge under the same table name: Merge would
            // otherwise append the new row after the old one and Rows[0] would still hold the
            // goods-returned sum.
            ds.Clear();
            //--------------------------------------------------------------------------------------------------
            //----------------------------- Tax on sale return amount

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Same period rule as above, but only rows whose nTaxIncluded is 0 contribute to
                // the tax figure.
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nTaxIncluded=0", "tblSalesWithinInvoice"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nTaxIncluded=0", "tblSalesWithinInvoice"));
            }
            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                TaxSalesRet = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }

            // Goods returned plus tax on returns, for example 1,000 + 50 = 1,050.
            TotReturnSale = GoodsRetMon + TaxSalesRet;
            return TotReturnSale;
        }



        //----------------------  Function to find out value of  Interstate sale    ---------------------
        public double InterStateSaleTotal()
        {

            // Adds nine interstate sale columns of tblInterStateTurnover into one figure; a NULL
            // in any column counts as 0 through IIF(ISNULL(...)).
            DataSet ds = new DataSet();
            double InterTurn = 0.00;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // For nPeriodID strictly between 18 and 22 each column is summed over the other
                // periods first and the nine sums are then added, so the query returns one row.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nSalesBrTrans)),0,(Sum(nSalesBrTrans)))+IIF(ISNULL(Sum(nSalesExTurnover)),0,(Sum(nSalesExTurnover)))+IIF(ISNULL(Sum(nSalesDirectImport)),0,(Sum(nSalesDirectImport)))+IIF(ISNULL(Sum(nSalesOutState)),0,(Sum(nSalesOutState)))+IIF(ISNULL(Sum(nSalesTurnoverAgCE)),0,(Sum(nSalesTurnoverAgCE)))+IIF(ISNULL(Sum(nSalesTurnoverAgI)),0,(Sum(nSalesTurnoverAgI)))+IIF(ISNULL(Sum(nSalesTurnoverAgJ)),0,(Sum(nSalesTurnoverAgJ)))+IIF(ISNULL(Sum(nSalesTurnoverExmpt)),0,(Sum(nSalesTurnoverExmpt)))+IIF(ISNULL(Sum(nSalesOthExmptTurnover)),0,(Sum(nSalesOthExmptTurnover)))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            else
            {
                // This branch adds the columns row by row without SUM, so the query returns one
                // value for each matching row rather than a single total.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }

            // Only the first row's value is read; with several matching rows the rest are not
            // added, and with no rows the result stays 0.
            if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                InterTurn = Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
            }

            ds.Clear();

            return InterTurn;
        }


        //----------------------  Function to find out value interstate purchase  Total  ------------------
        public double InterStatePurchaseTotal()
        {

            // Adds five interstate purchase columns from tblInterStateTurnover and then the figure
            // returned by ClsVAT.vTaxInterStateNetTurnDetail.
            DataSet ds = new DataSet();
            ClsVAT obVAT = new ClsVAT();
            double InterTurnPur = 0.00;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Sums each column over the other periods of the year, as in InterStateSaleTotal,
                // giving one row.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBrTrans)),0,(Sum(nPurchaseBrTrans)))+IIF(ISNULL(Sum(nPurchaseDirectImport)),0,(Sum(nPurchaseDirectImport)))+IIF(ISNULL(Sum(nPurchaseHighSeas)),0,(Sum(nPurchaseHighSeas))) +IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,(Sum(nPurchaseOthExmptTurnover)))+IIF(ISNULL(Sum(nPurExportTurnoverH)),0,(Sum(nPurExportTurnoverH))) from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nPeriod <> " + clsCommon.nPeriodID + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            else
            {
                // Like the sales version, this branch yields per-row values and only the first row
                // is used below.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover))+IIF(ISNULL(nPurExportTurnoverH),0,(nPurExportTurnoverH)) from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }

            if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                InterTurnPur = Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
            }

            // The ClsVAT figure is added even when the query returned no rows; for example 0 from
            // the table plus 300 from ClsVAT gives 300.
            InterTurnPur = InterTurnPur + obVAT.vTaxInterStateNetTurnDetail();
            ds.Clear();

            return InterTurnPur;
        }


        //------------------------------- Function to find out Net Sales Turn over Inclusive of Tax from Sale Within Invoice  -----------------
        public double NetturnSalesAgTaxInc()
        {

            // Chooses the source of net sales turnover by clsCommon.vDealerType; a dealer type
            // other than 0, 1 or 2 leaves Tot at 0.
            DataSet dsSales = new DataSet();
            ClsNetTaxTurn TaxTurn = new ClsNetTaxTurn();
            clsCommon obC = new clsCommon();
            double Tot = 0.00;
            double TaxablePurSale = 0.00;
            double NetTaxableSale = 0.00;

            if (clsCommon.vDealerType == 0) // For WholeSaler
            {
                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    // Dealer type 0 takes the single total of nNetTurnOver from
                    // tblSalesWithinInvoice under the usual period rule.
                    dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
                }
                else
                {
                    dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
                }

                if (dsSales.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    Tot = Convert.ToDouble(dsSales.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());

                }
            }
            else if (clsCommon.vDealerType == 1) // for manufacturer More than  5 crore
            {

                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    // Dealer type 1, gross side: four turnover columns of tblSaleoutput, each
                    // summed over the other periods when nPeriodID is strictly between 18 and 22.
                    dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nTotalTurnoverRet)),0,(Sum(nTotalTurnoverRet)))+IIF(ISNULL(Sum(nTotalTrunoverSHV)),0,(Sum(nTotalTrunoverSHV)))+IIF(ISNULL(Sum(nTotalTrunoverRest)),0,(Sum(nTotalTrunoverRest))) +IIF(ISNULL(Sum(nTotalTrunoverBaker)),0,(Sum(nTotalTrunoverBaker))) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + "  and nPeriod <> " + clsCommon.nPeriodID + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
                }
                else
                {
                    // Per-row form without SUM; only the first matching row is read below.
                    dsSales.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
                }
                if (dsSales.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    TaxablePurSale = Convert.ToDouble(dsSales.Tables["tblSaleoutput"].Rows[0][0].ToString());
                }
                // Clearing drops the gross row so that Rows[0] after the next Merge holds the
                // deductions instead of the gross figure.
                dsSales.Clear();

                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    // Deduction side: three columns of tblSaleoutput added together, with NULLs
                    // counted as 0.
                    dsSales.Merge(obcon.setDataSet("SELECT  (IIF(ISNULL(Sum(nLessSalesRet)),0,(Sum(nLessSalesRet))) +IIF(ISNULL(Sum(nLessSalesSHV)),0,(Sum(nLessSalesSHV))) +IIF(ISNULL(Sum(nLessAllowableRet)),0,(Sum(nLessAllowableRet)))) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nPeriod <> " + clsCommon.nPeriodID + " and nFinYear = " + clsCommon.nFyear + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
                }
                else
                {
                    dsSales.Merge(obcon.setDataSet("SELECT  (IIF(ISNULL(nLessSalesRet),0,(nLessSalesRet)) +IIF(ISNULL(nLessSalesSHV),0,(nLessSalesSHV)) +IIF(ISNULL(nLessAllowableRet),0,(nLessAllowableRet))) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleoutput"));
                }
                if (dsSales.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    NetTaxableSale = Convert.ToDouble(dsSales.Tables["tblSaleoutput"].Rows[0][0].ToString());
                }
                // Net figure is gross minus deductions passed through clsCommon.CheckNegative; for
                // example 1,000 gross and 150 deductions give CheckNegative(850).
                Tot = clsCommon.CheckNegative(TaxablePurSale - NetTaxableSale);

            }
            else if (clsCommon.vDealerType == 2) // for all case computation
            {
                // Dealer type 2 runs no query: it adds four ClsNetTaxTurn computations and
                // clsCommon.NetTurnOverSaleOnNewWork, whose result is turned into a string by
                // concatenating "" and then parsed by Program.val.
                Tot = Convert.ToDouble(TaxTurn.CompTurnOver() + Convert.ToDouble(TaxTurn.CompTurnSaleOnWork()) + Convert.ToDouble(TaxTurn.CompTurnSaleOnLease()) + Convert.ToDouble(TaxTurn.CompTurnSaleWithIn()) + Program.val(obC.NetTurnOverSaleOnNewWork() + ""));

            }

            dsSales.Clear();

            return Tot;
        }




        //------------------ Function to find out value of Goods Returned for a particular period    ------


        public double PurchaseGoodsReturn()
        {

            // Purchase-side counterpart of SalesGoodsReturn over tblPurchaseRegister: goods
            // returned plus nTaxAmount, each under the usual period rule.
            DataSet ds = new DataSet();
            double GoodsRetMon = 0.00;
            double TaxPurRet = 0.00;
            double TotRetPurc = 0.00;
            //--------------------------------------------------------
            //------------------------------------------------Purchase Gross Turnover

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Other periods of the year when nPeriodID is strictly between 18 and 22,
                // otherwise only the current period.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }

            if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                GoodsRetMon = Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
            }

            // Cleared so the tax query's row is the one found at Rows[0] instead of the
            // goods-returned row.
            ds.Clear();
            //-------------------------------------------------------
            //---------------------------------------- Tax on purchase return amount

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Unlike the sales side, the tax query has no nTaxIncluded condition, so every
                // matching row's nTaxAmount is summed.
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }

            if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                TaxPurRet = Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
            }
            // Goods returned plus tax, for example 400 + 20 = 420.
            TotRetPurc = GoodsRetMon + TaxPurRet;

            return TotRetPurc;

        }



        //--------------- Function to find out Purchase Tax Inclusive for a particular period   ------------------------
        public double PurchaseTaxIncluded()
        {

            // Returns the sum of nNetTax from tblPurchaseRegister for the period selection chosen
            // by nPeriodID.
            DataSet ds = new DataSet();
            double TotPitm = 0.00;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + "  and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }

            if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                TotPitm = Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());

            }

            ds.Clear();

            return TotPitm;

        }




        //--------------- Function to find out Purchase Tax Inclusive for a particular Year ------------------------
        public double PurchaseTaxIncludedAnnual()
        {

            // Covers the whole financial year: only nCodeNo and nFyear filter the rows, so
            // nPeriodID and nReturnId have no effect on this result.
            DataSet ds = new DataSet();
            double Total = 0.00;

            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " ", "tblPurchaseRegister"));


            if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                // The aggregate query returns a single row, so this loop runs once and Total ends
                // up equal to the yearly sum.
                for (int a = 0; a <= ds.Tables["tblPurchaseRegister"].Rows.Count - 1; a++)
                {
                    Total += Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());

                }
            }

            ds.Clear();

            return Total;

        }




        //------------------------ Function to find out Purchase  Net Tax Turnover

        public double PurchaseNetTaxTurn()
        {

            // Returns the sum of nNetPurchases from tblPurchaseRegister for the period selection
            // chosen by nPeriodID.
            DataSet ds = new DataSet();
            double TaxablePur = 0.00;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblPurchaseRegister"));

            }

            if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                TaxablePur = Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());

            }

            ds.Clear();

            return TaxablePur;

        }




        //--------------------- Function to find out interState Sale total Turnover  tax inclusive  -------------------------------------
        public double TaxableInterStateTot()
        {
            // Returns gross turnover of taxable interstate sales plus tax on sales returns, both
            // from tblTaxableInterstateSale.
            DataSet ds = new DataSet();
            double Total = 0.00;
            double TaxableInterState = 0.00;
            double NetTotTaxinter = 0.00;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));
            }

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                TaxableInterState = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());

            }

            // Cleared so the second query's row replaces the gross-turnover row at Rows[0].
            ds.Clear();
            //----------------------------------------------
            //-----------------------------------------  Tax on sale return amount

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Only rows with nTaxIncluded = 0 add their return tax, matching the filter used
                // in SalesGoodsReturn.
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nTaxIncluded=0", "tblTaxableInterstateSale"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nTaxIncluded=0", "tblTaxableInterstateSale"));
            }
            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                Total = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }

            // Gross turnover plus return tax, for example 2,000 + 40 = 2,040.
            NetTotTaxinter = TaxableInterState + Total;

            return NetTotTaxinter;

        }



        //--------------------   Function to find out CST Collected  if Any (non Returnable proposition ) inter state sales
        public double CSTCollectedInterState()
        {

            // Sum of nCSTCollected from tblTaxableInterstateSale, counting only rows whose
            // nTaxIncluded is 0.
            DataSet ds = new DataSet();
            double CST = 0.00;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " And nTaxIncluded=0 ", "tblTaxableInterstateSale"));
            }
            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                CST = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }

            return CST;
        }



        //--------------------------- Function to find out CST  Collected  if Any (non Returnable proposition ) III E */
        public double CSTCollectedInterStateIIIE()
        {
            // Same sum as CSTCollectedInterState but with no nTaxIncluded condition, so every row
            // matching the code, year, period and return filters is counted.
            DataSet ds = new DataSet();
            double CST = 0.00;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));
            }
            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                CST = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }

            return CST;

        }



        //--------------- Function to find out tax inclusive for a  particular period -----------------
        public double CompSalesTaxIncluded()
        {

            // Sum of nVatPayable; this method always filters on nPeriod = nPeriodID and has no
            // branch for values between 18 and 22.
            DataSet ds = new DataSet();
            double TotSitm = 0.00;

            // The table name is spelled tblSaleswithIninvoice here, and the same spelling is used
            // for the lookup below, so the merged table is found under that key.
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));

            if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                TotSitm = Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }

            ds.Clear();

            return TotSitm;
        }



        //------------------- Function to find out VAT from Sales Within Invoice All Period except May -------------------------------
        public double CompSalesVATCollected()
        {

            // Sum of nVATCollected under the usual period rule: other periods when nPeriodID is
            // strictly between 18 and 22, the current period otherwise.
            DataSet ds = new DataSet();
            double Tot = 0.00;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));
            }
            else
            {
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSaleswithIninvoice"));
            }

            if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                Tot = Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }

            ds.Clear();

            return Tot;

        }



        //------------------------- Function to find out VAT from Sales Within Invoice May -----------------
        public double CompSalesVATCollectedIIIE()
        {

            // Always filters on nPeriod = nPeriodID; dealer type 0 returns VAT collected alone,
            // dealer type 2 adds three tax sources, and any other type, including 1, returns 0.
            DataSet ds = new DataSet();
            double nTaxOnsaleWithinInv = 0.00;
            double nSaleOutput = 0.00;
            double TaxOngrpDeposit = 0.00;
            double Tot = 0.00;

            if (clsCommon.vDealerType == 0) // For WholeSaler  Partwhole sale >5 caore Part  Whole Sale Less Than 5 Crore Pkg depalers
            {
                // VAT collected from tblSalesWithinInvoice for the current period and return only.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    Tot = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
            }
            else if (clsCommon.vDealerType == 2) // For all Dealers
            {
                //----------------------  Tax Output

                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    // First of three tax sources for dealer type 2: VAT collected on sales within
                    // invoice.
                    nTaxOnsaleWithinInv = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }
                // Each of the three queries is merged under its own table name, so the reads never
                // collide; Clear only empties the previous result before the next query.
                ds.Clear();
                // Second source: sum of nTax from tblSaleoutputDetails for the same code, year,
                // period and return.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    nSaleOutput = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }
                ds.Clear();

                // Third source: sum of nTaxAmount from tblOnGoingDtl with the same filters.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
                if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    TaxOngrpDeposit = Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
                ds.Clear();

                // Total of the three sources, for example 500 + 200 + 50 = 750.
                Tot = nTaxOnsaleWithinInv + nSaleOutput + TaxOngrpDeposit;
            }

            return Tot;
        }
    }
}
