/*
 * Fills a prepared Form-II report template with one client's registration data and then displays
 * it. ReportFormII opens the template and reads the client master row keyed by clsCommon.vCodeNo.
 * Only when that row exists does it run a chain of further queries, writing the results into
 * numbered fields and table cells through kd. A tblRegForm row, when found, supplies nId and
 * nAppCk, which key the employee, entry, tax, annexure and signatory lookups. Repeating records
 * grow template tables one row at a time, with J marking the next row, and the bold formatting of
 * filled rows is cleared only after all data is placed.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using TXTextControl;

namespace ValraNex
{
    class ClsRptFormII
    {
        /// <summary>
        /// Shared by ReportFormII and ResetFont, so ResetFont works on whatever template
        /// ReportFormII has opened and filled; it is only called after that filling is done.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Every query result goes through the single DataSet FS, cleared before each merge, so
        /// each step reads only the table it has just loaded, by name.
        /// </summary>
        public void ReportFormII()
        {
            DataSet FS = new DataSet();
            // J holds the table row that the next repeated record is written into; each table
            // section resets it to 2, so filling starts below the first row of that table.
            int J = 0;
            clsDBConnection DBObj = new clsDBConnection();
            clsCommon cObj = new clsCommon();
            double nEmpWages = 0.0;
            // Both stay 0 when no tblRegForm row exists, but they are only read inside the block
            // that assigns them.
            double nId = 0, nAppCk = 0;
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from the application's startup folder, so the reports
            // folder has to sit beside the executable.
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Form-II.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Only index 0 of each array is assigned: a left tab at position 10000; the remaining
            // elements keep their default values.
            int[] nPos = new int[14];
            TabType[] eType = new TabType[7];

            eType[0] = TabType.Left;
            nPos[0] = 10000;

            kd.ctl.Selection.ParagraphFormat.TabPositions = nPos;
            kd.ctl.Selection.ParagraphFormat.TabTypes = eType;
            // DataSet.Clear removes the rows of every table but keeps the tables themselves, so a
            // later merge under the same table name, such as tblRegForm or TblRegFormSubEmployee,
            // starts from an empty table.
            FS.Clear();
            // The second argument matches the name the table is read back under from FS.
            FS.Merge(DBObj.setDataSet("Select *" +
                                        " from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            // Every fill below depends on this client row; with none, only the font reset, header
            // and display steps at the end run.
            if (FS.Tables["tblClientMaster"].Rows.Count > 0)
            {
                kd.SetFieldText(101, FS.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString().ToUpper() ?? "");
                kd.TableText(100, 1, 2, FS.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString().ToUpper() ?? "");
                kd.TableText(100, 1, 4, FS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString().ToUpper() ?? "");
                kd.TableText(100, 2, 2, FS.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString().ToUpper() ?? "");
                kd.TableText(100, 2, 4, FS.Tables["tblClientMaster"].Rows[0]["cArea"].ToString().ToUpper() ?? "");
                kd.TableText(100, 3, 4, FS.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString().ToUpper() ?? "");
                kd.TableText(100, 4, 2, FS.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString().ToUpper() ?? "");
                kd.TableText(121, 1, 2, FS.Tables["tblClientMaster"].Rows[0]["cDateReg"].ToString() ?? "");
                // The same cTINNO value is written into two cells, once with a "V" suffix and once
                // with a "C" suffix; table 114 repeats this below.
                kd.TableText(104, 1, 2, FS.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() + "V");
                kd.TableText(104, 2, 2, FS.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() + "C");
                kd.TableText(108, 1, 3, FS.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString().ToUpper() ?? "");
                kd.SetFieldText(105, FS.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString().ToUpper());
                kd.SetFieldText(107, FS.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString().ToUpper());
                kd.SetFieldText(108, cObj.FetchAddress(true).ToUpper());
                kd.TableText(114, 1, 3, FS.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() + "V");
                kd.TableText(114, 2, 3, FS.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() + "C");
                kd.TableText(114, 4, 3, FS.Tables["tblClientMaster"].Rows[0]["cPANNO"].ToString() ?? "");
                kd.TableText(117, 1, 2, FS.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString() ?? "");
                FS.Clear();
                String nPan = "";
                // Collects every registration number recorded for this client and financial year
                // under 'P.T.Act,1975' into one comma-separated string; with no matching rows nPan
                // stays empty and an empty cell is written.
                FS.Merge(DBObj.setDataSet("Select * From tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cSpecifyName ='P.T.Act,1975'", "DATA"));
                for (J = 0; J < FS.Tables["DATA"].Rows.Count; J++)
                {
                    nPan = GetAddressValue(nPan, FS.Tables["DATA"].Rows[J]["cRegNo"].ToString() ?? "");
                }
                kd.TableText(114, 3, 3, nPan.ToString().ToUpper() ?? "");
                J = 0;
                FS.Clear();
                FS.Merge(DBObj.setDataSet("Select * from tblRegForm where ncodeNo= " + clsCommon.vCodeNo + "", "tblRegForm"));
                // Without a tblRegForm row, everything through the signatory block is skipped, but
                // the place and bank tables further down still fill.
                if (FS.Tables["tblRegForm"].Rows.Count > 0)
                {
                    nId = Convert.ToDouble(FS.Tables["tblRegForm"].Rows[0]["nid"].ToString());
                    nAppCk = Convert.ToDouble(FS.Tables["tblRegForm"].Rows[0]["nAppCode"].ToString());
                    kd.TableText(121, 2, 2, FS.Tables["tblRegForm"].Rows[0]["cDatepaytax"].ToString() ?? "");
                    kd.TableText(101, 1, 2, FS.Tables["tblRegForm"].Rows[0]["cProfession"].ToString().ToUpper() ?? "");
                    kd.TableText(101, 2, 2, FS.Tables["tblRegForm"].Rows[0]["nAnnualTurnSale"].ToString() ?? "");
                    kd.TableText(101, 3, 2, FS.Tables["tblRegForm"].Rows[0]["nAnnualTurnPurch"].ToString() ?? "");
                    kd.TableText(101, 4, 2, FS.Tables["tblRegForm"].Rows[0]["nAvgWrksFactory"].ToString() ?? "");
                    kd.TableText(101, 5, 2, FS.Tables["tblRegForm"].Rows[0]["nAvgWrksEstd"].ToString() ?? "");
                    kd.TableText(122, 1, 2, FS.Tables["tblRegForm"].Rows[0]["nNoTaxis"].ToString() ?? "");
                    kd.TableText(122, 2, 2, FS.Tables["tblRegForm"].Rows[0]["nVehicles"].ToString() ?? "");
                    kd.TableText(122, 3, 2, FS.Tables["tblRegForm"].Rows[0]["nTrucks"].ToString() ?? "");
                    kd.TableText(122, 4, 2, FS.Tables["tblRegForm"].Rows[0]["nBuses"].ToString() ?? "");
                    kd.TableText(101, 7, 2, FS.Tables["tblRegForm"].Rows[0]["nSecurity"].ToString() ?? "");
                    // Society and co-society are joined by a newline so that both land in one
                    // cell.
                    kd.TableText(101, 8, 2, FS.Tables["tblRegForm"].Rows[0]["cSociety"].ToString().ToUpper() + "\n" + FS.Tables["tblRegForm"].Rows[0]["cCoSociety"].ToString().ToUpper());
                    kd.TableText(103, 1, 2, FS.Tables["tblRegForm"].Rows[0]["cDesc"].ToString().ToUpper() ?? "");
                    kd.TableText(108, 2, 3, FS.Tables["tblRegForm"].Rows[0]["cDesc"].ToString().ToUpper() ?? "");
                    kd.SetFieldText(102, FS.Tables["tblRegForm"].Rows[0]["nWorkplace"].ToString().ToUpper() ?? "");
                    kd.TableText(108, 4, 3, FS.Tables["tblRegForm"].Rows[0]["cDatepaytax"].ToString() ?? "");
                    kd.TableText(106, 2, 2, FS.Tables["tblRegForm"].Rows[0]["cGrounds"].ToString().ToUpper() ?? "");
                    FS.Clear();
                    // Only the first employee by nRecId goes here, as name, address and wages on
                    // separate lines of one cell; the remaining employees are listed in table 102
                    // below.
                    FS.Merge(DBObj.setDataSet("Select * from TblRegFormSubEmployee where nRegID= " + nId + " order by nRecId ", "TblRegFormSubEmployee"));
                    if (FS.Tables["TblRegFormSubEmployee"].Rows.Count > 0)
                    {
                        kd.TableText(101, 9, 2, FS.Tables["TblRegFormSubEmployee"].Rows[0]["cEmplName"].ToString().ToUpper() + "\n" + FS.Tables["TblRegFormSubEmployee"].Rows[0]["cAddress"].ToString().ToUpper() + "\n" + FS.Tables["TblRegFormSubEmployee"].Rows[0]["nWages"].ToString().ToUpper());
                    }
                    String nPlace = "";
                    FS.Clear();
                    FS.Merge(DBObj.setDataSet("Select * from tblRegFormSubEntries where nRegID= " + nId + " order by nRecId ", "tblRegFormSubEntries"));
                    for (int K = 0; K < FS.Tables["tblRegFormSubEntries"].Rows.Count; K++)
                    {
                        // Entry descriptions are joined with commas; blank descriptions are
                        // skipped by GetAddressValue.
                        nPlace = GetAddressValue(nPlace, FS.Tables["tblRegFormSubEntries"].Rows[K]["cDesc"].ToString().ToUpper() ?? "");
                    }
                    kd.TableText(108, 3, 3, nPlace.ToUpper() ?? "");
                    // Example with three employees: K=1 selects table 102 row 1, adds a row after
                    // it and fills row 2; K=2 selects row 2, adds row 3 and fills it; J ends at 4.
                    J = 2;
                    FS.Clear();
                    FS.Merge(DBObj.setDataSet("Select * from TblRegFormSubEmployee where nRegID= " + nId + " order by nRecId ", "TblRegFormSubEmployee"));
                    // The count must exceed 1 because row 0 was already written into table 101, so
                    // this loop starts at K=1.
                    if (FS.Tables["TblRegFormSubEmployee"].Rows.Count > 1)
                    {
                        for (int K = 1; K < FS.Tables["TblRegFormSubEmployee"].Rows.Count; K++)
                        {
                            // Moving the selection into the last filled row comes first because
                            // Rows.Add with TableAddPosition.After inserts relative to the current
                            // input position; without it, the new row would go wherever the cursor
                            // last was.
                            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(102).Cells.GetItem(J - 1, 3).Start;
                            kd.ctl.Tables.GetItem(102).Rows.Add(TableAddPosition.After, 1);
                            kd.TableText(102, J, 1, FS.Tables["TblRegFormSubEmployee"].Rows[K]["cEmplName"].ToString());
                            kd.TableText(102, J, 2, Convert.ToString(FS.Tables["TblRegFormSubEmployee"].Rows[K]["cAddress"].ToString() ?? ""));
                            kd.TableText(102, J, 3, Convert.ToString(Program.val(FS.Tables["TblRegFormSubEmployee"].Rows[K]["nWages"].ToString() ?? "")));
                            nEmpWages = nEmpWages + Convert.ToDouble(Program.val(FS.Tables["TblRegFormSubEmployee"].Rows[K]["nWages"].ToString() ?? ""));
                            J = J + 1;
                        }
                    }
                    J = 2;
                    FS.Clear();
                    // Each tax payment adds one row to table 110, with the year in column 1 and
                    // the amount in column 2, following the same select-then-add pattern.
                    FS.Merge(DBObj.setDataSet("Select * from tblRegFormSubTaxPay where nRegID= " + nId + " order by nRecId ", "tblRegFormSubTaxPay"));
                    for (int K = 0; K < FS.Tables["tblRegFormSubTaxPay"].Rows.Count; K++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(J - 1, 2).Start;
                        kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(110, J, 1, FS.Tables["tblRegFormSubTaxPay"].Rows[K]["Cyear"].ToString());
                        kd.TableText(110, J, 2, Convert.ToString(FS.Tables["tblRegFormSubTaxPay"].Rows[K]["nEntryAmt"].ToString() ?? ""));
                        J = J + 1;
                    }
                    J = 2;
                    FS.Clear();
                    // Each annexure entry adds one row to table 112, with the entry number and
                    // particulars.
                    FS.Merge(DBObj.setDataSet("Select * from TblRegFormSubAnnex1 where nRegID= " + nId + " order by nRecId ", "TblRegFormSubAnnex1"));
                    for (int K = 0; K < FS.Tables["TblRegFormSubAnnex1"].Rows.Count; K++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(112).Cells.GetItem(J - 1, 2).Start;
                        kd.ctl.Tables.GetItem(112).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(112, J, 1, FS.Tables["TblRegFormSubAnnex1"].Rows[K]["cEntryNo"].ToString());
                        kd.TableText(112, J, 2, Convert.ToString(FS.Tables["TblRegFormSubAnnex1"].Rows[K]["cParticulars"].ToString() ?? ""));
                        J = J + 1;
                    }
                    FS.Clear();
                    // A separate lookup restricted to nAppRev=1; when none matches, cell (1,2) of
                    // table 106 keeps its template text.
                    FS.Merge(DBObj.setDataSet("Select * from tblRegForm where ncodeNo= " + clsCommon.vCodeNo + " and nAppRev=1" + "", "tblRegForm"));
                    if (FS.Tables["tblRegForm"].Rows.Count > 0)
                    {
                        kd.TableText(106, 1, 2, FS.Tables["tblRegForm"].Rows[0]["nNoCert"].ToString() ?? "");
                    }
                    FS.Clear();
                    // The signatory is found by nAppCk, the nAppCode read from the first
                    // tblRegForm row.
                    FS.Merge(DBObj.setDataSet("Select * from tblSignatory where nid= " + nAppCk + "", "tblSignatory"));
                    if (FS.Tables["tblSignatory"].Rows.Count > 0)
                    {
                        kd.SetFieldText(103, FS.Tables["tblSignatory"].Rows[0]["cName"].ToString().ToUpper() ?? "");
                        kd.SetFieldText(104, FS.Tables["tblSignatory"].Rows[0]["cStatus"].ToString().ToUpper() ?? "");
                        // Seven address parts are joined in this order, skipping blanks; for
                        // example cBldNo "12", an empty cBldName and cStreet "MG ROAD" give "12,
                        // MG ROAD" so far.
                        string nArea1 = "";
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cBldNo"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cBldName"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cStreet"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cCity"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cDistrict"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cArea"].ToString());
                        nArea1 = GetAddressValue(nArea1, FS.Tables["tblSignatory"].Rows[0]["cState"].ToString());
                        kd.TableText(118, 2, 1, FS.Tables["tblSignatory"].Rows[0]["cName"].ToString().ToUpper() ?? "");
                        kd.TableText(118, 2, 2, FS.Tables["tblSignatory"].Rows[0]["cStatus"].ToString().ToUpper() ?? "");
                        kd.TableText(118, 2, 3, nArea1.ToString().ToUpper() ?? "");
                    }
                }
                J = 2;
                FS.Clear();
                // Only places with cState 'MAHARASHTRA' are taken, in nID order; table 105 gets a
                // serial number K+1 and the joined address for each.
                FS.Merge(DBObj.setDataSet("Select * From tblGeneralInfoPlace  where nCodeNo= " + clsCommon.vCodeNo + " and cState='MAHARASHTRA' order by nID", "tblGeneralInfoPlace"));
                for (int K = 0; K < FS.Tables["tblGeneralInfoPlace"].Rows.Count; K++)
                {
                    String nArea = "";
                    // nArea is rebuilt from empty for each place, so addresses of different rows
                    // never run together.
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cBName"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cArea"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cStreet"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cVillage"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cCity"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cDistrict"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cPIN"].ToString());
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(J - 1, 2).Start;
                    kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(105, J, 1, Convert.ToString(K + 1));
                    kd.TableText(105, J, 2, nArea.ToString().ToUpper());
                    J = J + 1;
                }
                FS.Clear();
                J = 2;
                // The same place query runs again, this time filling table 120 with the place name
                // instead of a serial number, each row added after the one before it.
                FS.Merge(DBObj.setDataSet("Select * From tblGeneralInfoPlace  where nCodeNo= " + clsCommon.vCodeNo + " and cState='MAHARASHTRA' order by nID", "tblGeneralInfoPlace"));
                for (int K = 0; K < FS.Tables["tblGeneralInfoPlace"].Rows.Count; K++)
                {
                    String nArea = "";
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cBName"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cArea"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cStreet"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cVillage"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cCity"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cDistrict"].ToString());
                    nArea = GetAddressValue(nArea, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cPIN"].ToString());
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(120).Cells.GetItem(J - 1, 2).Start;
                    kd.ctl.Tables.GetItem(120).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(120, J, 1, FS.Tables["tblGeneralInfoPlace"].Rows[K]["cName"].ToString().ToUpper());
                    kd.TableText(120, J, 2, nArea.ToString().ToUpper());
                    J = J + 1;
                }
                J = 2;
                FS.Clear();
                // Each bank row gives one added row in table 116, with bank and branch joined by a
                // comma in column 1 and the account number in column 2.
                FS.Merge(DBObj.setDataSet("Select * From tblGeneralInfoBank  where nCodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoBank"));
                for (int K = 0; K < FS.Tables["tblGeneralInfoBank"].Rows.Count; K++)
                {
                    String nAcc = "";
                    nAcc = GetAddressValue(nAcc, FS.Tables["tblGeneralInfoBank"].Rows[K]["cBankName"].ToString());
                    nAcc = GetAddressValue(nAcc, FS.Tables["tblGeneralInfoBank"].Rows[K]["cBranchName"].ToString());
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(116).Cells.GetItem(J - 1, 2).Start;
                    kd.ctl.Tables.GetItem(116).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(116, J, 1, Convert.ToString(K + 1));
                    kd.TableText(116, J, 1, nAcc.ToString().ToUpper());
                    kd.TableText(116, J, 2, FS.Tables["tblGeneralInfoBank"].Rows[K]["cAcNo"].ToString().ToUpper());
                    J = J + 1;
                }
            }
            // These calls come after every row addition, so Rows.Count includes the rows added
            // above; column counts match the columns each section writes to.
            ResetFont(102, kd.ctl.Tables.GetItem(102).Rows.Count, 3);
            ResetFont(105, kd.ctl.Tables.GetItem(105).Rows.Count, 2);
            ResetFont(110, kd.ctl.Tables.GetItem(110).Rows.Count, 2);
            ResetFont(112, kd.ctl.Tables.GetItem(112).Rows.Count, 2);
            ResetFont(116, kd.ctl.Tables.GetItem(116).Rows.Count, 2);
            ResetFont(118, kd.ctl.Tables.GetItem(118).Rows.Count, 3);
            ResetFont(120, kd.ctl.Tables.GetItem(120).Rows.Count, 2);
            FrmLetterHeadMaster hObj = new FrmLetterHeadMaster();
            // The header is applied once all content is in place, just before display.
            hObj.SetHeader(kd);
            kd.ShowWord();
        }
        /// <summary>
        /// Joins address parts with ", " while skipping blank parts. Examples: ("", "PUNE") gives
        /// "PUNE"; ("PUNE", "  ") gives "PUNE"; ("A", "B") gives "A, B". An oldValue of only spaces
        /// is dropped in favour of newValue. A null newValue would throw on Trim, but every caller
        /// passes a ToString result.
        /// </summary>
        private string GetAddressValue(String oldValue, String newValue)
        {
            if (newValue.Trim().Length == 0) return oldValue;
            if (oldValue.Trim().Length > 0) return oldValue + ", " + newValue;
            return newValue;
        }

        /// <summary>
        /// Selects each cell and sets the selection to non-bold, starting at row 2 and stopping
        /// before row nRows. For example, nRows=5 and nCols=2 touch rows 2, 3 and 4 in columns 1
        /// and 2, six cells in all; a table with two rows or fewer is left unchanged.
        /// </summary>
        private void ResetFont(int nTabId, int nRows, int nCols)
        {
            for (int row = 2; row < nRows; row++)
            {
                for (int col = 1; col <= nCols; col++)
                {
                    kd.SelTableCell(nTabId, row, col);
                    kd.ctl.Selection.Bold = false;
                }
            }
        }
    }
}
