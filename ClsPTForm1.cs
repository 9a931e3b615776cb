/*
 * Fills two professional tax form templates, PT1 and PT2, through the KDKWord wrapper around a TX
 * Text Control document, using rows that clsDBConnection returns for the client whose code is in
 * clsCommon.vCodeNo. Each report method opens its template, writes single values into numbered
 * tables and fields, marks option boxes by writing "þ" into numbered fields, and ends with
 * ShowWord. Records that do not fit the template's own tables go into two-column tables appended
 * at the end of the document: a TableCreate method adds the labelled tables, and the matching Fill
 * method queries the same database table again and writes column 2. Appended table ids start from
 * a base (600, 700 or 800) and grow by 1, 2, 3 and so on, so each creator and its filler must keep
 * the same base and step. All steps share _DT, which each query overwrites, and RowCountGen and
 * RowCountBank, which pass the number of extra rows from a report method to FillGeneralInfoForm1
 * and FillBankInfo and so must be set before those run.
 */
using System;  using System.Collections.Generic;  using System.Linq;  using System.Text; using System.Data;  using KDKWord; using System.Windows.Forms;  using TXTextControl; using System.Drawing.Printing;  using System.Drawing;
using System.IO;  using System.Text;

namespace ValraNex
{
    /// <summary>
    /// Both report methods write into the same KDKWord instance held here, and the helpers reach
    /// the current document and query result only through the fields below.
    /// </summary>
    class ClsPTForm1
    {

