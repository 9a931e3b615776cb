/*
 * Loads, numbers, checks and deletes the rows of the GrdForm801 grid, choosing table filters and
 * cell layouts by the GrdType and vTypeGrd values. GetData reads tblForm801 rows into the grid and
 * the first tblOtherTurnover801 row into the turnover and date boxes. The cell that holds nID is 7
 * for the Part5 and Part6 groups and 8 otherwise, and it is the same cell the click handler reads
 * back to build its delete. reindexsrno rewrites column 0 as 1-based serial numbers after loads
 * and deletes, and RowsAdded numbers new rows for the Part1 to Part4 types. CmdSave_Click checks
 * the dates for the AnnXJ1RR type before handing off to SaveData.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        /// <summary>
        /// Clears and refills the grid for the current GrdType, then fills the turnover boxes and,
        /// in some branches, the period dates. The Part5 and Part6 GrdType groups are tested first
        /// and return early. Otherwise vTypeGrd picks one of four branches, which differ in query
        /// filters and date handling.
        /// </summary>
        private void GetData()
        {
            try
            {
                // ds is reused for each query, and each od.Execute result replaces the previous
                // table.
                DataTable ds = new DataTable();
                // k keeps the loaded record count, so the row after the loaded ones can still be
                // addressed once the loop ends.
                int k = 0;
                int i;



                // In the Part5 group, cells 1 to 5 get cNameCS, cTINCustSupp, cTransType,
                // nGrandAmount and cMajComm, and nID goes to cell 7, the cell the delete handler
                // reads for these types.
                if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType == "TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart5")
                {
                    #region #Annexure D
                                        // Filters on vCodeNo, nFyear, nPeriodID, nReturnId and
                                        // GrdType as cTableId. There is no ORDER BY, so row order
                                        // is whatever the database returns.
                                        ds = od.Execute("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' ", "DATAA5");
                                        k = ds.Rows.Count;
                                        // Clearing first means the i-th added row sits at grid
                                        // index i, so Rows[i] in the loop reaches the row just
                                        // added.
                                        GrdForm801.Rows.Clear();


                                        for (i = 0; i < ds.Rows.Count; i++)
                                        {
                                            GrdForm801.Rows.Add(1);

                                            GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cNameCS"];
                                            GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTINCustSupp"];
                                            GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTransType"];
                                            GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nGrandAmount"];
                                            GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["cMajComm"];
                                            GrdForm801.Rows[i].Cells[7].Value = ds.Rows[i]["nID"];
                                        }
                                        // This branch returns early and so never reaches the
                                        // shared renumbering at the end of the try, which is why
                                        // it renumbers here.
                                        reindexsrno();
                    #endregion
                    return;
                }

                // The Part6 group uses the same grid layout as Part5, except that cell 4 gets
                // nTaxAmount and cell 5 gets nGrandAmount. This branch also fills the three
                // turnover boxes and the two date boxes.
                if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                {
                    #region #Annexure E

                    // Switches the three turnover boxes to the typUnsingedInt text type before
                    // they are filled; the other branches leave the text type as it was.
                    this.TxtTurnoverSales.TextType = enTextType.typUnsingedInt;
                    this.txtFromNTH1.TextType = enTextType.typUnsingedInt;
                    this.txtFromNTH2.TextType = enTextType.typUnsingedInt;

                    ds = od.Execute("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' ", "DATAA6");
                    k = ds.Rows.Count;
                    GrdForm801.Rows.Clear();


                    for (i = 0; i < ds.Rows.Count; i++)
                    {
                        GrdForm801.Rows.Add(1);

                        GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cNameCS"];
                        GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTINCustSupp"];
                        GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTransType"];
                        GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nTaxAmount"];
                        GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["nGrandAmount"];
                        GrdForm801.Rows[i].Cells[7].Value = ds.Rows[i]["nID"];
                    }


                    // Only the first matching tblOtherTurnover801 row is used, and any further
                    // rows are ignored.
                    ds = od.Execute("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
                    if (ds.Rows.Count > 0)
                    {

                        // val keeps only the numeric prefix. A stored "1500.00" therefore shows as
                        // "1500", and a null value, whose ToString is empty, shows as "0".
                        TxtTurnoverSales.Text = Convert.ToString(val(ds.Rows[0]["nTurnoverAmt"].ToString()));
                        txtFromNTH1.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt1"].ToString()));
                        txtFromNTH2.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt2"].ToString()));


                        // A non-empty stored date wins. When it is blank, only vTypeGrd "AnnXJ1RR"
                        // gets the funFromTodate default, and any other type gets an empty box.
                        if (ds.Rows[0]["nPortalPeriodFrom"].ToString() != "")
                            kdkTextFromDate.Text = ds.Rows[0]["nPortalPeriodFrom"].ToString();
                        else
                        { if (vTypeGrd == "AnnXJ1RR") kdkTextFromDate.Text = clsCommon.funFromTodate("From"); else kdkTextFromDate.Text = ""; }

                        if (ds.Rows[0]["nPortalPeriodTo"].ToString() != "")
                            kdkTextToDate.Text = ds.Rows[0]["nPortalPeriodTo"].ToString();
                        else
                        { if (vTypeGrd == "AnnXJ1RR") kdkTextToDate.Text = clsCommon.funFromTodate("To"); else kdkTextToDate.Text = ""; }
                    }
                    else
                    {
                        // With no turnover row, the boxes show "0" instead of keeping values from
                        // a previously loaded table.
                        TxtTurnoverSales.Text = "0";
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";

                        if (vTypeGrd == "AnnXJ1RR")
                        {
                            kdkTextFromDate.Text = clsCommon.funFromTodate("From");
                            kdkTextToDate.Text = clsCommon.funFromTodate("To");
                        }
                        else
                        { kdkTextFromDate.Text = ""; kdkTextToDate.Text = ""; }
                    }
                    reindexsrno();
                    #endregion
                    return;
                }

                // The remaining branches share one grid layout. Cells 1 to 6 get cTaxIvoiceNo,
                // cTaxInvoiceDate, cTINCustSupp, nTaxAmount, nOutputAmount and nGrandAmount, and
                // nID goes to cell 8.
                if (vTypeGrd == "Form801")
                {
                    #region #Prarup Excise Form

                    // Unlike the Part5 and Part6 queries, this one orders by nID, so grid order
                    // follows nID.
                    ds = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' order by nID", "DATAA61");
                    k = ds.Rows.Count;
                    GrdForm801.Rows.Clear();


                    for (i = 0; i < ds.Rows.Count; i++)
                    {
                        GrdForm801.Rows.Add(1);

                        GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cTaxIvoiceNo"];
                        GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTaxInvoiceDate"];
                        GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTINCustSupp"];
                        GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nTaxAmount"];
                        GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["nOutputAmount"];
                        GrdForm801.Rows[i].Cells[6].Value = ds.Rows[i]["nGrandAmount"];
                        GrdForm801.Rows[i].Cells[8].Value = ds.Rows[i]["nID"];
                    }

                    // k equals the number of loaded rows, so Rows[k] is the row just past them.
                    // With 3 records, this writes 4 into the row at index 3.
                    GrdForm801.Rows[k].Cells[0].Value = k + 1;




                    // Uses the same code, year, period, return and table filters as the grid
                    // query, so the boxes belong to the rows shown.
                    ds = od.Execute("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' ", "tblOtherTurnover801");

                    if (ds.Rows.Count > 0)
                    {
                        TxtTurnoverSales.Text = Convert.ToString(val(ds.Rows[0]["nTurnoverAmt"].ToString()));
                        txtFromNTH1.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt1"].ToString()));
                        txtFromNTH2.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt2"].ToString()));

                        // In this branch a blank stored date always falls back to funFromTodate.
                        // When no turnover row exists at all, the date boxes keep whatever text
                        // they already held.
                        if (ds.Rows[0]["nPortalPeriodFrom"].ToString() != "")
                            kdkTextFromDate.Text = ds.Rows[0]["nPortalPeriodFrom"].ToString();
                        else
                            kdkTextFromDate.Text = clsCommon.funFromTodate("From");

                        if (ds.Rows[0]["nPortalPeriodTo"].ToString() != "")
                            kdkTextToDate.Text = ds.Rows[0]["nPortalPeriodTo"].ToString();
                        else
                            kdkTextToDate.Text = clsCommon.funFromTodate("To");
                    }
                    else
                    {
                        // Only the three amount boxes are reset here; the dates are left
                        // untouched.
                        TxtTurnoverSales.Text = "0";
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";

                    }

                    #endregion
                }
                else if (vTypeGrd == "AnnXJ12NonAudit")
                {
                    #region #AnnxureJ
                    // Filters only on vCodeNo, nFyear and cTableId, without period or return id,
                    // so rows from every period of the year appear together.
                    ds = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' order by nID", "DATAA61");
                    k = ds.Rows.Count;
                    GrdForm801.Rows.Clear();



                    for (i = 0; i < ds.Rows.Count; i++)
                    {
                        GrdForm801.Rows.Add(1);

                        GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cTaxIvoiceNo"];
                        GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTaxInvoiceDate"];
                        GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTINCustSupp"];
                        GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nTaxAmount"];
                        GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["nOutputAmount"];
                        GrdForm801.Rows[i].Cells[6].Value = ds.Rows[i]["nGrandAmount"];
                        GrdForm801.Rows[i].Cells[8].Value = ds.Rows[i]["nID"];
                    }
                    GrdForm801.Rows[k].Cells[0].Value = k + 1;





                    // The turnover row is read with the same filters as the grid query, again
                    // without period or return id.
                    ds = od.Execute("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' ", "tblOtherTurnover801");


                    if (ds.Rows.Count > 0)
                    {
                        TxtTurnoverSales.Text = Convert.ToString(val(ds.Rows[0]["nTurnoverAmt"].ToString()));
                        txtFromNTH1.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt1"].ToString()));
                        txtFromNTH2.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt2"].ToString()));

                        // A blank stored date leaves the box unchanged; this type gets no default
                        // date.
                        if (ds.Rows[0]["nPortalPeriodFrom"].ToString() != "")
                            kdkTextFromDate.Text = ds.Rows[0]["nPortalPeriodFrom"].ToString();

                        if (ds.Rows[0]["nPortalPeriodTo"].ToString() != "")
                            kdkTextToDate.Text = ds.Rows[0]["nPortalPeriodTo"].ToString();
                    }
                    else
                    {
                        TxtTurnoverSales.Text = "0";
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";

                    }

                    #endregion
                }
                else if (vTypeGrd == "AnnXJ1RR")
                {
                    #region #AnnexJ1

                    // Adds nPeriodID to the code, year and table filters, but not nReturnId.
                    ds = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + " order by nID", "tblForm801");
                    k = ds.Rows.Count;
                    GrdForm801.Rows.Clear();


                    for (i = 0; i < ds.Rows.Count; i++)
                    {
                        GrdForm801.Rows.Add(1);

                        GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cTaxIvoiceNo"];
                        GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTaxInvoiceDate"];
                        GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTINCustSupp"];
                        GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nTaxAmount"];
                        GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["nOutputAmount"];
                        GrdForm801.Rows[i].Cells[6].Value = ds.Rows[i]["nGrandAmount"];
                        GrdForm801.Rows[i].Cells[8].Value = ds.Rows[i]["nID"];
                    }
                    GrdForm801.Rows[k].Cells[0].Value = k + 1;





                    // The period filter here matches the grid query above.
                    ds = od.Execute("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "tblOtherTurnover801");

                    if (ds.Rows.Count > 0)
                    {
                        TxtTurnoverSales.Text = Convert.ToString(val(ds.Rows[0]["nTurnoverAmt"].ToString()));
                        txtFromNTH1.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt1"].ToString()));
                        txtFromNTH2.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt2"].ToString()));

                        if (ds.Rows[0]["nPortalPeriodFrom"].ToString() != "")
                            kdkTextFromDate.Text = ds.Rows[0]["nPortalPeriodFrom"].ToString();
                        else
                        { kdkTextFromDate.Text = clsCommon.funFromTodate("From"); }

                        if (ds.Rows[0]["nPortalPeriodTo"].ToString() != "")
                            kdkTextToDate.Text = ds.Rows[0]["nPortalPeriodTo"].ToString();
                        else
                        { kdkTextToDate.Text = clsCommon.funFromTodate("To"); }
                    }
                    else
                    {
                        // With no stored row, both dates fall back to funFromTodate. So on load
                        // this type always takes its date text from either the stored row or
                        // funFromTodate.
                        TxtTurnoverSales.Text = "0";
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";
                        kdkTextFromDate.Text = clsCommon.funFromTodate("From");
                        kdkTextToDate.Text = clsCommon.funFromTodate("To");

                    }
                    #endregion

                }
                else
                {
                    #region #Uttar Pradesh Excise FOrm
                    // This is the fallback for any other vTypeGrd; it filters by code, year and
                    // cTableId only.
                    ds = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +  " and cTableId = '" + GrdType + "' order by nID", "DATA611");

                    k = ds.Rows.Count;
                    GrdForm801.Rows.Clear();


                    for (i = 0; i < ds.Rows.Count; i++)
                    {
                        GrdForm801.Rows.Add(1);

                        GrdForm801.Rows[i].Cells[1].Value = ds.Rows[i]["cTaxIvoiceNo"];
                        GrdForm801.Rows[i].Cells[2].Value = ds.Rows[i]["cTaxInvoiceDate"];
                        GrdForm801.Rows[i].Cells[3].Value = ds.Rows[i]["cTINCustSupp"];
                        GrdForm801.Rows[i].Cells[4].Value = ds.Rows[i]["nTaxAmount"];
                        GrdForm801.Rows[i].Cells[5].Value = ds.Rows[i]["nOutputAmount"];
                        GrdForm801.Rows[i].Cells[6].Value = ds.Rows[i]["nGrandAmount"];
                        GrdForm801.Rows[i].Cells[8].Value = ds.Rows[i]["nID"];
                    }
                    GrdForm801.Rows[k].Cells[0].Value = k + 1;




                    // Only the first row is read, and the date boxes are not touched in this
                    // branch.
                    ds = od.Execute("select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableId = '" + GrdType + "' ", "tblOtherTurnover801",2);

                    if (ds.Rows.Count > 0)
                    {
                        // nTurnoverAmt is shown as stored text, without val, unlike the two boxes
                        // below. A null value therefore gives an empty box rather than "0".
                        TxtTurnoverSales.Text = ds.Rows[0]["nTurnoverAmt"].ToString();
                        txtFromNTH1.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt1"].ToString()));
                        txtFromNTH2.Text = Convert.ToString(val(ds.Rows[0]["nNonTinHodlerAmt2"].ToString()));
                    }
                    else
                    {
                        TxtTurnoverSales.Text = "0";
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";

                    }
                    #endregion

                }
                // Shared renumbering for the four vTypeGrd branches; the Part5 and Part6 branches
                // return before reaching it.
                reindexsrno();
            }
            catch (Exception ex)
            {
                // Any failure, such as an absent column name, stops the load and shows the
                // message. Rows already added stay in the grid.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Numbers the new row in column 0 only for the listed Part1 to Part4 types; other types
        /// rely on reindexsrno. When several rows are added at once, only the first one, at
        /// e.RowIndex, is numbered here.
        /// </summary>
        private void GrdForm801_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (GrdType == "TreeNodePart1" || GrdType == "TreeNodePart1AnnXJ12NonAudit" || GrdType == "TreeNodePart1AnnXJ1RR")
                { GrdForm801.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1; }
                if (GrdType == "TreeNodePart2" || GrdType == "TreeNodePart2AnnXJ12NonAudit" || GrdType == "TreeNodePart2AnnXJ1RR")
                { GrdForm801.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1; }
                if (GrdType == "TreeNodePart3")
                { GrdForm801.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1; }
                if (GrdType == "TreeNodePart4")
                { GrdForm801.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only vTypeGrd "AnnXJ1RR" is checked before SaveData: both dates must be non-empty, and
        /// From must not be later than To. Each failure shows a message, focuses the box at fault
        /// and skips saving. Every other type goes straight to SaveData.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (vTypeGrd == "AnnXJ1RR")
                {
                    #region #Annexure J(1) RR Approach
                    if (kdkTextFromDate.Text == "")
                    {
                        MessageBox.Show("From Date cannot be blank.");
                        kdkTextFromDate.Focus();
                    }
                    else if (kdkTextToDate.Text == "")
                    {
                        MessageBox.Show("To Date cannot be blank.");
                        kdkTextToDate.Focus();
                    }
                    else if (Convert.ToDateTime(kdkTextFromDate.Text) > Convert.ToDateTime(kdkTextToDate.Text))
                    {
                        MessageBox.Show("From Date cannot be greater than To Date.");
                        kdkTextFromDate.Focus();
                    }
                    else
                    {
                        SaveData();
                    }
                    #endregion
                }
                else if (vTypeGrd == "AnnXJ12NonAudit")
                {
                    #region #Annexure J(1)&J(2) Non Audit
                    SaveData();
                    #endregion
                }
                else
                {
                    SaveData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Reads only the leading run of digits, '-' and '.', and stops at the first other
        /// character. "12.5 kg" gives 12.5, "abc" gives 0 and an empty string gives 0. A prefix such
        /// as "1-2" that fails to parse gives 0.
        /// </summary>
        public double val(string vstr)
        {
            // The empty string returns 0 before any scanning.
            if (vstr == "")
                return 0;
            else
            {
                int i;
                string vstr1 = "";
                char[] cTmp = vstr.ToCharArray();
                for (i = 0; i <= vstr.Length - 1; i++)
                {
                    // Digits, '-' and '.' are accepted at any position in the prefix, so "1.2.3"
                    // is collected whole, then fails to parse and gives 0.
                    if ((cTmp[i] < '0' || cTmp[i] > '9') && (cTmp[i] != '-') && (cTmp[i] != '.'))
                    {
                        // A non-numeric first character returns 0 at once, while a later one only
                        // ends the prefix, so "7a9" gives 7.
                        if (vstr1 == "")
                            return 0;
                        else
                            break;
                    }
                    vstr1 = vstr1 + vstr.Substring(i, 1);
                }
                try
                {
                    return Convert.ToDouble(vstr1);
                }
                catch { return 0; }
            }

        }

        /// <summary>
        /// Doubles every single quote and backslash, so it's a\b becomes it''s a\\b.
        /// </summary>
        public string Txt(string cText)
        {
            return cText.Replace("'", "''").Replace("\\", "\\\\");

        }

        /// <summary>
        /// After a Yes confirmation, deletes the clicked record from tblForm801 first, then from
        /// the grid, and renumbers. The delete column and the nID cell follow the load layout:
        /// column 6 and cell 7 for the Part5 and Part6 types, column 7 and cell 8 for the rest.
        /// Clicks on the last grid row or on the header row (index -1) never delete.
        /// </summary>
        private void GrdForm801_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart5" || GrdType == "TreeNodePart6")
                {
                    //Annex D & E
                    if (e.ColumnIndex == 6 && GrdForm801.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        // DialogResult.Yes.ToString() is "Yes", so only the Yes button goes on to
                        // delete.
                        if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // Matches on code, year, cTableId and nID, but not on period or return
                            // id.
                            od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableId = '" + GrdType + "' and nID=" + Program.val(Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[7].Value)) + "");

                            // The grid row is removed only after Execute returns. If the delete
                            // throws, the catch reports it and the row stays.
                            GrdForm801.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }
                }
                else if (GrdType == "TreeNodePart1AnnXJ12NonAudit" || GrdType == "TreeNodePart2AnnXJ12NonAudit")
                {
                    //Annexure Non Audit Annex J(1) & J(2)
                    if (e.ColumnIndex == 7 && GrdForm801.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "' and nID=" + Program.val(Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[8].Value)) + "");
                            GrdForm801.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }
                }
                else if (GrdType == "TreeNodePart1AnnXJ1RR" || GrdType == "TreeNodePart2AnnXJ1RR")
                {
                    //Annexure (1) Form RR Approach for Output & Input 
                    if (e.ColumnIndex == 7 && GrdForm801.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "' and nID=" + Program.val(Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[8].Value)) + "");
                            GrdForm801.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }
                }
                else
                {
                    if (e.ColumnIndex == 7 && GrdForm801.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // Only the plain Part1 to Part4 types add the period and return id
                            // filters to the delete. Other types in this branch delete by code,
                            // year, table and nID.
                            if (GrdType == "TreeNodePart1" || GrdType == "TreeNodePart2" || GrdType == "TreeNodePart3" || GrdType == "TreeNodePart4")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' and nID=" + Program.val(Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[8].Value)) + "");
                            }
                            else
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +  " and cTableId = '" + GrdType + "' and nID=" + Program.val(Convert.ToString(GrdForm801.Rows[e.RowIndex].Cells[8].Value)) + "");
                            }
                            GrdForm801.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into column 0 of every grid row, including the last. After
        /// removing index 1 of four rows, the remaining three read 1, 2, 3.
        /// </summary>
        private void reindexsrno()
        {
            for (int k = 0; k < GrdForm801.Rows.Count; k++)
            {
                    GrdForm801.Rows[k].Cells[0].Value = k + 1;
            }
        }

        /// <summary>
        /// Attaches txtEdit_KeyPress to the text editor only for chosen columns of each type group.
        /// These are columns 1, 4, 5 and 6 for plain Part1 to Part4, columns 2 and 4 for the Part5
        /// group, and columns 2, 4 and 5 for the Part6 group.
        /// </summary>
        private void GrdForm801_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Add the event handler. 
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                // The base type name is checked because the grid's text editor derives from
                // TextBox; other editors, such as combo boxes, skip all of this.
                TextBox tb = e.Control as TextBox;
                // The editing control is reused across cells, so the handler is removed first.
                // Without this, a cell that does not match below would keep the handler from an
                // earlier cell, and a matching one would get it twice.
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdType == "TreeNodePart1" || GrdType == "TreeNodePart2" || GrdType == "TreeNodePart3" || GrdType == "TreeNodePart4")
                {
                    if (GrdForm801.CurrentCell.ColumnIndex == 1 || GrdForm801.CurrentCell.ColumnIndex == 4 || GrdForm801.CurrentCell.ColumnIndex == 5 || GrdForm801.CurrentCell.ColumnIndex == 6)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType == "TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart5")
                {
                    if (GrdForm801.CurrentCell.ColumnIndex == 4 || GrdForm801.CurrentCell.ColumnIndex == 2)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                {
                    if (GrdForm801.CurrentCell.ColumnIndex == 4 || GrdForm801.CurrentCell.ColumnIndex == 2 || GrdForm801.CurrentCell.ColumnIndex == 5)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
        }


    }  
}
