/*
 * Fills tables and form fields of a TXTextControl document, reached through kd.ctl and the KDKWord
 * helper methods, with schedule data read from database tables filtered by the client code
 * clsCommon.vCodeNo and the year clsCommon.nFyear. The Print methods query detail rows, write them
 * into fixed table rows, insert extra rows when the data outgrows the template, and then put SQL
 * sums into the closing rows. The Point and Value methods return sums through ref parameters
 * instead, converting each database value with val. Both groups rely on the static clsCommon
 * values being set before any call, and most use the shared connection od.
 */
using System;
using System.Data;
using KDKWord;

namespace ValraNex
{
    /// <summary>
    /// Stateless apart from the connection, so one instance can serve every schedule printed in a
    /// session.
    /// </summary>
    class ClsPrintSchCommon
    {
        /// <summary>
        /// Connection used by every query here except PointPChallanvalue and PointRAOvalue, which
        /// run on the connection passed in by the caller.
        /// </summary>
        private clsDBConnection od = new clsDBConnection();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, turning
        /// O'Neil into O''Neil. A null input returns null, which string concatenation then adds as
        /// nothing.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Data rows start at table row 4, with row number i+1 in column 1, and the last row of the
        /// table takes the column totals.
        /// </summary>
        public void PrintTBAmtPaidSch(string GrdType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            Sql = "select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";

            tbl = od.setDataSet(Sql, "tblTableData");
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // Moving the selection to row Count-1 and adding a row after it inserts the new
                // row just above the last row. For example, when i is 13 the data goes to row 17
                // while the totals row is pushed down and stays last.
                if (i >= 13)//There are predefined 13 rows.for more than 13 calcualtion shou'd dynamically add to table
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTableID).Cells.GetItem(kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 8).Start;
                    kd.ctl.Tables.GetItem(vTableID).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(vTableID, (i + 4), 1, (i + 1).ToString());
                kd.TableText(vTableID, (i + 4), 2, tbl.Rows[i]["cPeriodFrom"].ToString());
                kd.TableText(vTableID, (i + 4), 3, tbl.Rows[i]["cPeriodTo"].ToString());
                kd.TableText(vTableID, (i + 4), 4, tbl.Rows[i]["cType"].ToString());
                kd.TableText(vTableID, (i + 4), 5, tbl.Rows[i]["cAmt"].ToString());
                kd.TableText(vTableID, (i + 4), 6, tbl.Rows[i]["cPayDate"].ToString());
                kd.TableText(vTableID, (i + 4), 7, tbl.Rows[i]["cDueDate"].ToString());
                kd.TableText(vTableID, (i + 4), 8, tbl.Rows[i]["cQuantum"].ToString());
            }
            Sql = "";
            // The sums are recomputed in SQL instead of being added up from the rows just written.
            // They go to the current last row, so they land below any rows inserted in the loop.
            Sql = "select sum(cAmt),sum(cQuantum) from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
            tbl = od.setDataSet(Sql, "tblTableData");
            if (tbl.Rows.Count > 0)
            {
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 5, Convert.ToString(tbl.Rows[0][0]));
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 8, Convert.ToString(tbl.Rows[0][1]));
            }
        }

        /// <summary>
        /// Follows the same pattern as PrintTBAmtPaidSch, but data rows start at row 3, only 5
        /// template rows exist, and only the adjusted amount in column 3 is totalled.
        /// </summary>
        public void PrintTBRAOSch(string GrdType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            Sql = "select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";

            tbl = od.setDataSet(Sql, "tblTableRAOData");
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (i >= 5)//There are predefined 5 rows.for more than 5 calcualtion shou'd dynamically add to table
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTableID).Cells.GetItem(kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 4).Start;
                    kd.ctl.Tables.GetItem(vTableID).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(vTableID, (i + 3), 1, (i + 1).ToString());
                kd.TableText(vTableID, (i + 3), 2, tbl.Rows[i]["cRAONo"].ToString());
                kd.TableText(vTableID, (i + 3), 3, tbl.Rows[i]["cAmtAdj"].ToString());
                kd.TableText(vTableID, (i + 3), 4, tbl.Rows[i]["cRAODate"].ToString());
            }
            Sql = "";
            Sql = "select sum(cAmtAdj) from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
            tbl = od.setDataSet(Sql, "tblTableData");
            if (tbl.Rows.Count > 0)
            {
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 3, Convert.ToString(tbl.Rows[0][0]));
            }
        }

        /// <summary>
        /// Follows the same pattern as PrintTBAmtPaidSch with 11 template rows starting at row 4.
        /// Column 7 holds a date, so the totals row skips it and fills columns 4, 5, 6 and 8.
        /// </summary>
        public void PrintTBTDSSch(string GrdType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            Sql = "select * from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";

            tbl = od.setDataSet(Sql, "tblTableTaxData");
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (i >= 11)//There are predefined 11 rows.for more than 11 calcualtion shou'd dynamically add to table
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTableID).Cells.GetItem(kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 4).Start;
                    kd.ctl.Tables.GetItem(vTableID).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(vTableID, (i + 4), 1, (i + 1).ToString());
                kd.TableText(vTableID, (i + 4), 2, tbl.Rows[i]["cPeriodFrom"].ToString());
                kd.TableText(vTableID, (i + 4), 3, tbl.Rows[i]["cPeriodTo"].ToString());
                kd.TableText(vTableID, (i + 4), 4, tbl.Rows[i]["cAmt1"].ToString());
                kd.TableText(vTableID, (i + 4), 5, tbl.Rows[i]["cAmt2"].ToString());
                kd.TableText(vTableID, (i + 4), 6, tbl.Rows[i]["cAmt3"].ToString());
                kd.TableText(vTableID, (i + 4), 7, tbl.Rows[i]["cPayDate"].ToString());
                kd.TableText(vTableID, (i + 4), 8, tbl.Rows[i]["cQuantum"].ToString());
            }
            Sql = "";
            Sql = "select sum(cAmt1),sum(cAmt2),sum(cAmt3),sum(cQuantum) from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
            tbl = od.setDataSet(Sql, "tblTableData");
            if (tbl.Rows.Count > 0)
            {
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 4, Convert.ToString(tbl.Rows[0][0]));
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 5, Convert.ToString(tbl.Rows[0][1]));
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 6, Convert.ToString(tbl.Rows[0][2]));
                kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 8, Convert.ToString(tbl.Rows[0][3]));
            }
        }

        /// <summary>
        /// Only the description of the first matching balance sheet row is written, into row 2,
        /// column 1. With no match, the cell keeps its template text.
        /// </summary>
        public void PrintTblBalanceSheet(string GrdType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            Sql = "select * from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cFormID='" + Esc(GrdType) + "'";

            tbl = od.setDataSet(Sql, "tblBalanceSheet");
            if (tbl.Rows.Count > 0)
            {
                kd.TableText(vTableID, 2, 1, tbl.Rows[0]["cDescription"].ToString());
            }
        }

        /// <summary>
        /// Writes rate-wise amounts camt1 to camt4 into a rate table, and then chooses one of three
        /// totalling schemes depending on the grid type.
        /// </summary>
        public void PrintdataFromTblRateDataAnnexure1(string SchType, string GrdType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            // Annex4Sch1 has one fixed row per rate: 25 goes to row 2, 20 to row 3, 12.5 to row 4,
            // 4 to row 5 and 1 to row 6. Amounts go into columns 3 to 6. If several records share
            // a rate, each one overwrites the same row, so the last record returned is what shows.
            if (GrdType == "Annex4Sch1")
            {
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate=25 ";

                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    kd.TableText(vTableID, 2, 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, 2, 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, 2, 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, 2, 6, tbl.Rows[i]["camt4"].ToString());
                }
                Sql = "";
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate=20 ";
                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    kd.TableText(vTableID, 3, 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, 3, 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, 3, 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, 3, 6, tbl.Rows[i]["camt4"].ToString());
                }
                Sql = "";
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate=12.5 ";

                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    kd.TableText(vTableID, 4, 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, 4, 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, 4, 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, 4, 6, tbl.Rows[i]["camt4"].ToString());
                }
                Sql = "";
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate=4 ";

                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    kd.TableText(vTableID, 5, 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, 5, 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, 5, 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, 5, 6, tbl.Rows[i]["camt4"].ToString());
                }
                Sql = "";
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate=1 ";

                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    kd.TableText(vTableID, 6, 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, 6, 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, 6, 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, 6, 6, tbl.Rows[i]["camt4"].ToString());
                }
                Sql = "";
                // Any other rates fill rows 7 and 8 only. From the third such record on, records
                // are skipped, since this table gets no inserted rows.
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "' and cRate<>1 and cRate<>4 and cRate<>12.5 and cRate<>25 and cRate<>20 ";

                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (i >= 2)
                        continue;
                    // A rate stored as 0 prints as a blank cell. Any other rate gets a percent
                    // sign, so 12.5 prints as 12.5%.
                    kd.TableText(vTableID, (i + 7), 2, tbl.Rows[i]["cRate"].ToString() == "0" ? "" : tbl.Rows[i]["cRate"].ToString() + "%");
                    kd.TableText(vTableID, (i + 7), 3, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, (i + 7), 4, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, (i + 7), 5, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, (i + 7), 6, tbl.Rows[i]["camt4"].ToString());
                }
            }
            else
            {
                // Every other grid type lists all rates from row 4 down, with a serial number in
                // column 2, the rate in column 3 and the amounts in columns 4 to 7.
                Sql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
                tbl = od.setDataSet(Sql, "tblTableData");
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (i >= 8)//There are predefined eight rows.for more than 8 calcualtion should dynamically add to table
                    {
                        // Unlike the other tables, the new row goes right after the previous data
                        // row (i+3), so it sits directly above the row that i+4 then fills.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTableID).Cells.GetItem(i + 3, 7).Start;
                        kd.ctl.Tables.GetItem(vTableID).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    }
                    kd.TableText(vTableID, (i + 4), 2, (i + 1).ToString());
                    kd.TableText(vTableID, (i + 4), 3, tbl.Rows[i]["cRate"].ToString() == "0" ? "" : tbl.Rows[i]["cRate"].ToString() + "%");
                    kd.TableText(vTableID, (i + 4), 4, tbl.Rows[i]["camt1"].ToString());
                    kd.TableText(vTableID, (i + 4), 5, tbl.Rows[i]["camt2"].ToString());
                    kd.TableText(vTableID, (i + 4), 6, tbl.Rows[i]["camt3"].ToString());
                    kd.TableText(vTableID, (i + 4), 7, tbl.Rows[i]["camt4"].ToString());
                }
            }
            // For an Annex2 grid, the second-to-last row gets the annex's own sums. The last row
            // gets the sums of this annex together with the schedule's Annex1 table, and SchType
            // picks which Annex1 table that is.
            if (GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch5")
            {
                string SchAnnTbl = "";
                switch (SchType)
                {
                    case "Schedule1": SchAnnTbl = "Annex1Sch1"; break;
                    case "Schedule2": SchAnnTbl = "Annex1Sch2"; break;
                    case "Schedule3": SchAnnTbl = "Annex1Sch3"; break;
                    case "Schedule4": SchAnnTbl = "Annex1Sch4"; break;
                    case "Schedule5": SchAnnTbl = "Annex1Sch5"; break;
                    case "Schedule6": SchAnnTbl = "Annex1Sch6"; break;
                }

                // The sums fill columns 4 to 7, matching the amount columns used by the else
                // branch above, which is the branch that fills an Annex2 table.
                Sql = "select sum(cAmt1),sum(cAmt2),sum(camt3),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
                tbl = od.setDataSet(Sql, "tblTableData");
                if (tbl.Rows.Count > 0)
                {
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 4, Convert.ToString(tbl.Rows[0][0]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 5, Convert.ToString(tbl.Rows[0][1]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 6, Convert.ToString(tbl.Rows[0][2]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count - 1, 7, Convert.ToString(tbl.Rows[0][3]));
                }

                //to get total, we need to add data from corresponding Annex1 table of each schedule
                Sql = "select sum(cAmt1),sum(cAmt2),sum(camt3),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='" + Esc(GrdType) + "' or cTableID='" + SchAnnTbl + "')";
                tbl = od.setDataSet(Sql, "tblTableData");
                if (tbl.Rows.Count > 0)
                {
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 4, Convert.ToString(tbl.Rows[0][0]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 5, Convert.ToString(tbl.Rows[0][1]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 6, Convert.ToString(tbl.Rows[0][2]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 7, Convert.ToString(tbl.Rows[0][3]));
                }
            }
            else if (GrdType == "Annex4Sch1")
            {
                //to get total, we need to inclulde "Set-off claimed reconciliation" data
                Sql = "select sum(cAmt1),sum(cAmt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
                tbl = od.setDataSet(Sql, "tblTableData");
                if (tbl.Rows.Count > 0)
                {
                    kd.TableText(190, 1, 2, Convert.ToString(tbl.Rows[0][0]));
                    kd.TableText(190, 1, 3, Convert.ToString(tbl.Rows[0][1]));
                    kd.TableText(190, 1, 4, Convert.ToString(tbl.Rows[0][2]));
                    kd.TableText(190, 1, 5, Convert.ToString(tbl.Rows[0][3]));
                    kd.TableText(190, 1, 6, Convert.ToString(tbl.Rows[0]["diff"]));
                }
                // Each row from 2 up to the second-to-last gets column 6 minus column 4 in column
                // 7. Both values are read back from the document through GetSum over that one row.
                // For example, 1500 in column 6 and 1200 in column 4 give 300.
                for (int i = 2; i < kd.ctl.Tables.GetItem(vTableID).Rows.Count; i++)
                {
                    kd.TableText(vTableID, i, 7, Convert.ToString(kd.GetSum(vTableID, 6, i, i) - kd.GetSum(vTableID, 4, i, i)));
                }
            }
            else
            {
                // The last row of the table takes the four sums, below any rows inserted in the
                // loop.
                Sql = "select sum(cAmt1),sum(cAmt2),sum(camt3),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(GrdType) + "'";
                tbl = od.setDataSet(Sql, "tblTableData");
                if (tbl.Rows.Count > 0)
                {
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 4, Convert.ToString(tbl.Rows[0][0]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 5, Convert.ToString(tbl.Rows[0][1]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 6, Convert.ToString(tbl.Rows[0][2]));
                    kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 7, Convert.ToString(tbl.Rows[0][3]));
                }
            }
        }

        /// <summary>
        /// Writes the claimed set-off totals into row 3, columns 3 and 6, of the set-off table for
        /// one schedule.
        /// </summary>
        public void setoffanex1(string SchType, int vTableID, KDKWord.KDKWord kd)
        {
            DataTable tbl = new DataTable();
            string Sql = "";
            switch (SchType)
            {
                case "Schedule1":
                    Sql = "select sum(camt2),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch1' or cTableID='Annex2Sch1' or cTableID='Annex3Sch1' or cTableID='Annex4Sch1' or cTableID='Annex5Sch1')"; ;
                    // Schedule1 does not query the database. It subtracts sums read from document
                    // tables 131, 133 and 135 over the given rows and columns, so those tables
                    // must already be filled in the document before this runs.
                    kd.TableText(vTableID, 3, 3, Convert.ToString(kd.GetSum(131, 5, 4, 11) - kd.GetSum(133, 5, 4, 11)));//kd.GetSum(131)=131- anex1 tblid, kd.GetSum(133)- anex4 tblid,5 is cAmt2
                    kd.TableText(vTableID, 3, 6, Convert.ToString(kd.GetSum(131, 7, 4, 11) - kd.GetSum(133, 7, 4, 11)));
                    // Column 7 takes the set-off reconciliation table's row 3 column 3 minus its
                    // row 3 column 6. The method then returns, so the shared query below is not
                    // run for Schedule1.
                    kd.TableText(vTableID, 3, 7, Convert.ToString(kd.GetSum(135, 3, 3, 3) - kd.GetSum(135, 6, 3, 3)));//kd.GetSum(135)= set of claimed recon tblid
                    return;
                case "Schedule2":
                    // For Schedules 2 to 5, camt2 and camt4 are summed across all five annex
                    // tables of that schedule, and the two sums are written below the switch.
                    Sql = "select sum(camt2),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch2' or cTableID='Annex2Sch2' or cTableID='Annex3Sch2' or cTableID='Annex4Sch2' or cTableID='Annex5Sch2')"; ;
                    break;
                case "Schedule3":
                    Sql = "select sum(camt2),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch3' or cTableID='Annex2Sch3' or cTableID='Annex3Sch3' or cTableID='Annex4Sch3' or cTableID='Annex5Sch3')"; ;
                    break;
                case "Schedule4":
                    Sql = "select sum(camt2),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch4' or cTableID='Annex2Sch4' or cTableID='Annex3Sch4' or cTableID='Annex4Sch4' or cTableID='Annex5Sch4')"; ;
                    break;
                case "Schedule5":
                    Sql = "select sum(camt2),sum(camt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex1Sch5' or cTableID='Annex2Sch5' or cTableID='Annex3Sch5' or cTableID='Annex4Sch5' or cTableID='Annex5Sch5')"; ;
                    break;
            }
            tbl = od.setDataSet(Sql, "tblTableData");
            // An aggregate query returns one row even when nothing matches. In that case the sums
            // are DBNull and print as empty cells.
            if (tbl.Rows.Count > 0)
            {
                kd.TableText(vTableID, 3, 3, tbl.Rows[0][0].ToString());
                kd.TableText(vTableID, 3, 6, tbl.Rows[0][1].ToString());
            }
        }

        /// <summary>
        /// Returns the net figures as annex 4 totals minus annex 5 totals, for both the return and
        /// the audit amounts. For example, annex 4 camt2 of 1000 and annex 5 camt2 of 200 give
        /// vAmtAsPerReturn 800. Schedules other than 1, 2 and 3 leave all totals at 0, so both
        /// results are 0.
        /// </summary>
        public void NetTaxPayable4Aa(ref double vAmtAsPerReturn, ref double vAmtAsPerAudit, string vSchType)
        {
            double TotalAmtCol2 = 0, TotalAmtCol4 = 0;
            double TotalAmtCol2anx5 = 0, TotalAmtCol4anx5 = 0;
            if (vSchType == "Schedule1")
            {
                PointP1value("Annex4Sch1", ref TotalAmtCol2, ref TotalAmtCol4);
                PointP1value("Annex5Sch1", ref TotalAmtCol2anx5, ref TotalAmtCol4anx5);
            }
            if (vSchType == "Schedule3")
            {
                PointP1value("Annex4Sch3", ref TotalAmtCol2, ref TotalAmtCol4);
                PointP1value("Annex5Sch3", ref TotalAmtCol2anx5, ref TotalAmtCol4anx5);
            }
            if (vSchType == "Schedule2")//Only in schd2 we dont hav annex-5(set off claimed reco)
            {
                // Schedule2 reads only the SetoffClaimedSch2 table. Its annex 5 totals stay 0, so
                // its results are just that table's sums.
                PointP1value("SetoffClaimedSch2", ref TotalAmtCol2, ref TotalAmtCol4);
            }

            vAmtAsPerReturn = (TotalAmtCol2 - TotalAmtCol2anx5);
            vAmtAsPerAudit = (TotalAmtCol4 - TotalAmtCol4anx5);
        }

        /// <summary>
        /// Returns sum(camt2) as the return amount and sum(camt4) as the audit amount for one table
        /// ID. Both outputs are reset to 0 first, so they are 0 whenever the query yields nothing.
        /// </summary>
        public void PointP1value(string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;
            DataTable tbl = new DataTable();
            DataTable tbl1 = new DataTable();

           tbl  = od.Execute("select sum(camt2)as amt2,sum(camt4) as amt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(vTableID) + "' ", "DATA");
           tbl1  = od.Execute("select sum(camt2)as amt2,sum(camt4) as amt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(vTableID) + "' ", "DATA");
            
            

            if (tbl.Rows.Count > 0 || tbl1.Rows.Count > 0)
            {
                // When no rows match, the sums come back as DBNull. Convert.ToString turns DBNull
                // into an empty string, and val maps that to 0.
                vAmtAsPerReturn = val(Convert.ToString(tbl.Rows[0]["amt2"]));
                vAmtAsPerAudit = val(Convert.ToString(tbl.Rows[0]["amt4"]));
            }
        }

        /// <summary>
        /// Like PointP1value, but it sums camt1 and camt3. They are aliased as amt2 and amt4 so
        /// that the same reading code applies.
        /// </summary>
        public void PointP2value(string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;
            string Sql = "";
            DataTable tbl = new DataTable();
            Sql = "select sum(camt1)as amt2,sum(camt3) as amt4 from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(vTableID) + "'";
            tbl = od.setDataSet(Sql, vTableID.ToString());
            if (tbl.Rows.Count > 0)
            {
                vAmtAsPerReturn = val(Convert.ToString(tbl.Rows[0]["amt2"]));
                vAmtAsPerAudit = val(Convert.ToString(tbl.Rows[0]["amt4"]));
            }
        }

        /// <summary>
        /// Runs on the connection passed in as obcon rather than od. Both outputs get the same
        /// value, the challan amount plus the quantum. For example, cAmt 500 and cQuantum 20 give
        /// 520 for each.
        /// </summary>
        public void PointPChallanvalue(string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit,clsDBConnection obcon)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;
            string Sql = "";
            DataTable tbl = new DataTable();
            Sql = "select sum(cAmt)as cAmt,sum(cQuantum) as cQuantum from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(vTableID) + "'";
            tbl = obcon.Execute(Sql, "tblTableChallan", 1);
            if (tbl.Rows.Count > 0)
            {
                vAmtAsPerReturn = val(Convert.ToString(tbl.Rows[0]["cAmt"])) + (val(Convert.ToString(tbl.Rows[0]["cQuantum"])));
                vAmtAsPerAudit = val(Convert.ToString(tbl.Rows[0]["cAmt"])) + (val(Convert.ToString(tbl.Rows[0]["cQuantum"])));
            }
        }

        /// <summary>
        /// Both outputs receive the same total of adjusted RAO amounts for the table, which is 0
        /// when nothing matches.
        /// </summary>
        public void PointRAOvalue(string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit,clsDBConnection obcon)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;
            string Sql = "";
            DataTable tbl = new DataTable();
            Sql = "select sum(cAmtAdj)as cAmtAdj from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + Esc(vTableID) + "'";
            tbl = obcon.Execute(Sql, "tblTableRAO", 1);
            if (tbl.Rows.Count > 0)
            {
                vAmtAsPerReturn = val(Convert.ToString(tbl.Rows[0]["cAmtAdj"]));
                vAmtAsPerAudit = val(Convert.ToString(tbl.Rows[0]["cAmtAdj"]));
            }
        }

        /// <summary>
        /// Sums camt1 and camt2 of tblTableData for one table and row ID. IIF(ISNULL(...)) is
        /// Access SQL that turns an empty sum into 0.
        /// </summary>
        public void ValueFromTblTableData(string vRowID, string vTableID, ref double vAmtAsPerReturn, ref double vAmtAsPerAudit)
        {
            vAmtAsPerReturn = 0;
            vAmtAsPerAudit = 0;
            string Sql = "";
            DataTable tbl = new DataTable();
            // The IDs are put between the quotes of IN('...') without Esc, so each ID must not
            // contain a single quote.
            Sql = "select IIF(ISNULL(SUM(camt1)),0,SUM(camt1)) as `camt1`,IIF(ISNULL(SUM(camt2)),0,SUM(camt2)) as `camt2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID In( '" + vTableID + "') and cRowID In ('" + vRowID + "')";
            tbl = od.Execute(Sql, "tblTableData", 1);
            if (tbl.Rows.Count > 0)
            {
                // MidpointRounding.AwayFromZero makes 2.5 round to 3 and -2.5 round to -3, where
                // the default banker's rounding would give 2 and -2.
                vAmtAsPerReturn = Math.Round(val(Convert.ToString(tbl.Rows[0]["camt1"])), MidpointRounding.AwayFromZero);
                vAmtAsPerAudit = Math.Round(val(Convert.ToString(tbl.Rows[0]["camt2"])), MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// This functionality will fill following details on to print schedule
        /// Client Details
        /// Audit Details
        /// only body part common not applicable to MD 3B
        /// </summary>
        /// <param name="kd"></param>
        /// <param name="vTblID"></param>
        public void FillClientInfo(KDKWord.KDKWord kd, int vTblID)
        {
            //********************************************Start Fill CLIENT TITLE AND PERIOD***********************
            DataTable Dt = new DataTable();
            // Only the first client row for the code is used. If there is none, the name cell
            // keeps its template text, while the period is written regardless.
            Dt = od.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (Dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 1, 3, Convert.ToString(Dt.Rows[0]["cClientName"]));
            }
            // The first + joins nFyear with "-" as text, and the bracketed nFyear+1 is numeric
            // addition. A year value Y therefore prints as Y-(Y+1).
            kd.TableText(vTblID, 2, 3, Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1).ToString()));
            //********************************************end Fill CLIENT TITLE AND PERIOD***********************
        }

        /// <summary>
        /// This functionality will fill following details on to print schedule
        ///     (i)  Place
        ///     (ii) Date
        ///           (iii) For Firm ( Audit Details)
        ///            (iv)(a) Partner (ICAI Membership)
        ///            (Audit Details)
        /// </summary>
        /// <param name="kd"></param>
        /// <param name="placeid"></param>
        /// <param name="dateid"></param>
        public void FillSignatoryInfo(KDKWord.KDKWord kd, int placeid, int dateid, int cafirmid, int personid,  int designationdid, int memid, int addressid)
        {
            // The certification row links the client and year to an audit firm (nFirmID) and an
            // auditor (nAuditorID), which the two later lookups use.
            DataTable AuditCert = new DataTable();
            DataTable Consult = new DataTable();
            DataTable ConsultantMember = new DataTable();

            AuditCert = od.setDataSet("Select nFirmID,nAuditorID from tblAuditCertification where ncodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblAuditCertification");

            if (AuditCert.Rows.Count > 0)
            {
                // These four fields are blanked so that values from a previous fill do not remain
                // if the firm or auditor lookup below finds nothing. The firm, designation and
                // address fields are not blanked.
                kd.SetFieldText(placeid, "");
                kd.SetFieldText(personid, "");
                kd.SetFieldText(memid, "");
                kd.SetFieldText(dateid, "");

                // Builds a multi-line address, each line indented by tabs, and trim removes the
                // leading tabs. In Access SQL, + gives Null if any part is Null, so one missing
                // address part leaves the whole cAddress empty.
                Consult = od.setDataSet("Select *, trim('\t\t\t\t\t\t\t' +  cBuildNo + '\n\t\t\t\t\t\t\t' + cBuildName + "
                + " '\n\t\t\t\t\t\t\t' + cArea + "
                + " '\n\t\t\t\t\t\t\t' + cCity + '\n\t\t\t\t\t\t\t' + cState) as `cAddress` from tblConsultant where nID= " + Convert.ToInt32(AuditCert.Rows[0]["nFirmID"]), "tblConsultant");
                if (Consult.Rows.Count > 0)
                {
                    kd.SelBold(true);
                    kd.SetFieldText(cafirmid, "FOR  " + Convert.ToString(Consult.Rows[0]["cFirmName"]));
                    kd.SetFieldText(placeid, Convert.ToString(Consult.Rows[0]["cCity"]));
                    kd.SetFieldText(designationdid, "\nCHARTERED ACCOUNTANT\n" + Convert.ToString(Consult.Rows[0]["cStatus"]));
                    // An empty address, including the Null case above, leaves the address field
                    // untouched.
                    if (Consult.Rows[0]["cAddress"].ToString() != "")
                    {
                        kd.SetFieldText(addressid, Consult.Rows[0]["cAddress"].ToString() + "\n");
                    }
                    // The auditor is looked up only when the firm was found, so the person and
                    // membership fields stay blank without a firm.
                    ConsultantMember = od.setDataSet("Select * from tblConsultantMember where nID= " + Convert.ToInt32(AuditCert.Rows[0]["nAuditorID"]), "tblConsultantMember");
                    if (ConsultantMember.Rows.Count > 0)
                    {
                        kd.SetFieldText(personid, Convert.ToString(ConsultantMember.Rows[0]["cName"]));
                        kd.SetFieldText(memid, Convert.ToString(ConsultantMember.Rows[0]["cMemberNo"]));
                    }
                }
            }
            // The date field always ends up as today's date in dd/MM/yyyy form, whether or not any
            // certification data exists.
            kd.SetFieldText(dateid, DateTime.Now.Date.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Reads the leading numeric part of a string, much like VB's Val. Characters are kept
        /// while they are digits, '-' or '.', and the scan stops at the first other character. For
        /// example, "123.45 Cr" yields 123.45 and "abc" yields 0.
        /// </summary>
        private double val(string vstr)
        {
            // An empty string, which is what a DBNull sum becomes through Convert.ToString,
            // converts to 0.
            if (vstr == "")
                return Convert.ToDouble("0" + vstr);
            else
            {
                string Temp = "";
                char[] ch = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {

                    // 48 to 57 are the character codes of the digits '0' to '9', 45 is '-' and 46
                    // is '.'.
                    if ((!(ch[i] >= 48 && ch[i] <= 57)) && ch[i] != 45 && ch[i] != 46)
                    {
                        // When the first character already fails the check, nothing has been
                        // collected and the result is 0.
                        if (Temp == "")
                            return Convert.ToDouble("0" + Temp);
                        else
                            return Convert.ToDouble(Temp);
                    }
                    Temp += vstr.Substring(i, 1);
                }


                // This line is reached only when every character passed the check, so the whole
                // string is converted.
                return Convert.ToDouble(Temp);
            }
        }

    }
}
