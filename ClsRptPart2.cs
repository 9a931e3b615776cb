/*
 * Fills a prepared audit-report template with one client's data and then shows it. RptPart2 opens
 * the template through kd, then runs a series of queries filtered by clsCommon.vCodeNo (and, for
 * the year-specific tables, clsCommon.nFyear). It writes each result into numbered tables and
 * fields of the document. The shared dataset dSet is cleared before every new query so that
 * Rows[0] always refers to the latest result. Showrecord, Showrecord2 and ShowrecordFillReason
 * read rows of tblTableData with cTableID 'BI1' into their own local datasets to produce
 * percentage ratios and remarks. GenInfoAddress and GenCityDist build comma-joined place texts
 * from tblGeneralInfoPlace.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    class ClsRptPart2
    {
        /// <summary>
        /// Document object that every write in RptPart2 goes through; FileOpen must run on it
        /// before any TableText or SetFieldText call, and ShowWord after the last one.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Shared scratch dataset for RptPart2's sequential queries; each block clears it and
        /// merges one result under a fixed table name, then reads only that table.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// Connection helper whose setDataSet result is merged into a dataset under the table name
        /// passed alongside the query text.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        clsCommon obCommon = new clsCommon();
        System.Data.DataView dview = new System.Data.DataView();

        /// <summary>
        /// Builds the whole report in one pass: open the template, fill place, unit, audit,
        /// business, client, bank and other-info sections, then the ratio and remark cells, and
        /// finally display the document.
        /// </summary>
        public void RptPart2()
        {
            string address = "";
            int k = 1;
            // Registration state, template file and caption are set first because all later writes
            // target the document opened here.
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template must exist as reports\Part2.BRAVETIX under the application's startup
            // folder.
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Part2.BRAVETIX" );
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // dSet is not cleared before this first merge, so it relies on the table being empty
            // or absent when the method starts.
            dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + "", "tblGeneralInfoPlace"));

            if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
            {
                // At most three places are written. k starts at 1, so the first place lands in row
                // 2 of table 100, the second in row 3 and the third in row 4; k rises only when a
                // row exists.
                for (int i = 0; i < 3; i++)
                {
                    if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > i)
                    {
                        // Column 3 gets the full address, looked up again by the row's nID rather
                        // than read from the row already loaded.
                        address = GenInfoAddress(Convert.ToInt32(dSet.Tables["tblGeneralInfoPlace"].Rows[i]["nID"]));
                        kd.TableText(100,k + 1, 3, address);

                        // Column 2 gets city and district. The roman-numeral prefix GenCityDist
                        // adds depends on the nID value, not on the loop position.
                        address = GenCityDist(Convert.ToInt32(dSet.Tables["tblGeneralInfoPlace"].Rows[i]["nID"]));
                        kd.TableText(100, k + 1, 2, address);
                        k++;

                    }
                }
            }

            // Without this Clear, the next Merge would add rows next to the earlier ones and
            // Rows[0] could refer to stale data.
            dSet.Clear();

            // Ordering by nid fixes which three units reach the report: the first goes to row 7 of
            // table 100, the second to row 8 and the third to row 9.
            dSet.Merge(obcon.setDataSet("Select * from tblAuditGenInfoUnits where ncodeNo= " + clsCommon.vCodeNo + " Order By nid","tblAuditGenInfoUnits"));
            if (dSet.Tables["tblAuditGenInfoUnits"].Rows.Count > 0)
            {
                // The loop stops at three rows or at the row count, whichever comes first, so
                // fewer units simply leave later rows blank.
                for (int i = 0; i < 3 && i < dSet.Tables["tblAuditGenInfoUnits"].Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        kd.TableText(100, 7, 2, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cUnits"]));
                        kd.TableText(100, 7, 3, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cAddress"]));
                    }
                    if (i == 1)
                    {
                        kd.TableText(100, 8, 2, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cUnits"]));
                        kd.TableText(100, 8, 3, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cAddress"]));
                    }
                    if (i == 2)
                    {
                        kd.TableText(100, 9, 2, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cUnits"]));
                        kd.TableText(100, 9, 3, Convert.ToString(dSet.Tables["tblAuditGenInfoUnits"].Rows[i]["cAddress"]));
                    }
                }
            }

            dSet.Clear();
            // Only Rows[0] is used; rows 10 and 12 to 17 of table 100, column 3, are filled, and
            // row 11 is not written here.
            dSet.Merge(obcon.setDataSet("Select * from tblAuditGenInfo where ncodeNo= " + clsCommon.vCodeNo + "", "tblAuditGenInfo"));
            if (dSet.Tables["tblAuditGenInfo"].Rows.Count > 0)
            {
                // Software name and version are joined with a comma; a DBNull name concatenates as
                // an empty string, leaving just the comma and version.
                kd.TableText(100, 10, 3, (dSet.Tables["tblAuditGenInfo"].Rows[0]["cNameofSoftware"]+","+ dSet.Tables["tblAuditGenInfo"].Rows[0]["cVersionSoftware"].ToString()));
                kd.TableText(100, 12, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cValuationStock"].ToString());
                kd.TableText(100, 13, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cAccSystem"].ToString());
                kd.TableText(100, 14, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cAccSoftware"].ToString());
                kd.TableText(100, 15, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cProductLine"].ToString());
                kd.TableText(100, 16, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cBusinessAct"].ToString());
                kd.TableText(100, 17, 3, dSet.Tables["tblAuditGenInfo"].Rows[0]["cOtherAny"].ToString());

            }

            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblAuditBusInfo where ncodeNo= " + clsCommon.vCodeNo + "", "tblAuditBusInfo"));

            if (dSet.Tables["tblAuditBusInfo"].Rows.Count > 0)
            {
                // Fields 113 to 115, 124 and 130 take plain text from the first business-info row;
                // field 130 joins the certificate number and date with a comma.
                kd.SetFieldText(113, dSet.Tables["tblAuditBusInfo"].Rows[0]["cBAcitvity"].ToString());
                kd.SetFieldText(114, dSet.Tables["tblAuditBusInfo"].Rows[0]["cClassGoods"].ToString());
                kd.SetFieldText(115, dSet.Tables["tblAuditBusInfo"].Rows[0]["cBAddress"].ToString());
                kd.SetFieldText(124, dSet.Tables["tblAuditBusInfo"].Rows[0]["nWCapital"].ToString());
                kd.SetFieldText(130, dSet.Tables["tblAuditBusInfo"].Rows[0]["cECNo"] + "," + dSet.Tables["tblAuditBusInfo"].Rows[0]["cECDate"].ToString());

                kd.TableText(103, 4, 3, dSet.Tables["tblAuditBusInfo"].Rows[0]["cECCNo"].ToString());
                kd.TableText(103, 5, 3, dSet.Tables["tblAuditBusInfo"].Rows[0]["cIECCode"].ToString());
                // nTaxReturns "0" marks field 126 and "1" marks field 127; any other value,
                // including an empty one, marks neither.
                if (dSet.Tables["tblAuditBusInfo"].Rows[0]["nTaxReturns"].ToString() == "0")
                {
                    kd.SetFieldText(126, "a");
                }
                if (dSet.Tables["tblAuditBusInfo"].Rows[0]["nTaxReturns"].ToString() == "1")
                {
                    kd.SetFieldText(127, "a");
                }
                // nDuePTax follows the same rule with fields 128 and 129.
                if (dSet.Tables["tblAuditBusInfo"].Rows[0]["nDuePTax"].ToString() == "0")
                {
                    kd.SetFieldText(128, "a");
                }
                if (dSet.Tables["tblAuditBusInfo"].Rows[0]["nDuePTax"].ToString() == "1")
                {
                    kd.SetFieldText(129, "a");
                }
            }

            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblAuditBusInfoOAct where ncodeNo= " + clsCommon.vCodeNo + "", "tblAuditBusInfoOAct"));
            if (dSet.Tables["tblAuditBusInfoOAct"].Rows.Count > 0)
            {

                // The registration number and effective date appear twice: alone in field 125 and
                // prefixed with the act name in row 2 of table 103.
                kd.SetFieldText(125, dSet.Tables["tblAuditBusInfoOAct"].Rows[0]["cRegNo"] + "," + dSet.Tables["tblAuditBusInfoOAct"].Rows[0]["cEffectDate"].ToString());
                kd.TableText(103, 2, 3, dSet.Tables["tblAuditBusInfoOAct"].Rows[0]["cActName"] + "," + dSet.Tables["tblAuditBusInfoOAct"].Rows[0]["cRegNo"] + "," + dSet.Tables["tblAuditBusInfoOAct"].Rows[0]["cEffectDate"].ToString());
            }
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // PAN goes to table 103 row 3 and the trade name to table 122 row 2, both in
                // column 3.
                kd.TableText(103, 3, 3, dSet.Tables["tblClientMaster"].Rows[0]["cPANNO"].ToString());
                kd.TableText(122, 2, 3, Convert.ToString(dSet.Tables["tblClientMaster"].Rows[0]["cTradeName"]));
                // Status is compared by exact string, so exactly one of fields 116 to 123 gets "a"
                // when the text matches a listed option; a status with different spelling or case
                // marks none.
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Proprietorship")
                {
                    kd.SetFieldText(116, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Partnership Firm")
                {
                    kd.SetFieldText(117, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Private Limited")
                {
                    kd.SetFieldText(118, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Public Limited")
                {
                    kd.SetFieldText(119, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "HUF")
                {
                    kd.SetFieldText(120, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Cooperative Society")
                {
                    kd.SetFieldText(121, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Public Trust")
                {
                    kd.SetFieldText(122, "a");
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Other")
                {
                    kd.SetFieldText(123, "a");
                }
            }

            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoBank where ncodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoBank"));
            // The bank table 107 grows by one row per record. Row 1 is taken as present in the
            // template, and data starts in row 2.
            int irow = 2;
            for (int i = 0; i < dSet.Tables["tblGeneralInfoBank"].Rows.Count; i++)
            {
                // Placing the selection in the previous row, column 3, before Rows.Add inserts the
                // new row directly after it, so row irow exists before it is written.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(irow - 1, 3).Start;
                kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                // Column 1 holds a 1-based serial number; name, BSR code and account number follow
                // in columns 2 to 4.
                kd.TableText(107, irow, 1, Convert.ToString(i + 1));
                kd.TableText(107, irow, 2, dSet.Tables["tblGeneralInfoBank"].Rows[i]["cBankName"].ToString());
                kd.TableText(107, irow, 3, dSet.Tables["tblGeneralInfoBank"].Rows[i]["cBSRCode"].ToString());
                kd.TableText(107, irow, 4, dSet.Tables["tblGeneralInfoBank"].Rows[i]["cAcNo"].ToString());
                irow++;
            }
            dSet.Clear();
            // This and the next section are also limited to the current financial year (nFinYear =
            // clsCommon.nFyear).
            dSet.Merge(obcon.setDataSet("Select * from tblAuditOtherInfo where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditOtherInfo"));
            irow = 2;
            for (int i = 0; i < dSet.Tables["tblAuditOtherInfo"].Rows.Count; i++)
            {
                // Table 108 is extended the same way, anchored on column 2 of the previous row.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(irow - 1, 2).Start;
                kd.ctl.Tables.GetItem(108).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                kd.TableText(108, irow, 1, Convert.ToString(i + 1));
                kd.TableText(108, irow, 2, dSet.Tables["tblAuditOtherInfo"].Rows[i]["cCode"].ToString());
                irow++;
            }

            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblAuditOtherInfoDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditOtherInfoDetails"));
            irow = 2;
            for (int i = 0; i < dSet.Tables["tblAuditOtherInfoDetails"].Rows.Count; i++)
            {
                // Table 109 is anchored on column 5 of the previous row; each new row gets serial,
                // name and address joined by a comma, TIN, total purchase and VAT purchase.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(109).Cells.GetItem(irow - 1, 5).Start;
                kd.ctl.Tables.GetItem(109).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                kd.TableText(109, irow, 1, Convert.ToString(i + 1));
                kd.TableText(109, irow, 2, dSet.Tables["tblAuditOtherInfoDetails"].Rows[i]["cName"].ToString()+","+ dSet.Tables["tblAuditOtherInfoDetails"].Rows[i]["cAddress"].ToString());
                kd.TableText(109, irow, 3, dSet.Tables["tblAuditOtherInfoDetails"].Rows[i]["cTINNo"].ToString());
                kd.TableText(109, irow, 4, dSet.Tables["tblAuditOtherInfoDetails"].Rows[i]["cTPurchase"].ToString());
                kd.TableText(109, irow, 5, dSet.Tables["tblAuditOtherInfoDetails"].Rows[i]["cVATPurchase"].ToString());
                irow++;
            }

            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo + "", "tblGeneralInfo"));

            if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
            {
                // Each flag equal to "1" puts "a" in its own field: 101 to 107, 109, 111 and 112.
                // Fields 108 and 110 are not set by this block, and flags other than "1" leave
                // their field untouched.
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
                {
                    kd.SetFieldText(101, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
                {
                    kd.SetFieldText(102, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
                {
                    kd.SetFieldText(103, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
                {
                    kd.SetFieldText(104, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
                {
                    kd.SetFieldText(105, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
                {
                    kd.SetFieldText(106, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
                {
                    kd.SetFieldText(107, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
                {
                    kd.SetFieldText(109, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
                {
                    kd.SetFieldText(111, "a");
                }
                if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
                {
                    kd.SetFieldText(112, "a");
                }
            }

            // Table 104 column 3 gets cAmt1 percentages: row 2 is row 1 over row 3, and row 3 is
            // row 2 over row 3 of the 'BI1' data. Column 5 of row 2 gets row 1's remark.
            kd.TableText(104, 2, 3, Showrecord(1, 3));
            kd.TableText(104, 3, 3, Showrecord(2, 3));
            kd.TableText(104, 2, 5, ShowrecordFillReason(1));


            
            dSet.Clear();
            // Row 1 of table 105 shows the raw cAmt1 of data row 4 with two decimals, not a ratio.
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='4'  and cTableID='BI1'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(105, 1, 2, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt1"]).ToString("0.00"));
            }

            // Rows 2 to 8 of table 105, column 2, are cAmt1 percentages. For example, row 2 is
            // data row 5 over data row 6, and rows 5 to 8 all divide by data row 4.
            kd.TableText(105, 2, 2, Showrecord(5,6));
            kd.TableText(105, 3, 2, Showrecord(9,10));
            kd.TableText(105, 4, 2, Showrecord(4,3));
            kd.TableText(105, 5, 2, Showrecord(8,4));
            kd.TableText(105, 6, 2, Showrecord(7,4));
            kd.TableText(105, 7, 2, Showrecord(14,4));
            kd.TableText(105, 8, 2, Showrecord(15,4));

            dSet.Clear();
            // Data rows 11 and 12 are written as raw cAmt1 amounts into rows 1 and 2 of table 110,
            // column 3.
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='11' and cTableID='BI1' ", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(110, 1, 3, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt1"]).ToString("0.00"));
            }
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='12' and cTableID='BI1' ", "tblTableData"));
            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(110, 2, 3, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt1"]).ToString("0.00"));
            }

            // Row 3 of table 110, column 3, is data row 13 over data row 3 using cAmt1.
            kd.TableText(110, 3, 3, Showrecord(13,3));
            


            // Column 4 of table 104 repeats the column 3 ratios using cAmt2 instead of cAmt1.
            kd.TableText(104, 2, 4, Showrecord2(1, 3));
            kd.TableText(104, 3, 4, Showrecord2(2, 3));

            kd.TableText(104, 3, 5, ShowrecordFillReason(2));


            // Column 4 of table 105 carries the cRemarks of the same data row whose amounts fill
            // that table row.
            kd.TableText(105, 1, 4, ShowrecordFillReason(4));
            kd.TableText(105, 2, 4, ShowrecordFillReason(5));
            kd.TableText(105, 3, 4, ShowrecordFillReason(9));
            kd.TableText(105, 4, 4, ShowrecordFillReason(3));
            kd.TableText(105, 5, 4, ShowrecordFillReason(8));
            kd.TableText(105, 6, 4, ShowrecordFillReason(7));
            kd.TableText(105, 7, 4, ShowrecordFillReason(14));
            kd.TableText(105, 8, 4, ShowrecordFillReason(15));



            // Rows 1 to 3 of table 110, column 5, take the remarks of data rows 11, 12 and 13.
            kd.TableText(110, 1, 5, ShowrecordFillReason(11));
            kd.TableText(110, 2, 5, ShowrecordFillReason(12));
            kd.TableText(110, 3, 5, ShowrecordFillReason(13));

            dSet.Clear();
            // The row-4 query is run again because dSet was cleared for the row-12 query in
            // between; this time cAmt2 fills column 3.
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='4' and cTableID='BI1' ", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(105, 1, 3, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt2"]).ToString("0.00"));
            }
            // Column 3 of table 105 repeats the column 2 ratios with cAmt2.
            kd.TableText(105, 2, 3, Showrecord2(5,6));
            kd.TableText(105, 3, 3, Showrecord2(9,10));
            kd.TableText(105, 4, 3, Showrecord2(4,3));
            kd.TableText(105, 5, 3, Showrecord2(8,4));
            kd.TableText(105, 6, 3, Showrecord2(7,4));
            kd.TableText(105, 7, 3, Showrecord2(14,4));
            kd.TableText(105, 8, 3, Showrecord2(15,4));

            dSet.Clear();
            // Data rows 11 and 12 supply raw cAmt2 amounts for column 4 of table 110.
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='11' and cTableID='BI1' ", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(110, 1, 4, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt2"]).ToString("0.00"));
            }
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='12' and cTableID='BI1' ", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                kd.TableText(110, 2, 4, Convert.ToDouble(dSet.Tables["tblTableData"].Rows[0]["cAmt2"]).ToString("0.00"));
            }
            
            // Unlike the cAmt1 cell in column 3, this cAmt2 ratio divides data row 13 by data row
            // 4.
            kd.TableText(110, 3, 4, Showrecord2(13,4));

            // Called only after every cell is written, so the displayed document contains all
            // values.
            kd.ShowWord();

        }



        /// <summary>
        /// Returns data row FirstVal's cAmt1 as a percentage of data row SecondVal's cAmt1,
        /// formatted with two decimals. It uses its own dataset, so calling it does not disturb
        /// dSet in RptPart2.
        /// </summary>
        string Showrecord(int FirstVal, int SecondVal)
        {
            System.Data.DataSet tds = new System.Data.DataSet();
            double dt;
            double db;
            string val = "0.00";
            // Only the first matching row is read; a missing row counts as 0.
            tds.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='" + FirstVal + "'  and cTableID='BI1'", "tblTableData"));

            if (tds.Tables["tblTableData"].Rows.Count > 0)
            {
                dt = Convert.ToDouble(tds.Tables["tblTableData"].Rows[0]["cAmt1"]);
            }
            else
            {
                dt = 0;
            }

            // Clearing is required so that Rows[0] after the second merge is the divisor row and
            // not the numerator row again.
            tds.Clear();
            tds.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cRowID ='" + SecondVal + "' and cTableID='BI1' ", "tblTableData"));
            if (tds.Tables["tblTableData"].Rows.Count > 0)
            {
                db = Convert.ToDouble(tds.Tables["tblTableData"].Rows[0]["cAmt1"]);
            }
            else
            {
                db = 0;
            }

            // Only the numerator is checked. A zero or missing numerator returns "0.00" without
            // dividing.
            if (dt != 0)
            {
                // Example: a numerator of 25 and a divisor of 200 give 12.5, which is converted to
                // a string, parsed back and formatted as "12.50".
                val = Convert.ToString((dt / db) * 100);
                val = Convert.ToDouble(val).ToString("0.00");
            }
            else
            {
                val = "0.00";
            }
            return (val);
        }

        /// <summary>
        /// Same calculation as Showrecord, but both values come from cAmt2 instead of cAmt1.
        /// </summary>
        string Showrecord2(int FirstVal, int SecondVal)
        {
            System.Data.DataSet tds = new System.Data.DataSet();
            double dt;
            double db;
            string val = "0.00";
            tds.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='" + FirstVal + "' and cTableID='BI1' ", "tblTableData"));

            if (tds.Tables["tblTableData"].Rows.Count > 0)
            {
                dt = Convert.ToDouble(tds.Tables["tblTableData"].Rows[0]["cAmt2"]);
            }
            else
            {
                dt = 0;
            }

            tds.Clear();
            tds.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and cRowID ='" + SecondVal + "' and cTableID='BI1' ", "tblTableData"));
            if (tds.Tables["tblTableData"].Rows.Count > 0)
            {
                db = Convert.ToDouble(tds.Tables["tblTableData"].Rows[0]["cAmt2"]);
            }
            else
            {
                db = 0;
            }

            if (dt != 0)
            {
                val = Convert.ToString((dt / db) * 100);
                val = Convert.ToDouble(val).ToString("0.00");
            }
            else
            {
                val = "0.00";
            }
            return (val);
        }

        /// <summary>
        /// Returns cRemarks of data row FirstVal for the current code and year, or "" when no row
        /// matches. A DBNull remark also becomes "" through Convert.ToString.
        /// </summary>
        string ShowrecordFillReason(int FirstVal)
        {
            System.Data.DataSet tds = new System.Data.DataSet();
            string ReasonVal = "";
            tds.Merge(obcon.setDataSet("Select cRemarks from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cRowID ='" + FirstVal + "' and cTableID='BI1' ", "tblTableData"));
            if (tds.Tables["tblTableData"].Rows.Count > 0)
            {
                ReasonVal = Convert.ToString(tds.Tables["tblTableData"].Rows[0]["cRemarks"]);
            }
            return ReasonVal;
        }

        /// <summary>
        /// Joins the non-empty parts of one place in this order: building name, area, street,
        /// village, district, PIN and state, separated by commas; returns "" when no place has this
        /// nId.
        /// </summary>
        string GenInfoAddress(int ID)
        {
            System.Data.DataSet tds = new System.Data.DataSet();
            // Uses its own connection object and dataset, independent of the class fields.
            clsDBConnection GenClass = new clsDBConnection();
            tds.Clear();

            
            string str = "";

           
                tds.Merge(GenClass.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + ID + "", "tblGeneralInfoPlace"));
           
          
            
           

            if (tds.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
            {
               

                // Each later part is added with a leading comma whether or not the text so far is
                // empty, so a missing first part leaves a stray comma at the start.
                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cBName"].ToString() != "")
                {
                    str = tds.Tables["tblGeneralInfoPlace"].Rows[0]["cBName"].ToString();
                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cArea"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cArea"].ToString();
                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cStreet"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cStreet"].ToString();
                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cVillage"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cVillage"].ToString();
                }

               
                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cDistrict"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cDistrict"].ToString();
                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cPIN"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cPIN"].ToString();
                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cState"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cState"].ToString();
                }
                // Removes that leading comma. For example, with an empty building name, area "A"
                // and street "S", the text ",A,S" becomes "A,S".
                if (str != "")
                {
                    if (str.Substring(0, 1) == ",")
                    {
                        str = str.Substring(1, str.Length - 1);

                    }
                }
                return (str);

            }
            else
            {
                str = "";
                return (str);
            }


        }

        /// <summary>
        /// Builds a place's label with city and district. nId 0, 1 and 2 get the prefixes "(i)",
        /// "(ii)" and "(iii)", and any other nId gets no prefix. Example: nId 1, city "C" and
        /// district "D" give "(ii),C,D".
        /// </summary>
        string GenCityDist(int ID)
        {
            System.Data.DataSet tds = new System.Data.DataSet();
            clsDBConnection GenClass = new clsDBConnection();
            tds.Clear();
            string str = "";

            if (ID == 0)
            {
                str = "(i)";
            }
            if (ID == 1)
            {
                str = "(ii)";
            }
            if (ID == 2)
            {
                str = "(iii)";
            }


            // The prefix is chosen before the query, but it only survives when a matching row
            // exists.
            tds.Merge(GenClass.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + ID + "", "tblGeneralInfoPlace"));
            if (tds.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
            {
                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cCity"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cCity"].ToString();

                }

                if (tds.Tables["tblGeneralInfoPlace"].Rows[0]["cDistrict"].ToString() != "")
                {
                    str = str + "," + tds.Tables["tblGeneralInfoPlace"].Rows[0]["cDistrict"].ToString();

                }
                if (str != "")
                {
                    // The leading comma can appear only when there is no prefix and the city is
                    // empty, for example ",D" becoming "D".
                    if (str.Substring(0, 1) == ",")
                    {
                        str = str.Substring(1, str.Length - 1);
                    }
                }

                return (str);
            }
            else
            {
                // When no row matches, the prefix is discarded and "" is returned.
                str = "";
                return (str);
            }
        }



    }
}
