/*
 * Fills a report template with one client's registration details and then displays it. ReportFormA
 * reads the client picked by clsCommon.vCodeNo from a series of tables: client master, managers,
 * places of business, general info, other acts, owners, registration and commodities. It turns
 * each result into text and passes it to kd with numeric position arguments. Two DataSets are
 * cleared and refilled before each query, so every block sees only the rows of its own query. The
 * three setup calls on kd come first, every data write depends on the client master holding a row
 * for the code, and the letterhead and display calls run last either way.
 */
using System;
using System.Data;

namespace ValraNex {

    class ClsRptFormA {
        /// <summary>
        /// A single kd instance lives with each ClsRptFormA object, and ReportFormA calls FileOpen
        /// on it again at the start of every run.
        /// </summary>
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Runs the whole report in one pass and returns nothing. The only user interaction is the
        /// optional date dialog, and the last call hands the result to kd.ShowWord.
        /// </summary>
        public void ReportFormA() {
            DataSet dsClient = new System.Data.DataSet();
            // One clsDBConnection serves every query in this method.
            clsDBConnection dblFormA = new clsDBConnection();
            clsCommon clsFormA = new clsCommon();
            DataSet dsCommon = new System.Data.DataSet();
            DateTime dtdate;
            string cDate;
            // nRes receives the option value that decides whether the date dialog is shown.
            double nRes = 0;

            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template path is the application's startup folder plus reports\Report
            // Form-A.bravetix, so the file has to sit in a reports subfolder beside the
            // executable.
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + @"\reports\Report Form-A.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            string strAddBussiness = "";
            string strlanguage = "";
            string strManager = "";

            dsClient.Clear();
            // The client code is concatenated straight into the SQL without quotes, so
            // clsCommon.vCodeNo has to hold a numeric value for the statement to parse. Merge adds
            // the rows under the table name tblClientMaster.
            dsClient.Merge(dblFormA.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // With no client row nothing is filled and control goes straight to the letterhead and
            // display. If several rows match, only row 0 is used.
            if (dsClient.Tables["tblClientMaster"].Rows.Count > 0) {
                kd.SetFieldText(101, dsClient.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(103, dsClient.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(104, dsClient.Tables["tblClientMaster"].Rows[0]["cState"].ToString());

                //to show address to client
                strAddBussiness = dsClient.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString() + "," + dsClient.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString()
                + "," + dsClient.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString() + "," + dsClient.Tables["tblClientMaster"].Rows[0]["cArea"].ToString()
                + "," + dsClient.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                // The five parts are always joined with four commas, so empty parts leave gaps
                // such as ",,". Only one leading comma is dropped: an empty cBldNo with building
                // name A gives ",A,..." and then "A,...".
                if (strAddBussiness.Substring(0, 1) == ",") {
                    strAddBussiness = strAddBussiness.Substring(1, strAddBussiness.Length - 1);
                }

                // Rows 2 and 3 of column 3 get the signatory line and the joined address. The
                // designation follows a fixed "Authorized Signatory," prefix.
                kd.TableText(101, 2, 3, "Authorized Signatory," + dsClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.TableText(101, 3, 3, strAddBussiness);
                kd.SetFieldText(110, dsClient.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(111, dsClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());

                #region DatePlace
                // The query matches only rows where nDtPlace is 1, so it yields 1 or nothing. A
                // null result becomes an empty string before Program.val, and any value other than
                // 1 takes the else branch, which uses today's date.
                nRes = Program.val(dblFormA.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nRes == 1) {
                    FrmDatePlace fd = new FrmDatePlace();

                    // ShowDialog blocks until the form closes. The date is then read from the
                    // shared clsCommon.cDate, and an empty value leaves field 112 unset.
                    fd.ShowDialog();
                    if (clsCommon.cDate != "") {
                        // Convert.ToDateTime parses cDate using the current culture and throws if
                        // the text is not a date.
                        dtdate = System.Convert.ToDateTime(clsCommon.cDate);
                        // Built as zero-padded day, slash, zero-padded month, slash, four-digit
                        // year. Day 5 of month 3 therefore starts "05/03/", whatever the machine's
                        // short date format is.
                        cDate = dtdate.Date.ToString("dd") + "/" + dtdate.Date.ToString("MM") + "/" + dtdate.Date.ToString("yyyy");
                        kd.SetFieldText(112, cDate.ToString());
                    }
                }
                else {
                    // Without the option, today's date is written in the same dd/MM/yyyy layout.
                    dtdate = System.DateTime.Now;
                    cDate = dtdate.Date.ToString("dd") + "/" + dtdate.Date.ToString("MM") + "/" + dtdate.Date.ToString("yyyy");
                    kd.SetFieldText(112, cDate.ToString());
                }
                #endregion
                // DataSet.Clear empties the rows of every table in dsClient but keeps the schema.
                // After this point the client master row is gone, and the manager count below
                // reflects only the next query.
                dsClient.Clear();
                strManager = "";

                dsClient.Merge(dblFormA.setDataSet("Select * from tblBusManager where ncodeNo= " + clsCommon.vCodeNo + " ", "tblBusManager"));
                if (dsClient.Tables["tblBusManager"].Rows.Count > 0) {
                    for (int i = 0; i < dsClient.Tables["tblBusManager"].Rows.Count; i++) {
                        // Every name gets a comma in front of it. For managers A and B the text
                        // becomes ",A,B", and the strip below leaves "A,B".
                        strManager = strManager + "," + dsClient.Tables["tblBusManager"].Rows[i]["cMName"].ToString();
                    }
                    if (strManager != "") {
                        if (strManager.Substring(0, 1) == ",") {
                            strManager = strManager.Substring(1, strManager.Length - 1);
                        }
                    }
                    // All manager names go into row 1, column 3, as one comma-separated string.
                    kd.TableText(101, 1, 3, strManager);
                }

                dsCommon.Clear();
                strAddBussiness = "";
                dsCommon.Clear();
                // This is the first of three queries on tblGeneralInfoPlace: places in Maharashtra
                // whose type is not WAREHOUSE. Ucase against upper-case literals makes both
                // comparisons ignore the case stored in the table.
                dsCommon.Merge(dblFormA.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and Ucase(cState) = 'MAHARASHTRA' and Ucase(Ctype) <>'WAREHOUSE'", "tblGeneralInfoPlace"));

                if (dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count > 0) {
                    for (int i = 0; i < dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count; i++) {
                        // Each place starts with a space and its 1-based number. The name follows
                        // after a space, and every other non-empty part follows after " ,". A
                        // first row with name A and city B gives " 1 A ,B" plus a newline.
                        strAddBussiness = strAddBussiness + " " + Convert.ToString(i+1);
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " " + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString();
                        }
                        // The newline ends each entry, so the list shows one place per line and
                        // keeps a trailing newline.
                        strAddBussiness = strAddBussiness + "\n";
                    }
                    // The Maharashtra non-warehouse list goes to row 4, column 3.
                    kd.TableText(101, 4, 3, strAddBussiness);
                }
                dsClient.Clear();
                strAddBussiness = "";
                dsCommon.Clear();
                // Same layout as above, but only warehouse-type places in Maharashtra, written to
                // row 5.
                dsCommon.Merge(dblFormA.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and Ucase(cState) = 'MAHARASHTRA' and Ucase(Ctype) ='WAREHOUSE'", "tblGeneralInfoPlace"));
                if (dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count > 0) {
                    for (int i = 0; i < dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count; i++) {
                        strAddBussiness = strAddBussiness + " " + Convert.ToString(i+1);
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " " + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString();
                        }
                        strAddBussiness = strAddBussiness + "\n";
                    }
                    kd.TableText(101, 5, 3, strAddBussiness);
                }

                strAddBussiness = "";
                dsCommon.Clear();
                // Places in any other state, of any type, go to row 6 in the same numbered layout.
                dsCommon.Merge(dblFormA.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and Ucase(cState) <> 'MAHARASHTRA' ", "tblGeneralInfoPlace"));
                if (dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count > 0) {
                    for (int i = 0; i < dsCommon.Tables["tblGeneralInfoPlace"].Rows.Count; i++) {
                        strAddBussiness = strAddBussiness + " " +  Convert.ToString(i+1);
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " " + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString();
                        }
                        if (dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " ," + dsCommon.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString();
                        }
                        strAddBussiness = strAddBussiness + "\n";
                    }
                    kd.TableText(101, 6, 3, strAddBussiness);
                }
                //cst General 
                dsClient.Clear();
                // Only the first tblCSTGInfo row is read. Its values fill rows 8 to 12 and 14 of
                // column 3, and cFSale goes to position 103, row 2, column 2.
                dsClient.Merge(dblFormA.setDataSet("Select * from tblCSTGInfo where ncodeNo= " + clsCommon.vCodeNo + " ", "tblCSTGInfo"));
                if (dsClient.Tables["tblCSTGInfo"].Rows.Count > 0) {
                    kd.TableText(101, 8, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cMainly"].ToString());
                    kd.TableText(101, 9, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cWholly"].ToString());
                    kd.TableText(101, 10, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cPartly1"].ToString());
                    kd.TableText(101, 11, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cPartly2"].ToString());
                    kd.TableText(101, 12, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cPartly3"].ToString());
                    kd.TableText(101, 14, 3, dsClient.Tables["tblCSTGInfo"].Rows[0]["cMembers"].ToString());
                    kd.TableText(103, 2, 2, dsClient.Tables["tblCSTGInfo"].Rows[0]["cFSale"].ToString());
                }
                strAddBussiness = "";
                dsCommon.Clear();
                // Unlike the other queries, this one also filters by clsCommon.nFyear, so only
                // rows for that financial year are listed.
                dsCommon.Merge(dblFormA.setDataSet("select * from tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblAuditBusInfoOAct"));
                if (dsCommon.Tables["tblAuditBusInfoOAct"].Rows.Count > 0) {
                    for (int i = 0; i < dsCommon.Tables["tblAuditBusInfoOAct"].Rows.Count; i++) {
                        // Each entry is numbered. When cActName is non-empty it is written,
                        // followed by ", " and cRegNo, so act A with number R gives " 1 A, R" and
                        // a newline. The list goes to row 13.
                        strAddBussiness = strAddBussiness + " " +  Convert.ToString(i+1);
                        if (dsCommon.Tables["tblAuditBusInfoOAct"].Rows[i]["cActName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + " " + dsCommon.Tables["tblAuditBusInfoOAct"].Rows[i]["cActName"].ToString();
                        }
                        if (dsCommon.Tables["tblAuditBusInfoOAct"].Rows[i]["cActName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + ", " + dsCommon.Tables["tblAuditBusInfoOAct"].Rows[i]["cRegNo"].ToString();
                        }
                        strAddBussiness = strAddBussiness + "\n";
                    }
                    kd.TableText(101, 13, 3, strAddBussiness);
                }
                //Owner with Interest
                dsClient.Clear();
                // irow starts at 3 and the row written is always irow - 1. The first owner
                // therefore lands in row 2 of table 102, and each later owner goes one row further
                // down.
                int irow = 3;
                strAddBussiness = "";
                dsClient.Merge(dblFormA.setDataSet("Select * from tblOwners where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners"));
                if (dsClient.Tables["tblOwners"].Rows.Count > 0) {
                    for (int i = 0; i <= dsClient.Tables["tblOwners"].Rows.Count - 1; i++) {

                        // Before each owner is written, the selection is moved to the start of
                        // column 7 in the current row, and TX Text Control adds one row beneath
                        // it. The table grows by one row per owner: for two owners, rows 2 and 3
                        // are filled and two rows are added.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(irow - 1, 7).Start;
                        kd.ctl.Tables.GetItem(102).Rows.Add(TXTextControl.TableAddPosition.BelowSelectedRow, 1);

                        // Columns 1 to 4 take the 1-based serial, name, age and nEInterest, each
                        // as stored text.
                        kd.TableText(102, irow - 1, 1, System.Convert.ToInt32(i + 1).ToString());
                        kd.TableText(102, irow - 1, 2, dsClient.Tables["tblOwners"].Rows[i]["cName"].ToString());
                        kd.TableText(102, irow - 1, 3, dsClient.Tables["tblOwners"].Rows[i]["cAge"].ToString());
                        kd.TableText(102, irow - 1, 4, dsClient.Tables["tblOwners"].Rows[i]["nEInterest"].ToString());

                        // The owner address is rebuilt from empty for every row, with non-empty
                        // parts joined by bare commas. If cBuildNo is empty the leading comma is
                        // stripped: area A and city C give ",A,C" and then "A,C".
                        strAddBussiness = "";
                        if (dsClient.Tables["tblOwners"].Rows[i]["cBuildNo"].ToString() != "") {
                            strAddBussiness = dsClient.Tables["tblOwners"].Rows[i]["cBuildNo"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cBuildName"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cBuildName"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cArea"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cArea"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cStreet"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cStreet"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cVillage"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cVillage"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cDistrict"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cDistrict"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cCity"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cCity"].ToString();
                        }
                        if (dsClient.Tables["tblOwners"].Rows[i]["cPIN"].ToString() != "") {
                            strAddBussiness = strAddBussiness + "," + dsClient.Tables["tblOwners"].Rows[i]["cPIN"].ToString();
                        }
                        if (strAddBussiness != "") {
                            if (strAddBussiness.Substring(0, 1) == ",") {
                                strAddBussiness = strAddBussiness.Substring(1, strAddBussiness.Length - 1);
                            }
                        }
                        // Column 5 receives the joined address. An owner with no address parts
                        // gets an empty cell.
                        kd.TableText(102, irow - 1, 5, strAddBussiness);
                        irow = irow + 1;
                    }
                }
                
                // "English" is written first as a default. It stays only when no tblRegistration
                // row exists, because a found row always overwrites it, with an empty string when
                // nLanguageID is not 0 to 3.
                kd.TableText(101, 15, 3, "English");
                dsClient.Clear();
                dsClient.Merge(dblFormA.setDataSet("Select * from tblRegistration where ncodeNo= " + clsCommon.vCodeNo + " ", "tblRegistration"));
                if (dsClient.Tables["tblRegistration"].Rows.Count > 0) {
                    if (dsClient.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "0") {
                        strlanguage = "English";
                    }
                    else if (dsClient.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "1") {
                        strlanguage = "Hindi";
                    }
                    else if (dsClient.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "2") {
                        strlanguage = "Marathi";
                    }
                    else if (dsClient.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "3") {
                        // ID 3 takes the language name from cLanguage instead of a fixed word.
                        strlanguage = dsClient.Tables["tblRegistration"].Rows[0]["cLanguage"].ToString();
                    }
                    kd.TableText(101, 15, 3, strlanguage);
                    // cComDate is written unformatted, exactly as the column converts to text.
                    kd.TableText(103, 1, 2, dsClient.Tables["tblRegistration"].Rows[0]["cComDate"].ToString());
                }

                dsClient.Clear();
                // Only the first commodities row is read. Its six columns fill rows 1 to 6 of
                // column 2 at position 105.
                dsClient.Merge(dblFormA.setDataSet("Select * from tblDtlCommodities where ncodeNo= " + clsCommon.vCodeNo + " ", "tblDtlCommodities"));
                if (dsClient.Tables["tblDtlCommodities"].Rows.Count > 0) {
                    kd.TableText(105, 1, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cReSaleComm"].ToString());
                    kd.TableText(105, 2, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cGoodsSaleComm"].ToString());
                    kd.TableText(105, 3, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cMiningComm"].ToString());
                    kd.TableText(105, 4, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cPowerComm"].ToString());
                    kd.TableText(105, 5, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cPackingComm"].ToString());
                    kd.TableText(105, 6, 2, dsClient.Tables["tblDtlCommodities"].Rows[0]["cPowerNamelyComm"].ToString());
                }
                // nPeriodID picks the return label: 1 to 12 gives Monthly, 13 to 16 Quarter, 17 to
                // 18 Half. A value of 14 writes Quarter, and anything outside 1 to 18 writes
                // nothing.
                if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12) {
                    kd.TableText(104, 1, 2, "Monthly");
                }
                else if (clsCommon.nPeriodID >= 13 && clsCommon.nPeriodID <= 16) {
                    kd.TableText(104, 1, 2, "Quarter");
                }
                else if (clsCommon.nPeriodID >= 17 && clsCommon.nPeriodID <= 18) {
                    kd.TableText(104, 1, 2, "Half");
                }
            }
            // These lines sit after the client block, so even without a client row the letterhead
            // is applied through FrmLetterHeadMaster.SetHeader before kd.ShowWord runs as the
            // final step.
            FrmLetterHeadMaster lfrm = new FrmLetterHeadMaster();
            lfrm.SetHeader(kd);
            kd.ShowWord();
        }

        private string cRemoveComm(string cChar) {
            int i;
            string strName = "";
            strName = cChar;
            for (i = 0; i < cChar.Length - 1; i++) {
                if (strName.Substring(i, 1) == ",") {
                    strName = strName.Substring(i, cChar.Length - 1);
                }
            }
            return strName;
        }
    }
}
