/*
 * Loads amounts for one code number and financial year (clsCommon.vCodeNo, clsCommon.nFyear) from
 * tblTableData and tblTableRateData and passes them, with derived totals, to kd.TableText as
 * table, row and column coordinates. PrintSch2 drives the run: after the setup calls on kd it
 * calls each schedule method, then the ClsPrintSchCommon helpers, and calls kd.ShowWord last. Each
 * schedule method first copies stored values through printtbldatasub or its own rate queries, then
 * reads those cells back through GetTxt to build subtotals, so inside a method the copying steps
 * must come before the sums that use them. ChkNegative turns negative subtotals into "0", while
 * the difference columns keep their sign.
 */
namespace ValraNex {
    #region using
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Web;
    using Microsoft.Win32;
    #endregion using
    class ClsPrintSch2 {
        /// <summary>
        /// One instance serves every query in the class; each method hands it a finished SQL string
        /// and a table name and works on the DataTable it returns.
        /// </summary>
        clsDBConnection od = new clsDBConnection();
        /// <summary>
        /// The same instance is used by every method, including the GetTxt read-back, so all
        /// TableText calls and later GetTxt reads in one run go to this one object.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Returns "0" when val parses vstr as below zero and otherwise returns vstr unchanged,
        /// e.g. "-250" becomes "0" and "300.5" stays "300.5". Only subtotal cells pass through it;
        /// the difference columns (column 5, or column 7 in the rate tables) are sent unclamped and
        /// may be negative.
        /// </summary>
        private string ChkNegative(String vstr) {
            if (val(vstr) < 0)
                return "0";
            else
                return vstr;
        }
        public void PrintSch2() {
            // Setup calls come before any table call; FileOpen receives a template path built from
            // the application's startup folder, so the Reports folder has to sit beside the
            // executable.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath + "\\Reports\\Schedule2.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Each schedule method works on its own tables (101, 103, 105, 107, 109, and
            // 111/113/115), and PrintComputationSch2 reads back only cells it filled itself, so
            // these six calls do not depend on each other's results.
            PrintNetTurnoverofSalesLiableSchedule2("NetTurnoverofSalesLiableSchedule2");
            PrintTaxPayableSchedule2("TaxPayableSchedule2");
            PrintTurnoverofPurchaseSchedule2("TurnoverofPurchaseSchedule2");
            PrintTaxRatewiseBreakupSch2("TaxRatewiseBreakupSch2");
            PrintSetoffClaimedSch2("SetoffClaimedSch2");
            PrintComputationSch2("ComputationSch2");

            // A fresh ClsPrintSchCommon is made per run, and the same kd is passed into each of
            // its calls so they act on the object already filled above.
            ClsPrintSchCommon PSch = new ClsPrintSchCommon();

            PSch.FillClientInfo(kd, 201);
            PSch.PrintTBAmtPaidSch("TBAmtPaidSch2", 117, kd);
            PSch.PrintTBRAOSch("TBRAOSch2", 119, kd);
            PSch.PrintTBTDSSch("TBTDSSch2", 121, kd);
            PSch.PrintTblBalanceSheet("DeterminationTOSch2", 122, kd);
            PSch.FillSignatoryInfo(kd, 100, 102, 101, 103, 104, 105, 106);

            // Reached only after every fill call has returned; an exception from any query or
            // conversion above ends the run before this call.
            kd.ShowWord();
        }
        /// <summary>
        /// Builds three linked tables: table 111 rows 2–5 come from stored rows 1–4 and row 6 is
        /// their clamped sum; table 113 row 1 comes from PointP1value, rows 2–4 from stored rows
        /// 6–8, and row 5 is their clamped sum; table 115 compares the two totals. Every later step
        /// reads cells written by an earlier one, so the statement order must be kept.
        /// </summary>
        private void PrintComputationSch2(string GrdType) {
            //------Computation--------
            printtbldatasub(1, 111, 2, GrdType);
            printtbldatasub(2, 111, 3, GrdType);
            printtbldatasub(3, 111, 4, GrdType);
            printtbldatasub(4, 111, 5, GrdType);
            // Columns 3 and 4 are summed separately, and column 5 is then taken from the two
            // clamped sums, e.g. sums of 400 and 550 give 150.
            kd.TableText(111, 6, 3, ChkNegative(Convert.ToString(GetTxt(111, 2, 3) + GetTxt(111, 3, 3) + GetTxt(111, 4, 3) + GetTxt(111, 5, 3))));
            kd.TableText(111, 6, 4, ChkNegative(Convert.ToString(GetTxt(111, 2, 4) + GetTxt(111, 3, 4) + GetTxt(111, 4, 4) + GetTxt(111, 5, 4))));
            kd.TableText(111, 6, 5, Convert.ToString(GetTxt(111, 6, 4) - GetTxt(111, 6, 3)));
            //-----tax payable----
            ClsPrintSchCommon PS = new ClsPrintSchCommon();
            // vOri and vRev start at 0 and are filled by reference; if PointP1value leaves them as
            // they are, row 1 shows 0, 0 and 0.
            double vOri = 0, vRev = 0;
            PS.PointP1value("TaxPayableSchedule2", ref vOri, ref vRev);
            kd.TableText(113, 1, 3, Convert.ToString(vOri));
            kd.TableText(113, 1, 4, Convert.ToString(vRev));
            kd.TableText(113, 1, 5, Convert.ToString(vRev - vOri));
            printtbldatasub(6, 113, 2, GrdType);
            printtbldatasub(7, 113, 3, GrdType);
            printtbldatasub(8, 113, 4, GrdType);

            kd.TableText(113, 5, 3, ChkNegative(Convert.ToString(GetTxt(113, 1, 3) + GetTxt(113, 2, 3) + GetTxt(113, 3, 3) + GetTxt(113, 4, 3))));
            kd.TableText(113, 5, 4, ChkNegative(Convert.ToString(GetTxt(113, 1, 4) + GetTxt(113, 2, 4) + GetTxt(113, 3, 4) + GetTxt(113, 4, 4))));
            kd.TableText(113, 5, 5, Convert.ToString(GetTxt(113, 5, 4) - GetTxt(113, 5, 3)));

            // Row 1 copies table 113 row 5 and row 2 copies table 111 row 6, column by column,
            // including the already computed column 5.
            kd.TableText(115, 1, 3, Convert.ToString(GetTxt(113, 5, 3)));
            kd.TableText(115, 1, 4, Convert.ToString(GetTxt(113, 5, 4)));
            kd.TableText(115, 1, 5, Convert.ToString(GetTxt(113, 5, 5)));

            kd.TableText(115, 2, 3, Convert.ToString(GetTxt(111, 6, 3)));
            kd.TableText(115, 2, 4, Convert.ToString(GetTxt(111, 6, 4)));
            kd.TableText(115, 2, 5, Convert.ToString(GetTxt(111, 6, 5)));

            // Rows 3 and 4 are the two one-sided differences of rows 1 and 2, each clamped at
            // zero, so in columns 3 and 4 at most one of them is non-zero: with row 1 = 900 and
            // row 2 = 600, row 3 gets 300 and row 4 gets "0".
            kd.TableText(115, 3, 3, ChkNegative(Convert.ToString(GetTxt(115, 1, 3) - GetTxt(115, 2, 3))));
            kd.TableText(115, 3, 4, ChkNegative(Convert.ToString(GetTxt(115, 1, 4) - GetTxt(115, 2, 4))));
            kd.TableText(115, 3, 5, Convert.ToString(GetTxt(115, 3, 4) - GetTxt(115, 3, 3)));


            kd.TableText(115, 4, 3, ChkNegative(Convert.ToString(GetTxt(115, 2, 3) - GetTxt(115, 1, 3))));
            kd.TableText(115, 4, 4, ChkNegative(Convert.ToString(GetTxt(115, 2, 4) - GetTxt(115, 1, 4))));
            kd.TableText(115, 4, 5, Convert.ToString(GetTxt(115, 4, 4) - GetTxt(115, 4, 3)));
        }
        /// <summary>
        /// Fills table 109 rows 4 and 5 from the first tblTableRateData record with cRate 0 and
        /// with cRate 1, then row 6 as row 4 minus row 5 in each of columns 3–6; column 7 of every
        /// row is its column 6 minus column 4. If a query finds nothing, that row is skipped and
        /// row 6 uses whatever GetTxt returns for the untouched cells.
        /// </summary>
        private void PrintSetoffClaimedSch2(string GrdType) {
            DataTable dtTable = new DataTable();
            string strQry = "";
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=0";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(109, 4, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(109, 4, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(109, 4, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(109, 4, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                // Column 7 is read back from the cells just sent rather than from the DataRow, so
                // it goes through val's parsing of that text.
                kd.TableText(109, 4, 7, Convert.ToString(GetTxt(109, 4, 6) - GetTxt(109, 4, 4)));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=1";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(109, 5, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(109, 5, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(109, 5, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(109, 5, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(109, 5, 7, Convert.ToString(GetTxt(109, 5, 6) - GetTxt(109, 5, 4)));
            }
            // Row 6 is not clamped: with row 4 column 3 = 500 and row 5 column 3 = 700 it becomes
            // -200.
            kd.TableText(109, 6, 3, Convert.ToString(GetTxt(109, 4, 3) - GetTxt(109, 5, 3)));
            kd.TableText(109, 6, 4, Convert.ToString(GetTxt(109, 4, 4) - GetTxt(109, 5, 4)));
            kd.TableText(109, 6, 5, Convert.ToString(GetTxt(109, 4, 5) - GetTxt(109, 5, 5)));
            kd.TableText(109, 6, 6, Convert.ToString(GetTxt(109, 4, 6) - GetTxt(109, 5, 6)));
            kd.TableText(109, 6, 7, Convert.ToString(GetTxt(109, 6, 6) - GetTxt(109, 6, 4)));
        }
        private void PrintTaxPayableSchedule2(string GrdType) {
            DataTable dtTable = new DataTable();
            string strQry = "";
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(103, 4, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(103, 4, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(103, 4, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(103, 4, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(103, 4, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(103, 4, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=5";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(103, 5, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(103, 5, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(103, 5, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(103, 5, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(103, 5, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(103, 5, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(103, 6, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(103, 6, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(103, 6, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(103, 6, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(103, 6, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(103, 6, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            // Rows come in whatever order the database returns them, since this query has no ORDER
            // BY.
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>5 and cRate<>8";
            dtTable = od.setDataSet(strQry, "tblTableRateData");
            // Extra rates are numbered from 4 in column 1. The first three (i = 0 to 2) use rows 7
            // to 9 as they stand; from i = 3 the selection is put at row i+6, column 7, and one
            // row is added after it before row i+7 is written. With five extra rates, rows 7, 8
            // and 9 get 4, 5 and 6, then rows 10 and 11 are added and get 7 and 8.
            for (int i = 0; i < dtTable.Rows.Count; i++) {
                if (i >= 3) {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Cells.GetItem(i + 6, 7).Start;
                    ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(103, i + 7, 1, (i + 4).ToString());
                kd.TableText(103, i + 7, 2, Convert.ToString(dtTable.Rows[i]["cRate"]) + "%");
                kd.TableText(103, i + 7, 3, Convert.ToString(dtTable.Rows[i]["camt1"]));
                kd.TableText(103, i + 7, 4, Convert.ToString(dtTable.Rows[i]["camt2"]));
                kd.TableText(103, i + 7, 5, Convert.ToString(dtTable.Rows[i]["camt3"]));
                kd.TableText(103, i + 7, 6, Convert.ToString(dtTable.Rows[i]["camt4"]));
                kd.TableText(103, i + 7, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[i]["camt4"]) - Convert.ToDouble(dtTable.Rows[i]["camt2"])));
            }
            // The sums cover every rate record for this cTableID, the fixed rates 4, 5 and 8
            // included. An aggregate over no matching records still returns one row of NULLs,
            // which Convert.ToString turns into empty strings.
            strQry = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff   from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dtTable = od.setDataSet(strQry, "tblTableRateData");
            if (dtTable.Rows.Count > 0) {
                // The target row index is taken from Rows.Count after the loop, so it follows any
                // rows the loop added; the totals must therefore be sent after the loop.
                kd.TableText(103, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows).Count, 3, Convert.ToString(dtTable.Rows[0][0]));
                kd.TableText(103, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows).Count, 4, Convert.ToString(dtTable.Rows[0][1]));
                kd.TableText(103, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows).Count, 5, Convert.ToString(dtTable.Rows[0][2]));
                kd.TableText(103, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows).Count, 6, Convert.ToString(dtTable.Rows[0][3]));
                kd.TableText(103, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(103).Rows).Count, 7, Convert.ToString(dtTable.Rows[0]["diff"]));
            }
        }
        private double val(string vstr) {
            if (vstr == "")
                return Convert.ToDouble("0" + vstr);
            else {
                String strTmp="";
                char[] ch = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++) {
                    // The first character outside that set ends the scan and what was gathered so
                    // far is returned, with "0" put in front when nothing was gathered so that it
                    // parses as 0.
                    if ((ch[i] < '0' || ch[i] > '9') && ch[i] != '-' && ch[i] != '.') {
                        if (strTmp == "")
                            return Convert.ToDouble("0" + strTmp);
                        else
                            return Convert.ToDouble(strTmp);
                    }
                    strTmp = strTmp + vstr.Substring(i, 1);
                }
                return Convert.ToDouble(strTmp);
            }
        }
        /// <summary>
        /// Same layout as PrintTaxPayableSchedule2 but for table 107: fixed rows 4, 5 and 6 hold
        /// cRate 12.5, 8 and 4, other rates start at row 7 numbered from 3, and rows are inserted
        /// from the third extra rate (i = 2) onward.
        /// </summary>
        private void PrintTaxRatewiseBreakupSch2(string GrdType) {
            DataTable dtTable = new DataTable();
            string strQry = "";

            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(107, 4, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(107, 4, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(107, 4, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(107, 4, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(107, 4, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(107, 4, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(107, 5, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(107, 5, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(107, 5, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(107, 5, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(107, 5, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(107, 5, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(107, 6, 2, Convert.ToString(dtTable.Rows[0]["cRate"]) + "%");
                kd.TableText(107, 6, 3, Convert.ToString(dtTable.Rows[0]["camt1"]));
                kd.TableText(107, 6, 4, Convert.ToString(dtTable.Rows[0]["camt2"]));
                kd.TableText(107, 6, 5, Convert.ToString(dtTable.Rows[0]["camt3"]));
                kd.TableText(107, 6, 6, Convert.ToString(dtTable.Rows[0]["camt4"]));
                kd.TableText(107, 6, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["camt4"]) - Convert.ToDouble(dtTable.Rows[0]["camt2"])));
            }
            strQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>12.5 and cRate<>8 and cRate<>4";
            dtTable = od.setDataSet(strQry, "tblTableRateData");
            // With four extra rates, i = 0 and 1 fill rows 7 and 8 with numbers 3 and 4; i = 2
            // adds a row after row 8 and fills row 9 with 5; i = 3 adds one after row 9 and fills
            // row 10 with 6.
            for (int i = 0; i < dtTable.Rows.Count; i++) {
                if (i >= 2) {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Cells.GetItem(i + 6, 7).Start;
                    ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(107, i + 7, 1, (i + 3).ToString());
                kd.TableText(107, i + 7, 2, Convert.ToString(dtTable.Rows[i]["cRate"]) + "%");
                kd.TableText(107, i + 7, 3, Convert.ToString(dtTable.Rows[i]["camt1"]));
                kd.TableText(107, i + 7, 4, Convert.ToString(dtTable.Rows[i]["camt2"]));
                kd.TableText(107, i + 7, 5, Convert.ToString(dtTable.Rows[i]["camt3"]));
                kd.TableText(107, i + 7, 6, Convert.ToString(dtTable.Rows[i]["camt4"]));
                kd.TableText(107, i + 7, 7, Convert.ToString(Convert.ToDouble(dtTable.Rows[i]["camt4"]) - Convert.ToDouble(dtTable.Rows[i]["camt2"])));
            }
            // The totals row uses sums taken in SQL, so it covers fixed and extra rates alike; the
            // columns are aliased but are still read by index, except diff.
            strQry = "select sum(camt1)as amt1,sum(camt2) as amt2,sum(camt3)as amt3,sum(camt4)as amt4,sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dtTable = od.setDataSet(strQry, "tblTableRateData");
            if (dtTable.Rows.Count > 0) {
                kd.TableText(107, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows).Count, 3, Convert.ToString(dtTable.Rows[0][0]));
                kd.TableText(107, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows).Count, 4, Convert.ToString(dtTable.Rows[0][1]));
                kd.TableText(107, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows).Count, 5, Convert.ToString(dtTable.Rows[0][2]));
                kd.TableText(107, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows).Count, 6, Convert.ToString(dtTable.Rows[0][3]));
                kd.TableText(107, ((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(107).Rows).Count, 7, Convert.ToString(dtTable.Rows[0]["diff"]));
            }
        }
        private void PrintTurnoverofPurchaseSchedule2(string GrdType) { //-----Turnover of purchase
            // Rows 3 to 14 of table 105 come from stored row ids 1 to 12, each offset by two.
            printtbldatasub(1, 105, 3, GrdType);
            printtbldatasub(2, 105, 4, GrdType);
            printtbldatasub(3, 105, 5, GrdType);
            printtbldatasub(4, 105, 6, GrdType);
            printtbldatasub(5, 105, 7, GrdType);
            printtbldatasub(6, 105, 8, GrdType);
            printtbldatasub(7, 105, 9, GrdType);
            printtbldatasub(8, 105, 10, GrdType);
            printtbldatasub(9, 105, 11, GrdType);
            printtbldatasub(10, 105, 12, GrdType);
            printtbldatasub(11, 105, 13, GrdType);
            printtbldatasub(12, 105, 14, GrdType);
            // Row 15 is row 3 minus the sum of rows 4 to 14, clamped at zero per column: row 3 =
            // 1000 with the rest totalling 300 gives 700, while a total of 1200 gives "0". Column
            // 5 is then the difference of those clamped values.
            kd.TableText(105, 15, 3, ChkNegative(Convert.ToString(GetTxt(105, 3, 3) - (GetTxt(105, 4, 3) + GetTxt(105, 5, 3) + GetTxt(105, 6, 3) + GetTxt(105, 7, 3) + GetTxt(105, 8, 3) + GetTxt(105, 9, 3) + GetTxt(105, 10, 3) + GetTxt(105, 11, 3) + GetTxt(105, 12, 3) + GetTxt(105, 13, 3) + GetTxt(105, 14, 3)))));
            kd.TableText(105, 15, 4, ChkNegative(Convert.ToString(GetTxt(105, 3, 4) - (GetTxt(105, 4, 4) + GetTxt(105, 5, 4) + GetTxt(105, 6, 4) + GetTxt(105, 7, 4) + GetTxt(105, 8, 4) + GetTxt(105, 9, 4) + GetTxt(105, 10, 4) + GetTxt(105, 11, 4) + GetTxt(105, 12, 4) + GetTxt(105, 13, 4) + GetTxt(105, 14, 4)))));
            kd.TableText(105, 15, 5, Convert.ToString(GetTxt(105, 15, 4) - GetTxt(105, 15, 3)));
        }
        private void PrintNetTurnoverofSalesLiableSchedule2(string GrdType) { //-----Net turnover of sales liable to tax
            // Rows are not filled consecutively: stored ids 1–2 go to rows 3–4, ids 5–7 to rows
            // 7–9, and ids 8–11 to rows 13, 15, 17 and 18; rows 6, 12, 14 and 16 are not sent
            // here.
            printtbldatasub(1, 101, 3, GrdType);
            printtbldatasub(2, 101, 4, GrdType);
            // Row 5 is row 3 minus row 4, clamped at zero per column.
            kd.TableText(101, 5, 3, ChkNegative(Convert.ToString(GetTxt(101, 3, 3) - GetTxt(101, 4, 3))));
            kd.TableText(101, 5, 4, ChkNegative(Convert.ToString(GetTxt(101, 3, 4) - GetTxt(101, 4, 4))));
            kd.TableText(101, 5, 5, Convert.ToString(GetTxt(101, 5, 4) - GetTxt(101, 5, 3)));

            printtbldatasub(5, 101, 7, GrdType);
            printtbldatasub(6, 101, 8, GrdType);
            printtbldatasub(7, 101, 9, GrdType);
            // Row 10 adds rows 8 and 9 and row 11 subtracts that from row 7, both clamped, so row
            // 10 must be sent before row 11 reads it.
            kd.TableText(101, 10, 3, ChkNegative(Convert.ToString(GetTxt(101, 8, 3) + GetTxt(101, 9, 3))));
            kd.TableText(101, 10, 4, ChkNegative(Convert.ToString(GetTxt(101, 8, 4) + GetTxt(101, 9, 4))));
            kd.TableText(101, 10, 5, Convert.ToString(GetTxt(101, 10, 4) - GetTxt(101, 10, 3)));

            kd.TableText(101, 11, 3, ChkNegative(Convert.ToString(GetTxt(101, 7, 3) - GetTxt(101, 10, 3))));
            kd.TableText(101, 11, 4, ChkNegative(Convert.ToString(GetTxt(101, 7, 4) - GetTxt(101, 10, 4))));
            kd.TableText(101, 11, 5, Convert.ToString(GetTxt(101, 11, 4) - GetTxt(101, 11, 3)));

            printtbldatasub(8, 101, 13, GrdType);
            printtbldatasub(9, 101, 15, GrdType);
            printtbldatasub(10, 101, 17, GrdType);
            printtbldatasub(11, 101, 18, GrdType);

            // Row 19 is row 17 minus row 18; row 20 then adds rows 11, 13, 15 and 19, so it
            // depends on every earlier subtotal in this method.
            kd.TableText(101, 19, 3, ChkNegative(Convert.ToString(GetTxt(101, 17, 3) - GetTxt(101, 18, 3))));
            kd.TableText(101, 19, 4, ChkNegative(Convert.ToString(GetTxt(101, 17, 4) - GetTxt(101, 18, 4))));
            kd.TableText(101, 19, 5, Convert.ToString(GetTxt(101, 19, 4) - GetTxt(101, 19, 3)));

            kd.TableText(101, 20, 3, ChkNegative(Convert.ToString(GetTxt(101, 11, 3) + GetTxt(101, 13, 3) + GetTxt(101, 15, 3) + GetTxt(101, 19, 3))));
            kd.TableText(101, 20, 4, ChkNegative(Convert.ToString(GetTxt(101, 11, 4) + GetTxt(101, 13, 4) + GetTxt(101, 15, 4) + GetTxt(101, 19, 4))));
            kd.TableText(101, 20, 5, Convert.ToString(GetTxt(101, 20, 4) - GetTxt(101, 20, 3)));
        }
        /// <summary>
        /// Passes kd.GetSum the table, then the column, then vRow twice as both row bounds, and
        /// converts the result through val so that an empty or non-numeric result counts as 0.
        /// Convert.ToString yields an empty string rather than null for a null result, so val never
        /// receives null from here.
        /// </summary>
        private double GetTxt(int Tblid, int vRow, int vCol) {
            return val(Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }
        /// <summary>
        /// Looks up cAmt1 and cAmt2 in tblTableData for the given cTableID and cRowID vTblRowid,
        /// and sends them to columns 3 and 4 of row vRowID in table vTblid, with cAmt2 minus cAmt1
        /// in column 5, e.g. 1500 and 1800 give 300. When no record matches nothing is sent, and
        /// only the first record is used if several match.
        /// </summary>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType) {
            DataTable dtTable = new DataTable();
            string strQry = "";
            string diff = "";
            strQry = "select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
            dtTable = od.setDataSet(strQry, "tblTableData");
            if (dtTable.Rows.Count == 0) { } else {
                kd.TableText(vTblid, vRowID, 3, dtTable.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dtTable.Rows[0]["cAmt2"].ToString());
                // The difference is computed from the DataRow values, so a DBNull in either amount
                // throws here after columns 3 and 4 have already been sent.
                diff = Convert.ToString(Convert.ToDouble(dtTable.Rows[0]["cAmt2"]) - Convert.ToDouble(dtTable.Rows[0]["cAmt1"]));
                kd.TableText(vTblid, vRowID, 5, diff);
            }
        }
    }
}
