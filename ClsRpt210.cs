/*
 * Fills a VAT payment form template through the KDKWord object and then shows it. Each Report210
 * overload opens a template from the reports folder under the startup path. It writes the client's
 * TIN, name and address from tblClientMaster, a date and place, the return period, the amounts and
 * their total in figures and in words, and then calls ShowWord. The first two overloads fill the
 * VAT MTR6 template once and differ only in where the period comes from: the first turns a caption
 * into a range through DATE, and the second asks clsCommon for start and end dates of a month ID.
 * The third fills frm210II in three column groups and takes the period from FromToDATE, which keys
 * the same ranges off clsCommon.nPeriodID. All overloads read the current client, year and period
 * from clsCommon's static fields, so those must be set before a call, and they share this
 * instance's dataset and total fields.
 */
using System;
using System.Data;

namespace ValraNex
{
    class ClsRpt210
    {
        /// <summary>
        /// Template document that each call opens with FileOpen, fills cell by cell and then shows.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Holds tblClientMaster rows merged in by each call; the overloads read only row 0 of that
        /// table.
        /// </summary>
        DataSet dSet = new DataSet();
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        clsCommon obCommon = new clsCommon();

        DataView dview = new DataView();

        /// <summary>
        /// Client address from FetchAddress, kept after a leading comma is dropped.
        /// </summary>
        string vAddress = "";
        /// <summary>
        /// Total read back from the template with GetSum, then written out in figures and in words.
        /// </summary>
        double nTotal = 0;
        /// <summary>
        /// Holds the tblOption flag that decides whether the date and place come from FrmDatePlace
        /// or from today's date and the client's sales location.
        /// </summary>
        double nDtPlace = 0;
        /// <summary>
        /// Fills the VAT MTR6 template for the current client and shows it, with the return period
        /// taken from the caption TaxLib through DATE. BankName and BranchNAme go into table 133.
        /// If tblClientMaster has no row for clsCommon.vCodeNo, the template is opened and only the
        /// dealer-type cell is filled, and it is never shown.
        /// </summary>
        public void Report210(double nAmt, string ddate, double intAmt, string BankName, string BranchNAme, string TaxLib, string Period, double LateFees)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            // Builds the template path by plain concatenation, with a backslash, onto the folder
            // the executable started from.
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\VAT MTR6.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            string strCMD2;
            // Looks up the dealer type for this client, year, period and return. The result comes
            // back as a string, so it is compared with "0", "1" and "2" as text.
            strCMD2 = obcon.ExecuteResult("Select nTypeDealer From tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId);
            // Each known dealer type writes its own code into the same cell. Any other result,
            // including no matching row, leaves that cell as the template has it.
            if (strCMD2 == "0")
            {
                kd.TableText(103, 1, 4, "231");
            }
            else if (strCMD2 == "1")
            {
                kd.TableText(103, 1, 4, "232");
            }
            else if (strCMD2 == "2")
            {
                kd.TableText(103, 1, 4, "233");
            }

            // Merges the client row into the shared dataset under the table name tblClientMaster,
            // which the following lines read as row 0.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // An empty TIN leaves the cell blank; otherwise the TIN is written with a V
                // appended.
                kd.TableText(109, 2, 1, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V");

                // The query can only match rows whose nDtPlace is 1. Appending "" turns a null
                // result into an empty string before Program.val parses it.
                nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");

                if (nDtPlace == 1)
                {
                    FrmDatePlace fDTPlce = new FrmDatePlace();
                    // ShowDialog blocks until the form is closed; the place and date are then read
                    // from clsCommon's static fields cPlace and cDate.
                    fDTPlce.ShowDialog();

                    kd.TableText(101, 2, 2, clsCommon.cPlace.ToString());
                    // An empty cDate leaves the date cell unfilled. A non-empty value that
                    // Convert.ToDateTime cannot parse throws FormatException.
                    if (clsCommon.cDate != "")
                    {
                        DateTime strDate = Convert.ToDateTime(clsCommon.cDate);
                        // The slashes are joined in as literal text rather than placed inside a
                        // format string, so the output is dd/MM/yyyy whatever the culture's date
                        // separator is. For example, day 5 of month 3 gives 05/03/ followed by the
                        // four-digit year.
                        string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                        kd.TableText(104, 1, 4, strTmp.ToString());
                    }
                }
                else
                {
                    // Without the option, no dialog is shown, and today's date and the client's
                    // cLocationSales are used.
                    DateTime strDate = DateTime.Now;
                    string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                    kd.TableText(104, 1, 4, strTmp.ToString());
                    kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                }

                // The same designation is written into three fields of the template.
                kd.SetFieldText(125, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(126, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(127, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                vAddress = obCommon.FetchAddress(true);
                // Drops a leading comma from the address. An empty address is left as it is.
                if (vAddress.Length > 0 && vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
                // Name and address share one cell, with the address on a new line after the
                // "Address:-" label.
                kd.TableText(105, 2, 3, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() + "\nAddress:-" + vAddress);

                // DATE returns "dd/MM/yyyy-dd/MM/yyyy" for a known caption, or an empty string, in
                // which case blocks 107 and 108 stay blank.
                string parsedDate = DATE(TaxLib);
                if (parsedDate != "")
                {

                    // The four Remove calls strip the slashes one at a time, and each index counts
                    // from the string left by the earlier removals. The 21 characters become
                    // ddMMyyyy-ddMMyyyy, 17 characters, with the start at 0 to 7, the hyphen at 8
                    // and the end at 9 to 16. These indexes hold only for DATE's fixed layout.
                    string retText = parsedDate.Remove(2, 1);
                    retText = retText.Remove(4, 1);
                    retText = retText.Remove(11, 1);
                    retText = retText.Remove(13, 1);

                    // The start ddMM goes into block 107 positions 1 to 4, and the last two year
                    // digits go into positions 5 to 6. The end date is split the same way into
                    // block 108. For April, 01/04/yyyy-30/04/yyyy yields 0104 and 3004, each
                    // followed by the year's last two digits.
                    clsCommon.FillBlockText(kd, retText.Substring(0, 4) ?? "", 107, 1, 4, false);
                    clsCommon.FillBlockText(kd, retText.Substring(6, 2) ?? "", 107, 5, 6, false);

                    clsCommon.FillBlockText(kd, retText.Substring(9, 4) ?? "", 108, 1, 4, false);
                    clsCommon.FillBlockText(kd, retText.Substring(15, 2) ?? "", 108, 5, 6, false);
                }

                // Principal, interest and late fees go into rows 2, 4 and 5 of column 3 of the
                // amounts table.
                kd.TableText(125, 2, 3, Convert.ToString(nAmt));
                kd.TableText(125, 4, 3, Convert.ToString(intAmt));
                kd.TableText(125, 5, 3, Convert.ToString(LateFees));
                // The total is read back from the template's own sum over rows 2 to 11 of column
                // 3, not added up from the parameters, and it is written into row 12.
                nTotal = kd.GetSum(125, 3, 2, 11);

                kd.TableText(125, 12, 3, Convert.ToString(nTotal));
                // Convert.ToInt32 rounds the double to the nearest whole number, with halves going
                // to even, so 1234.5 is worded as 1234 and 1235.5 as 1236. A total beyond the
                // Int32 range throws OverflowException.
                kd.TableText(142, 1, 1, clsCommon.No_To_Word(Convert.ToInt32(nTotal)));

                kd.TableText(133, 2, 2, Convert.ToString(BankName));
                kd.TableText(133, 3, 2, Convert.ToString(BranchNAme));

                nTotal = 0;
                // The filled document is shown only inside the client-row branch.
                kd.ShowWord();
            }


        }

        /// <summary>
        /// Same form as the caption overload, but the period is taken from StartDatePTAX and
        /// EndDatePTAX for MonthID. Their results are read at offsets 0 and 6 in the same way. The
        /// bank and branch go into the same rows as in the first overload.
        /// </summary>
        public void Report210(double nAmt, string ddate, double intAmt, string BankName, string BranchNAme, string MonthID, double Latefees)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\VAT MTR6.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            string strCMD2;
            // Same dealer-type lookup and code mapping as the caption overload.
            strCMD2 = obcon.ExecuteResult("Select nTypeDealer From tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId);
            if (strCMD2 == "0")
            {
                kd.TableText(103, 1, 4, "231");
            }
            else if (strCMD2 == "1")
            {
                kd.TableText(103, 1, 4, "232");
            }
            else if (strCMD2 == "2")
            {
                kd.TableText(103, 1, 4, "233");
            }

            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Same TIN rule as above: blank when empty, otherwise suffixed with V.
                kd.TableText(109, 2, 1, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V");

                nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");

                if (nDtPlace == 1)
                {
                    FrmDatePlace fDTPlce = new FrmDatePlace();
                    fDTPlce.ShowDialog();

                    kd.TableText(101, 2, 2, clsCommon.cPlace.ToString());
                    if (clsCommon.cDate != "")
                    {
                        DateTime strDate = Convert.ToDateTime(clsCommon.cDate);
                        string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                        kd.TableText(104, 1, 4, strTmp.ToString());
                    }
                }
                else
                {
                    DateTime strDate = DateTime.Now;
                    string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                    kd.TableText(104, 1, 4, strTmp.ToString());
                    kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                }

                kd.SetFieldText(125, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(126, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(127, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                vAddress = obCommon.FetchAddress(true);
                if (vAddress.Length > 0 && vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
                kd.TableText(105, 2, 3, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() + "\nAddress:-" + vAddress);

                // An empty MonthID skips the period and leaves blocks 107 and 108 blank. A value
                // that is not a number in Int16 range makes Convert.ToInt16 throw.
                if (MonthID.ToString() != "")
                {
                    string retText = clsCommon.StartDatePTAX(Convert.ToInt16(MonthID));
                    string retText1 = clsCommon.EndDatePTAX(Convert.ToInt16(MonthID));

                    clsCommon.FillBlockText(kd, retText.Substring(0, 4) ?? "", 107, 1, 4, false);
                    clsCommon.FillBlockText(kd, retText.Substring(6, 2) ?? "", 107, 5, 6, false);

                    clsCommon.FillBlockText(kd, retText1.Substring(0, 4) ?? "", 108, 1, 4, false);
                    clsCommon.FillBlockText(kd, retText1.Substring(6, 2) ?? "", 108, 5, 6, false);
                }
                else
                {

                }
                // From here on, the amounts, total, words and bank cells are filled exactly as in
                // the caption overload.
                kd.TableText(125, 2, 3, Convert.ToString(nAmt));
                kd.TableText(125, 4, 3, Convert.ToString(intAmt));
                kd.TableText(125, 5, 3, Convert.ToString(Latefees));
                nTotal = kd.GetSum(125, 3, 2, 11);

                kd.TableText(125, 12, 3, Convert.ToString(nTotal));
                // The total is rounded by Convert.ToInt32 before it is turned into words.
                kd.TableText(142, 1, 1, clsCommon.No_To_Word(Convert.ToInt32(nTotal)));

                kd.TableText(133, 2, 2, Convert.ToString(BankName));
                kd.TableText(133, 3, 2, Convert.ToString(BranchNAme));

                nTotal = 0;
                kd.ShowWord();
            }
        }

        /// <summary>
        /// Fills the frm210II template in three column groups and shows it, with the period taken
        /// from FromToDATE for clsCommon.nPeriodID. The amounts go into each group, and each group
        /// is summed on its own, with its total written in figures, in words, and part by part
        /// through No_To_Word_GivenPosition.
        /// </summary>
        public void Report210(double nAmt, string ddate, double intAmt, string Date, double Latefees)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\frm210II.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // Clear empties the dataset before the merge, so row 0 of tblClientMaster is the
            // client fetched by this call even when the instance has run a report before.
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // The TIN goes into six cells, alternating a V and a C suffix; an empty TIN blanks
                // all six.
                kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V");
                kd.TableText(101, 2, 5, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");
                kd.TableText(101, 2, 8, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V");
                kd.TableText(101, 2, 11, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");
                kd.TableText(101, 2, 14, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V");
                kd.TableText(101, 2, 17, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");
                
                // Same option lookup as in the other overloads; only a stored flag of 1 brings up
                // the dialog.
                nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");

                if (nDtPlace == 1)
                {
                    FrmDatePlace fDTPlce = new FrmDatePlace();
                    fDTPlce.ShowDialog();

                    // The dialog's place is repeated in three fields, and its date in three more,
                    // one of each per group.
                    kd.SetFieldText(122, clsCommon.cPlace.ToString());
                    kd.SetFieldText(123, clsCommon.cPlace.ToString());
                    kd.SetFieldText(124, clsCommon.cPlace.ToString());
                    if (clsCommon.cDate != "")
                    {
                        DateTime strDate = Convert.ToDateTime(clsCommon.cDate);
                        string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                        kd.SetFieldText(102, strTmp.ToString());
                        kd.SetFieldText(111, strTmp.ToString());
                        kd.SetFieldText(117, strTmp.ToString());
                    }
                }
                else
                {
                    // Without the option, today's date and cLocationSales fill the same six
                    // fields.
                    DateTime strDate = DateTime.Now;
                    string strTmp = strDate.Date.ToString("dd") + "/" + strDate.Date.ToString("MM") + "/" + strDate.Date.ToString("yyyy");
                    kd.SetFieldText(102, strTmp.ToString());
                    kd.SetFieldText(111, strTmp.ToString());
                    kd.SetFieldText(117, strTmp.ToString());
                    kd.SetFieldText(122, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                    kd.SetFieldText(123, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                    kd.SetFieldText(124, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                }
                kd.SetFieldText(125, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(126, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(127, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                vAddress = obCommon.FetchAddress(true);
                // A leading comma is dropped; an empty address is written as it is.
                if (vAddress.Length > 0 && vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }

                // Client name and address go into rows 2 and 3 of columns 2, 5 and 8.
                kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.TableText(102, 3, 2, vAddress);
                kd.TableText(102, 2, 5, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.TableText(102, 3, 5, vAddress);
                kd.TableText(102, 2, 8, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.TableText(102, 3, 8, vAddress);


                // FromToDATE returns "dd/MM/yyyy-dd/MM/yyyy", or an empty string for an unknown
                // period ID. The first ten characters are the start date, and the ten after the
                // hyphen at index 10 are the end date.
                string parsedDate = FromToDATE();
                if (parsedDate != "")
                {

                    string retText = parsedDate;
                    // Start dates go into columns 4, 12 and 20 and end dates into columns 7, 15
                    // and 22 of the same row.
                    kd.TableText(103, 1, 4, retText.ToString().Substring(0, 10));
                    kd.TableText(103, 1, 12, retText.Substring(0, 10));
                    kd.TableText(103, 1, 20, retText.Substring(0, 10));

                    kd.TableText(103, 1, 7, retText.ToString().Substring(11, 10));
                    kd.TableText(103, 1, 15, retText.ToString().Substring(11, 10));
                    kd.TableText(103, 1, 22, retText.ToString().Substring(11, 10));
                }


                // Principal and interest are written here for the first two groups only.
                kd.TableText(105, 2, 3, Convert.ToString(nAmt));
                kd.TableText(105, 2, 7, Convert.ToString(nAmt));

                kd.TableText(105, 4, 7, Convert.ToString(intAmt));
                kd.TableText(105, 4, 3, Convert.ToString(intAmt));

                kd.TableText(105, 5, 3, Convert.ToString(Latefees));
                kd.TableText(105, 5, 7, Convert.ToString(Latefees));
                kd.TableText(105, 5, 11, Convert.ToString(Latefees));

                // First group: rows 2 to 9 of column 3 are summed, and the total is written in row
                // 10.
                nTotal = kd.GetSum(105, 3, 2, 9);
                kd.TableText(105, 10, 3, Convert.ToString(nTotal));

                // Positions 1 to 6 of the total go into columns 7 down to 2, so position 6 lands
                // in the lowest column. Position 1 is the units digit, positions 2 and 3 are the
                // tens and hundreds digits, and positions 4 to 6 are two-digit groups.
                kd.TableText(107, 2, 7, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 1));
                kd.TableText(107, 2, 6, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 2));
                kd.TableText(107, 2, 5, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 3));
                kd.TableText(107, 2, 4, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 4));
                kd.TableText(107, 2, 3, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 5));
                kd.TableText(107, 2, 2, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 6));
                kd.TableText(106, 1, 2, "Amount In Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + " Only");

                // Second group: the same sum on column 7, with its words in row 106 and its parts
                // in columns 15 down to 10.
                nTotal = kd.GetSum(105, 7, 2, 9);
                kd.TableText(105, 10, 7, Convert.ToString(nTotal));
                kd.TableText(106, 1, 5, "Amount In Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + " Only");
                kd.TableText(107, 2, 15, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 1));
                kd.TableText(107, 2, 14, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 2));
                kd.TableText(107, 2, 13, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 3));
                kd.TableText(107, 2, 12, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 4));
                kd.TableText(107, 2, 11, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 5));
                kd.TableText(107, 2, 10, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 6));

                // The third copy's amounts are written only after the first two totals have been
                // taken, so the column 11 sum covers just what is written below. Late fees go into
                // row 5, the same cell written earlier, so they are counted once.
                nTotal = 0;

                kd.TableText(105, 2, 11, Convert.ToString(nAmt));

                kd.TableText(105, 4, 11, Convert.ToString(intAmt));

                kd.TableText(105, 5, 11, Convert.ToString(Latefees));

                // Third group: the total of column 11 is written with its words and parts, the
                // parts in columns 23 down to 18.
                nTotal = kd.GetSum(105, 11, 2, 9);
                kd.TableText(105, 10, 11, Convert.ToString(nTotal));
                kd.TableText(106, 1, 8, "Amount In Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + " Only");
                kd.TableText(107, 2, 23, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 1));
                kd.TableText(107, 2, 22, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 2));
                kd.TableText(107, 2, 21, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 3));
                kd.TableText(107, 2, 20, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 4));
                kd.TableText(107, 2, 19, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 5));
                kd.TableText(107, 2, 18, No_To_Word_GivenPosition(Convert.ToInt32(nTotal), 6));

                kd.ShowWord();
            }

        }

        /// <summary>
        /// Returns, in words, one part of inputNum chosen by pos. Pos 1 is the units digit, and pos
        /// 2 and 3 are the tens and hundreds digits. Pos 4, 5 and 6 take two digits each: the
        /// remainder by 10^(2·pos−3) is divided by 10^(2·pos−5). For 1234567, pos 1 gives 7, pos 2
        /// gives 67/10 → 6, pos 3 gives 567/100 → 5, pos 4 gives 34567/1000 → 34, pos 5 gives
        /// 1234567/100000 → 12, and pos 6 gives 0. Digits above the ninth place are dropped.
        /// </summary>
        public string No_To_Word_GivenPosition(long inputNum, int pos)
        {
            if (pos == 1)
                return clsCommon.No_To_Word(inputNum % 10);
            else if (pos < 4)
                return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum % Math.Pow(10, pos)) / Math.Pow(10, pos - 1))));
            else
                return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum % Math.Pow(10, pos * 2 - 3)) / Math.Pow(10, pos * 2 - 5))));
        }

        /// <summary>
        /// Maps a period caption to a "dd/MM/yyyy-dd/MM/yyyy" range. April to December fall in
        /// clsCommon.nFyear, January to March fall in nFyear + 1, and the Second Half spans both
        /// years. Captions must match exactly, case included; any other caption returns an empty
        /// string.
        /// </summary>
        public string DATE(string CAPTION)
        {
            string dat = "";

            if (CAPTION == "January")
            {
                dat = "01/01/" + (clsCommon.nFyear + 1) + "-31/01/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "February")
            {
                // February's last day comes from DateTime.DaysInMonth, so it is 29 in a leap year
                // and 28 otherwise; the other months use fixed ends.
                dat = "01/02/" + (clsCommon.nFyear + 1) + "-" + DateTime.DaysInMonth(Convert.ToInt32(clsCommon.nFyear + 1), 2) + "/02/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "March")
            {
                dat = "01/03/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "April")
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/04/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "May")
            {
                dat = "01/05/" + (clsCommon.nFyear) + "-31/05/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "June")
            {
                dat = "01/06/" + (clsCommon.nFyear) + "-30/06/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "July")
            {
                dat = "01/07/" + (clsCommon.nFyear) + "-31/07/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "August")
            {
                dat = "01/08/" + (clsCommon.nFyear) + "-31/08/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "September")
            {
                dat = "01/09/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "October")
            {
                dat = "01/10/" + (clsCommon.nFyear) + "-31/10/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "November")
            {
                dat = "01/11/" + (clsCommon.nFyear) + "-30/11/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "December")
            {
                dat = "01/12/" + (clsCommon.nFyear) + "-31/12/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "First Quarter")
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/06/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "Second Quarter")
            {
                dat = "01/07/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "Third Quarter")
            {
                dat = "01/10/" + (clsCommon.nFyear) + "-31/12/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "Fourth Quarter")
            {
                // The Fourth Quarter, like January to March, falls in nFyear + 1.
                dat = "01/01/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "First Half")
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (CAPTION == "Second Half")
            {
                // The only caption whose start and end years differ.
                dat = "01/10/" + (clsCommon.nFyear) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            return dat;
        }
        /// <summary>
        /// Gives the same ranges as DATE, keyed on clsCommon.nPeriodID. IDs 1 to 12 are the
        /// calendar months in order, 13 to 16 are the four quarters, and 17 and 18 are the two
        /// halves. Any other ID returns an empty string, which leaves the third Report210
        /// overload's period cells blank.
        /// </summary>
        public string FromToDATE()
        {
            string dat = "";

            if (clsCommon.nPeriodID == 1)
            {
                dat = "01/01/" + (clsCommon.nFyear + 1) + "-31/01/" + (clsCommon.nFyear + 1);
            }
            else if (clsCommon.nPeriodID == 2)
            {
                // Same leap-year rule for February as in DATE.
                dat = "01/02/" + (clsCommon.nFyear + 1) + "-" + DateTime.DaysInMonth(Convert.ToInt32(clsCommon.nFyear + 1), 2) + "/02/" + (clsCommon.nFyear + 1);
            }
            else if (clsCommon.nPeriodID == 3)
            {
                dat = "01/03/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (clsCommon.nPeriodID == 4)
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/04/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 5)
            {
                dat = "01/05/" + (clsCommon.nFyear) + "-31/05/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 6)
            {
                dat = "01/06/" + (clsCommon.nFyear) + "-30/06/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 7)
            {
                dat = "01/07/" + (clsCommon.nFyear) + "-31/07/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 8)
            {
                dat = "01/08/" + (clsCommon.nFyear) + "-31/08/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 9)
            {
                dat = "01/09/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 10)
            {
                dat = "01/10/" + (clsCommon.nFyear) + "-31/10/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 11)
            {
                dat = "01/11/" + (clsCommon.nFyear) + "-30/11/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 12)
            {
                dat = "01/12/" + (clsCommon.nFyear) + "-31/12/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 13)
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/06/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 14)
            {
                dat = "01/07/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 15)
            {
                dat = "01/10/" + (clsCommon.nFyear) + "-31/12/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 16)
            {
                // Period 16, the last quarter, lies wholly in nFyear + 1.
                dat = "01/01/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (clsCommon.nPeriodID == 17)
            {
                dat = "01/04/" + (clsCommon.nFyear) + "-30/09/" + (clsCommon.nFyear);
            }
            else if (clsCommon.nPeriodID == 18)
            {
                // Period 18 is the only ID whose range starts in nFyear and ends in nFyear + 1.
                dat = "01/10/" + (clsCommon.nFyear) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            return dat;
        }
    }
}
