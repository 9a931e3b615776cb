/*
 * Fills an audit report form for the client code and financial year held in the static clsCommon
 * values. It reads client, auditor, audit and amount rows from the database and writes them into
 * numbered fields and table cells of a form file loaded from the reports folder. Control runs
 * straight through Report704PartI: it stops early when no client master row exists, and it skips
 * every audit section when no audit certification row exists. The amount tables are filled in a
 * fixed order because subtotals and differences are read back from cells already written. At the
 * end the document is either shown with a footer and letterhead, or saved as RTF and appended to
 * clsCommon.bd1Kd; GetAddressValue is used only to join the firm's address.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Each instance creates its own field objects, so the state shared between report runs is only
    /// what sits in the static clsCommon members.
    /// </summary>
    class Cls704Part1
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        DataSet dSet = new DataSet();
        /// <summary>
        /// bReportFor704 picks the outcome: true appends the filled part's RTF to clsCommon.bd1Kd
        /// and clears the control, while false adds a footer and letterhead and shows the result.
        /// The client code, year and period are read from clsCommon, so they must be set before the
        /// call.
        /// </summary>
        public void Report704PartI(bool bReportFor704)
        {
            // dtM is reused for almost every lookup below: the client master, firm, member, audit
            // table 1, specified rows, table5 rows, qualifications and enclosure schedule. Only
            // the latest query's rows are in it at any time.
            DataTable dtM = new System.Data.DataTable();

            DataTable dtMain = new DataTable();
            // setDataSet returns a DataTable for a query, and ExecuteResult returns a single value
            // that the code writes as cell text or passes to Program.val.
            clsDBConnection dbConn = new clsDBConnection();
            // i takes three roles in turn: the pending-reference row counter, the next field
            // number for negative certifications and qualifications, and a plain loop counter for
            // the DisANC rows.
            int i;

            if (bReportFor704)
            {
                // DoEvents lets pending window messages run before the form file is opened, but
                // only when the combined report is being built.
                Application.DoEvents();
            }


            kd.SetReg(clsCommon.IsRegister.ToString());
            // The form file is read from the reports folder under the application's startup
            // folder, and every field, table and cell number used below refers to that file.
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\frmPart1.BRAVETIX");

            if (bReportFor704)
            {
                Application.DoEvents();
            }



            // The caption text and the main MDI window's icon are passed in before any data is
            // filled.
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // The client code is placed in the query text unquoted, so it must be numeric for the
            // query to parse. Only the first client row is ever read.
            dtM = dbConn.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            // Only the first audit certification row for this code and year is ever read, and the
            // year is also placed in the query unquoted.
            dtMain = dbConn.setDataSet("Select * from tblAuditCertification  where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "tblAuditCertification");
            // Without a client master row nothing is filled and nothing is shown or appended; the
            // template stays loaded but unused.
            if (dtM.Rows.Count == 0)
                return;

            // Appending an empty string turns a DBNull registration date into "", so a null date
            // and an empty one both take the else branch below.
            if (dtM.Rows[0]["cDateReg"] + "" != "")
            {

                // The period start is the later of the registration date and 1 April of the year.
                // The date text is built with a two-digit year, so nFyear 2015 gives "01/04/15",
                // and it is parsed with the current culture's date order.
                if (Convert.ToDateTime(dtM.Rows[0]["cDateReg"]) > Convert.ToDateTime("01/04/" + clsCommon.nFyear.ToString().Substring(2, 2)))
                    clsCommon.FillBlockText(kd, Convert.ToDateTime(dtM.Rows[0]["cDateReg"]).ToString("dd/MM/yy").Replace("/", ""), 103, 2, 7, false);
                else
                    clsCommon.FillBlockText(kd, "0104" + clsCommon.nFyear.ToString().Substring(2, 2), 103, 2, 7, false);

            }
            else
            {
                // With no registration date, the period is taken to start on 1 April of the year.
                // For nFyear 2015 this gives "010415".
                clsCommon.FillBlockText(kd, "0104" + clsCommon.nFyear.ToString().Substring(2, 2), 103, 2, 7, false);

            }

            // The period always ends on 31 March of the following year, in cells 8 to 13. For
            // nFyear 2015 this gives "310316".
            clsCommon.FillBlockText(kd, "3103" + (clsCommon.nFyear + 1).ToString().Substring(2, 2), 103, 8, 13, false);

            // Fields 102 and 103 receive the same TIN text.
            kd.SetFieldText(101, dtM.Rows[0]["cClientName"].ToString());
            kd.SetFieldText(102, dtM.Rows[0]["cTINNO"].ToString());
            kd.SetFieldText(103, dtM.Rows[0]["cTINNO"].ToString());

            // TableText takes the table number, row, column and text in that order, as the amount
            // rows further down show; here cell (1, 2) of table 100 gets the place of sales.
            kd.TableText(100, 1, 2, dtM.Rows[0]["cLocationSales"].ToString());

            //Total Appeal No. & Name of Registered Dealers
            DataTable dtM2 = new System.Data.DataTable();
            string cCommand = "";


            // Pending references for the client and year are listed in table 101 in whatever order
            // the query returns them, since no ORDER BY is given.
            cCommand = "select * from tblPendingRef where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear;
            dtM2 = dbConn.setDataSet(cCommand, "tblPendingRef");
            // Each pass puts the selection in column 1 of row i+1 and adds one row after it before
            // writing row i+1, so the row for the next pass already exists. With three references,
            // rows 1 to 3 get serials 1, 2 and 3, and the table grows by three rows.
            for (i = 0; i < dtM2.Rows.Count; i++)
            {
                if (i == dtM2.Rows.Count)
                {
                    kd.TableText(101, i + 1, 1, "");
                }
                else
                {
                    // The selection start is placed in the row's first cell so that AfterCurrent
                    // inserts the new row directly below that row.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(i + 1, 1).Start;
                    kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.AfterCurrent, 1);
                    // Column 1 gets the 1-based serial number, so the first reference shows "1".
                    kd.TableText(101, i + 1, 1, (i + 1).ToString());
                    // Convert.ToString turns a DBNull appeal number or dealer name into an empty
                    // cell instead of failing.
                    kd.TableText(101, i + 1, 2, Convert.ToString(dtM2.Rows[i]["nAppealNumber"]));
                    kd.TableText(101, i + 1, 3, Convert.ToString(dtM2.Rows[i]["cNameDealer"]));
                }
            }


            // Without an audit certification row for this year, every section below is skipped.
            // Only the client header and the period remain filled.
            if (dtMain.Rows.Count > 0)
            {
                // The three branches are exclusive. Each fills its own date fields and strikes out
                // the field pairs of the other two: 126-127, 128-129 and 130-131.
                if (dtMain.Rows[0]["nADone"] + "" == "0" && (dtMain.Rows[0]["cNameAct"] + "") == "Income Tax Act 1961")
                {

                    // The firm name is looked up only when the firm's status is Chartered
                    // Accountant or Cost Accountant. Otherwise the lookup returns nothing for
                    // field 104.
                    if (dtMain.Rows[0]["nADoneAnother"] + "" == "1")
                        kd.SetFieldText(104, dbConn.ExecuteResult("Select cFirmName from tblConsultant where (cPStatus='Chartered Accountant' or cPStatus= 'Cost Accountant') and nID=" + dtMain.Rows[0]["nFirmID"]));
                    else
                        kd.SetFieldText(104, Convert.ToString(dtMain.Rows[0]["cNameActOther"]));

                    // The other audit date is copied as stored, with no date parsing. Fields 106
                    // and 107 both get the closing date, for example "31/03/16" when nFyear is
                    // 2015.
                    kd.SetFieldText(105, Convert.ToString(dtMain.Rows[0]["cAuditDateOther"]));
                    kd.SetFieldText(106, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    kd.SetFieldText(107, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    // Each strikeout acts on the pair just selected, so each SelFieldsText call
                    // has to come directly before its SelStrikeout.
                    kd.SelFieldsText(128, 129);
                    kd.SelStrikeout(true);
                    kd.SelFieldsText(130, 131);
                    kd.SelStrikeout(true);
                    // Selecting the empty range 0-0 ends the selection, so later text is not
                    // caught by the strikeout.
                    kd.SelFieldsText(0, 0);
                }
                else if (dtMain.Rows[0]["nADone"] + "" == "0" && (dtMain.Rows[0]["cNameAct"] + "") != "Income Tax Act 1961")
                {
                    // Fields 109 and 110 get the same closing date as the first branch, and field
                    // 108 receives the act's name as stored.
                    kd.SetFieldText(109, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    kd.SetFieldText(110, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    kd.SetFieldText(108, Convert.ToString(dtMain.Rows[0]["cNameAct"]));

                    kd.SelFieldsText(126, 127);
                    kd.SelStrikeout(true);
                    kd.SelFieldsText(130, 131);
                    kd.SelStrikeout(true);
                    kd.SelFieldsText(0, 0);

                }
                else if (dtMain.Rows[0]["nADone"] + "" == "1")
                {
                    // nADone 1 takes this branch whatever cNameAct holds. Any other nADone value,
                    // including DBNull, matches none of the three branches, so no date field is
                    // filled and no pair is struck out.
                    kd.SetFieldText(111, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    kd.SetFieldText(112, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
                    kd.SelFieldsText(126, 127);
                    kd.SelStrikeout(true);
                    kd.SelFieldsText(128, 129);
                    kd.SelStrikeout(true);
                    kd.SelFieldsText(0, 0);
                }

                // An empty audit date leaves the cell blank, so Convert.ToDateTime never sees an
                // empty value.
                kd.TableText(115, 1, 4, dtMain.Rows[0]["cAuditDate"] + "" == "" ? "" : Convert.ToDateTime(dtMain.Rows[0]["cAuditDate"]).ToString("dd/MM/yy"));

                // sAdd starts empty so that GetAddressValue adds no leading comma before the first
                // non-blank part.
                string sAdd = "";
                // The auditor id is kept here because dtM is reused for the firm and then for its
                // member.
                string j = Convert.ToString(dtMain.Rows[0]["nAuditorID"]);

                // dtM now holds the firm row and no longer holds the client master.
                dtM = dbConn.setDataSet("Select * from tblConsultant where nID=" + dtMain.Rows[0]["nFirmID"], "CONS");

                // When nFirmID matches no consultant, nothing in table 117 is filled, including
                // the member name and number.
                if (dtM.Rows.Count > 0)
                {
                    // Column 2 of table 117 holds the auditor block: row 1 member name, row 2
                    // member number, row 3 firm name, row 4 registration number, row 5 address,
                    // and rows 6 to 8 e-mail, mobile and phone.
                    kd.TableText(117, 3, 2, dtM.Rows[0]["cFirmName"] + "");

                    // The address parts are joined in this order, and empty parts are dropped so
                    // no doubled commas appear.
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cBuildNo"].ToString());
                    // For example, with cBuildNo "12", cBuildName empty and cArea "Park", the text
                    // grows from "12" to "12" to "12, Park".
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cBuildName"].ToString());
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cArea"].ToString());
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cCity"].ToString());
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cPIN"].ToString());
                    sAdd = GetAddressValue(sAdd, dtM.Rows[0]["cState"].ToString());

                    // The address is written to row 5 only after all six parts have been joined.
                    kd.TableText(117, 5, 2, sAdd);

                    kd.TableText(117, 4, 2, dtM.Rows[0]["cRegiNo"] + "");
                    kd.TableText(117, 6, 2, dtM.Rows[0]["cEMail"] + "");
                    kd.TableText(117, 7, 2, dtM.Rows[0]["cMobile"] + "");
                    kd.TableText(117, 8, 2, dtM.Rows[0]["cPhone"] + "");

                    // dtM.Rows[0]["nID"] is read from the firm table while the query text is
                    // built, before dtM is replaced by the member result.
                    dtM = dbConn.setDataSet("Select ncid,cName,cMemberNo,cStatus "
                                                 + " from tblConsultantMember "
                                                 + " where  nID=" + j + " and nCID =" + dtM.Rows[0]["nID"], "CMEM");
                    // The member must match both the auditor id saved in j and the firm's nID.
                    // When none matches, rows 1 and 2 of table 117 stay unfilled.
                    if (dtM.Rows.Count > 0)
                    {
                        kd.TableText(117, 1, 2, dtM.Rows[0]["cName"] + "");
                        kd.TableText(117, 2, 2, dtM.Rows[0]["cMemberNo"] + "");
                    }
                }


                //------------------------------------------------------------------------
                dtM = dbConn.setDataSet("Select * from tblAuditTable1 where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + "", "tblAuditTable1");

                // Only the first row of audit table 1 is read. When there is none, the period
                // mark, fields 100 and 132, the variation dates and table 106 are all left as they
                // are.
                if (dtM.Rows.Count > 0)
                {
                    // nPeriodID picks the column that gets the "a" mark: below 13 is column 3, 13
                    // to 16 is column 4, 17 to 18 is column 5, and anything higher is column 6. In
                    // every band, a value of 0 means "Yes" for fields 100 and 132.
                    if (clsCommon.nPeriodID < 13)
                    {
                        // The band tests run in order, so each nPeriodID falls into exactly one
                        // branch. For example, 15 fails "< 13" and passes "< 17", so column 4 is
                        // marked.
                        kd.TableText(118, 2, 3, "a");
                        // Appending "" turns DBNull into "", which is not "0", so a missing value
                        // gives "No".
                        if (dtM.Rows[0]["nDealerFreq"] + "" == "0")
                        {
                            kd.SetFieldText(100, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(100, "No");
                        }

                        if (dtM.Rows[0]["nStockMaintain"] + "" == "0")
                        {
                            kd.SetFieldText(132, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(132, "No");
                        }

                    }
                    else if (clsCommon.nPeriodID < 17)
                    {
                        kd.TableText(118, 2, 4, "a");
                        if (dtM.Rows[0]["nDealerFreq"] + "" == "0")
                        {
                            kd.SetFieldText(100, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(100, "No");
                        }

                        if (dtM.Rows[0]["nStockMaintain"] + "" == "0")
                        {
                            kd.SetFieldText(132, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(132, "No");
                        }

                    }
                    else if (clsCommon.nPeriodID < 19)
                    {
                        kd.TableText(118, 2, 5, "a");
                        if (dtM.Rows[0]["nDealerFreq"] + "" == "0")
                        {
                            kd.SetFieldText(100, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(100, "No");
                        }

                        if (dtM.Rows[0]["nStockMaintain"] + "" == "0")
                        {
                            kd.SetFieldText(132, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(132, "No");
                        }

                    }
                    else
                    {
                        kd.TableText(118, 2, 6, "a");
                        if (dtM.Rows[0]["nDealerFreq"] + "" == "0")
                        {
                            kd.SetFieldText(100, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(100, "No");
                        }

                        if (dtM.Rows[0]["nStockMaintain"] + "" == "0")
                        {
                            kd.SetFieldText(132, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(132, "No");
                        }
                    }


                    // ToString of a DBNull gives "", so a null from-date is skipped just like an
                    // empty one.
                    if (dtM.Rows[0]["cVarDateFrom"].ToString() != "")
                    {
                        // The slashes are removed, then characters 0-1, 2-3 and 6-7 are kept. A
                        // dd/MM/yyyy value such as "05/11/2014" becomes "05112014" and then
                        // "051114". The value needs at least eight characters after the slashes
                        // are removed.
                        string cDOB = Convert.ToString(dtM.Rows[0]["cVarDateFrom"]).Replace("/", "").Substring(0, 2) + Convert.ToString(dtM.Rows[0]["cVarDateFrom"]).Replace("/", "").Substring(2, 2) + Convert.ToString(dtM.Rows[0]["cVarDateFrom"]).Replace("/", "").Substring(6, 2);
                        clsCommon.FillBlockText(kd, Convert.ToString(cDOB), 105, 3, 8, true);
                    }

                    // The to-date is sliced the same way as the from-date, so "31/03/2015" becomes
                    // "31032015" and then "310315".
                    if (dtM.Rows[0]["cVarDateTo"].ToString() != "")
                    {
                        string cDOB = Convert.ToString(dtM.Rows[0]["cVarDateTo"]).Replace("/", "").Substring(0, 2) + Convert.ToString(dtM.Rows[0]["cVarDateTo"]).Replace("/", "").Substring(2, 2) + Convert.ToString(dtM.Rows[0]["cVarDateTo"]).Replace("/", "").Substring(6, 2);
                        // The "to" date goes into cells 9 to 14 of table 105, right after the
                        // "from" date in cells 3 to 8.
                        clsCommon.FillBlockText(kd, Convert.ToString(cDOB), 105, 9, 14, true);
                    }

                    // 0 means "All" and any other value means "Available". The next two rows also
                    // map 1 to "Available" and anything else to "Not Applicable".
                    kd.TableText(106, 1, 4, dtM.Rows[0]["nReturnAct2002"] + "" == "0" ? "All" : "Available");
                    // With DBNull, nForm405 and nReturnAct1956 become "", which matches neither
                    // "0" nor "1", so those rows read "Not Applicable" while row 1 reads
                    // "Available".
                    kd.TableText(106, 2, 4, dtM.Rows[0]["nForm405"] + "" == "0" ? "All" : dtM.Rows[0]["nForm405"] + "" == "1" ? "Available" : "Not Applicable");
                    kd.TableText(106, 3, 4, dtM.Rows[0]["nReturnAct1956"] + "" == "0" ? "All" : dtM.Rows[0]["nReturnAct1956"] + "" == "1" ? "Available" : "Not Applicable");
                }

                //------------------Other Registration Negative Certification----------s
                i = 114;
                // Negative certification descriptions are read in nID order, and that order
                // decides which field each one lands in.
                dtM = dbConn.setDataSet("Select * From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "tblAuditSpecify"); ;
                // At most 17 rows are placed, because only that many fields are used. Further rows
                // are ignored.
                for (int k = 0; k < dtM.Rows.Count && k <= 16; k++)
                {
                    // After the fifth row the field number jumps from 119 to 152. Rows 1 to 5 go
                    // to fields 114 to 118, and rows 6 to 17 go to fields 152 to 163.
                    if (k == 5) { i = 152; }

                    // Both branches write the description and advance the field number in the same
                    // way, so only the jump at k == 5 changes where the text goes.
                    if (k > 4)
                    {
                        kd.SetFieldText(i, Convert.ToString(dtM.Rows[k]["cDesc"]));

                        i = i + 1;
                    }
                    else
                    {
                        kd.SetFieldText(i, Convert.ToString(dtM.Rows[k]["cDesc"]));
                        i = i + 1;
                    }

                }

                //Deduction of tax on contract
                kd.TableText(109, 2, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='16'"));
                // Column 3 takes cAmt1 and column 4 takes cAmt2 of the same row id. This pairing
                // holds for every database amount written to tables 109, 110, 111 and 113.
                kd.TableText(109, 2, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='16'"));

                // Row ids are not in table-row order: table rows 2, 3, 5, 6, 8, 9 and 10 take
                // parta ids 16, 17, 1, 18, 3, 4 and 5.
                kd.TableText(109, 3, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='17'"));
                kd.TableText(109, 3, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='17'"));

                // Row 4 is row 2 minus row 3 in each amount column, so rows 2 and 3 must be
                // written first. For example, 100 minus 30 gives 70.
                kd.TableText(109, 4, 3, Convert.ToString(kd.GetSum(109, 3, 2, 2) - kd.GetSum(109, 3, 3, 3)));
                // Column 4 uses the same subtraction as column 3, reading back the cAmt2 values
                // just written to rows 2 and 3.
                kd.TableText(109, 4, 4, Convert.ToString(kd.GetSum(109, 4, 2, 2) - kd.GetSum(109, 4, 3, 3)));
                //-------
                //Deduction of tax at source from duty drawback
                kd.TableText(109, 5, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='1'"));
                kd.TableText(109, 5, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='1'"));
                //------
                //Deduction of tax at source from NRI/PNRI
                kd.TableText(109, 6, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='18'"));
                // After row 6 the next amounts go to row 8, so row 7 of table 109 is never written
                // in this method.
                kd.TableText(109, 6, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='18'"));
                //Advance Income Tax 
                kd.TableText(109, 8, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='3'"));
                kd.TableText(109, 8, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='3'"));
                //Self Assessment 
                kd.TableText(109, 9, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='4'"));
                kd.TableText(109, 9, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='4'"));
                //Regular Assessment
                kd.TableText(109, 10, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='5'"));
                kd.TableText(109, 10, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='5'"));

                // b collects the caption words for row 11. It is cleared and reused for row 13 of
                // table 109, row 10 of table 110 and row 9 of table 113.
                string b = "";
                // Program.val reads an empty query result as zero and keeps a negative amount's
                // sign: "12.5" gives 12.5 and "-500" gives -500.
                double b01 = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='6'"));
                // The two amounts of each of ids 6 to 9 are held as numbers because they feed both
                // the caption test and the row 11 total. They are never written to a row of their
                // own.
                double b02 = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='6'"));
                // An item counts when either column is nonzero, so amounts 0 and 250 still add "ET
                // Payable".
                if (b01 != 0 || b02 != 0)
                {
                    // The caption of row 11 lists only the items that have a nonzero amount in
                    // either column, followed by the free-text items.
                    b = "ET Payable";
                }
                double b21 = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='7'"));
                double b22 = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='7'"));
                if (b21 != 0 || b22 != 0)
                {
                    b = b + " Ex Other";
                }
                // Row id 8 adds " Credit Brought Forward" to the caption when nonzero. Row id 9 is
                // read alongside it but has no caption test.
                double b31 = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='8'"));
                double b32 = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='8'"));
                double b41 = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='9'"));
                double b42 = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='9'"));

                if (b31 != 0 || b32 != 0)
                {
                    b = b + " Credit Brought Forward"; ;
                }

                double b11 = 0.0;
                double b12 = 0.0;
                // IIF(ISNULL(Sum(...)),0,...) makes the result 0 when no Anyotherparta rows exist,
                // since Sum over no rows yields NULL.
                b11 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Anyotherparta'"));
                b12 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Anyotherparta'"));
                // Row 11 is the total of the specified "any other" amounts plus the amounts for
                // row ids 6 to 9. Row id 9 adds to the total but never to the caption.
                b11 = b11 + b01 + b21 + b31 + b41;
                // Column 4 follows the same sum with the cAmt2 values. For example, specified 40
                // plus 0, 20, 0 and 5 gives 65.
                b12 = b12 + b02 + b22 + b32 + b42;
                // Descriptions are appended in nID order, each after a single space, following any
                // caption words.
                dtM = dbConn.setDataSet("Select * From tblAuditSpecify  where cTableID='Anyotherparta' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "tblAuditSpecify"); ;
                for (int k = 0; k < dtM.Rows.Count; k++)
                {
                    b = b + " " + Convert.ToString(dtM.Rows[k]["cDesc"]);
                }
                // For example, with only row id 6 nonzero and one description "Rent", the caption
                // reads " (d) Any other  ET Payable Rent (please specify)".
                kd.TableText(109, 11, 2, " (d) Any other  " + b + " (please specify)");
                // The totals are written with Convert.ToString of a double, which uses the current
                // culture's number format.
                kd.TableText(109, 11, 3, Convert.ToString(b11));
                kd.TableText(109, 11, 4, Convert.ToString(b12));

                b = "";

                // The Add/Less descriptions feed only the row 13 caption; their amounts come from
                // the two sum queries written to row 13.
                dtM = dbConn.setDataSet("Select * From tblAuditSpecify  where cTableID='AddLessAnyotherparta' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "AddLessAnyotherparta"); ;
                for (int k = 0; k < dtM.Rows.Count; k++)
                {
                    b = b + " " + Convert.ToString(dtM.Rows[k]["cDesc"]);
                }
                // Row 12 sums rows 8 to 11, so it has to come after row 11 is written.
                kd.TableText(109, 12, 3, Convert.ToString(kd.GetSum(109, 3, 8, 11)));
                kd.TableText(109, 12, 4, Convert.ToString(kd.GetSum(109, 4, 8, 11)));

                kd.TableText(109, 13, 2, " Add/Less:- Any other   " + b + " (please specify)");
                // The Add/Less sums are written as the query returns them, without Program.val,
                // and are then read back from the cells by the row 14 calculation.
                kd.TableText(109, 13, 3, Convert.ToString(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AddLessAnyotherparta'")));
                kd.TableText(109, 13, 4, Convert.ToString(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AddLessAnyotherparta'")));

                // Row 14 is rows 5 and 6 minus rows 12 and 13. For example, (500 + 50) minus (300
                // + 20) gives 230.
                kd.TableText(109, 14, 3, Convert.ToString(kd.GetSum(109, 3, 5, 6) - kd.GetSum(109, 3, 12, 13)));
                kd.TableText(109, 14, 4, Convert.ToString(kd.GetSum(109, 4, 5, 6) - kd.GetSum(109, 4, 12, 13)));

                // Rows 15 to 18 take parta ids 19, 12, 22 and 13, and row 19 below subtracts all
                // four from row 14.
                kd.TableText(109, 15, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='19'")));
                kd.TableText(109, 15, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='19'")));

                kd.TableText(109, 16, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='12'")));
                kd.TableText(109, 16, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='12'")));

                kd.TableText(109, 17, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='22'")));
                kd.TableText(109, 17, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='22'")));

                kd.TableText(109, 18, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='13'")));
                kd.TableText(109, 18, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='13'")));

                // Row 19 is row 14 minus rows 15 to 18. It depends on row 14 having been written
                // above.
                kd.TableText(109, 19, 3, Convert.ToString(kd.GetSum(109, 3, 14, 14) - kd.GetSum(109, 3, 15, 18)));
                kd.TableText(109, 19, 4, Convert.ToString(kd.GetSum(109, 4, 14, 14) - kd.GetSum(109, 4, 15, 18)));

                // Rows 20 and 21 take ids 15 and 20, and they are added to row 19 in the row 22
                // total.
                kd.TableText(109, 20, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='15'")));
                kd.TableText(109, 20, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='15'")));

                kd.TableText(109, 21, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='20'")));
                kd.TableText(109, 21, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='20'")));

                // Row 22 totals rows 19 to 21.
                kd.TableText(109, 22, 3, Convert.ToString(kd.GetSum(109, 3, 19, 21)));
                kd.TableText(109, 22, 4, Convert.ToString(kd.GetSum(109, 4, 19, 21)));

                // Row 23 takes id 21 and is not part of the row 22 total.
                kd.TableText(109, 23, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='21'")));
                kd.TableText(109, 23, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='parta' and cRowid ='21'")));


                // Column 5 is column 3 minus column 4 for rows 2 to 22. It runs after every amount
                // is in place. Row 23 is outside the range and gets no difference.
                for (int k = 2; k <= 22; k++)
                {
                    // Each cell is read back through GetSum over the single row k to k, so totals
                    // written earlier are used as they stand. For example, 1000 in column 3 and
                    // 800 in column 4 give 200.
                    kd.TableText(109, k, 5, Convert.ToString(Program.val(kd.GetSum(109, 3, k, k) + "") - Program.val(kd.GetSum(109, 4, k, k) + "")));
                }

                //*******************************************************************************************************
                kd.TableText(110, 2, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='10'"));
                kd.TableText(110, 2, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='10'"));

                kd.TableText(110, 3, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='11'"));
                kd.TableText(110, 3, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='11'"));

                kd.TableText(110, 4, 3, Convert.ToString(kd.GetSum(110, 3, 2, 2) - kd.GetSum(110, 3, 3, 3)));
                kd.TableText(110, 4, 4, Convert.ToString(kd.GetSum(110, 4, 2, 2) - kd.GetSum(110, 4, 3, 3)));

                // Row 5 takes partb id 1. Row 6 of table 110 is not written in this method.
                kd.TableText(110, 5, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='1'"));
                kd.TableText(110, 5, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='1'"));

                // Row 7 of table 110 is always zero in both columns.
                kd.TableText(110, 7, 3, "0");
                kd.TableText(110, 7, 4, "0");

                // Rows 8 and 9 take partb ids 3 and 4, and they are subtracted from row 5 in row
                // 11.
                kd.TableText(110, 8, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='3'"));
                kd.TableText(110, 8, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='3'"));

                kd.TableText(110, 9, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='4'"));
                kd.TableText(110, 9, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='4'"));

                b = "";

                // Ids 5 and 6 go only into the row 10 total and its caption, in the same way as
                // ids 6 to 9 in table 109.
                double b11P = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='5'"));
                double b12P = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='5'"));
                if (b11P != 0 || b12P != 0)
                {
                    // A caption word is added when either column is nonzero, just as in table 109.
                    b = "Less Ex Credit";
                }
                double b21P = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='6'"));
                double b22P = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='6'"));
                if (b21P != 0 || b22P != 0)
                {
                    b = b + " RAO";
                }
                // b11 and b12 are reset here before they are reused for the UCST sums.
                b11 = 0.0;
                b12 = 0.0;

                // The UCST rows are summed with the same IIF guard, so no rows gives 0.
                b11 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='UCST'"));
                b12 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='UCST'"));

                // Row 10 adds the specified amounts to the amounts for row ids 5 and 6. Its
                // caption names only the ids with a nonzero amount.
                b11 = b11 + b11P + b21P;
                // Column 4 gets the cAmt2 counterpart. For example, UCST 30 with id 5 at 10 and id
                // 6 at 0 gives 40.
                b12 = b12 + b12P + b22P;
                dtM = dbConn.setDataSet("Select * From tblAuditSpecify  where cTableID='UCST' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "tblAuditSpecify"); ;
                for (int k = 0; k < dtM.Rows.Count; k++)
                {
                    b = b + " " + Convert.ToString(dtM.Rows[k]["cDesc"]);
                }
                // With ids 5 and 6 both nonzero and no UCST rows, the caption reads " Add/Less:
                // Any other  Less Ex Credit RAO (please specify)".
                kd.TableText(110, 10, 2, " Add/Less: Any other  " + b + " (please specify)");
                kd.TableText(110, 10, 3, Convert.ToString(b11));
                kd.TableText(110, 10, 4, Convert.ToString(b12));

                // Row 11 is row 5 minus rows 8 to 10. Row 7 is not part of this subtraction.
                kd.TableText(110, 11, 3, Convert.ToString(kd.GetSum(110, 3, 5, 5) - kd.GetSum(110, 3, 8, 10)));
                kd.TableText(110, 11, 4, Convert.ToString(kd.GetSum(110, 4, 5, 5) - kd.GetSum(110, 4, 8, 10)));

                //********************************************

                double b31p = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='9'"));
                double b32p = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='9'"));
                double b41p = Program.val(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='12'"));
                double b42p = Program.val(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='12'"));
                // These values pass through Program.val, so an empty query result shows as 0 here,
                // unlike the rows that take ExecuteResult directly.
                kd.TableText(110, 12, 3, Convert.ToString(b31p));
                kd.TableText(110, 12, 4, Convert.ToString(b32p));
                kd.TableText(110, 13, 3, Convert.ToString(b41p));
                kd.TableText(110, 13, 4, Convert.ToString(b42p));
                // Row 14 is row 11 plus rows 12 and 13, using the same values just written into
                // those rows.
                kd.TableText(110, 14, 3, Convert.ToString(Program.val(kd.GetSum(110, 3, 11, 11) + "") + Program.val(b31p + "") + Program.val(b41p + "")));
                // The column 4 sum works the same way with the cAmt2 values. For example, 200, 50
                // and 25 give 275.
                kd.TableText(110, 14, 4, Convert.ToString(Program.val(kd.GetSum(110, 4, 11, 11) + "") + Program.val(b32p + "") + Program.val(b42p + "")));

                // Rows 15 and 16 take partb ids 13 and 14 and feed no total.
                kd.TableText(110, 15, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='13'")));
                kd.TableText(110, 15, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='13'")));

                kd.TableText(110, 16, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='14'")));
                kd.TableText(110, 16, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partb' and cRowid ='14'")));

                // The differences cover rows 2 to 15. Row 16 is written above but gets no
                // difference.
                for (int k = 2; k <= 15; k++)
                {
                    kd.TableText(110, k, 5, Convert.ToString(Program.val(kd.GetSum(110, 3, k, k) + "") - Program.val(kd.GetSum(110, 4, k, k) + "")));
                }

                //*******************************************Part C****************************************************
                kd.TableText(111, 2, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partc' and cRowid ='1'"));
                kd.TableText(111, 2, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partc' and cRowid ='1'"));
                kd.TableText(111, 3, 3, dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partc' and cRowid ='2'"));
                kd.TableText(111, 3, 4, dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='partc' and cRowid ='2'"));

                // Row 4 of Part C totals rows 2 and 3.
                kd.TableText(111, 4, 3, Convert.ToString(kd.GetSum(111, 3, 2, 3)));
                kd.TableText(111, 4, 4, Convert.ToString(kd.GetSum(111, 4, 2, 3)));

                // The difference loop for Part C covers rows 2 to 4, including the row 4 total.
                for (int k = 2; k <= 4; k++)
                {
                    kd.TableText(111, k, 5, Convert.ToString(Program.val(kd.GetSum(111, 3, k, k) + "") - Program.val(kd.GetSum(111, 4, k, k) + "")));
                }
                //***************************************** Statutory Auditor Report on A/C (Schedule III of Companies Act, 1956 ) ***************************
                dtM = dbConn.setDataSet("Select * From tblTableData  where cTableID='table5' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cRowid IN ('1','2','3','4','5','6','7') order by cRowid", "tblTableData");
                for (int k = 0; k < dtM.Rows.Count; k++)
                {
                    // The seven tests are separate ifs, not else-if, so every row is checked
                    // against each id. With duplicate ids, the later row overwrites the earlier
                    // one.
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "1")
                    {
                        kd.TableText(113, 2, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 2, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }

                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "2")
                    {
                        kd.TableText(113, 3, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 3, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "3")
                    {
                        kd.TableText(113, 4, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 4, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "4")
                    {
                        kd.TableText(113, 5, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 5, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "5")
                    {
                        kd.TableText(113, 6, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 6, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "6")
                    {
                        kd.TableText(113, 7, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 7, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }
                    if (Convert.ToString(dtM.Rows[k]["cRowID"]) == "7")
                    {
                        kd.TableText(113, 8, 3, Convert.ToString(dtM.Rows[k]["cAmt1"]));
                        kd.TableText(113, 8, 4, Convert.ToString(dtM.Rows[k]["cAmt2"]));
                    }


                }
                // Row 9 holds the specified disallowances. Rows 2 to 9 are then totalled into row
                // 10, and row 12 adds row 11 to that total.
                b11 = 0.0;
                b12 = 0.0;
                // The DisANC rows are summed for row 9 with the same IIF guard, so no rows gives
                // 0.
                b11 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='DisANC'"));
                b12 = Program.val(dbConn.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='DisANC'"));

                b = "";
                dtM = dbConn.setDataSet("Select * From tblAuditSpecify  where cTableID='DisANC' and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "tblAuditSpecify");
                // i is reused here as a loop counter. Its earlier field-number value is not needed
                // after this point.
                for (i = 0; i < dtM.Rows.Count; i++)
                {
                    b = b + " " + Convert.ToString(dtM.Rows[i]["cDesc"]);
                }
                // The caption keeps the "(a) ---------(b)--------" text as written and then adds
                // the DisANC descriptions, each after a space.
                kd.TableText(113, 9, 2, "Disallowance of other Non-admissible claims. (Please Specify) \n(a) ---------(b)-------- " + b + " ");
                kd.TableText(113, 9, 3, Convert.ToString(b11));
                kd.TableText(113, 9, 4, Convert.ToString(b12));

                // Row 10 includes row 9, so the DisANC sums must be written before this total.
                kd.TableText(113, 10, 3, Convert.ToString(kd.GetSum(113, 3, 2, 9)));
                kd.TableText(113, 10, 4, Convert.ToString(kd.GetSum(113, 4, 2, 9)));

                // Row 11 takes table5 id 8, which the earlier query for ids 1 to 7 leaves out.
                kd.TableText(113, 11, 3, Convert.ToString(dbConn.ExecuteResult("select cAmt1 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='table5' and cRowid ='8'")));
                kd.TableText(113, 11, 4, Convert.ToString(dbConn.ExecuteResult("select cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='table5' and cRowid ='8'")));

                kd.TableText(113, 12, 3, Convert.ToString(kd.GetSum(113, 3, 10, 11)));
                kd.TableText(113, 12, 4, Convert.ToString(kd.GetSum(113, 4, 10, 11)));

                //*****************Table Qualifications********************
                i = 123;
                // Qualifications are read in nID order, starting at field 123.
                dtM = dbConn.setDataSet("Select * From tblQualification  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " order by nID", "tblQualification");
                if (dtM.Rows.Count > 0)
                {
                    for (int k = 0; k < dtM.Rows.Count; k++)
                    {
                        // A blank description does not use up a field number, so rows "A", "" and
                        // "B" fill fields 123 and 124.
                        if (dtM.Rows[k]["cDesc"].ToString() != "")
                        {
                            kd.SetFieldText(i, Convert.ToString(dtM.Rows[k]["cDesc"] + ""));
                            i = i + 1;
                        }
                    }
                }
                //*********************Monitoring SCHEDULE****************************
                kd.TableText(114, 2, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayAdd)),0,Sum(nPayAdd)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 2, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayAdd)),0,Sum(nPayAdd)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                // Rows 3 to 9 repeat this with nPayBack, nClaimAdd, nReduceClaim, nReduceTax,
                // nReviseCQB, nPayInt302 and nPayInt304, in that order.
                kd.TableText(114, 3, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayBack)),0,Sum(nPayBack)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 3, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayBack)),0,Sum(nPayBack)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 4, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nClaimAdd)),0,Sum(nClaimAdd)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 4, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nClaimAdd)),0,Sum(nClaimAdd)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 5, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReduceClaim)),0,Sum(nReduceClaim)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 5, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReduceClaim)),0,Sum(nReduceClaim)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 6, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReduceTax)),0,Sum(nReduceTax)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 6, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReduceTax)),0,Sum(nReduceTax)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 7, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReviseCQB)),0,Sum(nReviseCQB)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 7, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nReviseCQB)),0,Sum(nReviseCQB)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 8, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayInt302)),0,Sum(nPayInt302)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 8, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayInt302)),0,Sum(nPayInt302)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                kd.TableText(114, 9, 3, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayInt304)),0,Sum(nPayInt304)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='VAT'"));
                kd.TableText(114, 9, 4, dbConn.ExecuteResult("select IIF(ISNULL(Sum(nPayInt304)),0,Sum(nPayInt304)) from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cActApp='CST'"));

                //****************************DetailsProvidedinFormAuditors*******************************


                dtM = dbConn.setDataSet("Select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditEnclSch");
                if (dtM.Rows.Count > 0)
                {
                    // For each yes/no item, the pair of fields for the answer not given is struck
                    // out. A value other than 0 or 1 leaves both pairs untouched.
                    if (dtM.Rows[0]["nStatAudit"].ToString() == "0")
                    {
                        kd.SelFieldsText(132, 133);
                        kd.SelStrikeout(true);
                    }
                    else if (dtM.Rows[0]["nStatAudit"].ToString() == "1")
                    {
                        kd.SelFieldsText(134, 135);
                        kd.SelStrikeout(true);
                    }
                    // The 0-0 call runs whether or not a pair was struck.
                    kd.SelFieldsText(0, 0);

                    if (dtM.Rows[0]["nTaxAudit"].ToString() == "0")
                    {
                        kd.SelFieldsText(136, 137);
                        kd.SelStrikeout(true);
                    }
                    else if (dtM.Rows[0]["nTaxAudit"].ToString() == "1")
                    {
                        kd.SelFieldsText(138, 139);
                        kd.SelStrikeout(true);
                    }
                    kd.SelFieldsText(0, 0);

                    if (dtM.Rows[0]["nBalPL"].ToString() == "0")
                    {
                        kd.SelFieldsText(140, 141);
                        kd.SelStrikeout(true);
                    }
                    else if (dtM.Rows[0]["nBalPL"].ToString() == "1")
                    {
                        kd.SelFieldsText(142, 143);
                        kd.SelStrikeout(true);
                    }
                    kd.SelFieldsText(0, 0);

                    if (dtM.Rows[0]["nBalIE"].ToString() == "0")
                    {
                        kd.SelFieldsText(144, 145);
                        kd.SelStrikeout(true);
                    }
                    else if (dtM.Rows[0]["nBalIE"].ToString() == "1")
                    {
                        kd.SelFieldsText(146, 147);
                        kd.SelStrikeout(true);
                    }
                    kd.SelFieldsText(0, 0);

                    // nTrialBal uses pairs 148-149 and 150-151 and is the last item checked.
                    if (dtM.Rows[0]["nTrialBal"].ToString() == "0")
                    {
                        kd.SelFieldsText(148, 149);
                        kd.SelStrikeout(true);
                    }
                    else if (dtM.Rows[0]["nTrialBal"].ToString() == "1")
                    {
                        kd.SelFieldsText(150, 151);
                        kd.SelStrikeout(true);
                    }
                    
                }
            }
            // In combined mode nothing is shown; the part's text goes to the shared clsCommon
            // buffers instead.
            if (bReportFor704)
            {
                

                // An empty control adds nothing to the combined report. Otherwise the part's RTF
                // is appended to bd1Kd, and then the RTF of the emptied control is appended after
                // it.
                if (kd.ctl.Text != "")
                {
                    // Save writes the whole document as RTF text into clsCommon.bdKd. That string
                    // is emptied after each append, so it never carries text into the next save.
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd = clsCommon.bd1Kd + clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    // DoEvents runs between the two saves, so queued window messages are handled
                    // while the combined report grows.
                    Application.DoEvents();
                    kd.ctl.Text = "";
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd = clsCommon.bd1Kd + clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    Application.DoEvents();
                    // The footer is set only when there was text to save.
                    kd.SetPageNo(TXTextControl.HeaderFooterType.FooterAllPages, "Seal and Signature of Auditor-", 1,
TXTextControl.HorizontalAlignment.Center);
                }


                // The control is cleared so the next part starts from an empty document.
                kd.ctl.Text = "";
            }
            else
            {

                // The footer is set on all pages with the given text and centered, before the
                // header is added and the document is shown.
                kd.SetPageNo(TXTextControl.HeaderFooterType.FooterAllPages, "Seal and Signature of Auditor-", 1,
TXTextControl.HorizontalAlignment.Center);
                // The letterhead header is added only when the part is shown on its own, not when
                // it goes into the combined report.
                FrmLetterHeadMaster p = new FrmLetterHeadMaster();
                // SetHeader receives the same object before ShowWord, so the header is in place
                // when the document is shown.
                p.SetHeader(kd);
                kd.ShowWord();
            }


        }

        /// <summary>
        /// Appends newValue to oldValue with ", " between them. Blank values are skipped: ("Area",
        /// "City") gives "Area, City", ("", "City") gives "City", and ("Area", "  ") gives "Area".
        /// </summary>
        private string GetAddressValue(string oldValue, string newValue)
        {
            // Only this test trims. The value that is added keeps its own spaces, so ("Area", "
            // City") gives "Area,  City" with two spaces.
            if (newValue.Trim().Length == 0)
                return oldValue;
            // A blank oldValue is replaced, not extended, so ("  ", "City") gives "City" without
            // the leading spaces.
            if (oldValue.Trim().Length > 0)
                return oldValue + ", " + newValue;

            return newValue;
        }

    }


}
