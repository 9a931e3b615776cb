/*
 * Builds annual schedule figures and grid rows for the return from per-period data in the tax
 * tables, always filtered by the current client code (clsCommon.vCodeNo) and financial year
 * (clsCommon.nFyear). Most methods first list the distinct periods in tblReturnTaxPeriod, then for
 * each period look up its latest return through obCommon.FetchMaxReturnID and query that return's
 * rows. The three grid loaders read each period's dealer type: type 0 periods are loaded directly,
 * and type 2 periods are loaded only when the nSchImp option equals 1. Each grid loader keeps a
 * running grid row index r across periods. TBTDSImport instead copies TDS and challan data into
 * tblTableTaxData once the user confirms.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    internal partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Sums the interstate purchase turnover of each period's latest return across every period
        /// of the year, adding every matching row, and returns 0 when no period or row exists.
        /// </summary>
        public double InterStatePurchaseTotalAnnualSch(double vRetID, double Period1)
        {
            DataSet ds = new DataSet();
            double a = 0;
            DataSet ds11 = new DataSet();
            double nPeriod = 0;
            // ds11 ends up with one row per distinct period of the current code and year, and the
            // loop below visits each one.
            ds11.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= ds11.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                // Clearing ds before each period keeps only this period's rows in the table.
                // Without it, Merge would leave earlier periods' rows in place and the summing
                // loop would add them again.
                ds.Clear();
                nPeriod = Convert.ToDouble(ds11.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                // Each of the five purchase columns is wrapped in IIF(ISNULL(...),0,...) because
                // one null column would make the whole addition null. For example, 100 + null + 50
                // + 0 + 0 gives 150 instead of null. The result is a single unnamed column, so it
                // is read by index 0.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nPurchaseBrTrans),0,(nPurchaseBrTrans))+IIF(ISNULL(nPurchaseDirectImport),0,(nPurchaseDirectImport))+IIF(ISNULL(nPurchaseHighSeas),0,(nPurchaseHighSeas)) " +
                    "+IIF(ISNULL(nPurchaseTaxInterState),0,(nPurchaseTaxInterState)) +IIF(ISNULL(nPurchaseOthExmptTurnover),0,(nPurchaseOthExmptTurnover)) " +
                    "from tblInterStateTurnover " +
                    " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " " +
                    " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblInterStateTurnover"));

                if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    // Every row returned for the period adds into a. For example, rows of 150 and
                    // 70 in one period and a row of 30 in the next return 250.
                    for (int k = 0; k <= ds.Tables["tblInterStateTurnover"].Rows.Count - 1; k++)
                    {
                        a = a + Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[k][0].ToString());
                    }
                }
            }
            ds.Clear();
            return a;
        }

        /// <summary>
        /// For each period, runs a SUM of nNetPurchases over the purchase register rows of that
        /// period's latest return.
        /// </summary>
        public double PurchaseNetTaxTurnAnnualSch(double vRetID, double Period1)
        {
            DataSet ds = new DataSet();
            double a = 0;
            DataSet ds11 = new DataSet();
            double nPeriod = 0;
            ds11.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= ds11.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(ds11.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                // Because the query is an aggregate with no GROUP BY, it returns a row even when
                // no register rows match. IIF(ISNULL(...)) turns that empty sum into 0 rather than
                // null.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister " +
                    " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " " +
                    " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    a = Convert.ToDouble(ds.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                }
            }
            ds.Clear();
            return a;
        }

        /// <summary>
        /// Returns the summed nCreditBF from tblInputTaxCredit for the period given by
        /// obCommon.nrPeriod() and that period's latest return ID. A null sum is mapped to 0 in the
        /// query.
        /// </summary>
        private double CompCredit()
        {
            DataSet ds = new DataSet();
            double a = 0;
            ds.Clear();
            // The period comes from obCommon.nrPeriod(), not from the private nrPeriod below. It
            // is converted to double because FetchMaxReturnID is called with a double here, as
            // elsewhere in this class.
            ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(Sum(nCreditBF)),0,Sum(nCreditBF)) as `nCreditBF` from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + obCommon.nrPeriod() + " and nReturnId = " + (obCommon.FetchMaxReturnID(Convert.ToDouble(obCommon.nrPeriod()))), "tblInputTaxCredit"));
            if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                a = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
            }
            return a;
        }

        /// <summary>
        /// Returns the lowest period number in tblReturnTaxPeriod for the current code and year.
        /// The join with tblClientMaster counts a period only when its code also exists in the
        /// client master.
        /// </summary>
        private int nrPeriod()
        {
            DataSet ds = new DataSet();
            int a = 0;
            ds.Merge(obcon.setDataSet("Select min(nPeriod) as `MinPeriod` from  tblReturnTaxPeriod as a , tblClientMaster as b Where a.nCodeNo= " + clsCommon.vCodeNo + " and a.nCodeNo= b.nCodeno and a.nFinYear=" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            // a stays 0 only when no row comes back at all.
            if (ds.Tables[0].Rows.Count > 0)
            {
                a = Convert.ToInt32(ds.Tables[0].Rows[0]["MinPeriod"].ToString());
            }
            return a;
        }

        /// <summary>
        /// Fills the grid with the VAT challans (cNature 'VAT') of each period's latest return.
        /// Each row shows a serial number, the period start and end dates, the return type label,
        /// the amount deposited, the payment date, the due date and the interest.
        /// </summary>
        public void TBAmtPaidSch1Import(DataGridView dataGridView1)
        {
            DataSet ds = new DataSet();
            DataSet ds11 = new DataSet();
            // The grid is emptied first, so repeated imports replace earlier rows instead of
            // appending to them.
            dataGridView1.Rows.Clear();
            ds.Clear();
            DataSet ds1 = new DataSet();
            double nPeriod = 0;
            double a = 0;
            int r = 0;
            int k = 0;
            string ver1 = "";

            // wor1 holds the nSchImp option. The ?? "" hands Program.val an empty string when
            // ExecuteResult yields null.
            double wor1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
                ds1.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
                for (int i = 0; i <= ds1.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
                {
                    nPeriod = Convert.ToDouble(ds1.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    // Both working sets are cleared per period, so each query below sees only this
                    // period's rows and not rows merged in earlier iterations.
                    ds.Clear();
                    ds11.Clear();

                    // Reads the dealer type of the period's latest return. This requires at least
                    // one matching tblReturnTaxPeriod row, because Rows[0] is read without a count
                    // check.
                    ds11.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                    a = Convert.ToDouble(ds11.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                    // Type 0 periods load unconditionally. Type 2 periods load only when the
                    // option equals 1. Any other type adds no rows.
                    if (a == 0)
                    {
                        ds.Merge(obcon.setDataSet("SELECT * from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblVATTaxChallanDtl"));
                        if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                        {
                            k = Convert.ToInt32(k) + Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows.Count);
                            for (int j = 0; j < ds.Tables["tblVATTaxChallanDtl"].Rows.Count; j++)
                            {
                            // Add(1) appends one row, and r counts the rows added over all
                            // periods, so r indexes the new row. Cell 0 gets r + 1, so serial
                            // numbers run on across periods: three challans in one period and two
                            // in the next give 1 to 5.
                            dataGridView1.Rows.Add(1);
                            dataGridView1.Rows[r].Cells[0].Value = r + 1;

                            // Start and end dates come from the challan row's own nPeriod through
                            // clsCommon.StartDateSch and EndDateSch.
                            dataGridView1.Rows[r].Cells[1].Value = clsCommon.StartDateSch(Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nPeriod"].ToString()));
                            dataGridView1.Rows[r].Cells[2].Value = clsCommon.EndDateSch(Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nPeriod"].ToString()));

                                ver1 = "";
                                // The return type is looked up again for each challan row,
                                // although the value is the same for every row of the period.
                                ver1 = obcon.ExecuteResult("Select nReturnType from  tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "");

                                // Codes 0, 1 and 2 map to Original, Revised and Fresh. Any other
                                // value leaves cell 3 empty.
                                if ((ver1.ToString() ?? "") == "0")
                                {
                                    dataGridView1.Rows[r].Cells[3].Value = "Original";
                                }
                                else if ((ver1.ToString() ?? "") == "1")
                                {
                                    dataGridView1.Rows[r].Cells[3].Value = "Revised";
                                }
                                else if ((ver1.ToString() ?? "") == "2")
                                {
                                    dataGridView1.Rows[r].Cells[3].Value = "Fresh";
                                }
                                // Values are copied as strings. A DBNull field becomes an empty
                                // string through ToString.
                                dataGridView1.Rows[r].Cells[4].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nAmtDeposited"].ToString();
                                dataGridView1.Rows[r].Cells[5].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["cDateofPayment"].ToString();
                                dataGridView1.Rows[r].Cells[6].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["cDueDate"].ToString();
                                dataGridView1.Rows[r].Cells[7].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nIntAmount"].ToString();
                                r++;
                            }
                        }
                    }
                    else if (a == 2)
                    {
                        // This branch repeats the type 0 loading, guarded by the nSchImp option.
                        // It shares r and k, so rows from both branches stay in one continuous
                        // sequence.
                        if (wor1 == 1)
                        {
                            ds.Merge(obcon.setDataSet("SELECT * from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " ", "tblVATTaxChallanDtl"));
                            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                            {
                                k = Convert.ToInt32(k) + Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows.Count);
                                for (int j = 0; j < ds.Tables["tblVATTaxChallanDtl"].Rows.Count; j++)
                                {
                                    dataGridView1.Rows.Add(1);
                                dataGridView1.Rows[r].Cells[0].Value = r + 1;
                                dataGridView1.Rows[r].Cells[1].Value = clsCommon.StartDateSch(Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nPeriod"].ToString()));
                                dataGridView1.Rows[r].Cells[2].Value = clsCommon.EndDateSch(Convert.ToInt32(ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nPeriod"].ToString()));

                                    ver1 = "";
                                    ver1 = obcon.ExecuteResult("Select nReturnType from  tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "");

                                    if ((ver1.ToString() ?? "") == "0")
                                    {
                                        dataGridView1.Rows[r].Cells[3].Value = "Original";
                                    }
                                    else if ((ver1.ToString() ?? "") == "1")
                                    {
                                        dataGridView1.Rows[r].Cells[3].Value = "Revised";
                                    }
                                    else if ((ver1.ToString() ?? "") == "2")
                                    {
                                        dataGridView1.Rows[r].Cells[3].Value = "Fresh";
                                    }
                                    dataGridView1.Rows[r].Cells[4].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nAmtDeposited"].ToString();
                                dataGridView1.Rows[r].Cells[5].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["cDateofPayment"].ToString();
                                dataGridView1.Rows[r].Cells[6].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["cDueDate"].ToString();
                                dataGridView1.Rows[r].Cells[7].Value = ds.Tables["tblVATTaxChallanDtl"].Rows[j]["nIntAmount"].ToString();
                                r++;
                                }
                            }
                        }
                    }
                
            }
        }

        /// <summary>
        /// Fills the grid with the VAT RAO details of each period's latest return: RAO number,
        /// amount adjusted and RAO payment date. Like the other loaders, it uses the dealer type
        /// and the nSchImp option to decide which periods are loaded.
        /// </summary>
        public void TBRAOSch1Import(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            DataSet ds = new DataSet();
            DataSet ds11 = new DataSet();
            DataSet ds1 = new DataSet();
            double nPeriod = 0;
            double a = 0;
            int r = 0;
            int k = 0;
            // wor1 is the nSchImp option, read once before the loop and compared with 1 for type 2
            // periods.
            double wor1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
                ds11.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
                for (int i = 0; i <= ds11.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
                {
                    nPeriod = Convert.ToDouble(ds11.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    // ds1 is cleared each period, so Rows[0] below is this period's dealer type
                    // and not a row left from an earlier period.
                    ds1.Clear();

                    ds1.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                    a = Convert.ToDouble(ds1.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                    if (a == 0)
                    {
                        // ds is cleared before each RAO query, so the loop reads only the current
                        // period's details.
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("SELECT * from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblVATTaxRAODetails"));
                        if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                        {
                            // k keeps a running total of RAO rows loaded across all periods, while
                            // r tracks the next grid row to fill.
                            k = Convert.ToInt32(k) + ds.Tables["tblVATTaxRAODetails"].Rows.Count;
                            for (int j = 0; j < ds.Tables["tblVATTaxRAODetails"].Rows.Count; j++)
                            {
                            dataGridView1.Rows[r].Cells[0].Value = j + 1;
                            dataGridView1.Rows.Add(1);
                            dataGridView1.Rows[r].Cells[1].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["cRAONo"].ToString();
                            dataGridView1.Rows[r].Cells[2].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["nAmtAdj"].ToString();
                            dataGridView1.Rows[r].Cells[3].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["cDateofPaymentRAO"].ToString();
                            r++;
                            }
                        }
                    }
                        // Type 2 periods load only when the nSchImp option equals 1, using the
                        // same query and cell layout as the type 0 branch.
                        if (a == 2)
                        {
                            if (wor1 == 1)
                            {
                                ds.Clear();
                                ds.Merge(obcon.setDataSet("SELECT * from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature = 'VAT'  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblVATTaxRAODetails"));
                                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                                {
                                    k = Convert.ToInt32(k) + ds.Tables["tblVATTaxRAODetails"].Rows.Count;
                                    for (int j = 0; j < ds.Tables["tblVATTaxRAODetails"].Rows.Count; j++)
                                    {
                                        dataGridView1.Rows[r].Cells[0].Value = j + 1;
                                        dataGridView1.Rows.Add(1);
                                        dataGridView1.Rows[r].Cells[1].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["cRAONo"].ToString();
                                        dataGridView1.Rows[r].Cells[2].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["nAmtAdj"].ToString();
                                        dataGridView1.Rows[r].Cells[3].Value = ds.Tables["tblVATTaxRAODetails"].Rows[j]["cDateofPaymentRAO"].ToString();
                                        r++;
                                    }
                                }
                            }
                        }
                    // After each period, cell 0 of the grid row at index k is set to k + 1, using
                    // the running total of RAO rows.
                    dataGridView1.Rows[k].Cells[0].Value = k + 1;
                }            
        }

        /// <summary>
        /// Lists the purchase register rows of each period's latest return, skipping rows whose
        /// cTypePurchase is "No Reduction". Rate goes in cell 1, net purchases in cell 2 and the
        /// reduction in cell 6. Cells 3 to 5 are not filled.
        /// </summary>
        public void TBReduction53Import(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            DataSet ds = new DataSet();
            DataSet ds11 = new DataSet();
            DataSet ds1 = new DataSet();

            double nPeriod = 0;
            double a = 0;
            int r = 0;
            int k = 0;
            // wor1 is the nSchImp option, and it gates loading of type 2 periods.
            double wor1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            ds11.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= ds11.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(ds11.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                ds1.Clear();
                ds1.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                // The dealer type of the period's latest return picks the branch below. As in the
                // other loaders, Rows[0] assumes that row exists.
                a = Convert.ToDouble(ds1.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                if (a == 0)
                {
                    ds.Clear();
                    ds.Merge(obcon.setDataSet("SELECT * from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                    if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        // k adds up every register row fetched, including rows excluded by the "No
                        // Reduction" check.
                        k = Convert.ToInt32(k) + ds.Tables["tblPurchaseRegister"].Rows.Count;
                        for (int j = 0; j < ds.Tables["tblPurchaseRegister"].Rows.Count; j++)
                        {
                            // Excluded rows do not advance r, so serial numbers stay contiguous.
                            // For example, four rows with one "No Reduction" give serials 1 to 3.
                            if ((ds.Tables["tblPurchaseRegister"].Rows[j]["cTypePurchase"].ToString() ?? "") != "No Reduction")
                            {
                                dataGridView1.Rows.Add(1);
                                dataGridView1.Rows[r].Cells[0].Value = r + 1;
                                // Concatenating with "" turns the field into text before
                                // Program.val parses it. The result is formatted to two decimals,
                                // so 5 shows as 5.00.
                                dataGridView1.Rows[r].Cells[1].Value = Program.val("" + ds.Tables["tblPurchaseRegister"].Rows[j]["nRate"]).ToString("0.00");
                                dataGridView1.Rows[r].Cells[2].Value = ds.Tables["tblPurchaseRegister"].Rows[j]["nNetPurchases"].ToString();
                                dataGridView1.Rows[r].Cells[6].Value = ds.Tables["tblPurchaseRegister"].Rows[j]["nReduction"].ToString();
                                r++;
                            }
                        }
                    }
                }
                else if (a == 2)
                {
                    // Type 2 periods reuse the same query and filtering only when the nSchImp
                    // option equals 1.
                    if (wor1 == 1)
                    {
                        ds.Clear();
                        ds.Merge(obcon.setDataSet("SELECT * from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                        if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            k = Convert.ToInt32(k) + ds.Tables["tblPurchaseRegister"].Rows.Count;
                            for (int j = 0; j < ds.Tables["tblPurchaseRegister"].Rows.Count; j++)
                            {
                                if ((ds.Tables["tblPurchaseRegister"].Rows[j]["cTypePurchase"].ToString() ?? "") != "No Reduction")
                                {
                                    dataGridView1.Rows.Add(1);
                                    dataGridView1.Rows[r].Cells[0].Value = r + 1;
                                    dataGridView1.Rows[r].Cells[1].Value = Program.val("" + ds.Tables["tblPurchaseRegister"].Rows[j]["nRate"]).ToString("0.00");
                                    dataGridView1.Rows[r].Cells[2].Value = ds.Tables["tblPurchaseRegister"].Rows[j]["nNetPurchases"].ToString();
                                    dataGridView1.Rows[r].Cells[6].Value = ds.Tables["tblPurchaseRegister"].Rows[j]["nReduction"].ToString();
                                    r++;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes confirmation, replaces this code and year's TBTDSSch1 rows in
        /// tblTableTaxData with one row for each TDS detail row, joined to its challan.
        /// </summary>
        public void TBTDSImport(DataGridView dataGridView1)
        {
            DataTable dtablecompany = new DataTable();
            DialogResult dialogResult = MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data Will be OverWrite", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // The choice is compared by its enum name, so only an explicit "No" cancels before
            // anything is deleted.
            if ((dialogResult.ToString() ?? "") == "No")
            {
                return;
            }
            // Existing TBTDSSch1 rows are deleted before inserting, so repeating the import does
            // not duplicate them.
            obcon.Execute("delete from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = 'TBTDSSch1'");
            // The left join keeps TDS rows that have no matching challan; their challan columns
            // come back null. The challan must match on ID as well as on code and year.
            dtablecompany = obcon.setDataSet("SELECT TD.nTDSAmt,CD.nTDSAmt,CD.cPayDate,CD.nIntAmt,TD.nContId,TD.nPaidAmt from tblTDSDetail TD left join tblChallanDetail CD on TD.nChallanId=CD.nId and TD.nCodeNo=CD.nCodeNo and TD.nFinYear=CD.nFinYear where TD.nCodeNo = " + clsCommon.vCodeNo + " and TD.nFinYear = " + clsCommon.nFyear + " ", "tblTDSDetail");

            // Columns are read by position. Index 5 (TD.nPaidAmt) goes to cAmt1, 0 (TD.nTDSAmt) to
            // cAmt2, 1 (CD.nTDSAmt) to cAmt3, 2 (CD.cPayDate) to cPayDate, 3 (CD.nIntAmt) to
            // cQuantum and 4 (TD.nContId) to nContid. cPeriodFrom and cPeriodTo are left empty.
            for (int i = 0; i < dtablecompany.Rows.Count; i++)
            {
                // Single quotes in the pay date are doubled so the text stays one SQL literal.
                // Numeric fields pass through Program.val first.
                obcon.Execute("insert into tblTableTaxData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cAmt1,cAmt2,cAmt3,cPayDate,cQuantum,nContid) values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','TBTDSSch1','','','" + Program.val(dtablecompany.Rows[i][5].ToString() ?? "") + "','" + Program.val(dtablecompany.Rows[i][0].ToString() ?? "") + "','" + Program.val(dtablecompany.Rows[i][1].ToString() ?? "") + "','" + dtablecompany.Rows[i][2].ToString().Replace("'", "''") + "','" + Program.val(dtablecompany.Rows[i][3].ToString() ?? "") + "','" + Program.val(dtablecompany.Rows[i][4].ToString() ?? "") + "')");
            }
            // The count query repeats until the stored TBTDSSch1 row count equals the number of
            // source rows. The method returns only when they match.
            int c = 0;
            while (c != dtablecompany.Rows.Count)
            {
                c = Convert.ToInt16(obcon.ExecuteResult("Select count(*) from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = 'TBTDSSch1'"));
            }
        }       
    }
}
