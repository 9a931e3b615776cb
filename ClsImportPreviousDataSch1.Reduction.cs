/*
 * Rebuilds a reduction summary in a DataGridView from earlier returns stored in the database. The
 * cells being summed are first reset to "0". Then, for each distinct tax period of the current
 * code number and financial year, the method finds the dealer type on that period's latest return.
 * It adds that return's reduction-credit figures into grid rows 2 to 4. Totals therefore build up
 * across periods, so the reset must run before the period loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;


namespace ValraNex
{
    partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Writes into rows 2 to 4 and columns 2 to 5 of dataGridView1, so the grid must already
        /// have at least five rows and six columns. Only periods whose dealer type is 0, or 2 with
        /// schedule import enabled, add anything.
        /// </summary>
        public  void ImportReduction(DataGridView dataGridView1, Int32 vCol)
        {

           // oDS holds the period list, oDS1 one period's dealer type, and oDS2 one period's
           // reduction-credit row; each is reused inside the loop.
           DataSet oDS = new DataSet();
            DataSet oDS1 = new DataSet();
            DataSet oDS2 = new DataSet();

            double vPeriod = 0, vType = 0;

            oDS.Clear();
            oDS2.Clear();

            // Starts at row 2, so rows 0 and 1 keep their contents, while every later row,
            // including any past row 4, has columns 2 to 5 set to "0" and is not filled again
            // below.
            for (int i = 2; i <= dataGridView1.Rows.Count - 1; i++)
            {
                dataGridView1.Rows[i].Cells[2].Value = "0";
                dataGridView1.Rows[i].Cells[3].Value = "0";
                dataGridView1.Rows[i].Cells[4].Value = "0";
                dataGridView1.Rows[i].Cells[5].Value = "0";
            }
            // A null result from the option query is passed on as an empty string, and
            // vIsScheduleImported is later compared with 1 to decide whether type 2 periods count.
            double vIsScheduleImported = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            // Distinct removes duplicate period numbers, so each period's figures are added once
            // even if it has several returns.
            oDS.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));

            for (int i = 0; i < oDS.Tables["tblReturnTaxPeriod"].Rows.Count; i++)
            {
                vPeriod = Convert.ToDouble(oDS.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                oDS1.Clear();
                // The dealer type is read from the return that FetchMaxReturnID gives for this
                // period, not from every return of the period.
                oDS1.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod = " + vPeriod + "", "tblReturnTaxPeriod"));
                // Only the first matching row is read for the dealer type.
                vType = Convert.ToDouble(oDS1.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);

                // Type 0 periods are always added; type 2 periods only when the option flag equals
                // 1; any other type adds nothing.
                if (vType == 0)
                {
                    // Clearing is needed because Merge appends rows, and without it Rows[0] would
                    // keep returning the first period's figures.
                    oDS2.Clear();
                    oDS2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTaxFreeP),0,(nTaxFreeP))+IIF(ISNULL(nBuDisP),0,(nBuDisP))+IIF(ISNULL(nResCoP),0,(nResCoP))+IIF(ISNULL(nSalesLessP),0,(nSalesLessP))+IIF(ISNULL(nLiqMRPP),0,(nLiqMRPP))+IIF(ISNULL(nGTDEP),0,(nGTDEP))+IIF(ISNULL(nProTexP),0,(nProTexP)) as `T1`,IIF(ISNULL(nTaxFreeT),0,(nTaxFreeT))+IIF(ISNULL(nBuDisT),0,(nBuDisT))+IIF(ISNULL(nResCoT),0,(nResCoT))+IIF(ISNULL(nSalesLessT),0,(nSalesLessT))+IIF(ISNULL(nLiqMRPT),0,(nLiqMRPT))+IIF(ISNULL(nGTDET),0,(nGTDET))+IIF(ISNULL(nProTexT),0,(nProTexT)) as `T2` ,IIF(ISNULL(nPurLess531),0,(nPurLess531)) as `nPurLess531`,IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(nPurLess532),0,(nPurLess532)) as `nPurLess532`,IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) as `nTaxLess532`,IIF(ISNULL(nPurLess53),0,(nPurLess53)) as `nPurLess53`,IIF(ISNULL(nTaxLess53),0,(nTaxLess53)) as `nTaxLess53` from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod=" + vPeriod + " ", "tblReductionCredit"));

                    // A period with no reduction-credit row leaves the running totals unchanged.
                    if (oDS2.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        // Each cell is read back as text through Program.val and the period's
                        // value is added, so totals build up over the loop.
                        dataGridView1.Rows[2].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                        dataGridView1.Rows[3].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                        // Row 4 takes nPurLess53 plus T1. For example, with nPurLess53 = 100 and
                        // T1 = 40 in each of two periods, column 2 ends at 280.
                        dataGridView1.Rows[4].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString())+ Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T1"].ToString());

                        // Column 3 carries the tax amounts matching the purchase amounts in column
                        // 2, row for row.
                        dataGridView1.Rows[2].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                        dataGridView1.Rows[3].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                        dataGridView1.Rows[4].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T2"].ToString());

                        // Column 4 receives the same purchase figures as column 2, so the two
                        // columns end equal.
                        dataGridView1.Rows[2].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                        dataGridView1.Rows[3].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                        dataGridView1.Rows[4].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T1"].ToString());

                        // Column 5 repeats the tax figures of column 3 in the same way.
                        dataGridView1.Rows[2].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                        dataGridView1.Rows[3].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                        dataGridView1.Rows[4].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T2"].ToString());

                    }


                }
                else if (vType == 2)
                {
                    // Within a type 2 period, the option flag read before the loop decides whether
                    // anything is added.
                    if (vIsScheduleImported == 1)
                    {
                        // Cleared for the same reason as in the type 0 branch, since the previous
                        // period's row would otherwise stay first.
                        oDS2.Clear();
                        // Same query as the type 0 branch, keyed on this period's latest return
                        // ID.
                        oDS2.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nTaxFreeP),0,(nTaxFreeP))+IIF(ISNULL(nBuDisP),0,(nBuDisP))+IIF(ISNULL(nResCoP),0,(nResCoP))+IIF(ISNULL(nSalesLessP),0,(nSalesLessP))+IIF(ISNULL(nLiqMRPP),0,(nLiqMRPP))+IIF(ISNULL(nGTDEP),0,(nGTDEP))+IIF(ISNULL(nProTexP),0,(nProTexP)) as `T1`,IIF(ISNULL(nTaxFreeT),0,(nTaxFreeT))+IIF(ISNULL(nBuDisT),0,(nBuDisT))+IIF(ISNULL(nResCoT),0,(nResCoT))+IIF(ISNULL(nSalesLessT),0,(nSalesLessT))+IIF(ISNULL(nLiqMRPT),0,(nLiqMRPT))+IIF(ISNULL(nGTDET),0,(nGTDET))+IIF(ISNULL(nProTexT),0,(nProTexT)) as `T2` ,IIF(ISNULL(nPurLess531),0,(nPurLess531)) as `nPurLess531`,IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(nPurLess532),0,(nPurLess532)) as `nPurLess532`,IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) as `nTaxLess532`,IIF(ISNULL(nPurLess53),0,(nPurLess53)) as `nPurLess53`,IIF(ISNULL(nTaxLess53),0,(nTaxLess53)) as `nTaxLess53` from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(vPeriod) + " and nPeriod=" + vPeriod + " ", "tblReductionCredit"));

                        // No matching row means this type 2 period adds nothing.
                        if (oDS2.Tables["tblReductionCredit"].Rows.Count > 0)
                        {
                            // Same additions as the type 0 branch: columns 2 and 4 get the
                            // purchase amounts and columns 3 and 5 the tax amounts, with row 4
                            // also taking T1 or T2.
                            dataGridView1.Rows[2].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                            dataGridView1.Rows[3].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                            dataGridView1.Rows[4].Cells[2].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[2].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T1"].ToString());

                            dataGridView1.Rows[2].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                            dataGridView1.Rows[3].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                            dataGridView1.Rows[4].Cells[3].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[3].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T2"].ToString());

                            dataGridView1.Rows[2].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString());
                            dataGridView1.Rows[3].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString());
                            dataGridView1.Rows[4].Cells[4].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[4].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T1"].ToString());

                            dataGridView1.Rows[2].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[2].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString());
                            dataGridView1.Rows[3].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[3].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString());
                            dataGridView1.Rows[4].Cells[5].Value = Program.val(Convert.ToString(dataGridView1.Rows[4].Cells[5].Value)) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString()) + Convert.ToDouble(oDS2.Tables["tblReductionCredit"].Rows[0]["T2"].ToString());

                        }


                    }
                }



            }

        }

    }
}
