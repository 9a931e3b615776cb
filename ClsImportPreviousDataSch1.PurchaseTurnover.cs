/*
 * Fills one column of a purchase-turnover grid from stored return data for the current code number
 * and financial year. TurnoverofPurchaseSchedule1Import zeroes the column and puts a combined
 * figure from four helper methods into row 4. It then walks each distinct return period; for
 * periods whose dealer type qualifies, it adds that period's sums from tblInterStateTurnover and
 * tblSalesPurchases into rows 5 to 14 and rebuilds the row 1 total. For each qualifying period it
 * also records a figure through clsImportDataPart12.SaveDetails, after first deleting earlier
 * tblAuditSpecify rows for the same table id. vTaxFreeGoodsDetailBranchCon is a separate lookup
 * that returns one branch-consignment goods-return amount for a given return id, period and form
 * type.
 */
#region

using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace ValraNex
{
    internal partial class ClsImportPreviousDataSch1
    {
        /// <summary>
        /// Writes only the column at index vCol and leaves every other column alone. The grid needs
        /// at least 15 rows, because rows 1 to 14 are addressed by fixed index. Rows 5 to 14
        /// accumulate across periods, so they end up holding the sum over all qualifying periods
        /// rather than the figures of any single one.
        /// </summary>
        public void TurnoverofPurchaseSchedule1Import(DataGridView dataGridView1, int vCol)
        {
            // dset holds the period list and tset holds one period's dealer type. dsInterState is
            // a scratch DataSet that each summing query is merged into in turn.
            var dset = new DataSet();
            var tset = new DataSet();
            double nTypeDealer;
            var dsInterState = new DataSet();
            double nPeriod = 0;
            // Asaletot starts at 0 on each call and gathers net purchases across periods. Atot,
            // used alongside it, is not declared in this method, so it is a class member, and
            // whatever it holds on entry is carried into the row 1 total.
            double Asaletot = 0;
            dsInterState.Clear();
            var obobjImport = new clsImportDataPart12();
            // Resets the target column to "0" from row 1 down to the fourth-last row, leaving row
            // 0 and the last three rows untouched. With 18 rows, this covers rows 1 to 14.
            for (int i = 1, loopTo = dataGridView1.Rows.Count - 4; i <= loopTo; i++)
                dataGridView1.Rows[i].Cells[vCol].Value = "0";
            dataGridView1.Rows[14].Cells[vCol].Value = "0";
            // A null result becomes an empty string before Program.val. The value decides further
            // down whether dealer-type-2 periods are imported; only 1 lets them through.
            double nSchImp = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");
            // Row 4 is filled once, before the period loop, from four helper totals. Unlike rows 5
            // to 14, it does not grow per period.
            dataGridView1.Rows[4].Cells[vCol].Value = Conversions.ToDouble((Conversions.ToDouble(PurchaseGoodsReturnAnnualSch1()) + Conversions.ToDouble(PurchaseDetailTaxFree())) + PurchaseInterStateGoodsret() + PurchaseDetailTaxFreeBranchCon());
            // Collects each distinct period that has a return for the current code number and
            // financial year. The loop below runs once per row of this list.
            dset.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod"));
            // Removes earlier tblAuditSpecify rows that carry the table id the loop passes to
            // SaveDetails. This happens only when at least one period exists; with no periods, the
            // old rows stay.
            if (dset.Tables["tblReturnTaxPeriod"].Rows.Count > 0) obcon.exeSQLQuery("delete From tblAuditSpecify  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='TurnoverofPurchaseSchedule1'");
            for (int i = 0, loopTo1 = dset.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i <= loopTo1; i++)
            {
                nPeriod = Conversions.ToDouble(dset.Tables["tblReturnTaxPeriod"].Rows[i]["nPeriod"]);
                // tset is cleared on each pass so that, after the merge, Rows[0] is this period's
                // row and not one left over from an earlier period.
                tset.Clear();
                tset.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod, "tblReturnTaxPeriod"));
                // Takes the dealer type from the first matching row. If the period has no row for
                // that return id, Rows[0] throws.
                nTypeDealer = Conversions.ToDouble(tset.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                // Type 0 periods are always imported, and type 2 periods only when nSchImp is 1.
                // Any other type adds nothing and leaves row 1 as it was last computed.
                if (nTypeDealer == 0d)
                {
                    // An aggregate query without GROUP BY returns one row even when nothing
                    // matches. IIF(ISNULL(...),0,...) turns the empty sum into 0, so the check
                    // below normally passes and a period with no data adds zero.
                    dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(Sum(nPurchaseTaxInterState)),0,Sum(nPurchaseTaxInterState)) as `nPurchaseTaxInterState`,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod, "tblInterStateTurnover"));
                    if (dsInterState.Tables["tblInterStateTurnover"].Rows.Count > 0)
                    {
                        // Each row adds this period's sum to what the cell already holds. For
                        // example, three qualifying periods with high-seas sums of 100, 0 and 50
                        // leave row 5 at 150.
                        dataGridView1.Rows[5].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                        dataGridView1.Rows[6].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                        // Row 7 takes two columns at once. A taxable inter-state sum of 500 plus
                        // an other-exempt sum of 200 adds 700 to the cell.
                        dataGridView1.Rows[7].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                        dataGridView1.Rows[8].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                    }
                    // Clear empties every table in the scratch DataSet but keeps their schemas.
                    // Without it, the next Merge would append, and Rows[0] could still be a row
                    // from the previous query.
                    dsInterState.Clear();
                    // Rows 9 to 14 come from tblSalesPurchases in the same add-to-cell way, one
                    // row for each summed column.
                    dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(Sum(nPurchaseTaxFreeTurnover)),0,Sum(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod, "tblSalesPurchases"));
                    if (dsInterState.Tables["tblSalesPurchases"].Rows.Count > 0)
                    {
                        dataGridView1.Rows[9].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                        dataGridView1.Rows[10].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[10].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                        dataGridView1.Rows[11].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());
                        dataGridView1.Rows[12].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[12].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                        dataGridView1.Rows[13].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[13].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                        dataGridView1.Rows[14].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[14].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                        // Passes this period's nPurchaseOthAllowChrg sum as both numeric
                        // arguments, with the label "Other Details". It runs once per qualifying
                        // period, after the delete above.
                        obobjImport.SaveDetails("TurnoverofPurchaseSchedule1", Program.val(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() ?? ""), Program.val(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() ?? ""), "Other Details");
                    }
                    dsInterState.Clear();
                    // The net tax summed from tblPurchaseRegister goes into Atot, not into any
                    // grid row.
                    dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                    if (dsInterState.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        Atot = Atot + Conversions.ToDouble(dsInterState.Tables["tblPurchaseRegister"].Rows[0]["nNetTax"].ToString());
                    }
                    dsInterState.Clear();
                    // Net purchases from the same table are queried separately and gathered in
                    // Asaletot.
                    dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                    if (dsInterState.Tables["tblPurchaseRegister"].Rows.Count > 0)
                    {
                        Asaletot = Asaletot + Conversions.ToDouble(dsInterState.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                    }
                    // Row 1 is overwritten, not added to, with rows 4 to 14 plus Atot and
                    // Asaletot. Because those inputs are cumulative, the value left after the last
                    // qualifying period covers all of them. For example, rows 4 to 14 summing to
                    // 1,000 with Atot 50 and Asaletot 800 give 1,850. Row 1 stays 0 if no period
                    // qualifies.
                    dataGridView1.Rows[1].Cells[vCol].Value = Conversions.ToDouble((Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[4].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[5].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[6].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[7].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[8].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[9].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[10].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[11].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[12].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[13].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[14].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(Conversions.ToDouble(Atot)))) + Conversions.ToDouble(val(Conversions.ToString(Conversions.ToDouble(Asaletot))))));
                }
                else if (nTypeDealer == 2d)
                {
                    // Repeats the type 0 steps, but only when the option table enables the import.
                    // A change to the type 0 branch has to be mirrored here for type 2 figures to
                    // be built the same way.
                    if (nSchImp == 1d)
                    {
                        dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(Sum(nPurchaseTaxInterState)),0,Sum(nPurchaseTaxInterState)) as `nPurchaseTaxInterState`,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod, "tblInterStateTurnover"));
                        if (dsInterState.Tables["tblInterStateTurnover"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[5].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                            dataGridView1.Rows[6].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[6].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                            dataGridView1.Rows[7].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[7].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString()) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                            dataGridView1.Rows[8].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[8].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                        }
                        dsInterState.Clear();
                        // dsInterState was cleared just above, so Rows[0] of tblSalesPurchases
                        // after this merge is this period's sum row.
                        dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(Sum(nPurchaseTaxFreeTurnover)),0,Sum(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg`,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod, "tblSalesPurchases"));
                        if (dsInterState.Tables["tblSalesPurchases"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[9].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[9].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                            dataGridView1.Rows[10].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[10].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                            dataGridView1.Rows[11].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());
                            dataGridView1.Rows[12].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[12].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                            dataGridView1.Rows[13].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[13].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                            dataGridView1.Rows[14].Cells[vCol].Value = Conversions.ToDouble(dataGridView1.Rows[14].Cells[vCol].Value) + Conversions.ToDouble(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                            // Records the same nPurchaseOthAllowChrg figure as the type 0 branch,
                            // once per qualifying type 2 period.
                            obobjImport.SaveDetails("TurnoverofPurchaseSchedule1", Program.val(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() ?? ""), Program.val(dsInterState.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString() ?? ""), "Other Details");
                        }
                        dsInterState.Clear();
                        dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetTax)),0,Sum(nNetTax)) as `nNetTax` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                        if (dsInterState.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            Atot = Atot + Conversions.ToDouble(dsInterState.Tables["tblPurchaseRegister"].Rows[0]["nNetTax"].ToString());
                        }
                        dsInterState.Clear();
                        dsInterState.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nNetPurchases)),0,Sum(nNetPurchases)) as `nNetPurchases` from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod=" + nPeriod + " ", "tblPurchaseRegister"));
                        if (dsInterState.Tables["tblPurchaseRegister"].Rows.Count > 0)
                        {
                            Asaletot = Asaletot + Conversions.ToDouble(dsInterState.Tables["tblPurchaseRegister"].Rows[0]["nNetPurchases"].ToString());
                        }
                        // Rebuilds row 1 from the running cells and totals exactly as the type 0
                        // branch does, so a mix of type 0 and type 2 periods ends in one combined
                        // total.
                        dataGridView1.Rows[1].Cells[vCol].Value = Conversions.ToDouble((Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[4].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[5].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[6].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[7].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[8].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[9].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[10].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[11].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[12].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[13].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(dataGridView1.Rows[14].Cells[vCol].Value))) + Conversions.ToDouble(val(Conversions.ToString(Conversions.ToDouble(Atot)))) + Conversions.ToDouble(val(Conversions.ToString(Conversions.ToDouble(Asaletot))))));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the nLessGoodsRet value stored for the current code number and financial year,
        /// together with the given return id, period and form type, or 0 when no row matches. It is
        /// independent of the grid and of Atot.
        /// </summary>
        public double vTaxFreeGoodsDetailBranchCon(double vRetID, double nPrd, string vformType)
        {
            var dset = new DataSet();
            double vretval = 0d;
            dset.Clear();
            // Any apostrophe in the form type is doubled so that it stays inside the quoted
            // literal, and a null form type becomes an empty string. A null column value is
            // returned as 0 by the IIF.
            dset.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailBranchCon  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + "  and cFormType ='" + (vformType ?? "").Replace("'", "''") + "'", "tblDetailBranchCon"));
            // Without an aggregate, the query can return zero rows or several. With zero rows, the
            // default of 0 is kept; with several, only the first row is read.
            if (dset.Tables["tblDetailBranchCon"].Rows.Count > 0)
            {
                vretval = Conversions.ToDouble(dset.Tables["tblDetailBranchCon"].Rows[0]["GoodsDet"].ToString());
            }

            // The value is returned as a double.
            return vretval;
        }

    }
}
