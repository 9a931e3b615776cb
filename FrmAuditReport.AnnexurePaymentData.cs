/*
 * Moves rows between database tables and datagridview1 for the current clsCommon.vCodeNo,
 * clsCommon.nFyear and the form's GrdType. Each Fill method selects the matching rows from one
 * table, copies columns into fixed cell positions of the grid, and then numbers the last grid row
 * from the row above it. Each Save method builds a delete for the same three keys, then builds one
 * insert per qualifying grid row. For the challan, RAO, form and instalment tables, the save reads
 * the same cell positions that the matching Fill writes. GrdType must therefore be set before any
 * of these methods run.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;


namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {

        /// <summary>
        /// Fills cells 1–5 and 7 from tblTableRateData: cell 1 holds the rate formatted to two
        /// decimals, cells 2–5 hold camt1 to camt4, and cell 7 holds the remarks. Cell 6 is left as
        /// it was. The loop writes to Rows[i], which is the row just added only when the grid
        /// started empty.
        /// </summary>
        void FilldataFromTblRateDataSch2_1()
        {
            DataTable dt = new DataTable();
            string Strsql = "";
            // Strsql selects every tblTableRateData row for the current code number, financial
            // year and GrdType. There is no order clause, so rows arrive in whatever order the
            // table returns them.
            Strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(Strsql, "tblTableRateData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00"); ;
                datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dt.Rows[i]["cremarks"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }

        /// <summary>
        /// Uses the same query as the schedule fill, but puts camt1 to camt4 into cells 2–5 and
        /// fills no remarks cell.
        /// </summary>
        void FilldataFromTblRateDataAnnexure1()
        {
            DataTable dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(Strsql, "tblTableData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                // Only for Annex5Sch1, a stored rate whose text is exactly "0" is shown as an
                // empty cell. Any other text, including "0.00", is formatted to two decimals.
                if (GrdType == "Annex5Sch1")
                {
                    if (Convert.ToString(dt.Rows[i]["cRate"]) == "0")
                        datagridview1.Rows[i].Cells[1].Value = "";
                    else
                        datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");
                }
                else
                    datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");
                datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["camt4"];
            }
            // Same last-row numbering: the last row gets 1 if it is the only row, otherwise the
            // row above plus one.
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }

        /// <summary>
        /// Reads the rate, camt1, camt2, cRule and nReduction into cells 1, 2, 3, 5 and 6. Cell 4
        /// is not filled.
        /// </summary>
        void FilldataFromTblRateDataAnnexure15()
        {
            DataTable dt = new DataTable();
            string Strsql = "";
            try
            {
                Strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
                dt = od.setDataSet(Strsql, "tblTableData");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    datagridview1.Rows.Add(1);
                    if (GrdType == "Annex5Sch1")
                    {
                        if (Convert.ToString(dt.Rows[i]["cRate"]) == "0")
                            datagridview1.Rows[i].Cells[1].Value = "";
                        else
                            datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");
                    }
                    else
                        datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");
                    datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                    datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                    datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["cRule"];
                    datagridview1.Rows[i].Cells[6].Value = dt.Rows[i]["nReduction"];
                }
                if (datagridview1.Rows.Count == 1)
                    datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
                else
                    datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that holds only the original message. The
                // original exception type and stack trace are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the set-off grid and its four total boxes from tblTableRateData. Unlike the
        /// other fills, it clears the grid and the boxes first. A repeated call therefore starts
        /// fresh, and the Rows[i] indexing lines up with the rows being added.
        /// </summary>
        void FilldataFromTblRateDataAmtSetoff()
        {
            DataTable dt = new DataTable();
            datagridview1.Rows.Clear();
            string Strsql = "";
            txtTaxAmount.Text = "";
            txtNetPurchaseVal.Text = "";
            txtSetoffNPV.Text = "";
            txtSetOffTaxAmount.Text = "";
            Strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(Strsql, "tblTableData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Every record adds a grid row, even a record whose values end up in the text
                // boxes instead of the cells.
                datagridview1.Rows.Add(1);
                // The five AmtSetoff grid types lay out each record as rate, rule, then the two
                // amounts in cells 1–4. The cRateList label is not checked for these types.
                if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch3" ||
                    GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch4" ||
                    GrdType == "AmtSetoffSch5")
                {
                    if (Convert.ToString(dt.Rows[i]["cRate"]) == "0")
                        datagridview1.Rows[i].Cells[1].Value = "";
                    else
                        datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");
                    datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["cRules"];
                    datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt1"];
                    datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["camt2"];
                    // RTBAmtSetOff is overwritten on every record, so it ends up showing the last
                    // record's cRemarks.
                    RTBAmtSetOff.Text = Convert.ToString(dt.Rows[i]["cRemarks"]);
                }
                else
                {
                    // For other grid types, a non-empty cRateList marks a summary record: its
                    // amounts go to text boxes and its grid row keeps only a serial number. DBNull
                    // converts to an empty string, so a null cRateList is handled as a normal grid
                    // row.
                    if (dt.Rows[i]["cRateList"].ToString() != "")
                    {
                        // Annex1 and Annex3 types send camt1 to the net purchase box and camt2 to
                        // the tax box. If several summary records match, the last one read wins.
                        if (GrdType == "Annex1Sch2" || GrdType == "Annex3Sch1" ||
                            GrdType == "Annex3Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch3" || GrdType == "Annex1Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex1Sch1")
                        {

                            txtTaxAmount.Text = dt.Rows[i]["camt2"].ToString();
                            txtNetPurchaseVal.Text = dt.Rows[i]["camt1"].ToString();

                        }
                        // AnnexFullSet types route by label. Any label other than "Set-off U/r
                        // 55B" fills the net purchase and tax boxes; a 55B record fills the two
                        // set-off boxes. Summary records for grid types in neither list write
                        // nothing.
                        if (GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch4" ||
                            GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch5" || GrdType == "AnnexFullSetSch1")
                        {
                            if (dt.Rows[i]["cRateList"].ToString() != "Set-off U/r 55B")
                            {
                                txtNetPurchaseVal.Text = dt.Rows[i]["camt1"].ToString();
                                txtTaxAmount.Text = dt.Rows[i]["camt2"].ToString();
                            }
                            else if (dt.Rows[i]["cRateList"].ToString() != "Set-off U/r 52A")
                            {
                                txtSetoffNPV.Text = dt.Rows[i]["camt1"].ToString();
                                txtSetOffTaxAmount.Text = dt.Rows[i]["camt2"].ToString();
                            }


                        }
                    }
                    else
                    {
                        // For a normal record, a rate stored as the text "0" shows blank, and any
                        // other rate shows with two decimals. camt1, camt2 and cRules fill cells
                        // 2–4, which is the reverse of the AmtSetoff order.
                        datagridview1.Rows[i].Cells[1].Value = Convert.ToString(dt.Rows[i]["cRate"]) == "0" ? "" : val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00");

                        datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                        datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                        datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["cRules"];
                        if (GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5")
                        {
                            // Annex3 types show an empty rule as "54 (a)". A stored rule is shown
                            // unchanged.
                            datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["cRules"].ToString() == "" ? "54 (a)" : dt.Rows[i]["cRules"].ToString();
                            datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                            datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                        }
                    }
                }
                // Every added row, summary or not, is numbered from one in read order.
                datagridview1.Rows[i].Cells[0].Value = (i + 1);
            }
            // The last row is then set to the row above plus one. When the grid holds only the
            // added rows, this rewrites the same value: three records give 1, 2, 3, and the last
            // stays 3. A further row after them would get 4.
            if (datagridview1.Rows.Count > 1)
            {
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

            }
        }

        /// <summary>
        /// Uses the same layout as the schedule 2 fill: rate in cell 1, camt1–camt4 in cells 2–5
        /// and cRemarks in cell 7, followed by last-row numbering.
        /// </summary>
        void FilldataFromTblRateDataSch4()
        {
            DataTable dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(Strsql, "tblTableData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00"); ;
                datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["camt1"];
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["camt2"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["camt3"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["camt4"];
                datagridview1.Rows[i].Cells[7].Value = dt.Rows[i]["cRemarks"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);
        }

        /// <summary>
        /// Replaces the stored challan rows for this code number, year and grid type with the
        /// grid's contents. Strsql first holds a delete of every existing row for those keys. The
        /// inserts are then gathered in arrList and passed to od.exeSQLQueryFromArList together at
        /// the end.
        /// </summary>
        void SavetbltblTblChallanData()
        {
            string Strsql = "";
            DataTable tblquery = new DataTable();
            tblquery.Columns.Add("vquery", typeof(string));
            Strsql = "delete * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            od.setDataSet(Strsql, "tblTableChallanData");

            ArrayList arrList = new ArrayList();
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Only rows with a payment date in cell 5 are saved; a row that has amounts but no
                // pay date is dropped.
                if (Convert.ToString(datagridview1.Rows[i].Cells[5].Value) != "")
                {
                    Strsql = "insert into tblTableChallanData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cType,cAmt,cPayDate,cDueDate,cQuantum," +
                             "cDateFile)values('" + (clsCommon.vCodeNo) + "','" + clsCommon.nFyear + "','" + GrdType + "','" + SqlText(datagridview1.Rows[i].Cells[1].Value) +
                             "','" + SqlText(datagridview1.Rows[i].Cells[2].Value) + "','" + SqlText(datagridview1.Rows[i].Cells[3].Value) + "','" +
                             (Convert.ToDouble("0" + datagridview1.Rows[i].Cells[4].Value)) + "','" + SqlText(datagridview1.Rows[i].Cells[5].Value) + "','" +
                             SqlText(datagridview1.Rows[i].Cells[6].Value) + "','" + (Convert.ToDouble("0" + datagridview1.Rows[i].Cells[7].Value)) + "','" +
                             SqlText(datagridview1.Rows[i].Cells[8].Value) +
                             "')";
                    arrList.Add(Strsql);
                }
            }
            od.exeSQLQueryFromArList(arrList);
        }

        /// <summary>
        /// Loads challan rows into cells 1–8 in the order the challan save writes them. Cell 0 is
        /// left to the last-row numbering.
        /// </summary>
        void FilldataFromTblChallanData()
        {
            DataTable tblchl = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            tblchl = od.setDataSet(Strsql, "tblTableData");
            for (int i = 0; i < tblchl.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = tblchl.Rows[i]["cPeriodFrom"];
                datagridview1.Rows[i].Cells[2].Value = tblchl.Rows[i]["cPeriodTo"];
                datagridview1.Rows[i].Cells[3].Value = tblchl.Rows[i]["cType"];
                datagridview1.Rows[i].Cells[4].Value = tblchl.Rows[i]["cAmt"];
                datagridview1.Rows[i].Cells[5].Value = tblchl.Rows[i]["cPayDate"];
                datagridview1.Rows[i].Cells[6].Value = tblchl.Rows[i]["cDueDate"];
                datagridview1.Rows[i].Cells[7].Value = tblchl.Rows[i]["cQuantum"];
                datagridview1.Rows[i].Cells[8].Value = tblchl.Rows[i]["cDateFile"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }

        /// <summary>
        /// Reads the name, address, TIN, certificate date and amount into cells 1–5. Ordering by
        /// nID makes the grid rows follow nID order; the other queries here set no order.
        /// </summary>
        void FilldataFromTblAnnexCSch1()
        {
            DataTable dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' order by nID";
            dt = od.setDataSet(Strsql, "tblTableData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = dt.Rows[i]["cName"];
                datagridview1.Rows[i].Cells[2].Value = dt.Rows[i]["cAddress"];
                datagridview1.Rows[i].Cells[3].Value = dt.Rows[i]["cTIN"];
                datagridview1.Rows[i].Cells[4].Value = dt.Rows[i]["cCertDate"];
                datagridview1.Rows[i].Cells[5].Value = dt.Rows[i]["nAmount"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }

        /// <summary>
        /// Replaces the stored RAO rows for this code number, year and grid type. It builds a
        /// delete of the existing rows, then one insert for each grid row whose adjusted amount in
        /// cell 2 is non-zero.
        /// </summary>
        void SavetbltblTblRAOData()
        {
            string Strsql = "";
            DataTable tblquery = new DataTable();
            tblquery.Columns.Add("vquery", typeof(string));
            Strsql = "delete * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            od.setDataSet(Strsql, "tblTableRAOData");

            ArrayList arrList = new ArrayList();
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // Empty or zero amounts skip the row. The "0" prefix turns an empty cell into 0,
                // and "1500" into "01500", which converts to 1500.
                if (Convert.ToDouble("0" + datagridview1.Rows[i].Cells[2].Value) != 0)
                {
                    // Cell 1 goes through datastr rather than SqlText. Cells 1–3 land in cRAONo,
                    // cAmtAdj and cRAODate, the columns that FillDataTblRAOData reads back into
                    // the same cells.
                    Strsql = "insert into tblTableRAOData(nCodeNo,nFinYear,cTableID,cRAONo,cAmtAdj,cRAODate)values('" +
                              (clsCommon.vCodeNo) + "','" + clsCommon.nFyear + "','" + GrdType + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" +
                              (Convert.ToDouble("0" + datagridview1.Rows[i].Cells[2].Value)) + "','" + SqlText(datagridview1.Rows[i].Cells[3].Value) +
                              "')";
                    arrList.Add(Strsql);
                }
            }
            od.exeSQLQueryFromArList(arrList);
        }

        /// <summary>
        /// Rewrites the tblTableForm rows for this code number, year and grid type. Only grid rows
        /// with a declaration in cell 10 are inserted.
        /// </summary>
        void SavetbltblTableForm()
        {
            string Strsql = "";
            DataTable tblquery = new DataTable();
            tblquery.Columns.Add("vquery", typeof(string));
            Strsql = "delete * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            od.setDataSet(Strsql, "tblTableForm");
            ArrayList arrList = new ArrayList();

            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToString(datagridview1.Rows[i].Cells[10].Value) != "")
                {
                    // cNo, cDesc1, cDesc2 and cAct are written as a single space. cAmt, nTaxAmt1
                    // and nTaxRt are placed unquoted from val of cells 5–7. Cells 1 and 3 have
                    // both quotes and backslashes doubled, so A'B\C is sent as A''B\\C. Cells 2
                    // and 4 get only SqlText's quote doubling.
                    Strsql = "insert into tblTableForm(nCodeNo,nFinYear,cTableID,cNo,cDate,cAmt,cDesc1,cDesc2,cAct," +
                             " cName,cTIn,cIno,nTaxAmt1,nTaxRt,cDeclaration)" +
                             "values('" + (clsCommon.vCodeNo) + "','" + clsCommon.nFyear + "','" + GrdType + "'" +
                             ",' ','" + SqlText(datagridview1.Rows[i].Cells[4].Value) + "'," + val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) +
                             ",' ',' ',' ','" + (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) == "" ? "" : Convert.ToString(datagridview1.Rows[i].Cells[1].Value.ToString().Replace("'", "''").Replace("\\", "\\\\"))) + "'" +
                             ", '" + SqlText(datagridview1.Rows[i].Cells[2].Value) + "','" + (Convert.ToString(datagridview1.Rows[i].Cells[3].Value) == "" ? "" : Convert.ToString(datagridview1.Rows[i].Cells[3].Value.ToString().Replace("'", "''").Replace("\\", "\\\\")))
                             + "'," + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "," + val(Convert.ToString(datagridview1.Rows[i].Cells[7].Value)) + ",'" + (Convert.ToString(datagridview1.Rows[i].Cells[10].Value) == "" ? "C-FORM" : SqlText(datagridview1.Rows[i].Cells[10].Value)) + "' )";
                    arrList.Add(Strsql);
                }
            }
            od.exeSQLQueryFromArList(arrList);
        }
        /// <summary>
        /// Rewrites the instalment rows in tblTableInstall for the current keys. A grid row is kept
        /// only when its paid amount in cell 2 converts to a non-zero number.
        /// </summary>
        void SavetbltblTblRepaymentData()
        {
            string Strsql = "";
            DataTable tblquery = new DataTable();
            tblquery.Columns.Add("vquery", typeof(string));
            Strsql = "delete * from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            od.setDataSet(Strsql, "tblTableInstall");

            ArrayList arrList = new ArrayList();
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                if (Convert.ToDouble("0" + datagridview1.Rows[i].Cells[2].Value) != 0)
                {
                    // The due and paid amounts come from val of cells 1 and 2 and are quoted like
                    // text. The pay date, bank and branch come from cells 3–5, the same positions
                    // that FillDataTblRepaymentData fills.
                    Strsql = "insert into tblTableInstall(nCodeNo,nFinYear,cTableID,nAmtDue,nAmtPaid,cPayDate,cBankName,cBranchName)values('" +
                              (clsCommon.vCodeNo) + "','" + clsCommon.nFyear + "','" + GrdType + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[1].Value)) + "','" +
                              val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + SqlText(datagridview1.Rows[i].Cells[3].Value) + "','" + SqlText(datagridview1.Rows[i].Cells[4].Value) + "','" +
                              SqlText(datagridview1.Rows[i].Cells[5].Value) +
                              "')";
                    arrList.Add(Strsql);
                }
            }
            od.exeSQLQueryFromArList(arrList);
        }
        /// <summary>
        /// Loads the RAO number, adjusted amount and date into cells 1–3, matching the RAO save.
        /// </summary>
        void FillDataTblRAOData()
        {
            DataTable Dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            Dt = od.setDataSet(Strsql, "tblTableRAOData");
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = Dt.Rows[i]["cRAONo"];
                datagridview1.Rows[i].Cells[2].Value = Dt.Rows[i]["cAmtAdj"];
                datagridview1.Rows[i].Cells[3].Value = Dt.Rows[i]["cRAODate"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }
        /// <summary>
        /// Loads tblTableForm rows into cells 1–7 and 10, the positions the form save reads.
        /// </summary>
        void FillDatatblTableForm()
        {
            DataTable Dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            Dt = od.setDataSet(Strsql, "tblTableForm");
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = Dt.Rows[i]["cName"];
                datagridview1.Rows[i].Cells[2].Value = Dt.Rows[i]["cTIn"];
                datagridview1.Rows[i].Cells[3].Value = Dt.Rows[i]["cIno"];
                datagridview1.Rows[i].Cells[4].Value = Dt.Rows[i]["cDate"];
                datagridview1.Rows[i].Cells[5].Value = Dt.Rows[i]["cAmt"];
                datagridview1.Rows[i].Cells[6].Value = Dt.Rows[i]["nTaxAmt1"];
                datagridview1.Rows[i].Cells[7].Value = Dt.Rows[i]["nTaxRt"];
                // A blank or null cDeclaration is shown as "C-FORM". Every loaded row therefore
                // has a value in cell 10 and passes the form save's filter if saved again.
                datagridview1.Rows[i].Cells[10].Value = Dt.Rows[i]["cDeclaration"].ToString()  == "" ? "C-FORM" : Dt.Rows[i]["cDeclaration"].ToString();
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }

        /// <summary>
        /// Loads the due amount, paid amount, pay date, bank and branch into cells 1–5.
        /// </summary>
        void FillDataTblRepaymentData()
        {
            DataTable Dt = new DataTable();
            string Strsql = "";
            Strsql = "select * from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            Dt = od.setDataSet(Strsql, "tblTableInstall");
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                datagridview1.Rows.Add(1);
                datagridview1.Rows[i].Cells[1].Value = Dt.Rows[i]["nAmtDue"];
                datagridview1.Rows[i].Cells[2].Value = Dt.Rows[i]["nAmtPaid"];
                datagridview1.Rows[i].Cells[3].Value = Dt.Rows[i]["cPayDate"];
                datagridview1.Rows[i].Cells[4].Value = Dt.Rows[i]["cBankName"];
                datagridview1.Rows[i].Cells[5].Value = Dt.Rows[i]["cBranchName"];
            }
            if (datagridview1.Rows.Count == 1)
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = 1;
            else
                datagridview1.Rows[datagridview1.Rows.Count - 1].Cells[0].Value = (Convert.ToDouble(datagridview1.Rows[datagridview1.Rows.Count - 2].Cells[0].Value) + 1);

        }
        /// <summary>
        /// Rewrites the tax rows in tblTableTaxData for the current keys. Unlike the other saves,
        /// the delete and each insert are passed one at a time to od.Execute instead of being
        /// gathered into a list.
        /// </summary>
        void SaveTblTDSData()
        {
            od.Execute("delete * from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                // A row is saved only if cell 1 has text and at least one of cells 3, 4 or 5 is
                // non-zero under Program.val. A row with text in cell 1 and amounts 0, 0, 120 is
                // kept; one with all three at zero is skipped.
                if (Convert.ToString(datagridview1.Rows[i].Cells[1].Value) != "" && (Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) != 0 || Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) != 0 || Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) != 0))
                {
                    // cPeriodFrom and cPeriodTo are always written empty. Cells 3–6 become
                    // cAmt1–cAmt4, cell 7 becomes cPayDate and cell 8 becomes cQuantum. The cell 1
                    // text is stored in nContid, and cell 2 is not saved.
                    od.Execute("insert into tblTableTaxData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cAmt1,cAmt2,cAmt3,cAmt4,cPayDate,cQuantum,nContid)" +
                        "values('" + (clsCommon.vCodeNo) + "','" + clsCommon.nFyear + "','" + GrdType + "','','','" +
                        Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" +
                        Program.val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" +
                        Program.val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "','" +
                        Program.val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','" +
                        SqlText(datagridview1.Rows[i].Cells[7].Value) + "','" +
                        Program.val(Convert.ToString(datagridview1.Rows[i].Cells[8].Value)) + "','" +
                        SqlText(datagridview1.Rows[i].Cells[1].Value) + "')");
                }
            }
        }

        /// <summary>
        /// Makes a cell value fit inside a single-quoted SQL literal by doubling each quote, so
        /// it's becomes it''s. Convert.ToString turns null into an empty string, so an empty cell
        /// inserts ''.
        /// </summary>
        static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
