/*
 * Builds a challan from the selected client's stored records, fills a KDKWord report template with
 * it, and shows the result. RptCSTChallan reads client and tax-period rows into the shared dSet,
 * selected by the static values in clsCommon. It writes those values into numbered tables and
 * fields of the template. DATE turns the period caption into the date range that fills table 126,
 * and No_To_Word_GivenPosition splits the rounded total into digit groups for table 128. The
 * template must be opened before any text is written, and ShowWord comes last.
 */
using System;
using System.Data;

namespace ValraNex
{
    class ClsRptCSTChallan
    {
        /// <summary>
        /// The report object stays with the instance, so the template opened in RptCSTChallan is
        /// the one every later TableText, SetFieldText and FillBlockText call writes into.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// One DataSet is reused for every query. Clear removes rows but keeps the table schemas,
        /// so each later Merge fills a table that already exists.
        /// </summary>
        DataSet dSet = new DataSet();
        clsCommon obCommon = new clsCommon();
        /// <summary>
        /// Holds the tblOption lookup from the latest run. It picks whether place and date come
        /// from the FrmDatePlace dialog or from stored and current values.
        /// </summary>
        double nDtPlace = 0;
        /// <summary>
        /// The three amounts go into rows 4 to 6 of table 127, and their sum goes into row 7. Date
        /// is a period caption as DATE expects, such as "April" or "First Quarter", not a calendar
        /// date.
        /// </summary>
        public void RptCSTChallan(double nAmount, double nIntAmount, string Date, double Latefees)
        {
            clsDBConnection obj = new clsDBConnection();
            String str;
            // The registration state is set and the template file is opened before any text is
            // written. Every later call depends on that open template.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\ReportCSTChallan.BRAVETIX");
            kd.SetCaption("MVAT", ValraNex.Program.MdiObj.Icon);
            // Everything below, ShowWord included, runs only when a client row exists for
            // clsCommon.vCodeNo. With no such row, the method returns without showing anything.
            dSet.Merge(obj.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column index 2 is the third column of the client row, taken by position. Like
                // most values here, it is written twice, into column 2 and column 5.
                kd.TableText(127, 1, 2, dSet.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.TableText(127, 1, 5, dSet.Tables["tblClientMaster"].Rows[0][2].ToString());
                dSet.Clear();
                dSet.Merge(obj.setDataSet("SELECT * from tblReturnTaxPeriod where ncodeno=" + clsCommon.vCodeNo + " and nFinyear=" + clsCommon.nFyear + " and nReturnid=" + clsCommon.nReturnId + " and nPeriod =" + clsCommon.nPeriodID + " ", "tblReturnTaxPeriod"));
                if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // Periods 1 to 12, 13 to 16, and 17 or 18 each put "a" into one field of two
                    // three-field groups and a space into the other two. Any other period leaves
                    // these fields as the template has them.
                    if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) >= 1 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) <= 12)
                    {
                        kd.SetFieldText(157, "a"); kd.SetFieldText(166, " "); kd.SetFieldText(167, " ");
                        kd.SetFieldText(171, "a"); kd.SetFieldText(172, " "); kd.SetFieldText(173, " ");
                    }
                    else if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) >= 13 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) <= 16)
                    {
                        kd.SetFieldText(157, " "); kd.SetFieldText(166, "a"); kd.SetFieldText(167, " ");
                        kd.SetFieldText(171, " "); kd.SetFieldText(172, "a"); kd.SetFieldText(173, " ");
                    }
                    else if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) == 17 || Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"]) == 18)
                    {
                        kd.SetFieldText(157, " "); kd.SetFieldText(166, " "); kd.SetFieldText(167, "a");
                        kd.SetFieldText(171, " "); kd.SetFieldText(172, " "); kd.SetFieldText(173, "a");
                    }
                }
                if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nReturnType is compared as a string. "0", "2" and "1" each mark a different
                    // field in groups 168 to 170 and 174 to 176, and any other value marks none.
                    if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {

                        kd.SetFieldText(168, "a"); kd.SetFieldText(169, " "); kd.SetFieldText(170, " ");
                        kd.SetFieldText(174, "a"); kd.SetFieldText(175, " "); kd.SetFieldText(176, " ");
                    }
                    else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        kd.SetFieldText(168, " "); kd.SetFieldText(169, "a"); kd.SetFieldText(170, " ");
                        kd.SetFieldText(174, " "); kd.SetFieldText(175, "a"); kd.SetFieldText(176, " ");
                    }
                    else if (dSet.Tables["tblReturnTaxperiod"].Rows[0]["nReturnType"].ToString() == "1")
                    {
                        kd.SetFieldText(168, " "); kd.SetFieldText(169, " "); kd.SetFieldText(170, "a");
                        kd.SetFieldText(174, " "); kd.SetFieldText(175, " "); kd.SetFieldText(176, "a");
                    }
                }
                string mTIN = obj.getResult("Select cTINNO  from tblClientMaster where ncodeno=" + clsCommon.vCodeNo);
                if (mTIN != "")
                {
                    kd.SetFieldText(178, Convert.ToString(Convert.ToDouble(mTIN)) + "V");
                    kd.SetFieldText(179, Convert.ToString(Convert.ToDouble(mTIN)) + "C");
                    kd.SetFieldText(180, Convert.ToString(Convert.ToDouble(mTIN)) + "V");
                    kd.SetFieldText(181, Convert.ToString(Convert.ToDouble(mTIN)) + "C");
                }


                // An unknown caption gives "", which skips the whole date block.
                str = DATE(Date);
                if (str != "")
                {                    
                    // For "First Quarter" the range reads "01/04/yyyy-30/06/yyyy". Removing
                    // indexes 2, 4, 11 and 13 in turn, each on the already shortened string, drops
                    // the four slashes and gives "0104yyyy-3006yyyy" of length 17. So indexes 0 to
                    // 3 hold "0104", 6 and 7 hold the last two digits of the start year, 9 to 12
                    // hold "3006", and 15 and 16 hold the last two digits of the end year.
                    string mCST = str.Remove(2, 1);
                    mCST = mCST.Remove(4, 1);
                    mCST = mCST.Remove(11, 1);
                    mCST = mCST.Remove(13, 1);
                    clsCommon.FillBlockText(kd, mCST.Substring(0, 4), 126, 2, 5, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(6, 2), 126, 6, 7, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(9, 4), 126, 8, 11, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(15, 2), 126, 12, 13, false);

                    // The same four pieces go into cells 16 to 27 of table 126, mirroring cells 2
                    // to 13.
                    clsCommon.FillBlockText(kd, mCST.Substring(0, 4), 126, 16, 19, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(6, 2), 126, 20, 21, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(9, 4), 126, 22, 25, false);
                    clsCommon.FillBlockText(kd, mCST.Substring(15, 2), 126, 26, 27, false);
                }
                dSet.Clear();
                string cAddress = "";
                cAddress = obCommon.FetchAddress(false);
                // A leading comma from FetchAddress is dropped. The length check keeps Substring
                // from throwing on an empty address.
                if (cAddress.Length > 0 && cAddress.Substring(0, 1) == ",")
                {
                    cAddress = cAddress.Substring(1, cAddress.Length - 1);
                }
                // Only the row count of this query is used: it decides whether the FetchAddress
                // text is written.
                dSet.Merge(obj.setDataSet("SELECT tblClientMaster.cClientName, (IIf(cBldNo='','',(cBldNo+',')))+(IIf(cBldName='','',(cBldName+','))+(IIf(cStreet='','',(cStreet+',')))) AS Address FROM tblClientMaster where nCodeNo = " + clsCommon.vCodeNo, "tblClientMaster"));
                if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                {
                    kd.TableText(127, 2, 2, cAddress);
                    kd.TableText(127, 2, 5, cAddress);
                }
                string Pin = obj.getResult("Select cPIN  from tblClientMaster where ncodeno=" + clsCommon.vCodeNo);
                if (Pin != "")
                {
                    kd.TableText(127, 3, 2, Pin); kd.TableText(127, 3, 5, Pin);
                }


                double Total = 0;
                kd.TableText(127, 4, 2, Convert.ToString(nAmount));
                kd.TableText(127, 4, 5, Convert.ToString(nAmount));
                kd.TableText(127, 5, 2, Convert.ToString(nIntAmount));
                kd.TableText(127, 5, 5, Convert.ToString(nIntAmount));

                kd.TableText(127, 6, 2, Convert.ToString(Latefees));
                kd.TableText(127, 6, 5, Convert.ToString(Latefees));

                // Each amount is converted to a string and back through Program.val before the
                // three are added.
                Total = ValraNex.Program.val(nAmount + "") + ValraNex.Program.val(nIntAmount + "") + ValraNex.Program.val(Latefees + "");
                kd.TableText(127, 7, 2, Convert.ToString(Total));
                kd.TableText(127, 7, 5, Convert.ToString(Total));
                // A null result is replaced with "" before conversion, so a missing option row
                // does not reach val as null.
                nDtPlace = ValraNex.Program.val(obj.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nDtPlace == 1)
                {
                    FrmDatePlace obj1 = new FrmDatePlace();
                    // The dialog is modal. clsCommon.cPlace and clsCommon.cDate are read only
                    // after it closes.
                    obj1.ShowDialog();
                    kd.TableText(134, 1, 2, clsCommon.cPlace.ToString());
                    kd.TableText(134, 1, 5, clsCommon.cPlace.ToString());
                    if (clsCommon.cDate != "")
                    {
                        DateTime Dt = Convert.ToDateTime(clsCommon.cDate);
                        // The dd/MM/yyyy string becomes ddMMyyyy after the two Remove calls.
                        // Substring(0, 4) is then the day and month, and Substring(6, 2) is the
                        // last two digits of the year. Both go into table 129, in cells 2 to 7 and
                        // again in cells 11 to 16.
                        string date = Dt.Date.ToString("dd") + "/" + Dt.Date.ToString("MM") + "/" + Dt.Date.ToString("yyyy");
                        date = date.Remove(2, 1);
                        date = date.Remove(4, 1);
                        clsCommon.FillBlockText(kd, date.Substring(0, 4), 129, 2, 5, false);
                        clsCommon.FillBlockText(kd, date.Substring(6, 2), 129, 6, 7, false);
                        clsCommon.FillBlockText(kd, date.Substring(0, 4), 129, 11, 14, false);
                        clsCommon.FillBlockText(kd, date.Substring(6, 2), 129, 15, 16, false);
                    }

                }
                else
                {
                    DateTime Dt1 = System.DateTime.Now;
                    string date = Dt1.Date.ToString("dd") + "/" + Dt1.Date.ToString("MM") + "/" + Dt1.Date.ToString("yyyy");
                    if (clsCommon.cDate != "")
                    {
                        DateTime Dt = Convert.ToDateTime(clsCommon.cDate);
                        date = Dt.Date.ToString("dd") + "/" + Dt.Date.ToString("MM") + "/" + Dt.Date.ToString("yyyy");
                        date = date.Remove(2, 1);
                        date = date.Remove(4, 1);
                        clsCommon.FillBlockText(kd, date.Substring(0, 4), 129, 2, 5, false);
                        clsCommon.FillBlockText(kd, date.Substring(6, 2), 129, 6, 7, false);
                        clsCommon.FillBlockText(kd, date.Substring(0, 4), 129, 11, 14, false);
                        clsCommon.FillBlockText(kd, date.Substring(6, 2), 129, 15, 16, false);
                    }
                    // In this branch the place comes from the client's cLocationSales field
                    // instead of the dialog.
                    dSet.Clear();
                    dSet.Merge(obj.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
                    if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                    {
                        kd.TableText(134, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                        kd.TableText(134, 1, 5, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());

                    }
                }
                // Convert.ToInt64 rounds to the nearest whole number, with halves going to the
                // even neighbour, so 1500.5 becomes 1500. That rounded total supplies the amount
                // in words and every digit-group word below.
                string cTotalAmt = Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(Total)));
                kd.TableText(127, 8, 2, Convert.ToString(cTotalAmt));
                kd.TableText(127, 8, 5, Convert.ToString(cTotalAmt));
                // Column 5 holds the tens word and the units word separated by " | ". When the
                // tens word is empty, a run of spaces holds its place, so the units word stays in
                // the same position.
                if (No_To_Word_GivenPosition(Convert.ToInt64(Total), 2) != "")
                {
                    kd.TableText(128, 2, 5, No_To_Word_GivenPosition(Convert.ToInt64(Total), 2) + " | " + No_To_Word_GivenPosition(Convert.ToInt64(Total), 1));
                }
                else { kd.TableText(128, 2, 5, "             | " + No_To_Word_GivenPosition(Convert.ToInt64(Total), 1)); }
                // Columns 4 down to 1 take the hundreds, thousands, lakhs and crores groups.
                // Columns 10 down to 7, and column 11, repeat the same layout.
                kd.TableText(128, 2, 4, No_To_Word_GivenPosition(Convert.ToInt64(Total), 3));
                kd.TableText(128, 2, 3, No_To_Word_GivenPosition(Convert.ToInt64(Total), 4));
                kd.TableText(128, 2, 2, No_To_Word_GivenPosition(Convert.ToInt64(Total), 5));
                kd.TableText(128, 2, 1, No_To_Word_GivenPosition(Convert.ToInt64(Total), 6));

                if (No_To_Word_GivenPosition(Convert.ToInt64(Total), 2) != "")
                {
                    kd.TableText(128, 2, 11, No_To_Word_GivenPosition(Convert.ToInt64(Total), 2) + " | " + No_To_Word_GivenPosition(Convert.ToInt64(Total), 1));
                }
                else { kd.TableText(128, 2, 11, "             | " + No_To_Word_GivenPosition(Convert.ToInt64(Total), 1)); }
                kd.TableText(128, 2, 10, No_To_Word_GivenPosition(Convert.ToInt64(Total), 3));
                kd.TableText(128, 2, 9, No_To_Word_GivenPosition(Convert.ToInt64(Total), 4));
                kd.TableText(128, 2, 8, No_To_Word_GivenPosition(Convert.ToInt64(Total), 5));
                kd.TableText(128, 2, 7, No_To_Word_GivenPosition(Convert.ToInt64(Total), 6));
                kd.ShowWord();
            }
        }
        /// <summary>
        /// Returns the word form of one digit group of inputNum. Positions 1 to 3 are single
        /// digits: units, tens and hundreds. Positions 4 to 6 are two-digit groups cut by powers
        /// 10^(2·pos−3) and 10^(2·pos−5). For 1234567: pos 1 gives 7, pos 2 gives 6, pos 3 gives 5,
        /// pos 4 gives 34567 % 10^5 / 10^3 = 34, pos 5 gives 12, and pos 6 gives 0. Math.Pow makes
        /// the arithmetic double, and Math.Floor drops the remainder before the conversion to int.
        /// </summary>
        public String No_To_Word_GivenPosition(long inputNum, int pos)
        {
            if (pos == 1)
                return clsCommon.No_To_Word(inputNum % 10);
            else if(pos <4)
            return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum% Math.Pow(10, pos)) / Math.Pow(10, (pos-1)))));
            else
            return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum % Math.Pow(10, (pos*2)-3)) / Math.Pow(10, (pos*2)-5))));
        }
        /// <summary>
        /// Maps a period caption to "dd/MM/yyyy-dd/MM/yyyy". The months from April to December use
        /// clsCommon.nFyear, while January to March and the fourth quarter use nFyear + 1. "Second
        /// Half" spans both years. The February end day comes from DateTime.DaysInMonth, so it
        /// follows leap years. Captions are matched exactly and with case, and any other text
        /// returns "".
        /// </summary>
        public String DATE(String CAPTION)
        {
            String result = "";
            if (CAPTION == "January")
                result = "01/01/" + (clsCommon.nFyear + 1) + "-31/01/" + (clsCommon.nFyear + 1);
            else if (CAPTION == "February")
                result = "01/02/" + (clsCommon.nFyear + 1) + "-" + DateTime.DaysInMonth(Convert.ToInt32(clsCommon.nFyear + 1), 2) + "/02/" + (clsCommon.nFyear + 1);
            else if (CAPTION == "March")
                result = "01/03/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1); 
            else if (CAPTION == "April")
                result = "01/04/" + clsCommon.nFyear + "-30/04/" + clsCommon.nFyear;
            else if (CAPTION == "May")
                result = "01/05/" + clsCommon.nFyear + "-31/05/" + clsCommon.nFyear;
            else if (CAPTION == "June")
                result = "01/06/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear;
            else if (CAPTION == "July")
                result = "01/07/" + clsCommon.nFyear + "-31/07/" + clsCommon.nFyear;
            else if (CAPTION == "August")
                result = "01/08/" + clsCommon.nFyear + "-31/08/" + clsCommon.nFyear;
            else if (CAPTION == "September")
                result = "01/09/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;
            else if (CAPTION == "October")
                result = "01/10/" + clsCommon.nFyear + "-31/10/" + clsCommon.nFyear;
            else if (CAPTION == "November")
                result = "01/11/" + clsCommon.nFyear + "-30/11/" + clsCommon.nFyear;
            else if (CAPTION == "December")
                result = "01/12/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear;
            else if (CAPTION == "First Quarter")
                result = "01/04/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear;
            else if (CAPTION == "Second Quarter")
                result = "01/07/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;
            else if (CAPTION == "Third Quarter")
                 result = "01/10/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear;
            else if (CAPTION == "Fourth Quarter")
                result = "01/01/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            else if (CAPTION == "First Half")
                result = "01/04/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear;
            else if (CAPTION == "Second Half")
                result = "01/10/" + clsCommon.nFyear + "-31/03/" + (clsCommon.nFyear + 1);

            return result;
        }

    }
}