        /// <summary>
        /// Result of the most recent query. Report methods and helpers assign it again and again,
        /// so a value read from it holds only until the next Execute call in this class.
        /// </summary>
        private DataTable _DT = new DataTable();
        /// <summary>
        /// Every write goes through this object; its ctl member exposes the TX Text Control that
        /// the code drives directly for selection, tables, rows and border style.
        /// </summary>
        private KDKWord.KDKWord _KD = new KDKWord.KDKWord();
        clsDBConnection _DbCon = new clsDBConnection();
        clsCommon _Comman = new clsCommon();
        /// <summary>
        /// Holds FetchAddress's result after the report methods strip one leading comma from it.
        /// </summary>
        string vAddress = "";
        /// <summary>
        /// Set by Form 1 to the number of workplace rows after the first, which goes into the
        /// template; FillGeneralInfoForm1 uses it to find the first extra row.
        /// </summary>
        int RowCountGen = 0;
        /// <summary>
        /// Set by both report methods to the number of bank accounts after the first;
        /// TableCreateBankDetail gets it as the table count and FillBankInfo uses it to find the
        /// first extra row.
        /// </summary>
        int RowCountBank = 0;
        /// <summary>
        /// Fills the Form 1 template (PT1.BRAVETIX) for the client in clsCommon.vCodeNo. It appends one
        /// extra table for each owner, each workplace after the first and each bank account after
        /// the first, then shows the document. A section whose query returns no rows is left blank.
        /// </summary>
        public void RptProfesssionalTaxForm1()
        {
            // Caption, registration state and template must be in place before any fill, because
            // every later call writes into tables and fields of the file opened here.
            _KD.SetCaption("Bravetix e MVAT", Program.MdiObj.Icon);
            _KD.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from the application's start folder, so the reports
            // folder must sit beside the executable.
            _KD.FileOpen(Application.StartupPath.ToString() + @"\reports\PT1.BRAVETIX");
            vAddress = _Comman.FetchAddress(true);
            // The empty check comes before Substring(0, 1), which would throw on an empty string.
            // Only one leading comma is removed, so ",Pune" becomes "Pune" while ",,Pune" becomes
            // ",Pune".
            if (vAddress != "")
            {
                if (vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
            }
            // Only row 0 of the client master is used; if no row comes back, the whole identity
            // and address block stays blank, but the later sections are still filled.
            _DT = _DbCon.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (_DT.Rows.Count > 0)
            {

                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPANNO"].ToString(), 100, 3, 12, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cClientName"].ToString(), 101, 1, 20, true);
                #region Fillcode

                // An empty signatory name skips the whole name block. Otherwise the name is split
                // on single spaces, so two spaces in a row give an empty word that takes up a
                // slot.
                if (_DT.Rows[0]["cAuthName"].ToString() != "")
                {
                    String[] taxpayer = _DT.Rows[0]["cAuthName"].ToString().Split(' ');
                    // The first word always goes to row 2. With two words the second goes to row
                    // 1. With three or more words the third goes to row 1 and the second to row 3,
                    // and any words after the third are dropped. For "Anil Kumar Shah": row 2
                    // "Anil", row 1 "Shah", row 3 "Kumar".
                    clsCommon.FillBlockText(_KD, taxpayer[0].ToString(), 104, row: 2, CounterRow: 2, Charno: 20, FillBorder: false);
                    if (taxpayer.Length == 2)
                    {
                        clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 104, row: 1, CounterRow: 2, Charno: 20, FillBorder: false);
                    }
                    else if (taxpayer.Length == 3)
                    {
                        clsCommon.FillBlockText(_KD, taxpayer[2].ToString(), 104, row: 1, CounterRow: 2, Charno: 20, FillBorder: false);
                        clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 104, row: 3, CounterRow: 2, Charno: 20, FillBorder: false);
                    }
                    else if (taxpayer.Length > 3)
                    {
                        clsCommon.FillBlockText(_KD, taxpayer[2].ToString(), 104, row: 1, CounterRow: 2, Charno: 20, FillBorder: false);
                        clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 104, row: 3, CounterRow: 2, Charno: 20, FillBorder: false);
                    }
                }

                // Building number and building name are joined with no separator.
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBldNo"].ToString() + _DT.Rows[0]["cBldName"].ToString(), 108, 1, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cStreet"].ToString(), 108, 3, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cArea"].ToString(), 108, 5, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cCity"].ToString(), 108, 7, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTaluka"].ToString(), 108, 8, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cDistrict"].ToString(), 108, 9, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPIN"].ToString(), 108, 10, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobNo"].ToString(), 108, 11, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobileNo2"].ToString(), 108, 12, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhone"].ToString(), 109, 1, 2, 12, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhoneNo2"].ToString(), 109, 2, 2, 12, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cFaxNo"].ToString(), 109, 3, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cEmail"].ToString(), 110, 1, 2, 12, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTINNO"].ToString(), 118, 1, 2, 13, false);
                // The registration date is converted only when its text is exactly ten characters
                // long. Anything else, including an empty value, leaves rows 2, 4 and 6 of table
                // 118 blank. Convert.ToDateTime parses with the current culture.
                if (_DT.Rows[0]["cDateReg"].ToString().Length == 10)
                {
                    // Formatting as dd/MM/yyyy and removing the slashes gives eight digits, for
                    // example 5 March 2012 becomes "05032012". The same string is written into
                    // three rows of table 118.
                    clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 118, 2, 2, 13, false);
                    clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 118, 4, 2, 13, false);
                    clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 118, 6, 2, 13, false);
                }

                // The TIN goes into row 3 of table 118 as well as row 1.
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTINNO"].ToString(), 118, 3, 2, 13, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cProCode"].ToString(), 118, 5, 2, 13, false);

                _KD.SetFieldText(150, _DT.Rows[0]["cCity"].ToString());
                // Upper-casing makes the match ignore case. A status that matches no case leaves
                // every status box unmarked. AOP, OTHER and INDIVIDUAL all mark field 136, so
                // those three cannot be told apart on the form.
                switch (_DT.Rows[0]["cStatus"].ToString().ToUpper())
                {
                    case "PROPRIETORSHIP":
                        {
                            _KD.SetFieldText(128, "þ");
                            break;
                        }
                    case "PARTNERSHIP FIRM":
                        {
                            _KD.SetFieldText(129, "þ");
                            break;
                        }
                    case "PRIVATE LIMITED":
                        {
                            _KD.SetFieldText(130, "þ");
                            break;
                        }
                    case "PUBLIC LIMITED":
                        {
                            _KD.SetFieldText(131, "þ");
                            break;
                        }
                    case "SOCIETY":
                        {
                            _KD.SetFieldText(132, "þ");
                            break;
                        }
                    case "HUF":
                        {
                            _KD.SetFieldText(133, "þ");
                            break;
                        }
                    case "AOP":
                        {
                            _KD.SetFieldText(136, "þ");
                            break;
                        }

                    case "OTHER":
                        {
                            _KD.SetFieldText(136, "þ");
                            break;
                        }

                    case "INDIVIDUAL":
                        {
                            _KD.SetFieldText(136, "þ");
                            break;
                        }
                    case "PUBLIC TRUST":
                        {
                            _KD.SetFieldText(135, "þ");
                            break;
                        }
                    case "COOPERATIVE SOCIETY":
                        {
                            _KD.SetFieldText(134, "þ");
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
                // Designation boxes are chosen the same way. TRUSTEE, MEMBER OF GOVERNING BODY and
                // OTHER all mark field 108, and an unknown designation marks nothing.
                switch (_DT.Rows[0]["cAuthDesignation"].ToString().ToUpper())
                {
                    case "PROPRIETOR":
                        {
                            _KD.SetFieldText(103, "þ");
                            break;
                        }
                    case "PARTNER":
                        {
                            _KD.SetFieldText(102, "þ");
                            break;
                        }
                    case "KARTA":
                        {
                            _KD.SetFieldText(104, "þ");
                            break;
                        }
                    case "DIRECTOR":
                        {
                            _KD.SetFieldText(105, "þ");
                            break;
                        }
                    case "MANAGER":
                        {
                            _KD.SetFieldText(109, "þ");
                            break;
                        }
                    case "PRINCIPAL OFFICER":
                        {
                            _KD.SetFieldText(106, "þ");
                            break;
                        }
                    case "AUTHORIZED SIGNATORY":
                        {
                            _KD.SetFieldText(107, "þ");
                            break;
                        }
                    case "TRUSTEE":
                        {
                            _KD.SetFieldText(108, "þ");
                            break;
                        }

                    case "MEMBER OF GOVERNING BODY":
                        {
                            _KD.SetFieldText(108, "þ");
                            break;
                        }
                    case "OTHER":
                        {
                            _KD.SetFieldText(108, "þ");
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            #endregion

            // Reads the professional tax record joined to its nature-of-work label. Because the
            // WHERE clause tests B.cType, a tax row with no matching tblListFill entry drops out
            // as though it were an inner join. Only row 0 is used.
            _DT = _DbCon.Execute("Select B.cName as `NatureofBusiness`,B.nId as `SerialNo`,A.cCommDate as `cCommDate`,A.cDatePayTax as `cDatePayTax` ,A.nUpto2500  as `nUpto2500` , A.nUpto3500 as `nUpto3500` , A.nUpto5000 as `nUpto5000` ,A.nUpto10000 as `nUpto10000` ,A.nExceed10000 as `nExceed10000`,A.nWRecordID as `nWRecordID`,A.nOccupancysID as `nOccupancysID` From TblProfessionalTax  AS A Left Join tblListFill AS B ON A.nNatureWorkID = B.nId  Where A.nCodeNo =" + clsCommon.vCodeNo + " and  B.cType = 'WorkNature' ", "TblProfessionalTax");
            if (_DT.Rows.Count > 0)
            {
                // Writes only the first two characters of the label, for example "44-Others" gives
                // "44". A label shorter than two characters makes Substring throw.
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["NatureofBusiness"].ToString().Substring(0, 2), 102, 2, 3, false);
                // The text "Others" goes into table 103 only when the whole label is exactly
                // "44-Others", with matching case.
                if (_DT.Rows[0]["NatureofBusiness"].ToString() == "44-Others")
                {
                    clsCommon.FillBlockText(_KD, "Others", 103, 1, 22, false);
                }

                // A null or empty date is skipped. Convert.ToDateTime still throws on an
                // unparsable value.
                if (_DT.Rows[0]["cCommDate"].ToString() != "")
                {
                    // Null and empty dates both give an empty string here, so both are skipped.
                    clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cCommDate"]).ToString("dd/MM/yyyy").Replace("/", ""), 105, 2, 9, false);
                }
                if (_DT.Rows[0]["cDatePayTax"].ToString() != "")
                {
                    // Substring(3) drops "dd/" and keeps month and year, so 15/04/2013 becomes
                    // "04/2013" and then "042013".
                    clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDatePayTax"]).ToString("dd/MM/yyyy").Substring(3).Replace("/", ""), 106, 2, 7, false);
                }

                // Column 2, rows 2 to 6 of table 107 hold the five slab amounts as stored, with no
                // formatting.
                _KD.TableText(107, 2, 2, _DT.Rows[0]["nUpto2500"].ToString());
                _KD.TableText(107, 3, 2, _DT.Rows[0]["nUpto3500"].ToString());
                _KD.TableText(107, 4, 2, _DT.Rows[0]["nUpto5000"].ToString());
                _KD.TableText(107, 5, 2, _DT.Rows[0]["nUpto10000"].ToString());
                _KD.TableText(107, 6, 2, _DT.Rows[0]["nExceed10000"].ToString());
                // GetSum is called only after rows 2 to 6 have been written, and its result goes
                // into row 7, so this line must stay after those five writes.
                _KD.TableText(107, 7, 2, Convert.ToString(_KD.GetSum(107, 2, 2, 6)));

                // Only the IDs "0", "1" and "2" mark a box. Any other value, including empty,
                // leaves them all unmarked.
                switch (_DT.Rows[0]["nWRecordID"].ToString())
                {
                    case "0":
                        {
                            _KD.SetFieldText(142, "þ");
                            break;
                        }
                    case "1":
                        {
                            _KD.SetFieldText(138, "þ");
                            break;
                        }
                    case "2":
                        {
                            _KD.SetFieldText(139, "þ");
                            break;
                        }


                }

                // Occupancy IDs "0" to "4" each mark their own field, and other values mark
                // nothing.
                switch (_DT.Rows[0]["nOccupancysID"].ToString())
                {
                    case "0":
                        {
                            _KD.SetFieldText(143, "þ");
                            break;
                        }
                    case "1":
                        {
                            _KD.SetFieldText(144, "þ");
                            break;
                        }
                    case "2":
                        {
                            _KD.SetFieldText(145, "þ");
                            break;
                        }
                    case "3":
                        {
                            _KD.SetFieldText(146, "þ");
                            break;
                        }
                    case "4":
                        {
                            _KD.SetFieldText(147, "þ");
                            // For ID "4", the ID text itself, "4", is also written into block 500.
                            clsCommon.FillBlockText(_KD, _DT.Rows[0]["nOccupancysID"].ToString(), 500, 1, 1, 7, true);
                            break;
                        }

                }
            }

            _DT = _DbCon.Execute("Select *  from tblGeneralInfoPlace where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoPlace");
            // Captured before the check so that the value drops to the number of extra workplaces,
            // for example 3 rows give 3 here and then 2 below.
            RowCountGen = _DT.Rows.Count;
            if (_DT.Rows.Count > 0)
            {
                // Row 0 fills the template's workplace table 112. Rows 2, 3, 5, 7 and 9 are left
                // as they are in the template.
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cName"].ToString(), 112, 1, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBName"].ToString(), 112, 4, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cStreet"].ToString(), 112, 6, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cArea"].ToString(), 112, 8, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cCity"].ToString(), 112, 10, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cVillage"].ToString(), 112, 11, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cDistrict"].ToString(), 112, 12, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPIN"].ToString(), 112, 13, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobileNo1"].ToString(), 112, 14, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobileNo2"].ToString(), 112, 15, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhone"].ToString(), 113, 1, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["Telephoneno2"].ToString(), 113, 2, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cFaxNo"].ToString(), 113, 3, 2, 20, false);
                _KD.TableText(114, 1, 2, _DT.Rows[0]["EmailAddress"].ToString());
                // After this, RowCountGen counts only the rows beyond the first. With zero rows it
                // stays 0, and with one row it becomes 0, so no extra table is added.
                RowCountGen = RowCountGen - 1;
            }

            _DT = _DbCon.Execute("Select nID,cBankName,cBranchName,cAcNo,cAcType,cMICRNo,cBSRCode from tblGeneralInfoBank where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoBank");
            // Same pattern as the workplaces: the full count first, reduced below by the one
            // account written into the template.
            RowCountBank = _DT.Rows.Count;
            if (_DT.Rows.Count > 0)
            {
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBankName"].ToString(), 115, 1, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBranchName"].ToString(), 115, 2, 2, 20, false);
                // The comparison is exact and case-sensitive, so "saving", an empty value or any
                // other type marks field 101 instead of field 100.
                if (_DT.Rows[0]["cAcType"].ToString() == "Saving")
                {
                    _KD.TableText(117, 1, 4, "Saving");
                    _KD.SetFieldText(100, "þ");
                }
                else
                {
                    _KD.SetFieldText(101, "þ");
                }
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cAcNo"].ToString(), 116, 1, 2, 20, false);
                RowCountBank = RowCountBank - 1;
            }
            // Today's date as a long date in the current culture.
            _KD.SetFieldText(151, Convert.ToString(DateTime.Now.Date.ToLongDateString()));
            // This query only decides whether owner tables are needed. FillDeclarationNew runs the
            // same query again, and every owner, including the first, gets an appended table
            // starting at id 601.
            _DT = _DbCon.Execute("Select * from tblOwners  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners");
            if (_DT.Rows.Count > 0)
            {
                if (_DT.Rows.Count > 0)
                {
                    // Tables must exist before FillDeclarationNew writes into them, and both use
                    // base 600 with the same growing step, so their ids line up.
                    TableCreateOwner(600, _DT.Rows.Count);
                }
                FillDeclarationNew(600);
                _KD.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            }

            // Extra workplace tables, ids from 701, hold the rows after the first.
            // FillGeneralInfoForm1 relies on RowCountGen still holding the decremented value set
            // above.
            if (RowCountGen > 0)
            {
                TableCreateadditional(700, RowCountGen);
                FillGeneralInfoForm1(700);
                _KD.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            }

            if (RowCountBank > 0)
            {
                // Bank tables use base 800. FillBankInfo relies on RowCountBank still holding the
                // decremented value, so it skips the account already written into tables 115 and
                // 116.
                TableCreateBankDetail(800, RowCountBank);
                FillBankInfo(800);
                _KD.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            }
            // Shows the finished document only after all appended sections have been added.
            _KD.ShowWord();

        }


        /// <summary>
        /// Fills the Form 2 template (PT2.BRAVETIX) for the client in clsCommon.vCodeNo. It covers
        /// identity, address, signatory, annexure entries, every workplace and the bank accounts
        /// after the first, then shows the document.
        /// </summary>
        public void RptProfesssionalTaxForm2()
        {
            _KD.SetCaption("Bravetix e MVAT", Program.MdiObj.Icon);
            _KD.SetReg(clsCommon.IsRegister.ToString());
            // Same setup as Form 1, but opens the Form 2 template, whose table and field numbers
            // differ.
            _KD.FileOpen(Application.StartupPath.ToString() + @"\reports\PT2.BRAVETIX");
            vAddress = _Comman.FetchAddress(true);
            if (vAddress != "")
            {
                if (vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
            }
            // As in Form 1, only row 0 is used, and a missing client leaves this block blank while
            // later sections still run.
            _DT = _DbCon.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
                if (_DT.Rows.Count > 0)
                {
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPANNO"].ToString(), 101, 1, 10, false);
                    // An individual gets field 101 marked and the name split into words in block
                    // 103. Any other status, including empty, marks field 100 and writes the whole
                    // name into block 102.
                    if (_DT.Rows[0]["cStatus"].ToString().ToUpper() == "INDIVIDUAL")
                    {
                        _KD.SetFieldText(101, "þ");
                        if (_DT.Rows[0]["cClientName"].ToString() != "")
                        {
                            String[] taxpayer = _DT.Rows[0]["cClientName"].ToString().Split(' ');
                            // Same word placement as the Form 1 signatory: word 1 to row 2, then
                            // either word 2 to row 1, or word 3 to row 1 and word 2 to row 3. Here
                            // FillBorder is true.
                            clsCommon.FillBlockText(_KD, taxpayer[0].ToString(), 103, row: 2, CounterRow: 2, Charno: 20, FillBorder: true);
                            if (taxpayer.Length == 2)
                            {
                                clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 103, row: 1, CounterRow: 2, Charno: 20, FillBorder: true);
                            }
                            else if (taxpayer.Length == 3)
                            {
                                clsCommon.FillBlockText(_KD, taxpayer[2].ToString(), 103, row: 1, CounterRow: 2, Charno: 20, FillBorder: true);
                                clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 103, row: 3, CounterRow: 2, Charno: 20, FillBorder: true);
                            }
                            else if (taxpayer.Length > 3)
                            {
                                clsCommon.FillBlockText(_KD, taxpayer[2].ToString(), 103, row: 1, CounterRow: 2, Charno: 20, FillBorder: true);
                                clsCommon.FillBlockText(_KD, taxpayer[1].ToString(), 103, row: 3, CounterRow: 2, Charno: 20, FillBorder: true);
                            }
                        }
                    }
                    else
                    {
                        _KD.SetFieldText(100, "þ");
                        clsCommon.FillBlockText(_KD, _DT.Rows[0]["cClientName"].ToString(), 102, 1, 20, true);
                    }

                    // The client name is written again, whatever the status, as the first line of
                    // address table 110.
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cClientName"].ToString(), 110, 1, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBldNo"].ToString() + _DT.Rows[0]["cBldName"].ToString(), 110, 3, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cStreet"].ToString(), 110, 5, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cArea"].ToString(), 110, 7, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cCity"].ToString(), 110, 9, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTaluka"].ToString(), 110, 10, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cDistrict"].ToString(), 110, 11, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPIN"].ToString(), 110, 12, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobNo"].ToString(), 110, 13, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobileNo2"].ToString(), 110, 14, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhone"].ToString(), 111, 1, 2, 12, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhoneNo2"].ToString(), 111, 2, 2, 12, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cFaxNo"].ToString(), 111, 3, 2, 12, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cEmail"].ToString(), 112, 1, 2, 12, false);
                    _KD.SetFieldText(104, _DT.Rows[0]["cCity"].ToString());
                    _KD.SetFieldText(105, Convert.ToString(DateTime.Now.Date.ToLongDateString()));
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTINNO"].ToString(), 117, 1, 3, 13, false);
                    // Same ten-character rule and eight-digit date as in Form 1, here into rows 2,
                    // 4 and 6 of table 117.
                    if (_DT.Rows[0]["cDateReg"].ToString().Length == 10)
                    {
                        clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 117, 2, 3, 13, false);
                        clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 117, 4, 3, 13, false);
                        clsCommon.FillBlockText(_KD, Convert.ToDateTime(_DT.Rows[0]["cDateReg"]).ToString("dd/MM/yyyy").Replace("/", ""), 117, 6, 3, 13, false);
                    }
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTINNO"].ToString(), 117, 3, 3, 13, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cProCode"].ToString(), 117, 5, 3, 13, false);
                }
            // The signatory's address comes from tblSignatory, row 0 only. With no row, tables 107
            // to 109 stay blank.
            _DT = _DbCon.Execute("Select *  from tblSignatory where nCodeNo=" + clsCommon.vCodeNo, "tblSignatory");
                if (_DT.Rows.Count > 0)
                {
                    // Building number, building name and street are joined with no separators into
                    // one value.
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBldNo"].ToString() + _DT.Rows[0]["cBldName"].ToString() +_DT.Rows[0]["cStreet"].ToString() , 107, 1, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cArea"].ToString(), 107, 5, 2, 20, true);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cCity"].ToString(), 107, 7, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cTaluka"].ToString(), 107, 8, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cDistrict"].ToString(), 107, 9, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPin"].ToString(), 107, 10, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobile"].ToString(), 107, 11, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cMobileNo2"].ToString(), 107, 12, 2, 20, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cPhone"].ToString(), 108, 1, 2, 12, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["Telephoneno2"].ToString(), 108, 2, 2, 12, false);
                    clsCommon.FillBlockText(_KD, _DT.Rows[0]["cFaxNo"].ToString(), 108, 3, 2, 12, false);
                    _KD.TableText(109, 1, 2, _DT.Rows[0]["cEmail"].ToString());
                }

                // Annexure rows start at table row 2, so row 1 of table 116 is taken as the
                // header.
                int rows = 2;
                _DT = _DbCon.Execute("Select nId  from tblRegForm where nCodeNo=" + clsCommon.vCodeNo, "tblRegForm");
            if (_DT.Rows.Count > 0)
                {
                    // The nId of the first tblRegForm row is read before _DT is replaced by the
                    // annexure query. Rows are ordered by nRecId so entries print in the order
                    // they were recorded.
                    _DT = _DbCon.Execute("Select *  from TblRegFormSubAnnex1 where nRegID=" + _DT.Rows[0]["nId"] + " order By nRecId", "TblRegFormSubAnnex1");
                    if (_DT.Rows.Count > 0)
                    {
                        for (int CountAnnex = 0; CountAnnex < _DT.Rows.Count; CountAnnex++)
                        {

                            // The selection is placed in column 11 of the last filled row, so
                            // Rows.Add inserts the new row just below it. Row 2 is added after row
                            // 1, row 3 after row 2, and so on.
                            _KD.ctl.Selection.Start = _KD.ctl.Tables.GetItem(116).Cells.GetItem(rows - 1, 11).Start;
                            _KD.ctl.Tables.GetItem(116).Rows.Add(TableAddPosition.After, 1);
                            // The new row is filled in column 1 with the entry number and in
                            // column 11 with the particulars, then the counter moves to the next
                            // row.
                            clsCommon.FillBlockText(_KD, _DT.Rows[CountAnnex]["cEntryNo"].ToString(), 116, rows, 1, 10, false);
                            _KD.TableText(116, rows, 11, _DT.Rows[CountAnnex]["cParticulars"].ToString());
                            rows = rows + 1;
                        }
                    }
                }

            // Unlike Form 1, every workplace, including the first, goes into an appended table,
            // with ids 701, 703, 706 and so on. FillGeneralInfo queries again and fills them in
            // the same order.
            _DT = _DbCon.Execute("Select * from tblGeneralInfoPlace  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblGeneralInfoPlace");
            if (_DT.Rows.Count > 0)
            {
                if (_DT.Rows.Count > 0)
                {
                    TableCreateGenralInformation(700, _DT.Rows.Count);
                }
                FillGeneralInfo(700);
                _KD.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            }

            _DT = _DbCon.Execute("Select nID,cBankName,cBranchName,cAcNo,cAcType,cMICRNo,cBSRCode from tblGeneralInfoBank where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoBank");
            RowCountBank = _DT.Rows.Count;
            // The first account fills tables 113 and 115. Saving marks field 102 and any other
            // type marks 103, using the same exact, case-sensitive comparison as Form 1.
            if (_DT.Rows.Count > 0)
            {
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBankName"].ToString(), 113, 1, 2, 20, false);
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cBranchName"].ToString(), 113, 3, 2, 20, false);
                if (_DT.Rows[0]["cAcType"].ToString() == "Saving")
                {
                    _KD.SetFieldText(102, "þ");
                }
                else
                {
                    _KD.SetFieldText(103, "þ");
                }
                clsCommon.FillBlockText(_KD, _DT.Rows[0]["cAcNo"].ToString(), 115, 1, 2, 20, false);
                // As in Form 1, RowCountBank now counts only the accounts after the first, which
                // FillBankInfo depends on.
                RowCountBank = RowCountBank - 1;
            }

            if (RowCountBank > 0)
            {
                TableCreateBankDetail(800, RowCountBank);
                FillBankInfo(800);
                _KD.ctl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            }
            _KD.ShowWord();

        }

        /// <summary>
        /// Appends CounterRow tables of 17 rows and 2 columns, labels in column 1. The id grows by
        /// the loop counter on each pass, so base 600 gives ids 601, 603, 606, 610.
        /// FillDeclarationNew must use the same sequence to find them.
        /// </summary>
        private void TableCreateOwner(int StartTabid, int CounterRow)
        {
            for (int i = 1; i <= CounterRow; i++)
            {
                // Bold is turned off before writing so the labels are not bold. The selection
                // moves to the end of the text and a newline is inserted, so each table starts on
                // its own line after everything already in the document.
                _KD.SelBold(false);
                StartTabid = StartTabid + i;
                _KD.ctl.Selection.Start = _KD.ctl.Text.Length + 1;
                _KD.ctl.Selection.Text = ("\n");
                _KD.CreateTable(StartTabid, 17, 2, 0);
                _KD.TableText(StartTabid, 1, 1, "Full name of Proprietor / Partner/ Director /Member of Managing Committee (Pleasestrike out whichever is not applicable)");
                _KD.TableText(StartTabid, 2, 1, "Permanent Residential Address");
                _KD.TableText(StartTabid, 3, 1, "Office No. / Flat No. / Room No. / Bldg No.");
                _KD.TableText(StartTabid, 4, 1, "Plot No., Street Name etc.");
                _KD.TableText(StartTabid, 5, 1, "Area Name etc.and Landmark, if any");
                _KD.TableText(StartTabid, 6, 1, "Village/Town/City");
                _KD.TableText(StartTabid, 7, 1, "Taluka");
                _KD.TableText(StartTabid, 8, 1, "District");
                _KD.TableText(StartTabid, 9, 1, "Pin Code");
                _KD.TableText(StartTabid, 10, 1, "Mobile No. 1");
                _KD.TableText(StartTabid, 11, 1, "Mobile No. 2");
                _KD.TableText(StartTabid, 12, 1, "Telephone No.1");
                _KD.TableText(StartTabid, 13, 1, "Telephone No.2");
                _KD.TableText(StartTabid, 14, 1, "Fax No");
                _KD.TableText(StartTabid, 15, 1, "E-mail Address");
                _KD.TableText(StartTabid, 16, 1, "P.T.E.C. No.");
                _KD.TableText(StartTabid, 17, 1, "PAN No.");
            }
        }

        /// <summary>
        /// Queries tblOwners again and writes owner n into column 2 of table startindex plus 1,
        /// plus 2 and so on, which gives ids 601, 603, 606 from base 600 and matches
        /// TableCreateOwner. It overwrites _DT.
        /// </summary>
        private void FillDeclarationNew(int startindex)
        {
            int I = 0;

            _DT = _DbCon.Execute("Select * from tblOwners  where ncodeNo= " + clsCommon.vCodeNo + " ", "tblOwners");
            if (_DT.Rows.Count > 0)
            {
                I = 1;
                while (I <= _DT.Rows.Count)
                {
                    startindex = startindex + I;
                    // Row 2, the residential address heading, is left empty. Building name and
                    // number are joined with a comma in row 3, so an owner with neither gets a
                    // lone ",".
                    _KD.TableText(startindex, 1, 2, _DT.Rows[I - 1]["cName"].ToString());
                    _KD.TableText(startindex, 3, 2, _DT.Rows[I - 1]["cPBuildName"].ToString() + "," + _DT.Rows[I - 1]["cPBuildNo"].ToString());
                    _KD.TableText(startindex, 4, 2, _DT.Rows[I - 1]["cPStreet"].ToString());
                    _KD.TableText(startindex, 5, 2, _DT.Rows[I - 1]["cPArea"].ToString());
                    _KD.TableText(startindex, 6, 2, _DT.Rows[I - 1]["cPCity"].ToString());
                    _KD.TableText(startindex, 7, 2, _DT.Rows[I - 1]["cPVillage"].ToString());
                    _KD.TableText(startindex, 8, 2, _DT.Rows[I - 1]["cPDistrict"].ToString());
                    _KD.TableText(startindex, 9, 2, _DT.Rows[I - 1]["cPPIN"].ToString());
                    _KD.TableText(startindex, 10, 2, _DT.Rows[I - 1]["cPMobileNo1"].ToString());
                    _KD.TableText(startindex, 11, 2, _DT.Rows[I - 1]["cPMobileNo2"].ToString());
                    _KD.TableText(startindex, 12, 2, _DT.Rows[I - 1]["cPPhone"].ToString());
                    _KD.TableText(startindex, 13, 2, _DT.Rows[I - 1]["PTelephoneno2"].ToString());
                    _KD.TableText(startindex, 14, 2, _DT.Rows[I - 1]["cPFaxNo"].ToString());
                    _KD.TableText(startindex, 15, 2, _DT.Rows[I - 1]["PEmailAddress"].ToString());
                    _KD.TableText(startindex, 16, 2, _DT.Rows[I - 1]["cPTECNo"].ToString());
                    _KD.TableText(startindex, 17, 2, _DT.Rows[I - 1]["cPanNo"].ToString());
                    I = I + 1;
                }
            }
        }

        /// <summary>
        /// Form 2's workplace table has 14 rows and 2 columns, with labels in column 1. Its ids
        /// follow the same growing step as the other creators, for example 701, 703, 706 from base
        /// 700.
        /// </summary>
        private void TableCreateGenralInformation(int StartTabid, int CounterRow)
        {
            for (int i = 1; i <= CounterRow; i++)
            {
                _KD.SelBold(false);
                StartTabid = StartTabid + i;
                _KD.ctl.Selection.Start = _KD.ctl.Text.Length + 1;
                _KD.ctl.Selection.Text = ("\n");
                _KD.CreateTable(StartTabid, 14, 2, 0);
                _KD.TableText(StartTabid, 1, 1, "Name & address of place of work/business/activity in Maharashtra State (Attach separa list if more than one place)");
                _KD.TableText(StartTabid, 2, 1, "Name of Work/business/activity,(if Applicable)");
                _KD.TableText(StartTabid, 3, 1, "Office No. / Flat No. / Room No. / Bldg No./Plot No., Street Name etc.");
                _KD.TableText(StartTabid, 4, 1, "Area Name etc.and Landmark, if any");
                _KD.TableText(StartTabid, 5, 1, "Village/Town/City");
                _KD.TableText(StartTabid, 6, 1, "Taluka");
                _KD.TableText(StartTabid, 7, 1, "District");
                _KD.TableText(StartTabid, 8, 1, "Pin Code");
                _KD.TableText(StartTabid, 9, 1, "Mobile No. 1");
                _KD.TableText(StartTabid, 10, 1, "Mobile No. 2");
                _KD.TableText(StartTabid, 11, 1, "Telephone No.1");
                _KD.TableText(StartTabid, 12, 1, "Telephone No.2");
                _KD.TableText(StartTabid, 13, 1, "Fax No");
                _KD.TableText(StartTabid, 14, 1, "E-mail Address");
            }
        }
        /// <summary>
        /// Fills every workplace row into the tables created by TableCreateGenralInformation, row I
        /// - 1 into table startindex plus 1, plus 2 and so on. Rows 1 and 3 of the label column
        /// have no matching street value here, and cBName goes into row 3. It overwrites _DT.
        /// </summary>
        private void FillGeneralInfo(int startindex)
        {
            int I = 0;
            _DT = _DbCon.Execute("Select *  from tblGeneralInfoPlace where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoPlace");
            if (_DT.Rows.Count > 0)
            {
                I = 1;
                while (I <= _DT.Rows.Count)
                {
                    startindex = startindex + I;
                    _KD.TableText(startindex, 2, 2, _DT.Rows[I - 1]["cName"].ToString());
                    _KD.TableText(startindex, 3, 2, _DT.Rows[I - 1]["cBName"].ToString());
                    _KD.TableText(startindex, 4, 2, _DT.Rows[I - 1]["cArea"].ToString());
                    _KD.TableText(startindex, 5, 2, _DT.Rows[I - 1]["cCity"].ToString());
                    _KD.TableText(startindex, 6, 2, _DT.Rows[I - 1]["cVillage"].ToString());
                    _KD.TableText(startindex, 7, 2, _DT.Rows[I - 1]["cDistrict"].ToString());
                    _KD.TableText(startindex, 8, 2, _DT.Rows[I - 1]["cPIN"].ToString());
                    _KD.TableText(startindex, 9, 2, _DT.Rows[I - 1]["cMobileNo1"].ToString());
                    _KD.TableText(startindex, 10, 2, _DT.Rows[I - 1]["cMobileNo2"].ToString());
                    _KD.TableText(startindex, 11, 2, _DT.Rows[I - 1]["cPhone"].ToString());
                    _KD.TableText(startindex, 12, 2, _DT.Rows[I - 1]["Telephoneno2"].ToString());
                    _KD.TableText(startindex, 13, 2, _DT.Rows[I - 1]["cFaxNo"].ToString());
                    _KD.TableText(startindex, 14, 2, _DT.Rows[I - 1]["EmailAddress"].ToString());
                    I = I + 1;
                }
            }
        }

        /// <summary>
        /// Form 1's extra-workplace table has 15 rows and 2 columns. Its ids follow the growing
        /// step, so RowCountGen 2 gives tables 701 and 703.
        /// </summary>
        private void TableCreateadditional(int StartTabid, int CounterRow)
        {
            for (int i = 1; i <= CounterRow; i++)
            {
                _KD.SelBold(false);
                StartTabid = StartTabid + i;
                _KD.ctl.Selection.Start = _KD.ctl.Text.Length + 1;
                _KD.ctl.Selection.Text = ("\n");
                _KD.CreateTable(StartTabid, 15, 2, 0);
                _KD.TableText(StartTabid, 1, 1, "separate sheet For Full address of the additional place (s) of employer");
                _KD.TableText(StartTabid, 2, 1, "Name of Work/ Business/ Activity");
                _KD.TableText(StartTabid, 3, 1, "Office No. /Flat No. Room No. /Bildg. Name");
                _KD.TableText(StartTabid, 4, 1, "Plot No. Street Name etc.");
                _KD.TableText(StartTabid, 5, 1, "Area Name etc. and Landmark, if any.");
                _KD.TableText(StartTabid, 6, 1, "Village / Town/ City");
                _KD.TableText(StartTabid, 7, 1, "Taluka");
                _KD.TableText(StartTabid, 8, 1, "District");
                _KD.TableText(StartTabid, 9, 1, "Pin Code");
                _KD.TableText(StartTabid, 10, 1, "Mobile No.1");
                _KD.TableText(StartTabid, 11, 1, "Mobile No.2");
                _KD.TableText(StartTabid, 12, 1, "Telephone No. 1");
                _KD.TableText(StartTabid, 13, 1, "Telephone No. 2");
                _KD.TableText(StartTabid, 14, 1, "Fax No.");
                _KD.TableText(StartTabid, 15, 1, "E-mail Address");
            }
        }

        private void FillGeneralInfoForm1(int startindex)
        {
            int I = 0;
            _DT = _DbCon.Execute("Select *  from tblGeneralInfoPlace where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoPlace");
            // If RowCountGen is not smaller than the new row count, nothing is written.
            if ((_DT.Rows.Count - RowCountGen) > 0)
            {
                I = _DT.Rows.Count - RowCountGen;
                while (I < _DT.Rows.Count)
                {
                    startindex = startindex + I;
                    _KD.TableText(startindex, 2, 2, _DT.Rows[I]["cName"].ToString());
                    _KD.TableText(startindex, 3, 2, _DT.Rows[I]["cBName"].ToString());
                    _KD.TableText(startindex, 4, 2, _DT.Rows[I]["cStreet"].ToString());
                    _KD.TableText(startindex, 5, 2, _DT.Rows[I]["cArea"].ToString());
                    _KD.TableText(startindex, 6, 2, _DT.Rows[I]["cCity"].ToString());
                    _KD.TableText(startindex, 7, 2, _DT.Rows[I]["cVillage"].ToString());
                    _KD.TableText(startindex, 8, 2, _DT.Rows[I]["cDistrict"].ToString());
                    _KD.TableText(startindex, 9, 2, _DT.Rows[I]["cPIN"].ToString());
                    _KD.TableText(startindex, 10, 2, _DT.Rows[I]["cMobileNo1"].ToString());
                    _KD.TableText(startindex, 11, 2, _DT.Rows[I]["cMobileNo2"].ToString());
                    _KD.TableText(startindex, 12, 2, _DT.Rows[I]["cPhone"].ToString());
                    _KD.TableText(startindex, 13, 2, _DT.Rows[I]["Telephoneno2"].ToString());
                    _KD.TableText(startindex, 14, 2, _DT.Rows[I]["cFaxNo"].ToString());
                    _KD.TableText(startindex, 15, 2, _DT.Rows[I]["EmailAddress"].ToString());
                    I = I + 1;
                }
            }
        }
        







        /// <summary>
        /// Appends one 5-row, 2-column table per extra bank account. Its ids follow the growing
        /// step from base 800, for example 801, 803, 806.
        /// </summary>
        private void TableCreateBankDetail(int StartTabid, int CounterRow)
        {
            for (int i = 1; i <= CounterRow; i++)
            {
                _KD.SelBold(false);
                StartTabid = StartTabid + i;
                _KD.ctl.Selection.Start = _KD.ctl.Text.Length + 1;
                _KD.ctl.Selection.Text = ("\n");
                _KD.CreateTable(StartTabid, 5, 2, 0);
                _KD.TableText(StartTabid, 1, 1, "Separate sheet For Details of Bank Accounts");
                _KD.TableText(StartTabid, 2, 1, "Name of the Bank");
                _KD.TableText(StartTabid, 3, 1, "Branch Name");
                _KD.TableText(StartTabid, 4, 1, "Type of Account");
                _KD.TableText(StartTabid, 5, 1, "Account No.");
            }
        }
        /// <summary>
        /// Queries the bank accounts again and writes the accounts after the first. The start is
        /// Rows.Count - RowCountBank, which is 1 when the count has not changed, so account 1 goes
        /// to table 801 and account 2 to 803. Account type is written as stored here, not as a
        /// marked box. It overwrites _DT.
        /// </summary>
        private void FillBankInfo(int startindex)
        {
            int I = 0;
            _DT = _DbCon.Execute("Select nID,cBankName,cBranchName,cAcNo,cAcType,cMICRNo,cBSRCode from tblGeneralInfoBank where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoBank");
            if ((_DT.Rows.Count - RowCountBank) > 0)
            {
                I = _DT.Rows.Count - RowCountBank;
                while (I < _DT.Rows.Count)
                {
                    startindex = startindex + I;
                    _KD.TableText(startindex, 2, 2, _DT.Rows[I]["cBankName"].ToString());
                    _KD.TableText(startindex, 3, 2, _DT.Rows[I]["cBranchName"].ToString());
                    _KD.TableText(startindex, 4, 2, _DT.Rows[I]["cAcType"].ToString());
                    _KD.TableText(startindex, 5, 2, _DT.Rows[I]["cAcNo"].ToString());
                    I = I + 1;
                }
            }
        }

    }
}
