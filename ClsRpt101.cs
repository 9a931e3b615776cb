/*
 * Fills the document template at reports\Report Form-101.bravetix with the client selected by
 * clsCommon.vCodeNo, then shows it. Report101 runs one long fixed sequence of sections. Each
 * section clears the shared dSet, merges one query result from obcon, and passes values to kd by
 * table id, row and column, or by field id. FillRecord spreads a string one character per cell.
 * TableCreateBank, TableFillAddPlace, TableFillAddPlace2 and TableCreateOwner build extra tables
 * for second and later bank accounts, places and owners, and Report101 creates them before it
 * fills them. MinDate finds the earliest of three stored dates for an 8-cell box.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using KDKWord;
using TXTextControl;

namespace ValraNex
{
    /// <summary>
    /// Holds one report run's state in instance fields, so each instance is meant for a single
    /// Report101 call that builds the whole document top to bottom.
    /// </summary>
    class ClsRpt101
    {
        /// <summary>
        /// Every template, field, table and cursor call in this class goes through kd, including
        /// direct access to its ctl member for selections and row inserts.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// A scratch DataSet shared by Report101, FillDeclaration and FillDeclarationNew. Each
        /// section calls Clear, which empties the rows of every table but keeps their columns, and
        /// then Merge, so Rows[0] always refers to the query just run.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// setDataSet is called with an SQL string and the table name the result is merged under.
        /// That name must match the one used in the later dSet.Tables[...] lookups, or the lookup
        /// returns null.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        DataView dview = new DataView();
        /// <summary>
        /// Runs every section in a fixed order. Tables created from ids 300, 400, 500 and 600
        /// onward shift later content, so their creation comes after the fixed-table sections and
        /// before the loops that fill them. If no tblClientMaster row exists, only the header and
        /// ShowWord steps run.
        /// </summary>
        public void Report101()
        {
            // The template is opened first because every later field id and table id refers to
            // content inside it.
            kd.SetReg(clsCommon.IsRegister.ToString()); kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Report Form-101.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Clearing here matters when the instance is reused, because the field dSet keeps rows
            // from an earlier call otherwise.
            dSet.Clear();

            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // The PAN goes one character per cell into table 101, columns 1 to 10 of row 1. A
                // 10-character PAN fills it exactly, and anything past the tenth character is
                // dropped. An empty value becomes "N.A.".
                FillRecord(101, 1, 10, 1, 1, dSet.Tables["tblClientMaster"].Rows[0]["cPANNO"].ToString(), true);
                // The name spreads over 22 columns and 4 rows, up to 88 characters. A 30-character
                // name fills row 1 columns 1 to 22 and row 2 columns 1 to 8.
                FillRecord(102, 1, 22, 1, 4, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString().ToUpper(), true);
                // All eight status fields are blanked before one is set. Without this, only the
                // match below is written and any earlier value stays. If cStatus matches none of
                // the eight exact, case-sensitive strings, all eight stay blank.
                kd.SetFieldText(101, "");
                kd.SetFieldText(102, "");
                kd.SetFieldText(103, "");
                kd.SetFieldText(105, "");
                kd.SetFieldText(106, "");
                kd.SetFieldText(108, "");
                kd.SetFieldText(100, "");
                kd.SetFieldText(107, "");

                if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Proprietorship")
                {
                    kd.SetFieldText(101, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Partnership Firm")
                {
                    kd.SetFieldText(102, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Private Limited")
                {
                    kd.SetFieldText(103, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Public Limited")
                {
                    kd.SetFieldText(105, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "HUF")
                {
                    kd.SetFieldText(106, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Cooperative Society")
                {
                    kd.SetFieldText(108, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Public Trust")
                {
                    kd.SetFieldText(100, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Other")
                {
                    kd.SetFieldText(107, "a");
                }

                // The authorised person's name uses the same 22 by 4 character grid as the client
                // name, in table 103.
                FillRecord(103, 1, 22, 1, 4, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString().ToUpper(), true);
                // The address goes into column 2 of table 120, one row per part. Rows 4, 6 and 13
                // get nothing here. Phone and mobile are each written to two rows.
                kd.TableText(120, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString().ToUpper());
                kd.TableText(120, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cArea"].ToString().ToUpper());
                kd.TableText(120, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString().ToUpper());
                kd.TableText(120, 5, 2, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString().ToUpper());
                kd.TableText(120, 7, 2, dSet.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString().ToUpper());
                kd.TableText(120, 8, 2, dSet.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString().ToUpper());
                kd.TableText(120, 9, 2, dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString().ToUpper());
                kd.TableText(120, 10, 2, dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString().ToUpper());
                kd.TableText(120, 11, 2, dSet.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString().ToUpper());
                kd.TableText(120, 12, 2, dSet.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString().ToUpper());
                kd.TableText(120, 14, 2, dSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString().ToUpper());
                // Same pattern as the status fields: blank all eight designation fields, then set
                // at most one on an exact match of cAuthDesignation.
                kd.SetFieldText(109, "");
                kd.SetFieldText(110, "");
                kd.SetFieldText(111, "");
                kd.SetFieldText(112, "");
                kd.SetFieldText(113, "");
                kd.SetFieldText(114, "");
                kd.SetFieldText(115, "");
                kd.SetFieldText(116, "");
                if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Proprietor")
                {
                    kd.SetFieldText(109, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Partner")
                {
                    kd.SetFieldText(110, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Karta")
                {
                    kd.SetFieldText(111, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Director")
                {
                    kd.SetFieldText(112, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Manager")
                {
                    kd.SetFieldText(113, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Principal Officer")
                {
                    kd.SetFieldText(114, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Authorized Signatory")
                {
                    kd.SetFieldText(115, "a");
                }
                else if (dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Other")
                {
                    kd.SetFieldText(116, "a");
                }
                dSet.Clear();
                // Each of the five registration flags is checked on its own against the text "1",
                // so any combination of fields 117 to 121 can be set.
                dSet.Merge(obcon.setDataSet("Select * from tblRegistration where ncodeNo= " + clsCommon.vCodeNo + "", "tblRegistration"));
                if (dSet.Tables["tblRegistration"].Rows.Count > 0)
                {
                    if (dSet.Tables["tblRegistration"].Rows[0]["nRVal"].ToString() == "1")
                    {
                        kd.SetFieldText(117, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nRChange"].ToString() == "1")
                    {
                        kd.SetFieldText(118, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nRPart"].ToString() == "1")
                    {
                        kd.SetFieldText(119, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nRFull"].ToString() == "1")
                    {
                        kd.SetFieldText(120, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nRExc"].ToString() == "1")
                    {
                        kd.SetFieldText(121, "a");
                    }
                    // nOStatus picks one of fields 161 to 164 for values 0 to 3. Value 4 writes
                    // the free text cOStatusOther into field 165 instead of "a". Any other value
                    // sets nothing.
                    if (dSet.Tables["tblRegistration"].Rows[0]["nOStatus"].ToString() == "0")
                    {
                        kd.SetFieldText(161, "a");
                    }
                    else if (dSet.Tables["tblRegistration"].Rows[0]["nOStatus"].ToString() == "1")
                    {
                        kd.SetFieldText(162, "a");
                    }
                    else if (dSet.Tables["tblRegistration"].Rows[0]["nOStatus"].ToString() == "2")
                    {
                        kd.SetFieldText(163, "a");
                    }
                    else if (dSet.Tables["tblRegistration"].Rows[0]["nOStatus"].ToString() == "3")
                    {
                        kd.SetFieldText(164, "a");
                    }
                    else if (dSet.Tables["tblRegistration"].Rows[0]["nOStatus"].ToString() == "4")
                    {
                        kd.SetFieldText(165, dSet.Tables["tblRegistration"].Rows[0]["cOStatusOther"].ToString());
                    }
                }
                string strDate = "";
                // MinDate uses its own local DataSet, so this call leaves the tblRegistration rows
                // in the field dSet untouched.
                strDate = MinDate();
                strDate = strDate.Replace("/", "");
                // With slashes removed the loop reads exactly 8 characters, as a two-digit day and
                // month plus a four-digit year give. A shorter non-empty string makes Substring
                // throw ArgumentOutOfRangeException.
                if (strDate != "")
                {
                    for (int iCounter = 0; iCounter < 8; iCounter++)
                    {
                        kd.TableText(116, 1, iCounter + 1, strDate.Substring(iCounter, 1));
                        kd.TableText(116, 1, iCounter + 1, strDate.Substring(iCounter, 1));
                    }
                }

                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblValuntary where ncodeNo= " + clsCommon.vCodeNo + " ", "tblValuntary"));
                if (dSet.Tables["tblValuntary"].Rows.Count > 0)
                {
                    // nIntroduction "0" fills tables 104 to 106 with name, number and a slash-free
                    // date. Any other value fills table 107 and reads cStatusDate as a category
                    // instead of a date.
                    if (dSet.Tables["tblValuntary"].Rows[0]["nIntroduction"].ToString() == "0")
                    {
                        kd.TableText(104, 1, 2, dSet.Tables["tblValuntary"].Rows[0]["cName"].ToString().ToUpper());
                        // The number spreads over columns 2 to 16 for two rows, 30 cells in all.
                        FillRecord(105, 1, 16, 1, 2, dSet.Tables["tblValuntary"].Rows[0]["cTinMemNo"].ToString().ToUpper(), true);
                        FillRecord(106, 2, 9, 1, 1, dSet.Tables["tblValuntary"].Rows[0]["cStatusDate"].ToString().Replace("/", ""), true);
                    }
                    else
                    {
                        // Name and number share table 107: the name uses row 1, columns 2 to 16
                        // (15 characters), and the number uses rows 2 and 3.
                        FillRecord(107, 2, 16, 1, 1, dSet.Tables["tblValuntary"].Rows[0]["cName"].ToString().ToUpper(), true);
                        FillRecord(107, 2, 16, 2, 2, dSet.Tables["tblValuntary"].Rows[0]["cTinMemNo"].ToString().ToUpper(), true);

                        // Here cStatusDate holds one of four exact category strings, each mapped
                        // to a field from 122 to 125. An unmatched value sets none.
                        if (dSet.Tables["tblValuntary"].Rows[0]["cStatusDate"].ToString() == "S.T.P")
                        {
                            kd.SetFieldText(122, "a");
                        }
                        else if (dSet.Tables["tblValuntary"].Rows[0]["cStatusDate"].ToString() == "C.A")
                        {
                            kd.SetFieldText(123, "a");
                        }
                        else if (dSet.Tables["tblValuntary"].Rows[0]["cStatusDate"].ToString() == "Cost Accountant")
                        {
                            kd.SetFieldText(124, "a");
                        }
                        else if (dSet.Tables["tblValuntary"].Rows[0]["cStatusDate"].ToString() == "Advocate")
                        {
                            kd.SetFieldText(125, "a");
                        }
                    }
                }
                dSet.Clear();
                // The client row is read again because dSet was cleared for the previous sections.
                dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + " ", "tblClientMaster"));
                if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                {
                    // Rows 1 and 2 of table 108 each take 15 characters in columns 2 to 16. For
                    // example, "PROPRIETORSHIP" has 14 characters, so it fills columns 2 to 15 and
                    // leaves column 16 empty.
                    FillRecord(108, 2, 16, 1, 1, dSet.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString().ToUpper(), true);
                }
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblConstitution where ncodeNo= " + clsCommon.vCodeNo + " ", "tblConstitution"));
                if (dSet.Tables["tblConstitution"].Rows.Count > 0)
                {
                    FillRecord(108, 2, 16, 2, 1, dSet.Tables["tblConstitution"].Rows[0]["cStatus"].ToString().ToUpper(), true);
                    // The change date and registration number are written without slashes into 8
                    // and 11 cells, columns 2 to 9 and 2 to 12.
                    FillRecord(109, 2, 9, 1, 1, dSet.Tables["tblConstitution"].Rows[0]["cChDate"].ToString().ToUpper().Replace("/", ""), true);
                    FillRecord(110, 2, 12, 1, 1, dSet.Tables["tblConstitution"].Rows[0]["cRCNo"].ToString().ToUpper(), true);
                }
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblBusinessTr where ncodeNo= " + clsCommon.vCodeNo + " ", "tblBusinessTr"));
                if (dSet.Tables["tblBusinessTr"].Rows.Count > 0)
                {
                    // The previous and following business fields go to tables 111 to 115. Dates
                    // and numbers have slashes removed before they are split into cells.
                    kd.TableText(111, 1, 2, dSet.Tables["tblBusinessTr"].Rows[0]["cPBusFrom"].ToString() ?? "");
                    FillRecord(112, 2, 12, 1, 1, dSet.Tables["tblBusinessTr"].Rows[0]["cPTinNo"].ToString().ToUpper().Replace("/", ""), true);
                    FillRecord(113, 2, 9, 1, 1, dSet.Tables["tblBusinessTr"].Rows[0]["cPTDate"].ToString().ToUpper().Replace("/", ""), true);
                    kd.TableText(114, 1, 2, dSet.Tables["tblBusinessTr"].Rows[0]["cFBusFrom"].ToString());
                    FillRecord(115, 2, 9, 1, 1, dSet.Tables["tblBusinessTr"].Rows[0]["cFTDate"].ToString().ToUpper().Replace("/", ""), true);
                    FillRecord(115, 2, 12, 2, 1, dSet.Tables["tblBusinessTr"].Rows[0]["cFTinNo"].ToString().ToUpper().Replace("/", ""), true);
                }
                dSet.Clear();
                // The query joins sale rows to the commodity master, so a sale whose nCommodityID
                // has no master row is left out. cType is compared with 'Sale' exactly.
                dSet.Merge(obcon.setDataSet("Select a.cDate,a.cBill,a.cName,a.cAddress,b.cCommodityName,a.cAmount from tblRegSalePurchase as a, tblCommoditiMaster as b where a.ncodeNo= " + clsCommon.vCodeNo + "  and cType ='Sale' and a.nCommodityID=b.nCommodityID", "tblRegSalePurchase"));
                // Row 1 of table 117 sits above the data, so records start at row 2.
                int i = 2;
                double vTotal = 0.0;
                for (int iloop = 0; iloop < dSet.Tables["tblRegSalePurchase"].Rows.Count; iloop++)
                {
                    // The cursor is placed in the last written row, column 5, and one row is added
                    // after it. Rows below move down by one each time, so after n records i is n +
                    // 2 and the Total goes into that row.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(i - 1, 5).Start;
                    kd.ctl.Tables.GetItem(117).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(117, i, 1, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cDate"].ToString());
                    kd.TableText(117, i, 2, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cBill"].ToString());
                    kd.TableText(117, i, 3, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cName"].ToString() + "," + dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAddress"].ToString());
                    kd.TableText(117, i, 4, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cCommodityName"].ToString());
                    kd.TableText(117, i, 5, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAmount"].ToString());
                    // Each amount is parsed with the current culture. An empty or non-numeric
                    // cAmount throws FormatException. For example, amounts 150.5 and 49.5 total
                    // 200, and Convert.ToString prints it as "200" with no decimals.
                    vTotal += Convert.ToDouble(dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAmount"].ToString());
                    i++;
                }
                kd.TableText(117, i, 1, "Total");
                kd.TableText(117, i, 5, Convert.ToString(vTotal));


                dSet.Clear();
                // The purchase query differs from the sale query only in cType and the extra
                // cTinNo column. Merging it under the same table name adds that column to the
                // existing schema.
                dSet.Merge(obcon.setDataSet("Select a.cDate,a.cBill,a.cName,a.cAddress,b.cCommodityName,a.cAmount,a.cTinNo from tblRegSalePurchase as a, tblCommoditiMaster as b where a.ncodeNo= " + clsCommon.vCodeNo + "  and cType ='Purchase' and a.nCommodityID=b.nCommodityID", "tblRegSalePurchase"));
                i = 2;
                vTotal = 0.0;
                for (int iloop = 0; iloop < dSet.Tables["tblRegSalePurchase"].Rows.Count; iloop++)
                {
                    // Table 118 has six columns, so the cursor anchor and the total use column 6.
                    // The TIN goes into column 4.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(118).Cells.GetItem(i - 1, 6).Start;
                    kd.ctl.Tables.GetItem(118).Rows.Add(TableAddPosition.After, 1);
                    kd.TableText(118, i, 1, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cDate"].ToString());
                    kd.TableText(118, i, 2, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cBill"].ToString());
                    kd.TableText(118, i, 3, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cName"].ToString() + "," + dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAddress"].ToString());
                    kd.TableText(118, i, 4, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cTinNo"].ToString());
                    kd.TableText(118, i, 5, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cCommodityName"].ToString());
                    kd.TableText(118, i, 6, dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAmount"].ToString());
                    vTotal += Convert.ToDouble(dSet.Tables["tblRegSalePurchase"].Rows[iloop]["cAmount"].ToString());
                    i++;
                }
                kd.TableText(118, i, 1, "Total");
                kd.TableText(118, i, 6, Convert.ToString(vTotal));

                dSet.Clear();
                // Each of the twenty flags is tested on its own for the text "1". The M-columns
                // map to fields 126 to 135 and the P-columns to 136 to 145, so any mix can be set.
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
                if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
                {
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
                    {
                        kd.SetFieldText(126, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
                    {
                        kd.SetFieldText(127, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
                    {
                        kd.SetFieldText(128, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
                    {
                        kd.SetFieldText(129, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
                    {
                        kd.SetFieldText(130, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
                    {
                        kd.SetFieldText(131, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
                    {
                        kd.SetFieldText(132, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
                    {
                        kd.SetFieldText(133, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
                    {
                        kd.SetFieldText(134, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() == "1")
                    {
                        kd.SetFieldText(135, "a");
                    }

                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPResaller"].ToString() == "1")
                    {
                        kd.SetFieldText(136, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPManuf"].ToString() == "1")
                    {
                        kd.SetFieldText(137, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPRetail"].ToString() == "1")
                    {
                        kd.SetFieldText(138, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPImport"].ToString() == "1")
                    {
                        kd.SetFieldText(139, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPExport"].ToString() == "1")
                    {
                        kd.SetFieldText(140, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPWork"].ToString() == "1")
                    {
                        kd.SetFieldText(141, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPLeas"].ToString() == "1")
                    {
                        kd.SetFieldText(142, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPRest"].ToString() == "1")
                    {
                        kd.SetFieldText(143, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["nPComm"].ToString() == "1")
                    {
                        kd.SetFieldText(144, "a");
                    }
                    if (dSet.Tables["tblGeneralInfo"].Rows[0]["cPOther"].ToString() == "1")
                    {
                        kd.SetFieldText(145, "a");
                    }

                }
                dSet.Clear();
                // cComDate, with slashes removed, is spread over columns 1 to 8 of row 1 in table
                // 119.
                dSet.Merge(obcon.setDataSet("Select * from tblRegistration where ncodeNo= " + clsCommon.vCodeNo + "", "tblRegistration"));
                if (dSet.Tables["tblRegistration"].Rows.Count > 0)
                {
                    FillRecord(119, 1, 8, 1, 1, dSet.Tables["tblRegistration"].Rows[0]["cComDate"].ToString().Replace("/", ""), true);
                }
                dSet.Clear();
                // The row is chosen by the client together with the financial year, period and
                // return id in clsCommon, so the flags below are per return period.
                dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // Convert.ToInt32 parses each flag's text. An empty value, such as a DBNull,
                    // throws FormatException. Exactly one of fields 146 and 147 is always set,
                    // because any value other than 1 picks 147.
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nCompDealer"].ToString()) == 1)
                    {
                        kd.SetFieldText(146, "a");
                    }
                    else
                    {
                        kd.SetFieldText(147, "a");
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                    {
                        kd.SetFieldText(148, "a");
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                    {
                        kd.SetFieldText(149, "a");
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                    {
                        kd.SetFieldText(150, "a");
                    }
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                    {
                        kd.SetFieldText(151, "a");
                    }
                }
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblRegistration where ncodeNo= " + clsCommon.vCodeNo + "", "tblRegistration"));
                if (dSet.Tables["tblRegistration"].Rows.Count > 0)
                {
                    // nLanguageID values 0 to 2 set fields 154 to 156. Value 3 writes the
                    // cLanguage text into field 157. nComputer values 0 to 2 set fields 158 to
                    // 160.
                    if (dSet.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "0")
                    {
                        kd.SetFieldText(154, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "1")
                    {
                        kd.SetFieldText(155, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "2")
                    {
                        kd.SetFieldText(156, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nLanguageID"].ToString() == "3")
                    {
                        kd.SetFieldText(157, dSet.Tables["tblRegistration"].Rows[0]["cLanguage"].ToString());
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nComputer"].ToString() == "0")
                    {
                        kd.SetFieldText(158, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nComputer"].ToString() == "1")
                    {
                        kd.SetFieldText(159, "a");
                    }
                    if (dSet.Tables["tblRegistration"].Rows[0]["nComputer"].ToString() == "2")
                    {
                        kd.SetFieldText(160, "a");
                    }
                }

                dSet.Clear();
                // Only the first in-state place fills the fixed table 127. Any further places are
                // written into tables from id 301, which are created below.
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and cState='Maharashtra'", "tblGeneralInfoPlace"));
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
                {
                    // Only Rows[0] is used here, and row 5 of table 127 is not written. The PIN
                    // takes columns 2 to 7 of table 130, six cells.
                    kd.TableText(127, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cBName"].ToString().ToUpper());
                    kd.TableText(127, 2, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cStreet"].ToString().ToUpper());
                    kd.TableText(127, 3, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cArea"].ToString().ToUpper());
                    kd.TableText(127, 4, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cDistrict"].ToString().ToUpper());

                    kd.TableText(127, 6, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cVillage"].ToString().ToUpper());
                    FillRecord(130, 2, 7, 1, 1, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cPIN"].ToString().ToUpper(), true);
                    kd.TableText(131, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cPhone"].ToString().ToUpper());
                }
                dSet.Clear();
                // The first place outside the state fills table 135. Its CST RC number goes into
                // table 128, columns 1 to 12.
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and cState<>'Maharashtra' ", "tblGeneralInfoPlace"));
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
                {

                    kd.TableText(135, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cBName"].ToString().ToUpper());
                    kd.TableText(135, 2, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cArea"].ToString().ToUpper());
                    kd.TableText(135, 3, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cStreet"].ToString().ToUpper());
                    kd.TableText(135, 4, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cCity"].ToString().ToUpper());
                    kd.TableText(135, 5, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cState"].ToString().ToUpper());
                    kd.TableText(135, 6, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cPIN"].ToString().ToUpper());
                    FillRecord(128, 1, 12, 1, 1, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cCSTRCNo"].ToString().ToUpper(), true);
                    kd.TableText(135, 8, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[0]["cPhone"].ToString().ToUpper());
                }
                dSet.Clear();
                // With more than one in-state place, a line break is typed at the start of cell
                // (1,2) of table 300 and then three tables are created per extra place. For
                // example, 3 places give 2 extra places and tables 301 to 306.
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + "  and cState ='MAHARASHTRA'", "tblGeneralInfoPlace"));
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 1)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(300).Cells.GetItem(1, 2).Start;
                    kd.ctl.Selection.Length = 0;
                    kd.ctl.Selection.Text = "\n";
                    kd.ctl.Selection.Length = 0;
                    TableFillAddPlace(301, dSet.Tables["tblGeneralInfoPlace"].Rows.Count - 1);
                }

                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoBank where ncodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoBank"));
                // With n accounts, n - 1 extra bank tables are created with ids 401 upward, one
                // per account after the first.
                if (dSet.Tables["tblGeneralInfoBank"].Rows.Count > 1)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(400).Cells.GetItem(1, 2).Start;
                    kd.ctl.Selection.Length = 0;
                    kd.ctl.Selection.Text = "\n";
                    kd.ctl.Selection.Length = 0;
                    TableCreateBank(401, dSet.Tables["tblGeneralInfoBank"].Rows.Count - 1);
                }
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + "  and cState <>'MAHARASHTRA'", "tblGeneralInfoPlace"));
                // Extra out-of-state places also get three tables each, starting at 501. The
                // 13-column middle table holds the CST RC number.
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 1)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(500).Cells.GetItem(1, 2).Start;
                    kd.ctl.Selection.Length = 0;
                    kd.ctl.Selection.Text = "\n";
                    kd.ctl.Selection.Length = 0;
                    TableFillAddPlace2(501, dSet.Tables["tblGeneralInfoPlace"].Rows.Count - 1);
                }
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoBank where ncodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoBank"));
                // The first account always goes in the fixed table 138. Accounts from index 1
                // onward go into the created tables from id 401.
                if (dSet.Tables["tblGeneralInfoBank"].Rows.Count > 0)
                {
                    kd.TableText(138, 1, 2, dSet.Tables["tblGeneralInfoBank"].Rows[0]["cMICRNo"].ToString().ToUpper());
                    kd.TableText(138, 2, 2, dSet.Tables["tblGeneralInfoBank"].Rows[0]["cBankName"].ToString().ToUpper());
                    kd.TableText(138, 3, 2, dSet.Tables["tblGeneralInfoBank"].Rows[0]["cBranchName"].ToString().ToUpper());
                    kd.TableText(138, 4, 2, dSet.Tables["tblGeneralInfoBank"].Rows[0]["cAcNo"].ToString().ToUpper());
                    kd.TableText(138, 5, 2, dSet.Tables["tblGeneralInfoBank"].Rows[0]["cAcType"].ToString().ToUpper());

                }
                // Account k, for k of 1 or more, goes to table 400 + k. This matches the order in
                // which TableCreateBank assigned ids, so the two must start at the same id.
                int iStartCol = 401;
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoBank where ncodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoBank"));
                if (dSet.Tables["tblGeneralInfoBank"].Rows.Count > 1)
                {
                    for (int counter = 1; counter < dSet.Tables["tblGeneralInfoBank"].Rows.Count; counter++)
                    {
                        kd.TableText(iStartCol, 1, 2, dSet.Tables["tblGeneralInfoBank"].Rows[counter]["cMICRNo"].ToString().ToUpper());
                        kd.TableText(iStartCol, 2, 2, dSet.Tables["tblGeneralInfoBank"].Rows[counter]["cBankName"].ToString().ToUpper());
                        kd.TableText(iStartCol, 3, 2, dSet.Tables["tblGeneralInfoBank"].Rows[counter]["cBranchName"].ToString().ToUpper());
                        kd.TableText(iStartCol, 4, 2, dSet.Tables["tblGeneralInfoBank"].Rows[counter]["cAcNo"].ToString().ToUpper());
                        kd.TableText(iStartCol, 5, 2, dSet.Tables["tblGeneralInfoBank"].Rows[counter]["cAcType"].ToString().ToUpper());
                        iStartCol++;
                    }
                }
                // In-state place k, for k of 1 or more, uses tables 301 + 3(k - 1), +1 and +2,
                // matching TableFillAddPlace. The ids stay below 400 for up to 33 extra places.
                iStartCol = 301;
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and cState='Maharashtra' ", "tblGeneralInfoPlace"));
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 1)
                {
                    for (int counter = 1; counter < dSet.Tables["tblGeneralInfoPlace"].Rows.Count; counter++)
                    {
                        kd.TableText(iStartCol, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cBName"].ToString().ToUpper());
                        kd.TableText(iStartCol, 2, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cStreet"].ToString().ToUpper());
                        kd.TableText(iStartCol, 3, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cArea"].ToString().ToUpper());
                        kd.TableText(iStartCol, 4, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cDistrict"].ToString().ToUpper());
                        // Row 6 here receives cCity, and the PIN fills the six cells in columns 2
                        // to 7 of the second table.
                        kd.TableText(iStartCol, 6, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cCity"].ToString().ToUpper());
                        FillRecord(iStartCol + 1, 2, 7, 1, 1, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cPIN"].ToString(), true);
                        kd.TableText(iStartCol + 2, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cPhone"].ToString().ToUpper());
                        iStartCol = iStartCol + 3;
                    }

                }
                // Out-of-state place k uses tables 501 + 3(k - 1) to +2. The CST RC number spreads
                // over columns 2 to 13, which are the 12 narrow columns set by TableFillAddPlace2.
                iStartCol = 501;
                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and cState<>'Maharashtra' ", "tblGeneralInfoPlace"));
                if (dSet.Tables["tblGeneralInfoPlace"].Rows.Count > 1)
                {
                    for (int counter = 1; counter < dSet.Tables["tblGeneralInfoPlace"].Rows.Count; counter++)
                    {
                        kd.TableText(iStartCol, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cBName"].ToString().ToUpper());
                        kd.TableText(iStartCol, 2, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cArea"].ToString().ToUpper());
                        kd.TableText(iStartCol, 3, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cStreet"].ToString().ToUpper());
                        kd.TableText(iStartCol, 4, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cCity"].ToString().ToUpper());
                        kd.TableText(iStartCol, 5, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cState"].ToString().ToUpper());
                        kd.TableText(iStartCol, 6, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cPIN"].ToString().ToUpper());
                        FillRecord(iStartCol + 1, 2, 13, 1, 1, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cCSTRCNo"].ToString(), true);
                        kd.TableText(iStartCol + 2, 1, 2, dSet.Tables["tblGeneralInfoPlace"].Rows[counter]["cPhone"].ToString().ToUpper());
                        iStartCol = iStartCol + 3;
                    }

                }
                dSet.Clear();
                // Sale-side commodities, whose type is 'Sale' or 'Both', with nTop = 1 are listed
                // in table 143 from row 2. The select includes cHSNCode, but only the name and
                // schedule are written.
                dSet.Merge(obcon.setDataSet("Select b.cCommodityName,a.cSchedule,a.cHSNCode from tblListCommdities as a, tblCommoditiMaster as b where ncodeNo= " + clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID and (cTType='Sale'  or cTType='Both') and nTop = 1  ", "tblListCommdities"));
                if (dSet.Tables["tblListCommdities"].Rows.Count > 0)
                {
                    for (int Cnt = 1; Cnt <= dSet.Tables["tblListCommdities"].Rows.Count; Cnt++)
                    {
                        // A row is added after row Cnt + 1 whenever that row is the table's last
                        // or beyond it, so one row always stays below the last filled row. For
                        // example, with 3 rows, writing row 3 first grows the table to 4 rows.
                        if (Cnt + 1 >= kd.ctl.Tables.GetItem(143).Rows.Count)
                        {
                            kd.AddTableRow(143, Cnt + 1, 1, TableAddPosition.After);
                        }
                        kd.TableText(143, Cnt + 1, 2, dSet.Tables["tblListCommdities"].Rows[Cnt - 1]["cCommodityName"].ToString());
                        kd.TableText(143, Cnt + 1, 3, dSet.Tables["tblListCommdities"].Rows[Cnt - 1]["cSchedule"].ToString());
                    }
                }
                dSet.Clear();
                // Purchase-side commodities fill table 1001 the same way. The result is merged
                // under the name "tblListCommdities1".
                dSet.Merge(obcon.setDataSet("Select b.cCommodityName,a.cSchedule,a.cHSNCode from tblListCommdities as a, tblCommoditiMaster as b where ncodeNo= " + clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID and (cTType='Purchase'  or cTType='Both') and nTop = 1 ", "tblListCommdities1"));
                if (dSet.Tables["tblListCommdities1"].Rows.Count > 0)
                {
                    for (int Cnt = 1; Cnt <= dSet.Tables["tblListCommdities1"].Rows.Count; Cnt++)
                    {
                        if (Cnt + 1 >= kd.ctl.Tables.GetItem(1001).Rows.Count)
                        {
                            kd.AddTableRow(1001, Cnt + 1, 1, TableAddPosition.After);
                        }
                        kd.TableText(1001, Cnt + 1, 2, dSet.Tables["tblListCommdities1"].Rows[Cnt - 1]["cCommodityName"].ToString());
                        kd.TableText(1001, Cnt + 1, 3, dSet.Tables["tblListCommdities1"].Rows[Cnt - 1]["cSchedule"].ToString());
                    }
                }
                dSet.Clear();
                // Owner tables are created first and then filled. TableCreateOwner and
                // FillDeclarationNew both start at 600 and step by the same rule, so they address
                // the same tables.
                dSet.Merge(obcon.setDataSet("Select * from tblOwners  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners"));
                if (dSet.Tables["tblOwners"].Rows.Count > 0)
                {
                    if (dSet.Tables["tblOwners"].Rows.Count > 0)
                    {
                        TableCreateOwner(600, dSet.Tables["tblOwners"].Rows.Count);
                    }
                    FillDeclarationNew(600);
                    kd.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
                }
            }

            // The letter-head step and ShowWord run even when no client row was found.
            FrmLetterHeadMaster frmheader = new FrmLetterHeadMaster();
            frmheader.SetHeader(kd);

            kd.ShowWord();
        }
        /// <summary>
        /// Creates a 5-row, 2-column labelled bank table CounterRow times, each time at the current
        /// cursor, with ids StartTabid, StartTabid + 1 and so on.
        /// </summary>
        void TableCreateBank(int StartTabid, int CounterRow)
        {
            // Each pass calls CreateTable with the current id and then writes the five labels into
            // column 1. Column 2 is left empty for the account loop in Report101.
            for (int CtrCounter = 1; CtrCounter <= CounterRow; CtrCounter++)
            {
                kd.CreateTable(StartTabid, 5, 2, 0);
                kd.TableText(StartTabid, 1, 1, "*MICR No.");
                kd.TableText(StartTabid, 2, 1, "Name of the BANK");
                kd.TableText(StartTabid, 3, 1, "Branch");
                kd.TableText(StartTabid, 4, 1, "Account Number");
                kd.TableText(StartTabid, 5, 1, "Account Type");
                StartTabid++;
            }
        }
        /// <summary>
        /// Appends CounterRow owner tables of 12 rows by 2 columns, each after a line break at the
        /// end of the text. The id grows by the loop counter, so from 600 the ids are 601, 603,
        /// 606, 610 and so on. FillDeclarationNew repeats exactly this sequence.
        /// </summary>
        void TableCreateOwner(int StartTabid, int CounterRow)
        {
            for (int CtrCounter = 1; CtrCounter <= CounterRow; CtrCounter++)
            {
                kd.SelBold(false);
                StartTabid = StartTabid + CtrCounter;
                // The selection starts just past the text length, so the line break and the new
                // table go after all existing content.
                kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
                kd.ctl.Selection.Text = "\n";
                kd.CreateTable(StartTabid, 12, 2, 0);
                kd.TableText(StartTabid, 1, 1, "First Name");
                kd.TableText(StartTabid, 2, 1, "Surname");
                kd.TableText(StartTabid, 3, 1, "Father's/Husband's Name");
                kd.TableText(StartTabid, 4, 1, "PAN");
                kd.TableText(StartTabid, 5, 1, "P.Tax E.C.NO.");
                kd.TableText(StartTabid, 6, 1, "Bldg.Name / Office No. / Flat No.");
                kd.TableText(StartTabid, 7, 1, "Street Name");
                kd.TableText(StartTabid, 8, 1, "Area Name");
                kd.TableText(StartTabid, 9, 1, "Taluka/District");
                kd.TableText(StartTabid, 10, 1, "Village/Town/City");
                kd.TableText(StartTabid, 11, 1, "Pin Code");
            }
        }
        /// <summary>
        /// Each extra in-state place gets three tables in a row: an address table of 6 rows by 2
        /// columns with row 5 unlabelled, a 7-column PIN table with label width 26 and six cells of
        /// 12, and a 2-column telephone table. The id advances by 3 per place.
        /// </summary>
        void TableFillAddPlace(int StartTabid, int CounterRow)
        {
            for (int CtrCounter = 1; CtrCounter <= CounterRow; CtrCounter++)
            {
                kd.CreateTable(StartTabid, 6, 2, 0);
                kd.TableText(StartTabid, 1, 1, "Building Name /Office No./Flat No.");
                kd.TableText(StartTabid, 2, 1, "Street Name etc.");
                kd.TableText(StartTabid, 3, 1, "Area Name etc.");
                kd.TableText(StartTabid, 4, 1, "Taluka/District");
                kd.TableText(StartTabid, 6, 1, "Village/Town/City");
                kd.CreateTable(StartTabid + 1, 1, 7, 0);
                kd.TableText(StartTabid + 1, 1, 1, "Pin Code");
                kd.SetTableColWidth(StartTabid + 1, "26,12,12,12,12,12,12");
                kd.CreateTable(StartTabid + 2, 1, 2, 0);
                kd.TableText(StartTabid + 2, 1, 1, "Telephone No. 1");
                StartTabid = StartTabid + 3;

            }
        }
        /// <summary>
        /// Like TableFillAddPlace, but for out-of-state places. The middle table has a 20-wide
        /// label and twelve 6-wide cells for a 12-character CST RC number, and the address table's
        /// row 5 is labelled State.
        /// </summary>
        void TableFillAddPlace2(int StartTabid, int CounterRow)
        {
            for (int CtrCounter = 1; CtrCounter <= CounterRow; CtrCounter++)
            {
                kd.CreateTable(StartTabid, 6, 2, 0);
                kd.TableText(StartTabid, 1, 1, "Building Name /Office No./Flat No.");
                kd.TableText(StartTabid, 2, 1, "Area Name");
                kd.TableText(StartTabid, 3, 1, "Street Name");
                kd.TableText(StartTabid, 4, 1, "City");
                kd.TableText(StartTabid, 5, 1, "State");
                kd.TableText(StartTabid, 6, 1, "Pin Code");

                kd.CreateTable(StartTabid + 1, 1, 13, 0);
                kd.TableText(StartTabid + 1, 1, 1, "Corresponding CST RC / TIN");
                kd.SetTableColWidth(StartTabid + 1, "20,6,6,6,6,6,6,6,6,6,6,6,6");
                kd.CreateTable(StartTabid + 2, 1, 2, 0);
                kd.TableText(StartTabid + 2, 1, 1, "Telephone No.");
                StartTabid = StartTabid + 3;

            }
        }
        /// <summary>
        /// Fills four tables per owner, from startindex to startindex + 3, character by character
        /// through FillRecord, and then advances startindex by 4. It reloads tblOwners itself, so
        /// it replaces whatever dSet held.
        /// </summary>
        void FillDeclaration(int startindex)
        {
            dSet.Clear();
            int i = 0;
            dSet.Merge(obcon.setDataSet("Select * from tblOwners  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners"));
            if (dSet.Tables["tblOwners"].Rows.Count > 0)
            {
                for (i = 1; i <= dSet.Tables["tblOwners"].Rows.Count; i++)
                {
                    FillRecord(startindex, 2, 11, 1, 6, dSet.Tables["tblOwners"].Rows[i - 1]["cName"].ToString(), true);
                    FillRecord(startindex, 13, 32, 1, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cBuildName"].ToString() + "," + dSet.Tables["tblOwners"].Rows[i - 1]["cBuildNo"].ToString(), true);
                    FillRecord(startindex, 13, 32, 3, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cArea"].ToString(), true);
                    FillRecord(startindex, 13, 32, 6, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cStreet"].ToString(), true);

                    FillRecord(startindex + 1, 4, 23, 1, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cVillage"].ToString(), true);
                    FillRecord(startindex + 2, 2, 11, 1, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cCity"].ToString(), true);
                    FillRecord(startindex + 2, 13, 32, 1, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cCity"].ToString(), true);
                    FillRecord(startindex + 2, 13, 32, 2, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cDistrict"].ToString(), true);
                    FillRecord(startindex + 3, 13, 32, 2, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cDistrict"].ToString(), true);


                    kd.TableText(startindex + 3, 2, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cPTECNo"].ToString());

                    FillRecord(startindex + 3, 4, 23, 1, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cPIN"].ToString(), true);
                    FillRecord(startindex + 3, 4, 23, 2, 1, dSet.Tables["tblOwners"].Rows[i - 1]["cPhone"].ToString(), true);
                    startindex = startindex + 4;
                }
            }

        }

        /// <summary>
        /// Reloads tblOwners into dSet and writes each owner into column 2 of its table. startindex
        /// grows by i on each pass: 601, 603, 606 from 600, matching TableCreateOwner. Row 1 takes
        /// cName and rows 3 to 11 take the other details.
        /// </summary>
        void FillDeclarationNew(int startindex)
        {
            dSet.Clear();
            int i = 0;
            dSet.Merge(obcon.setDataSet("Select * from tblOwners  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners"));
            if (dSet.Tables["tblOwners"].Rows.Count > 0)
            {
                for (i = 1; i <= dSet.Tables["tblOwners"].Rows.Count; i++)
                {
                    startindex = startindex + i;
                    kd.TableText(startindex, 1, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cName"].ToString());
                    kd.TableText(startindex, 3, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cFName"].ToString());
                    kd.TableText(startindex, 4, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cPanNo"].ToString());
                    kd.TableText(startindex, 5, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cPTECNo"].ToString());
                    kd.TableText(startindex, 6, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cBuildName"].ToString() + "," + dSet.Tables["tblOwners"].Rows[i - 1]["cBuildNo"].ToString());
                    kd.TableText(startindex, 7, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cStreet"].ToString());
                    kd.TableText(startindex, 8, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cArea"].ToString());
                    kd.TableText(startindex, 9, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cDistrict"].ToString());
                    kd.TableText(startindex, 10, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cCity"].ToString());
                    kd.TableText(startindex, 11, 2, dSet.Tables["tblOwners"].Rows[i - 1]["cPIN"].ToString());
                }
            }

        }

        /// <summary>
        /// Returns the earliest non-empty date of cImpDate, cOImpDate and cTImpDate in the client's
        /// first tblExceecding row, as the stored string. It returns "" when there is no row or all
        /// three are empty. Non-empty values are parsed with Convert.ToDateTime under the current
        /// culture, and an unparsable one throws FormatException.
        /// </summary>
        string MinDate()
        {
            // This local DataSet hides the field dSet, so the caller's loaded tables stay as they
            // were.
            DataSet dSet = new DataSet();
            string vImpDate = "";
            string vOImpDate = "";
            string vTImpDate = "";
            string vTemp = "";
            string vTemp1 = "";
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblExceecding where ncodeNo= " + clsCommon.vCodeNo + " ", "tblExceecding"));
            if (dSet.Tables["tblExceecding"].Rows.Count > 0)
            {
                if (dSet.Tables["tblExceecding"].Rows[0]["cImpDate"].ToString() != "")
                {
                    vImpDate = dSet.Tables["tblExceecding"].Rows[0]["cImpDate"].ToString();
                }
                if (dSet.Tables["tblExceecding"].Rows[0]["cOImpDate"].ToString() != "")
                {
                    vOImpDate = dSet.Tables["tblExceecding"].Rows[0]["cOImpDate"].ToString();
                }
                if (dSet.Tables["tblExceecding"].Rows[0]["cTImpDate"].ToString() != "")
                {
                    vTImpDate = dSet.Tables["tblExceecding"].Rows[0]["cTImpDate"].ToString();
                }

                // When the first two dates are set, the earlier of them is then compared with the
                // third. Because the comparison is strict, a tie returns the later-listed string.
                if (vImpDate != "" && vOImpDate != "")
                {
                    if (Convert.ToDateTime(vImpDate) < Convert.ToDateTime(vOImpDate))
                    {
                        vTemp = vImpDate;
                    }
                    else
                    {
                        vTemp = vOImpDate;
                    }
                    if (vTemp != "" && vTImpDate != "")
                    {
                        if (Convert.ToDateTime(vTemp) < Convert.ToDateTime(vTImpDate))
                        {
                            vTemp1 = vTemp;
                        }
                        else
                        {
                            vTemp1 = vTImpDate;
                        }
                    }
                    else
                    {
                        vTemp1 = vTemp;
                    }
                    return vTemp1;
                }
                // This point is reached only if cImpDate or cOImpDate is empty. So when cImpDate
                // and cTImpDate are both set, cOImpDate is empty, and the earlier of those two is
                // returned.
                if (vImpDate != "" && vTImpDate != "")
                {
                    if (Convert.ToDateTime(vImpDate) < Convert.ToDateTime(vTImpDate))
                    {
                        vTemp = vImpDate;
                    }
                    else
                    {
                        vTemp = vTImpDate;
                    }
                    if (vTemp != "" && vOImpDate != "")
                    {
                        if (Convert.ToDateTime(vTemp) < Convert.ToDateTime(vTImpDate))
                        {
                            vTemp1 = vTemp;
                        }
                    }
                    else
                    {
                        vTemp1 = vTemp;
                    }
                    return vTemp1;
                }

                // Here cImpDate must be empty, because any other pairing returned earlier. So the
                // earlier of cOImpDate and cTImpDate is returned.
                if (vOImpDate != "" && vTImpDate != "")
                {
                    if (Convert.ToDateTime(vOImpDate) < Convert.ToDateTime(vTImpDate))
                    {
                        vTemp = vOImpDate;
                    }
                    else
                    {
                        vTemp = vTImpDate;
                    }
                    if (vTemp != "" && vImpDate != "")
                    {
                        if (Convert.ToDateTime(vTemp) < Convert.ToDateTime(vTImpDate))
                        {
                            vTemp1 = vTemp;
                        }
                    }
                    else
                    {
                        vTemp1 = vTemp;
                    }
                    return vTemp1;
                }
                // At most one date is set at this point, and it is returned as is.
                if (vImpDate != "")
                {
                    vTemp1 = vImpDate;
                }
                else if (vOImpDate != "")
                {
                    vTemp1 = vOImpDate;
                }

                else if (vTImpDate != "")
                {
                    vTemp1 = vTImpDate;
                }

            }
            return vTemp1;

        }


        /// <summary>
        /// Writes VValue one character per cell, going left to right across columns startCol to
        /// Maxcol and then down from startrow, for at most Maxrow rows. It stops once every
        /// character is placed, and silently drops characters that exceed Maxrow × (Maxcol -
        /// startCol + 1) cells.
        /// </summary>
        void FillRecord(int Tabid, int startCol, int Maxcol, int startrow, int Maxrow, string VValue, bool vBlannk)
        {
            int iRow = 0;
            int iCol = 0;
            int j = 0;
            int i = 0;
            string vTemp = "";
            // When vBlannk is true, an empty value prints as "N.A." across four cells. When it is
            // false, an empty value writes nothing, because j and i are both 0 on the first cell.
            if (vBlannk)
            {
                if (VValue == "")
                {
                    VValue = "N.A.";
                }
            }
            j = VValue.Length;
            for (iRow = 1; iRow <= Maxrow; iRow++)
            {
                for (iCol = startCol; iCol <= Maxcol; iCol++)
                {
                    // i counts the characters already placed and j is the total. For example,
                    // "ABC" with columns 2 to 3 puts A and B in the first row, C in the next row
                    // at column 2, and then returns.
                    if (j != i)
                    {
                        vTemp = VValue.Substring(i, 1);
                        kd.TableText(Tabid, startrow, iCol, vTemp);
                        i = i + 1;
                    }
                    else
                    {
                        return;
                    }
                }
                // Every row starts again at startCol, so the columns before startCol are never
                // written on any row.
                startrow = startrow + 1;
            }

        }
    }
}
