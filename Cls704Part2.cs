/*
 * Fills a report template with one client's data for the financial year `clsCommon.nFyear`, then
 * either shows the result or appends it as RTF to a shared buffer. `Report704Part2` reads the
 * client selected by `clsCommon.vCodeNo` from one table after another through `clsDBConnection`.
 * It writes each value into numbered tables of the document held by `kd.ctl`, a TX Text Control
 * whose tables, selection and `Save` are used directly. One `DataTable` variable is reused for
 * most queries. Cell groups that only receive a mark on a match are blanked first, so unmatched
 * options end up empty. `GetAddressValue` joins non-blank address parts with commas.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ValraNex
{
    class Cls704Part2
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Builds the whole report in one pass. When `bReportFor704` is true, nothing is displayed:
        /// the filled document is appended to `clsCommon.bd1Kd` and the control is then cleared.
        /// When it is false, the document is opened for viewing at the end.
        /// </summary>
        public void Report704Part2(bool bReportFor704)
        {
            //reportfor 704 Means Merge 704 1 and 2 part DAta

            DataTable dtCompany = new DataTable();
            DataTable dtAuditInfo = new DataTable();
            clsDBConnection sCon = new clsDBConnection();
            int r = 0;


            // Pending window messages are only pumped here in merge mode. Both modes pump them
            // again after the template is opened.
            if (bReportFor704 == true)
            {
                Application.DoEvents();
            }


            // `SetReg` runs before the template file under the application's reports folder is
            // opened. Every later step writes into that opened template.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\frmPart2.BRAVETIX");

            Application.DoEvents();
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // Without a client master row the method returns right after opening the template. It
            // then neither saves into the merge buffers nor shows anything, in either mode.
            dtCompany = sCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (dtCompany.Rows.Count == 0)
                return;
            // The period start is the later of the registration date and 1 April of the year. For
            // example, `nFyear` 2023 gives "2023".Substring(2, 2) = "23", so the text "01/04/23"
            // is parsed by `Convert.ToDateTime` using the current culture. A registration on
            // 15/06/2023 then prints "15/06/23"; an empty `cDateReg` prints "01/04/23".
            if (dtCompany.Rows[0]["cDateReg"] + "" != "")
            {
                if (Convert.ToDateTime(dtCompany.Rows[0]["cDateReg"]) > Convert.ToDateTime("01/04/" + clsCommon.nFyear.ToString().Substring(2, 2)))
                    kd.TableText(100, 1, 5, Convert.ToDateTime(dtCompany.Rows[0]["cDateReg"]).ToString("dd/MM/yy"));
                else
                    kd.TableText(100, 1, 5, "01/04/" + clsCommon.nFyear.ToString().Substring(2, 2));
            }
            else
            {
                kd.TableText(100, 1, 5, "01/04/" + clsCommon.nFyear.ToString().Substring(2, 2));
            }

            kd.TableText(119, 1, 3, dtCompany.Rows[0]["cEmail"] + "");
            kd.TableText(119, 2, 3, dtCompany.Rows[0]["cMobNo"] + "");
            kd.TableText(122, 2, 3, dtCompany.Rows[0]["cTradeName"] + "");

            // The period end uses the next year's last two digits. With `nFyear` 2023 this gives
            // "31/03/24".
            kd.TableText(100, 1, 7, "31/03/" + (clsCommon.nFyear + 1).ToString().Substring(2, 2));
            kd.TableText(100, 1, 2, Convert.ToString(dtCompany.Rows[0]["cTINNO"]));
            // The PAN text is handed to `clsCommon.FillBlockText` for table 121, row 3, together
            // with 13 and false, instead of a single `TableText` call.
            clsCommon.FillBlockText(kd, Convert.ToString(dtCompany.Rows[0]["cPANNO"]), 121, 3, 13, false);
            kd.TableText(122, 1, 3, Convert.ToString(dtCompany.Rows[0]["cClientName"]));


            dtAuditInfo = sCon.setDataSet("Select * from tblAuditBusInfo  where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            if (dtAuditInfo.Rows.Count > 0)
            {
                // Only when `cChangeAddress` is the text "0" is the client master address written.
                // It is built by folding eight columns through `GetAddressValue`, so blank parts
                // add no stray commas.
                if (dtAuditInfo.Rows[0]["cChangeAddress"] + "" == "0")
                {
                    string Address = "";

                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cBldNo"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cBldName"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cStreet"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cArea"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cCity"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cPIN"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cDistrict"].ToString());
                    Address = GetAddressValue(Address, dtCompany.Rows[0]["cState"].ToString());

                    kd.TableText(122, 3, 3, Address);
                }

                // Reading `cChangeAddPlace` happens before `dtAuditInfo` is overwritten by the
                // next query. `tblAuditBusInfo` is therefore queried again further down.
                if (dtAuditInfo.Rows[0]["cChangeAddPlace"] + "" == "0")
                {
                    // `r` starts at 2 because each pass puts the selection at the start of row
                    // r-1, column 7 of table 101 and adds one row after it, then fills row r. For
                    // the first place, the row added after row 1 becomes row 2; for the second,
                    // one is added after row 2, and so on.
                    r = 2;
                    dtAuditInfo = sCon.setDataSet("Select * From tblGeneralInfoPlace  where nCodeNo= " + clsCommon.vCodeNo + " order by nID", "DATA");
                    if (dtAuditInfo.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
                        {
                            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(r - 1, 7).Start;
                            kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                            kd.TableText(101, r, 1, Convert.ToString(i + 1));
                            kd.TableText(101, r, 2, dtAuditInfo.Rows[i]["cName"].ToString());
                            kd.TableText(101, r, 3, Convert.ToString(dtAuditInfo.Rows[i]["cBName"]));
                            // Street and area share one cell, joined by a comma. If both are empty
                            // the cell shows just ",".
                            kd.TableText(101, r, 4, Convert.ToString(dtAuditInfo.Rows[i]["cStreet"]) + "," + Convert.ToString(dtAuditInfo.Rows[i]["cArea"]));
                            kd.TableText(101, r, 5, Convert.ToString(dtAuditInfo.Rows[i]["cCity"]));
                            kd.TableText(101, r, 6, Convert.ToString(dtAuditInfo.Rows[i]["cPIN"]));
                            kd.TableText(101, r, 7, Convert.ToString(dtAuditInfo.Rows[i]["cDistrict"]));
                            r++;
                        }

                    }
                }
            }


            // These four cells of table 151 are blanked here. They are only filled later, for a
            // "Luxury Act,1987" row, so without a match they stay empty rather than keeping
            // template text.
            kd.TableText(151, 1, 4, "");
            kd.TableText(151, 1, 6, "");
            kd.TableText(151, 2, 4, "");
            kd.TableText(151, 2, 6, "");

            dtAuditInfo = sCon.setDataSet("Select * From tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "DATA");
            // Only the first nine rows (i = 0 to 8) are read; the break at `i > 8` drops the rest.
            // Each row is matched by its exact `cSpecifyName`. "Luxury Act,1975" and any unknown
            // name write nothing. If two rows share a name, the later one overwrites the same
            // cells.
            for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
            {
                if (i > 8)
                {
                    break;
                }
                switch (dtAuditInfo.Rows[i]["cSpecifyName"] + "")
                {
                    case "P.T.Act,1975":
                        kd.TableText(124, 1, 3, dtAuditInfo.Rows[i]["cRegNo"] + "");
                        // The effective date is written as the column's `ToString()` text, with no
                        // date formatting applied.
                        if (dtAuditInfo.Rows[i]["cEffectDate"].ToString() != "")
                        {
                            string dt = dtAuditInfo.Rows[i]["cEffectDate"].ToString();
                            kd.TableText(124, 2, 3, dt);
                        }

                        break;
                    case "Luxury Act,1975":
                        break;
                    case "Luxury Act,1987":
                        kd.TableText(190, 1, 3, dtAuditInfo.Rows[i]["cRegNo"] + "");
                        break;
                    case "Entry Tax on Goods Act,2002":
                        kd.TableText(152, 1, 3, dtAuditInfo.Rows[i]["cRegNo"] + "");
                        break;
                    case "Sugarcane Purchase Tax Act,1962":
                        kd.TableText(152, 2, 3, dtAuditInfo.Rows[i]["cRegNo"] + "");
                        break;
                    case "Service Tax":
                        kd.TableText(152, 7, 3, dtAuditInfo.Rows[i]["cRegNo"] + "");
                        break;

                }
            }

            // Eligibility and entitlement certificate numbers come only from the first matching
            // row.
            dtAuditInfo = sCon.setDataSet("Select * from tblAuditTable1 where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear ="
                 + clsCommon.nFyear, "tblAuditTable1");
            if (dtAuditInfo.Rows.Count > 0)
            {
                kd.TableText(152, 3, 3, dtAuditInfo.Rows[0]["cEligiCerNo"].ToString());
                kd.TableText(152, 4, 3, dtAuditInfo.Rows[0]["cEntiCerNo"].ToString());
            }

            // `r` is reset to 2 for the same append pattern on table 130 used for table 101. `st`
            // is declared here but only filled inside the general-info block below.
            r = 2;
            string st = "";
            dtAuditInfo = sCon.setDataSet("Select * From  tblAuditGenInfoUnits   where  nCodeNo = " + clsCommon.vCodeNo +
                                        " and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            if (dtAuditInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(130).Cells.GetItem(r - 1, 7).Start;
                    kd.ctl.Tables.GetItem(130).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(130, r, 1, Convert.ToString(i + 1));
                    kd.TableText(130, r, 2, Convert.ToString(dtAuditInfo.Rows[i]["cUnits"]));
                    kd.TableText(130, r, 3, Convert.ToString(dtAuditInfo.Rows[i]["cFloor"]) + "," + Convert.ToString(dtAuditInfo.Rows[i]["cBuildName"]));
                    // Plot number, street and address are joined with commas even when some are
                    // empty. Empty values still leave their separators.
                    kd.TableText(130, r, 4, Convert.ToString(dtAuditInfo.Rows[i]["cPlotNo"]) + "," + Convert.ToString(dtAuditInfo.Rows[i]["cStreet"])
                                            + "," + dtAuditInfo.Rows[i]["cAddress"]);
                    kd.TableText(130, r, 5, Convert.ToString(dtAuditInfo.Rows[i]["cCity"]));
                    kd.TableText(130, r, 6, Convert.ToString(dtAuditInfo.Rows[i]["cPIN"]));
                    kd.TableText(130, r, 7, Convert.ToString(dtAuditInfo.Rows[i]["cDistrict"]));
                    r++;
                }

            }



            // Tables 126 and 150 are blanked here. They are filled only by the business-info and
            // other-act steps below, and only when the data matches.
            kd.TableText(126, 1, 4, "");
            kd.TableText(126, 1, 6, "");
            kd.TableText(126, 2, 4, "");
            kd.TableText(126, 2, 6, "");
            kd.TableText(150, 1, 4, "");
            kd.TableText(150, 1, 6, "");

            // The software name and version are joined with "-". Text from `tblAuditSpecify` goes
            // into row 16 only when a general-info row exists; otherwise row 16 is left untouched.
            dtAuditInfo = sCon.setDataSet("Select * from tblAuditGenInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "  ", "DATA");
            if (dtAuditInfo.Rows.Count > 0)
            {
                kd.TableText(145, 9, 3, dtAuditInfo.Rows[0]["cNameofSoftware"] + "-" + dtAuditInfo.Rows[0]["cVersionSoftware"]);
                kd.TableText(145, 10, 3, dtAuditInfo.Rows[0]["cAccSoftware"] + "");
                kd.TableText(145, 12, 3, dtAuditInfo.Rows[0]["cValuationStock"] + "");
                kd.TableText(145, 13, 3, dtAuditInfo.Rows[0]["cAccSystem"] + "");
                kd.TableText(145, 14, 3, dtAuditInfo.Rows[0]["cProductLine"] + "");
                kd.TableText(145, 15, 3, dtAuditInfo.Rows[0]["cBusinessAct"] + "");
                dtAuditInfo = sCon.setDataSet("select * From tblAuditSpecify  where (cTableID='GeneralInfo') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "DATA");
                // Collects every `cDesc` with a comma between entries, with no leading comma. For
                // example, "A" and "B" give "A,B", and no rows leave `st` as "".
                for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
                {
                    if (st == "")
                    {
                        st = dtAuditInfo.Rows[i]["cDesc"] + "";
                    }
                    else
                    {
                        st = st + "," + dtAuditInfo.Rows[i]["cDesc"];
                    }
                }
                kd.TableText(145, 16, 3, st);
            }



            // This re-reads `tblAuditBusInfo` because `dtAuditInfo` was replaced by later queries.
            dtAuditInfo = sCon.setDataSet("Select * from tblAuditBusInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            if (dtAuditInfo.Rows.Count > 0)
            {
                kd.TableText(145, 1, 3, dtAuditInfo.Rows[0]["cBAcitvity"] + "");
                string s = dtAuditInfo.Rows[0]["cCommodity"] + "";

                // `cCommodity` holds up to five '^'-separated entries for rows 3 to 7, column 2.
                // `Split` always returns at least one element, so row 3 is always written, as ""
                // for an empty value. "X^Y" fills rows 3 and 4. A sixth entry or more is ignored.
                string[] s1 = s.Split('^');

                if (s1.Length > 0) kd.TableText(145, 3, 2, s1[0].ToString());
                if (s1.Length > 1) kd.TableText(145, 4, 2, s1[1].ToString());
                if (s1.Length > 2) kd.TableText(145, 5, 2, s1[2].ToString());
                if (s1.Length > 3) kd.TableText(145, 6, 2, s1[3].ToString());
                if (s1.Length > 4) kd.TableText(145, 7, 2, s1[4].ToString());



                // `nScheduleEnt` follows the same '^' layout, written to column 3 of rows 3 to 7.
                s = dtAuditInfo.Rows[0]["nScheduleEnt"] + "";

                s1 = s.Split('^');

                if (s1.Length > 0) kd.TableText(145, 3, 3, s1[0].ToString());
                if (s1.Length > 1) kd.TableText(145, 4, 3, s1[1].ToString());
                if (s1.Length > 2) kd.TableText(145, 5, 3, s1[2].ToString());
                if (s1.Length > 3) kd.TableText(145, 6, 3, s1[3].ToString());
                if (s1.Length > 4) kd.TableText(145, 7, 3, s1[4].ToString());

                // After `SelTableCell` for table 145, row 3, column 2, the current selection's
                // paragraph alignment is set to right.
                kd.SelTableCell(145, 3, 2);
                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;


                kd.TableText(145, 8, 3, dtAuditInfo.Rows[0]["cBAddress"] + "");
                kd.SetFieldText(126, dtAuditInfo.Rows[0]["nWCapital"] + "");

                kd.TableText(127, 1, 3, dtAuditInfo.Rows[0]["cECNo"] + "");
                if (dtAuditInfo.Rows[0]["cECDate"] + "" != "")
                {
                    string dt = dtAuditInfo.Rows[0]["cECDate"].ToString();
                    kd.TableText(127, 2, 3, dt);
                }

                // `nTaxReturns` "0" marks column 4 with "a" and "1" marks column 6. Any other
                // value leaves both cells blank.
                kd.TableText(150, 1, 4, dtAuditInfo.Rows[0]["nTaxReturns"] + "" == "0" ? "a" : "");
                kd.TableText(150, 1, 6, dtAuditInfo.Rows[0]["nTaxReturns"] + "" == "1" ? "a" : "");
                kd.TableText(152, 5, 3, dtAuditInfo.Rows[0]["cECCNo"] + "");
                kd.TableText(152, 6, 3, dtAuditInfo.Rows[0]["cIECCode"] + "");
            }

            // The count of units rows for this client and year with `nWhSepBooks` = 1 is written
            // as returned by `ExecuteResult`.
            kd.TableText(129, 1, 3, sCon.ExecuteResult("Select count(*) From  tblAuditGenInfoUnits   where  nCodeNo = " + clsCommon.vCodeNo +
                                        " and nFinYear=" + clsCommon.nFyear + "and nWhSepBooks=1 "));

            // This second pass over the other-act rows has no nine-row cap. For "P.T.Act,1975" and
            // "Luxury Act,1987", `nReturnFiled` and `nPaymentMade` of 1 mark column 4 and of 2
            // mark column 6, in rows 1 and 2 respectively.
            dtAuditInfo = sCon.setDataSet("Select * from tblAuditBusInfoOAct where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
            {
                switch (dtAuditInfo.Rows[i]["cSpecifyName"] + "")
                {
                    case "P.T.Act,1975":
                        kd.TableText(126, 1, 4, dtAuditInfo.Rows[i]["nReturnFiled"] + "" == "1" ? "a" : "");
                        kd.TableText(126, 1, 6, dtAuditInfo.Rows[i]["nReturnFiled"] + "" == "2" ? "a" : "");
                        kd.TableText(126, 2, 4, dtAuditInfo.Rows[i]["nPaymentMade"] + "" == "1" ? "a" : "");
                        kd.TableText(126, 2, 6, dtAuditInfo.Rows[i]["nPaymentMade"] + "" == "2" ? "a" : "");
                        break;
                    case "Luxury Act,1987":
                        kd.TableText(151, 1, 4, dtAuditInfo.Rows[i]["nReturnFiled"] + "" == "1" ? "a" : "");
                        kd.TableText(151, 1, 6, dtAuditInfo.Rows[i]["nReturnFiled"] + "" == "2" ? "a" : "");
                        kd.TableText(151, 2, 4, dtAuditInfo.Rows[i]["nPaymentMade"] + "" == "1" ? "a" : "");
                        kd.TableText(151, 2, 6, dtAuditInfo.Rows[i]["nPaymentMade"] + "" == "2" ? "a" : "");
                        break;
                }
            }


            // These option cells in tables 131 to 137 are blanked before the flags below set only
            // the matching ones to "a".
            kd.TableText(131, 1, 3, "");
            kd.TableText(131, 1, 5, "");
            kd.TableText(131, 1, 7, "");
            kd.TableText(131, 1, 9, "");
            kd.TableText(131, 2, 3, "");
            kd.TableText(131, 2, 5, "");
            kd.TableText(131, 2, 7, "");
            kd.TableText(131, 2, 9, "");

            kd.TableText(132, 1, 3, "");
            kd.TableText(132, 1, 5, "");
            kd.TableText(132, 1, 7, "");

            kd.TableText(133, 1, 3, "");
            kd.TableText(133, 1, 5, "");
            kd.TableText(133, 1, 5, "");
            kd.TableText(133, 2, 3, "");
            kd.TableText(133, 2, 5, "");

            kd.TableText(136, 2, 2, "");
            kd.TableText(136, 2, 3, "");
            kd.TableText(136, 2, 4, "");
            kd.TableText(136, 2, 5, "");
            kd.TableText(136, 2, 6, "");
            kd.TableText(137, 2, 2, "");
            kd.TableText(137, 2, 3, "");


            // This query filters by client only, not by year. Only the first row is read; each
            // flag equal to "1" writes "a" into its cell.
            dtAuditInfo = sCon.setDataSet("Select * from tblGeneralInfo where nCodeNo = " + clsCommon.vCodeNo, "DATA");
            if (dtAuditInfo.Rows.Count > 0)
            {
                kd.TableText(131, 1, 3, dtAuditInfo.Rows[0]["nMManuf"] + "" == "1" ? "a" : "");
                kd.TableText(131, 1, 5, dtAuditInfo.Rows[0]["nMRest"] + "" == "1" ? "a" : "");
                kd.TableText(131, 1, 7, dtAuditInfo.Rows[0]["nMResaller"] + "" == "1" ? "a" : "");
                kd.TableText(131, 1, 9, dtAuditInfo.Rows[0]["nMWhol"] + "" == "1" ? "a" : "");
                kd.TableText(131, 2, 3, dtAuditInfo.Rows[0]["nMRetail"] + "" == "1" ? "a" : "");
                kd.TableText(131, 2, 7, dtAuditInfo.Rows[0]["nMImport"] + "" == "1" ? "a" : "");
                kd.TableText(132, 1, 3, dtAuditInfo.Rows[0]["nMWork"] + "" == "1" ? "a" : "");
                kd.TableText(132, 1, 5, dtAuditInfo.Rows[0]["nMPSI"] + "" == "1" ? "a" : "");
                kd.TableText(132, 1, 7, dtAuditInfo.Rows[0]["nMJob"] + "" == "1" ? "a" : "");
                kd.TableText(133, 1, 5, dtAuditInfo.Rows[0]["nMMand"] + "" == "1" ? "a" : "");
                // "Others" is written if any of the export, leasing or commission flags is "1" or
                // `cMOther` has any text. Otherwise the cell is left as the template has it.
                if (dtAuditInfo.Rows[0]["nMExport"] + "" == "1" || dtAuditInfo.Rows[0]["nMLeas"] + "" == "1" ||

                    dtAuditInfo.Rows[0]["nMComm"] + "" == "1" || dtAuditInfo.Rows[0]["cMOther"] + "" != "")
                    kd.TableText(134, 1, 3, "Others");

            }

            // The status is compared against six exact strings, each with its own cell.
            kd.TableText(136, 2, 2, dtCompany.Rows[0]["cStatus"] + "" == "Proprietorship" ? "a" : "");
            kd.TableText(136, 2, 4, dtCompany.Rows[0]["cStatus"] + "" == "Partnership Firm" ? "a" : "");
            kd.TableText(136, 2, 5, dtCompany.Rows[0]["cStatus"] + "" == "HUF" ? "a" : "");
            kd.TableText(136, 2, 6, dtCompany.Rows[0]["cStatus"] + "" == "Private Limited" ? "a" : "");
            kd.TableText(137, 2, 2, dtCompany.Rows[0]["cStatus"] + "" == "Public Limited" ? "a" : "");
            kd.TableText(137, 2, 3, dtCompany.Rows[0]["cStatus"] + "" == "Cooperative Society" ? "a" : "");
            // Any status matching none of the six, including an empty one, marks table 137, row 2,
            // column 4 instead.
            if (dtCompany.Rows[0]["cStatus"] + "" != "Proprietorship" && dtCompany.Rows[0]["cStatus"] + "" != "Partnership Firm"
                    && dtCompany.Rows[0]["cStatus"] + "" != "HUF" && dtCompany.Rows[0]["cStatus"] + "" != "Private Limited" && dtCompany.Rows[0]["cStatus"] + "" != "Public Limited"
                    && dtCompany.Rows[0]["cStatus"] + "" != "Cooperative Society")
            {
                kd.TableText(137, 2, 4, "a");
            }
            else
            {
                kd.TableText(137, 2, 4, "");
            }
            int row = 1;
            // Collapses the selection to zero length, so what is left selected from earlier steps,
            // such as the right-aligned cell, is no longer a range before rows are added.
            kd.ctl.Selection.Length = 0;
            dtAuditInfo = sCon.setDataSet("Select * from tblAuditOtherInfo where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "DATA");
            for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
            {

                // Here `row` starts at 1 and a row is added after row `row` before row `row`
                // itself is filled. Table 103's data therefore begins in row 1, unlike tables 101
                // and 130.
                kd.AddTableRow(103, row, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(103, row, 1, (i + 1).ToString() + ".");
                // `cCode` is passed to `clsCommon.FillBlockText` for table 103, row `row`, with 2,
                // 6 and true. The next values start at column 7.
                clsCommon.FillBlockText(kd, Convert.ToString(dtAuditInfo.Rows[i]["cCode"]), 103, row, 2, 6, true);
                kd.TableText(103, row, 7, dtAuditInfo.Rows[i]["cACode"] + "");
                kd.TableText(103, row, 8, dtAuditInfo.Rows[i]["nTurnover"] + "");
                kd.TableText(103, row, 9, dtAuditInfo.Rows[i]["nTax"] + "");
                row++;

            }
            // Bank rows start at row 2, with the serial number in column 2 rather than column 1.
            row = 2;
            dtAuditInfo = sCon.setDataSet("Select * from tblGeneralInfoBank where nCodeNo = " + clsCommon.vCodeNo, "DATA");
            for (int i = 0; i < dtAuditInfo.Rows.Count; i++)
            {
                kd.AddTableRow(148, row, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(148, row, 2, (i + 1).ToString() + ".");
                kd.TableText(148, row, 3, dtAuditInfo.Rows[i]["cBankName"] + "");

                // An empty BSR code falls back to the branch name in the same column.
                if (dtAuditInfo.Rows[i]["cBSRCode"] + "" != "")
                    kd.TableText(148, row, 4, dtAuditInfo.Rows[i]["cBSRCode"] + "");
                else
                    kd.TableText(148, row, 4, dtAuditInfo.Rows[i]["cBranchName"] + "");

                kd.TableText(148, row, 5, dtAuditInfo.Rows[i]["cAcNo"] + "");
                row++;

            }


            // Merge mode saves only a document that has text. It appends a page break, saves it as
            // RTF into `clsCommon.bdKd`, adds that to `clsCommon.bd1Kd` and empties `bdKd` for the
            // next use. The control's text is then cleared and the footer and header are set again
            // on the emptied document.
            if (bReportFor704 == true)
            {
                if (kd.ctl.Text != "")
                {
                    kd.AddPageBreak();
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RichTextFormat);
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";
                    Application.DoEvents();
                }
                kd.ctl.Text = "";
                kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                FrmLetterHeadMaster ltt = new FrmLetterHeadMaster();
                ltt.SetHeader(kd);


            }
            else
            {
                // In viewing mode the footer and letter-head header are set on the filled document
                // before `ShowWord` is called.
                kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
                FrmLetterHeadMaster ltt = new FrmLetterHeadMaster();
                ltt.SetHeader(kd);
                kd.ShowWord();
            }

        }


        DataSet dSet = new DataSet();

        /// <summary>
        /// Appends `newValue` to `oldValue` with ", " between them, skipping parts that are empty
        /// or only whitespace. For example, "" and "12" give "12"; "12" and "Main St" give "12,
        /// Main St"; "12" and " " stay "12". The untrimmed `newValue` is what gets appended.
        /// </summary>
        private string GetAddressValue(string oldValue, string newValue)
        {
            if (newValue.Trim().Length == 0)
                return oldValue;
            else if (oldValue.Trim().Length > 0)
                return oldValue + ", " + newValue;
            else
                return newValue;
        }
    }
}
