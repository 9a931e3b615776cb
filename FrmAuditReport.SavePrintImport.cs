/*
 * Moves schedule data for the audit report form between datagridview1 and the database, and runs
 * the form's print, save, import and resize handlers. Most save routines first delete the rows
 * stored under clsCommon.vCodeNo, clsCommon.nFyear and the GrdType id. They then build one insert
 * per filled grid row and hand it to od, either singly or collected in an ArrayList for
 * od.exeSQLQueryFromArList. The matching fill routines read that key back into the same cell
 * positions. Handlers branch on vSchType to pick the schedule and on GrdType to pick the table
 * within it, so both must be set before any handler runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;


namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {

        #region Save Data

        /// <summary>
        /// Replaces the tblSchReduction rows for this code, year and GrdType with the grid's rows.
        /// The loop runs from row 1 to Rows.Count - 3, so the first row and the last two rows are
        /// never written: with 6 grid rows, rows 1, 2 and 3 are inserted, and with fewer than 4
        /// rows nothing is inserted after the delete. cRowid comes from cell 7 and cAmt1 to cAmt4
        /// from cells 2 to 5, all through Program.val; cRate is always stored as '0'.
        /// </summary>
        private void SaveTblcReduction()
        {

            // The delete comes first, so the inserts below replace earlier saves for the same key
            // instead of adding to them.
            od.Execute("delete * from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo +
                                   " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
            for (int i = 1; i < datagridview1.Rows.Count - 2; i++)
            {
                od.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + Program.val("" + datagridview1.Rows[i].Cells[7].Value) + "','0','" + Program.val("" + datagridview1.Rows[i].Cells[2].Value) + "','" + Program.val("" + datagridview1.Rows[i].Cells[3].Value) + "','" + Program.val("" + datagridview1.Rows[i].Cells[4].Value) + "','" + Program.val("" + datagridview1.Rows[i].Cells[5].Value) + "')");

            }

        }


        /// <summary>
        /// Reloads datagridview1 from tblTableTaxData for the current code, year and GrdType, one
        /// grid row per stored row. Cell 1 holds the contractor id and cell 2 that contractor's
        /// cRcNo. Cells 3 to 6 hold cAmt1 to cAmt4, cell 7 the pay date and cell 8 cQuantum.
        /// </summary>
        private void FillDataTblTDSData()
        {
            var dt = new DataTable();
            string query = "";
            // Clearing first keeps Rows[i] in step with dt.Rows[i], because each Rows.Add on an
            // empty grid then lands at position i.
            datagridview1.Rows.Clear();
            dt = od.Execute("select TaxData.nContid as `nContid`,TaxData.cAmt1 as `cAmt1`,TaxData.cAmt2 as `cAmt2`," +
                                        "TaxData.cAmt3 as `cAmt3`,TaxData.cAmt4 as `cAmt4`,TaxData.cPayDate as `cPayDate`,TaxData.cQuantum as `cQuantum` from" +
                                        " tblTableTaxData  as `TaxData` left join tblContractorMaster as `tblCont` On  TaxData.nContid=tblCont.Nid" +
                                        " where TaxData.nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dt.Rows[i]["nContid"];
                // A separate query for each row, keyed on nCodeNo and that row's nContid, fetches
                // the contractor's cRcNo.
                datagridview1.Rows[i].Cells[2].Value = od.ExecuteResult("select cRcNo from tblContractorMaster where nCodeNo="
                                        + clsCommon.vCodeNo + " and nId=" + dt.Rows[i]["nContid"] + " ");
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["cAmt1"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["cAmt2"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["cAmt3"];
                datagridview1.Rows[i].Cells[6].Value = dt.Rows[i]["cAmt4"];
                datagridview1.Rows[i].Cells[7].Value = dt.Rows[i]["cPayDate"];
                datagridview1.Rows[i].Cells[8].Value = dt.Rows[i]["cQuantum"];
            }
            if (datagridview1.Rows.Count == 1)
            { datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1; }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);
            }
        }

        /// <summary>
        /// Replaces the tblBalanceSheet rows for this code, year and cFormID = GrdType with one row
        /// per grid row whose cell 1 is non-empty. Cell 1 becomes cDescription and cells 2 to 6
        /// become cDes1 to cDes5, each passed through datastr. FillTblBalanceSheet reads them back
        /// into the same cells.
        /// </summary>
        private void SaveTblBalanceSheet()
        {
            string query = "";
            var qura = new DataTable();
            qura.Columns.Add("vquery", typeof(string));
            query = "delete * from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                             " and cFormID='" + GrdType + "'";
            // The delete is handed to od.setDataSet on its own, before the inserts are collected
            // and sent together.
            od.setDataSet((query), "tblBalanceSheet");
            var arList = new ArrayList();

            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Prefixing "" turns a null cell into an empty string, so rows with a blank or
                // null description are skipped.
                if (("" + datagridview1.Rows[i].Cells[1].Value) != "")
                {
                    query = "insert into tblBalanceSheet(nCodeNo,nFinYear,cFormID,cDescription,cDes1,cDes2,cDes3,cDes4,cDes5)" +
                            "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" +
                            datastr(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" +
                             datastr(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" +
                             datastr(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "','" +
                              datastr(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "')";
                    arList.Add(query);

                }

            }
            // All collected inserts go to od.exeSQLQueryFromArList in one call; if no row had a
            // description, the list passed is empty.
            od.exeSQLQueryFromArList(arList);
        }
        /// <summary>
        /// Saves the grid into tblAnnexureCSch1, but only when GrdType is one of the seven annexure
        /// C ids listed; for any other GrdType nothing is deleted or written. It follows the same
        /// replace pattern as SaveTblBalanceSheet. Cells 1 to 4 become name, address, TIN and
        /// certificate date via datastr, and cell 5 becomes nAmount via Program.val.
        /// </summary>
        private void SaveAnnexCSch()
        {
            string query = "";
            var qura = new DataTable();
            qura.Columns.Add("vquery", typeof(string));
            if (GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch1" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4" || GrdType == "AnnexCSch5")
            {

                query = "delete * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                            clsCommon.nFyear + " and cTableID='" + GrdType + "'";
                od.setDataSet((query), "tblAnnexureCSch1");
                var arList = new ArrayList();

                for (int i = 0; i < datagridview1.Rows.Count; i++)
                {
                    // Same blank-name filter as the balance sheet save: a row is stored only if
                    // cell 1 holds text.
                    if (("" + datagridview1.Rows[i].Cells[1].Value) != "")
                    {
                        query = "insert into tblAnnexureCSch1(nCodeNo,nFinYear,cName,cAddress,cTIN,cTableId,cCertDate,nAmount)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" +
                                datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" +
                                datastr(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" +
                                datastr(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + GrdType + "','" +
                                 datastr(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" +
                                 Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value) ?? "") + "')";
                        arList.Add(query);

                    }

                }
                od.exeSQLQueryFromArList(arList);
            }


        }
        #endregion

        #region Fill Data


        /// <summary>
        /// Appends one grid row per matching tblBalanceSheet row, numbering cell 0 from 1 and
        /// filling cells 1 to 6 from cDescription and cDes1 to cDes5. It does not clear the grid,
        /// and it writes to Rows[i] rather than to the index Rows.Add returns. It therefore expects
        /// datagridview1 to hold no data rows when called.
        /// </summary>
        private void FillTblBalanceSheet()
        {

            var dt = new DataTable();
            string query = "";
            query = "select * from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                    " and cFormID='" + GrdType + "'";
            dt = od.setDataSet((query), "tblBalanceSheet");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[0].Value = i + 1;
                datagridview1.Rows[i].Cells[1].Value = dt.Rows[i]["cDescription"];
                datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["cDes1"];
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["cDes2"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["cDes3"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["cDes4"];
                datagridview1.Rows[i].Cells[6].Value = dt.Rows[i]["cDes5"];
            }
        }


        #endregion

        #region Print

        /// <summary>
        /// Acts for vSchType Schedule1 to Schedule6; any other value does nothing. For Schedule1
        /// and Schedule3 the button has two roles: while its text is "Auto" it fills the grid
        /// through FillAuto with that schedule's four annexure ids, and otherwise it prints. The
        /// remaining schedules always print through their report class, each called with false.
        /// </summary>
        private void CmdPrint_Click(object sender, EventArgs e)
        {
            switch (vSchType)
            {
                case "Schedule1":
                    if (CmdPrint.Text == "Auto")
                    {
                        // By FillAuto's parameter order, Annex1Sch1 supplies the totals,
                        // Annex3Sch1 the not-eligible amounts, Annex2Sch1 the capital amounts and
                        // Annex5Sch1 the reductions.
                        FillAuto(datagridview1, "Annex1Sch1", "Annex3Sch1", "Annex2Sch1", "Annex5Sch1");

                    }
                    else
                    {
                        var clsPrintSch1 = new ClsPrintSch1();
                        clsPrintSch1.PrintSch1(false);
                    }

                    break;
                case "Schedule2":
                    var clsPrintSch2 = new ClsRptSch2();
                    clsPrintSch2.PrintSch2(false);
                    break;
                case "Schedule3":
                    if (CmdPrint.Text == "Auto")
                    {
                        FillAuto(datagridview1, "Annex1Sch3", "Annex3Sch3", "Annex2Sch3", "Annex5Sch3");

                    }
                    else
                    {
                        var clsPrintSch3 = new ClsRptSch3();
                        clsPrintSch3.PrintSch3(false);
                    }
                    break;
                case "Schedule4":
                    var clsPrintSch4 = new ClsRptSch4();
                    clsPrintSch4.PrintSch4(false);
                    break;
                case "Schedule5":
                    var clsPrintSch5 = new ClsRptSch5();
                    clsPrintSch5.RptSch5(false);
                    break;
                case "Schedule6":
                    var clsPrintSch6 = new ClsPrintSch6();
                    clsPrintSch6.PrintSch6(false);
                    break;
            }
        }

        /// <summary>
        /// Adds one row to DG for each tax rate with a non-zero expected purchase, computing two
        /// amounts side by side. It groups the vTotPur rows of tblTableRateData by cRate and sums
        /// cAmt1 and cAmt2. For each rate it then sums the same columns of the other three table
        /// ids at that rate and subtracts them. The second reduction sum reads nReduction rather
        /// than cAmt2.
        /// </summary>
        private void FillAuto(DataGridView DG,string vTotPur, string PurNotElgbl, string cCaptail, string cReduction)
        {
            var dt = new DataTable();
            var clsSalesMain = new ClsScheduleMain();
            // This call runs on datagridview1 before any row is appended to DG.
            clsSalesMain.AnnexureFullSetOff(datagridview1);
            double TotPur;
            double PurNotElgAmt;
            double Captial;
            double Reduction;
            double PurExpected;
            double TotPur2;
            double PurNotElgAmt2;
            double Captial2;
            double Reduction2;
            double PurExpected2;

            dt = od.Execute("Select cRate , Sum(cAmt1) as `Amt`, Sum(cAmt2) as `Amt2`  From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + vTotPur + "' group by cRate", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TotPur = 0;
                PurNotElgAmt = 0;
                Captial = 0;
                Reduction = 0;
                PurExpected = 0;
                TotPur = Program.val("" + dt.Rows[i]["Amt"]);
                // Each lookup matches cRate against the grouped rate, inserted without quotes. A
                // null result is replaced by an empty string before Program.val reads it.
                PurNotElgAmt = Program.val(od.ExecuteResult("Select  Sum(cAmt1) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + PurNotElgbl + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");
                Captial = Program.val(od.ExecuteResult("Select  Sum(cAmt1) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + cCaptail + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");
                Reduction = Program.val(od.ExecuteResult("Select  Sum(cAmt1) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + cReduction + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");
                TotPur2 = Program.val("" + dt.Rows[i]["Amt2"]);
                PurNotElgAmt2 = Program.val(od.ExecuteResult("Select  Sum(cAmt2) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + PurNotElgbl + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");
                Captial2 = Program.val(od.ExecuteResult("Select  Sum(cAmt2) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + cCaptail + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");
                Reduction2 = Program.val(od.ExecuteResult("Select  Sum(nReduction) From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='" + cReduction + "' and cRate = " + dt.Rows[i]["cRate"] + "") ?? "");

                // Example: a total of 10000 with 1500 not eligible, 2000 capital and 500 reduction
                // gives 10000 - (1500 + 2000 + 500) = 6000.
                PurExpected = TotPur - (PurNotElgAmt + Captial + Reduction);
                PurExpected2 = TotPur2 - (PurNotElgAmt2 + Captial2 + Reduction2);
                // A rate is listed if either amount is non-zero, so a rate fully offset in both
                // columns gets no row.
                if (PurExpected != 0 || PurExpected2 != 0)
                {
                    // Rows.Add(1) returns the new row's index, so these writes land correctly
                    // whatever DG already holds.
                    int vRow = DG.Rows.Add(1);
                    // The rate is shown with two decimals, so 5 becomes "5.00"; the two expected
                    // amounts go to cells 2 and 3.
                    DG[1, vRow].Value = Convert.ToDouble(dt.Rows[i]["cRate"]).ToString("0.00");
                    DG[2, vRow].Value = PurExpected;
                    DG[3, vRow].Value = PurExpected2;
                }
            }
        }
        #endregion

        #region Auditor report

        /// <summary>
        /// Replaces the single tblTableBenefits row for this key with cell 1 of grid rows 0 to 3,
        /// stored as cCEONo, cPeriodFrom, cPeriodTo and cLocUnits in that order. The grid needs at
        /// least four rows, or the Rows[3] access throws. Rows 0 and 3 go through datastr, while
        /// rows 1 and 2 only have single quotes doubled, the usual escaping inside an SQL string
        /// literal.
        /// </summary>
        private void SavetblTableBenefits()
        {
            string query = "";
            var qura = new DataTable();
            qura.Columns.Add("vquery", typeof(string));
            query = "delete * from tblTableBenefits where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                                clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            od.setDataSet((query), "tblTableBenefits");
            var arList = new ArrayList();
            query = "insert into tblTableBenefits(nCodeNo,nFinYear,cTableID,cCEONo,cPeriodFrom,cPeriodTo,cLocUnits)" +
                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + datastr(Convert.ToString(datagridview1.Rows[0].Cells[1].Value)) + "','" +
                    (Convert.ToString(datagridview1.Rows[1].Cells[1].Value) ?? "").Replace("'", "''") + "','" +
                    (Convert.ToString(datagridview1.Rows[2].Cells[1].Value) ?? "").Replace("'", "''") + "','" +
                     datastr(Convert.ToString(datagridview1.Rows[3].Cells[1].Value)) + "')";
            arList.Add(query);
            od.exeSQLQueryFromArList(arList);

        }
        /// <summary>
        /// The inverse of SavetblTableBenefits: puts the first matching row back into cell 1 of
        /// grid rows 0 to 3. With no stored row the grid is left as it is, and any rows after the
        /// first are ignored.
        /// </summary>
        private void FilltblTableBenefits()
        {
            var dt = new DataTable();
            string query = "";
            query = "select * from tblTableBenefits where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                    " and cTableID='" + GrdType + "'";
            dt = od.setDataSet((query), "tblTableBenefits");
            if (dt.Rows.Count > 0)
            {
                datagridview1.Rows[0].Cells[1].Value = dt.Rows[0]["cCEONo"];
                datagridview1.Rows[1].Cells[1].Value = dt.Rows[0]["cPeriodFrom"];
                datagridview1.Rows[2].Cells[1].Value = dt.Rows[0]["cPeriodTo"];
                datagridview1.Rows[3].Cells[1].Value = dt.Rows[0]["cLocUnits"];

            }
        }
        #endregion

        #region Import


        /// <summary>
        /// After the user confirms, rebuilds the tblTableTaxData rows for the current GrdType from
        /// the TDS detail records. The delete runs first, then one insert per detail row, then a
        /// wait until the table holds that many rows.
        /// </summary>
        private void TBTDSImport(DataGridView dataGridView1)
        {
            var dt = new DataTable();
            var result = MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data Will be OverWrite", "SelroTor", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            // DialogResult.No.ToString() is "No", so answering No returns before anything is
            // deleted.
            if (result.ToString() == "No")
                return;
            od.Execute("delete from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId ='" + GrdType + "'");


            // Reads every TDS detail row for this code and year, with its challan's amount and pay
            // date where a challan with the same id, code and year exists; GrdType does not narrow
            // the selection. Columns by position: 0 detail TDS, 1 challan TDS, 2 pay date, 3
            // interest, 4 contractor id, 5 paid amount.
            dt = od.Execute("SELECT TD.nTDSAmt,CD.nTDSAmt,CD.cPayDate,CD.nIntAmt,TD.nContId,TD.nPaidAmt from tblTDSDetail TD left join tblChallanDetail CD on TD.nChallanId=CD.nId and TD.nCodeNo=CD.nCodeNo and TD.nFinYear=CD.nFinYear where TD.nCodeNo = " + clsCommon.vCodeNo + " and TD.nFinYear = " + clsCommon.nFyear + " ", "tblTDSDetail");
            for (int RowIndex = 0; RowIndex < dt.Rows.Count; RowIndex++)
            {
                // Paid amount goes to cAmt1, detail TDS to cAmt2, challan TDS to cAmt3, pay date
                // (with quotes doubled) to cPayDate, interest to cQuantum and contractor id to
                // nContid. Both period columns are stored empty.
                od.Execute("insert into tblTableTaxData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cAmt1,cAmt2,cAmt3,cPayDate,cQuantum,nContid) " +
                            "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','','','" + Program.val(dt.Rows[RowIndex][5] + "") + "','" + Program.val(dt.Rows[RowIndex][0] + "") + "','" +
                             Program.val(dt.Rows[RowIndex][1] + "") + "','" + dt.Rows[RowIndex][2].ToString().Replace("'", "''") + "','" + Program.val(dt.Rows[RowIndex][3] + "") + "','" + Program.val(dt.Rows[RowIndex][4] + "") + "')");
            }
            short vCnt = 0;
            // Re-counts the stored rows until the count equals the number of rows read.
            // ImportPreviousDataSch1 reloads the grid right after this returns. Convert.ToInt16
            // throws OverflowException for a count above 32767.
            while (vCnt != dt.Rows.Count)
            {
                vCnt =
                   Convert.ToInt16(
                       od.ExecuteResult("Select count(*) from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'"));
            }
        }


        #endregion

        #region Button Click
        /// <summary>
        /// Imports previous data for the current schedule with a column argument of 2, then shows a
        /// success message. Only Schedule1, 2, 3 and 6 are handled; for any other schedule no
        /// import runs and no message appears. Schedule1 first clears clsCommon.Taximp, and
        /// Schedule2 saves through savesch2 straight after importing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            double TDS = Program.val(od.ExecuteResult("Select nSchImp From tblOption") ?? "");
            switch (vSchType)
            {
                case "Schedule1":
                    clsCommon.Taximp = false;
                    ImportPreviousDataSch1(2);
                    MessageBox.Show("Import Successfully", "SelroTor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule2":
                    ImportPreviousDataSch2(2);
                    savesch2(GrdType, true);
                    MessageBox.Show("Import Successfully", "SelroTor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule3":
                    ImportPreviousDataSch3(2);
                    MessageBox.Show("Import Successfully", "SelroTor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Schedule6":
                    ImportPreviousDataSch6(2);
                    MessageBox.Show("Import Successfully", "SelroTor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

            }



        }

        #endregion

        #region Resize


        /// <summary>
        /// Lays out the form on resize. Each schedule has its own tree view, pinned to the top-left
        /// and given the form height minus the summary label's height. The label is then placed at
        /// the tree height minus its own height. Example: a form height of 600 and a label height
        /// of 30 give a tree height of 570 and a label top of 540.
        /// </summary>
        private void FrmAuditReport_Resize(object sender, EventArgs e)
        {
            switch (vSchType)
            {
                case "Schedule1":
                    TVSch1.Top = 0;
                    TVSch1.Left = 0;
                    TVSch1.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch1.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch1.Width;
                    break;
                case "Schedule2":
                    TVSch2.Top = 0;
                    TVSch2.Left = 0;
                    TVSch2.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch2.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch2.Width;
                    break;
                case "Schedule3":
                    TVSch3.Top = 0;
                    TVSch3.Left = 0;
                    TVSch3.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch3.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch3.Width;
                    break;
                case "Schedule4":
                    TVSch4.Top = 0;
                    TVSch4.Left = 0;
                    TVSch4.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch4.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch4.Width;
                    break;
                case "Schedule5":
                    TVSch5.Top = 0;
                    TVSch5.Left = 0;
                    TVSch5.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch5.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch5.Width;
                    break;
                case "Schedule6":

                    TVSch6.Top = 0;
                    TVSch6.Left = 0;
                    TVSch6.Height = (Height) - LblSumDisplay.Height;
                    LblSumDisplay.Top = TVSch6.Height - LblSumDisplay.Height;
                    LblSumDisplay.Left = 0;
                    LblSumDisplay.Width = TVSch6.Width;
                    break;
            }

            // The grid's height leaves room for the caption, the button group and 40 further
            // pixels. It starts below lblsrno as well as the caption when lblsrno is visible.
            datagridview1.Height = (Height) - (LblCaption.Height + CmdGroup.Height + 40);
            if (lblsrno.Visible)
            { datagridview1.Top = lblsrno.Height + LblCaption.Height; }
            else
            {
                datagridview1.Top = LblCaption.Height;
            }

            // Horizontal placement always uses TVSch1, whatever vSchType is. Example: a form width
            // of 1000 with TVSch1 at left 0 and width 250 gives a grid width of 738 and a grid
            // left of 251.
            datagridview1.Width = (Width) - (TVSch1.Left + TVSch1.Width + 12);
            datagridview1.Left = TVSch1.Left + TVSch1.Width + 1; ;
            // The button group sits directly under the grid at the same width, and the caption
            // spans the grid's width at top 1.
            CmdGroup.Left = datagridview1.Left;
            CmdGroup.Top = datagridview1.Top + datagridview1.Height;
            CmdGroup.Width = datagridview1.Width;
            LblCaption.Width = datagridview1.Width;
            LblCaption.Top = 1;
            LblCaption.Left = datagridview1.Left;

        }

        #endregion

        private void datagridview1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Saves the grid by calling the current schedule's savesch method with GrdType and true;
        /// an unknown vSchType saves nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            switch (vSchType)
            {
                case "Schedule1":
                    savesch1(GrdType, true);
                    break;
                case "Schedule2":
                    savesch2(GrdType, true);
                    break;
                case "Schedule3":
                    savesch3(GrdType, true);
                    break;
                case "Schedule4":
                    savesch4(GrdType, true);
                    break;
                case "Schedule5":
                    savesch5(GrdType, true);
                    break;
                case "Schedule6":
                    savesch6(GrdType, true);
                    break;
            }
        }

        private void datagridview1_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the Schedule1 import that matches GrdType, passing vCol to the routines that take a
        /// column; a GrdType not listed does nothing.
        /// </summary>
        private void ImportPreviousDataSch1(int vCol)
        {
            var clsImportPreviousDataSch1 = new ClsImportPreviousDataSch1();
            var clsSalesMain = new ClsScheduleMain();
            switch (GrdType)
            {
                case "NetTurnoverofSalesLiableSchedule1":
                    clsImportPreviousDataSch1.NetTurnoverofSalesLiableSchedule1Import(datagridview1, vCol);

                    break;
                case "TaxPayableSchedule1":
                    clsImportPreviousDataSch1.ComputationOfTaxPayableSchedule1Import(datagridview1);
                    break;

                case "TurnoverofPurchaseSchedule1":
                    clsImportPreviousDataSch1.TurnoverofPurchaseSchedule1Import(datagridview1, vCol);
                    break;
                case "cReduction":
                    clsImportPreviousDataSch1.ImportReduction(datagridview1, vCol);
                    break;

                case "ComputationOfTaxPayableSchedule1":
                    clsImportPreviousDataSch1.ComputationOfTaxPayableSchedule1Import1(datagridview1, vCol);
                    break;
                case "TBAmtPaidSch1":
                    clsImportPreviousDataSch1.TBAmtPaidSch1Import(datagridview1);
                    break;
                case "TBRAOSch1":
                    clsImportPreviousDataSch1.TBRAOSch1Import(datagridview1);
                    break;
                case "Annex5Sch1":
                    clsImportPreviousDataSch1.TBReduction53Import(datagridview1);
                    break;
                // Both TDS ids rebuild tblTableTaxData and then reload the grid from it. If the
                // user declines the import, the grid is still reloaded from the rows already
                // stored.
                case "TBTDSSch1":
                    TBTDSImport(datagridview1);
                    FillDataTblTDSData();
                    break;
                case "TBTDSSch1AnnXCD":
                    TBTDSImport(datagridview1);
                    FillDataTblTDSData();
                    break;
                case "Annex1Sch1":
                    clsImportPreviousDataSch1.Annex1Sch1Import(datagridview1);
                    break;
                case "Annex2Sch1":
                    clsImportPreviousDataSch1.Annex2Sch1Import(datagridview1);
                    break;
                case "Annex3Sch1":
                    clsImportPreviousDataSch1.Annex3Sch1Import(datagridview1);
                    break;
                case "AnnexFullSetSch1":
                    // Receives a fixed 2 instead of vCol; when called from button3_Click the two
                    // values are the same.
                    clsImportPreviousDataSch1.ImportFullSetOffSch1(datagridview1, 2);
                    break;
                // vImportSch is cleared for the whole import, save and rebuild sequence and set
                // back at the end; if any step throws, it stays false. After the import, the grid
                // is saved, its annexure layout and merged fields are rebuilt, it is refilled by
                // FilldataFromTblRateDataAnnexure1, and its height is recalculated to include
                // lblsrno.
                case "Annex4Sch1":
                    vImportSch = false;
                    clsImportPreviousDataSch1.Annex4Sch1Import(datagridview1, vCol);
                    savesch1(GrdType, true);
                    clsSalesMain.Annexure1(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure1();
                    datagridview1.Height = (Height) - (LblCaption.Height + CmdGroup.Height + lblsrno.Height);
                    vImportSch = true;
                    break;
            }
        }

        /// <summary>
        /// Schedule2 counterpart of ImportPreviousDataSch1; a GrdType not listed does nothing.
        /// </summary>
        private void ImportPreviousDataSch2(int vCol)
        {
            var clsImportPreviousDataSch2 = new ClsImportPreviousDataSch2();
            switch (GrdType)
            {
                case "NetTurnoverofSalesLiableSchedule2":

                    clsImportPreviousDataSch2.NetTurnoverofSalesLiableSchedule2Import(datagridview1, vCol);
                    break;

                case "TaxPayableSchedule2":
                    clsImportPreviousDataSch2.TaxPayableSchedule2Import(datagridview1);
                    break;
                case "TurnoverofPurchaseSchedule2":
                    clsImportPreviousDataSch2.TurnoverofPurchaseSchedule2Import(datagridview1, vCol);
                    break;
                case "ComputationSch2":
                    clsImportPreviousDataSch2.ComputationSch2Import(datagridview1, vCol);
                    break;
                case "TBAmtPaidSch2":
                    clsImportPreviousDataSch2.TBAmtPaidSch2Import(datagridview1);
                    break;
                case "TBRAOSch2":
                    clsImportPreviousDataSch2.TBRAOSch2Import(datagridview1);
                    break;

                // Unlike the Schedule1 TDS cases, nothing reloads the grid here; button3_Click
                // follows the import with savesch2.
                case "TBTDSSch2":
                    TBTDSImport(datagridview1);
                    break;



            }
        }

    }
}
