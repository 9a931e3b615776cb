/*
 * Computes annual and per-return figures for a tax schedule by running Jet/Access-style SQL (IIF,
 * ISNULL) against tables keyed by clsCommon.vCodeNo and clsCommon.nFyear, so those two values must
 * be set before any method runs. Most private methods follow one path: read the distinct periods
 * from tblReturnTaxPeriod, find for each period the return ID that obCommon.FetchMaxReturnID
 * gives, read that return's dealer type, and add the period's sum from a detail table only when
 * the type is 0, or when it is 2 and the nSchImp option is 1. The other methods take a return ID
 * and period directly and read one row or aggregate. The grid methods append DataGridView rows and
 * write values into fixed column indexes. Every query is built by concatenating values into SQL
 * text and merged into a DataSet under a table name that later lookups use.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    internal partial class ClsImportPreviousDataSch1
    {
        private double InterStateSaleTotalAnnualSch1(double vRetID, double nPrd)
        {
            DataSet dataSet = new DataSet();
            double nTotal = 0.0;
            int num2 = 0;
            dataSet.Clear();
            object[] array = new object[9];
            array[0] = "SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = ";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear = ";
            array[3] = clsCommon.nFyear;
            array[4] = " and nReturnID=";
            array[5] = vRetID;
            array[6] = " and nPeriod= ";
            array[7] = nPrd;
            array[8] = " ";
            // The row-count check and the value read below look up the table by the name passed
            // here, so the two must match.
            dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblInterStateTurnover"));
            if (dataSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                nTotal += Convert.ToDouble(dataSet.Tables["tblInterStateTurnover"].Rows[num2][0].ToString());
            }
            return nTotal;
        }

        /// <summary>
        /// Returns goods returned on sales plus the tax on sales returns, for one return ID and
        /// period. The goods figure sums nGoodReturned over every tblSalesWithinInvoice row. The
        /// tax figure sums nTaxSalesReturn only over rows whose nTaxIncluded is 0. Example: goods
        /// returned 1000, with return tax 50 on nTaxIncluded = 0 invoices and 20 on other invoices,
        /// gives 1050.
        /// </summary>
        private double SalesGoodsReturnAnnualCSTSch1(double vRetID, double Period1)
        {
            DataSet dataSet = new DataSet();
            ClsVAT clsVAT = new ClsVAT();
            ClsCST clsCST = new ClsCST();
            double nGoodsReturned = 0.0;
            double num2 = 0.0;
            double result = 0.0;
            double nTaxOnReturns = 0.0;
            object[] array = new object[9];
            // SUM wrapped in IIF(ISNULL) turns an empty match into 0 instead of null, so the
            // aggregate row always converts to a number. Only column 0 is read from this result.
            array[0] = "SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)),IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = ";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear = ";
            array[3] = clsCommon.nFyear;
            array[4] = " and nReturnID=";
            array[5] = vRetID;
            array[6] = " and nPeriod =";
            array[7] = Period1;
            array[8] = " ";
            dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblSalesWithinInvoice"));
            if (dataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nGoodsReturned = Convert.ToDouble(dataSet.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            // Clear is needed before reusing the DataSet: Merge into the same table name would
            // otherwise append the second result, and Rows[0] below would still be the first
            // query's row.
            dataSet.Clear();
            array = new object[8];
            array[0] = "SELECT IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = ";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear = ";
            array[3] = clsCommon.nFyear;
            // The nTaxIncluded = 0 filter limits the tax added to invoices with that flag, so
            // return tax on invoices with any other flag value is left out of the result.
            array[4] = "  and nTaxIncluded=0 and nReturnID=";
            array[5] = vRetID;
            array[6] = " and nPeriod =";
            array[7] = Period1;
            dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblSalesWithinInvoice"));
            if (dataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nTaxOnReturns = Convert.ToDouble(dataSet.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            // Adds the two sums from above. For example, 1000 + 50 gives 1050.
            result = Conversion.Val(nGoodsReturned) + Conversion.Val(nTaxOnReturns) + Conversion.Val(num2);
            return result;
        }

        /// <summary>
        /// The result comes entirely from TotalValue for the given return ID and period, passed
        /// through Conversion.Val.
        /// </summary>
        public double TOTAsPerReturn(DataGridView dataGridView1, int vCol, double vRetid, double Prd)
        {
            return Conversion.Val(TotalValue(vRetid, Prd));
        }

        /// <summary>
        /// Loads the tblTableRateData rows for the current code, year and table ID
        /// 'TaxPayableSchedule1', and appends one grid row for each. The rate goes to column 1,
        /// camt1 to camt4 to columns 2 to 5, and cremarks to column 7. Values are written to
        /// Rows[i] counting from 0, so they land in the rows just added only when the grid starts
        /// with no data rows. Afterwards only the last grid row gets a serial number in column 0.
        /// </summary>
        private void FilldataFromTblRateData(DataGridView dataGridView1)
        {
            DataTable dataTable = new DataTable();
            // The DataTable created just above is replaced by this query result.
            dataTable = obcon.setDataSet("select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TaxPayableSchedule1' ", "tblTableRateData");
            checked
            {
                for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                {
                    dataGridView1.Rows.Add(1);
                    // cRate goes through Convert.ToString and then Val, so a null or non-numeric
                    // value becomes 0.00 rather than throwing. Val reads the leading number, so
                    // "12.5%" shows as 12.50.
                    dataGridView1.Rows[i].Cells[1].Value = Conversion.Val(Convert.ToString(dataTable.Rows[i]["cRate"])).ToString("0.00");
                    // The amount and remark columns are copied as raw database values without
                    // conversion, so nulls stay null in the cells.
                    dataGridView1.Rows[i].Cells[2].Value = dataTable.Rows[i]["camt1"];
                    dataGridView1.Rows[i].Cells[3].Value = dataTable.Rows[i]["camt2"];
                    dataGridView1.Rows[i].Cells[4].Value = dataTable.Rows[i]["camt3"];
                    dataGridView1.Rows[i].Cells[5].Value = dataTable.Rows[i]["camt4"];
                    dataGridView1.Rows[i].Cells[7].Value = dataTable.Rows[i]["cremarks"];
                }
                // A single row gets serial 1. Otherwise the last row takes the value in column 0
                // of the row above plus 1. Val of an empty cell is 0, so a blank row above gives
                // 1. Example: if the row above shows 4, the last row gets 5.
                if (dataGridView1.Rows.Count == 1)
                {
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = Conversion.Val(dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[0].Value) + 1.0;
                }
            }
        }

        /// <summary>
        /// Calls ClsScheduleMain.TaxPayableSchedule1 on the grid first. Then, for each distinct
        /// period of the current code and year, it appends one grid row per distinct nRate, with
        /// the rate in column 1 and that rate's summed net turnover in column 4. A period adds rows
        /// only when its dealer type is 0, or 2 with nSchImp equal to 1. Example: period 1 with
        /// rates 5 and 12.5 plus period 2 with rate 5, both of type 0, add three rows. Rate 5
        /// appears once per period rather than being merged.
        /// </summary>
        public void ComputationOfTaxPayableSchedule2Import(DataGridView dataGridView1)
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataSet dataSet3 = new DataSet();
            double nPeriod = 0.0;
            double nTypeDealer = 0.0;
            dataSet3.Clear();
            int nGridRow = 0;
            bool flag = false;
            int num4 = 0;
            ClsScheduleMain clsScheduleMain = new ClsScheduleMain();
            clsScheduleMain.TaxPayableSchedule1(dataGridView1);
            // nSchImp is read once for the whole run. A null ExecuteResult is replaced by an empty
            // string before Program.val converts it.
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            object[] array = new object[4];
            array[0] = "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear =";
            array[3] = clsCommon.nFyear;
            // Distinct removes repeated period numbers, so each period is processed once even if
            // tblReturnTaxPeriod holds several returns for it.
            dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
            int i = 0;
            // This do/while(true) works as an indexed loop over the period rows. The continue goes
            // back to the always-true condition, and the method returns once i passes the last
            // period row.
            do
            {
                if (i <= dataSet.Tables["tblReturnTaxPeriod"].Rows.Count - 1)
                {
                    nPeriod = Convert.ToDouble(dataSet.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    dataSet2.Clear();
                    array = new object[8];
                    array[0] = "Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =";
                    array[1] = clsCommon.vCodeNo;
                    array[2] = " and nFinYear =";
                    array[3] = clsCommon.nFyear;
                    array[4] = " and nReturnID=";
                    // Both the dealer-type lookup and the sales query use the return ID that
                    // FetchMaxReturnID gives for this period, so only that return's rows are
                    // counted.
                    array[5] = obCommon.FetchMaxReturnID(nPeriod);
                    array[6] = " and nPeriod = ";
                    array[7] = nPeriod;
                    dataSet2.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
                    // Precondition: each listed period must have a tblReturnTaxPeriod row for that
                    // return ID, because Rows[0] is read without checking the count.
                    nTypeDealer = Convert.ToDouble(dataSet2.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    // Clearing here means the grouped rows read below from index 0 belong to this
                    // period only, not to one handled earlier.
                    dataSet3.Clear();
                    if (nTypeDealer == 0.0)
                    {
                        flag = false;
                        array = new object[9];
                        // Grouping by nRate yields one row per rate. The backquoted alias names
                        // the sum column so it can be read as "nNetTurnOver".
                        array[0] = "SELECT IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`,nRate from tblSalesWithinInvoice where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = "  and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " group by nRate ";
                        dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblSalesWithinInvoice"));
                        if (dataSet3.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                        {
                            int j = 0;
                            // Grid rows are indexed by nGridRow, which carries on across periods, so
                            // each period fills the rows after those the previous period filled.
                            while (j <= Convert.ToInt32(dataSet3.Tables["tblSalesWithinInvoice"].Rows.Count) - 1)
                            {
                                dataGridView1.Rows.Add(1);
                                // Column 1 gets the rate as text with two decimals, while column 4
                                // gets the turnover as a double.
                                dataGridView1.Rows[nGridRow].Cells[1].Value = Convert.ToDouble(dataSet3.Tables["tblSalesWithinInvoice"].Rows[j]["nRate"]).ToString("0.00");
                                dataGridView1.Rows[nGridRow].Cells[4].Value = Convert.ToDouble(dataSet3.Tables["tblSalesWithinInvoice"].Rows[j]["nNetTurnOver"].ToString());
                                checked
                                {
                                    j++;
                                    nGridRow++;
                                }
                            }
                        }
                    }
                    else if (nTypeDealer == 2.0 && nSchImp == 1.0)
                    {
                        flag = false;
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`,nRate from tblSalesWithinInvoice where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = "  and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " group by nRate ";
                        dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblSalesWithinInvoice"));
                        if (dataSet3.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                        {
                            int j = 0;
                            // Same as the type-0 branch. Each period continues after the grid
                            // rows already filled.
                            while (j <= Convert.ToInt32(dataSet3.Tables["tblSalesWithinInvoice"].Rows.Count) - 1)
                            {
                                dataGridView1.Rows.Add(1);
                                dataGridView1.Rows[nGridRow].Cells[1].Value = Convert.ToDouble(dataSet3.Tables["tblSalesWithinInvoice"].Rows[j]["nRate"]).ToString("0.00");
                                dataGridView1.Rows[nGridRow].Cells[4].Value = Convert.ToDouble(dataSet3.Tables["tblSalesWithinInvoice"].Rows[j]["nNetTurnOver"].ToString());
                                checked
                                {
                                    j++;
                                    nGridRow++;
                                }
                            }
                        }
                    }
                    checked
                    {
                        i++;
                        continue;
                    }
                }
                return;
            }
            while (true);
        }

        /// <summary>
        /// Returns the year's total of nLessGoodsRet from tblDetailTaxFree rows whose cFormType is
        /// 'Purchase', summed over periods that pass the dealer-type rule. Example: period 1 of
        /// type 0 with sum 200, period 2 of type 2 while nSchImp is 0 (skipped), and period 3 of
        /// type 2 while nSchImp is 1 with sum 50 give 250. With no periods, the result is 0.
        /// </summary>
        private double PurchaseDetailTaxFree()
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataSet dataSet3 = new DataSet();
            double nPeriod = 0.0;
            double nTotal = 0.0;
            double nTypeDealer = 0.0;
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            object[] array = new object[4];
            array[0] = "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear =";
            array[3] = clsCommon.nFyear;
            dataSet2.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
            checked
            {
                int i = 0;
                while (i <= dataSet2.Tables["tblReturnTaxPeriod"].Rows.Count - 1)
                {
                    nPeriod = Convert.ToDouble(dataSet2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    // dataSet3 is cleared every period so that Rows[0] below is this period's
                    // dealer type, not the first period's.
                    dataSet3.Clear();
                    array = new object[8];
                    array[0] = "Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =";
                    array[1] = clsCommon.vCodeNo;
                    array[2] = " and nFinYear =";
                    array[3] = clsCommon.nFyear;
                    array[4] = " and nReturnID=";
                    array[5] = obCommon.FetchMaxReturnID(nPeriod);
                    array[6] = " and nPeriod = ";
                    array[7] = nPeriod;
                    dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
                    // As in the grid method, this period needs a tblReturnTaxPeriod row for the
                    // fetched return ID before Rows[0] can be read.
                    nTypeDealer = Convert.ToDouble(dataSet3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    if (nTypeDealer == 0.0)
                    {
                        // Clearing before the merge keeps Rows[0] as this period's sum. Without
                        // it, the first period's row would be read again on every pass.
                        dataSet.Clear();
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " and cFormType ='Purchase'";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblDetailTaxFree"));
                        if (dataSet.Tables["tblDetailTaxFree"].Rows.Count > 0)
                        {
                            // The running total carries across periods, and Val turns the
                            // aggregate's text into a number before adding.
                            nTotal = Conversion.Val(nTotal) + Conversion.Val(dataSet.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                        }
                    }
                    else if (nTypeDealer == 2.0 && nSchImp == 1.0)
                    {
                        dataSet.Clear();
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " and cFormType ='Purchase'";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblDetailTaxFree"));
                        if (dataSet.Tables["tblDetailTaxFree"].Rows.Count > 0)
                        {
                            nTotal = Conversion.Val(nTotal) + Conversion.Val(dataSet.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                        }
                    }
                    i++;
                }
                return nTotal;
            }
        }

        /// <summary>
        /// Returns purchase goods returned plus purchase tax for the year, both from
        /// tblPurchaseRegister. Each is summed separately over the periods that pass the
        /// dealer-type rule and added at the end. Example: two qualifying periods with goods
        /// returned 300 and 100 and tax 40 and 10 give 400 + 50 = 450.
        /// </summary>
        private double PurchaseGoodsReturnAnnualSch1()
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataSet dataSet3 = new DataSet();
            double nPeriod = 0.0;
            double nGoodsReturned = 0.0;
            double nTax = 0.0;
            double nTypeDealer = 0.0;
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            object[] array = new object[4];
            array[0] = "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear =";
            array[3] = clsCommon.nFyear;
            dataSet2.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
            checked
            {
                int i = 0;
                while (i <= dataSet2.Tables["tblReturnTaxPeriod"].Rows.Count - 1)
                {
                    nPeriod = Convert.ToDouble(dataSet2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    // Both DataSets are cleared at the start of each period so that the Rows[0]
                    // reads below see only this period's results.
                    dataSet.Clear();
                    dataSet3.Clear();
                    array = new object[8];
                    array[0] = "Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =";
                    array[1] = clsCommon.vCodeNo;
                    array[2] = " and nFinYear =";
                    array[3] = clsCommon.nFyear;
                    array[4] = " and nReturnID=";
                    array[5] = obCommon.FetchMaxReturnID(nPeriod);
                    array[6] = " and nPeriod = ";
                    array[7] = nPeriod;
                    dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
                    nTypeDealer = Convert.ToDouble(dataSet3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    if (nTypeDealer == 0.0)
                    {
                        array = new object[9];
                        // Sums nGoodReturned over every purchase register row for this return and
                        // period. The IIF(ISNULL) wrapper makes an empty match 0.
                        array[0] = "SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = "  ";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblPurchaseRegister"));
                        if (dataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            nGoodsReturned = Conversion.Val(nGoodsReturned) + Conversion.Val(dataSet.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                        }
                        // This Clear separates the goods query from the tax query. Without it, the
                        // merged table would keep the goods row first, and the tax read would pick
                        // it up.
                        dataSet.Clear();
                        array = new object[8];
                        // This query sums nTaxAmount over every purchase register row of the
                        // return and period, with no filter on returned goods.
                        array[0] = "SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = "  and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblPurchaseRegister"));
                        if (dataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            nTax = Conversion.Val(nTax) + Conversion.Val(dataSet.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                        }
                    }
                    else if (nTypeDealer == 2.0 && nSchImp == 1.0)
                    {
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblPurchaseRegister  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = "  ";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblPurchaseRegister"));
                        if (dataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            nGoodsReturned = Conversion.Val(nGoodsReturned) + Conversion.Val(dataSet.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                        }
                        dataSet.Clear();
                        array = new object[8];
                        array[0] = "SELECT   IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblPurchaseRegister  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = "  and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblPurchaseRegister"));
                        if (dataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            nTax = Conversion.Val(nTax) + Conversion.Val(dataSet.Tables["tblPurchaseRegister"].Rows[0][0].ToString());
                        }
                    }
                    i++;
                }
                // Goods returned and tax are kept as separate running totals and added only here,
                // once all periods are done.
                return Conversion.Val(nGoodsReturned) + Conversion.Val(nTax);
            }
        }

        /// <summary>
        /// Returns the year's total of nGoodsReturn from TbltaxInterStateDtl, summed over periods
        /// whose dealer type is 0, or 2 with nSchImp equal to 1. Example: qualifying periods with
        /// 120 and 30 give 150. With no qualifying periods, the result is 0.
        /// </summary>
        private double PurchaseInterStateGoodsret()
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataSet dataSet3 = new DataSet();
            double nPeriod = 0.0;
            double nGoodsReturned = 0.0;
            double num3 = 0.0;
            double nTypeDealer = 0.0;
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            object[] array = new object[4];
            array[0] = "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear =";
            array[3] = clsCommon.nFyear;
            dataSet2.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
            checked
            {
                int i = 0;
                while (i <= dataSet2.Tables["tblReturnTaxPeriod"].Rows.Count - 1)
                {
                    nPeriod = Convert.ToDouble(dataSet2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    dataSet3.Clear();
                    array = new object[8];
                    array[0] = "Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =";
                    array[1] = clsCommon.vCodeNo;
                    array[2] = " and nFinYear =";
                    array[3] = clsCommon.nFyear;
                    array[4] = " and nReturnID=";
                    array[5] = obCommon.FetchMaxReturnID(nPeriod);
                    array[6] = " and nPeriod = ";
                    array[7] = nPeriod;
                    dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
                    nTypeDealer = Convert.ToDouble(dataSet3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    if (nTypeDealer == 0.0)
                    {
                        // Clearing before each merge makes Rows[0] this period's sum. Otherwise
                        // the earliest merged sum would be read again.
                        dataSet.Clear();
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nGoodsReturn)),0,SUM(nGoodsReturn))  from TbltaxInterStateDtl  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = "  ";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "TbltaxInterStateDtl"));
                        if (dataSet.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
                        {
                            nGoodsReturned = Conversion.Val(nGoodsReturned) + Conversion.Val(dataSet.Tables["TbltaxInterStateDtl"].Rows[0][0].ToString());
                        }
                    }
                    else if (nTypeDealer == 2.0 && nSchImp == 1.0)
                    {
                        dataSet.Clear();
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nGoodsReturn)),0,SUM(nGoodsReturn))  from TbltaxInterStateDtl  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = "  ";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "TbltaxInterStateDtl"));
                        if (dataSet.Tables["TbltaxInterStateDtl"].Rows.Count > 0)
                        {
                            nGoodsReturned = Conversion.Val(nGoodsReturned) + Conversion.Val(dataSet.Tables["TbltaxInterStateDtl"].Rows[0][0].ToString());
                        }
                    }
                    i++;
                }
                // Val leaves the accumulated total unchanged, so the result is the plain sum
                // across periods.
                return Conversion.Val(nGoodsReturned);
            }
        }

        /// <summary>
        /// Returns the year's total of nLessGoodsRet from tblDetailBranchCon rows whose cFormType
        /// is 'Purchase', over periods that pass the same dealer-type rule. It is the tax-free
        /// method's calculation applied to the branch table. Example: qualifying periods with 75
        /// and 25 give 100.
        /// </summary>
        private double PurchaseDetailTaxFreeBranchCon()
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataSet dataSet3 = new DataSet();
            double nPeriod = 0.0;
            double nTotal = 0.0;
            double nTypeDealer = 0.0;
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            object[] array = new object[4];
            array[0] = "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =";
            array[1] = clsCommon.vCodeNo;
            array[2] = " and nFinYear =";
            array[3] = clsCommon.nFyear;
            dataSet2.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
            checked
            {
                int i = 0;
                while (i <= dataSet2.Tables["tblReturnTaxPeriod"].Rows.Count - 1)
                {
                    nPeriod = Convert.ToDouble(dataSet2.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                    dataSet3.Clear();
                    array = new object[8];
                    array[0] = "Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =";
                    array[1] = clsCommon.vCodeNo;
                    array[2] = " and nFinYear =";
                    array[3] = clsCommon.nFyear;
                    array[4] = " and nReturnID=";
                    array[5] = obCommon.FetchMaxReturnID(nPeriod);
                    array[6] = " and nPeriod = ";
                    array[7] = nPeriod;
                    dataSet3.Merge(obcon.setDataSet(string.Concat(array), "tblReturnTaxPeriod"));
                    nTypeDealer = Convert.ToDouble(dataSet3.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    // Here dataSet is cleared once per period before the dealer-type branch,
                    // rather than inside each branch. Either way, Rows[0] below holds only this
                    // period's sum.
                    dataSet.Clear();
                    if (nTypeDealer == 0.0)
                    {
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " and cFormType ='Purchase'";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblDetailBranchCon"));
                        if (dataSet.Tables["tblDetailBranchCon"].Rows.Count > 0)
                        {
                            // Adds this period's sum to the total carried across periods. The
                            // IIF(ISNULL) in the query means an empty match adds 0.
                            nTotal = Conversion.Val(nTotal) + Conversion.Val(dataSet.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                        }
                    }
                    else if (nTypeDealer == 2.0 && nSchImp == 1.0)
                    {
                        array = new object[9];
                        array[0] = "SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = ";
                        array[1] = clsCommon.vCodeNo;
                        array[2] = " and nFinYear = ";
                        array[3] = clsCommon.nFyear;
                        array[4] = " and nReturnID=";
                        array[5] = obCommon.FetchMaxReturnID(nPeriod);
                        array[6] = " and nPeriod=";
                        array[7] = nPeriod;
                        array[8] = " and cFormType ='Purchase'";
                        dataSet.Merge(obcon.setDataSet(string.Concat(array), "tblDetailBranchCon"));
                        if (dataSet.Tables["tblDetailBranchCon"].Rows.Count > 0)
                        {
                            nTotal = Conversion.Val(nTotal) + Conversion.Val(dataSet.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                        }
                    }
                    i++;
                }
                // The result is the total over all qualifying periods, or 0 when none qualify.
                return nTotal;
            }
        }
    }
}
