/*
 * Fills purchase annexure grids from the purchase register for the current code number and
 * financial year. Each import reads the distinct return periods in tblReturnTaxPeriod. For each
 * period it uses obCommon.FetchMaxReturnID to pick the latest return, so only that return's
 * purchases are summed, grouped by tax rate. Annex4Sch1Import and ImportFullSetOffSch1 also read
 * the dealer type of that return and the nSchImp option: type 0 periods are always taken, and type
 * 2 periods only when the option is 1. Results go straight into the DataGridView passed in,
 * filtered by clsCommon.vCodeNo and clsCommon.nFyear.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Builds a rate-wise summary of net purchases and net tax across all qualifying periods in
        /// one query, one grid row per rate. Cell 1 holds the rate, cells 2 and 4 the net
        /// purchases, and cells 3 and 5 the net tax. vCol only chooses which four cells are zeroed
        /// before the grid is emptied; the fill itself uses fixed columns.
        /// </summary>
        public void Annex4Sch1Import(DataGridView dataGridView1, int vCol)
        {
            System.Data.DataSet oDS = new System.Data.DataSet();
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            System.Data.DataSet oDS_FIS = new System.Data.DataSet();
            oDS_FIS.Clear();

            ClsScheduleMain ovsd = new ClsScheduleMain();
            // ClsScheduleMain.Annexure1 runs on the grid before anything else here; ovsd is not
            // used again.
            ovsd.Annexure1(dataGridView1);

            for (int r = 0; r <= dataGridView1.Rows.Count - 1; r++)
            {
                dataGridView1.Rows[r].Cells[vCol].Value = "0";
                dataGridView1.Rows[r].Cells[vCol + 1].Value = "0";
                dataGridView1.Rows[r].Cells[vCol + 2].Value = "0";
                dataGridView1.Rows[r].Cells[vCol + 3].Value = "0";
            }
            int j = 0;
            double nDelear = 0;
            double nPeriod = 0;
            // Rows.Clear removes every row, including those just zeroed, so the grid ends up
            // holding only what the query below returns.
            dataGridView1.Rows.Clear();
            String strPEriod = "";
            oDS.Clear();
            // nSchImp from tblOption decides whether dealer type 2 periods are included; a null
            // result becomes an empty string before Program.val converts it.
            double nOption = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            // One row per distinct period for the current code number and financial year; the loop
            // below visits each once.
            oDS.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int i = 0; i < oDS.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                nPeriod = Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                oDSPeriod.Clear();
                // The dealer type comes only from the latest return of the period; Rows[0] expects
                // that return to have a row in tblReturnTaxPeriod.
                oDSPeriod.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod, "tblReturnTaxPeriod"));
                nDelear = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                

                // Type 0 periods always join the filter. Each adds a bracketed pair of period and
                // latest return ID, joined by "or". Example: periods 1 and 2 with latest returns 5
                // and 7 give "(nPeriod = 1 and  nReturnid =5) or  (nPeriod = 2 and  nReturnid
                // =7)".
                if (nDelear == 0)
                {
                    
                    if (strPEriod.Length > 0)
                        strPEriod = strPEriod + " or  (nPeriod = " + Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                    else
                        strPEriod = "(nPeriod = " + Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                }
                // Type 2 periods join on the same terms only when nSchImp is 1; any other dealer
                // type never enters the filter.
                if (nDelear == 2)
                {
                    if (nOption == 1)
                    {
                        if (strPEriod.Length > 0)
                            strPEriod = strPEriod + " or  (nPeriod = " + Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                        else
                            strPEriod = "(nPeriod = " + Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]) + " and  nReturnid =" + obCommon.FetchMaxReturnID(Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"])) + ")";
                    }
                }


            }
            // With no qualifying period the method returns here, leaving the grid empty after the
            // Clear above.
            if (strPEriod == "")
                return;
            // The outer brackets keep the "or" chain grouped, so the code number and year
            // conditions apply to every period in it rather than only the first.
            strPEriod = "(" + strPEriod + ")";

            oDS.Clear();
            // IIF(ISNULL(...)) returns 0 instead of null for a rate whose sums are null, and
            // backticks quote the aliases in this Access-style SQL. Grouping by nRate gives one
            // row per distinct rate over all selected periods together, not per period.
            oDS_FIS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,nRate, IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and " + strPEriod + "  group by nRate  ", "tblPurchaseRegister"));
                if (oDS_FIS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    j = j + oDS_FIS.Tables["tblPurchaseRegister"].Rows.Count;
                    // nFlagPurchase is true only while the rows are added. It is set back to false
                    // afterwards whether or not any rows came back.
                    clsCommon.nFlagPurchase = true;
                    for (int r = 0; r <= oDS_FIS.Tables["tblPurchaseRegister"].Rows.Count - 1; r++)
                    {
                        // Rows.Add(1) on the cleared grid puts each new row at index r, matching
                        // the result row being copied.
                        dataGridView1.Rows.Add(1);
                        // The rate goes through a string and Program.val and is shown with two
                        // decimals; for example, 12.5 becomes "12.50".
                        dataGridView1.Rows[r].Cells[1].Value = Convert.ToDouble(Program.val(oDS_FIS.Tables["tblPurchaseRegister"].Rows[r]["nRate"] + "")).ToString("0.00");
                        dataGridView1.Rows[r].Cells[2].Value = oDS_FIS.Tables["tblPurchaseRegister"].Rows[r]["nNetPurchases"].ToString();
                        dataGridView1.Rows[r].Cells[4].Value = oDS_FIS.Tables["tblPurchaseRegister"].Rows[r]["nNetPurchases"].ToString();
                        dataGridView1.Rows[r].Cells[3].Value = oDS_FIS.Tables["tblPurchaseRegister"].Rows[r]["nNetTax"].ToString();
                        dataGridView1.Rows[r].Cells[5].Value = oDS_FIS.Tables["tblPurchaseRegister"].Rows[r]["nNetTax"].ToString();
                    }
                }
                clsCommon.nFlagPurchase = false;
        }

        /// <summary>
        /// Adds net purchases per rate into column vCol of grid rows whose rate is already present,
        /// period by period, and appends a row for any rate not yet present. Totals build up across
        /// periods: a row showing "12.50" that gets 1000 from one period and 500 from another ends
        /// at 1500.
        /// </summary>
        public void ImportFullSetOffSch1(DataGridView dataGridView1, int vCol)
        {
            System.Data.DataSet oDS = new System.Data.DataSet();
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            System.Data.DataSet oDSReturn = new System.Data.DataSet();
            double nPeriod = 0;
            double nDelear = 0;
            oDS.Clear();
            bool flag = false;
            ClsScheduleMain ovsd = new ClsScheduleMain();
            // ClsScheduleMain.AnnexureFullSetOff runs on the grid first. The loop below then
            // resets only column vCol, so every row it leaves starts that column at "0".
            ovsd.AnnexureFullSetOff(dataGridView1);
            for (int r = 0; r <= dataGridView1.Rows.Count - 1; r++)
            {
                dataGridView1.Rows[r].Cells[vCol].Value = "0";
            }
            double nOption = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            oDSPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int i = 0; i <= oDSPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
            nPeriod = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
            oDSReturn.Clear();
            oDSReturn.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod, "tblReturnTaxPeriod"));
            nDelear = Convert.ToDouble(oDSReturn.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
            // Type 0 periods are always imported; type 2 periods go through the else branch below.
            if (nDelear == 0)
            {
                // Clearing before each Merge leaves only the current period's grouped rows in the
                // table.
                oDS.Clear();
                oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetTurnOver`,nRate,IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    int nTotalImportRows = oDS.Tables["tblPurchaseRegister"].Rows.Count;
                    for (int r = 0; r <= Convert.ToInt32(oDS.Tables["tblPurchaseRegister"].Rows.Count) - 1; r++)
                    {
                        for (int u = 0; u <= dataGridView1.Rows.Count - 1; u++)
                        {
                            // Both sides are formatted to two decimals, so 12.5 from the database
                            // matches a grid cell holding "12.50" or "12.5". Every matching grid
                            // row is increased, not only the first.
                            if (Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00") == Program.val(dataGridView1.Rows[u].Cells[1].Value + "").ToString("0.00"))
                            {
                                flag = true;
                                dataGridView1.Rows[u].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[u].Cells[vCol].Value) + Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());

                            }

                        }

                        // No grid row had this rate, so a row is appended. Rows.Count - 2
                        // addresses it because the grid's last row is the empty new-row
                        // placeholder that Rows.Add inserts before. A stored rate of "0" is shown
                        // as a blank cell.
                        if (!flag)
                        {
                            dataGridView1.Rows.Add(1);
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = (oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"].ToString() == "0" ? " " : Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00"));
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[vCol].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());
                        }
                        // flag is reset for every result row, so a match for one rate does not
                        // stop the next unmatched rate from getting its own row.
                        flag = false;
                        // The first cell of the last row receives the current row count.
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;

                    }
                }
            }
            else if (nDelear == 2)
            {

                    // The same lookup, matching and appending as the type 0 branch, run only when
                    // nSchImp is 1; other dealer types add nothing for the period.
                    if (nOption == 1)
                    {
                        oDS.Clear();
                        oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetTurnOver`,nRate,IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                        if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            int nTotalImportRows = oDS.Tables["tblPurchaseRegister"].Rows.Count;
                            for (int r = 0; r <= Convert.ToInt32(oDS.Tables["tblPurchaseRegister"].Rows.Count) - 1; r++)
                            {
                                for (int u = 0; u <= dataGridView1.Rows.Count - 1; u++)
                                {
                                    if (Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00") == Program.val(dataGridView1.Rows[u].Cells[1].Value + "").ToString("0.00"))
                                    {
                                        flag = true;
                                        dataGridView1.Rows[u].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[u].Cells[vCol].Value) + Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());

                                    }

                                }

                                if (!flag)
                                {
                                    dataGridView1.Rows.Add(1);
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = (oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"].ToString() == "0" ? " " : Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00"));
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[vCol].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());
                                }
                                flag = false;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;

                            }
                        }
                    }
            }

            }
        }
        /// <summary>
        /// Adds net purchases per rate into column 4. Rate 12.5 is fixed to row 0 and rate 4 to row
        /// 1, so the grid must already hold at least two rows. Every period is taken, with no
        /// dealer type or nSchImp check, and only net purchases are queried.
        /// </summary>
        public void Annex4Sch2Import(DataGridView dataGridView1)
        {
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            System.Data.DataSet oDS = new System.Data.DataSet();
            double nPeriod = 0;
            oDS.Clear();
            bool flag = false;
            ClsScheduleMain ovsd = new ClsScheduleMain();
            for (int r = 0; r <= dataGridView1.Rows.Count - 1; r++)
            {
                // Column 4 of every existing row is reset to "0" so the additions below start from
                // zero.
                dataGridView1.Rows[r].Cells[4].Value = "0";
            }

            oDSPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int i = 0; i <= oDSPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                nPeriod = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                oDS.Clear();
                oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetTurnOver`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    int nTotalImportRows = oDS.Tables["tblPurchaseRegister"].Rows.Count;
                    for (int r = 0; r <= Convert.ToInt32(oDS.Tables["tblPurchaseRegister"].Rows.Count) - 1; r++)
                    {
                        // The rate is compared as the database value's own string. 12.5 must print
                        // as "12.5" and 4 as "4" for these fixed rows to be chosen; any other form
                        // falls to the else branch.
                        if (oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"].ToString() == "12.5")
                        {
                            dataGridView1.Rows[0].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00");
                            dataGridView1.Rows[0].Cells[4].Value = Convert.ToDouble(dataGridView1.Rows[0].Cells[4].Value) + Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());
                        }
                        else if (oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"].ToString() == "4")
                        {

                            dataGridView1.Rows[1].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00");
                            dataGridView1.Rows[1].Cells[4].Value = Convert.ToDouble(dataGridView1.Rows[1].Cells[4].Value) + Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());
                        }
                        else
                        {
                            // For other rates, u - 1 runs from row 0 to row Count - 2, so the last
                            // row is never compared. The grid cell is compared as text against the
                            // two-decimal rate.
                            for (int u = 1; u <= dataGridView1.Rows.Count - 1; u++)
                            {
                                if (Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00") == dataGridView1.Rows[u - 1].Cells[1].Value.ToString())
                                {
                                    flag = true;
                                }

                            }
                            if (!flag)
                            {
                                // An appended row sits at Count - 2, just before the trailing
                                // new-row placeholder, and gets the two-decimal rate.
                                dataGridView1.Rows.Add(1);
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nRate"]).ToString("0.00");
                            }
                            // The amount is added to cell 4 of the row at Count - 2, the row just
                            // before the last.
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = Convert.ToDouble(dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value) + Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[r]["nNetTurnOver"].ToString());

                        }
                        // The first cell of the last row receives the current row count after each
                        // result row.
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = dataGridView1.Rows.Count;
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the grid's contents with one row per rate: serial number, two-decimal rate and
        /// net purchases of the latest return. Periods are read in turn; no dealer type or option
        /// check applies.
        /// </summary>
        public void Annex1Sch1Import(DataGridView dataGridView1)
        {
            System.Data.DataSet oDS = new System.Data.DataSet();
            int i = 0;
            int x = 0;
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            double nPeriod = 0;
            oDSPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int k = 0; k <= oDSPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; k++)
            {
                nPeriod = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[k]["nPeriod"]);
                // oDS is not cleared between periods, so its table can still hold rows from
                // earlier periods when the grid is rebuilt below.
                oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    // The grid is cleared and rebuilt for each period that returns rows, so only
                    // the last rebuild remains on screen.
                    dataGridView1.Rows.Clear();
                    // Rows.Add(n) returns the index of the last row added; adding 3 rows to the
                    // empty grid gives i = 2.
                    i = dataGridView1.Rows.Add(oDS.Tables["tblPurchaseRegister"].Rows.Count);

                    for (x = 0; x <= oDS.Tables["tblPurchaseRegister"].Rows.Count - 1; x++)
                    {
                        dataGridView1.Rows[x].Cells[0].Value = x + 1;
                        dataGridView1.Rows[x].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[x]["nRate"]).ToString("0.00");
                        dataGridView1.Rows[x].Cells[2].Value = oDS.Tables["tblPurchaseRegister"].Rows[x]["nNetPurchases"].ToString();
                    }
                    // Rows[i + 1] is the row after those added, the new-row placeholder, and gets
                    // the next serial number: with i = 2 it is row 3, numbered 4. Without that
                    // trailing row this index would be out of range.
                    dataGridView1.Rows[i+1].Cells[0].Value = i + 2;
                }
            }
        }
        /// <summary>
        /// Same steps as Annex1Sch1Import: per period, the latest return's net purchases grouped by
        /// rate are merged into oDS. The grid is then rebuilt with serial number, rate and amount
        /// in cells 0 to 2.
        /// </summary>
        public void Annex2Sch1Import(DataGridView dataGridView1)
        {
            System.Data.DataSet oDS = new System.Data.DataSet();
            int i = 0;
            int x = 0;
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            double nPeriod = 0;
            oDSPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int k = 0; k <= oDSPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; k++)
            {
                nPeriod = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[k]["nPeriod"]);
                oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`, nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    dataGridView1.Rows.Clear();
                    i = dataGridView1.Rows.Add(oDS.Tables["tblPurchaseRegister"].Rows.Count);

                    for (x = 0; x <= oDS.Tables["tblPurchaseRegister"].Rows.Count - 1; x++)
                    {
                        dataGridView1.Rows[x].Cells[0].Value = x + 1;
                        dataGridView1.Rows[x].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[x]["nRate"]).ToString("0.00");
                        dataGridView1.Rows[x].Cells[2].Value = oDS.Tables["tblPurchaseRegister"].Rows[x]["nNetPurchases"].ToString();
                    }
                    // As above, the placeholder row after the added rows is numbered i + 2.
                    dataGridView1.Rows[i + 1].Cells[0].Value = i + 2;
                }
            }
        }
        /// <summary>
        /// Same import as Annex1Sch1Import: the grid is rebuilt from oDS for each period with rows,
        /// and the table is never cleared between periods.
        /// </summary>
        public void Annex3Sch1Import(DataGridView dataGridView1)
        {
            System.Data.DataSet oDS = new System.Data.DataSet();
            int i = 0;
            int x=0;
            
            System.Data.DataSet oDSPeriod = new System.Data.DataSet();
            double nPeriod = 0;
            oDSPeriod.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            for (int k = 0; k <= oDSPeriod.Tables["tblReturnTaxPeriod"].Rows.Count - 1; k++)
            {
                nPeriod = Convert.ToDouble(oDSPeriod.Tables["tblReturnTaxPeriod"].Rows[k]["nPeriod"]);
                oDS.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases`, nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " group by nRate ", "tblPurchaseRegister"));
                if (oDS.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {

                    dataGridView1.Rows.Clear();
                    i = dataGridView1.Rows.Add(oDS.Tables["tblPurchaseRegister"].Rows.Count);

                    for (x = 0; x <= oDS.Tables["tblPurchaseRegister"].Rows.Count - 1; x++)
                    {
                        dataGridView1.Rows[x].Cells[0].Value = x + 1;
                        dataGridView1.Rows[x].Cells[1].Value = Convert.ToDouble(oDS.Tables["tblPurchaseRegister"].Rows[x]["nRate"]).ToString("0.00");
                        dataGridView1.Rows[x].Cells[2].Value = oDS.Tables["tblPurchaseRegister"].Rows[x]["nNetPurchases"].ToString();
                    }
                    // The trailing placeholder row takes the next serial number, i + 2.
                    dataGridView1.Rows[i + 1].Cells[0].Value = i + 2;
                }
            }
            
        }
    }
}
