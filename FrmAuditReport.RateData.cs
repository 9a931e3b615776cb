/*
 * Saves and reloads the rate grid of the audit report form to and from tblTableRateData, keyed by
 * clsCommon.vCodeNo, clsCommon.nFyear and GrdType. Each save method first deletes every stored row
 * for that key. It then builds one insert statement for each grid row worth keeping, collects them
 * in an ArrayList and passes the whole list to od.exeSQLQueryFromArList. Which grid cells feed
 * which columns depends on GrdType. The set-off save stores each row's grid position in cRate, and
 * its loader uses that position to put the values back. The other loaders append one grid row per
 * stored record and number only the last row, while FillScheduleData fills rows 2 to 4 from
 * tblSchReduction.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Data.OleDb;
using TXTextControl;


namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {
        /// <summary>
        /// Rewrites the stored rows for the current GrdType from datagridview1 and the summary text
        /// boxes. Each family of GrdType names has its own branch, because the grid layout differs
        /// by type: each branch reads different cell indexes and fills a different set of insert
        /// columns. Rows whose amounts are all zero are not written, so they do not appear again
        /// after a reload.
        /// </summary>
        private void SavetblTableRateData()
        {
            string strSql = "";
            DataTable dtb = new DataTable();

            dtb.Columns.Add("vquery", typeof(string));

            // The delete runs first, on its own call, so a save replaces the stored rows for this
            // code number, year and table instead of adding to them. The inserts below are only
            // collected and run together at the end.
            strSql = "delete * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "'";
            od.setDataSet(strSql, "tblTableData");
            // Holds the insert statements in grid order; nothing is inserted until
            // exeSQLQueryFromArList receives the finished list.
            ArrayList arList;
            arList = new ArrayList();

            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Annex5 layout: cell 1 rate, 2 output tax, 3 ITC, 4 forwarded credit, 5 rule
                // text, 6 reduction.
                if (GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5")
                {
                    // The percent sign is removed before parsing, so a cell showing "12.5%" gives
                    // 12.5.
                    double nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", "")),
                        nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)),
                        nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)),
                        nFrwdCr = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)),
                        nreduction = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value));

                    if (Convert.ToString(nOutputTax) != "" && Convert.ToString(nITC) != "" && Convert.ToString(nFrwdCr) != "")
                    {
                        // A row is dropped when output tax, ITC and forwarded credit are all zero.
                        // Forwarded credit is used only in this test, because cAmt3 and cAmt4 are
                        // written as '0' below.
                        if (Math.Abs(nOutputTax) == 0 && Math.Abs(nITC) == 0 && Math.Abs(nFrwdCr) == 0)
                        {
                        }
                        else
                        {
                            // An empty rule cell is stored as "53(1)". Otherwise any single quotes
                            // in the cell are doubled so the text stays inside its SQL literal.
                            strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','0','0',' ','" + (Convert.ToString(datagridview1.Rows[i].Cells[5].Value) == "" ? "53(1)" : Convert.ToString(datagridview1.Rows[i].Cells[5].Value).Replace("'", "''")) + "','" + nreduction + "',' ')";
                            arList.Add(strSql);
                        }
                    }
                }
                else if (GrdType == "AmtSetoff" || GrdType == "Annex2Sch1" || GrdType == "Annex1Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex1Sch2" || GrdType == "AmtSetoffSch2" || GrdType == "Annex1Sch3" || GrdType == "AmtSetoffSch3" || GrdType == "Annex2Sch3" || GrdType == "Annex1Sch4" || GrdType == "AmtSetoffSch4" || GrdType == "Annex2Sch4" || GrdType == "Annex1Sch5" || GrdType == "AmtSetoffSch5" || GrdType == "Annex2Sch5")
                {
                    // The AmtSetoff types and the Annex1/Annex2 types share this branch. The
                    // AmtSetoff types have an extra rules column in cell 2, which moves their
                    // amounts one cell to the right.
                    string CRules = "";
                    double nRate;
                    double nOutputTax;
                    double nITC;
                    // For the AmtSetoff types: cell 1 rate, cell 2 rules text passed through
                    // clsCommon.Txt, cells 3 and 4 output tax and ITC.
                    if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
                    {
                        nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", ""));
                        CRules = clsCommon.Txt(Convert.ToString(datagridview1.Rows[i].Cells[2].Value).ToString());
                        nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value));
                        nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value));
                    }
                    else
                    {
                            // For the Annex1 and Annex2 types: cell 1 rate, cells 2 and 3 the
                            // amounts; cell 4 is read later as the remarks.
                            nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", ""));
                        nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value));
                        nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value));
                    }
                        if (Convert.ToString(nOutputTax) != "" || Convert.ToString(nITC) != "")
                        {
                        // Rows where output tax and ITC are both zero are skipped.
                        if (Math.Abs(nOutputTax) == 0 && Math.Abs(nITC) == 0)
                        {
                        }
                        else
                        {
                            // Every AmtSetoff row gets the same cRemarks, the whole text of
                            // RTBAmtSetOff, along with its own rules text in cRules.
                            if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
                            {
                                strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules)" +
                                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','0','0','" + this.RTBAmtSetOff.Text.Replace("'", "''") + "',' ','0','',"
                                    + "'" + CRules + "')";
                            }
                            else
                            {
                                // Annex1 and Annex2 rows store cell 4 as cRemarks, with quotes
                                // doubled, and leave cRules empty.
                                strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules)" +
                                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','0','0','" + Convert.ToString(datagridview1.Rows[i].Cells[4].Value).Replace("'", "''") + "',' ','0','','')";
                            }

                            arList.Add(strSql);
                        }
                    }
                }
                else if (GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5")
                {
                    // Annex3 layout: cell 1 rate, cells 2 and 3 output tax and ITC, cell 4 rules
                    // text.
                    double nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", "")),
                              nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)),
                              nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value));

                    if (Convert.ToString(nOutputTax) != "" || Convert.ToString(nITC) != "")
                    {
                        if (Math.Abs(nOutputTax) == 0 && Math.Abs(nITC) == 0)
                        {
                        }
                        else
                        {
                                // An empty cell 4 is stored in cRules as "54 (a)". cRule gets a
                                // single blank and nReduction gets 0.
                                strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules)" +
                                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','0','0',' ',' ','0','','" + (Convert.ToString(datagridview1.Rows[i].Cells[4].Value) == "" ? "54 (a)" : Convert.ToString(datagridview1.Rows[i].Cells[4].Value).Replace("'", "''")) + "')";
                                arList.Add(strSql);
                        }
                    }
                }
                else if (GrdType == "AnnexFullSetSch1" || GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch5")
                {
                    // AnnexFullSet rows use the same cells and the same insert as the Annex3
                    // branch, including the "54 (a)" default for an empty cell 4.
                    double nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", "")),
                              nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)),
                              nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value));

                    if (Convert.ToString(nOutputTax) != "" || Convert.ToString(nITC) != "")
                    {
                        if (Math.Abs(nOutputTax) == 0 && Math.Abs(nITC) == 0)
                        {
                        }
                        else
                        {
                            strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','0','0',' ',' ','0','','" + (Convert.ToString(datagridview1.Rows[i].Cells[4].Value) == "" ? "54 (a)" : Convert.ToString(datagridview1.Rows[i].Cells[4].Value).Replace("'", "''")) + "')";

                            arList.Add(strSql);
                        }
                    }
                }
                else
                {
                    // Layout for any GrdType not matched above: cell 1 rate, 2 output tax, 3 ITC,
                    // 4 forwarded credit, 5 reduction. Cell 7 supplies remarks and cell 8 the
                    // section where the insert uses them.
                    double nRate = val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value).ToString().Replace("%", "")),
                           nOutputTax = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)),
                           nITC = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)),
                           nFrwdCr = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)),
                           nreduction = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value));

                    // This filter is stricter than the others: the rate must be above zero, and
                    // output tax or forwarded credit must be nonzero. A row with rate 5 and only
                    // ITC filled in is therefore not saved.
                    if (nRate > 0 && (nOutputTax != 0 || nFrwdCr != 0))
                    {
                        // Types in this list store the four amounts with blank remarks and
                        // section. Any other type also stores cell 7 in cRemarks and cell 8 in
                        // cSection, both passed through datastr.
                        if (GrdType == "Annex3Sch1" || GrdType == "Annex4Sch1" || GrdType == "Annex5Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex4Sch2" || GrdType == "Annex5Sch2" || GrdType == "SalesTaxable82" || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch3" || GrdType == "Annex3Sch3" || GrdType == "Annex4Sch3" || GrdType == "Annex5Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex4Sch4" || GrdType == "Annex5Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch5")
                        {
                            strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','" + nFrwdCr + "','" + nreduction + "',' ',' ','0',' ')";
                        }
                        else
                        {
                            // cRemarks is a space followed by the datastr text of cell 7, so the
                            // stored value starts with a blank. FilldataFromTblRateDataSch6_1
                            // removes spaces from cSection when it reads the rows back.
                            strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + nRate + "','" + nOutputTax + "','" + nITC + "','" + nFrwdCr + "','" + nreduction + "',' " + datastr(Convert.ToString(datagridview1.Rows[i].Cells[7].Value) == "" ? "" : Convert.ToString(datagridview1.Rows[i].Cells[7].Value)) + "',' ','0','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[8].Value)) + "')";
                        }

                        arList.Add(strSql);
                    }
                }
            }

            // For the Annex1 and Annex3 types, one summary row with cRate 0 is added after the
            // grid rows: cAmt1 comes from txtNetPurchaseVal, cAmt2 from txtTaxAmount and cRateList
            // from the lblContent text.
            if (this.GrdType == "Annex1Sch2" || this.GrdType == "Annex1Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch3" || GrdType == "Annex1Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex3Sch1")
            {
                // Written when either box has text. The box text goes in as typed, with quotes
                // doubled, and is not parsed as a number.
                if (txtTaxAmount.Text != "" || txtNetPurchaseVal.Text != "")
                {
                    strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules,cRateList)" +
                    "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "',0,'" + this.txtNetPurchaseVal.Text.Replace("'", "''") + "','" + this.txtTaxAmount.Text.Replace("'", "''") + "','0','0','',' ','0','','','" + lblContent.Text.Replace("'", "''") + "')";
                    arList.Add(strSql);
                }
            }

            // AnnexFullSet types add two summary rows, both with cRate 0. The first uses the
            // purchase and tax boxes with lblContent; the second uses the set-off boxes with
            // lblSetOff.
            if (this.GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch5" || GrdType == "AnnexFullSetSch1")
            {
                // Text in any one of the four boxes writes both rows, so a pair of empty boxes is
                // stored as empty strings.
                if (txtTaxAmount.Text != "" || txtNetPurchaseVal.Text != "" || this.txtSetoffNPV.Text != "" || this.txtSetOffTaxAmount.Text != "")
                {
                    strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules,cRateList)" +
                        "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "',0,'" + this.txtNetPurchaseVal.Text.Replace("'", "''") + "','" + this.txtTaxAmount.Text.Replace("'", "''") + "','0','0','',' ','0','','','" + lblContent.Text.Replace("'", "''") + "')";
                    arList.Add(strSql);

                    strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection,cRules,cRateList)" +
                       "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "',0,'" + this.txtSetoffNPV.Text.Replace("'", "''") + "','" + this.txtSetOffTaxAmount.Text.Replace("'", "''") + "','0','0','',' ','0','','','" + lblSetOff.Text.Replace("'", "''") + "')";
                    arList.Add(strSql);
                }
            }

            // Runs the collected inserts. If no row qualified, the list is empty and only the
            // earlier delete has changed the table.
            od.exeSQLQueryFromArList(arList);
        }

        /// <summary>
        /// Saves the first four grid rows of the set-off table. Each row's position, 0 to 3, is
        /// stored in cRate, and FilldataFromTblRateDataSetoff uses that position to put the values
        /// back into the same rows. As in SavetblTableRateData, the delete comes before the inserts
        /// are collected.
        /// </summary>
        private void SavetblTableRateDataSetoff()
        {
            string strSql = "";
            DataTable dtb = new DataTable();

            dtb.Columns.Add("vquery", typeof(string));

            strSql = "delete * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "'";
            od.setDataSet(strSql, "tblTableData");
            ArrayList arList;
            arList = new ArrayList();

            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Grid rows from index 4 onward are never saved, however many rows the grid has.
                if (i == 0 || i == 1 || i == 2 || i == 3)
                {
                    double orgreturns, debit, credit, net;

                    // Cells 2 to 5 hold the four amounts, which are written to cAmt1 to cAmt4 in
                    // the same order.
                    orgreturns = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value));
                    debit = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value));
                    credit = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value));
                    net = Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value));
                    // A row is kept when at least one amount is positive. A row whose only nonzero
                    // value is -50 is dropped.
                    if (orgreturns > 0 || debit > 0 || credit > 0 || net > 0)
                    {
                        // The cell 7 value is joined to a leading space before datastr, so an
                        // empty remarks cell still produces a string.
                        strSql = "insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)" +
                            "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + i + "','" + orgreturns + "','" + debit + "','" + credit + "','" + net + "','" + datastr(Convert.ToString(" " + datagridview1.Rows[i].Cells[7].Value + "")) + "','',0,'')";
                        arList.Add(strSql);
                    }
                }
            }
            // Runs the inserts for the kept rows, in grid order.
            od.exeSQLQueryFromArList(arList);
        }

        /// <summary>
        /// Reloads the set-off grid with one query for each stored position, 0 to 3. Each match
        /// fills the grid row with the same index in cells 2 to 5 and 7. The grid must already have
        /// at least four rows. A position with no stored record leaves its grid row as it was.
        /// </summary>
        private void FilldataFromTblRateDataSetoff()
        {
            DataTable dtb = new DataTable();
            string strSql = "";
            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRate=0";
            dtb = od.setDataSet(strSql, "tblTableData");
            // If several records share a position, only the first one returned is used.
            if (dtb.Rows.Count > 0)
            {
                datagridview1.Rows[0].Cells[2].Value = dtb.Rows[0]["camt1"];
                datagridview1.Rows[0].Cells[3].Value = dtb.Rows[0]["camt2"];
                datagridview1.Rows[0].Cells[4].Value = dtb.Rows[0]["camt3"];
                datagridview1.Rows[0].Cells[5].Value = dtb.Rows[0]["camt4"];
                datagridview1.Rows[0].Cells[7].Value = dtb.Rows[0]["cRemarks"];
            }
            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRate=1";
            dtb = od.setDataSet(strSql, "tblTableData");
            if (dtb.Rows.Count > 0)
            {
                datagridview1.Rows[1].Cells[2].Value = dtb.Rows[0]["camt1"];
                datagridview1.Rows[1].Cells[3].Value = dtb.Rows[0]["camt2"];
                datagridview1.Rows[1].Cells[4].Value = dtb.Rows[0]["camt3"];
                datagridview1.Rows[1].Cells[5].Value = dtb.Rows[0]["camt4"];
                datagridview1.Rows[1].Cells[7].Value = dtb.Rows[0]["cRemarks"];
            }

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRate=2";
            dtb = od.setDataSet(strSql, "tblTableData");
            if (dtb.Rows.Count > 0)
            {
                datagridview1.Rows[2].Cells[2].Value = dtb.Rows[0]["camt1"];
                datagridview1.Rows[2].Cells[3].Value = dtb.Rows[0]["camt2"];
                datagridview1.Rows[2].Cells[4].Value = dtb.Rows[0]["camt3"];
                datagridview1.Rows[2].Cells[5].Value = dtb.Rows[0]["camt4"];
                datagridview1.Rows[2].Cells[7].Value = dtb.Rows[0]["cRemarks"];
            }

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRate=3";
            dtb = od.setDataSet(strSql, "tblTableData");
            if (dtb.Rows.Count > 0)
            {
                datagridview1.Rows[3].Cells[2].Value = dtb.Rows[0]["camt1"];
                datagridview1.Rows[3].Cells[3].Value = dtb.Rows[0]["camt2"];
                datagridview1.Rows[3].Cells[4].Value = dtb.Rows[0]["camt3"];
                datagridview1.Rows[3].Cells[5].Value = dtb.Rows[0]["camt4"];
                datagridview1.Rows[3].Cells[7].Value = dtb.Rows[0]["cRemarks"];
            }
        }

        /// <summary>
        /// Appends one grid row per stored record and copies the rate, the four amounts and the
        /// remarks into it. Values are written at index i, so the grid is expected to start with no
        /// rows for the added rows and the records to line up.
        /// </summary>
        private void FilldataFromTblRateData()
        {
            DataTable dtb = new DataTable();
            string strSql = "";

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' ";
            dtb = od.setDataSet(strSql, "tblTableRateData");

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                // The stored rate is parsed and shown with two decimals, so "12.5" becomes
                // "12.50".
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dtb.Rows[i]["cRate"])).ToString("0.00");
                datagridview1.Rows[i].Cells[2].Value = dtb.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dtb.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dtb.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dtb.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dtb.Rows[i]["cremarks"];
            }

            // Only the last row gets a number in cell 0. It is 1 when the grid has one row;
            // otherwise it is the previous row's cell 0 plus 1, so a previous value of 3 gives 4,
            // and an empty previous cell counts as 0.
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }

        /// <summary>
        /// Fills grid rows 2, 3 and 4 from tblSchReduction by matching each record's cRowid text to
        /// the row index. Records with any other cRowid are ignored. The grid must already have at
        /// least five rows.
        /// </summary>
        private void FillScheduleData()
        {
            DataTable dtb = new DataTable();
            string strSql = "";

            // If two records share a cRowid, the one read later overwrites the earlier one in the
            // grid.
            strSql = "select * from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' order by cRowid ";
            dtb = od.setDataSet(strSql, "tblTableRateData");

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                if ((dtb.Rows[i]["cRowid"].ToString() ?? "") == "2")
                {
                    datagridview1.Rows[2].Cells[2].Value = dtb.Rows[i]["camt1"];
                    datagridview1.Rows[2].Cells[3].Value = dtb.Rows[i]["camt2"];
                    datagridview1.Rows[2].Cells[4].Value = dtb.Rows[i]["camt3"];
                    datagridview1.Rows[2].Cells[5].Value = dtb.Rows[i]["camt4"];
                }

                if ((dtb.Rows[i]["cRowid"].ToString() ?? "") == "3")
                {
                    datagridview1.Rows[3].Cells[2].Value = dtb.Rows[i]["camt1"];
                    datagridview1.Rows[3].Cells[3].Value = dtb.Rows[i]["camt2"];
                    datagridview1.Rows[3].Cells[4].Value = dtb.Rows[i]["camt3"];
                    datagridview1.Rows[3].Cells[5].Value = dtb.Rows[i]["camt4"];
                }

                if ((dtb.Rows[i]["cRowid"].ToString() ?? "") == "4")
                {
                    datagridview1.Rows[4].Cells[2].Value = dtb.Rows[i]["camt1"];
                    datagridview1.Rows[4].Cells[3].Value = dtb.Rows[i]["camt2"];
                    datagridview1.Rows[4].Cells[4].Value = dtb.Rows[i]["camt3"];
                    datagridview1.Rows[4].Cells[5].Value = dtb.Rows[i]["camt4"];
                }
            }
        }

        /// <summary>
        /// Same reload as FilldataFromTblRateData, plus cSection copied into cell 8 with every
        /// space removed, so a stored single blank shows as an empty cell.
        /// </summary>
        private void FilldataFromTblRateDataSch6_1()
        {
            DataTable dtb = new DataTable();
            string strSql = "";

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "'";
            dtb = od.setDataSet(strSql, "tblTableRateData");

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dtb.Rows[i]["cRate"])).ToString("0.00");
                datagridview1.Rows[i].Cells[2].Value = dtb.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dtb.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dtb.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dtb.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dtb.Rows[i]["cremarks"];
                datagridview1.Rows[i].Cells[8].Value = Convert.ToString(dtb.Rows[i]["cSection"]).Replace(" ", "");
            }

            // The last row's number here is the row count itself, for example 4 for four rows, not
            // the previous row's number plus one.
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (datagridview1.Rows.Count);
            }
        }

        /// <summary>
        /// Reloads rows like FilldataFromTblRateData, but also writes cell 0 on each row as it is
        /// added.
        /// </summary>
        private void FilldataFromTblRateDataSch6_2()
        {
            DataTable dtb = new DataTable();
            string strSql = "";

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' ";
            dtb = od.setDataSet(strSql, "tblTableRateData");

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dtb.Rows[i]["cRate"])).ToString("0.00");
                datagridview1.Rows[i].Cells[2].Value = dtb.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dtb.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dtb.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dtb.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dtb.Rows[i]["cremarks"];
                // Each row gets Rows.Count minus one at the moment it is written, so the number
                // depends on how many rows the grid held before the loop.
                datagridview1.Rows[i].Cells[0].Value = (datagridview1.Rows.Count - 1);
            }

            // The last row is then renumbered to the row count, which replaces the value set for
            // it in the loop.
            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (datagridview1.Rows.Count);
            }
        }

        /// <summary>
        /// Reloads the grid the same way as FilldataFromTblRateData, including numbering the last
        /// row from the row before it.
        /// </summary>
        private void FilldataFromTblRateDataSch2()
        {
            DataTable dtb = new DataTable();
            string strSql = "";

            strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "'";
            dtb = od.setDataSet(strSql, "tblTableRateData");


            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dtb.Rows[i]["cRate"])).ToString("0.00");
                datagridview1.Rows[i].Cells[2].Value = dtb.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dtb.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dtb.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dtb.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dtb.Rows[i]["cremarks"];
            }

            if (datagridview1.Rows.Count == 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }

    }
}
