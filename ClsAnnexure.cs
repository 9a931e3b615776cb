/*
 * Builds the annexure report. It opens a template document through the KDKWord wrapper, fills the
 * template's numbered tables from database queries for clsCommon.vCodeNo and clsCommon.nFyear, and
 * then shows the result. ReportAnnexure runs the sections in a fixed order and reuses irow, dSum,
 * dAmt and myDataTable between them, so most sections reset those before their query. A list
 * section grows its table one row at a time by placing the selection in the previous row and
 * adding a row after it. Past a per-table limit it stops adding rows and folds the remaining
 * records into one running-total row. SetSrNo and GetTotal then number the rows and fill the
 * table's last row, and AnnK fills one more table before the page header, the letterhead and the
 * display step.
 */
#region

using System;
using System.Data;
using TXTextControl;
using System.Windows.Forms;

#endregion

namespace ValraNex
{
    /// <summary>
    /// Every method here writes into the single document held in kd. A caller only needs
    /// ReportAnnexure, which drives AnnK and the two helpers itself.
    /// </summary>
    class ClsAnnexure
    {
        /// <summary>
        /// The one document wrapper shared by every method. ReportAnnexure opens the template into
        /// it and AnnK writes into it. SetSrNo and GetTotal receive it as a parameter of the same
        /// name, which shadows this field inside them.
        /// </summary>
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();

        #region **********************Generate Annexure***************************

        /// <summary>
        /// Fills every annexure table in the Annexure.bravetix template for the current client
        /// (clsCommon.vCodeNo) and financial year (clsCommon.nFyear). It then adds the page header
        /// and letterhead and shows the document. The tables are addressed by fixed template IDs
        /// (102 to 146), so the template and this method must change together.
        /// </summary>
        public void ReportAnnexure()
        {
            // The empty table created here is replaced by the first setDataSet result. Each
            // section then reassigns myDataTable, so nothing from an earlier query carries into
            // the next one.
            DataTable myDataTable = new DataTable();
            // One connection object serves every query in this method and is handed to AnnK near
            // the end.
            clsDBConnection objcon = new clsDBConnection();
            ClsCST objcst = new ClsCST();
            // Used only when the page header is built, where FromToDATE supplies the period text.
            ClsRpt210 obj = new ClsRpt210();
            // irow is the table row the next record is written to. It starts at the first data row
            // of each table: 2 after one header row, 3 after two.
            int irow = 0;
            // dSum and dAmt hold the running totals written into a section's overflow row. A
            // section that reuses them zeroes them first, so totals never leak between tables.
            double dSum = 0;
            double dAmt = 0;
            
            //Added for Registration ***********************************************
            kd.SetReg(clsCommon.IsRegister.ToString());
            //**********************************************************************

            kd.FileOpen(System.Windows.Forms.Application.StartupPath + "\\" + "reports" + "\\" + "Annexure.bravetix");
            // Runs after FileOpen, which loads Annexure.bravetix from the reports folder under the
            // startup path. Every Tables.GetItem call below depends on that template being loaded,
            // and a missing table ID would fail at the first lookup for it.
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            //Annexure B
            irow = 2;
            // The sum for the overflow row of table 102 starts from zero. dAmt needs no reset here
            // because it still holds its initial 0.
            dSum = 0;

            // Annexure B reads the payment rows of the five TBAmtPaidSch tables for this client
            // and year, largest cAmt first. When the list is cut off, the smallest payments are
            // the ones folded into the overflow row.
            myDataTable = objcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo +
                                            " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch5' or cTableID='TBAmtPaidSch1' or cTableID='TBAmtPaidSch2' or cTableID='TBAmtPaidSch3' or cTableID='TBAmtPaidSch4') Order by "+"  cAmt "+"Desc", "DATA");
          

            // Each record either gets its own inserted row or, past the limit, is added into the
            // overflow row. The same loop shape repeats for most list tables below, each with its
            // own limit.
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // The first 98 records each get their own row. With 3 records, rows 2, 3 and 4 are
                // added and filled, and irow ends at 5. With 150 records, rows 2 to 99 hold
                // records 0 to 97, and records 98 to 149 are summed into one extra row, row 100.
                if (j < 98)
                {
                    // Putting the selection start in column 9 of the last filled row makes the
                    // following Rows.Add insert directly after that row, so rows stay in query
                    // order. On the first pass irow - 1 is 1, the header row, so the first record
                    // lands in row 2.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(irow - 1, 9).Start;
                    // Adds exactly one row after the current input position. The new row's index
                    // is irow, which is where the TableText calls below write.
                    kd.ctl.Tables.GetItem(102).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(102, irow, 2, myDataTable.Rows[j]["cPeriodFrom"].ToString());
                    kd.TableText(102, irow, 3, myDataTable.Rows[j]["cPeriodTo"].ToString());
                    // Columns 2 to 7 take the period, due date, type, amount and payment date
                    // fields as stored text, without reformatting. Column 1 is left for SetSrNo
                    // after the loop.
                    kd.TableText(102, irow, 4, myDataTable.Rows[j]["cDueDate"].ToString());
                    kd.TableText(102, irow, 5, myDataTable.Rows[j]["cType"].ToString());
                    kd.TableText(102, irow, 6, myDataTable.Rows[j]["cAmt"].ToString());
                    kd.TableText(102, irow, 7, myDataTable.Rows[j]["cPayDate"].ToString());
                    // Columns 8 and 9 both receive cQuantum, so their totals in the last row
                    // match.
                    kd.TableText(102, irow, 8, myDataTable.Rows[j]["cQuantum"].ToString());
                    kd.TableText(102, irow, 9, myDataTable.Rows[j]["cQuantum"].ToString());
                    irow++;
                }

