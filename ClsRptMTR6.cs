/*
 * Fills a fixed report template for the MTR6 form from the current client's record and the
 * caller's figures, then shows it. ReportMTR6 registers and opens the template through the KDKWord
 * object, reads the client row for clsCommon.vCodeNo, and writes the TIN, name and address,
 * location, period, date and amounts into fixed table cells, each value going to three cell
 * positions. DATE turns the period caption into a "dd/MM/yyyy-dd/MM/yyyy" range based on
 * clsCommon.nFyear, which ReportMTR6 then cuts into day-month and two-digit-year blocks. The calls
 * must run in order: SetReg, FileOpen, the cell writes, and ShowWord last.
 */
using KDKWord;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRptMTR6
    {
        /// <summary>
        /// Document object that every cell write goes through; it only has a template to write into
        /// after FileOpen in ReportMTR6.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Kept as a field, so each call to ReportMTR6 merges the client table into the same
        /// DataSet and reads its first row.
        /// </summary>
        System.Data.DataSet dSet = new System.Data.DataSet();
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        clsCommon obCommon = new clsCommon();
        System.Data.DataView dview = new System.Data.DataView();
        string vAddress = "";

        internal void A1()
        {

        }

        /// <summary>
        /// nAmt, intAmt, Latefees and nTotal are printed with two decimals, ddate is printed as
        /// given, and Date is the period caption passed to DATE. If no client row matches vCodeNo,
        /// nothing is written and the report is never shown.
        /// </summary>
        public void ReportMTR6(double nAmt,string ddate, double intAmt, double nTotal, string Date, double Latefees)
        {
            kd.SetReg(clsCommon.IsRegister + "");
            kd.FileOpen(Application.StartupPath + "\\" + "reports" + "\\Form MTR6.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // Drops a leading comma from the fetched address. An empty address is left as it
            // is.
            vAddress = obCommon.FetchAddress(true);
            if (vAddress.Length > 0 && vAddress.Substring(0, 1) == ",")
            {
                vAddress = vAddress.Substring(1, vAddress.Length - 1);
            }
            // Passing "tblClientMaster" as the table name lets the Merge file the rows under the
            // name the lines below look up.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // A blank TIN leaves the cell blank; otherwise "C" is appended, so a TIN of X
                // prints as "XC".
                kd.TableText(120, 2, 4, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "" == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");
                kd.TableText(120, 2, 9, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "" == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");
                kd.TableText(120, 2, 14, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "" == "" ? "" : dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C");

                // Name and address share one cell, split by a line break.
                kd.TableText(123, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"] + "\nAddress:-" + vAddress);
                kd.TableText(123, 1, 5, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"] + "\nAddress:-" + vAddress);
                kd.TableText(123, 1, 8, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"] + "\nAddress:-" + vAddress);

                kd.TableText(120, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"] + "");
                kd.TableText(120, 1, 7, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"] + "");
                kd.TableText(120, 1, 12, dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"] + "");

                // DATE returns "" for an unknown caption, and the period blocks are then left
                // empty.
                string period = DATE(Date);
                if (period != "")
                {
                    // DATE always gives 21 characters (two-digit days and months, four-digit
                    // years), so these fixed positions hold. Removing the four slashes turns
                    // "01/04/YYYY-30/04/YYYY" into "0104YYYY-3004YYYY", in which each removal
                    // shifts later indices left by one.
                    string period1 = period.Remove(2, 1);
                    period1 = period1.Remove(4, 1);
                    period1 = period1.Remove(11, 1);
                    period1 = period1.Remove(13, 1);
                    // From "0104YYYY-3004YYYY", Substring(0, 4) is the start day and month "0104"
                    // and Substring(6, 2) is the last two digits of the start year.
                    clsCommon.FillBlockText(kd, period1.Substring(0, 4) + "", 122, 1, 4,false);
                    clsCommon.FillBlockText(kd, period1.Substring(6, 2) + "", 122, 5, 6, false);

                    // The same start blocks repeat at block positions 14–19 and 27–32, 13
                    // positions after the first set.
                    clsCommon.FillBlockText(kd, period1.Substring(0, 4) + "", 122, 14, 17, false);
                    clsCommon.FillBlockText(kd, period1.Substring(6, 2) + "", 122, 18, 19, false);

                    clsCommon.FillBlockText(kd, period1.Substring(0, 4) + "", 122, 27, 30, false);
                    clsCommon.FillBlockText(kd, period1.Substring(6, 2) + "", 122, 31, 32, false);

                    // Substring(9, 4) is the end day and month "3004" and Substring(15, 2) the end
                    // year's last two digits, filling positions 7–12 and again 13 and 26 positions
                    // later.
                    clsCommon.FillBlockText(kd, period1.Substring(9, 4) + "", 122, 7, 10,false);
                    clsCommon.FillBlockText(kd, period1.Substring(15, 2) + "", 122, 11, 12, false);

                    clsCommon.FillBlockText(kd, period1.Substring(9, 4) + "", 122, 20, 23, false);
                    clsCommon.FillBlockText(kd, period1.Substring(15, 2) + "", 122, 24, 25, false);

                    clsCommon.FillBlockText(kd, period1.Substring(9, 4) + "", 122, 33, 36, false);
                    clsCommon.FillBlockText(kd, period1.Substring(15, 2) + "", 122, 37, 38, false);
                }

                kd.TableText(103, 2, 4, Convert.ToString(ddate));
                kd.TableText(103, 2, 9, Convert.ToString(ddate));
                kd.TableText(103, 2, 14, Convert.ToString(ddate));
                // The fixed label "III (E)" goes next to each of the three date cells.
                kd.TableText(103, 1, 4, Convert.ToString("III (E)"));
                kd.TableText(103, 1, 9, Convert.ToString("III (E)"));
                kd.TableText(103, 1, 14, Convert.ToString("III (E)"));

                // The amount, interest and late fee go down one column; the same set repeats in
                // the columns below.
                kd.TableText(105, 2, 3, Convert.ToString(Convert.ToDouble(nAmt).ToString("0.00")));
                kd.TableText(105, 3, 3, Convert.ToString(Convert.ToDouble(intAmt).ToString("0.00")));
                kd.TableText(105, 4, 3, Convert.ToString(Convert.ToDouble(Latefees).ToString("0.00")));

                kd.TableText(105, 2, 8, Convert.ToString(Convert.ToDouble(nAmt).ToString("0.00")));
                kd.TableText(105, 3, 8, Convert.ToString(Convert.ToDouble(intAmt).ToString("0.00")));
                kd.TableText(105, 4, 8, Convert.ToString(Convert.ToDouble(Latefees).ToString("0.00")));

                kd.TableText(105, 2, 13, Convert.ToString(Convert.ToDouble(nAmt).ToString("0.00")));
                kd.TableText(105, 3, 13, Convert.ToString(Convert.ToDouble(intAmt).ToString("0.00")));
                kd.TableText(105, 4, 13, Convert.ToString(Convert.ToDouble(Latefees).ToString("0.00")));

                // The total is written whether or not it is positive; only the words line depends
                // on the sign.
                kd.TableText(105, 9, 3, Convert.ToString(Convert.ToDouble(nTotal).ToString("0.00")));
                kd.TableText(105, 9, 8, Convert.ToString(Convert.ToDouble(nTotal).ToString("0.00")));
                kd.TableText(105, 9, 13, Convert.ToString(Convert.ToDouble(nTotal).ToString("0.00")));
                // A total of zero or less gets no words line. Convert.ToInt32 rounds to the
                // nearest whole number, with halves going to the even one, so 1500.5 becomes 1500
                // and 1501.5 becomes 1502.
                if (nTotal > 0)
                {
                    kd.TableText(106, 1, 1, " Amount in Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + "Only");
                    kd.TableText(106, 1, 4, " Amount in Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + "Only");
                    kd.TableText(106, 1, 6, " Amount in Words :  " + clsCommon.No_To_Word(Convert.ToInt32(nTotal)) + "Only");
                }

                // Shown only after every cell is filled, so the user sees the finished form.
                kd.ShowWord();

            }
        }

        /// <summary>
        /// Matches either the caption text or its number ("1" to "18"). April to December fall in
        /// nFyear and January to March in nFyear + 1, so the range follows an April-to-March year.
        /// Quarters are 13–16 and halves 17–18. Any other caption gives "".
        /// </summary>
        public string DATE(string CAPTION)
        {
            string date2 = "";
            if (CAPTION == "January" || CAPTION == "1")
            {
                date2 = "01/01/" + (clsCommon.nFyear + 1) + "-31/01/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "February" || CAPTION == "2")
            {
                // DaysInMonth gives 28 or 29, so a leap year's February ends on the 29th.
                date2 = "01/02/" + (clsCommon.nFyear + 1) + "-" + DateTime.DaysInMonth(Convert.ToInt32(clsCommon.nFyear + 1), 2) + "/02/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "March" || CAPTION == "3")
            {
                date2 = "01/03/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "April" || CAPTION == "4")
            {
                date2 = "01/04/" + clsCommon.nFyear + "-30/04/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "May" || CAPTION == "5")
            {
                date2 = "01/05/" + clsCommon.nFyear + "-31/05/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "June" || CAPTION == "6")
            {
                date2 = "01/06/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "July" || CAPTION == "7")
            {
                date2 = "01/07/" + clsCommon.nFyear + "-31/07/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "August" || CAPTION == "8")
            {
                date2 = "01/08/" + clsCommon.nFyear + "-31/08/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "September" || CAPTION == "9")
            {
                date2 = "01/09/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "October" || CAPTION == "10")
            {
                date2 = "01/10/" + clsCommon.nFyear + "-31/10/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "November" || CAPTION == "11")
            {
                date2 = "01/11/" + clsCommon.nFyear + "-30/11/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "December" || CAPTION == "12")
            {
                date2 = "01/12/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "First Quarter" || CAPTION == "13")
            {
                date2 = "01/04/" + clsCommon.nFyear + "-30/06/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "Second Quarter" || CAPTION == "14")
            {
                date2 = "01/07/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "Third Quarter" || CAPTION == "15")
            {
                date2 = "01/10/" + clsCommon.nFyear + "-31/12/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "Fourth Quarter" || CAPTION == "16")
            {
                // With nFyear = Y, "16" gives "01/01/(Y+1)-31/03/(Y+1)", the last three months of
                // the April-to-March year.
                date2 = "01/01/" + (clsCommon.nFyear + 1) + "-31/03/" + (clsCommon.nFyear + 1);
            }
            else if (CAPTION == "First Half" || CAPTION == "17")
            {
                date2 = "01/04/" + clsCommon.nFyear + "-30/09/" + clsCommon.nFyear + "";
            }
            else if (CAPTION == "Second Half" || CAPTION == "18")
            {
                // This range is the only one whose start and end years differ.
                date2 = "01/10/" + clsCommon.nFyear + "-31/03/" + (clsCommon.nFyear + 1);
            }
            return date2;
        }
    }
}
