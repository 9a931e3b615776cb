/*
 * Loads and saves the data behind several panels of an audit form, each tied to the record for the
 * current clsCommon.vCodeNo and clsCommon.nFyear: the enclosure checkboxes, business information
 * with its commodity grid, general information with its units grid, and table 1.
 * TVSch1_AfterSelect hides the shared buttons, groups and grid, then shows only the pieces for the
 * selected tree node and calls the matching Fill method. It also sets GrdType, which the other
 * handlers use to tell which section is showing. SaveBI writes the business-information controls
 * with an INSERT when no row exists yet and an UPDATE otherwise, then calls FillBI so the screen
 * shows what the table now holds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Data.OleDb;
using System.Drawing;

using ADODB;
using ADOX;

namespace ValraNex
{
    public partial class FrmPart12 : Form
    {
        /// <summary>
        /// Sets the enclosure and schedule checkboxes from the single tblAuditEnclSch row for the
        /// current code number and financial year.
        /// </summary>
        private void FillEnclosures()
        {
            DataTable prdata = new DataTable();
            // Clearing every box first means that when no row is found the panel shows all boxes
            // unchecked, not the ticks left over from an earlier code or year.
            SetCheck();
            prdata = od.Execute("Select * from tblAuditEnclSch where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditEnclSch");
            // With no matching row the method stops here, and the boxes stay cleared by SetCheck.
            if (prdata.Rows.Count > 0)
            {
                // Only the exact text "0" leaves a box unchecked. Any other value ticks it, such
                // as "1" or "-1", and so does a null column, because DBNull turns into an empty
                // string.
                ChkStatutory.Checked = prdata.Rows[0]["nStatAudit"].ToString() == "0" ? false : true;
                ChkTaxAudit.Checked = prdata.Rows[0]["nTaxAudit"].ToString() == "0" ? false : true;
                ChkBalancePandL.Checked = prdata.Rows[0]["nBalPL"].ToString() == "0" ? false : true;
                ChkBalanceIandE.Checked = prdata.Rows[0]["nBalIE"].ToString() == "0" ? false : true;
                ChkTrialBalance.Checked = prdata.Rows[0]["nTrialBal"].ToString() == "0" ? false : true;
                ChkSch1.Checked = prdata.Rows[0]["nSch1"].ToString() == "0" ? false : true;
                ChkSch2.Checked = prdata.Rows[0]["nSch2"].ToString() == "0" ? false : true;
                ChkSch3.Checked = prdata.Rows[0]["nSch3"].ToString() == "0" ? false : true;
                ChkSch4.Checked = prdata.Rows[0]["nSch4"].ToString() == "0" ? false : true;
                ChkSch5.Checked = prdata.Rows[0]["nSch5"].ToString() == "0" ? false : true;
                ChkSch6.Checked = prdata.Rows[0]["nSch6"].ToString() == "0" ? false : true;
                ChkA1.Checked = prdata.Rows[0]["nANX1"].ToString() == "0" ? false : true;
                ChkA2.Checked = prdata.Rows[0]["nANX2"].ToString() == "0" ? false : true;
                ChkA3.Checked = prdata.Rows[0]["nANX3"].ToString() == "0" ? false : true;
                ChkA4.Checked = prdata.Rows[0]["nANX4"].ToString() == "0" ? false : true;
                ChkA5.Checked = prdata.Rows[0]["nANX5"].ToString() == "0" ? false : true;
                ChkA6.Checked = prdata.Rows[0]["nANX6"].ToString() == "0" ? false : true;
                ChkA7.Checked = prdata.Rows[0]["nANX7"].ToString() == "0" ? false : true;
                ChkA8.Checked = prdata.Rows[0]["nANX8"].ToString() == "0" ? false : true;
                ChkA9.Checked = prdata.Rows[0]["nANX9"].ToString() == "0" ? false : true;
                ChkA10.Checked = prdata.Rows[0]["nANX10"].ToString() == "0" ? false : true;
                ChkA11.Checked = prdata.Rows[0]["nANX11"].ToString() == "0" ? false : true;
                ChkA12.Checked = prdata.Rows[0]["nANX12"].ToString() == "0" ? false : true;
                ChkA13.Checked = prdata.Rows[0]["nANX13"].ToString() == "0" ? false : true;
                ChkA14.Checked = prdata.Rows[0]["nANX14"].ToString() == "0" ? false : true;
                ChkA15.Checked = prdata.Rows[0]["nANX15"].ToString() == "0" ? false : true;
                ChkA16.Checked = prdata.Rows[0]["nANX16"].ToString() == "0" ? false : true;
            }
        }

        /// <summary>
        /// Unchecks all 27 checkboxes that FillEnclosures sets, so the two methods must list the
        /// same controls.
        /// </summary>
        private void SetCheck()
        {
            ChkStatutory.Checked = false;
            ChkTaxAudit.Checked = false;
            ChkBalancePandL.Checked = false;
            ChkBalanceIandE.Checked = false;
            ChkTrialBalance.Checked = false;
            ChkSch1.Checked = false;
            ChkSch2.Checked = false;
            ChkSch3.Checked = false;
            ChkSch4.Checked = false;
            ChkSch5.Checked = false;
            ChkSch6.Checked = false;
            ChkA1.Checked = false;
            ChkA2.Checked = false;
            ChkA3.Checked = false;
            ChkA4.Checked = false;
            ChkA5.Checked = false;
            ChkA6.Checked = false;
            ChkA7.Checked = false;
            ChkA8.Checked = false;
            ChkA9.Checked = false;
            ChkA10.Checked = false;
            ChkA11.Checked = false;
            ChkA12.Checked = false;
            ChkA13.Checked = false;
            ChkA14.Checked = false;
            ChkA15.Checked = false;
            ChkA16.Checked = false;
        }

        /// <summary>
        /// Makes text safe to place inside a single-quoted SQL literal by doubling each apostrophe,
        /// so "it's" becomes "it''s". Concatenating with "" turns a null into an empty string
        /// instead of throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value + "").Replace("'", "''");
        }

        /// <summary>
        /// Builds one INSERT or UPDATE for tblAuditBusInfo from the business-information controls
        /// and the commodity grid, runs it, and then reloads the panel through FillBI.
        /// </summary>
        private void SaveBI()
        {
            string vSql, cCom = "", vCom = "";
            bool vFirstRow = true;
            DataSet prdata = new DataSet();
            DataSet prds = new DataSet();
            double vID = 0;
            int vTR;
            int vDuePTax;

            // A combo box with no selection (index -1) is stored as 0. FillBI reads 0 back as
            // index 0 and any other value as index 1, so a two-item combo round-trips.
            if (CmbTaxReturns.SelectedIndex == -1)
            {
                vTR = 0;
            }
            else
            {
                vTR = CmbTaxReturns.SelectedIndex;
            }

            if (CmbDuePTax.SelectedIndex == -1)
            {
                vDuePTax = 0;
            }
            else
            {
                vDuePTax = CmbDuePTax.SelectedIndex;
            }
            // Packs grid columns 1 and 2 into two strings joined with '^'. A row is skipped only
            // when both of its cells are empty.
            for (int i = 0; i < GrdComm.Rows.Count; i++)
            {
                if (GrdComm[1, i].Value + "" != "" || GrdComm[2, i].Value + "" != "")
                {
                    // The first kept row starts both strings without a leading separator. Every
                    // later kept row adds '^' to both strings, even when one of its cells is
                    // empty, so the two strings keep the same number of pieces.
                    if (vFirstRow)
                    {
                        vFirstRow = false;
                        cCom = GrdComm[1, i].Value + "";
                        vCom = GrdComm[2, i].Value + "";

                    }
                    else
                    {
                        // Here a null cell is appended as an empty piece. For example, rows (A,
                        // X), (empty, empty), (B, empty) give cCom "A^B" and vCom "X^".
                        cCom = cCom + ("^") + GrdComm[1, i].Value;
                        vCom = vCom + "^" + GrdComm[2, i].Value;
                    }
                }
            }

            // The working-capital number is formatted with the invariant culture, so the decimal
            // separator in the SQL is always a dot, whatever the machine's regional settings.
            string vWCapital = Program.val(TxtWCapital.Text).ToString(CultureInfo.InvariantCulture);

            // Whether a row already exists for this code and year decides between INSERT and
            // UPDATE.
            prdata.Merge(od.setDataSet("Select * from tblAuditBusInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "tblAuditBusInfo"));
            if (prdata.Tables["tblAuditBusInfo"].Rows.Count == 0)
            {
                // The new nID is one more than the largest in the whole table, or 1 when the table
                // is empty. For example, a maximum of 7 gives 8.
                prds.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditBusInfo ", "tblAuditBusInfo"));
                if (prds.Tables["tblAuditBusInfo"].Rows.Count > 0)
                {
                    vID = Convert.ToDouble(prds.Tables["tblAuditBusInfo"].Rows[0]["MaxId"]);
                }
                // The column order in the INSERT must match the order of the values that follow.
                // The two change-of-address combos go in as their selected index, with -1 turned
                // into 0.
                vSql = "INSERT INTO tblAuditBusInfo (nCodeNo,nFinYear,nID,cBAcitvity,cClassGoods,cBAddress,nWCapital,nTaxReturns,cECNo,cECDate,nDuePTax,cECCNo,cIECCode,cChangeAddress,cChangeAddPlace,cCommodity,nScheduleEnt) VALUES ( " + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " ," + vID + ", '" + SqlText(TxtBAcitivity.Text) + "' ," +
                     "'" + SqlText(TxtClassGoods.Text) + "', '" + SqlText(TxtBAddress.Text) + "' ,  " + vWCapital + "  ," + vTR + " ,'" + SqlText(TxtECNo.Text) +
                    "' , '" + SqlText(TxtECDate.Text) + "' ," + vDuePTax + ",'" + SqlText(TxtECCNo.Text) + "','" + SqlText(TxtIECCode.Text) + "','" +
                    ((CmbChBussAdd.SelectedIndex == -1) ? (0) : (CmbChBussAdd.SelectedIndex))
                    + "','" + ((CmbChAddBussAdd.SelectedIndex == -1) ? (0) : (CmbChAddBussAdd.SelectedIndex)) + "','"
                    + SqlText(cCom) + "','" + SqlText(vCom) + "')";
            }
            else
            {
                // An empty class-of-goods box is saved as a single space, not an empty string. The
                // WHERE clause updates only the row for the current code and year.
                vSql = "Update tblAuditBusInfo Set cBAcitvity='" + SqlText(TxtBAcitivity.Text) + "',cClassGoods='" + ((TxtClassGoods.Text == "") ? (" ") : (SqlText(TxtClassGoods.Text))) + "',cBAddress= '" + SqlText(TxtBAddress.Text) +
                    "',nWCapital=  " + vWCapital + "  ,nTaxReturns=" + vTR + ",cECNo='" + SqlText(TxtECNo.Text) + "',cECDate='" + SqlText(TxtECDate.Text) + "',nDuePTax=" + vDuePTax +
                    ", cECCNo ='" + SqlText(TxtECCNo.Text) + "', cIECCode='" + SqlText(TxtIECCode.Text) + "',cChangeAddress=" + ((CmbChBussAdd.SelectedIndex == -1) ? (0) : (CmbChBussAdd.SelectedIndex)) + ",cChangeAddPlace=" + ((CmbChAddBussAdd.SelectedIndex == -1) ? (0) : (CmbChAddBussAdd.SelectedIndex)) + ",cCommodity='" + SqlText(cCom) + "' ,nScheduleEnt='" + SqlText(vCom) + "' where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " ";
            }
            od.exeSQLQuery(vSql);
            // Reloading right after the save shows the stored values and rebuilds the commodity
            // grid from the joined strings. Skipped empty rows therefore close up, and the kept
            // rows move to the top.
            FillBI();
        }

        /// <summary>
        /// Fills the business-information panel from the tblAuditBusInfo row for the current code
        /// and year. When there is no row, the controls keep whatever they already show.
        /// </summary>
        private void FillBI()
        {
            DataSet prData = new DataSet();
            prData.Merge(od.setDataSet("Select * from tblAuditBusInfo where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "", "tblAuditBusInfo"));
            if (prData.Tables["tblAuditBusInfo"].Rows.Count > 0)
            {
                TxtBAcitivity.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cBAcitvity"].ToString();
                TxtClassGoods.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cClassGoods"].ToString();
                TxtBAddress.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cBAddress"].ToString();
                TxtWCapital.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["nWCapital"].ToString();
                TxtECNo.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cECNo"].ToString();
                TxtECDate.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cECDate"].ToString();
                TxtECCNo.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cECCNo"].ToString();
                TxtIECCode.Text = prData.Tables["tblAuditBusInfo"].Rows[0]["cIECCode"].ToString();
                // Each flag column becomes a combo index: "0" selects the first item, and any
                // other value, including an empty or null column, selects the second.
                if (prData.Tables["tblAuditBusInfo"].Rows[0]["nTaxReturns"].ToString() == "0")
                {
                    CmbTaxReturns.SelectedIndex = 0;
                }
                else
                {
                    CmbTaxReturns.SelectedIndex = 1;
                }
                if (prData.Tables["tblAuditBusInfo"].Rows[0]["nDuePTax"].ToString() == "0")
                {
                    CmbDuePTax.SelectedIndex = 0;
                }
                else
                {
                    CmbDuePTax.SelectedIndex = 1;
                }

                if (prData.Tables["tblAuditBusInfo"].Rows[0]["cChangeAddress"].ToString() == "0")
                {
                    CmbChBussAdd.SelectedIndex = 0;
                }
                else
                {
                    CmbChBussAdd.SelectedIndex = 1;
                }
                if (prData.Tables["tblAuditBusInfo"].Rows[0]["cChangeAddPlace"].ToString() == "0")
                {
                    CmbChAddBussAdd.SelectedIndex = 0;
                }
                else
                {
                    CmbChAddBussAdd.SelectedIndex = 1;
                }
                // The grid is prepared before the stored strings are split back into it.
                DesignCommBI();
                string[] Arr;
                string[] Ars;
                string rStr1 = prData.Tables["tblAuditBusInfo"].Rows[0]["cCommodity"].ToString();
                string rStr2 = prData.Tables["tblAuditBusInfo"].Rows[0]["nScheduleEnt"].ToString();
                Arr = new string[1];
                Ars = new string[1];
                // Splitting on '^' reverses the join in SaveBI. For example, "A^B" and "X^" give
                // [A, B] and [X, ""].
                Arr = rStr1.Split('^');
                Ars = rStr2.Split('^');
                // Piece i goes to grid row i. Empty pieces are skipped and leave that cell
                // unchanged, so the grid needs at least as many rows as there are stored pieces.
                for (int i = 0; i < Arr.Length; i++)
                {
                    if (Arr[i] != "")
                    {
                        GrdComm[1, i].Value = Arr[i];
                    }
                }

                for (int i = 0; i < Ars.Length; i++)
                {
                    if (Ars[i] != "")
                    {
                        GrdComm[2, i].Value = Ars[i];
                    }
                }
            }
        }


        /// <summary>
        /// Fills the general-information text boxes from tblAuditGenInfo, then rebuilds the units
        /// grid from every tblAuditGenInfoUnits row for the current code and year.
        /// </summary>
        private void FillGI()
        {
            DataSet prData = new DataSet();
            DataTable prdataAud = new DataTable();
            int i = 0;

            prData.Merge(od.setDataSet("Select * from tblAuditGenInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear = " + clsCommon.nFyear + "", "tblAuditGenInfo"));

            if (prData.Tables["tblAuditGenInfo"].Rows.Count > 0)
            {
                TxtNameSoftware.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cNameofSoftware"].ToString();
                TxtVersion.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cVersionSoftware"].ToString();
                TxtValuationStock.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cValuationStock"].ToString();
                TxtAccSystem.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cAccSystem"].ToString();
                TxtAccSoftware.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cAccSoftware"].ToString();
                TxtProductLine.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cProductLine"].ToString();
                TxtBusinessAct.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cBusinessAct"].ToString();
                TxtOtherAny.Text = prData.Tables["tblAuditGenInfo"].Rows[0]["cOtherAny"].ToString();
            }
            // The units list is read whether or not the general-information row was found.
            prdataAud = od.Execute("Select * from tblAuditGenInfoUnits where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear = " + clsCommon.nFyear + "", "tblAuditGenInfoUnits");
            if (prdataAud.Rows.Count < 0)
            {
                return;
            }
            // The grid is cleared before the rows are added, so returning to this node does not
            // duplicate earlier rows.
            DGGenInfo.Rows.Clear();
            for (i = 0; i < prdataAud.Rows.Count; i++)
            {
                // Rows.Add(1) appends one row. Because the grid was just cleared, that row sits at
                // index i, and the cells below can be addressed as Rows[i].
                DGGenInfo.Rows.Add(1);
                DGGenInfo.Rows[i].Cells[1].Value = prdataAud.Rows[i]["cUnits"];
                DGGenInfo.Rows[i].Cells[2].Value = prdataAud.Rows[i]["cFloor"];
                DGGenInfo.Rows[i].Cells[3].Value = prdataAud.Rows[i]["cBuildName"];
                DGGenInfo.Rows[i].Cells[4].Value = prdataAud.Rows[i]["cPlotNo"];
                DGGenInfo.Rows[i].Cells[5].Value = prdataAud.Rows[i]["cStreet"];
                DGGenInfo.Rows[i].Cells[6].Value = prdataAud.Rows[i]["cAddress"];
                DGGenInfo.Rows[i].Cells[7].Value = prdataAud.Rows[i]["cCity"];
                DGGenInfo.Rows[i].Cells[8].Value = prdataAud.Rows[i]["cPIN"];
                DGGenInfo.Rows[i].Cells[9].Value = prdataAud.Rows[i]["cDistrict"];
                // nWhSepBooks is shown as text: 0 (or a value that reads as 0) becomes blank, 1
                // becomes "YES", and anything else becomes "NO".
                DGGenInfo.Rows[i].Cells[10].Value = Program.val(prdataAud.Rows[i]["nWhSepBooks"] + "") == 0 ? "" : Program.val(prdataAud.Rows[i]["nWhSepBooks"] + "") == 1 ? "YES" : "NO";
            }

            // Only the last row gets a serial in column 0. It gets 1 when the grid holds a single
            // row; otherwise it gets the value in the row before it plus 1. For example, 3 above
            // gives 4, and an empty cell above reads as 0 and gives 1.
            if (DGGenInfo.Rows.Count == 1)
            {
                DGGenInfo.Rows[DGGenInfo.Rows.Count - 1].Cells[0].Value = 1;
            }
            else
            {
                DGGenInfo.Rows[DGGenInfo.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(DGGenInfo.Rows[DGGenInfo.Rows.Count - 2].Cells[0].Value) + 1;
            }
        }

        /// <summary>
        /// Sets the table 1 combos and text boxes from the tblAuditTable1 row for the current code
        /// and year. Each stored number becomes a combo SelectedIndex.
        /// </summary>
        private void FillTabOne()
        {
            DataSet prData = new DataSet();
            DataSet prds = new DataSet();
            string vAct = "";
            string vACt2 = "";
            string Avl1 = "";
            string Avl2 = "";
            prData.Merge(od.setDataSet("Select * from tblAuditTable1 where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditTable1"));
            if (prData.Tables["tblAuditTable1"].Rows.Count > 0)
            {
                // Both -1 and 255 are read as -1 for the two act combos, so either stored form
                // leaves those combos with nothing selected.
                if (prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct2002"].ToString() == "-1" || prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct2002"].ToString() == "255")
                {
                    vAct = "-1";
                }
                else
                {
                    vAct = prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct2002"].ToString();
                }

                if (prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct1956"].ToString() == "-1" || prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct1956"].ToString() == "255")
                {
                    vACt2 = "-1";
                }
                else
                {
                    vACt2 = prData.Tables["tblAuditTable1"].Rows[0]["nReturnAct1956"].ToString();
                }

                // The two stock combos treat only -1 as no selection; any other stored value is
                // used as the index just as it is.
                if (prData.Tables["tblAuditTable1"].Rows[0]["nStockMaintain"].ToString() == "-1")
                {
                    Avl1 = "-1";
                }
                else
                {
                    Avl1 = prData.Tables["tblAuditTable1"].Rows[0]["nStockMaintain"].ToString();
                }

                if (prData.Tables["tblAuditTable1"].Rows[0]["nProperMaintain"].ToString() == "-1")
                {
                    Avl2 = "-1";
                }
                else
                {
                    Avl2 = prData.Tables["tblAuditTable1"].Rows[0]["nProperMaintain"].ToString();
                }


                // Assigning -1 to SelectedIndex clears the combo's selection. Any other number
                // must be a valid item index, and the text must parse as an integer.
                CmbRUMaharastra.SelectedIndex = Convert.ToInt32(vAct);
                CmbRUCentralSales.SelectedIndex = Convert.ToInt32(vACt2);
                TxtEligibillityCNo.Text = prData.Tables["tblAuditTable1"].Rows[0]["cEligiCerNo"].ToString();
                TxtEntitlementCNo.Text = prData.Tables["tblAuditTable1"].Rows[0]["cEntiCerNo"].ToString();
                TxtVerificationFrom.Text = prData.Tables["tblAuditTable1"].Rows[0]["cVarDateFrom"].ToString();
                TxtVerificationTo.Text = prData.Tables["tblAuditTable1"].Rows[0]["cVarDateTo"].ToString();
                CmbWhetherStockReg.SelectedIndex = Convert.ToInt32(Avl1);
                CmbWhetherStock.SelectedIndex = Convert.ToInt32(Avl2);
                // An empty nForm405 or nDealerFreq column selects the first item. Otherwise the
                // stored number is used as the index.
                CmbForm405.SelectedIndex = prData.Tables["tblAuditTable1"].Rows[0]["nForm405"].ToString() == "" ? 0 : Convert.ToInt32(prData.Tables["tblAuditTable1"].Rows[0]["nForm405"].ToString());
                CmbDealers.SelectedIndex = prData.Tables["tblAuditTable1"].Rows[0]["nDealerFreq"].ToString() == "" ? 0 : Convert.ToInt32(prData.Tables["tblAuditTable1"].Rows[0]["nDealerFreq"].ToString());
            }
        }

        /// <summary>
        /// Runs when a node in the section tree is selected. Shared buttons and panels are hidden
        /// first, then the node's name picks what is shown, which grid layout is built and which
        /// Fill method loads the data.
        /// </summary>
        private void TVSch1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // These four are hidden and vFlagFill is cleared for every selection, including one
            // with an empty node name. The cases below turn them back on where needed.
            CmdSearchAccode.Visible = false;
            CmdRatio.Visible = false;
            CmdExcel.Visible = false;
            vFlagFill = false;
            groupBox1.Visible = false;
            // The group panels, links, caption and import buttons are reset only when the node has
            // a name.
            if (TVSch1.SelectedNode.Name != "")
            {
                grpaudit1.Visible = false;
                grptable1.Visible = false;
                GrpGi.Visible = false;
                GrpBRI.Visible = false;
                LnkDetails1.Visible = false;
                LnkDetails2.Visible = false;
                GrpEnclosures.Visible = false;
                CmdExcel.Visible = false;
                // When AnnexT is "AnnXG", GrdType gets that suffix and the print and part-2
                // buttons are hidden. Most switch cases below overwrite GrdType with the bare node
                // name, so the suffix survives only for "DOP", for names with no case, and for
                // "DOPNEW", which adds it again.
                if (AnnexT == "AnnXG")
                {
                    GrdType = TVSch1.SelectedNode.Name + AnnexT;
                    CmdPrint.Visible = false;
                    CmdPart2.Visible = false;
                }
                else
                {
                    GrdType = TVSch1.SelectedNode.Name;
                    CmdPrint.Visible = true;
                    CmdPart2.Visible = true;
                }

                // These five nodes use their own group panels, so the shared grid and its caption
                // are hidden for them. All other nodes show the grid.
                if (TVSch1.SelectedNode.Name == "AuditCertification" || TVSch1.SelectedNode.Name == "table1" || TVSch1.SelectedNode.Name == "GN" || TVSch1.SelectedNode.Name == "BI" || TVSch1.SelectedNode.Name == "EnclosureSch")
                {
                    LblCaption.Visible = false;
                    datagridview1.Visible = false;
                    lbl7detail.Visible = false;

                }
                else
                {
                    LblCaption.Visible = true;
                    datagridview1.Visible = true;
                    lbl7detail.Visible = false;
                }

                // Only parta and partb show the two import buttons, with Close moved 5 pixels to
                // their right. Elsewhere Close takes the import button's slot.
                if (TVSch1.SelectedNode.Name == "parta" || TVSch1.SelectedNode.Name == "partb")
                {
                    CmdImportAsPerReturn.Visible = true;
                    CmdImportAsPerSch.Visible = true;
                    CmdClose.Left = CmdImportAsPerReturn.Left + CmdImportAsPerReturn.Width + 5;
                }
                else
                {
                    CmdImportAsPerReturn.Visible = false;
                    CmdImportAsPerSch.Visible = false;
                    CmdClose.Left = CmdImportAsPerReturn.Left;
                }



            }

            // The switch runs even for an empty node name, but it then matches no case, so nothing
            // beyond the resets above happens.
            switch (TVSch1.SelectedNode.Name)
            {
                case "AuditCertification":
                    GrdType = TVSch1.SelectedNode.Name;
                    grpaudit1.Visible = true;
                    CmdExcel.Visible = false;
                    FillAuditCert();
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;

                case "table1":
                    GrdType = TVSch1.SelectedNode.Name;
                    grptable1.Visible = true;
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    FillTabOne();
                    break;

                // The grid is laid out first and then filled. The two detail links are placed
                // using TopPos with fixed offsets, 200 pixels to the right of column 1's width.
                case "parta":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.parta(datagridview1);
                    FilldataFromTblTable();
                    LblCaption.Text = "(A) Under Maharashtra Value Added Tax Act, 2002";
                    LnkDetails1.Visible = true;
                    LnkDetails2.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    LnkDetails2.BackColor = Color.Beige;
                    LnkDetails1.Top = TopPos(14) + 6;
                    LnkDetails2.Top = TopPos(16);
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    LnkDetails2.Left = datagridview1.Columns[1].Width + 200;
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = true;
                    lblNote.Visible = true;
                    break;

                case "partb":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.partb(datagridview1);
                    FilldataFromTblTable();
                    LblCaption.Text = "(B) Under Central Sales Tax Act, 1956";
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    LnkDetails1.Top = TopPos(11) + 8;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 212;
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = true;
                    lblNote.Visible = false;
                    break;

                case "partc":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.partc(datagridview1);
                    FilldataFromTblTable();
                    LblCaption.Text = "(C) Cumulative Quantum of Benifits Availed /Deferred Tax";
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = true;
                    lblNote.Visible = false;
                    break;

                case "partd":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.partd(datagridview1);
                    FilldataFromtblAuditTable2();
                    LblCaption.Text = "(D) File revised return for the period";
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;

                case "RUA":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.RegistrationUnderAct(datagridview1);
                    FilldataFromtblAuditBusInfoOAct();
                    LblCaption.Text = "Registration under any other act which are administrated by Sales Tax Department.";
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = true;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;

                case "BI1":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.BusinessInforation(datagridview1);
                    FilldataFromTblTable();
                    CmdRatio.Visible = true;
                    CmdRatio.Left = CmdPrint.Left + CmdPart2.Left + 5;
                    CmdClose.Left = CmdRatio.Left + CmdRatio.Width + 10;
                    LblCaption.Text = "Business Related Information";
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = true;
                    lblRemark.Visible = true;
                    lblNote.Visible = false;
                    break;

                case "OI":
                    GrdType = TVSch1.SelectedNode.Name;
                    CmdSearchAccode.Visible = true;
                    CmdNewACode.Visible = true;
                    CmdSearchAccode.Left = CmdPrint.Left + CmdPart2.Left - 2;
                    CmdNewACode.Left = CmdSearchAccode.Left + CmdPrint.Left + CmdPart2.Left - 13;
                    CmdClose.Left = CmdSearchAccode.Left + CmdSearchAccode.Left + CmdSearchAccode.Width + 5;
                    o.BusinessInforationOI(datagridview1);
                    FilldatatblAuditOtherInfo();
                    LblCaption.Text = "On the Basis of the activity of the dealer please specify the activity code no of the dealer";
                    CmdExcel.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = false; lblNote.Visible = false;
                    break;

                // "DOP" changes nothing, so it keeps the resets and any AnnXG-suffixed GrdType set
                // above.
                case "DOP":
                    break;

                // The AnnXG suffix is applied again here, so that GrdType still carries it for
                // this node.
                case "DOPNEW":
                    if (AnnexT == "AnnXG")
                    {
                        GrdType = TVSch1.SelectedNode.Name + AnnexT;
                    }
                    else
                    {
                        GrdType = TVSch1.SelectedNode.Name;
                    }
                    // This is the only case that shows the Excel button. It sits 55 pixels to the
                    // right of Close.
                    CmdExcel.Left = CmdClose.Left + 55;
                    o.FillAnnexureG(datagridview1);
                    FillAnnexureGNEW();
                    LblCaption.Text = "AnnexureG";
                    CmdExcel.Visible = true;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;

                // GeneralInfoAudit runs before the panel is shown and FillGI loads it, so the
                // units grid is filled after that earlier call.
                case "GN":
                    GrdType = TVSch1.SelectedNode.Name;
                    GeneralInfoAudit();
                    GrpGi.Visible = true;
                    FillGI();
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = true;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;
                // The business-information panel is shown and then loaded by FillBI, which also
                // fills the commodity grid that SaveBI later reads.
                case "BI":
                    GrdType = TVSch1.SelectedNode.Name;
                    GrpBRI.Visible = true;
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    CmdImportPreYear.Visible = true;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    FillBI();
                    break;

                // The detail link is placed before Filltable5 and FillSpecify run on the grid.
                // Unlike most cases, this one leaves CmdImportPreYear as it was.
                case "table5":
                    GrdType = TVSch1.SelectedNode.Name;
                    o.partRADR(datagridview1);
                    LblCaption.Text = "The main Reasons for additional Dues or Refund (Tax and interest thereon)";
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    LnkDetails1.Top = TopPos(10) - 2;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    Filltable5();
                    o1.FillSpecify(2, 8, "DisANC", datagridview1);
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    lblRemark.Visible = false; lblNote.Visible = false;
                    break;

                case "Qlf":
                    LblCaption.Text = "";
                    GrdType = TVSch1.SelectedNode.Name;
                    o.ShowQualification(datagridview1);
                    FillTabQualification();
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    lblRemark.Visible = false;
                    break;

                // PNASize runs before the pending-reference grid is laid out and filled. This is
                // the only node that shows lbl7detail.
                case "PRA":
                    PNASize();
                    GrdType = TVSch1.SelectedNode.Name;
                    lbl7detail.Visible = true;
                    LblCaption.Text = "Pending Reference & Appeal";
                    o.ShowPendingRef(datagridview1);
                    FillTabPendingReference();
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    break;

                // SelectSch runs after FillEnclosures, so it sees the checkbox states just loaded.
                case "EnclosureSch":
                    GrdType = TVSch1.SelectedNode.Name;
                    GrpEnclosures.Visible = true;
                    FillEnclosures();
                    CmdExcel.Visible = false;
                    CmdNewACode.Visible = false;
                    lblRemark.Visible = false;
                    lblNote.Visible = false;
                    SelectSch();
                    break;
            }
        }
    }
}
