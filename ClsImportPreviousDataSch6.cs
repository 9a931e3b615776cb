/*
 * Builds annual CST schedule 6 figures from per-period return data and writes them into Windows
 * Forms grids. The methods list the distinct periods of tblReturnTaxPeriod for clsCommon.vCodeNo
 * and clsCommon.nFyear. For each period they query only the return ID that
 * obCommon.FetchMaxReturnID gives, so every grid value sums one return per period. Import methods
 * either add into fixed row indices of a caller-chosen column or append grid rows. They draw on
 * helpers that return doubles: some loop over all periods themselves, others take one return ID
 * and one period. The shared dSet field is cleared before each merge, so its Rows[0] is the latest
 * query's row; most all-period helpers also read Rows[0] of a dealer-type query, so each period's
 * chosen return needs its tblReturnTaxPeriod row.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Every method takes the current dealer code and financial year from clsCommon.vCodeNo and
    /// clsCommon.nFyear, so those must be set before any call; the instance itself holds only
    /// helper objects and the scratch DataSet.
    /// </summary>
    class ClsImportPreviousDataSch6
    {
         // Create an instance of ClsImportPreviousDataSch1

        ClsImportPreviousDataSch1 obSch1 = new ClsImportPreviousDataSch1();
        /// <summary>
        /// Scratch DataSet shared by most methods here. Each use clears it and then merges a fresh
        /// result, because Merge appends rows: without the Clear, Rows[0] of a table would still be
        /// the row from an earlier query merged under the same table name. As it is shared, a
        /// method that uses it must not run in the middle of another method's reads of it.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// Database helper behind most queries here; setDataSet takes the SQL text and the table
        /// name the result is merged under, and that same name is used to read the rows back.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();

        ClsCalcAnnual obCalcA = new ClsCalcAnnual();
        ClsVATAnnual obVatA = new ClsVATAnnual();
        ClsCSTAnnual obCSTA = new ClsCSTAnnual();
        /// <summary>
        /// Supplies FetchMaxReturnID, which turns a period into the return ID that every per-period
        /// query filters on.
        /// </summary>
        clsCommon obCommon = new clsCommon();

        private double val(string vstr)
        {
            // Prefixing "0" turns the empty string into "0", so the result is 0.
            if (vstr == "")
                return Convert.ToDouble("0" + vstr);
            else
            {
                string vTem = "";
                char[] vCharr;
                vCharr = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    // Any character other than a digit or '-' ends the scan; what was gathered so
                    // far is the result, or 0 when nothing was gathered.
                    if ((vCharr[i] < '0' || vCharr[i] > '9') && vCharr[i] != '-')
                    {
                        if (vTem == "")
                        {
                            return Convert.ToDouble("0" + vTem);
                        }
                        return Convert.ToDouble(vTem);
                    }
                    else
                    {
                        vTem = (vTem + vstr.Substring(i, 1));
                    }
                }
                // Reached only when every character was a digit or '-', so the whole string is
                // parsed.
                return Convert.ToDouble(vTem);
            }
        }

        /// <summary>
        /// Fills column vCol of the schedule 6 turnover grid. Rows 1 onward of that column are
        /// reset to "0". Then, for each period of the year, that period's chosen return adds its
        /// figures into fixed rows, so most rows end as sums over all periods. Row 0 keeps its
        /// content, and the grid needs at least 17 rows because row 16 is written. After the loop,
        /// row 2 is overwritten by LocalSale and row 1 by GrandTotalCalc, and each of those runs
        /// its own pass over all periods.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule6Import(DataGridView dataGridView1, int vCol)
        {

            double nAmountTotal = 0;
            DataSet dsTypeDealer = new DataSet();
            DataSet ds = new DataSet();
            double vPeriod = 0;
            double vNetTurnTotal = 0;
            double nSalesNetTaxable = 0;
            int cntRow = 0;

            for (cntRow = 1; cntRow <= (dataGridView1.Rows.Count - 1); cntRow += 1)
            {
                dataGridView1.Rows[cntRow].Cells[vCol].Value = "0";
            }

            // One row per period that has a return for the current code and year; each drives one
            // pass of the loop below.
            ds.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
           
            for (int j = 0; j <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                // Every query in this pass filters on this period together with
                // FetchMaxReturnID(vPeriod), which is called again for each query rather than
                // kept.
                vPeriod = Convert.ToDouble(ds.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);
                dSet.Clear();
                // Sales-return tax of interstate sales whose tax is not included in the price
                // (nTaxIncluded=0). A SUM without GROUP BY returns one row even when nothing
                // matches, and the IIF(ISNULL(...)) wrapper turns that empty sum into 0, so the
                // row check below finds a row holding 0.
                dSet.Merge(obcon.setDataSet(" Select  IIF(ISNULL(Sum(nTaxSalesReturn)),0,Sum(nTaxSalesReturn)) as `nTaxSalesReturn`from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " and nTaxIncluded=0 " + "", "tblTaxableInterstateSale"));

                if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nAmountTotal = Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nTaxSalesReturn"]);
                }
                else
                {
                    nAmountTotal = 0;
                }

                dSet.Clear();
                // Goods returned are summed over all interstate sale rows of the period's return,
                // with no nTaxIncluded filter, unlike the return tax above.
                dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nGoodReturned)),0,Sum(nGoodReturned)) as `nGoodReturned` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblTaxableInterstateSale"));

                if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    // Row 4 gains this period's tax-excluded return tax plus all goods returned;
                    // for example, return tax 18 and goods returned 150 add 168.
                    dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + nAmountTotal + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nGoodReturned"]);
                }

                dSet.Clear();
                // A plain select, not an aggregate. It can come back empty, and then rows 3, 5 to
                // 8 and 12 to 14 are left unchanged for this period. When several rows match, only
                // the first is used.
                dSet.Merge(obcon.setDataSet("SELECT nSalesTurnoverAgJ,nSalesOutState,nSalesExTurnover,nSalesDirectImport,nSalesBrTrans,nSalesTurnoverExmpt,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesOthExmptTurnover from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblInterStateTurnover"));

                if (dSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"].ToString());
                    dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"].ToString());
                    dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString());
                    dataGridView1.Rows[7].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString());
                    dataGridView1.Rows[8].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"].ToString());
                    // Row 12 combines three columns; for example, Exmpt 1000, OthExmpt 200 and AgJ
                    // 50 add 1250.
                    dataGridView1.Rows[12].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[12].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"].ToString()) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"].ToString()) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"].ToString());
                    dataGridView1.Rows[13].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[13].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"].ToString());
                    // Row 14 is set to 0, not summed, on every period that has an interstate
                    // turnover row.
                    dataGridView1.Rows[14].Cells[vCol].Value = 0;
                }

                dSet.Clear();
                // Exempt sales turnover for row 9 comes from the first matching tblSalesPurchases
                // row; a period without one adds nothing.
                dSet.Merge(obcon.setDataSet("Select nSalesExemptTurnover from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblSalesPurchases"));

                if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    dataGridView1.Rows[9].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
                }

                dSet.Clear();
                // Row 11 receives the freight sum; the query returns VAT payable as a second
                // column alongside it.
                dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nFreight)),0,Sum(nFreight)) as `nFreight`,IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable)) as `nVatPayable` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblTaxableInterstateSale"));

                if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nFreight"].ToString());
                }

                dsTypeDealer.Clear();
                // CST collected is read through the separate dsTypeDealer set, and its text goes
                // through val, which keeps only the part before any decimal point: a sum of
                // 1234.56 adds 1234 to row 16.
                dsTypeDealer.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblTaxableInterstateSale"));

                if (dsTypeDealer.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nSalesNetTaxable = val(System.Convert.ToString(dsTypeDealer.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString()));
                }

                dataGridView1.Rows[16].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[16].Cells[vCol].Value) + nSalesNetTaxable;

                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select  IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblTaxableInterstateSale"));

                if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    vNetTurnTotal = (vNetTurnTotal + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nNetTurnOver"]));
                }

            }

            // Rows 2 and 1 are assigned, not added, and only after every period has been
            // processed; LocalSale reuses the dSet field, so it runs after the loop's last read of
            // it.
            dataGridView1.Rows[2].Cells[vCol].Value = LocalSale();
            // GrandTotalCalc re-reads all periods itself and returns the year's consolidated
            // figure for row 1.
            dataGridView1.Rows[1].Cells[vCol].Value = GrandTotalCalc();

        }

        /// <summary>
        /// Rebuilds the grid with one row per rate-and-section pair of interstate sales under
        /// sections 8(1) and 8(5). Net turnover is summed over the chosen return of every period.
        /// The grid is cleared first, and if the year has no periods the method returns with the
        /// grid left empty.
        /// </summary>
        public void SalesTaxable81Import(DataGridView dataGridView1)
        {
            dSet.Clear();
            DataSet dsDealer = new DataSet();
            double vPeriod = 0;
            Boolean IsPurAdded = false;
            int i = 0;
            string vCondn = "";
            dataGridView1.Rows.Clear();

            // Periods for the current code and year; each contributes one period-and-return pair
            // to the filter built below.
            dsDealer.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));

            for (int j = 0; j < dsDealer.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
            {
                // Builds an OR list of period-and-return pairs. For example, periods 4 and 5 with
                // return IDs 2 and 1 give "(nPeriod = 4 and  nReturnid =2) or  (nPeriod = 5 and
                // nReturnid =1)", which is then wrapped in one more pair of parentheses.
                if (vCondn.Length > 0)
                {
                    vCondn = vCondn + " or  (nPeriod = " + Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + (obCommon.FetchMaxReturnID(Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]))) + ")";
                }
                else
                {
                    vCondn = "(nPeriod = " + Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + (obCommon.FetchMaxReturnID(Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]))) + ")";
                }

            }

            // No periods means no filter to build, and returning here keeps an empty "and ()" out
            // of the query.
            if (vCondn == "")
                return;

            // The outer parentheses keep the OR list together when it is joined to the rest of the
            // WHERE clause with AND.
            vCondn = "(" + vCondn + ")";
            dSet.Clear();

            // AND binds tighter than OR, so the WHERE reads as (code, year, section 8(1), period
            // filter) OR (code, year, section 8(5), period filter); that is why both halves repeat
            // the code, year and filter. GROUP BY nRate, cSection sums net turnover per rate and
            // section, so one rate used under both sections yields two rows.
            dSet.Merge(obcon.setDataSet("Select cSection ,IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cSection='8(1)' and " + vCondn + " or ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cSection='8(5)' and " + vCondn + " group by nRate,cSection ", "tblTaxableInterstateSale"));

            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    for (i = 0; i < dSet.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
                    {
                        // Rows.Add(1) appends one row. Rows.Count - 2 is that new row when the
                        // grid keeps its trailing new-row entry as its last row.
                        dataGridView1.Rows.Add(1);
                        // The rate is shown with two decimals, so 4 becomes "4.00". The net
                        // turnover goes to both column 2 and column 4, and the section text goes
                        // to column 8.
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = (Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString()).ToString("0.00"));
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = (Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString()));
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = (Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString()));
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[8].Value = (dSet.Tables["tblTaxableInterstateSale"].Rows[i]["cSection"].ToString());

                    }
                }

            }

        }
        /// <summary>
        /// Appends one grid row per rate of section 8(2) interstate sales, summing net turnover
        /// over the chosen return of each period. The grid is not cleared here, so these rows
        /// follow whatever it already holds, and nothing is added when the year has no periods.
        /// </summary>
        public void SalesTaxable82Import(DataGridView dataGridView1)
        {
            dSet.Clear();
            DataSet dsDealer = new DataSet();
            double vPeriod = 0;
            Boolean IsPurAdded = false;
            string vCondn = "";

            // Each period adds its (nPeriod, nReturnid) pair to vCondn, which limits the query to
            // one return per period.
            dsDealer.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));

            for (int j = 0; j < dsDealer.Tables["tblReturnTaxPeriod"].Rows.Count; j++)
            {
                if (vCondn.Length > 0)
                {
                    vCondn = vCondn + " or  (nPeriod = " + Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + (obCommon.FetchMaxReturnID(Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]))) + ")";
                }
                else
                {
                    vCondn = "(nPeriod = " + Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]) + " and  nReturnid =" + (obCommon.FetchMaxReturnID(Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]))) + ")";
                }

            }

            if (vCondn == "")
                return;

            vCondn = "(" + vCondn + ")";
            dSet.Clear();
            // Grouped only by nRate, so each rate yields one row whose turnover is the sum across
            // all listed period-and-return pairs.
            dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cSection='8(2)' and " + vCondn + "  group by nRate ", "tblTaxableInterstateSale"));

            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {

                int vn = dSet.Tables["tblTaxableInterstateSale"].Rows.Count;
                for (int n = 0; n <= dSet.Tables["tblTaxableInterstateSale"].Rows.Count - 1; n++)
                {
                    // As in SalesTaxable81Import, Rows.Count - 2 addresses the row just added when
                    // the grid ends with its new-row entry.
                    dataGridView1.Rows.Add(1);

                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = (Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[n]["nRate"]).ToString("0.00"));
                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = Convert.ToDouble(dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value) + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[n]["nNetTurnOver"].ToString());
                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = Convert.ToDouble(dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value) + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[n]["nNetTurnOver"].ToString());
                }
            }
            // Writes the grid's row count into column 0 of its last row, which is the trailing row
            // when the grid has one. For example, two rates added to a grid holding only its
            // new-row entry make the count 3.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;

        }
        /// <summary>
        /// Fills column vCol of the tax-payable computation grid. Rows 2 onward are reset to "0".
        /// Each period then adds its deferred tax to row 2, its interest to row 4 and its CST
        /// challan payments to row 9. Rows 8, 10 and 11 are assigned on every pass from methods
        /// that take no period. Rows 0 and 1 are left as they are, and the grid needs at least 12
        /// rows.
        /// </summary>
        public void ComputationOfTaxPayableSchedule6Import(DataGridView dataGridView1, int vCol)
        {
            ClsCSTCalc obCST = new ClsCSTCalc();
            dSet.Clear();
            DataSet ds = new DataSet();
            double vPeriod = 0;
            for (int i = 2; i <= (dataGridView1.Rows.Count - 1); i += 1)
            {
                dataGridView1.Rows[i].Cells[vCol].Value = "0";
            }

            ds.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(ds.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dSet.Clear();
                // The aggregate returns one row even for a period without CST details, holding
                // zeros, so rows 2 and 4 simply gain nothing for such a period.
                dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nLessDeffered)),0,Sum(nLessDeffered)) as `nLessDeffered`,IIF(ISNULL(Sum(nAddInterest)),0,Sum(nAddInterest)) as `nAddInterest`,IIF(ISNULL(Sum(nExcess)),0,Sum(nExcess)) as `nExcess` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblCSTDetails"));

                if (dSet.Tables["tblCSTDetails"].Rows.Count > 0)
                {

                    dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
                    dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());


                }

                // Rows 8, 11 and 10 are assigned, not added, so repeating them on each pass leaves
                // the values of the last call. CompExcessPrevious and CSTDetailRAOSCH6 do not
                // depend on vPeriod: the first reads the earliest period, the second sums all
                // periods itself.
                dataGridView1.Rows[8].Cells[vCol].Value = obCST.CalOfAdsutmentTowardsCSTforSchedule2();
                dataGridView1.Rows[11].Cells[vCol].Value = CompExcessPrevious();
                dataGridView1.Rows[10].Cells[vCol].Value = CSTDetailRAOSCH6();

                System.Data.DataTable dtRec = new System.Data.DataTable();
                string vConF = "";
                // If any tblOption row has nCSTChallan = 1, all CST challans count; otherwise an
                // extra condition limits them to challans of type Advance. The option is read
                // again on every pass.
                dtRec = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);

                if (dtRec.Rows.Count > 0)
                {
                    vConF = "";
                }
                else
                {
                    vConF = " and cChallanType='Advance' ";
                }

                dSet.Clear();
                // The deposited amount and the interest of this period's CST challans are both
                // added to row 9; for example, 5000 deposited with 75 interest adds 5075.
                dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) as `nAmtDeposited`,IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nIntAmount` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " and cNature = 'CST' " + vConF + " " + "", "tblVATTaxChallanDtl"));

                if (dSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    dataGridView1.Rows[9].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Convert.ToDouble(dSet.Tables["tblVATTaxChallanDtl"].Rows[0]["nAmtDeposited"].ToString()) + Convert.ToDouble(dSet.Tables["tblVATTaxChallanDtl"].Rows[0]["nIntAmount"].ToString());
                }
            }
        }

        /// <summary>
        /// Returns nExcess of the first tblCSTDetails row for the period given by nrPeriod and that
        /// period's chosen return, or 0 when no row matches. nrPeriod is called twice here, once
        /// for the filter and once for FetchMaxReturnID, so its query runs twice.
        /// </summary>
        private double CompExcessPrevious()
        {
            DataSet ds = new DataSet();
            double nExcessAmt = 0;
            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT  nExcess from tblCSTDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + nrPeriod() + " and nReturnId = " + obCommon.FetchMaxReturnID(nrPeriod()) + "", "tblCSTDetails"));

            if (ds.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                nExcessAmt = Convert.ToDouble(ds.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
            }
            return nExcessAmt;
        }

        /// <summary>
        /// Returns the smallest period of the current code and year among rows that also match a
        /// tblClientMaster entry on nCodeNo. A minimum of 1 is mapped to 4, while a minimum of 3
        /// stays 3.
        /// </summary>
        private int nrPeriod()
        {
            clsDBConnection db = new clsDBConnection();
            DataSet dsRec = new DataSet();
            int nMin = 0;
            dsRec.Merge(db.setDataSet("Select min(nPeriod) as `MinPeriod` from  tblReturnTaxPeriod as a , tblClientMaster as b Where a.nCodeNo= " + clsCommon.vCodeNo + " and a.nCodeNo= b.nCodeno and a.nFinYear=" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));
            if (dsRec.Tables[0].Rows.Count > 0)
            {
                // MIN yields one row even when nothing matches; its null then reads as empty text,
                // and Convert.ToInt32 raises FormatException.
                nMin = Convert.ToInt32(dsRec.Tables[0].Rows[0]["MinPeriod"].ToString());
                if (nMin == 1)
                {
                    nMin = 4;
                }
            }
            return nMin;
        }
        /// <summary>
        /// Totals nAmtAdj of CST-nature RAO adjustments over the chosen return of every period in
        /// the year. It uses its own connection helper and DataSets and leaves the shared dSet
        /// alone.
        /// </summary>
        public double CSTDetailRAOSCH6()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            double dAmtAdj = 0;
            DataSet dsIRAO = new DataSet();
            double vPeriod = 0;
            dsIRAO.Merge(db.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));

            for (int i = 0; i <= (dsIRAO.Tables["tblReturnTaxPeriod"].Rows.Count - 1); i++)
            {
                vPeriod = Convert.ToDouble(dsIRAO.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                ds.Clear();

                // The sum column has no alias and is read by position 0. Each period's aggregate
                // returns one row, holding 0 when that period has no adjustments.
                ds.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  cNature='CST' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblVATTaxRAODetails"));

                if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {
                    dAmtAdj = (dAmtAdj + Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[0][0].ToString()));
                }
            }
            ds.Clear();

            return dAmtAdj;
        }

            /// <summary>
            /// Rebuilds the CST payment grid with one row per CST challan of each period's chosen
            /// return. The challan filter comes from tblOption, as in
            /// ComputationOfTaxPayableSchedule6Import. vGrRow runs across all periods, so later
            /// periods' rows follow earlier ones, while the serial number in column 0 restarts at 1
            /// for each period.
            /// </summary>
            public void TBAmtPaidSch6Import(DataGridView dataGridView1)
        {
            dSet.Clear();
            int Rows = 0;
            int vGrRow = 0;
            DataSet ds = new DataSet();
            double vPeriod = 0;

            System.Data.DataTable dtRec = new System.Data.DataTable();
            string vConF = "";
            // If any tblOption row has nCSTChallan = 1, every CST challan is listed; otherwise
            // only challans of type Advance are.
            dtRec = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);

            if (dtRec.Rows.Count > 0)
            {
                vConF = "";
            }
            else
            {
                vConF = " and cChallanType='Advance' ";
            }

            // Cleared after the option lookup; every row below is added fresh and counted by
            // vGrRow.
            dataGridView1.Rows.Clear();

            ds.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (ds.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(ds.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dSet.Clear();

                // All columns are selected because the loop reads nPeriod, payment and due dates,
                // the deposit and the interest from each challan row.
                dSet.Merge(obcon.setDataSet("SELECT * from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature = 'CST' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "  " + vConF + "", "tblVATTaxChallanDtl"));

                if (dSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {

                    for (int j1 = 0; j1 <= (dSet.Tables["tblVATTaxChallanDtl"].Rows.Count - 1); j1 += 1)
                    {
                        // The new row is written through vGrRow, which equals the number of rows
                        // added so far and so is this row's index.
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[vGrRow].Cells[0].Value = j1 + 1;
                        // Period start and end dates come from clsCommon helpers fed with the
                        // challan's own nPeriod.
                        dataGridView1.Rows[vGrRow].Cells[1].Value = clsCommon.StartDateSch(Convert.ToInt32(dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["nPeriod"].ToString()));
                        dataGridView1.Rows[vGrRow].Cells[2].Value = clsCommon.EndDateSch(Convert.ToInt32(dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["nPeriod"].ToString()));

                        string val = "";

                        // Return type of this period's chosen return, looked up again for each
                        // challan row: 0 shows Original, 1 Revised and 2 Fresh, and any other
                        // value leaves column 3 empty.
                        val = obcon.ExecuteResult("Select nReturnType from  tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "");

                        if (val.ToString() == "0")
                        {
                            dataGridView1.Rows[vGrRow].Cells[3].Value = "Original";
                        }
                        else if (val.ToString() == "1")
                        {
                            dataGridView1.Rows[vGrRow].Cells[3].Value = "Revised";
                        }
                        else if (val.ToString() == "2")
                        {
                            dataGridView1.Rows[vGrRow].Cells[3].Value = "Fresh";
                        }

                        // Stored as text: column 5 gets the payment date, 4 the deposit, 6 the due
                        // date and 7 the interest.
                        dataGridView1.Rows[vGrRow].Cells[5].Value = dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["cDateofPayment"].ToString();
                        dataGridView1.Rows[vGrRow].Cells[4].Value = dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["nAmtDeposited"].ToString();
                        dataGridView1.Rows[vGrRow].Cells[6].Value = dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["cDueDate"].ToString();
                        dataGridView1.Rows[vGrRow].Cells[7].Value = dSet.Tables["tblVATTaxChallanDtl"].Rows[j1]["nIntAmount"].ToString();
                        vGrRow += 1;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the CST RAO adjustment grid from each period's chosen return, one row per
        /// adjustment with its RAO number, adjusted amount and payment date. vGrRow counts rows
        /// across periods, while the number in column 0 restarts at 1 for each period.
        /// </summary>
        public void TBRAOSch6Import(DataGridView dataGridView1)
        {
            dSet.Clear();
            dataGridView1.Rows.Clear();
            DataSet ds = new DataSet();
            double vPeriodRAO = 0;
            int vGrRow = 0;
            ds.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));

            for (int i = 0; i < ds.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                      vPeriodRAO = Convert.ToDouble(ds.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                dSet.Clear();
                // All columns of the CST-nature RAO rows; cRAONo, nAmtAdj and cDateofPaymentRAO go
                // to columns 1 to 3 as text.
                dSet.Merge(obcon.setDataSet("SELECT * from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cNature = 'CST' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodRAO) + "" + "  and nPeriod=" + vPeriodRAO + "", "tblVATTaxRAODetails"));

                if (dSet.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                {

                    int cnt = dSet.Tables["tblVATTaxRAODetails"].Rows.Count;
                    for (int j = 0; j < dSet.Tables["tblVATTaxRAODetails"].Rows.Count; j++)
                    {
                        // The serial number is written to row vGrRow before Rows.Add, so a row
                        // must already exist at that index when the loop starts; on a cleared grid
                        // that row is the trailing new-row entry.
                        dataGridView1.Rows[vGrRow].Cells[0].Value = j + 1;

                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[vGrRow].Cells[1].Value = dSet.Tables["tblVATTaxRAODetails"].Rows[j]["cRAONo"].ToString();
                        dataGridView1.Rows[vGrRow].Cells[2].Value = dSet.Tables["tblVATTaxRAODetails"].Rows[j]["nAmtAdj"].ToString();
                        dataGridView1.Rows[vGrRow].Cells[3].Value = dSet.Tables["tblVATTaxRAODetails"].Rows[j]["cDateofPaymentRAO"].ToString();
                        vGrRow += 1;
                    }

                    // After each period's adjustments, cnt + 1 goes into column 0 of the row at
                    // index cnt, counted from the top of the grid; for example, three adjustments
                    // write 4 into row 3.
                    dataGridView1.Rows[cnt].Cells[0].Value = cnt + 1;
                }

            }
        }

        /// <summary>
        /// Sums local-sale figures over the chosen return of every period. For each period it adds
        /// three tblSalesPurchases columns (branch transfer, job-work charge, other allowed
        /// charges) and the per-period helper totals: goods returned, VAT collected, tblOnGoingDtl
        /// tax, net turnover, and tax-free and branch-consignment details of form type Sale. The
        /// result fills row 2 of the turnover grid.
        /// </summary>
        public double LocalSale()
        {
            double nGrandTotal = 0;
            double nIssueAmount = 0;
            double nTotalInputTax = 0;
            DataSet dsRec = new DataSet();
            double vPeriodAnnual = 0;
            dsRec.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsRec.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriodAnnual = Convert.ToDouble(dsRec.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dSet.Clear();
                dSet.Merge(obcon.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + "" + "  and nPeriod=" + vPeriodAnnual + " " + "", "tblInputTaxCredit"));

                if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    nIssueAmount = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                }

                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select nSalesBCTransfer, nSalesTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + "" + "  and nPeriod=" + vPeriodAnnual + "", "tblSalesPurchases"));

                if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    nTotalInputTax = Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                }

                // Each helper takes the period and its return ID and queries just that pair, so
                // FetchMaxReturnID runs again for every helper. vatPayAnnualSch66 counts
                // tblOnGoingDtl tax only, whereas the all-period vatPay used by GrandTotalCalc
                // also adds tblSaleoutputDetails tax.
                nGrandTotal = nGrandTotal + nTotalInputTax + Convert.ToDouble(SalesGoodsReturnAnnualCSTSch1(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual)) + Convert.ToDouble(CompSalesVATCollectedAnnualSch1(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual)) + Convert.ToDouble(vatPayAnnualSch66(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual)) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch1(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual)) + Convert.ToDouble(vTaxFreeDetail(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual, "Sale")) + Convert.ToDouble(vTaxFreeGoodsDetail(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual, "Sale")) + Convert.ToDouble(vTaxFreeGoodsDetailBranchCon(obCommon.FetchMaxReturnID(vPeriodAnnual), vPeriodAnnual, "Sale"));
            }
            return nGrandTotal;
        }
        /// <summary>
        /// Builds the consolidated annual figure for row 1. For each period it collects CST
        /// collected on tax-excluded interstate sales and four tblSalesPurchases columns. It then
        /// adds the totals of seven helpers, each of which loops over all periods again.
        /// </summary>
        private double GrandTotalCalc()
        {
            DataSet dsRec = new DataSet();
            double CSTCollectedAnnual = 0;
            double vPeriodAnnual = 0;
            double nTypeDealer = 0;
            double ConsolidatedNetTax = 0;
            double nSumTax = 0;
            double nValue = 0;
            DataSet ds = new DataSet();
            DataSet dsDealer = new DataSet();
            ClsNewFunctionForSch3 OBJ = new ClsNewFunctionForSch3();

            dsRec.Clear();
            ds.Clear();

            dsRec.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsRec.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriodAnnual = Convert.ToDouble(dsRec.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsDealer.Clear();

                dsDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + "" + "  and nPeriod=" + vPeriodAnnual + "", "tblReturnTaxPeriod"));

                // With no tblReturnTaxPeriod row for this period and return, Rows[0] raises
                // IndexOutOfRangeException; with several distinct dealer types, only the first is
                // taken.
                nTypeDealer = Convert.ToDouble(dsDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();

                // The IIF(ISNULL(...)) aggregate gives one row holding 0 when no tax-excluded
                // interstate sale exists, so such a period adds nothing.
                ds.Merge(obcon.setDataSet("Select IIF(ISNULL(Sum(nCSTCollected)),0,Sum(nCSTCollected)) as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + " and nPeriod =" + vPeriodAnnual + " And nTaxIncluded=0 " + "", "tblTaxableInterstateSale"));

                if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    CSTCollectedAnnual += Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["nCSTCollected"].ToString());
                }

                ds.Clear();

                // Each column is wrapped in IIF(ISNULL(...),0,...), so nulls arrive as 0. Branch
                // transfer, job-work charge, other allowed charges and exempt turnover are summed,
                // so 100 + 20 + 5 + 300 adds 425.
                ds.Merge(obcon.setDataSet("Select IIF(ISNULL(nSalesBCTransfer ),0,(nSalesBCTransfer )) as `nSalesBCTransfer`,IIF(ISNULL(nSalesTaxFreeTurnover ),0,(nSalesTaxFreeTurnover )) as `nSalesTaxFreeTurnover`,IIF(ISNULL(nSalesJobWorkCharge ),0,(nSalesJobWorkCharge )) as `nSalesJobWorkCharge`,IIF(ISNULL(nSalesOthAllowChrg ),0,(nSalesOthAllowChrg )) as `nSalesOthAllowChrg`,IIF(ISNULL(nSalesExemptTurnover ),0,(nSalesExemptTurnover )) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + "" + "  and nPeriod=" + vPeriodAnnual + "", "tblSalesPurchases"));

                if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    nValue = nValue + (Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                }
                ds.Clear();

                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriodAnnual) + "" + " and nPeriod =" + vPeriodAnnual + " " + "", "tblSaleoutputDetails"));

                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {
                    nSumTax = nSumTax + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }

            }

            // The seven helpers each run a full pass over the year's periods; their totals,
            // together with the CST collected and nValue, make up the consolidated figure.
            ConsolidatedNetTax = Convert.ToDouble(SalesGoodsReturnAnnualCSTSch()) + Convert.ToDouble(NetturnSalesAgTaxIncAnnualSch()) + Convert.ToDouble(InterStateSaleTotal()) + Convert.ToDouble(TaxableInterStateTot()) + Convert.ToDouble(CompSalesVATCollected()) + Convert.ToDouble(vatPay()) + CSTCollectedAnnual + Convert.ToDouble(vTaxFreeDetailSale()) + nValue;

            // The double is turned into text and handed to Program.val, and that result is what
            // the method returns.
            ConsolidatedNetTax = Program.val(ConsolidatedNetTax + "");

            return (ConsolidatedNetTax);
        }

        /// <summary>
        /// Annual total of goods returned over each period's chosen return. It adds goods returned
        /// on tax-included tblSalesWithinInvoice rows, goods returned plus sales-return tax on
        /// tax-excluded ones, and the Sale-form nLessGoodsRet sums of tblDetailTaxFree and
        /// tblDetailBranchCon. Example for one period: 100 included, 50 excluded with 5 tax, 20
        /// tax-free and 10 branch give 185.
        /// </summary>
        public double SalesGoodsReturnAnnualCSTSch()
        {
            DataSet ds = new DataSet();
            ClsVAT objVAT = new ClsVAT();
            ClsCST objCST = new ClsCST();
            DataSet dsAnualPeriod = new DataSet();
            DataSet dsTypeDealer = new DataSet();
            dsAnualPeriod.Clear();

            double dPeriod = 0;
            double TotalRetGoods = 0, nTaxableAnnual = 0, nTaxableAnnualTaxFree = 0;
            double nTypeDealer;
            double nOutputTax = 0;

            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                dPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();

                // A period whose chosen return has no tblReturnTaxPeriod row makes the Rows[0]
                // read below raise IndexOutOfRangeException.
                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + "  and nPeriod=" + dPeriod, "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();

                // Tax-included rows (nTaxIncluded=1) contribute goods returned only; the next
                // query adds the sales-return tax just for tax-excluded rows.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + " and nPeriod =" + dPeriod + "  and nTaxIncluded=1 " + "", "tblSalesWithinInvoice"));

                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    TotalRetGoods = TotalRetGoods + Convert.ToDouble(Program.val(ds.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()));

                }
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as nGoodReturned,IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as nTaxSalesReturn  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + " and nPeriod =" + dPeriod + "  and nTaxIncluded=0 " + "", "tblSalesWithinInvoice"));

                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    TotalRetGoods = TotalRetGoods + Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0]["nGoodReturned"].ToString()) + Program.val(ds.Tables["tblSalesWithinInvoice"].Rows[0]["nTaxSalesReturn"].ToString());
                }

                ds.Clear();
                // Tax-free returns of form type Sale for the period's return, summed in SQL and 0
                // when none exist.
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + " and nPeriod =" + dPeriod + " and cFormType = 'Sale'", "tblDetailTaxFree"));

                if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    nTaxableAnnualTaxFree = nTaxableAnnualTaxFree + Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0][0].ToString());
                }
                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + " and nPeriod =" + dPeriod + " and cFormType = 'Sale'", "tblDetailBranchCon"));

                if (ds.Tables["tblDetailBranchCon"].Rows.Count > 0)
                {
                    // Branch-consignment returns are kept in nOutputTax and joined with the other
                    // two running totals after the loop.
                    nOutputTax = nOutputTax + Convert.ToDouble(ds.Tables["tblDetailBranchCon"].Rows[0][0].ToString());
                }
            }
            nTaxableAnnual = TotalRetGoods + nTaxableAnnualTaxFree + nOutputTax;
            return nTaxableAnnual;
        }

        /// <summary>
        /// Annual net turnover summed over each period's chosen return from several sources. These
        /// are the net turnover of tblSalesWithinInvoice and four turnover columns of tblSaleoutput
        /// passed through clsCommon.CheckNegative. tblOnGoing adds turnover of nature Work
        /// (summed), Lease (first row) and NewWork (first row, after its deductions).
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch()
        {
            DataSet ds = new DataSet();
            ClsNetTaxTurn objTaxT = new ClsNetTaxTurn();

            double dTotTax = 0;

            double dTotNetTax = 0, dTotAgric = 0, dTotJob = 0;
            double vOpr2 = 0;
            double dTotalOut = 0;
            DataSet dsTypeDealer = new DataSet();
            DataSet dsAnualPeriod = new DataSet();
            dsAnualPeriod.Clear();
            double vPeriod = 0;
            double nTypeDealer = 0;

            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();
                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod + " ", "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod, "tblSalesWithinInvoice"));

                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    dTotTax = dTotTax + Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
                }

                ds.Clear();
                // Four turnover columns of the first tblSaleoutput row, each null read as 0 and
                // added in SQL.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod, "tblSaleoutput"));

                if (ds.Tables["tblSaleoutput"].Rows.Count > 0)
                {
                    dTotalOut = dTotalOut + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0][0].ToString());
                }

                // dTotalOut runs across periods, and CheckNegative is applied to that running
                // total on each pass, so the value kept is CheckNegative of the year's total
                // rather than a sum of per-period results.
                dTotNetTax = clsCommon.CheckNegative(dTotalOut);

                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod + " ", "tblOnGoing"));

                if (ds.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    dTotAgric = dTotAgric + Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0][0].ToString());
                }

                ds.Clear();
                // A plain select: with several Lease rows, only the first row's turnover counts.
                ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod, "tblOnGoing"));
                if (ds.Tables["tblOnGoing"].Rows.Count > 0)
                {
                    dTotJob = dTotJob + Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0][0].ToString());
                }

                ds.Clear();

                // NewWork turnover less exempt turnover and the two deductions; for example, 1000
                // - (100 + 50 + 25) gives 825. The result is merged as tblOnGoing1 and read back
                // under that name.
                ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod =" + vPeriod, "tblOnGoing1"));

                if (ds.Tables["tblOnGoing1"].Rows.Count > 0)
                {
                    vOpr2 = vOpr2 + Convert.ToDouble(ds.Tables["tblOnGoing1"].Rows[0][0].ToString());
                }
            }
            dTotTax = dTotTax + dTotNetTax + dTotAgric + dTotJob + vOpr2;

            return dTotTax;
        }

        /// <summary>
        /// Adds, over every period's chosen return, the nine turnover columns of the first
        /// tblInterStateTurnover row, each null taken as 0 inside the SQL. A period with no such
        /// row adds nothing.
        /// </summary>
        public double InterStateSaleTotal()
        {
            DataSet ds = new DataSet();
            DataSet dsAnualPeriod = new DataSet();
            DataSet dsRec = new DataSet();
            dsAnualPeriod.Clear();
            double TotalTaxableInter = 0;
            double nTypeDealer;
            double vPeriod = 0;
            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsRec.Clear();
                dsRec.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsRec.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();
                // Example: branch transfer 100, export turnover 200 and exempt turnover 50, with
                // the other columns 0, add 350 for the period.
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nSalesBrTrans),0,(nSalesBrTrans))+IIF(ISNULL(nSalesExTurnover),0,(nSalesExTurnover))+IIF(ISNULL(nSalesDirectImport),0,(nSalesDirectImport))+IIF(ISNULL(nSalesOutState),0,(nSalesOutState))+IIF(ISNULL(nSalesTurnoverAgCE),0,(nSalesTurnoverAgCE))+IIF(ISNULL(nSalesTurnoverAgI),0,(nSalesTurnoverAgI))+IIF(ISNULL(nSalesTurnoverAgJ),0,(nSalesTurnoverAgJ))+IIF(ISNULL(nSalesTurnoverExmpt),0,(nSalesTurnoverExmpt))+IIF(ISNULL(nSalesOthExmptTurnover),0,(nSalesOthExmptTurnover))  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod = " + vPeriod + " ", "tblInterStateTurnover"));

                if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    TotalTaxableInter = TotalTaxableInter + Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0][0].ToString());
                }
            }
            ds.Clear();

            return TotalTaxableInter;
        }

        /// <summary>
        /// Sums, over each period's chosen return, the gross turnover of all taxable interstate
        /// sales plus the sales-return tax of tax-excluded ones; for example, 10000 gross and 40
        /// return tax add 10040.
        /// </summary>
        public double TaxableInterStateTot()
        {
            DataSet ds = new DataSet();
            DataSet dsAnualPeriod = new DataSet();
            DataSet dsTypeDealer = new DataSet();
            dsAnualPeriod.Clear();
            double vPeriod = 0;
            double nTypeDealer = 0;
            double nTot = 0;

            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();
                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod = " + vPeriod + " " + "", "tblTaxableInterstateSale"));

                if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nTot = nTot + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }
                ds.Clear();

                ds.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + " and nPeriod = " + vPeriod + " And nTaxIncluded=0" + "", "tblTaxableInterstateSale"));

                if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
                {
                    nTot = nTot + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
                }

            }
            return nTot;
        }

        /// <summary>
        /// For each period's chosen return, takes the first tblDetailTaxFree row of form type Sale
        /// and adds its goods turnover less goods returned, with nulls counted as 0; for example,
        /// 800 turnover with 30 returned adds 770.
        /// </summary>
        public double vTaxFreeDetailSale()
        {
            DataSet ds = new DataSet();
            DataSet dsAnualPeriod = new DataSet();
            DataSet dsTypeDealer = new DataSet();
            dsAnualPeriod.Clear();

            double dPeriod = 0;
            double TotalRetGoods = 0, nTaxableAnnual = 0;
            double nTypeDealer;

            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  ", "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                dPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();

                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + "  and nPeriod=" + dPeriod + "", "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(dPeriod) + "" + "  and nPeriod=" + dPeriod + " and cFormType = 'Sale'", "tblDetailTaxFree"));

                if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
                {
                    TotalRetGoods = TotalRetGoods + Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
                }
            }
            nTaxableAnnual = TotalRetGoods;
            return nTaxableAnnual;
        }

        /// <summary>
        /// Year total of nVATCollected in tblSaleswithIninvoice over each period's chosen return;
        /// each per-period aggregate yields 0 when nothing matches.
        /// </summary>
        public double CompSalesVATCollected()
        {
            DataSet ds = new DataSet();
            DataSet dsAnualPeriod = new DataSet();
            DataSet dsTypeDealer = new DataSet();
            dsAnualPeriod.Clear();
            double VATCollectedAnnual = 0;
            double vPeriod = 0;
            double nTypeDealer = 0;


            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();
                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + "", "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();

                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblSaleswithIninvoice"));

                if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
                {
                    VATCollectedAnnual = VATCollectedAnnual + Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
                }
            }
            ds.Clear();

            return VATCollectedAnnual;
        }

        /// <summary>
        /// Year total of tax: nTax of tblSaleoutputDetails and nTaxAmount of tblOnGoingDtl, each
        /// summed over every period's chosen return, then added together after the loop.
        /// </summary>
        public double vatPay()
        {
            DataSet ds = new DataSet();

            DataSet dsAnualPeriod = new DataSet();
            DataSet dsTypeDealer = new DataSet();

            dsAnualPeriod.Clear();
            double VATPayable = 0;
            double vPeriod = 0;
            double nTypeDealer = 0;
            double nOnGoingVat = 0;

            dsAnualPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));

            for (int j = 0; j <= (dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1); j += 1)
            {
                vPeriod = Convert.ToDouble(dsAnualPeriod.Tables["tblReturnTaxPeriod"].Rows[j]["nPeriod"]);

                dsTypeDealer.Clear();

                dsTypeDealer.Merge(obcon.setDataSet("Select Distinct nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod, "tblReturnTaxPeriod"));

                nTypeDealer = Convert.ToDouble(dsTypeDealer.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                ds.Clear();
                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblSaleoutputDetails"));

                if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
                {

                    nOnGoingVat = nOnGoingVat + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
                }

                ds.Clear();

                ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + "" + "  and nPeriod=" + vPeriod + " " + "", "tblOnGoingDtl"));

                if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
                {
                    VATPayable = VATPayable + Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
                }
            }

            VATPayable = nOnGoingVat + VATPayable;

            return VATPayable;
        }

        /// <summary>
        /// Goods turnover less goods returned of the first tblDetailBranchCon row for the given
        /// return ID, period and form type, or 0 when none matches. A null vFormType becomes an
        /// empty string, and single quotes are doubled, so a form type such as a'b is matched as
        /// the literal text a'b.
        /// </summary>
        public double vTaxFreeDetailBranchCon(double vRetID, double nPrd, string vFormType)
        {
            DataSet ds = new DataSet();

            double dSorce = 0;
            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType='" + (vFormType ?? "").Replace("'", "''") + "'  ", "tblDetailBranchCon"));

            if (ds.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                dSorce = dSorce + Convert.ToDouble(ds.Tables["tblDetailBranchCon"].Rows[0]["vDetail"].ToString());
            }
            return dSorce;
        }

        /// <summary>
        /// Goods returned alone, from the first tblDetailBranchCon row matching return ID, period
        /// and form type, or 0 when no row matches.
        /// </summary>
        public double vTaxFreeGoodsDetailBranchCon(double vRetID, double nPrd, string vFormType)
        {
            DataSet ds = new DataSet();
            double dGoodsDet = 0;
            ds.Clear();

            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "' ", "tblDetailBranchCon"));

            if (ds.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                dGoodsDet = Convert.ToDouble(ds.Tables["tblDetailBranchCon"].Rows[0]["GoodsDet"].ToString());
            }
            return dGoodsDet;
        }

        /// <summary>
        /// Reads tblDetailTaxFree in the way vTaxFreeDetailBranchCon reads tblDetailBranchCon:
        /// turnover less returns of the first row for the return, period and form type.
        /// </summary>
        public double vTaxFreeDetail(double vRetID, double nPrd, string vFormType)
        {
            DataSet ds = new DataSet();

            double dSorce = 0;
            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType='" + (vFormType ?? "").Replace("'", "''") + "'  ", "tblDetailTaxFree"));

            if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                dSorce = dSorce + Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
            }
            return dSorce;
        }
        /// <summary>
        /// Goods returned of the first tblDetailTaxFree row matching return, period and form type.
        /// LocalSale adds this on top of vTaxFreeDetail's net figure, so together they give that
        /// row's gross goods turnover: 770 + 30 = 800.
        /// </summary>
        public double vTaxFreeGoodsDetail(double vRetID, double nPrd, string vFormType)
        {
            DataSet ds = new DataSet();
            double dGoodsDet = 0;
            ds.Clear();

            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "' ", "tblDetailTaxFree"));

            if (ds.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                dGoodsDet = Convert.ToDouble(ds.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
            }
            return dGoodsDet;
        }




        /// <summary>
        /// One-period form of NetturnSalesAgTaxIncAnnualSch for the given return ID and period.
        /// Here CheckNegative sees only this period's tblSaleoutput total, whereas the annual form
        /// applies it to the running total across periods.
        /// </summary>
        public double NetturnSalesAgTaxIncAnnualSch1(double vRetID, double nPrd)
        {
            DataSet ds = new DataSet();
            ClsNetTaxTurn objTaxT = new ClsNetTaxTurn();

            double dTotTax = 0;
            double dTotNetTax = 0;
            double dTotAgric = 0;
            double dTotJob = 0;
            double vOpr2 = 0, dGrossAmt4 = 0;

            ds.Clear();

            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod =" + nPrd, "tblSalesWithinInvoice"));

            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                dTotTax = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }

            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTotalTurnoverRet),0,(nTotalTurnoverRet))+IIF(ISNULL(nTotalTrunoverSHV),0,(nTotalTrunoverSHV))+IIF(ISNULL(nTotalTrunoverRest),0,(nTotalTrunoverRest)) +IIF(ISNULL(nTotalTrunoverBaker),0,(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + vRetID + "" + " and nPeriod =" + nPrd, "tblSaleoutput"));

            if (ds.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                dGrossAmt4 = Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0][0].ToString());
            }

            dTotNetTax = clsCommon.CheckNegative(dGrossAmt4);

            dTotAgric = 0;

            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))   from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Work' and nReturnID=" + vRetID + "" + " and nPeriod =" + nPrd + " ", "tblOnGoing"));

            if (ds.Tables["tblOnGoing"].Rows.Count > 0)
            {
                dTotAgric = Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            ds.Clear();
            ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='Lease' and nReturnID=" + vRetID + "" + " and nPeriod =" + nPrd, "tblOnGoing"));
            if (ds.Tables["tblOnGoing"].Rows.Count > 0)
            {
                dTotJob = Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0][0].ToString());
            }

            ds.Clear();

            // NewWork turnover after its deductions, read through its alias nNetTurnOver from the
            // first matching row.
            ds.Merge(obcon.setDataSet("SELECT  IIF(ISNULL(nTurnOverExcTax),0,(nTurnOverExcTax)) - (IIF(ISNULL(nLessTurnoverExe),0,(nLessTurnoverExe)) + IIF(ISNULL(nLessDed6),0,(nLessDed6)) + IIF(ISNULL(nDed6A),0,(nDed6A)))  as `nNetTurnOver`  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cNature ='NewWork' and nReturnID=" + vRetID + "" + " and nPeriod =" + nPrd, "tblOnGoing"));

            if (ds.Tables["tblOnGoing"].Rows.Count > 0)
            {
                vOpr2 = Convert.ToDouble(ds.Tables["tblOnGoing"].Rows[0]["nNetTurnOver"].ToString());

            }
            dTotTax = dTotTax + dTotNetTax + dTotAgric + dTotJob + vOpr2;

            return dTotTax;
        }
        /// <summary>
        /// Sum of nVatPayable in tblSaleswithIninvoice for one return ID and period, or 0 when
        /// nothing matches.
        /// </summary>
        private double CompSalesTaxIncludedAnnualSch1(double vRetID, double nPrd)
        {
            DataSet ds = new DataSet();
            double TotalVatPay = 0;
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod= " + nPrd + " " + "", "tblSaleswithIninvoice"));

            if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                TotalVatPay = Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            return TotalVatPay;
        }
        /// <summary>
        /// Sum of nVATCollected for one return ID and period; LocalSale adds it for each period.
        /// </summary>
        private double CompSalesVATCollectedAnnualSch1(double vRetID, double nPrd)
        {
            DataSet ds = new DataSet();
            double TotalVatPay = 0;
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod= " + nPrd + " " + "", "tblSaleswithIninvoice"));

            if (ds.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                TotalVatPay = Convert.ToDouble(ds.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            return TotalVatPay;
        }
        /// <summary>
        /// Goods returned over all tblSalesWithinInvoice rows of the given return and period, plus
        /// the sales-return tax of tax-excluded rows; for example, 200 returned and 8 tax give 208.
        /// CSTOnGoods stays 0.
        /// </summary>
        private double SalesGoodsReturnAnnualCSTSch1(double vRetID, double Period1)
        {
            DataSet ds = new DataSet();
            ClsVAT objVAT = new ClsVAT();
            ClsCST objCST = new ClsCST();

            double RetAmt = 0;
            double CSTOnGoods = 0;
            double CSTAmt = 0;
            double CSTValueReturn = 0;

            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)),IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod =" + Period1 + " " + "", "tblSalesWithinInvoice"));

            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                RetAmt = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            ds.Clear();
            // nTaxIncluded=0 limits the return tax to tax-excluded rows; only column 0, the
            // goods-returned sum, is taken from the query above.
            ds.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nTaxIncluded=0 and nReturnID=" + vRetID + "" + " and nPeriod =" + Period1 + "", "tblSalesWithinInvoice"));

            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                CSTValueReturn = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }

            CSTAmt = RetAmt + CSTValueReturn + CSTOnGoods;
            return CSTAmt;
        }

        /// <summary>
        /// Tax of one return and period: nTax of tblSaleoutputDetails plus nTaxAmount of
        /// tblOnGoingDtl, queried through its own connection helper.
        /// </summary>
        private double vatPayAnnualSch1(double vRetID, double nPrd)
        {
            DataSet ds = new DataSet();
            clsDBConnection objCon = new clsDBConnection();

            double VATPay = 0;
            double TotalVATPayAmt = 0;
            double nOnGoingVat = 0;

            ds.Merge(objCon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + "" + " and nPeriod= " + nPrd + " " + "", "tblSaleoutputDetails"));

            if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nOnGoingVat = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            ds.Clear();
            ds.Merge(objCon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod= " + nPrd + " " + "", "tblOnGoingDtl"));

            if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                VATPay = Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }

            TotalVATPayAmt = nOnGoingVat + VATPay;
            return TotalVATPayAmt;
        }
        /// <summary>
        /// nTaxAmount of tblOnGoingDtl alone for one return and period. nTaxable6 stays 0, so the
        /// result equals that sum; LocalSale uses this form.
        /// </summary>
        private double vatPayAnnualSch66(double vRetID, double nPrd)
        {
            DataSet ds = new DataSet();
            clsDBConnection objCon = new clsDBConnection();

            double nTaxable6 = 0;
            double dTax6A = 0;
            double TotalVATPayAmt = 0;

            ds.Clear();
            ds.Merge(objCon.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + "" + " and nPeriod= " + nPrd + " " + "", "tblOnGoingDtl"));

            if (ds.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                dTax6A = Convert.ToDouble(ds.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }

            TotalVATPayAmt = nTaxable6 + dTax6A;

            return TotalVATPayAmt;
        }

    }
}
