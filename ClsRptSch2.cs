/*
 * Fills a schedule report template with figures for the return selected in clsCommon (code number,
 * financial year and, in one query, period). PrintSch2 opens the template, then calls one filler
 * per section in a fixed order, and each filler writes into numbered tables on kd. Amounts come
 * from tblTableData (keyed by cRowID) or tblTableRateData (keyed by cRate). Totals and differences
 * are computed by reading cells back through GetTxt, so each cell must be written before any
 * formula that reads it. With bReportFor704 set, the result is appended as RTF to clsCommon.bd1Kd
 * instead of being shown.
 */
using System;
using Microsoft.VisualBasic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRptSch2
    {
        clsDBConnection od = new clsDBConnection();       
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        ClsRpt210 RPT210 = new ClsRpt210();
        /// <summary>
        /// Used for the letterhead header: DynamicSetHeader during filling, and SetHeader just
        /// before the report is shown.
        /// </summary>
        FrmLetterHeadMaster FRMLHM = new FrmLetterHeadMaster();

        /// <summary>
        /// Returns "0" when val parses the text as below zero and the text itself otherwise. For
        /// example, "-150" becomes "0" and "150" stays "150". Table 111 uses it so that a
        /// difference and its opposite cannot both show a negative figure.
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (val(vstr) < 0)
                return "0";
            else
                return vstr;
        }

        /// <summary>
        /// Entry point. The order is SetReg, FileOpen of NewSchedule2.BRAVETIX from the Reports
        /// folder under the startup path, the caption, the six section fillers, and then the
        /// dynamic header with "2". The fillers write by table number into the opened template, so
        /// FileOpen must come first.
        /// </summary>
        public void PrintSch2(bool bReportFor704)
        {
            if (bReportFor704 == true)
            {
                // DoEvents lets pending window messages run while this report is one step in a
                // longer combined run.
                Application.DoEvents();
            }
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath + "\\Reports\\NewSchedule2.BRAVETIX");
            
            if (bReportFor704 == true)
            {
                Application.DoEvents();
            }

            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Each filler writes only its own tables, except that PrintComputationSch2 reads the
            // cells it wrote itself, so this order matters only within each filler.
            PrintNetTurnoverofSalesLiableSchedule2("NetTurnoverofSalesLiableSchedule2");
            PrintTaxPayableSchedule2("TaxPayableSchedule2");
            PrintTurnoverofPurchaseSchedule2("TurnoverofPurchaseSchedule2");
            PrintTaxRatewiseBreakupSch2("TaxRatewiseBreakupSch2");
            PrintSetoffClaimedSch2("SetoffClaimedSch2");
            PrintComputationSch2("ComputationSch2");
            FRMLHM.DynamicSetHeader(kd, "2");
            ClsPrintSchCommon c = new ClsPrintSchCommon();
            
            if (bReportFor704 == true)
            {
                // Only non-empty content is appended. The filled schedule is saved as RTF into
                // clsCommon.bdKd and added to bd1Kd. The text is then cleared and saved again, so
                // the RTF of an empty document is appended as well. bdKd is reset after each
                // append.
                if(kd.ctl.Text != "")
                {
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    Application.DoEvents();

                    kd.ctl.Text = "";
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    Application.DoEvents();
                }
                // The control is left empty in this mode, with only the footer page number set for
                // whatever uses it next.
                kd.ctl.Text = "";                               
                kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Right);
            }
            else
            {              
                // Interactive path: the footer page number, the letterhead header and then
                // ShowWord, which displays the filled document.
                kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Right);               
                FRMLHM.SetHeader(kd);
                kd.ShowWord();
            }

        }
        /// <summary>
        /// Returns "Yes" only when nTypeDealer for this code number, year and period converts to 1.
        /// Any other number gives "No". A null string gives "No" too, because Convert.ToInt16 turns
        /// it into 0, while non-numeric text throws a FormatException.
        /// </summary>
        private string SchApplicable()
        {
            DataTable SchAp = new DataTable();
            string str = od.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod Where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID);

            if (Convert.ToInt16(str) == 1)
            {
                return "Yes";
            }
            else
            {
                return "No";
            }
        }

        /// <summary>
        /// Table 109 takes tblTableData rows 1, 2, 9, 3, 4 and 10, in that order, into its rows 1
        /// to 6. Row 7 adds rows 1 to 6 in columns 3 and 4, and column 5 is the row-7 column 4
        /// minus column 3. Example: column 3 values 100, 200, 0, 0, 50 and 0 give 350.
        /// </summary>
        private void PrintComputationSch2(string GrdType)
        {
            //1
            printtbldatasub(1, 109, 1, GrdType);
            printtbldatasub(2, 109, 2, GrdType);
            printtbldatasub(3, 109, 4, GrdType);
            printtbldatasub(4, 109, 5, GrdType);
            printtbldatasub(9, 109, 3, GrdType);
            printtbldatasub(10, 109, 6, GrdType);
            kd.TableText(109, 7, 3, Convert.ToString(GetTxt(109, 1, 3) + GetTxt(109, 2, 3) + GetTxt(109, 3, 3) + GetTxt(109, 4, 3) + GetTxt(109, 5, 3) + GetTxt(109, 6, 3)));
            kd.TableText(109, 7, 4, Convert.ToString(GetTxt(109, 1, 4) + GetTxt(109, 2, 4) + GetTxt(109, 3, 4) + GetTxt(109, 4, 4) + GetTxt(109, 5, 4) + GetTxt(109, 6, 4)));
            kd.TableText(109, 7, 5, Convert.ToString(GetTxt(109, 7, 4) - GetTxt(109, 7, 3)));

            ClsPrintSchCommon c = new ClsPrintSchCommon();

            //2   
            double vTAmt_3 = 0, vTAmt_4 = 0;
            // PointP1value fills the two doubles by reference. They go into row 1 of table 110,
            // with their difference (the second minus the first) in column 5.
            c.PointP1value("TaxPayableSchedule2", ref vTAmt_3, ref vTAmt_4);
            kd.TableText(110, 1, 3, Convert.ToString(vTAmt_3));
            kd.TableText(110, 1, 4, Convert.ToString(vTAmt_4));
            kd.TableText(110, 1, 5, Convert.ToString(vTAmt_4 - vTAmt_3));


            // If tblTableData has row 5 for this grid, printtbldatasub overwrites columns 3 to 5
            // of row 1 written just above. If it has no row 5, the PointP1value figures stay.
            printtbldatasub(5, 110, 1, GrdType);
            printtbldatasub(11, 110, 2, GrdType);
            printtbldatasub(6, 110, 3, GrdType);
            printtbldatasub(7, 110, 4, GrdType);
            printtbldatasub(13, 110, 5, GrdType);
            printtbldatasub(12, 110, 6, GrdType);
            printtbldatasub(8, 110, 7, GrdType);
            // Row 8 totals rows 1 to 7 of table 110 in columns 3 and 4. Column 5 is then computed
            // from those two totals, not by summing column 5.
            kd.TableText(110, 8, 3, Convert.ToString(GetTxt(110, 1, 3) + GetTxt(110, 2, 3) + GetTxt(110, 3, 3) + GetTxt(110, 4, 3) + GetTxt(110, 5, 3) + GetTxt(110, 6, 3) + GetTxt(110, 7, 3)));
            kd.TableText(110, 8, 4, Convert.ToString(GetTxt(110, 1, 4) + GetTxt(110, 2, 4) + GetTxt(110, 3, 4) + GetTxt(110, 4, 4) + GetTxt(110, 5, 4) + GetTxt(110, 6, 4) + GetTxt(110, 7, 4)));
            kd.TableText(110, 8, 5, Convert.ToString(GetTxt(110, 8, 4) - GetTxt(110, 8, 3)));

            // Table 111 compares the totals: row 1 copies table 110 row 8 and row 2 copies table
            // 109 row 7.
            kd.TableText(111,1,3, Convert.ToString(GetTxt(110, 8, 3)));
            kd.TableText(111, 1, 4, Convert.ToString(GetTxt(110, 8, 4)));
            kd.TableText(111, 1, 5, Convert.ToString(GetTxt(110, 8, 5)));
            kd.TableText(111, 2, 3, Convert.ToString(GetTxt(109, 7, 3)));
            kd.TableText(111, 2, 4, Convert.ToString(GetTxt(109, 7, 4)));
            kd.TableText(111, 2, 5, Convert.ToString(GetTxt(109, 7, 5)));
            // Row 3 holds row 1 minus row 2 and row 4 holds row 2 minus row 1, each floored at 0
            // by ChkNegative. Example: 500 against 350 gives row 3 = 150 and row 4 = 0. Column 5
            // works the same way on the column-5 values of rows 1 and 2.
            kd.TableText(111, 3, 3, ChkNegative(Convert.ToString(GetTxt(111, 1, 3) - GetTxt(111, 2, 3))));
            kd.TableText(111, 3, 4, ChkNegative(Convert.ToString(GetTxt(111, 1, 4) - GetTxt(111, 2, 4))));
            kd.TableText(111, 3, 5, ChkNegative(Convert.ToString(GetTxt(111, 1, 5) - GetTxt(111, 2, 5))));
            kd.TableText(111, 4, 3, ChkNegative(Convert.ToString(GetTxt(111, 2, 3) - GetTxt(111, 1, 3))));
            kd.TableText(111, 4, 4, ChkNegative(Convert.ToString(GetTxt(111, 2, 4) - GetTxt(111, 1, 4))));
            kd.TableText(111, 4, 5, ChkNegative(Convert.ToString(GetTxt(111, 2, 5) - GetTxt(111, 1, 5))));
        }

        /// <summary>
        /// Table 106 rows 1 to 4 come from tblTableRateData rows whose cRate is 0, 1, 2 and 3, so
        /// here cRate acts as a row key.
        /// </summary>
        private void PrintSetoffClaimedSch2(string GrdType)
        {
            printtbldatasubNEW(0, 106, 1, GrdType);
            printtbldatasubNEW(1, 106, 2, GrdType);
            printtbldatasubNEW(2, 106, 3, GrdType);
            printtbldatasubNEW(3, 106, 4, GrdType);
            // Row 5 is row 1 less the sum of rows 2 to 4, for each of columns 3 to 6. Example:
            // 1000 - (100 + 200 + 50) = 650.
            kd.TableText(106, 5, 3, Convert.ToString(GetTxt(106, 1, 3) - (GetTxt(106, 2, 3) + GetTxt(106, 3, 3) + GetTxt(106, 4, 3))));
            kd.TableText(106, 5, 4, Convert.ToString(GetTxt(106, 1, 4) - (GetTxt(106, 2, 4) + GetTxt(106, 3, 4) + GetTxt(106, 4, 4))));
            kd.TableText(106, 5, 5, Convert.ToString(GetTxt(106, 1, 5) - (GetTxt(106, 2, 5) + GetTxt(106, 3, 5) + GetTxt(106, 4, 5))));
            kd.TableText(106, 5, 6, Convert.ToString(GetTxt(106, 1, 6) - (GetTxt(106, 2, 6) + GetTxt(106, 3, 6) + GetTxt(106, 4, 6))));
            // Column 7 of the balance row is column 6 minus column 4, the same rule
            // printtbldatasubNEW applies to each data row.
            kd.TableText(106, 5, 7, Convert.ToString(GetTxt(106, 5, 6) - GetTxt(106, 5, 4)));
        }

        /// <summary>
        /// Table 101 has fixed rows 2, 3, 4 and 5 for rates 4, 5, 6 and 8. Only the first matching
        /// record per rate is used. Column 2 shows the rate with "%", columns 3 to 6 hold camt1 to
        /// camt4, and column 7 is camt4 - camt2.
        /// </summary>
        private void PrintTaxPayableSchedule2(string GrdType)
        {
            DataTable dt = new DataTable();
            string stSql = "";
            int vRowcount = 0;

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                //2nd Row
                kd.TableText(101, 2, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(101, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(101, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(101, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(101, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(101, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=5";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(101, 3, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(101, 3, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(101, 3, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(101, 3, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(101, 3, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(101, 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=6";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(101, 4, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(101, 4, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(101, 4, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(101, 4, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(101, 4, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(101, 4, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(101, 5, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(101, 5, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(101, 5, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(101, 5, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(101, 5, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(101, 5, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }


            // Any other rate gets a new row. The cursor goes to row i+5, column 6, and one row is
            // added below it, so record i lands in the new row i+6. Because each pass adds the row
            // that the next pass uses as row i+5, the rows stay in sequence.
            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>5 and cRate<>6 and cRate<>8 ";
            dt = od.setDataSet(stSql, "tblTableRateData");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(i + 5, 6).Start;
                kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.Below, 1);

                // Column 1 gets a letter from character code 64+i+6: i=0 gives 'F' and i=1 gives
                // 'G'.
                kd.TableText(101, i + 6, 1, Convert.ToString((char)(64 + i + 6)));
                kd.TableText(101, i + 6, 2, Convert.ToString(dt.Rows[i]["cRate"]) + "%");
                kd.TableText(101, i + 6, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(101, i + 6, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(101, i + 6, 5, Convert.ToString(dt.Rows[i]["camt3"]));
                kd.TableText(101, i + 6, 6, Convert.ToString(dt.Rows[i]["camt4"]));
                kd.TableText(101, i + 6, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                vRowcount++;
            }

            // The totals cover every rate for this grid. They go to the last row of table 101,
            // found through Rows.Count, so they stay below any rows inserted above. The aggregate
            // query returns one row even when nothing matches, and its null sums print as empty
            // text.
            stSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff   from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(stSql, "tblTableRateData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(101, kd.ctl.Tables.GetItem(101).Rows.Count, 3, Convert.ToString(dt.Rows[0][0]));
                kd.TableText(101, kd.ctl.Tables.GetItem(101).Rows.Count, 4, Convert.ToString(dt.Rows[0][1]));
                kd.TableText(101, kd.ctl.Tables.GetItem(101).Rows.Count, 5, Convert.ToString(dt.Rows[0][2]));
                kd.TableText(101, kd.ctl.Tables.GetItem(101).Rows.Count, 6, Convert.ToString(dt.Rows[0][3]));
                kd.TableText(101, kd.ctl.Tables.GetItem(101).Rows.Count, 7, Convert.ToString(dt.Rows[0]["diff"]));
            }

        }

        private double val(string vstr)
        {
            if (vstr == "")
            {
                // Prefixing "0" turns the empty string into "0", so empty input parses as zero.
                return Convert.ToDouble("0" + vstr);
            }
            else
            {
                string vval = "";
              

                char[] strtemp = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    if (!(strtemp[i] >= '0' && strtemp[i] <= '9' || strtemp[i] == '-' || strtemp[i] == '.'))
                        if (vval == "")
                        {
                            // No numeric characters have been collected yet, so the "0" prefix
                            // makes the result 0.
                            return Convert.ToDouble("0" + vval);
                        }
                        else
                        {
                            return Convert.ToDouble(vval);
                        }
                    vval = vval + vstr.Substring(i, 1);

                }
                return Convert.ToDouble(vval);
            }

        }

        /// <summary>
        /// Same layout as PrintTaxPayableSchedule2, applied to table 105 (fixed rows 2 to 5 for
        /// rates 4, 5, 6 and 8).
        /// </summary>
        private void PrintTaxRatewiseBreakupSch2(string GrdType)
        {
            DataTable dt = new DataTable();
            string stSql = "";
            int vRowcount = 0;

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                //2nd Row
                kd.TableText(105, 2, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(105, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(105, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(105, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(105, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(105, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=5";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(105, 3, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(105, 3, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(105, 3, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(105, 3, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(105, 3, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(105, 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=6";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(105, 4, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(105, 4, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(105, 4, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(105, 4, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(105, 4, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(105, 4, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }

            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=8";
            dt = od.setDataSet(stSql, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(105, 5, 2, Convert.ToString(dt.Rows[0]["cRate"]) + "%");
                kd.TableText(105, 5, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(105, 5, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(105, 5, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(105, 5, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(105, 5, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                vRowcount++;
            }


            stSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>5 and cRate<>6 and cRate<>8 ";
            dt = od.setDataSet(stSql, "tblTableRateData");
            // vRowcount is set to 5 here and only increases, so the check below is true on every
            // pass and a row is inserted for each extra rate.
            vRowcount = 5;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if ((vRowcount >= 5))
                {
                    // Unlike table 101, the cursor sits on row i+6 itself and the new row is added
                    // below it, while record i is written to row i+6. For i=0 this requires the
                    // template to already have a row 6 in table 105.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(i + 6, 7).Start;
                    kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.Below, 1);
                }
                // Column 1 gets a letter from character code 64+i+6, so the first extra rate is
                // labelled 'F'.
                kd.TableText(105, i + 6, 1, Convert.ToString((char)(64 + i + 6)));
                kd.TableText(105, i + 6, 2, Convert.ToString(dt.Rows[i]["cRate"]) + "%");
                kd.TableText(105, i + 6, 3, Convert.ToString(dt.Rows[i]["camt1"]));
                kd.TableText(105, i + 6, 4, Convert.ToString(dt.Rows[i]["camt2"]));
                kd.TableText(105, i + 6, 5, Convert.ToString(dt.Rows[i]["camt3"]));
                kd.TableText(105, i + 6, 6, Convert.ToString(dt.Rows[i]["camt4"]));
                kd.TableText(105, i + 6, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
                vRowcount++;
            }

            stSql = "select sum(camt1)as amt1,sum(camt2) as amt2,sum(camt3)as amt3,sum(camt4)as amt4,sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(stSql, "tblTableRateData");
            if (dt.Rows.Count > 0)
            {
                // The totals row is the last row of the grown table, and column 2 gets the label
                // "TOTAL".
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 2, "TOTAL");
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 3, Convert.ToString(dt.Rows[0][0]));
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 4, Convert.ToString(dt.Rows[0][1]));
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 5, Convert.ToString(dt.Rows[0][2]));
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 6, Convert.ToString(dt.Rows[0][3]));
                kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 7, Convert.ToString(dt.Rows[0]["diff"]));
            }

        }

        /// <summary>
        /// This section spans tables 103 (rows 2 to 8) and 104 (rows 1 to 7). tblTableData rows 1
        /// to 13 are mapped to them, with row 13 going to table 103 row 3.
        /// </summary>
        private void PrintTurnoverofPurchaseSchedule2(string GrdType)
        {
            printtbldatasub(1, 103, 2, GrdType);
            printtbldatasub(13, 103, 3, GrdType);
            printtbldatasub(2, 103, 5, GrdType);
            printtbldatasub(3, 103, 6, GrdType);
            printtbldatasub(4, 103, 7, GrdType);
            printtbldatasub(5, 103, 8, GrdType);
            printtbldatasub(6, 104, 1, GrdType);
            printtbldatasub(7, 104, 2, GrdType);
            printtbldatasub(8, 104, 3, GrdType);
            printtbldatasub(9, 104, 4, GrdType);
            printtbldatasub(10, 104, 5, GrdType);
            // For financial years after 2010, the row-5 label in column 2 of table 104 is
            // replaced. printtbldatasub writes only columns 3 to 5, so the label and the amounts
            // do not clash.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(104, 5, 2, Convert.ToString("Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 other than purchases under section 8(1)."));
            }
           
            printtbldatasub(11, 104, 6, GrdType);
            printtbldatasub(12, 104, 7, GrdType);

            // Table 103 row 4 is row 2 minus row 3. Its column 5 is taken from the row-4 values
            // just written, so these three lines must stay in this order.
            kd.TableText(103, 4, 3, Convert.ToString(GetTxt(103, 2, 3) - GetTxt(103, 3, 3)));
            kd.TableText(103, 4, 4, Convert.ToString(GetTxt(103, 2, 4) - GetTxt(103, 3, 4)));
            kd.TableText(103, 4, 5, Convert.ToString(GetTxt(103, 4, 4) - GetTxt(103, 4, 3)));
            // Table 104 row 8 is table 103 row 4 less the eleven deduction rows: table 103 rows 5
            // to 8 and table 104 rows 1 to 7. Example: 10000 - (2000 + 500) = 7500 when only two
            // deductions hold values.
            kd.TableText(104, 8, 3, Convert.ToString(GetTxt(103, 4, 3) - (GetTxt(103, 5, 3) + GetTxt(103, 6, 3) + GetTxt(103, 7, 3) + GetTxt(103, 8, 3) + GetTxt(104, 1, 3) + GetTxt(104, 2, 3) + GetTxt(104, 3, 3) + GetTxt(104, 4, 3) + GetTxt(104, 5, 3) + GetTxt(104, 6, 3) + GetTxt(104, 7, 3))));
            kd.TableText(104, 8, 4, Convert.ToString(GetTxt(103, 4, 4) - (GetTxt(103, 5, 4) + GetTxt(103, 6, 4) + GetTxt(103, 7, 4) + GetTxt(103, 8, 4) + GetTxt(104, 1, 4) + GetTxt(104, 2, 4) + GetTxt(104, 3, 4) + GetTxt(104, 4, 4) + GetTxt(104, 5, 4) + GetTxt(104, 6, 4) + GetTxt(104, 7, 4))));
            kd.TableText(104, 8, 5, Convert.ToString(GetTxt(104, 8, 4) - GetTxt(104, 8, 3)));
        }

        /// <summary>
        /// Table 100 totals are built in steps. Row 5 = row 3 - row 4. Row 10 = row 7 - (row 8 +
        /// row 9). Row 18 = row 16 - row 17. Row 19 = rows 10 + 12 + 14 + 18. Each step reads cells
        /// written earlier in this method.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule2(string GrdType)
        {
            printtbldatasub(1, 100, 3, GrdType);
            printtbldatasub(2, 100, 4, GrdType);
            kd.TableText(100, 5, 3, Convert.ToString(GetTxt(100, 3, 3) - GetTxt(100, 4, 3)));
            kd.TableText(100, 5, 4, Convert.ToString(GetTxt(100, 3, 4) - GetTxt(100, 4, 4)));
            kd.TableText(100, 5, 5, Convert.ToString(GetTxt(100, 5, 4) - GetTxt(100, 5, 3)));

            printtbldatasub(5, 100, 7, GrdType);
            printtbldatasub(6, 100, 8, GrdType);
            printtbldatasub(7, 100, 9, GrdType);
            kd.TableText(100, 10, 3, Convert.ToString(GetTxt(100, 7, 3) - (GetTxt(100, 8, 3) + GetTxt(100, 9, 3))));
            kd.TableText(100, 10, 4, Convert.ToString(GetTxt(100, 7, 4) - (GetTxt(100, 8, 4) + GetTxt(100, 9, 4))));
            kd.TableText(100, 10, 5, Convert.ToString(GetTxt(100, 10, 4) - GetTxt(100, 10, 3)));

            printtbldatasub(8, 100, 12, GrdType);
            printtbldatasub(9, 100, 14, GrdType);
            printtbldatasub(10, 100, 16, GrdType);
            printtbldatasub(11, 100, 17, GrdType);

            kd.TableText(100, 18, 3, Convert.ToString(GetTxt(100, 16, 3) - GetTxt(100, 17, 3)));
            kd.TableText(100, 18, 4, Convert.ToString(GetTxt(100, 16, 4) - GetTxt(100, 17, 4)));

            // Row 19 adds only columns 3 and 4. Example: 400 + 0 + 100 + 250 = 750. Its column 5
            // is the difference of those two sums, so writing row 18 column 5 after it does not
            // change the result.
            kd.TableText(100, 19, 3, Convert.ToString(GetTxt(100, 10, 3) + GetTxt(100, 12, 3) + GetTxt(100, 14, 3) + GetTxt(100, 18, 3)));
            kd.TableText(100, 19, 4, Convert.ToString(GetTxt(100, 10, 4) + GetTxt(100, 12, 4) + GetTxt(100, 14, 4) + GetTxt(100, 18, 4)));
            kd.TableText(100, 18, 5, Convert.ToString(GetTxt(100, 18, 4) - GetTxt(100, 18, 3)));
            kd.TableText(100, 19, 5, Convert.ToString(GetTxt(100, 19, 4) - GetTxt(100, 19, 3)));

        }

        /// <summary>
        /// Looks up tblTableRateData by a numeric cRate match and writes cAmt1 to cAmt4 into
        /// columns 3 to 6, with cAmt4 - cAmt2 in column 7. Example: 300 and 450 give 150. If no
        /// record matches, the row keeps its template content.
        /// </summary>
        private void printtbldatasubNEW(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable dt = new DataTable();
            string vprint = "";
            dt = od.setDataSet("select cAmt1,cAmt2, cAmt3,cAmt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate = " + vTblRowid + " ", "tblTableRateData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                kd.TableText(vTblid, vRowID, 5, dt.Rows[0]["cAmt3"].ToString());
                kd.TableText(vTblid, vRowID, 6, dt.Rows[0]["cAmt4"].ToString());
                vprint = (Convert.ToDouble(dt.Rows[0]["cAmt4"]) - Convert.ToDouble(dt.Rows[0]["cAmt2"])).ToString();
                kd.TableText(vTblid, vRowID, 7, vprint);
            }
        }
        /// <summary>
        /// Same as printtbldatasubNEW, except that cRate is compared as quoted text and column 7
        /// holds cAmt2 - cAmt4, the opposite sign. Example: 300 and 450 give -150.
        /// </summary>
        private void printtbldatasubNEW1(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable dt = new DataTable();
            string vprint = "";
            dt = od.setDataSet("select cAmt1,cAmt2, cAmt3,cAmt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate='" + vTblRowid + "'", "tblTableRateData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                kd.TableText(vTblid, vRowID, 5, dt.Rows[0]["cAmt3"].ToString());
                kd.TableText(vTblid, vRowID, 6, dt.Rows[0]["cAmt4"].ToString());
                vprint = (Convert.ToDouble(dt.Rows[0]["cAmt2"]) - Convert.ToDouble(dt.Rows[0]["cAmt4"])).ToString();
                kd.TableText(vTblid, vRowID, 7, vprint);
            }
        }

        /// <summary>
        /// Reads one cell back as a number. It asks GetSum for column vCol over the single-row
        /// range vRow to vRow (column before row, unlike TableText), then parses the result with
        /// val. Only values already written to the document can be read here.
        /// </summary>
        private double GetTxt(int Tblid, int vRow, int vCol)
        {
            return val(Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }

        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            DataTable dt = new DataTable();
            string vprint = "";
            dt = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'", "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
                vprint = (Convert.ToDouble(dt.Rows[0]["cAmt2"]) - Convert.ToDouble(dt.Rows[0]["cAmt1"])).ToString();
                kd.TableText(vTblid, vRowID, 5, vprint);
            }
        }
   }
}
