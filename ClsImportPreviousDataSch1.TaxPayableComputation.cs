/*
 * Rebuilds one column of a tax-payable grid from stored return data, and supplies helpers that
 * each read figures from a return table for one return ID and period. The main method zeroes the
 * column and then walks every distinct period recorded for the current code number and financial
 * year. For each period it reads the dealer type of that period's latest return. Type 0 periods,
 * and type 2 periods when the nSchImp option equals 1, have their credit, adjustment and challan
 * figures added into fixed grid rows, and the derived rows are recomputed. Every query filters on
 * clsCommon.vCodeNo and clsCommon.nFyear, so both must be set before any call. The helpers return
 * 0 when nothing matches.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ValraNex
{
    partial class ClsImportPreviousDataSch1
    {


        /// <summary>
        /// Fills column vCol of dataGridView1 by accumulating across periods, so cells that are
        /// added to grow with each period processed. Rows 6, 13, 15, 19 and 22 are assigned
        /// instead, so they end up holding the last value written. The grid needs at least 23 rows
        /// because rows 2 to 22 are addressed directly.
        /// </summary>
        public void ComputationOfTaxPayableSchedule1Import1(DataGridView dataGridView1, int vCol)
        {
            DataSet dsReturn = new DataSet();
            DataSet dsMaxReturnID = new DataSet();
            // dsData is reused by every per-period query, and each use clears it first. That makes
            // Rows[0] of the merged table the row just fetched, not one left over from an earlier
            // query or period.
            DataSet dsData = new DataSet();
            ClsCSTCalc objTotal = new ClsCSTCalc();
            double nPeriod = 0;
            double nPeriodComp = 0;
            double nTypeDealer = 0;
            string nFinYear;
            //----Removing Previously Added Values
            for (int vRow = 2; vRow < dataGridView1.Rows.Count; vRow++)
            {
                if(vRow!=10 && vRow!=15)
                dataGridView1.Rows[vRow].Cells[vCol].Value = "0";
            }
            // Read once before the loop. A value of 1 lets dealer type 2 periods be processed. A
            // null query result reaches Program.val as an empty string.
            double nImportPrevSch1 = Program.val(obcon.ExecuteResult("Select nSchImp From tblOption") ?? "");

            //------Getting Period------------
            dsReturn.Merge(obcon.setDataSet("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod"));
            // dsReturn is filled once, so the loop visits each distinct period of the current year
            // exactly once.
            for (int vTax = 0; vTax <= dsReturn.Tables["tblReturnTaxPeriod"].Rows.Count-1; vTax++)
            {

                nPeriod = Convert.ToDouble(dsReturn.Tables["tblReturnTaxPeriod"].Rows[vTax]["nPeriod"]);
                // for NTYPEDEALER
                dsMaxReturnID.Clear();
                // FetchMaxReturnID(nPeriod) picks which return of the period is used, here and in
                // each per-period query below, so all figures for a period come from the same
                // return. Rows[0] is read without a count check, so a matching row is a
                // precondition.
                dsMaxReturnID.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + " and nPeriod = " + nPeriod + "", "tblReturnTaxPeriod"));
                nTypeDealer = Convert.ToDouble(dsMaxReturnID.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                    // Type 0 is always processed, type 2 only through the else branch with the
                    // option set, and any other dealer type adds nothing for the period.
                    if (nTypeDealer == 0)
                    {
                    dsData.Clear();
                    dsData.Merge(obcon.setDataSet("SELECT nExcessCredit,nEntryTax,nCreditBF,nAdjMVAT,nETPayable,nInterestPayable,nAmtSalesTax,nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblInputTaxCredit"));
                    // With no credit row for this return, rows 3, 4, 11, 14 and 18 get nothing
                    // from this period.
                    if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
                    {
                        dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                        dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                        dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());                       
                        dataGridView1.Rows[14].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[14].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                        dataGridView1.Rows[18].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[18].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                    }

                    dsData.Clear();
                    // An aggregate with no GROUP BY returns one row even when nothing matches, and
                    // IIF(ISNULL(...)) turns the null sum into 0, so the block below runs for
                    // every type 0 period.
                    dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtAdj)),0,Sum(nAmtAdj)) as `nAmtAdj` from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cNature='VAT' ", "tblVATTaxRAODetails"));
                    if (dsData.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                    {
                        dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblVATTaxRAODetails"].Rows[0]["nAmtAdj"].ToString());
                        // Row 19 is rebuilt, not accumulated, as the sum of rows 10 through 18 as
                        // they stand at this point. Row 13 is reassigned only further down, so
                        // this sum sees row 13 from the previous pass, or 0 on the first pass.
                        // Example: rows 10 to 18 holding 5, 1, 0, 2, 3, 4, 0, 6, 1 give row 19 =
                        // 22.
                        dataGridView1.Rows[19].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[10].Cells[vCol].Value) + val(Convert.ToString(dataGridView1.Rows[11].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[12].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[13].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[14].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[15].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[16].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[17].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[18].Cells[vCol].Value));
                        // Row 20 grows by the current row 17 value once for each period processed.
                        dataGridView1.Rows[20].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[20].Cells[vCol].Value) + val(Convert.ToString(dataGridView1.Rows[17].Cells[vCol].Value));
                    }

                    dsData.Clear();
                    dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) as `nAmtDeposited`,IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nIntAmount` from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cNature = 'VAT' ", "tblVATTaxChallanDtl"));
                    if (dsData.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                    {
                        // Both the deposited amount and the interest from the challan sums are
                        // added into row 2.
                        dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblVATTaxChallanDtl"].Rows[0]["nAmtDeposited"].ToString()) + Convert.ToDouble(dsData.Tables["tblVATTaxChallanDtl"].Rows[0]["nIntAmount"].ToString());
                    }

                    // Row 22 is derived from row 20 minus row 19 through clsCommon.CheckNegative
                    // and recomputed every pass, so the value from the last processed period
                    // remains.
                    dataGridView1.Rows[22].Cells[vCol].Value = clsCommon.CheckNegative(Convert.ToDouble(dataGridView1.Rows[20].Cells[vCol].Value) - val(Convert.ToString(dataGridView1.Rows[19].Cells[vCol].Value)));
                    // Rows 6 and 13 are assigned, not added, from calls that take no period
                    // argument.
                    dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToDouble(CompCredit());
                    dataGridView1.Rows[13].Cells[vCol].Value = objTotal.CalOfAdsutmentTowardsCSTforSchedule2();

                    DataSet dsMax=new DataSet();
                    dsMax.Clear();
                    // Finds the latest period of the current year by a computed sort key, ordered
                    // descending so Rows[0] holds the highest key. Tracing the expression: period
                    // 2 gives (2+9)*10 = 110, period 5 gives (5-3)*10 = 20, period 14 gives
                    // (14-12)*30+1 = 61, period 17 gives 65, and 18 or above gives 200. The query
                    // ignores the loop's period, so every pass picks the same nPeriodComp.
                    dsMax.Merge(obcon.setDataSet("SELECT nFinYear, nPeriod, IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200))) AS NewPeriod FROM tblReturnTaxPeriod WHERE nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  ORDER BY nFinYear DESC , IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200)))  DESC", "tblReturnTaxPeriod"));
                    if (dsMax.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                    {
                        nPeriodComp = Convert.ToDouble(dsMax.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]);
                        //---NTYPE DEALER
                        dsMaxReturnID.Clear();
                        // This overwrites nTypeDealer with the latest period's dealer type.
                        // nTypeDealer is reassigned at the start of each pass, so the overwrite
                        // only affects the two checks below, which test the latest period's type
                        // rather than the loop period's.
                        dsMaxReturnID.Merge(obcon.setDataSet("Select  nTypeDealer From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nReturnID=" + obCommon.FetchMaxReturnID(nPeriodComp) + " and nPeriod = " + nPeriodComp + "", "tblReturnTaxPeriod"));
                        nTypeDealer = Convert.ToDouble(dsMaxReturnID.Tables["tblReturnTaxPeriod"].Rows[0]["nTypeDealer"]);
                        if (nTypeDealer == 0)
                        {
                            // nFinYear comes from a row already filtered on clsCommon.nFyear, so
                            // the carry-forward query stays in the same year.
                            nFinYear = dsMax.Tables["tblReturnTaxPeriod"].Rows[0]["nFinYear"].ToString();
                            dsData.Clear();
                            dsData.Merge(obcon.setDataSet("SELECT nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nFinYear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriodComp) + "  and nPeriod =  " + nPeriodComp + " ", "tblInputTaxCredit"));
                            if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
                            {
                                // Row 15 is replaced, not added to, so repeated passes leave the
                                // latest period's carried-forward credit in place.
                                dataGridView1.Rows[15].Cells[vCol].Value = Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());               
                            }
                        }
                        if (nTypeDealer == 2)
                        {
                            // A latest period of type 2 supplies its carry-forward only when the
                            // option equals 1, the same rule that gates processing of type 2
                            // periods.
                            if (nImportPrevSch1 == 1)
                            {
                                nFinYear = dsMax.Tables["tblReturnTaxPeriod"].Rows[0]["nFinYear"].ToString();
                                dsData.Clear();
                                dsData.Merge(obcon.setDataSet("SELECT nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nFinYear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriodComp) + "  and nPeriod =  " + nPeriodComp + " ", "tblInputTaxCredit"));
                                if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
                                {
                                    dataGridView1.Rows[15].Cells[vCol].Value = Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                                }
                            }
                        }
                    }

                }
                else if (nTypeDealer == 2)
                {

                    // Type 2 periods repeat the type 0 steps only when nSchImp is 1. The one
                    // difference is that the carried-forward credit is read without re-checking
                    // the latest period's dealer type.
                    if (nImportPrevSch1 == 1)
                    {
                        //---INPUT TAX CREDIT 
                        dsData.Clear();
                        dsData.Merge(obcon.setDataSet("SELECT nExcessCredit,nEntryTax,nCreditBF,nAdjMVAT,nETPayable,nInterestPayable,nAmtSalesTax,nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + "", "tblInputTaxCredit"));
                        if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[3].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[3].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                            dataGridView1.Rows[4].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[4].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                            dataGridView1.Rows[11].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[11].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                            dataGridView1.Rows[14].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[14].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                            dataGridView1.Rows[18].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[18].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                        }

                        //---TAX RETURN ADJUSMENT (RAO Details)
                        dsData.Clear();
                        dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtAdj)),0,Sum(nAmtAdj)) as `nAmtAdj` from tblVATTaxRAODetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cNature='VAT' ", "tblVATTaxRAODetails"));
                        if (dsData.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[5].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[5].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblVATTaxRAODetails"].Rows[0]["nAmtAdj"].ToString());
                            // Same rebuild of row 19 as in the type 0 branch. It reads row 13
                            // before row 13 is reassigned below.
                            dataGridView1.Rows[19].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[10].Cells[vCol].Value) + val(Convert.ToString(dataGridView1.Rows[11].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[12].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[13].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[14].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[15].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[16].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[17].Cells[vCol].Value)) + val(Convert.ToString(dataGridView1.Rows[18].Cells[vCol].Value));
                            dataGridView1.Rows[20].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[20].Cells[vCol].Value) + val(Convert.ToString(dataGridView1.Rows[17].Cells[vCol].Value));
                        }

                        //---CHALNEE 
                        dsData.Clear();
                        dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(Sum(nAmtDeposited)),0,Sum(nAmtDeposited)) as `nAmtDeposited`,IIF(ISNULL(Sum(nIntAmount)),0,Sum(nIntAmount)) as `nIntAmount` from tblVATTaxChallanDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriod) + "  and nPeriod=" + nPeriod + " and cNature = 'VAT' ", "tblVATTaxChallanDtl"));
                        if (dsData.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                        {
                            dataGridView1.Rows[2].Cells[vCol].Value = Convert.ToDouble(dataGridView1.Rows[2].Cells[vCol].Value) + Convert.ToDouble(dsData.Tables["tblVATTaxChallanDtl"].Rows[0]["nAmtDeposited"].ToString()) + Convert.ToDouble(dsData.Tables["tblVATTaxChallanDtl"].Rows[0]["nIntAmount"].ToString());
                        }
                        dataGridView1.Rows[22].Cells[vCol].Value = clsCommon.CheckNegative(Convert.ToDouble(dataGridView1.Rows[20].Cells[vCol].Value) - val(Convert.ToString(dataGridView1.Rows[19].Cells[vCol].Value)));

                        dataGridView1.Rows[6].Cells[vCol].Value = Convert.ToDouble(CompCredit());
                        dataGridView1.Rows[13].Cells[vCol].Value = objTotal.CalOfAdsutmentTowardsCSTforSchedule2();

                        DataSet dsMax=new DataSet();
                        dsMax.Clear();
                        dsMax.Merge(obcon.setDataSet("SELECT nFinYear, nPeriod, IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200))) AS NewPeriod FROM tblReturnTaxPeriod WHERE nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  ORDER BY nFinYear DESC , IIf([nPeriod]<13,IIf([nPeriod]<4,[nPeriod]+9,[nPeriod]-3)*10,IIf([nPeriod]<17,([nPeriod]-12)*30+1,IIf([nPeriod]=17,65,200)))  DESC", "tblReturnTaxPeriod"));
                        if (dsMax.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {

                            // Here the latest period's carry-forward fills row 15 whatever that
                            // period's dealer type is, provided a credit row exists.
                            nPeriodComp = Convert.ToDouble(dsMax.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]);
                            nFinYear = dsMax.Tables["tblReturnTaxPeriod"].Rows[0]["nFinYear"].ToString();

                            dsData.Clear();
                            dsData.Merge(obcon.setDataSet("SELECT nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nFinYear + "  and nReturnID=" + obCommon.FetchMaxReturnID(nPeriodComp) + "  and nPeriod =  " + nPeriodComp + " ", "tblInputTaxCredit"));
                            if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
                            {
                                dataGridView1.Rows[15].Cells[vCol].Value =Convert .ToDouble( dsData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString ());
                            }
                        }
                    }
                }
            }

        }
        #region "TaxFreeDetail"
        /// <summary>
        /// Returns goods turnover minus goods returned from the first matching tax-free row, with
        /// nulls read as 0; for example, 1200 turnover and 200 returned give 1000. Single quotes in
        /// vformType are doubled so the value stays inside the SQL literal, and a null form type is
        /// treated as empty. With no row the result is 0.
        /// </summary>
        public double vTaxFreeDetail(double vRetID, double nPrd, string vformType)
        {
            DataSet dsData = new DataSet();
            double vDetail = 0;
            dsData.Clear();
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nGoodsTurnover),0,nGoodsTurnover) - IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet)  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + " and cFormType ='" + (vformType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree"));
            if (dsData.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                vDetail = Convert.ToDouble(dsData.Tables["tblDetailTaxFree"].Rows[0]["vDetail"].ToString());
            }
            return vDetail;
        }
        /// <summary>
        /// Same filter as vTaxFreeDetail but returns only the goods-returned column. Adding this
        /// value to vTaxFreeDetail's result gives back the turnover figure for the same row.
        /// </summary>
        public double vTaxFreeGoodsDetail(double vRetID, double nPrd, string vformType)
        {
            DataSet dsData = new DataSet();
            double vDetail = 0;
            dsData.Clear();
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(nLessGoodsRet),0,nLessGoodsRet) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  nReturnID = " + vRetID + " and nPeriod = " + nPrd + "  and cFormType ='" + (vformType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree"));
            if (dsData.Tables["tblDetailTaxFree"].Rows.Count > 0)
            {
                vDetail = Convert.ToDouble(dsData.Tables["tblDetailTaxFree"].Rows[0]["GoodsDet"].ToString());
            }
            return vDetail;
        }
        #endregion
        #region "Taxable InterState TotAnnualSch1"
        /// <summary>
        /// Adds two sums over the interstate sale rows of the given return and period. The first is
        /// gross turnover over all those rows, and the second is nTaxSalesReturn only over rows
        /// with nTaxIncluded = 0. For example, gross 5000 plus 300 of returns on such rows gives
        /// 5300.
        /// </summary>
        private double TaxableInterStateTotAnnualSch1(double vRetID, double nPrd)
        {
            DataSet dsData = new DataSet();
            double vTotA = 0;
            double vTotB = 0;
            double vTotAB = 0;

            // The unaliased aggregate always yields one row, so its single column is read by
            // position as Rows[0][0].
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblTaxableInterstateSale"));
            if (dsData.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                vTotA = Convert.ToDouble(dsData.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }


            dsData.Clear();
            dsData.Merge(obcon.setDataSet("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  And nTaxIncluded=0  and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblTaxableInterstateSale"));
            if (dsData.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                vTotB = Convert.ToDouble(dsData.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }
            vTotAB = Convert.ToDouble(vTotA) + Convert.ToDouble(vTotB);
            return vTotAB;
        }
        #endregion
        /// <summary>
        /// Totals nVatPayable over the tblSaleswithIninvoice rows of the return and period, with a
        /// null sum read as 0.
        /// </summary>
        private double CompSalesTaxIncludedAnnualSch1(double vRetID, double nPrd)
        {
            DataSet dsData = new DataSet();
            double vTotA = 0;
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleswithIninvoice"));
            if (dsData.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                vTotA = Convert.ToDouble(dsData.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            return vTotA;
        }
        /// <summary>
        /// Same filter and null handling as CompSalesTaxIncludedAnnualSch1, but totals
        /// nVATCollected instead.
        /// </summary>
        private double CompSalesVATCollectedAnnualSch1(double vRetID, double nPrd)
        {
            DataSet dsData = new DataSet();
            double vTotVATCollected = 0;
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleswithIninvoice"));
            if (dsData.Tables["tblSaleswithIninvoice"].Rows.Count > 0)
            {
                vTotVATCollected = Convert.ToDouble(dsData.Tables["tblSaleswithIninvoice"].Rows[0][0].ToString());
            }
            return vTotVATCollected;
        }
        /// <summary>
        /// Returns the summed nTax of tblSaleoutputDetails for the return and period, read as 0
        /// when nothing matches.
        /// </summary>
        private double vatPayAnnualSch1(double vRetID, double nPrd)
        {
            DataSet dsData = new DataSet();
            double vTot = 0;
            double vtotSalesOutputDetails = 0;
            double vTotSalesWithIN = 0;
            dsData.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "   and nReturnID=" + vRetID + " and nPeriod= " + nPrd + " ", "tblSaleoutputDetails"));
            if (dsData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                vtotSalesOutputDetails = Convert.ToDouble(dsData.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }

            dsData.Clear();

            vTot = Convert.ToDouble(vtotSalesOutputDetails) + Convert.ToDouble(vTotSalesWithIN);
            return vTot;
        }
    }
}