                else
                {
                    // Only the first overflow record adds a row. irow is not advanced in this
                    // branch, so every later record rewrites that same row with larger totals.
                    if (j == 98)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(irow - 1, 9).Start;
                        kd.ctl.Tables.GetItem(102).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmt"] + "");
                    // Values pass through Program.val as strings. Appending "" to a field gives a
                    // string even when the field is DBNull. dSum totals cAmt into column 6 and
                    // dAmt totals cQuantum into columns 8 and 9, so after the last record the row
                    // shows the full remainder.
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["cQuantum"] + "");
                    kd.TableText(102, irow, 6, Convert.ToString(dSum));
                    kd.TableText(102, irow, 8, Convert.ToString(dAmt));
                    kd.TableText(102, irow, 9, Convert.ToString(dAmt));
                }
            }
            // With fewer than 98 records, irow is one past the last filled row and is pulled back
            // by one. With 98 or more, it already points at the overflow row. In the 3-record
            // example irow goes from 5 to 4, so irow - 1 is 3, the number of rows to number.
            if (myDataTable.Rows.Count < 98)
                irow -= 1;
            // Numbers rows 2 to irow in column 1: in the 3-record example, rows 2, 3 and 4 get 1,
            // 2 and 3. In the 150-record case, the overflow row 100 gets serial 99 like any other
            // row.
            SetSrNo(kd, irow - 1, 102, 1, 1);
            // The table's last row is found from its row count after all insertions and receives
            // the column totals. GetTotal passes rows 2 to 2 plus the count, which is rows 2 to 5
            // in the 3-record example.
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 6, GetTotal(kd, irow - 1, 102, 2, 6));
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 8, GetTotal(kd, irow - 1, 102, 2, 8));
            kd.TableText(102, kd.ctl.Tables.GetItem(102).Rows.Count, 9, GetTotal(kd, irow - 1, 102, 2, 9));

            //Annexure C
            irow = 2;
            // dSum and dAmt are cleared because Annexure B may have left overflow totals in them.
            dSum = 0;
            dAmt = 0;

            // Annexure C reads the RAO rows of the five TBRAOSch tables, largest cAmtAdj first,
            // into table 104. It uses the same growth and overflow pattern as Annexure B, with a
            // limit of 14 and a 4-column table.
            myDataTable = objcon.setDataSet(
                "select  * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                clsCommon.nFyear +
                " and (cTableID='TBRAOSch5' or cTableID='TBRAOSch1' or cTableID='TBRAOSch2' or cTableID='TBRAOSch3' or cTableID='TBRAOSch4')Order by  cAmtAdj Desc", "DATA");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 13 fill rows 2 to 15. From index 14 on, cAmtAdj is summed into
                // column 3 of row 16, and the other columns of that row stay as inserted.
                if (j < 14)
                {
                    // The selection anchor is column 4 here because table 104 has 4 columns. Only
                    // the row matters for where Rows.Add inserts.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(irow - 1, 4).Start;
                    kd.ctl.Tables.GetItem(104).Rows.Add(TableAddPosition.After, 1);
                    // Column 2 takes the RAO number, column 3 the adjusted amount and column 4 the
                    // RAO date.
                    kd.TableText(104, irow, 2, myDataTable.Rows[j]["cRAONo"].ToString());
                    kd.TableText(104, irow, 3, myDataTable.Rows[j]["cAmtAdj"].ToString());
                    kd.TableText(104, irow, 4, myDataTable.Rows[j]["cRAODate"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 14)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(irow - 1, 4).Start;
                        kd.ctl.Tables.GetItem(104).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmtAdj"] + "");
                    // Rewritten on each overflow record, so the cell always holds the sum of
                    // records 14 onward seen so far.
                    kd.TableText(104, irow, 3, Convert.ToString(dSum));
                }
            }


            // Same pullback rule as Annexure B, here against the limit of 14.
            if (myDataTable.Rows.Count < 14)
                irow -= 1;
            SetSrNo(kd, irow - 1, 104, 1, 1);
            // Only column 3 is totalled, covering rows 2 to 2 plus the count of numbered rows.
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, GetTotal(kd, irow - 1, 104, 2, 3));


            //Annexure 6 B
            irow = 2;
            dSum = 0;
            dAmt = 0;


            // Annexure 6 B uses the same challan table as Annexure B but only the Sch6 rows,
            // ordered by cAmt descending, into table 105 with a limit of 49.
            myDataTable = objcon.setDataSet("select * from tblTableChallanData where nCodeNo=" + clsCommon.vCodeNo +
                                            " and nFinYear=" + clsCommon.nFyear + " and (cTableID='TBAmtPaidSch6' or cTableID='TBAmtPaidSch6') Order by" +
                                            "  cAmt " + "Desc", "DATA");


            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 48 fill rows 2 to 50. From index 49 on, only cAmt is summed, into
                // column 6 of row 51.
                if (j < 49)
                {
                    // Column 9 is the last column of table 105, matching the 9-column layout of
                    // table 102.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(irow - 1, 9).Start;
                    kd.ctl.Tables.GetItem(105).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(105, irow, 2, myDataTable.Rows[j]["cPeriodFrom"].ToString());
                    kd.TableText(105, irow, 3, myDataTable.Rows[j]["cPeriodTo"].ToString());
                    kd.TableText(105, irow, 4, myDataTable.Rows[j]["cDueDate"].ToString());
                    kd.TableText(105, irow, 5, myDataTable.Rows[j]["cType"].ToString());
                    kd.TableText(105, irow, 6, myDataTable.Rows[j]["cAmt"].ToString());
                    kd.TableText(105, irow, 7, myDataTable.Rows[j]["cPayDate"].ToString());
                    kd.TableText(105, irow, 8, myDataTable.Rows[j]["cQuantum"].ToString());
                    kd.TableText(105, irow, 9, myDataTable.Rows[j]["cQuantum"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 49)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(irow - 1, 9).Start;
                        kd.ctl.Tables.GetItem(105).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmt"] + "");
                    // Only column 6 of the overflow row is written. Columns 8 and 9 of that row
                    // keep whatever the inserted row holds.
                    kd.TableText(105, irow, 6, Convert.ToString(dSum));
                }
            }
            if (myDataTable.Rows.Count < 49)
                irow -= 1;
            // Serials start at row 2. Columns 6, 9 and 8 of the last row are then totalled over
            // the same row range.
            SetSrNo(kd, irow - 1, 105, 1, 1);
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 6, GetTotal(kd, irow - 1, 105, 2, 6));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 9, GetTotal(kd, irow - 1, 105, 2, 9));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 8, GetTotal(kd, irow - 1, 105, 2, 8));



            //Annexure 6 C
            irow = 2;
            dSum = 0;
            dAmt = 0;

            // Annexure 6 C puts the Sch6 RAO rows into table 107, with the same 14-row limit and
            // column layout as Annexure C.
            myDataTable = objcon.setDataSet("select * from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo +
                                            " and nFinYear=" + clsCommon.nFyear +
                                            " and (cTableID='TBRAOSch6' or cTableID='TBRAOSch6') Order by" +
                                            "  cAmtAdj " + "Desc", "DATA");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 13 fill rows 2 to 15. Later records are summed into column 3 of row
                // 16.
                if (j < 14)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(irow - 1, 4).Start;
                    kd.ctl.Tables.GetItem(107).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(107, irow, 2, myDataTable.Rows[j]["cRAONo"].ToString());
                    kd.TableText(107, irow, 3, myDataTable.Rows[j]["cAmtAdj"].ToString());
                    kd.TableText(107, irow, 4, myDataTable.Rows[j]["cRAODate"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 14)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(irow - 1, 4).Start;
                        kd.ctl.Tables.GetItem(107).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmtAdj"] + "");
                    kd.TableText(107, irow, 3, Convert.ToString(dSum));
                }
            }
            if (myDataTable.Rows.Count < 14)
                irow -= 1;
            SetSrNo(kd, irow - 1, 107, 1, 1);
            // Column 3 of the last row gets the total of the adjusted amounts.
            kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 3, GetTotal(kd, irow - 1, 107, 2, 3));


            //Annexure 6 D
            irow = 2;
            dSum = 0;
            dAmt = 0;
            // Annexure 6 D reads the certificate rows of the four AnnexC tables in nID order, not
            // by amount, into table 108 with a limit of 99.
            myDataTable =
                objcon.setDataSet("select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo +
                                  " and nFinYear=" + clsCommon.nFyear +
                                  " and (cTableID='AnnexC' or cTableID='AnnexCSch2' or cTableID='AnnexCSch3' or cTableID='AnnexCSch4') order by nID", "DATA");


            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 98 fill rows 2 to 100. From index 99 on, nAmount is summed into row
                // 101.
                if (j < 99)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(irow - 1, 6).Start;
                    kd.ctl.Tables.GetItem(108).Rows.Add(TableAddPosition.After, 1);
                    // The serial is written here from the record index and again by SetSrNo after
                    // the loop. Both give row j + 2 the value j + 1, so the two writes agree.
                    kd.TableText(108, irow, 1, (j + 1).ToString());
                    kd.TableText(108, irow, 2, myDataTable.Rows[j]["cName"].ToString());
                    kd.TableText(108, irow, 3, myDataTable.Rows[j]["cAddress"].ToString());
                    kd.TableText(108, irow, 4, myDataTable.Rows[j]["cTIN"].ToString());
                    kd.TableText(108, irow, 5, myDataTable.Rows[j]["cCertDate"].ToString());
                    // Column 6 holds nAmount, the only column totalled for this table.
                    kd.TableText(108, irow, 6, myDataTable.Rows[j]["nAmount"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 99)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(irow - 1, 6).Start;
                        kd.ctl.Tables.GetItem(108).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nAmount"] + "");
                    kd.TableText(108, irow, 6, Convert.ToString(dSum));
                    // The overflow row is labelled in column 2, so readers can tell it from a
                    // single certificate.
                    kd.TableText(108, irow, 2, "Total of remaining TDS Certs Received");
                }
            }
            if (myDataTable.Rows.Count < 99)
                irow -= 1;
            SetSrNo(kd, irow - 1, 108, 1, 1);
            // Sums column 6 from row 2 down over the numbered rows into the table's last row.
            kd.TableText(108, kd.ctl.Tables.GetItem(108).Rows.Count, 6, GetTotal(kd, irow - 1, 108, 2, 6));


            //Annexure 6 E

            irow = 2;
            dSum = 0;
            dAmt = 0;
            // The three extra running totals exist only for the overflow row of table 109, which
            // has five amount columns.
            double dCurrTaxAmt1 = 0;
            double dCurrTaxAmt2 = 0;
            double dCurrTaxAmt3 = 0;

            // Annexure 6 E reads the TDS rows of the five TBTDSSch tables, left-joined to the
            // contractor master on nContid. The query has no ORDER BY, so rows arrive in whatever
            // order the database returns them.
            myDataTable =
                objcon.setDataSet("select TaxData.nContid as " + "`nContid`" + ",TaxData.cAmt1 as " + "`cAmt1`" +
                                  ",TaxData.cAmt2 as " + "`cAmt2`" + ",TaxData.cAmt3 as " + "`cAmt3`" + ",TaxData.cPayDate as " +
                                  "`cPayDate`" + ",TaxData.cQuantum as " + "`cQuantum`" +
                                  " from tblTableTaxData  as " + "`TaxData`" +
                                  " left join tblContractorMaster as " + "`tblCont`" + "" +
                                  " On "
                                  + " TaxData.nContid=tblCont.Nid" + " where TaxData.nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                                  clsCommon.nFyear +
                                  " and (cTableID='TBTDSSch1' or cTableID='TBTDSSch5' or cTableID='TBTDSSch4' or cTableID='TBTDSSch3' or cTableID='TBTDSSch2')", "DATA");


            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 498 fill rows 2 to 500. Later records are summed into row 501.
                if (j < 499)
                {
                    // Column 8 is the last column of table 109 and is used as the insertion
                    // anchor.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(109).Cells.GetItem(irow - 1, 8).Start;
                    kd.ctl.Tables.GetItem(109).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(109, irow, 1, (j + 1).ToString());
                    // Columns 2 and 3 are each looked up with a separate query per record. Each
                    // query is keyed by nCodeNo and by the number Program.val returns for nContid,
                    // written into the SQL unquoted, so every record costs two extra round trips.
                    kd.TableText(109, irow, 2, objcon.ExecuteResult("select cContName from tblContractorMaster where nCodeNo = " + clsCommon.vCodeNo + " and nId = " + Program.val(myDataTable.Rows[j]["nContid"] + "") + " "));
                    kd.TableText(109, irow, 3, objcon.ExecuteResult("select cRcNo from tblContractorMaster where nCodeNo = " + clsCommon.vCodeNo + " and nId = " + Program.val(myDataTable.Rows[j]["nContid"] + "") + " "));
                    // Column 4 takes cAmt1. Columns 5 and 6 both take cAmt2, and columns 7 and 8
                    // take cQuantum and cAmt3.
                    kd.TableText(109, irow, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(109, irow, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(109, irow, 6, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(109, irow, 7, myDataTable.Rows[j]["cQuantum"].ToString());
                    kd.TableText(109, irow, 8, myDataTable.Rows[j]["cAmt3"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 499)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(109).Cells.GetItem(irow - 1, 8).Start;
                        kd.ctl.Tables.GetItem(109).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmt1"] + "");
                    // In the overflow row, dSum totals cAmt1 and both dAmt and dCurrTaxAmt1 total
                    // cAmt2. dCurrTaxAmt2 and dCurrTaxAmt3 total cQuantum and cAmt3, matching what
                    // columns 4 to 8 hold for single records.
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["cAmt2"] + "");
                    dCurrTaxAmt1 = Program.val(dCurrTaxAmt1.ToString()) + Program.val(myDataTable.Rows[j]["cAmt2"] + "");
                    dCurrTaxAmt2 = Program.val(dCurrTaxAmt2.ToString()) + Program.val(myDataTable.Rows[j]["cQuantum"] + "");
                    dCurrTaxAmt3 = Program.val(dCurrTaxAmt3.ToString()) + Program.val(myDataTable.Rows[j]["cAmt3"] + "");
                    kd.TableText(109, irow, 4, Convert.ToString(dSum));
                    kd.TableText(109, irow, 5, Convert.ToString(dAmt));
                    kd.TableText(109, irow, 6, Convert.ToString(dCurrTaxAmt1));
                    kd.TableText(109, irow, 7, Convert.ToString(dCurrTaxAmt2));
                    kd.TableText(109, irow, 8, Convert.ToString(dCurrTaxAmt3));
                }
            }
            // Same pullback rule, against the limit of 499.
            if (myDataTable.Rows.Count < 499)
                irow -= 1;
            SetSrNo(kd, irow - 1, 109, 1, 1);
            // Columns 4 to 8 of the last row are each summed over rows 2 to 2 plus the numbered
            // count.
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 4, GetTotal(kd, irow - 1, 109, 2, 4));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 5, GetTotal(kd, irow - 1, 109, 2, 5));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 6, GetTotal(kd, irow - 1, 109, 2, 6));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 7, GetTotal(kd, irow - 1, 109, 2, 7));
            kd.TableText(109, kd.ctl.Tables.GetItem(109).Rows.Count, 8, GetTotal(kd, irow - 1, 109, 2, 8));


            //Annexure 8
            irow = 3;
            // Annexure 8 groups the rate rows of the five Annex1Sch tables by rate and rate list.
            // Each rate/list pair becomes one record with summed cAmt1 and cAmt2.
            myDataTable = objcon.setDataSet("select cRate,cRateList,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                            " and (cTableID='Annex1Sch1' or cTableID='Annex1Sch2'  or cTableID='Annex1Sch3'  or cTableID='Annex1Sch4' or cTableID='Annex1Sch5') group by cRate,cRateList",
                "tblTableData");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Groups whose cRateList is Purchase Tax Payable get no row here. Their amounts
                // are collected by the scan further down and written into one row placed after the
                // rate rows.
                if (myDataTable.Rows[j]["cRateList"].ToString() != "Purchase Tax Payable")
                {
                    // Table 110 has two header rows, so irow starts at 3 and the first row is
                    // added after row 2. There is no row limit in this table.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(irow - 1, 7).Start;
                    kd.ctl.Tables.GetItem(110).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(110, irow, 2, Convert.ToString(myDataTable.Rows[j]["cRate"]));
                    kd.TableText(110, irow, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(110, irow, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(110, irow, 7, (Convert.ToDouble(myDataTable.Rows[j]["camt1"]) +
                                                Convert.ToDouble(myDataTable.Rows[j]["camt2"]))
                        .ToString());
                    irow++;
                }
            }

            // The count is every group returned, including Purchase Tax Payable groups that got no
            // row. Example: four groups with one Purchase Tax Payable: rows 3 to 5 are added, then
            // rows 3 to 6 get serials 1 to 4, which covers the Purchase Tax Payable row written at
            // row 6 below.
            SetSrNo(kd, myDataTable.Rows.Count, 110, 2, 1);
            // These totals are computed here, before the Purchase Tax Payable row below is filled.
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 3, GetTotal(kd, myDataTable.Rows.Count, 110, 3, 3));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 4, GetTotal(kd, myDataTable.Rows.Count, 110, 3, 4));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 5, GetTotal(kd, myDataTable.Rows.Count, 110, 3, 5));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 6, GetTotal(kd, myDataTable.Rows.Count, 110, 3, 6));
            kd.TableText(110, kd.ctl.Tables.GetItem(110).Rows.Count, 7, GetTotal(kd, myDataTable.Rows.Count, 110, 3, 7));

            // A second connection and data table are used for a row-by-row scan of all rate data
            // for this client and year.
            clsDBConnection objConn = new clsDBConnection();
            DataTable objDt = new DataTable();
            // The Purchase Tax Payable and R D purchase amounts are accumulated with additions.
            // The Set-off U/r 55B and U/r 52A pairs are plainly assigned, so the last matching row
            // of each is what remains.
            double dPurATaxC = 0;
            double dPurATaxA = 0;
            double dSAFormUR55BA = 0;
            double dSAFormUR55BC = 0;
            double dExRegFormUR52AC = 0;
            double dExRegFormUR52AA = 0;

            double dRDImportC = 0;
            double dRDImportA = 0;

            // Takes every rate-data row with a non-empty cRateList from any table ID. The loop
            // below narrows that to the accepted table IDs.
            string SQLStr = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear
                           + " and cRateList <> ''";

            objDt = objConn.setDataSet(SQLStr, "tblTableData");

            // The scan order follows the query's unordered result, which matters only for the two
            // assigned set-off pairs.
            for (int j = 0; j < objDt.Rows.Count; j++)
            {
                if (objDt.Rows[j]["cRateList"].ToString() != "")
                {
                    // Eleven table IDs qualify: Annex1Sch1 to Annex1Sch5, Annex3Sch1 to
                    // Annex3Sch5, and AnnexFullSetSch1.
                    if ((Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex1Sch2") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex3Sch1") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex3Sch2") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex1Sch3") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex1Sch4") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex3Sch4") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex3Sch3") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex1Sch5") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex3Sch5") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "Annex1Sch1") || (Convert.ToString(objDt.Rows[j]["cTableID"]) == "AnnexFullSetSch1") )
                    {

                        if (objDt.Rows[j]["cRateList"].ToString() == "Purchase Tax Payable")
                        {
                            dPurATaxA = dPurATaxA + Convert.ToDouble(objDt.Rows[j]["camt1"].ToString());
                            dPurATaxC = dPurATaxC + Convert.ToDouble(objDt.Rows[j]["camt2"].ToString());
                        }
                        else if (objDt.Rows[j]["cRateList"].ToString() == "Purchases of taxable goods from R D on which set-off is not claimed")
                        {
                            // The R D amounts go into row 14 of table 142, not into table 110.
                            dRDImportA = dRDImportA + Convert.ToDouble(objDt.Rows[j]["camt1"].ToString());
                            dRDImportC = dRDImportC + Convert.ToDouble(objDt.Rows[j]["camt2"].ToString());
                        }
                        else if (objDt.Rows[j]["cRateList"].ToString() == "Set-off U/r 55B")
                        {
                            // Example: two 55B rows with camt1 of 100 and 200 leave 200, not 300.
                            dSAFormUR55BA = Convert.ToDouble(objDt.Rows[j]["camt1"].ToString());
                            dSAFormUR55BC = Convert.ToDouble(objDt.Rows[j]["camt2"].ToString());
                        }
                        else if (objDt.Rows[j]["cRateList"].ToString() == "Set-off U/r 52A")
                        {
                            // This pair goes into table 113 under Annexure 11, one row above the
                            // 55B pair.
                            dExRegFormUR52AA = Convert.ToDouble(objDt.Rows[j]["camt1"].ToString());
                            dExRegFormUR52AC = Convert.ToDouble(objDt.Rows[j]["camt2"].ToString());
                        }
                    }
                }
            }

            // irow is the row right after the last rate row added above. This row is written
            // without inserting one, so the template must already have a row there.
            kd.TableText(110, irow, 2, "Purchase Tax Payable");
            kd.TableText(110, irow, 4, dPurATaxA.ToString());
            // Columns 5 and 6 both receive the camt2 total. Column 7 gets camt1 plus camt2, e.g.
            // 400 and 60 give 460.
            kd.TableText(110, irow, 5, dPurATaxC.ToString());
            kd.TableText(110, irow, 6, dPurATaxC.ToString());
            kd.TableText(110, irow, 7, ((dPurATaxC + dPurATaxA).ToString()));

            //import and R and D
            kd.TableText(142, 14, 4, dRDImportA.ToString());
            // Row 14 of table 142 holds the R D totals, and column 6 adds the two. This row lies
            // inside the range totalled into row 15 below.
            kd.TableText(142, 14, 5, dRDImportC.ToString());
            kd.TableText(142, 14, 6, (dRDImportA + dRDImportC).ToString());

            // Rule-wise figures of the five Annex3Sch tables are grouped by rate and rule. Each
            // rule from 54 (a) to 54 (k) maps to a fixed row of table 142, rows 3 to 13 in order.
            myDataTable = objcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRules from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='Annex3Sch1' or cTableID='Annex3Sch2'  or cTableID='Annex3Sch3'  or cTableID='Annex3Sch4' or cTableID='Annex3Sch5') group by cRate,cRules", "DATA");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Rules are matched as exact strings, including the space before the bracket, so a
                // value such as 54(a) fills no row.
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (a)")
                {
                    kd.TableText(142, 3, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 3, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    // Column 6 adds camt1 and camt2 of the matched row. When a rule has several
                    // rates, a later rate overwrites the row written by an earlier one.
                    kd.TableText(142, 3, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (b)")
                {
                    kd.TableText(142, 4, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 4, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 4, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (c)")
                {
                    kd.TableText(142, 5, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 5, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 5, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (d)")
                {
                    kd.TableText(142, 6, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 6, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 6, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (e)")
                {
                    kd.TableText(142, 7, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 7, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 7, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (f)")
                {
                    kd.TableText(142, 8, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 8, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 8, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (g)")
                {
                    kd.TableText(142, 9, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 9, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 9, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (h)")
                {
                    kd.TableText(142, 10, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 10, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 10, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (i)")
                {
                    kd.TableText(142, 11, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 11, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 11, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (j)")
                {
                    kd.TableText(142, 12, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 12, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 12, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                // 54 (k) is the last mapped rule, row 13. Any other cRules value is skipped.
                if (myDataTable.Rows[j]["cRules"] + "" == "54 (k)")
                {
                    kd.TableText(142, 13, 4, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(142, 13, 5, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(142, 13, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
            }

            // GetTotal passes its arguments to GetSum as table, column, first row, last row. Read
            // that way, row 15 sums rows 3 to 14 of columns 4, 5 and 6. Example: 54 (a) with camt1
            // 1000 and an R D camt1 of 200, and nothing else, give 1200 in column 4.
            kd.TableText(142, 15, 4, Convert.ToString(kd.GetSum(142, 4, 3, 14)));
            kd.TableText(142, 15, 5, Convert.ToString(kd.GetSum(142, 5, 3, 14)));
            kd.TableText(142, 15, 6, Convert.ToString(kd.GetSum(142, 6, 3, 14)));
            
            //Annexure 9
            irow = 3;

            // Annexure 9 sums the Annex2Sch rows per rate into table 111. Each rate gets one added
            // row, with no row limit and no overflow row.
            myDataTable = objcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                            "and (cTableID='Annex2Sch1' or cTableID='Annex2Sch2'  or cTableID='Annex2Sch3'  or cTableID='Annex2Sch4' or cTableID='Annex2Sch5') group by cRate",
                                            "tblTableData");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Column 5 is the last column of table 111 and serves as the insertion anchor.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(irow - 1, 5).Start;
                kd.ctl.Tables.GetItem(111).Rows.Add(TableAddPosition.After, 1);
                kd.TableText(111, irow, 2, Convert.ToString(myDataTable.Rows[j]["cRate"]));
                kd.TableText(111, irow, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                kd.TableText(111, irow, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                // Column 5 is camt1 plus camt2 for the rate.
                kd.TableText(111, irow, 5,
                    (Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"]))
                        .ToString());
                irow++;
            }
            // Start row 2 puts the first serial in row 3, below the two header rows. Totals cover
            // rows 3 to 3 plus the group count.
            SetSrNo(kd, myDataTable.Rows.Count, 111, 2, 1);
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 3, GetTotal(kd, myDataTable.Rows.Count, 111, 3, 3));
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 4, GetTotal(kd, myDataTable.Rows.Count, 111, 3, 4));
            kd.TableText(111, kd.ctl.Tables.GetItem(111).Rows.Count, 5, GetTotal(kd, myDataTable.Rows.Count, 111, 3, 5));
           

            //Annexure 10
            irow = 3;
            // Annexure 10 takes the rule-wise figures of the five Annex5Sch tables with summed
            // nReduction. Each rule from 53(1) to 53(10) has a fixed row of table 112, rows 3 to
            // 15 in the order tested.
            myDataTable = objcon.setDataSet("select cRule,cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2,cRule,sum(nReduction)as nReduction from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                            " and (cTableID='Annex5Sch1' or cTableID='Annex5Sch2'  or cTableID='Annex5Sch3'  or cTableID='Annex5Sch4' or cTableID='Annex5Sch5') group by cRule,cRate", "DATA");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Like table 142, this table is filled in place without inserting rows, so its
                // rows must already exist in the template.
                if (myDataTable.Rows[j]["cRule"] + "" == "53(1)")
                {
                    kd.TableText(112, 3, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 3, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    // Column 6 adds cAmt1 and cAmt2 of the matched row, as in table 142.
                    kd.TableText(112, 3, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 3, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 3, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(1A)")
                {
                    kd.TableText(112, 4, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 4, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 4, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 4, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 4, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(2)")
                {
                    kd.TableText(112, 5, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 5, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 5, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 5, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 5, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(3)(a)")
                {
                    kd.TableText(112, 6, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 6, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 6, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 6, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 6, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(3)(b)")
                {
                    kd.TableText(112, 7, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 7, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 7, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 7, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 7, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(4)")
                {
                    kd.TableText(112, 8, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 8, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 8, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 8, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 8, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(5)")
                {
                    kd.TableText(112, 9, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 9, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 9, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 9, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 9, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(6)(a)")
                {
                    kd.TableText(112, 10, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 10, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 10, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 10, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 10, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(6)(b)")
                {
                    kd.TableText(112, 11, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 11, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 11, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 11, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 11, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(7)")
                {
                    kd.TableText(112, 12, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 12, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 12, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 12, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 12, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
                // 53(7)(A) and 53(7)(B) use capital letters and are matched exactly. They go to
                // rows 13 and 14.
                if (myDataTable.Rows[j]["cRule"] + "" == "53(7)(A)")
                {
                    kd.TableText(112, 13, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 13, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 13, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 13, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 13, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));

                }
                if (myDataTable.Rows[j]["cRule"] + "" == "53(7)(B)")
                {
                    kd.TableText(112, 14, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 14, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 14, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 14, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 14, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));

                }
                // 53(10) is the last mapped rule, row 15. Rules not listed are ignored.
                if (myDataTable.Rows[j]["cRule"] + "" == "53(10)")
                {
                    kd.TableText(112, 15, 4, myDataTable.Rows[j]["cAmt1"].ToString());
                    kd.TableText(112, 15, 5, myDataTable.Rows[j]["cAmt2"].ToString());
                    kd.TableText(112, 15, 6, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["cAmt1"]) + Convert.ToDouble(myDataTable.Rows[j]["cAmt2"])));
                    kd.TableText(112, 15, 7, myDataTable.Rows[j]["nReduction"].ToString());
                    kd.TableText(112, 15, 8, Convert.ToString(Program.val(myDataTable.Rows[j]["cAmt2"] + "") - Program.val(myDataTable.Rows[j]["nReduction"] + "")));
                }
            }
            kd.TableText(112, 16, 4, Convert.ToString(kd.GetSum(112, 5, 3, 13)));
            kd.TableText(112, 16, 5, Convert.ToString(kd.GetSum(112, 6, 3, 13)));
            kd.TableText(112, 16, 6, Convert.ToString(kd.GetSum(112, 7, 3, 13)));

            //Annexure 11
                      
            irow = 3;

            // Annexure 11 lists the AnnexFullSet rate rows per rate in table 113, grouped by rule
            // and rate. A rate that appears under two rules therefore gives two rows.
            myDataTable = objcon.setDataSet("select cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                            " and  cTableID IN ('AnnexFullSetSch1','AnnexFullSetSch2','AnnexFullSetSch3','AnnexFullSetSch4','AnnexFullSetSch5') group by cRule,cRate", "DATA");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Column 5 is the last column of table 113 and serves as the insertion anchor.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(irow - 1, 5).Start;
                kd.ctl.Tables.GetItem(113).Rows.Add(TableAddPosition.After, 1);
                kd.TableText(113, irow, 2, Convert.ToString(myDataTable.Rows[j]["cRate"]));
                kd.TableText(113, irow, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                kd.TableText(113, irow, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                // Column 5 is camt1 plus camt2 of the group.
                kd.TableText(113, irow, 5,
                    (Convert.ToDouble(myDataTable.Rows[j]["camt1"]) + Convert.ToDouble(myDataTable.Rows[j]["camt2"]))
                        .ToString());
                irow++;
            }

            // Skips one row after the added rate rows. The 52A pair goes into the row after that
            // and the 55B pair into the next one. Example: two groups add rows 3 and 4, irow
            // becomes 5 and then 6, so 52A fills row 6 and 55B fills row 7.
            irow += 1;
            // These values come from the scan under Annexure 8, which kept the last 52A row found.
            kd.TableText(113, irow, 3, dExRegFormUR52AA.ToString());
            kd.TableText(113, irow, 4, dExRegFormUR52AC.ToString());

            kd.TableText(113, irow + 1, 3, dSAFormUR55BA.ToString());
            kd.TableText(113, irow + 1, 4, dSAFormUR55BC.ToString());

            // Serials and totals cover rows 3 to 3 plus the group count, which ends before the 52A
            // and 55B rows in the example above.
            SetSrNo(kd, myDataTable.Rows.Count, 113, 2, 1);
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 3, GetTotal(kd, myDataTable.Rows.Count, 113, 3, 3));
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 4, GetTotal(kd, myDataTable.Rows.Count, 113, 3, 4));
            kd.TableText(113, kd.ctl.Tables.GetItem(113).Rows.Count, 5, GetTotal(kd, myDataTable.Rows.Count, 113, 3, 5));


            //Annexure 12
            irow = 2;

            // Annexure 12 takes the set-off rows of the five AmtSetoff tables, grouped by rate and
            // cRules. Four cRules values map to rows 3 to 6 of table 114.
            myDataTable = objcon.setDataSet("select cRules,cRate,sum(cAmt1)as cAmt1,sum(cAmt2)as cAmt2 from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                                            " and (cTableID='AmtSetoff' or cTableID='AmtSetoffSch2'  or cTableID='AmtSetoffSch3'  or cTableID='AmtSetoffSch4' or cTableID='AmtSetoffSch5') group by cRate,cRules", "DATA");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {

                if (myDataTable.Rows[j]["cRules"] + "" == "Gross Input Tax")
                {
                    kd.TableText(114, 3, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(114, 3, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    // Unlike the earlier tables, column 5 here is camt1 minus camt2, e.g. 1000 and
                    // 300 give 700.
                    kd.TableText(114, 3, 5, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) - Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "Setoff(ITC) Not Admissible")
                {
                    kd.TableText(114, 4, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(114, 4, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(114, 4, 5, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) - Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                // The label contains two spaces after Reduction, and the match is exact.
                if (myDataTable.Rows[j]["cRules"] + "" == "Reduction in  Set-off(ITC)")
                {
                    kd.TableText(114, 5, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(114, 5, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(114, 5, 5, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) - Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
                if (myDataTable.Rows[j]["cRules"] + "" == "Balance Available Set-off(ITC)")
                {
                    kd.TableText(114, 6, 3, Convert.ToString(myDataTable.Rows[j]["camt1"]));
                    kd.TableText(114, 6, 4, Convert.ToString(myDataTable.Rows[j]["camt2"]));
                    kd.TableText(114, 6, 5, Convert.ToString(Convert.ToDouble(myDataTable.Rows[j]["camt1"]) - Convert.ToDouble(myDataTable.Rows[j]["camt2"])));
                }
            }

            // Row 7 totals rows 3 to 6 for columns 3, 4 and 5.
            kd.TableText(114, 7, 3, Convert.ToString(kd.GetSum(114, 3, 3, 6)));
            kd.TableText(114, 7, 4, Convert.ToString(kd.GetSum(114, 4, 3, 6)));
            kd.TableText(114, 7, 5, Convert.ToString(kd.GetSum(114, 5, 3, 6)));

            // Reads one remark for each of the first three AmtSetoff tables. Using top 1 without
            // ORDER BY picks no particular row when several have remarks.
            String cFor = objcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" +
                                            clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AmtSetoff'");

            String cFor2 = objcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" +
                                           clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch2'  ");

            String cFor3 = objcon.ExecuteResult("select  top 1 cRemarks  from tblTableRateData where nCodeNo=" +
                                           clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and  cTableID='AmtSetoffSch3'");

            // Remarks are joined with commas, and only trailing commas are trimmed. A, empty,
            // empty gives A, but empty, B, empty gives ,B.
            kd.TableText(115, 2, 1, (cFor + "," + cFor2 + "," + cFor3).TrimEnd(','));

            // Builds one aggregate query over the BI1 rows of tblTableData. Each R column is a
            // ratio of cAmt1 sums for chosen cRowID values, formatted to five decimals by Format,
            // and the IIF yields 0 when the tested sum is zero.
            String cSqlstr = "";
            cSqlstr = "Select";
            // R1 divides the cAmt1 total of rows 4 and 17 by that of row 6. For example, 500 over
            // 2000 gives 0.25000, shown later as 25.00 in table 118.
            cSqlstr = cSqlstr + " IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0) as R1 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R2 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='19',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R3 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='18',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt1,0)),'0.00000'),0)as R4 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='4',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R5 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='17',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R6 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='8',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R7 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='7',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R8 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='20',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0)as R9 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='14',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R10 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R11 ";
            // R12 adds rows 13 and 22 in the numerator and rows 4 and 17 in the denominator.
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format((sum(iif(cRowID='13',cAmt1,0))+sum(iif(cRowID='22',cAmt1,0))) /(sum(iif(cRowID='4',cAmt1,0))+sum(iif(cRowID='17' ,cAmt1,0))),'0.00000'),0)as R12 ";
            cSqlstr = cSqlstr + ",sum(iif(cRowID='11',cAmt1,0)) as R13 ";
            cSqlstr = cSqlstr + ",sum(iif(cRowID='12',cAmt1,0)) as R14 ";
            // R1A and R2A relate rows 1 and 2 to row 3. They are shown as plain ratios in table
            // 116, not as percentages.
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='1',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R1A ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='2',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R2A ";

            // The P columns mirror the R columns one for one, with cAmt2 in place of cAmt1. They
            // fill the second value column of tables 116 and 118.
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0)as P1 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='18',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P2 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='19',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P3 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='18',cAmt2,0))<>0,Format(sum(iif( cRowID='18',cAmt2,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt2,0)),'0.00000'),0) as P4 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='4',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P5 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='17',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P6 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='8',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P7 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='7',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P8 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='20',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P9 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='14',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P10 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P11 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format((sum(iif(cRowID='13',cAmt2,0))+sum(iif(cRowID='22',cAmt2,0))) /(sum(iif(cRowID='4',cAmt2,0))+sum(iif(cRowID='17' ,cAmt2,0))),'0.00000'),0) as P12 ";
            cSqlstr = cSqlstr + ",sum(iif(cRowID='11',cAmt2,0)) as P13 ";
            cSqlstr = cSqlstr + ",sum(iif(cRowID='12',cAmt2,0)) as P14 ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='1',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P1A ";
            cSqlstr = cSqlstr + ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='2',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P2A ";
            // Every appended fragment ends in a space, and that space is what separates it from
            // the FROM clause and the next expression.
            cSqlstr = cSqlstr + "From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear;
            myDataTable = objcon.setDataSet(cSqlstr, "DATA");
            // Tables 116, 118 and 146 are filled only inside this check.
            if (myDataTable.Rows.Count > 0)
            {
                // Program.val reads the formatted ratio text, and ToString("0.00") prints two
                // decimals, e.g. 0.25000 prints as 0.25.
                kd.TableText(116, 2, 2, (Program.val(myDataTable.Rows[0]["R1A"] + "")).ToString("0.00"));
                kd.TableText(116, 3, 2, (Program.val(myDataTable.Rows[0]["R2A"] + "")).ToString("0.00"));

                kd.TableText(116, 2, 3, (Program.val(myDataTable.Rows[0]["P1A"] + "")).ToString("0.00"));
                kd.TableText(116, 3, 3, (Program.val(myDataTable.Rows[0]["P2A"] + "")).ToString("0.00"));

                // Rows 1 to 12 of table 118 get 100 times R1 to R12 with two decimals, e.g.
                // 0.12500 becomes 12.50.
                kd.TableText(118, 1, 3, (100 * Program.val(myDataTable.Rows[0]["R1"] + "")).ToString("0.00"));
                kd.TableText(118, 2, 3, (100 * Program.val(myDataTable.Rows[0]["R2"] + "")).ToString("0.00"));
                kd.TableText(118, 3, 3, (100 * Program.val(myDataTable.Rows[0]["R3"] + "")).ToString("0.00"));
                kd.TableText(118, 4, 3, (100 * Program.val(myDataTable.Rows[0]["R4"] + "")).ToString("0.00"));
                kd.TableText(118, 5, 3, (100 * Program.val(myDataTable.Rows[0]["R5"] + "")).ToString("0.00"));
                kd.TableText(118, 6, 3, (100 * Program.val(myDataTable.Rows[0]["R6"] + "")).ToString("0.00"));
                kd.TableText(118, 7, 3, (100 * Program.val(myDataTable.Rows[0]["R7"] + "")).ToString("0.00"));
                kd.TableText(118, 8, 3, (100 * Program.val(myDataTable.Rows[0]["R8"] + "")).ToString("0.00"));
                kd.TableText(118, 9, 3, (100 * Program.val(myDataTable.Rows[0]["R9"] + "")).ToString("0.00"));
                kd.TableText(118, 10, 3, (100 * Program.val(myDataTable.Rows[0]["R10"] + "")).ToString("0.00"));
                kd.TableText(118, 11, 3, (100 * Program.val(myDataTable.Rows[0]["R11"] + "")).ToString("0.00"));
                kd.TableText(118, 12, 3, (100 * Program.val(myDataTable.Rows[0]["R12"] + "")).ToString("0.00"));

                // Row 13 holds the raw cAmt1 of BI1 row 33 exactly as ExecuteResult returns it,
                // not a ratio.
                kd.TableText(118, 13, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' "));

                // Column 4 repeats rows 1 to 12 with the P ratios, and row 13 with the raw cAmt2
                // of BI1 row 33.
                kd.TableText(118, 1, 4, (100 * Program.val(myDataTable.Rows[0]["P1"] + "")).ToString("0.00"));
                kd.TableText(118, 2, 4, (100 * Program.val(myDataTable.Rows[0]["P2"] + "")).ToString("0.00"));
                kd.TableText(118, 3, 4, (100 * Program.val(myDataTable.Rows[0]["P3"] + "")).ToString("0.00"));
                kd.TableText(118, 4, 4, (100 * Program.val(myDataTable.Rows[0]["P4"] + "")).ToString("0.00"));
                kd.TableText(118, 5, 4, (100 * Program.val(myDataTable.Rows[0]["P5"] + "")).ToString("0.00"));
                kd.TableText(118, 6, 4, (100 * Program.val(myDataTable.Rows[0]["P6"] + "")).ToString("0.00"));
                kd.TableText(118, 7, 4, (100 * Program.val(myDataTable.Rows[0]["P7"] + "")).ToString("0.00"));
                kd.TableText(118, 8, 4, (100 * Program.val(myDataTable.Rows[0]["P8"] + "")).ToString("0.00"));
                kd.TableText(118, 9, 4, (100 * Program.val(myDataTable.Rows[0]["P9"] + "")).ToString("0.00"));
                kd.TableText(118, 10, 4, (100 * Program.val(myDataTable.Rows[0]["P10"] + "")).ToString("0.00"));
                kd.TableText(118, 11, 4, (100 * Program.val(myDataTable.Rows[0]["P11"] + "")).ToString("0.00"));
                kd.TableText(118, 12, 4, (100 * Program.val(myDataTable.Rows[0]["P12"] + "")).ToString("0.00"));
                kd.TableText(118, 13, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '33' "));

                // Rows 1 to 15 of table 146 copy cAmt1 into column 3 from fixed BI1 rows in the
                // order 25, 26, 28, 29, 30, 21, 13, 22, 23, 24, 31, 20, 3, 10, 32, with one query
                // per cell.
                kd.TableText(146, 1, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' "));
                kd.TableText(146, 2, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' "));
                kd.TableText(146, 3, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' "));
                kd.TableText(146, 4, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' "));
                kd.TableText(146, 5, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' "));
                kd.TableText(146, 6, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' "));
                kd.TableText(146, 7, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' "));
                kd.TableText(146, 8, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' "));
                kd.TableText(146, 9, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' "));
                kd.TableText(146, 10, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' "));
                kd.TableText(146, 11, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' "));
                kd.TableText(146, 12, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' "));
                kd.TableText(146, 13, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' "));
                kd.TableText(146, 14, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' "));
                kd.TableText(146, 15, 3, objcon.ExecuteResult("select cAmt1 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' "));
                // Column 4 repeats the same row order with cAmt2.
                kd.TableText(146, 1, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '25' "));
                kd.TableText(146, 2, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '26' "));
                kd.TableText(146, 3, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '28' "));
                kd.TableText(146, 4, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '29' "));
                kd.TableText(146, 5, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '30' "));
                kd.TableText(146, 6, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '21' "));
                kd.TableText(146, 7, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '13' "));
                kd.TableText(146, 8, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '22' "));
                kd.TableText(146, 9, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '23' "));
                kd.TableText(146, 10, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '24' "));
                kd.TableText(146, 11, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '31' "));
                kd.TableText(146, 12, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '20' "));
                kd.TableText(146, 13, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '3' "));
                kd.TableText(146, 14, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '10' "));
                kd.TableText(146, 15, 4, objcon.ExecuteResult("select cAmt2 From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cRowID = '32' "));

            }


            //Annexure 12 (Prefectuals) 
            irow = 3;
            dAmt = 0;
            dSum = 0;

            //Annexure B-I
            myDataTable = objcon.setDataSet(
                "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                " and cTableID='ConsignSupported' Order by  cAmt Desc", "DATA");

            // Annexure B-I puts the ConsignSupported form rows, largest cAmt first, into table
            // 120, which has two header rows and a limit of 199.
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Records 0 to 198 fill rows 3 to 201, and from index 199 on the amounts are
                // summed into row 202.
                if (j < 199)
                {
                    // Column 8 is the insertion anchor. Only columns 2 to 7 are written for each
                    // record.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(120).Cells.GetItem(irow - 1, 8).Start;
                    kd.ctl.Tables.GetItem(120).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(120, irow, 2, myDataTable.Rows[j]["cName"].ToString());
                    kd.TableText(120, irow, 3, myDataTable.Rows[j]["cTIn"].ToString());
                    kd.TableText(120, irow, 4, myDataTable.Rows[j]["cIno"].ToString());
                    kd.TableText(120, irow, 5, myDataTable.Rows[j]["cDate"].ToString());
                    kd.TableText(120, irow, 6, myDataTable.Rows[j]["cAmt"].ToString());
                    kd.TableText(120, irow, 7, myDataTable.Rows[j]["nTaxRt"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 199)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(120).Cells.GetItem(irow - 1, 8).Start;
                        kd.ctl.Tables.GetItem(120).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmt"] + "");
                    // Only cAmt is totalled in the overflow row, and column 2 gets a label in
                    // place of a name.
                    kd.TableText(120, irow, 6, Convert.ToString(dSum));
                    kd.TableText(120, irow, 2, "Remaining Transaction Total");
                }
            }
            if (myDataTable.Rows.Count < 199)
                irow -= 1;
            // Start row 2 puts the first serial in row 3, and totals likewise run from row 3.
            SetSrNo(kd, irow - 1, 120, 2, 1);
            kd.TableText(120, kd.ctl.Tables.GetItem(120).Rows.Count, 6, GetTotal(kd, irow - 1, 120, 3, 6));


            //Annexure B-II
            irow = 3;
            dSum = 0;
            dAmt = 0;
            double dAmt1 = 0;
            double dAmt3 = 0;
            double dAmt4 = 0;

            // Annexure B-II puts the SalesSupported form rows, largest cAmt first, into table 121
            // with a limit of 999.
            myDataTable = objcon.setDataSet(
                "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +
                " and cTableID='SalesSupported' Order by  cAmt Desc", "DATA123");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 999)
                {
                    // Column 11 is the last column of table 121 and serves as the insertion
                    // anchor.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(irow - 1, 11).Start;
                    kd.ctl.Tables.GetItem(121).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(121, irow, 2, myDataTable.Rows[j]["cName"].ToString());
                    kd.TableText(121, irow, 3, myDataTable.Rows[j]["cTIn"].ToString());
                    kd.TableText(121, irow, 4, myDataTable.Rows[j]["cDeclaration"].ToString());
                    kd.TableText(121, irow, 5, myDataTable.Rows[j]["cIno"].ToString());
                    kd.TableText(121, irow, 6, myDataTable.Rows[j]["cDate"].ToString());
                    kd.TableText(121, irow, 7, myDataTable.Rows[j]["cAmt"].ToString());
                    // Column 8 takes the stored tax amount and column 9 the tax rate.
                    kd.TableText(121, irow, 8, myDataTable.Rows[j]["nTaxAmt1"].ToString());
                    kd.TableText(121, irow, 9, myDataTable.Rows[j]["nTaxRt"].ToString());
                    // Column 10 is cAmt times nTaxRt divided by 100, rounded to a whole number
                    // with halves away from zero. For example, 1050 at a rate of 5 gives 52.5,
                    // which is written as 53.
                    kd.TableText(121, irow, 10, Convert.ToString( Math.Round( (Program.val(myDataTable.Rows[j]["cAmt"].ToString()) * Program.val(myDataTable.Rows[j]["nTaxRt"].ToString()))/100 , MidpointRounding.AwayFromZero)));
                    // Column 11 reads columns 10 and 8 of this row back from the document with
                    // single-row GetSum calls and writes their difference, e.g. 53 minus 50 gives
                    // 3. This works only because both cells are written just above.
                    kd.TableText(121, irow, 11, Convert.ToString(Program.val(kd.GetSum(121, 10, irow, irow).ToString())-Program.val( Program.val(kd.GetSum(121, 8, irow, irow).ToString()).ToString())));

                    irow++;
                }
                else
                {
                    if (j == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(irow - 1, 11).Start;
                        kd.ctl.Tables.GetItem(121).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cAmt"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmt1"] + "");
                    // dAmt3 adds each record's rounded tax, so the overflow total is a sum of
                    // rounded values, not one rounding of the summed amounts.
                    dAmt3 = Program.val(dAmt3.ToString()) + Math.Round((Program.val(myDataTable.Rows[j]["cAmt"].ToString()) * Program.val(myDataTable.Rows[j]["nTaxRt"].ToString())) / 100, MidpointRounding.AwayFromZero);
                    // dAmt4 holds the difference of the two running totals.
                    dAmt4 = Program.val(dAmt3.ToString()) - Program.val(dAmt.ToString());

                    kd.TableText(121, irow, 7, Convert.ToString(dSum));
                    kd.TableText(121, irow, 8, Convert.ToString(dAmt));
                    kd.TableText(121, irow, 10, Convert.ToString(dAmt3));
                    kd.TableText(121, irow, 11, Convert.ToString(dAmt4));
                    // Column 2 of the overflow row carries a label in place of a dealer name.
                    kd.TableText(121, irow, 2, "Remaining Transaction Total");
                }
            }
            if (myDataTable.Rows.Count < 999)
                irow -= 1;
            // Totals cover columns 7, 8, 10 and 11. Column 9, the rate, is not totalled.
            SetSrNo(kd, irow - 1, 121, 2, 1);
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 7, GetTotal(kd, irow - 1, 121, 3, 7));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 8, GetTotal(kd, irow - 1, 121, 3, 8));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 10, GetTotal(kd, irow - 1, 121, 3, 10));
            kd.TableText(121, kd.ctl.Tables.GetItem(121).Rows.Count, 11, GetTotal(kd, irow - 1, 121, 3, 11));




            //Annexure B-III 

            irow = 2;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;


            // Annexure B-III puts the DOPNEW rows of tblAnnexures, largest cGrossAmt first, into
            // table 119 with one header row and a limit of 999.
            myDataTable = objcon.setDataSet(
                "select * from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+"  and cTableId = 'DOPNEW' Order by  cGrossAmt Desc ", "DATA"
                );
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 999)
                {
                    // Column 8 is the last column of table 119 and serves as the insertion anchor.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(irow - 1, 8).Start;
                    kd.ctl.Tables.GetItem(119).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(119, irow, 2, myDataTable.Rows[j]["cDealerName"].ToString());
                    kd.TableText(119, irow, 3, myDataTable.Rows[j]["cTinNo"].ToString());
                    kd.TableText(119, irow, 4, myDataTable.Rows[j]["cDealerType"].ToString());
                    kd.TableText(119, irow, 5, myDataTable.Rows[j]["cFormIssued"].ToString());
                    kd.TableText(119, irow, 6, myDataTable.Rows[j]["cDCNo"].ToString());
                    // Column 7 holds cGrossAmt and column 8 holds cAmtW. These two are summed in
                    // the overflow row and in the totals.
                    kd.TableText(119, irow, 7, myDataTable.Rows[j]["cGrossAmt"].ToString());
                    kd.TableText(119, irow, 8, myDataTable.Rows[j]["cAmtW"].ToString());

                    irow++;
                }
                else
                {
                    if (j == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(irow - 1, 8).Start;
                        kd.ctl.Tables.GetItem(119).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["cGrossAmt"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["cAmtW"] + "");
                    
                    kd.TableText(119, irow, 7, Convert.ToString(dSum));
                    kd.TableText(119, irow, 8, Convert.ToString(dAmt));
                    kd.TableText(119, irow, 2, "Remaining transaction total");
                }
            }
            if (myDataTable.Rows.Count < 999)
                irow -= 1;
            // Table 119 has one header row, so start row 1 puts the first serial in row 2, as in
            // Annexure B.
            SetSrNo(kd, irow - 1, 119, 1, 1);
            kd.TableText(119, kd.ctl.Tables.GetItem(119).Rows.Count, 7, GetTotal(kd, irow - 1, 119, 2, 7));
            kd.TableText(119, kd.ctl.Tables.GetItem(119).Rows.Count, 8, GetTotal(kd, irow - 1, 119, 2, 8));



            //Annexure B-IV
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;


            // Annexure B-IV puts the Part1 AnnexJ rows that carry a customer or supplier TIN,
            // largest nOutputAmount first, into table 126 with a limit of 999. Rows without a TIN
            // are handled separately below.
            myDataTable = objcon.setDataSet(
                "select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc ", "DATA");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 999)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(126).Cells.GetItem(irow - 1, 5).Start;
                    kd.ctl.Tables.GetItem(126).Rows.Add(TableAddPosition.After, 1);
                    // Columns 2 to 5 take the TIN, tax amount, output amount and grand amount.
                    kd.TableText(126, irow, 2, myDataTable.Rows[j]["cTINCustSupp"].ToString());
                    kd.TableText(126, irow, 3, myDataTable.Rows[j]["nTaxAmount"].ToString());
                    kd.TableText(126, irow, 4, myDataTable.Rows[j]["nOutputAmount"].ToString());
                    kd.TableText(126, irow, 5, myDataTable.Rows[j]["nGrandAmount"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(126).Cells.GetItem(irow - 1, 5).Start;
                        kd.ctl.Tables.GetItem(126).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmount"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nOutputAmount"] + "");
                    dAmt1 = Program.val(dAmt1.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");

                    // In the overflow row, columns 3, 4 and 5 show the running sums of nTaxAmount,
                    // nOutputAmount and nGrandAmount.
                    kd.TableText(126, irow, 3, Convert.ToString(dSum));
                    kd.TableText(126, irow, 4, Convert.ToString(dAmt));
                    kd.TableText(126, irow, 5, Convert.ToString(dAmt1));
                    kd.TableText(126, irow, 2, "Remaining local Transaction Total where tax is collected separately not covered above");
                }
            }
            if (myDataTable.Rows.Count < 999)
                irow -= 1;
            // Start row 2 puts the first serial in row 3. The three amount columns are totalled
            // from there.
            SetSrNo(kd, irow - 1, 126, 2, 1);
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 3, GetTotal(kd, irow - 1, 126, 3, 3));
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 4, GetTotal(kd, irow - 1, 126, 3, 4));
            kd.TableText(126, kd.ctl.Tables.GetItem(126).Rows.Count, 5, GetTotal(kd, irow - 1, 126, 3, 5));


            // Rows with an empty TIN fall into one group. If any exist, their sums fill row 2 of
            // table 134.
            myDataTable = objcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount, sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+ " and (cTableId = 'TreeNodePart1AnnexJSch1' or cTableId = 'TreeNodePart1AnnexJSch2' or cTableId = 'TreeNodePart1AnnexJSch3' or cTableId ='TreeNodePart1AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp", "DATA");

            if(myDataTable.Rows.Count>0)
            {
                kd.TableText(134, 2, 4, Convert.ToString(myDataTable.Rows[0]["nTaxAmount"]));
                kd.TableText(134, 2, 5, Convert.ToString(myDataTable.Rows[0]["nOutputAmount"]));
                kd.TableText(134, 2, 6, Convert.ToString(myDataTable.Rows[0]["nGrandAmount"]));
            }



            // IIF(ISNULL(...),0,...) makes each query return 0 when there are no matching turnover
            // rows, instead of a null sum.
            kd.TableText( 134 , 3 , 6 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')")) ;
	        // Row 1, columns 4 and 5, hold the summed non-TIN-holder amounts of the same four
	        // Part1 tables.
	        kd.TableText( 134 , 1 , 4 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nNonTinHodlerAmt1)),0,Sum(nNonTinHodlerAmt1)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')")) ;
	        kd.TableText( 134 , 1 , 5 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nNonTinHodlerAmt2)),0,Sum(nNonTinHodlerAmt2)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart1AnnexJSch1','TreeNodePart1AnnexJSch2','TreeNodePart1AnnexJSch3','TreeNodePart1AnnexJSch6')")) ;

            //Annexure B-V
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;


            // Annexure B-V repeats B-IV for the Part2 tables, with the per-TIN list in table 131
            // and the summary in table 135.
            myDataTable = objcon.setDataSet(
                "select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')and cTINCustSupp <> '' Order by  nOutputAmount Desc  ", "DATA"); 

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 999)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(131).Cells.GetItem(irow - 1, 5).Start;
                    kd.ctl.Tables.GetItem(131).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(131, irow, 2, myDataTable.Rows[j]["cTINCustSupp"].ToString());
                    kd.TableText(131, irow, 3, myDataTable.Rows[j]["nTaxAmount"].ToString());
                    kd.TableText(131, irow, 4, myDataTable.Rows[j]["nOutputAmount"].ToString());
                    kd.TableText(131, irow, 5, myDataTable.Rows[j]["nGrandAmount"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(131).Cells.GetItem(irow - 1, 5).Start;
                        kd.ctl.Tables.GetItem(131).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmount"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nOutputAmount"] + "");
                    dAmt1 = Program.val(dAmt1.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");

                    kd.TableText(131, irow, 3, Convert.ToString(dSum));
                    kd.TableText(131, irow, 4, Convert.ToString(dAmt));
                    kd.TableText(131, irow, 5, Convert.ToString(dAmt1));
                    kd.TableText(131, irow, 2, "Remaining local Transaction Total where tax is collected separately not covered above");
                }
            }
            if (myDataTable.Rows.Count < 999)
                irow -= 1;
            SetSrNo(kd, irow - 1, 131, 2, 1);
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 3, GetTotal(kd, irow - 1, 131, 3, 3));
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 4, GetTotal(kd, irow - 1, 131, 3, 4));
            kd.TableText(131, kd.ctl.Tables.GetItem(131).Rows.Count, 5, GetTotal(kd, irow - 1, 131, 3, 5));

            // Empty-TIN Part2 rows are summed into one group for row 2 of table 135.
            myDataTable = objcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+ " and (cTableId = 'TreeNodePart2AnnexJSch1' or cTableId = 'TreeNodePart2AnnexJSch2' or cTableId = 'TreeNodePart2AnnexJSch3' or cTableId ='TreeNodePart2AnnexJSch6')  and cTINCustSupp = '' group by cTINCustSupp", "DATA");
            if(myDataTable.Rows.Count>0)
            {
                kd.TableText(135, 2, 4, Convert.ToString(myDataTable.Rows[0]["nTaxAmount"]));
                kd.TableText(135, 2, 5, Convert.ToString(myDataTable.Rows[0]["nOutputAmount"]));
                kd.TableText(135, 2, 6, Convert.ToString(myDataTable.Rows[0]["nGrandAmount"]));
            }
            
            // Turnover and non-TIN-holder sums for the Part2 tables go into rows 3 and 1 of table
            // 135, with 0 when there are none.
            kd.TableText( 135 , 3 , 6 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')") );
	        kd.TableText( 135 , 1 , 4 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nNonTinHodlerAmt1)),0,Sum(nNonTinHodlerAmt1)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')")) ;
	        kd.TableText( 135 , 1 , 5 , objcon.ExecuteResult("select IIF(ISNULL(Sum(nNonTinHodlerAmt2)),0,Sum(nNonTinHodlerAmt2)) from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart2AnnexJSch1','TreeNodePart2AnnexJSch2','TreeNodePart2AnnexJSch3','TreeNodePart2AnnexJSch6')")) ;

            //Annexure B-VI
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;


            // Annexure B-VI reads the Part3 rows that have a TIN, largest nOutputAmount first.
            myDataTable = objcon.setDataSet(
                "select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart3AnnexJSch1','TreeNodePart3AnnexJSch2','TreeNodePart3AnnexJSch3','TreeNodePart3AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc  ", "DATA");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                // Only records from index 499 onward are added into dSum, dAmt and dAmt1.
                if (j >= 499)
                {
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmount"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nOutputAmount"] + "");
                    dAmt1 = Program.val(dAmt1.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");
                }
            }
            if (myDataTable.Rows.Count < 499)
                irow -= 1;

            myDataTable = objcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+ " and (cTableId = 'TreeNodePart3AnnexJSch1' or cTableId = 'TreeNodePart3AnnexJSch2' or cTableId = 'TreeNodePart3AnnexJSch3' or cTableId ='TreeNodePart3AnnexJSch6') and cTINCustSupp='' group by cTINCustSupp", "DATA");

            //Annexure B-VII
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;


            // Annexure B-VII reads the Part4 rows that have a TIN, largest nOutputAmount first.
            myDataTable = objcon.setDataSet(
                "select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and cTableId In ('TreeNodePart4AnnexJSch1','TreeNodePart4AnnexJSch2','TreeNodePart4AnnexJSch3','TreeNodePart4AnnexJSch6') and cTINCustSupp <> '' Order by  nOutputAmount Desc ", "DATA");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j >= 499)
                {
                    // At index 499, one row is inserted into table 141 after row irow - 1. Records
                    // from there on are summed into dSum, dAmt and dAmt1.
                    if (j == 499)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(141).Cells.GetItem(irow - 1, 5).Start;
                        kd.ctl.Tables.GetItem(141).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmount"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nOutputAmount"] + "");
                    dAmt1 = Program.val(dAmt1.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");
                }
            }
            if (myDataTable.Rows.Count < 499)
                irow -= 1;

            myDataTable = objcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount,sum(nGrandAmount) as nGrandAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+ " and (cTableId = 'TreeNodePart4AnnexJSch1' or cTableId = 'TreeNodePart4AnnexJSch2' or cTableId = 'TreeNodePart4AnnexJSch3' or cTableId ='TreeNodePart4AnnexJSch6') and cTINCustSupp ='' group by cTINCustSupp", "DATA");

            //Annexure B-VIII
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;

            // Unlike the sections above, this query also filters on the current
            // clsCommon.nPeriodID and clsCommon.nReturnId. Rows go into table 124, largest
            // nGrandAmount first, with a limit of 199.
            myDataTable = objcon.setDataSet(
                "Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart5AnnexJSch1' or cTableId = 'TreeNodePart5AnnexJSch2' or cTableId = 'TreeNodePart5AnnexJSch3' or cTableId ='TreeNodePart5AnnexJSch6')" +
                "  Order by  nGrandAmount Desc ","DATA1");

            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 199)
                {
                    // Column 6 is the last column of table 124 and serves as the insertion anchor.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(124).Cells.GetItem(irow - 1, 6).Start;
                    kd.ctl.Tables.GetItem(124).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(124, irow, 2, myDataTable.Rows[j]["cNameCS"].ToString());
                    kd.TableText(124, irow, 3, myDataTable.Rows[j]["cTINCustSupp"].ToString());
                    kd.TableText(124, irow, 4, myDataTable.Rows[j]["cTransType"].ToString());
                    kd.TableText(124, irow, 5, myDataTable.Rows[j]["nGrandAmount"].ToString());
                    // Column 5 takes nGrandAmount, the only amount column in this table, and
                    // column 6 takes cMajComm.
                    kd.TableText(124, irow, 6, myDataTable.Rows[j]["cMajComm"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 199)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(124).Cells.GetItem(irow - 1, 6).Start;
                        kd.ctl.Tables.GetItem(124).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");
                    // The overflow row sums nGrandAmount into column 5 and is labelled in column
                    // 2.
                    kd.TableText(124, irow, 5, Convert.ToString(dSum));
                    kd.TableText(124, irow, 2, "Remaining Transaction Total which not covered");
                }
            }
            if (myDataTable.Rows.Count < 199)
                irow -= 1;
            // Serials start at row 3, and column 5 is totalled into the last row.
            SetSrNo(kd, irow - 1, 124, 2, 1);
            kd.TableText(124, kd.ctl.Tables.GetItem(124).Rows.Count, 5, GetTotal(kd, irow - 1, 124, 3, 5));



            //Annexure B-IX
            irow = 3;
            dSum = 0;
            dAmt = 0;
            dAmt1 = 0;
            dAmt3 = 0;
            dAmt4 = 0;

            // Annexure B-IX puts the Part6 rows for the same period and return into table 128,
            // largest nGrandAmount first, with a limit of 999.
            myDataTable = objcon.setDataSet(
                "Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6')" +
                " Order by  nGrandAmount Desc ", "DATA");
            for (int j = 0; j < myDataTable.Rows.Count; j++)
            {
                if (j < 999)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(128).Cells.GetItem(irow - 1, 6).Start;
                    kd.ctl.Tables.GetItem(128).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(128, irow, 2, myDataTable.Rows[j]["cNameCS"].ToString());
                    kd.TableText(128, irow, 3, myDataTable.Rows[j]["cTINCustSupp"].ToString());
                    kd.TableText(128, irow, 4, myDataTable.Rows[j]["cTransType"].ToString());
                    kd.TableText(128, irow, 5, myDataTable.Rows[j]["nTaxAmount"].ToString());
                    // Column 5 holds nTaxAmount and column 6 holds nGrandAmount. Both are summed
                    // in the overflow row and in the totals.
                    kd.TableText(128, irow, 6, myDataTable.Rows[j]["nGrandAmount"].ToString());
                    irow++;
                }
                else
                {
                    if (j == 999)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(128).Cells.GetItem(irow - 1, 6).Start;
                        kd.ctl.Tables.GetItem(128).Rows.Add(TableAddPosition.After, 1);
                    }
                    //Fill Last Row
                    dSum = Program.val(dSum.ToString()) + Program.val(myDataTable.Rows[j]["nTaxAmount"] + "");
                    dAmt = Program.val(dAmt.ToString()) + Program.val(myDataTable.Rows[j]["nGrandAmount"] + "");
                    kd.TableText(128, irow, 5, Convert.ToString(dSum));
                    kd.TableText(128, irow, 6, Convert.ToString(dAmt));
                    kd.TableText(128, irow, 2, "Remaining Transaction Total which not covered");

                }
            }
            if (myDataTable.Rows.Count < 999)
                irow -= 1;
            SetSrNo(kd, irow - 1, 128, 2, 1);
            kd.TableText(128, kd.ctl.Tables.GetItem(128).Rows.Count, 5, GetTotal(kd, irow - 1, 128, 3, 5));
            kd.TableText(128, kd.ctl.Tables.GetItem(128).Rows.Count, 6, GetTotal(kd, irow - 1, 128, 3, 6));

            // Row 1, column 3, of table 140 takes the Part6 nTurnoverAmt for the same period and
            // return.
            kd.TableText(140, 1, 3, objcon.ExecuteResult("Select nTurnoverAmt from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and nPeriod = "+clsCommon.nPeriodID+" and nReturnID = "+clsCommon.nReturnId+" and (cTableId = 'TreeNodePart6AnnexJSch1' or cTableId = 'TreeNodePart6AnnexJSch2' or cTableId = 'TreeNodePart6AnnexJSch3' or cTableId ='TreeNodePart6AnnexJSch6')"));

            // AnnK fills table 143 with the same kd document and this connection before the header
            // is built.
            AnnK(objcon);
            TXTextControl.HeaderFooterCollection headerFooters;
            TXTextControl.HeaderFooter myHeader;
            // Adds a page header and activates it, so the table created next goes into the header
            // rather than the body. Deactivate below returns editing to the body.
            headerFooters = kd.ctl.HeadersAndFooters;
            headerFooters.Add(HeaderFooterType.Header);
            myHeader = headerFooters.GetItem(HeaderFooterType.Header);
            myHeader.Activate();
            string strDate1 = "";
            // FromToDATE's result is split on '-'. Part 0 is taken as the start of the period and
            // part 1 as the end. Without a '-' in the text, index 1 does not exist and the header
            // fill throws IndexOutOfRangeException.
            strDate1 = obj.FromToDATE();
            string[] srTINDatetime = strDate1.Split('-');
            // Table 10001 is a one-row, six-cell strip: label, client TIN, From, start, To, end.
            kd.CreateTable(10001, 1, 6);
            kd.TableText(10001, 1, 1, "TIN Number");
            // The TIN comes from the client master by vCodeNo alone, with no year filter.
            kd.TableText(10001, 1, 2, objcon.ExecuteResult("Select cTINNO From tblClientMaster Where nCodeNo=" + clsCommon.vCodeNo + ""));
            kd.TableText(10001, 1, 3, "From");
            kd.TableText(10001, 1, 4, srTINDatetime[0].ToString());
            kd.TableText(10001, 1, 5, "To");
            kd.TableText(10001, 1, 6, srTINDatetime[1].ToString());
            // Turns on grid lines for the control's tables, which changes how table borders look
            // on screen.
            kd.ctl.Tables.GridLines = true;
            myHeader.Deactivate();

            // The letterhead is applied after the header table exists. ShowWord comes last, so the
            // document is shown only after every table has been filled.
            FrmLetterHeadMaster obj12 = new FrmLetterHeadMaster();
            obj12.SetHeader(kd);
           
            kd.ShowWord();
        }

        /// <summary>
        /// Fills table 143 with one row per DeterminationTO balance-sheet entry of schedules 1, 2,
        /// 3 and 6: the description goes in column 2 and cDes1 to cDes5 in columns 3 to 7. Unlike
        /// the list sections, it writes row i + 2 first and only then adds the next row with
        /// AddTableRow, so one more row is added after the last record before the totals go into
        /// the table's last row.
        /// </summary>
        private void AnnK(clsDBConnection obcon)
        {
            DataTable objDt = new DataTable();
            // The query has no ORDER BY, so entries appear in the order the database returns them.
            objDt = obcon.setDataSet("select cDes1,cDes2,cDes3,cDes4,cDes5,cDescription from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and (cFormID='DeterminationTOSch1' or cFormID='DeterminationTOSch2' Or cFormID='DeterminationTOSch3' or cFormID='DeterminationTOSch6')", "DATA");
            // Collapses the selection left by the row insertions in ReportAnnexure, so that no
            // text is selected while this table is filled.
            kd.ctl.Selection.Length = 0;
            for (int i = 0; i < objDt.Rows.Count; i++)
            {
                // Renumbers rows 2 to i + 2 on every pass. After the last pass, rows 2 to n + 1
                // hold 1 to n: three entries give serials 1, 2 and 3 in rows 2, 3 and 4.
                SetSrNo(kd, i + 1, 143, 1, 1);
                kd.TableText(143, i + 2, 2, Convert.ToString(objDt.Rows[i]["cDescription"]));
                kd.TableText(143, i + 2, 3, Convert.ToString(objDt.Rows[i]["cDes1"]));
                kd.TableText(143, i + 2, 4, Convert.ToString(objDt.Rows[i]["cDes2"]));
                kd.TableText(143, i + 2, 5, Convert.ToString(objDt.Rows[i]["cDes3"]));
                kd.TableText(143, i + 2, 6, Convert.ToString(objDt.Rows[i]["cDes4"]));
                kd.TableText(143, i + 2, 7, Convert.ToString(objDt.Rows[i]["cDes5"]));
                // Adds one row after the row just filled, so the next pass has a row i + 3 to
                // write into.
                kd.AddTableRow(143, i + 2, 1, TableAddPosition.After);
            }
            // Columns 3 to 7 are summed from row 2 down to row 2 plus the entry count into the
            // last row. With no entries, the range is row 2 alone.
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 3, GetTotal(kd, objDt.Rows.Count, 143, 2, 3));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 4, GetTotal(kd, objDt.Rows.Count, 143, 2, 4));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 5, GetTotal(kd, objDt.Rows.Count, 143, 2, 5));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 6, GetTotal(kd, objDt.Rows.Count, 143, 2, 6));
            kd.TableText(143, kd.ctl.Tables.GetItem(143).Rows.Count, 7, GetTotal(kd, objDt.Rows.Count, 143, 2, 7));
        }

        /// <summary>
        /// Returns the summed value for one description among the DeterminationTO rows, or 0 when
        /// the query returns no row. cDescNo goes inside Val('...') as a quoted literal, and
        /// cDescription is compared with an exact match.
        /// </summary>
        private double AnnexKTotal(string cDescNo, clsDBConnection obcon, string cDescription)
        {
            DataTable objDt = new DataTable();
            double dRes = 0;
            // Null becomes an empty string and each single quote is doubled, so a value like it's
            // is sent as it''s and stays inside its SQL literal.
            string cSafeDescNo = (cDescNo ?? "").Replace("'", "''");
            string cSafeDescription = (cDescription ?? "").Replace("'", "''");
            // Filtering on one cDescription and grouping by it gives at most one row, which is why
            // only row 0 is read.
            objDt = obcon.Execute("select IIf(IsNull(Sum(Val( '" + cSafeDescNo + "'))),0,Sum(Val( '" + cSafeDescNo + "'))) AS `cTotal`  from tblBalanceSheet where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear+" and (cFormID='DeterminationTOSch1' or cFormID='DeterminationTOSch2' Or cFormID='DeterminationTOSch3' or cFormID='DeterminationTOSch6') and  cDescription = '" + cSafeDescription + "' group by cDescription ", "DATA");
            if (objDt.Rows.Count > 0)
            {
                // dRes starts at 0, so the result is the cTotal value as converted by Program.val.
                dRes = dRes + Program.val(objDt.Rows[0]["cTotal"].ToString());
            }
            return dRes;
        }
        /// <summary>
        /// Writes the serials 1 to nCount into column nCol of rows nStartRow + 1 to nStartRow +
        /// nCount, so nStartRow is the row above the first numbered one. Example: nCount 3 and
        /// nStartRow 1 write 1, 2 and 3 into rows 2, 3 and 4. A count of zero or less writes
        /// nothing. nStartRow is a value parameter, so advancing it has no effect on the caller.
        /// </summary>
        private void SetSrNo(KDKWord.KDKWord kd, int nCount, int nTabId, int nStartRow, int nCol)
        {
            for (int i = 0; i < nCount; i++)
            {
                kd.TableText(nTabId, nStartRow + 1, nCol, (i + 1).ToString());
                nStartRow = nStartRow + 1;
            }
        }

        /// <summary>
        /// Returns kd.GetSum for column nCol from row nStartRow to row nStartRow + nCount, as text.
        /// For example, nCount 3 and nStartRow 2 pass rows 2 to 5. The "0" default is always
        /// replaced by the GetSum result.
        /// </summary>
        private string GetTotal(KDKWord.KDKWord kd, int nCount, int nTabId, int nStartRow, int nCol)
        {
            string sRes = "0";
            sRes = kd.GetSum(nTabId, nCol, nStartRow, nStartRow + nCount).ToString();
            return sRes;
        }
    }

   
        #endregion

}
