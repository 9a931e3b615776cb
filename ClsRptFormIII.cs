/*
 * Fills three printable report templates with one client's tax-payment data and shows each result.
 * Each public method opens a template from the reports folder under the application's startup
 * path, then reads three rows: the client from tblClientMaster, the payment from tblBankDtl and
 * the return from TblEmpTaxMaster. All three are keyed on the static clsCommon.vCodeNo and
 * clsCommon.nFyear plus the ids passed in. Values are written with the same set of calls on one
 * shared KDKWord.KDKWord object. Date and place come from a dialog when tblOption enables it;
 * otherwise today's date is used.
 */
namespace ValraNex
{
	using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using ICSharpCode;
    using ICSharpCode.SharpZipLib;
    using ICSharpCode.SharpZipLib.Zip;
    using Microsoft.VisualBasic;
    using TXTextControl;

    /// <summary>
    /// The three report builders share nothing except the kd field, so two calls in sequence reuse
    /// the same object and each call opens its own template before writing.
    /// </summary>
    class ClsRptFormIII
    {
        /// <summary>
        /// Created once per ClsRptFormIII instance and shared by all three methods. Each method
        /// calls SetReg, then FileOpen, then SetCaption before writing any value.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

		/// <summary>
		/// nMasterID selects the TblEmpTaxMaster row by nID and the tblBankDtl rows by nMasterID.
		/// vRecID narrows tblBankDtl to one nID. Both are formatted into the SQL text as doubles.
		/// </summary>
		public void ReportMTR6(double nMasterID,double vRecID)
        {
            DataTable Dt = new DataTable();;
            string cPeriod = "";
            string cAddress = "";
            clsDBConnection obj = new clsDBConnection();
            clsCommon objcommon = new clsCommon();

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString()+ @"\reports\MTR6New.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // The return type comes back as text and is converted once per comparison. A value of
            // 0 marks one group of three fields and 1 marks another group. Any other number marks
            // none of them.
            string strReturnType = obj.ExecuteResult("Select nReturnType From TblEmpTaxMaster where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nID = " + nMasterID + " ");
            if (Convert.ToInt32(strReturnType) == 0)
            {
                kd.SetFieldText(101, "a");
                kd.SetFieldText(104, "a");
                kd.SetFieldText(107, "a");
            }
            else if (Convert.ToInt32(strReturnType) == 1)
            {
                kd.SetFieldText(100, "a");
                kd.SetFieldText(106, "a");
                kd.SetFieldText(105, "a");
            }

            // These three fields get their mark whatever the return type is.
            kd.SetFieldText(600, "a");
            kd.SetFieldText(601, "a");
            kd.SetFieldText(602, "a");

            // Here the address is fetched once and cleaned before use. ReportFormIII instead
            // writes FetchAddress output unchanged.
            cAddress = objcommon.FetchAddress(true);
            // The leading comma is stripped because FetchAddress can return the address with an
            // empty first part; an empty address is left as it is.
            if (cAddress.Length > 0 && cAddress.Substring(0, 1) == ",")
            {
                cAddress = cAddress.Substring(1, cAddress.Length - 1);
            }

            // Without a client row nothing below runs. The template stays open in kd, but ShowWord
            // is never called, so no document appears.
            Dt = obj.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (Dt.Rows.Count > 0)
            {
                // The same name-plus-address text goes to three places in the template. Any change
                // to its layout has to be made in all three.
                kd.TableText(107, 4, 3, Dt.Rows[0]["cClientName"].ToString() + "\nAddress :-" + cAddress);
                kd.TableText(113, 4, 3, Dt.Rows[0]["cClientName"].ToString() + "\nAddress :-" + cAddress);
                kd.TableText(119, 4, 3, Dt.Rows[0]["cClientName"].ToString() + "\nAddress :-" + cAddress);
                // cLocationSales fills the same three positions that the place from the date
                // dialog later overwrites, so it stays visible only when the dialog is not used.
                kd.TableText(107, 3, 2, Dt.Rows[0]["cLocationSales"].ToString() ?? "");
                kd.TableText(113, 3, 2, Dt.Rows[0]["cLocationSales"].ToString() ?? "");
                kd.TableText(119, 3, 2, Dt.Rows[0]["cLocationSales"].ToString() ?? "");
                // Only Rows[0] of the result is read. Tax and interest are passed through
                // Program.val before being converted back to text.
                Dt = obj.Execute("Select nTaxAmt, nInterestAmt, nTaxAmt + nInterestAmt as `nTotalAmt`, cDueDate  from tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nMasterID = " + Program.val(nMasterID.ToString()) + " and nID =" + Program.val(vRecID.ToString()) + "", "tblBankDtl");
                if (Dt.Rows.Count > 0)
                {
                    // Tax goes to one row position and interest to the next, repeated for the
                    // three copies that also get totals below.
                    kd.TableText(125, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(127, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(129, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(125, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                    kd.TableText(127, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                    kd.TableText(129, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                }
                // The totals are computed after the amount writes, so they include them. They are
                // written even when no bank row was found, in which case GetSum runs over whatever
                // the template already holds.
                kd.TableText(125, 9, 3, Convert.ToString(kd.GetSum(125, 3, 2, 8)));
                kd.TableText(127, 9, 3, Convert.ToString(kd.GetSum(127, 3, 2, 8)));
                kd.TableText(129, 9, 3, Convert.ToString(kd.GetSum(129, 3, 2, 8)));
                // Convert.ToInt64 on a double rounds to the nearest integer and sends halves to
                // the even neighbour. A sum of 1250.5 therefore gives 1250 in words, while 1251.5
                // gives 1252. The pairing is 125 to 142, 127 to 144 and 129 to 143; it is not in
                // order, so keep it when editing.
                kd.TableText(142, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(125, 3, 2, 8)))));
                kd.TableText(144, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(127, 3, 2, 8)))));
                kd.TableText(143, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(129, 3, 2, 8)))));
                Dt = obj.Execute("Select cEnrlCertNo ,nExcessPaid,nReturnType,nReturnID from TblEmpTaxMaster where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nID = " + Program.val(nMasterID.ToString()) + "", "TblEmpTaxMaster");
                if (Dt.Rows.Count > 0)
                {
                    // The enrolment certificate number is written with a literal "P" appended, in
                    // all three copies.
                    kd.TableText(109, 1, 1, Dt.Rows[0]["cEnrlCertNo"].ToString() + "P");
                    kd.TableText(115, 1, 1, Dt.Rows[0]["cEnrlCertNo"].ToString() + "P");
                    kd.TableText(121, 1, 1, Dt.Rows[0]["cEnrlCertNo"].ToString() + "P");
                    // A null period becomes an empty string, so the check below skips all the
                    // period fills instead of failing on Substring.
                    cPeriod = objcommon.GetRtnFormIIIPeriod((Program.val(Dt.Rows[0]["nReturnType"].ToString())), (Program.val(Dt.Rows[0]["nReturnID"].ToString()))) ?? "";
                    if ((cPeriod ?? "") != "")
                    {
                        // The offsets need a period of at least 21 characters; a shorter one
                        // throws ArgumentOutOfRangeException. For a value shaped like
                        // dd/MM/yyyy-dd/MM/yyyy, Substring(0,5) gives dd/MM, which becomes ddMM
                        // for positions 1 to 4. Substring(8,2) gives the two-digit year for
                        // positions 5 and 6. The start-date half goes to 110, 116 and 122 and the
                        // end-date half to 111, 117 and 123.
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 110, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 110, 5, 6, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 111, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 111, 5, 6, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 116, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 116, 5, 6, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 117, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 117, 5, 6, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 122, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 122, 5, 6, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 123, 1, 4, false);
                        clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 123, 5, 6, false);
                    }
                }
                // The query only selects rows where nDtPlace is 1, so the dialog branch is taken
                // only when such a row exists. Any other converted result falls through to today's
                // date.
                double dDateYn = 0;
                dDateYn = Program.val(obj.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (dDateYn == 1)
                {
                    // ShowDialog blocks until the form closes. The code then reads the static
                    // clsCommon.cPlace and clsCommon.cDate, so the values the form leaves there
                    // are what gets printed.
                    FrmDatePlace fd = new FrmDatePlace();
                    fd.ShowDialog();
                    // These writes replace the cLocationSales text placed earlier at the same
                    // three positions.
                    kd.TableText(107, 3, 2, clsCommon.cPlace.ToString() ?? "");
                    kd.TableText(113, 3, 2, clsCommon.cPlace.ToString() ?? "");
                    kd.TableText(119, 3, 2, clsCommon.cPlace.ToString() ?? "");
                    // An empty cDate leaves the date cells as they were. A non-empty one must
                    // parse under the current culture, or Convert.ToDateTime throws.
                    if (clsCommon.cDate != "")
                    {
                        System.DateTime dDate = Convert.ToDateTime(clsCommon.cDate);
                        // The date is built piece by piece with a literal slash and a two-digit
                        // year, giving eight characters such as 07/03/09 whatever the culture's
                        // date separator is.
                        string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                        kd.TableText(104, 1, 4, TDate);
                        kd.TableText(112, 1, 4, TDate);
                        kd.TableText(118, 1, 4, TDate);
                    }
                }
                else
                {
                    // Without the dialog, today's local date is used. TDate always holds eight
                    // characters here, so the emptiness check always passes.
                    System.DateTime dDate = System.DateTime.Now;
                    string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                    if (TDate != "")
                    {
                        kd.TableText(104, 1, 4, TDate);
                        kd.TableText(112, 1, 4, TDate);
                        kd.TableText(118, 1, 4, TDate);
                    }
                }
                // Reached only when the client row exists; this is the one place the filled
                // template is shown.
                kd.ShowWord();
            }
        }

		/// <summary>
		/// Fills a two-copy form. Almost every value is written twice, once to column 1, 2 or 3 and
		/// once to the matching column 5, 6 or 7. nMasterID and vRecID select rows exactly as in
		/// the two-id ReportMTR6.
		/// </summary>
		public void ReportFormIII(double nMasterID,double vRecID)
        {
            DataTable Dt = new DataTable(); ;
            string cPeriod = "";
            clsDBConnection obj = new clsDBConnection();
            clsCommon objcommon = new clsCommon();

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString()+ @"\reports\FrmIII2nd.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            Dt = obj.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (Dt.Rows.Count > 0)
            {
                kd.TableText(106, 1, 2, Dt.Rows[0]["cClientName"].ToString() ?? "");
                kd.TableText(106, 1, 5, Dt.Rows[0]["cClientName"].ToString() ?? "");
                // FetchAddress is called once per copy and written as returned, with no
                // leading-comma check.
                kd.TableText(106, 2, 2, objcommon.FetchAddress(true) ?? "");
                kd.TableText(106, 2, 5, objcommon.FetchAddress(true) ?? "");
                kd.TableText(107, 2, 2, Dt.Rows[0]["cLocationSales"].ToString() ?? "");
                kd.TableText(107, 2, 6, Dt.Rows[0]["cLocationSales"].ToString() ?? "");
                // The TIN is prefixed with a fixed label in both copies.
                kd.TableText(100, 2, 1, " B.S.T.R.C No. : " + Dt.Rows[0]["cTINNO"].ToString());
                kd.TableText(100, 2, 3, " B.S.T.R.C No. : " + Dt.Rows[0]["cTINNO"].ToString());
                Dt = obj.Execute("Select nTaxAmt, nInterestAmt, nTaxAmt + nInterestAmt as `nTotalAmt`, cDueDate  from tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nMasterID = " + Program.val(nMasterID.ToString()) + " and nID =" + Program.val(vRecID.ToString()) + "", "tblBankDtl");
                if (Dt.Rows.Count > 0)
                {
                    // Tax and interest fill two consecutive rows in each copy. When no bank row
                    // exists they are left untouched.
                    kd.TableText(105, 2, 2, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(105, 2, 5, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(105, 3, 2, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                    kd.TableText(105, 3, 5, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                }
                Dt = obj.Execute("Select cEnrlCertNo ,nExcessPaid,nReturnType,nReturnID from TblEmpTaxMaster where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nID = " + Program.val(nMasterID.ToString()) + "", "TblEmpTaxMaster");
                if (Dt.Rows.Count > 0)
                {
                    // The certificate number and nExcessPaid are written as stored, through
                    // Convert.ToString without Program.val. The period is only computed here and
                    // written further down.
                    kd.TableText(108, 2, 1, Convert.ToString(Dt.Rows[0]["cEnrlCertNo"]));
                    kd.TableText(108, 2, 5, Convert.ToString(Dt.Rows[0]["cEnrlCertNo"]));
                    kd.TableText(105, 4, 2, Convert.ToString(Dt.Rows[0]["nExcessPaid"]));
                    kd.TableText(105, 4, 5, Convert.ToString(Dt.Rows[0]["nExcessPaid"]));
                    cPeriod = objcommon.GetRtnFormIIIPeriod((Program.val(Dt.Rows[0]["nReturnType"].ToString())), (Program.val(Dt.Rows[0]["nReturnID"].ToString()))) ?? "";
                }

                // Both results are computed after every amount write above, so they reflect the
                // tax, interest and excess-paid values that were found. The two lines pass
                // different argument sets to GetSum, so check each separately when changing one.
                kd.TableText(105, 5, 2, Convert.ToString(kd.GetSum(105, 2, 2, 3) - kd.GetSum(105, 2, 4, 4)));
                kd.TableText(105, 5, 5, Convert.ToString(kd.GetSum(105, 5, 2, 3) - kd.GetSum(105, 5, 4, 4)));
                // The period halves are written only when GetRtnFormIIIPeriod returned text, and
                // that text must be at least 21 characters long. The first ten characters go to
                // one cell and the ten after the single separator go to the next, in both copies.
                if ((cPeriod ?? "") != "")
                {
                    kd.TableText(108, 2, 2, cPeriod.Substring(0, 10) ?? "");
                    kd.TableText(108, 2, 3, cPeriod.Substring(11, 10) ?? "");
                    kd.TableText(108, 2, 6, cPeriod.Substring(0, 10) ?? "");
                    kd.TableText(108, 2, 7, cPeriod.Substring(11, 10) ?? "");
                }

                double dDateYn = 0;
                dDateYn = Program.val(obj.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (dDateYn == 1)
                {
                    FrmDatePlace fd = new FrmDatePlace();
                    fd.ShowDialog();
                    // The dialog's place overwrites the cLocationSales text written earlier into
                    // the same two cells.
                    kd.TableText(107, 2, 2, clsCommon.cPlace.ToString() ?? "");
                    kd.TableText(107, 2, 6, clsCommon.cPlace.ToString() ?? "");
                    if (clsCommon.cDate != "")
                    {
                        System.DateTime dDate = Convert.ToDateTime(clsCommon.cDate);
                        string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                        // The date goes to row 1 of the same position, while the place occupies
                        // row 2.
                        kd.TableText(107, 1, 2, TDate);
                        kd.TableText(107, 1, 6, TDate);
                    }
                }
                else
                {
                    // As in the other methods, today's date is used unless tblOption enables the
                    // dialog.
                    System.DateTime dDate = System.DateTime.Now;
                    string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                    if (TDate != "")
                    {
                        kd.TableText(107, 1, 2, TDate);
                        kd.TableText(107, 1, 6, TDate);
                    }
                }
                // Shown only when the client row was found, as in ReportMTR6.
                kd.ShowWord();
            }
        }

		/// <summary>
		/// The single-id overload uses vRecID as the TblEmpTaxMaster nID and as the tblBankDtl nID.
		/// It fills a different template from the two-id overload.
		/// </summary>
		public void ReportMTR6(double vRecID)
        {
            DataTable Dt = new DataTable(); ;
            string cPeriod = "";
            clsDBConnection obj = new clsDBConnection();
            clsCommon objcommon = new clsCommon();

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString()+ @"\reports\FormMTR6.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // Three return types are handled here, each marking a different cell. Types other than
            // 0, 1 or 2 leave all of them blank.
            string strReturnType = obj.ExecuteResult("Select nReturnType From TblEmpTaxMaster where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nID = " + vRecID + " ");
            if (Convert.ToInt32(strReturnType) == 0)
            {
                kd.TableText(136, 1, 2, "a");
            }
            else if (Convert.ToInt32(strReturnType) == 1)
            {
                kd.TableText(136, 2, 2, "a");
            }
            else if (Convert.ToInt32(strReturnType) == 2)
            {
                kd.TableText(136, 31, 2, "a");
            }


            Dt = obj.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (Dt.Rows.Count > 0)
            {
                // The name and city are each written to three copies; the city goes to a different
                // column in one of them.
                kd.TableText(101, 1, 4, Dt.Rows[0]["cClientName"].ToString() ?? "");
                kd.TableText(110, 1, 4, Dt.Rows[0]["cClientName"].ToString() ?? "");
                kd.TableText(202, 1, 4, Dt.Rows[0]["cClientName"].ToString() ?? "");
                kd.TableText(101, 1, 2, Dt.Rows[0]["cCity"].ToString() ?? "");
                kd.TableText(110, 1, 1, Dt.Rows[0]["cCity"].ToString() ?? "");
                kd.TableText(202, 1, 2, Dt.Rows[0]["cCity"].ToString() ?? "");
                // The TIN is spread by FillBlockText over positions 1 to 12 in each of three
                // copies.
                clsCommon.FillBlockText(kd, Dt.Rows[0]["cTINNO"].ToString(), 118, 1, 12, false);
                clsCommon.FillBlockText(kd, Dt.Rows[0]["cTINNO"].ToString(), 120, 1, 12, false);
                clsCommon.FillBlockText(kd, Dt.Rows[0]["cTINNO"].ToString(), 124, 1, 12, false);
                // Unlike the two-id overload, this query does not filter on nMasterID. Only
                // Rows[0] is read if several rows match.
                Dt = obj.Execute("Select nTaxAmt, nInterestAmt, nTaxAmt + nInterestAmt as `nTotalAmt`, cDueDate  from tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nID =" + Program.val(vRecID.ToString()) + "", "tblBankDtl");
                if (Dt.Rows.Count > 0)
                {
                    kd.TableText(128, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(105, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(114, 2, 3, Convert.ToString(Program.val(Dt.Rows[0]["nTaxAmt"].ToString())));
                    kd.TableText(128, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                    kd.TableText(105, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                    kd.TableText(114, 3, 3, Convert.ToString(Program.val(Dt.Rows[0]["nInterestAmt"].ToString())));
                }
                // As above, the totals are taken after the amount writes and are written even when
                // no bank row was found.
                kd.TableText(128, 9, 3, Convert.ToString(kd.GetSum(128, 3, 2, 8)));
                kd.TableText(105, 9, 3, Convert.ToString(kd.GetSum(105, 3, 2, 8)));
                kd.TableText(114, 9, 3, Convert.ToString(kd.GetSum(114, 3, 2, 8)));
                // The amount in words is written beside each total. Convert.ToInt64 rounds halves
                // to even before No_To_Word receives the number.
                kd.TableText(105, 9, 4, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(105, 3, 2, 8)))));
                kd.TableText(128, 9, 4, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(128, 3, 2, 8)))));
                kd.TableText(114, 9, 4, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(kd.GetSum(114, 3, 2, 8)))));

                // The same vRecID that picked the bank row picks the return row here.
                Dt = obj.Execute("Select cEnrlCertNo ,nExcessPaid,nReturnType,nReturnID from TblEmpTaxMaster where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nID = " + Program.val(vRecID.ToString()) + "", "TblEmpTaxMaster");
                if (Dt.Rows.Count > 0)
                {
                    cPeriod = objcommon.GetRtnFormIIIPeriod((Program.val(Dt.Rows[0]["nReturnType"].ToString())), (Program.val(Dt.Rows[0]["nReturnID"].ToString()))) ?? "";
                }

                // Both halves of the period go into one 12-position block per copy. For a
                // dd/MM/yyyy-dd/MM/yyyy value, positions 1 to 4 get the start ddMM, 5 and 6 the
                // start year, 7 to 10 the end ddMM and 11 and 12 the end year. The period must be
                // at least 21 characters long.
                if ((cPeriod ?? "") != "")
                {
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 104, 1, 4, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 104, 5, 6, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 104, 7, 10, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 104, 11, 12, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 113, 1, 4, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 113, 5, 6, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 113, 7, 10, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 113, 11, 12, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(0, 5).Replace("/", "") ?? "", 127, 1, 4, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(8, 2).Replace("/", "") ?? "", 127, 5, 6, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(11, 5).Replace("/", "") ?? "", 127, 7, 10, false);
                    clsCommon.FillBlockText(kd, cPeriod.ToString().Substring(19, 2).Replace("/", "") ?? "", 127, 11, 12, false);
                }
                double dDateYn = 0;
                dDateYn = Program.val(obj.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (dDateYn == 1)
                {
                    FrmDatePlace fd = new FrmDatePlace();
                    fd.ShowDialog();
                    // Two of these writes replace the city at the same position. For the middle
                    // copy the place goes to column 2 while the city was written to column 1, so
                    // both stay.
                    kd.TableText(101, 1, 2, clsCommon.cPlace.ToString() ?? "");
                    kd.TableText(110, 1, 2, clsCommon.cPlace.ToString() ?? "");
                    kd.TableText(202, 1, 2, clsCommon.cPlace.ToString() ?? "");
                    if (clsCommon.cDate != "")
                    {
                        System.DateTime dDate = Convert.ToDateTime(clsCommon.cDate);
                        string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                        // The date goes to separate positions, not to the place's cells.
                        kd.TableText(100, 2, 4, TDate);
                        kd.TableText(109, 2, 4, TDate);
                        kd.TableText(122, 2, 4, TDate);
                    }
                }
                else
                {
                    System.DateTime dDate = System.DateTime.Now;
                    string TDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
                    if (TDate != "")
                    {
                        // Today's date fills the same three positions as the dialog date.
                        kd.TableText(100, 2, 4, TDate);
                        kd.TableText(109, 2, 4, TDate);
                        kd.TableText(122, 2, 4, TDate);
                    }
                }
                // Shown only when the client row was found. When tblClientMaster has no row for
                // the current code, nothing is displayed.
                kd.ShowWord();
            }
        }
    }
}
