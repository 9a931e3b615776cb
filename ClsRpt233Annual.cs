/*
 * Fills the annual VAT return form from the database and then displays it. Report233Annual opens a
 * form template in a KDKWord document and writes the client and return-period details. It then
 * builds a filter that picks the latest return of each period of the financial year, and uses that
 * filter in many summing queries over sales, works contract, lease, purchase, credit and challan
 * tables. Results go into numbered form fields through SetFieldText and into table cells through
 * TableText. Several totals are read back from the document with GetSum, so the cells they read
 * must be filled first. InsertRowAfter grows template tables for lists of varying length, and the
 * static clsCommon values for client code, year, period and return id select the data throughout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;

//*************************************************
//Annual Return
//*************************************************

namespace ValraNex
{

    /// <summary>
    /// Holds the annual return report builder. It has no fields, so each call of Report233Annual
    /// starts from a new document and takes all its inputs from clsCommon's static values and the
    /// database.
    /// </summary>
    class ClsRpt233Annual
    {
        /// <summary>
        /// Builds the whole annual return in one pass, and the order of the sections matters.
        /// Client and period sections come first, then the period filter, then sales, purchases and
        /// credit, and finally the rate tables. The rate-table totals feed the liability and
        /// balance fields written at the end, which replace earlier values of the same fields. If
        /// the year has no return rows, the method returns early without showing the document.
        /// </summary>
        public void Report233Annual()
        {
            // MyDS collects several named tables over the run: client master, return period,
            // inter-state turnover, options and consultant. It is cleared between sections, which
            // empties the rows but keeps the tables, so later Merge calls add into the same names.
            DataSet MyDS = new DataSet();
            // Tbl is a scratch table that most queries below replace, so each value has to be read
            // from it before the next query runs.
            DataTable Tbl = new DataTable();
            int i, j, m;
            // Accumulates the sale-side turnover from which gross sales are built further down.
            double total = 0;
            string PinDigit;
            // Net retail, net second-hand and their combined total, used only in the sale-output
            // section.
            double nLessRet, nNetRet, nNetSHV, nTotalSHV;
            // Summed net purchases of schedule 5; it is set to zero again right before that
            // section fills it.
            double t14 = 0;
            double nSalesBalance = 0;
            // Database access, shared helpers, annual sums and CST calculation objects, all
            // created new for this call.
            clsDBConnection ObjFun = new clsDBConnection();
            clsCommon ObjComFunc = new clsCommon();
            ClsAnnualCommon objAnnRet = new ClsAnnualCommon();
            ClsCSTCalc objPrp = new ClsCSTCalc();
            // The report document. SetReg receives the registration flag as text before the
            // template is opened, and every later SetFieldText and TableText call writes into that
            // template.
            KDKWord.KDKWord Rpt233 = new KDKWord.KDKWord();
            Rpt233.SetReg(clsCommon.IsRegister.ToString());

            // The form template is loaded from the reports folder under the executable's start-up
            // directory.
            Rpt233.FileOpen(Application.StartupPath.ToString() + "\\reports\\form233.bravetix");
            Rpt233.SetCaption("MVAT", Program.MdiObj.Icon);

            // Later filled with an OR of (period, latest return id) pairs; if it is still empty
            // after that loop, the method ends.
            string sPeriodFilter = "";
            // Read from tblOption. When it is 1, the place and date come from a dialog; otherwise
            // the client's city and today's date are used.
            double nDtPlace = 0;

            // Loads the selected client's master row. Columns 2, 5 and 7 are read by position
            // below, so they depend on the column order of tblClientMaster.
            MyDS.Merge(ObjFun.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));

            if (MyDS.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column 7 is spread one character per cell over columns 3 to 13 of table 100. A
                // non-empty value therefore needs at least 11 characters, or Substring throws
                // ArgumentOutOfRangeException.
                if (MyDS.Tables["tblClientMaster"].Rows[0][7].ToString() != "")
                {

                    //SUBMISSION - BUILD NO
                    for (i = 3; i <= 13; i++)
                    {
                        Rpt233.TableText(100, 1, i, MyDS.Tables["tblClientMaster"].Rows[0][7].ToString().Substring(i - 3, 1)); //Build No
                    }
                }

                Tbl.Clear();

                // Writes the current return's audit value into field 142. Later writes replace
                // field 142 several times, and the deductions total near the end is the value the
                // finished form keeps.
                Tbl.Merge(ObjFun.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (Tbl.Rows.Count > 0)
                {
                    Rpt233.SetFieldText(142, Tbl.Rows[0][0].ToString());

                }

                Tbl = ObjFun.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod");
                // This query's row replaces the audit table, so Rows[0][0] is the return-type
                // label. Only return types whose label contains "u/s" (types
                // 1, 3 and higher) are printed in the table cell.
                if (Tbl.Rows.Count > 0 && Tbl.Rows[0][0].ToString().Contains("u/s"))
                { Rpt233.TableText(115, 3, 8, Tbl.Rows[0][0].ToString()); }


                // Field 1012 is always ticked. Throughout the method, "a" is the text written for
                // a ticked box and "" for an unticked one.
                Rpt233.SetFieldText(1012, "a");

                // Column 5 is compared as text. Exactly "0" leaves field 101 blank, and any other
                // value, including an empty one, ticks it.
                if (MyDS.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    Rpt233.SetFieldText(101, "");
                }
                else
                {
                    Rpt233.SetFieldText(101, "a");
                }

                // The same client column fills fields 100, 232 and 233, so the value repeats in
                // each of those places on the form.
                Rpt233.SetFieldText(100, MyDS.Tables["tblClientMaster"].Rows[0][2].ToString());
                Rpt233.SetFieldText(232, MyDS.Tables["tblClientMaster"].Rows[0][2].ToString());
                Rpt233.SetFieldText(233, MyDS.Tables["tblClientMaster"].Rows[0][2].ToString());

                Rpt233.SetFieldText(103, MyDS.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                Rpt233.SetFieldText(102, MyDS.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                Rpt233.SetFieldText(104, MyDS.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                Rpt233.SetFieldText(105, MyDS.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                Rpt233.SetFieldText(106, MyDS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                Rpt233.SetFieldText(238, MyDS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                Rpt233.SetFieldText(239, MyDS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

                // The ?? "" hands empty text to Program.val when ExecuteResult gives null. When
                // the result is 0, the client's city is written as the place in field 249 here;
                // when it is 1, the dialog further down supplies the place instead.
                nDtPlace = Program.val(ObjFun.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nDtPlace == 0)
                {
                    Rpt233.SetFieldText(249, MyDS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }

                Rpt233.SetFieldText(107, MyDS.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                Rpt233.SetFieldText(108, MyDS.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                Rpt233.SetFieldText(109, MyDS.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                Rpt233.SetFieldText(110, MyDS.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());

                // Authorised signatory details. The client phone is written twice, to field 109
                // above and to field 253 here.
                Rpt233.SetFieldText(250, MyDS.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                Rpt233.SetFieldText(251, MyDS.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                Rpt233.SetFieldText(252, MyDS.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                Rpt233.SetFieldText(253, MyDS.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                Rpt233.SetFieldText(142, MyDS.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());

                // nIsCSTNo is compared as text: "0" leaves field 240 blank, and anything else
                // ticks it.
                if (MyDS.Tables["tblClientMaster"].Rows[0]["nIsCSTNo"].ToString() == "0")
                {
                    Rpt233.SetFieldText(240, "");
                }
                else
                {
                    Rpt233.SetFieldText(240, "a");
                }

                // Splits the code into its first character for field 241 and the rest for field
                // 242. For "A123" the fields get "A" and "123"; a one-character code leaves 242
                // empty.
                if (MyDS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    Rpt233.SetFieldText(241, MyDS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    Rpt233.SetFieldText(242, MyDS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));
                }

                for (i = 5; i <= 10; i++)
                {
                    // Writes the PIN one digit per cell into columns 5 to 10; a shorter or empty
                    // PIN leaves the rest blank.
                    PinDigit = MyDS.Tables["tblClientMaster"].Rows[0]["cPin"].ToString().PadRight(6).Substring(i - 5, 1);
                    Rpt233.TableText(115, 1, i, PinDigit); //Pin
                }

                // Adds the current return's period row to MyDS as tblReturnTaxPeriod. The type,
                // period and activity flags below read it by column name. The earlier queries into
                // Tbl left MyDS untouched.
                MyDS.Merge(ObjFun.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));

                //RETURN ORIGINAL OR REVISED
                Rpt233.SetFieldText(112, "");
                // Together with field 112 above, these clears reset every type, period and
                // activity box.
                Rpt233.SetFieldText(113, "");
                Rpt233.SetFieldText(115, "");
                Rpt233.SetFieldText(116, "");
                Rpt233.SetFieldText(117, "");
                Rpt233.SetFieldText(118, "");
                Rpt233.SetFieldText(119, "");
                Rpt233.SetFieldText(216, "");
                Rpt233.SetFieldText(217, "");
                Rpt233.SetFieldText(120, "");
                Rpt233.SetFieldText(121, "");
                Rpt233.SetFieldText(122, "");
                Rpt233.SetFieldText(123, "");

                // Because the boxes were cleared above, every one of them stays blank when no
                // return row exists.
                if (MyDS.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {

                    // nReturnType ticks one box: 0 ticks 112, 1 ticks 142 and 2 ticks 113. Types 3
                    // and higher tick none of the three here; their "u/s" label was already
                    // printed in table 115 by the label query.
                    if (MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        Rpt233.SetFieldText(112, "a"); //REturn Original
                        Rpt233.SetFieldText(113, "");
                        Rpt233.SetFieldText(142, "");
                    }

                    else if (MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                    {
                        Rpt233.SetFieldText(112, "");
                        Rpt233.SetFieldText(113, "");
                        Rpt233.SetFieldText(142, "a");
                    }
                    else if (MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        Rpt233.SetFieldText(112, "");
                        Rpt233.SetFieldText(113, "a");
                        Rpt233.SetFieldText(142, "");
                    }

                    // The flag columns are parsed with Convert.ToInt32, so each one must hold
                    // integer text. An empty or non-numeric value throws FormatException and stops
                    // the report.
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(118, "a"); // First New Registration , Original Return
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(119, "a");

                    }

                    // The period number picks one box. Periods 1 to 12 tick 115, 13 to 16 tick
                    // 116, and 17 or 18 tick 117; any other period ticks none of them. For
                    // example, period 14 ticks only 116.
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        Rpt233.SetFieldText(115, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        Rpt233.SetFieldText(116, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        Rpt233.SetFieldText(117, "a");
                    }

                    //LAST RETURN
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(119, "a");

                    }

                    // work contract / lease / retailer / restaurant / baker / second hand
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nWorkContract"].ToString()) == 1)
                    {
                        // The activity flags are independent. Every flag equal to 1 ticks its own
                        // box, so several of 216, 217 and 120 to 123 can be ticked together.
                        Rpt233.SetFieldText(216, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nLeasingActivity"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(217, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(120, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(121, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(122, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                    {
                        Rpt233.SetFieldText(123, "a");
                    }
                    if (System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 || System.Convert.ToInt32(MyDS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                    {
                        Rpt233.SetFieldText(167, "a");
                    }



                } //Returns tax period
            } //Client master

            // date
            nDtPlace = Program.val(ObjFun.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            // With the option on, FrmDatePlace is shown modally, and clsCommon.cPlace and
            // clsCommon.cDate are read only after it closes.
            if (nDtPlace == 1)
            {
                FrmDatePlace ObjFrmDatePlace = new FrmDatePlace();
                ObjFrmDatePlace.ShowDialog();

                Rpt233.SetFieldText(249, clsCommon.cPlace.ToString());
                // An empty cDate leaves the date cells unfilled. Any other text must parse as a
                // date, or Convert.ToDateTime throws.
                if (clsCommon.cDate != "")
                {
                    DateTime date1 = Convert.ToDateTime(clsCommon.cDate);
                    // Builds a six-character day-month-year string; day 05, month 03 and two-digit
                    // year 12 give "050312". The loop writes characters 1 to 6 into columns 2 to 7
                    // of row 1 in table 127.
                    string FormattedDate1 = date1.Date.ToString("dd") + date1.Date.ToString("MM") + date1.Date.ToString("yy");

                    if (FormattedDate1 != "")
                    {
                        for (i = 1; i < 7; i++)
                        {
                            Rpt233.TableText(127, 1, i + 1, FormattedDate1.Substring(i - 1, 1));
                            Rpt233.TableText(127, 1, i + 1, FormattedDate1.Substring(i - 1, 1));
                        }
                    }
                }
            }
            else
            {
                // Without the option, the current system date fills the same six cells in the same
                // ddMMyy layout.
                DateTime date1 = DateTime.Now;
                string FormattedDate1 = date1.Date.ToString("dd") + date1.Date.ToString("MM") + date1.Date.ToString("yy");

                if (FormattedDate1 != "")
                {
                    for (i = 1; i < 7; i++)
                    {
                        Rpt233.TableText(127, 1, i + 1, FormattedDate1.Substring(i - 1, 1));
                        Rpt233.TableText(127, 1, i + 1, FormattedDate1.Substring(i - 1, 1));
                    }
                }

            }



            string FirstDay;
            string LastDay;
            // The tax period runs from 1 April of nFyear to 31 March of the next year. When nFyear
            // is the number 2010, FirstDay is "01042010" and LastDay is "31032011". The cells then
            // receive "01", "04", "10" and "31", "03", "11", because Substring(6, 2) takes the
            // last two digits of the year.
            FirstDay = "0104" + clsCommon.nFyear;
            LastDay = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);

            if (FirstDay != " ")
            {
                Rpt233.TableText(130, 3, 4, FirstDay.Substring(0, 2)); //First day Tax Period
                Rpt233.TableText(130, 3, 5, FirstDay.Substring(2, 2)); //First day Tax Period
                Rpt233.TableText(130, 3, 6, FirstDay.Substring(6, 2)); //First day Tax Period
            }

            if (LastDay != "")
            {
                Rpt233.TableText(130, 3, 7, LastDay.Substring(0, 2)); //Last day Tax Period
                Rpt233.TableText(130, 3, 8, LastDay.Substring(2, 2)); //Last day Tax Period
                Rpt233.TableText(130, 3, 9, LastDay.Substring(6, 2)); //Last day Tax Period
            }

            // latest return of every period of the year
            Tbl = ObjFun.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod");
            for (m = 0; m < Tbl.Rows.Count; m++)
            {
                if (sPeriodFilter.Length > 0)
                {
                    sPeriodFilter = sPeriodFilter + " or  (nPeriod = " + Convert.ToDouble(Tbl.Rows[m]["nPeriod"]) + " and  nReturnid =" + ObjComFunc.FetchMaxReturnID(Convert.ToDouble(Tbl.Rows[m]["nPeriod"])) + ")";
                }
                else
                {
                    sPeriodFilter = "(nPeriod = " + Convert.ToDouble(Tbl.Rows[m]["nPeriod"]) + " and  nReturnid =" + ObjComFunc.FetchMaxReturnID(Convert.ToDouble(Tbl.Rows[m]["nPeriod"])) + ")";
                }
            }
            // No return rows for the year. The method returns here, before any sales or purchase
            // figures are written and without showing the document.
            if (sPeriodFilter == "")
            { return; }

            // The outer brackets keep the OR list together when it is joined to the other
            // conditions with "and". Without them, one pair would bind to the client and year
            // conditions and the rest would not.
            sPeriodFilter = "(" + sPeriodFilter + ")";

            //Sales Turnover - G.R.
            double TOL = objAnnRet.SalesGoodsReturn(sPeriodFilter, clsCommon.nFyear) + objAnnRet.vTaxFreeGoodsDetail("Sale", sPeriodFilter, clsCommon.nFyear);

            // the tax determined under the Act
            double TOT = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

            // One summary row of sale-side amounts. IIF(ISNULL(...)) turns an empty sum into 0,
            // and the locals keep their zero defaults if no row comes back.
            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg`,IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter, "tblSalesPurchases");
            double nStockTransfer = 0;
            double nJobWorkCharge = 0;
            double nOthAllowChrg = 0;
            double nTaxFreeTurnover = 0;
            double nExemptTurnover = 0;
            if (Tbl.Rows.Count > 0)
            {
                nStockTransfer = Program.val(Tbl.Rows[0]["nSalesBCTransfer"].ToString());
                nJobWorkCharge = Program.val(Tbl.Rows[0]["nSalesJobWorkCharge"].ToString());
                nOthAllowChrg = Program.val(Tbl.Rows[0]["nSalesOthAllowChrg"].ToString());
                nTaxFreeTurnover = Program.val(Tbl.Rows[0]["nSalesTaxFreeTurnover"].ToString());
                nExemptTurnover = Program.val(Tbl.Rows[0]["nSalesExemptTurnover"].ToString());
            }

            // total starts as the sum of four ClsAnnualCommon sale figures, each converted to text
            // and read back with Program.val. The next query adds four of the columns read above,
            // but not the tax-free turnover.
            total = Program.val(Convert.ToString(objAnnRet.SalesGoodsReturn(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(objAnnRet.NetturnSalesAgTaxInc(sPeriodFilter))) +
                Program.val(Convert.ToString(objAnnRet.InterStateSaleTotalAnnual(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(objAnnRet.TaxableInterState(sPeriodFilter, clsCommon.nFyear)));

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg`,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter, "tblSalesPurchases");
            if (Tbl.Rows.Count > 0)
            {
                total = Program.val(Convert.ToString(total)) + Program.val(Tbl.Rows[0]["nSalesBCTransfer"].ToString()) + Program.val(Tbl.Rows[0]["nSalesJobWorkCharge"].ToString()) +
                    Program.val(Tbl.Rows[0]["nSalesOthAllowChrg"].ToString()) + Program.val(Tbl.Rows[0]["nSalesExemptTurnover"].ToString());
            }

            // Tax on sale output details, which is subtracted from gross sales in the next step.
            double nOutputTax = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter) ?? "");

            // Gross sales before the extras: total plus VAT collected on invoices, minus
            // sale-output tax. For total 10000, VAT 1250 and output tax 250, nGrossSale is 11000.
            double nGrossSale = Program.val(Convert.ToString(total)) + Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter) ?? "") -
                Program.val(Convert.ToString(nOutputTax));

            // Non-taxable deductions of all natures. They are added only into the figure shown in
            // field 124.
            double nNonTaxable = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

            // Field 124 shows gross sales plus VAT payable, tax-free goods, tax-free detail and
            // non-taxable amounts. nGrossSale is then updated without the non-taxable part, so
            // field 124 and the net-sales base differ by nNonTaxable.
            Rpt233.SetFieldText(124, clsCommon.NilReturn(Convert.ToString(Convert.ToDouble(nGrossSale) + Program.val(Convert.ToString(objAnnRet.vatPay(sPeriodFilter, clsCommon.nFyear))) +
                Program.val(Convert.ToString(objAnnRet.vTaxFreeGoodsDetail("Sale", sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(objAnnRet.vTaxFreeDetail("Sale", sPeriodFilter))) +
                Program.val(Convert.ToString(nNonTaxable)))));

            nGrossSale = Program.val(Convert.ToString(nGrossSale)) + Program.val(Convert.ToString(objAnnRet.vatPay(sPeriodFilter, clsCommon.nFyear))) +
                Program.val(Convert.ToString(objAnnRet.vTaxFreeGoodsDetail("Sale", sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(objAnnRet.vTaxFreeDetail("Sale", sPeriodFilter)));

            // Field 125 shows the returns and tax-free amount that is deducted next.
            Rpt233.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(TOL)));

            double nNetSales;
            // Net sales never go below zero. With gross 11000 and TOL 1000 the result is 10000;
            // with TOL 12000 it is 0.
            if (Convert.ToDouble(nGrossSale) > TOL)
            {
                nNetSales = Convert.ToDouble(nGrossSale) - TOL;
            }
            else
            {
                nNetSales = 0;
            }
            Rpt233.SetFieldText(126, clsCommon.NilReturn(Convert.ToString(nNetSales)));

            // Sums four turnover columns of tblSaleoutput (Ret, SHV, Rest and Baker) into one
            // figure for field 127 and the sales balance.
            double nSaleOutput = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nTotalTurnOverRet)),0,SUM(nTotalTurnOverRet))+IIF(ISNULL(SUM(nTotalTrunOverSHV)),0,SUM(nTotalTrunOverSHV))+IIF(ISNULL(SUM(nTotalTrunOverRest)),0,SUM(nTotalTrunOverRest))+IIF(ISNULL(SUM(nTotalTrunOverBaker)),0,SUM(nTotalTrunOverBaker))  from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

            // Works and lease turnover come from the same table, split by cNature; these two
            // queries differ only in 'Work' or 'Lease'.
            double nWorkTurnover = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " and cNature ='Work' ") ?? "");

            double nLeaseTurnover = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " and cNature ='Lease' ") ?? "");

            // Same sum as nNonTaxable above; this copy is shown in field 136.
            double nLessNonTaxable = Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

            Rpt233.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(nSaleOutput)));

            double nLessSub = 0;
            double nLessNonTax = 0;
            // Subcontract and non-taxable deductions for works only. Field 128 and nWorkTurnover
            // both become turnover minus these two, so field 155 and the sales balance later use
            // the net figure. For example, turnover 5000, subcontract 1000 and non-taxable 500
            // give 3500.
            Tbl = ObjFun.setDataSet("Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as `nLessSubContract`, IIF(ISNULL(SUM(nLessNonTaxable)),0,SUM(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and cNature = 'Work'", "tblOnGoing");
            if (Tbl.Rows.Count > 0)
            {
                nLessSub = Convert.ToDouble(Tbl.Rows[0]["nLessSubContract"]);
                nLessNonTax = Convert.ToDouble(Tbl.Rows[0]["nLessNonTaxable"]);
            }
            Rpt233.SetFieldText(128, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(nWorkTurnover) - Convert.ToDouble(nLessSub) - Convert.ToDouble(nLessNonTax))));
            nWorkTurnover = Convert.ToDouble(nWorkTurnover) - Convert.ToDouble(nLessSub) - Convert.ToDouble(nLessNonTax);

            // The lease section reuses nLessSub and nLessNonTax, so both are reset to zero first
            // and a missing lease row cannot carry the works values over.
            nLessSub = 0;
            nLessNonTax = 0;
            double nLeaseNet = 0;
            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(SUM(nLessNonTaxable)),0,SUM(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and cNature = 'Lease'", "tblOnGoing");
            if (Tbl.Rows.Count > 0)
            {
                nLessSub = Convert.ToDouble(Tbl.Rows[0]["nLessSubContract"]);
                nLessNonTax = Convert.ToDouble(Tbl.Rows[0]["nLessNonTaxable"]);
            }
            Rpt233.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(nLeaseTurnover) - Convert.ToDouble(nLessSub) - Convert.ToDouble(nLessNonTax))));
            nLeaseNet = Convert.ToDouble(nLeaseTurnover) - Convert.ToDouble(nLessSub) - Convert.ToDouble(nLessNonTax);

            // What remains of net sales after sale output, net works and net lease turnover. Net
            // sales 10000, sale output 2000, works 3500 and lease 1500 give 3000. Field 130
            // receives the number without NilReturn, so a negative result is printed as it is.
            nSalesBalance = nNetSales - (nSaleOutput + nWorkTurnover + nLeaseNet);
            Rpt233.SetFieldText(130, Convert.ToString(nSalesBalance));

            nOutputTax = 0;
            // The same output-tax sum as before, read again through Execute; it stays zero if no
            // row comes back.
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter, "tblSaleoutputDetails");
            if (Tbl.Rows.Count > 0)
            {
                nOutputTax = Convert.ToDouble(Tbl.Rows[0][0].ToString());
            }

            // Field 131 is VAT collected plus ClsAnnualCommon's VAT payable, minus sale-output
            // tax.
            Rpt233.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(TOT) + Program.val(Convert.ToString(objAnnRet.vatPay(sPeriodFilter, clsCommon.nFyear))) - Convert.ToDouble(nOutputTax))));
            Rpt233.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(nStockTransfer)));
            // Field 133 adds taxable inter-state sales and total inter-state sales.
            Rpt233.SetFieldText(133, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(objAnnRet.TaxableInterState(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(objAnnRet.InterStateSaleTotalAnnual(sPeriodFilter, clsCommon.nFyear))))));

            // getResult hands its sums straight to NilReturn for fields 134 and 135, without the
            // Program.val step used elsewhere.
            Rpt233.SetFieldText(134, Convert.ToString(clsCommon.NilReturn(ObjFun.getResult("Select IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover)) from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and  " + sPeriodFilter + " "))));
            Rpt233.SetFieldText(135, Convert.ToString(clsCommon.NilReturn(ObjFun.getResult("Select IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport)) from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + " "))));
            Rpt233.SetFieldText(136, Convert.ToString(clsCommon.NilReturn(nLessNonTaxable)));

            double nSubContract = 0;
            double nDeductions = 0;
            // Subcontract deductions of all natures for field 137, unlike the works-only figure
            // used for field 128.
            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as TaxSum from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "  ", "tblOnGoing");
            if (Tbl.Rows.Count > 0)
            {
                nSubContract = Program.val(Tbl.Rows[0]["TaxSum"].ToString());
            }
            Rpt233.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(nSubContract)));
            Rpt233.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(nTaxFreeTurnover)));
            Rpt233.SetFieldText(139, Convert.ToString(clsCommon.NilReturn(nExemptTurnover)));
            Rpt233.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(nJobWorkCharge)));
            Rpt233.SetFieldText(141, Convert.ToString(clsCommon.NilReturn(nOthAllowChrg)));

            // The deductions are read back from the document: table 103 column 3 rows 9 to 11 plus
            // table 200 column 3 rows 1 to 6. The fields above must already be filled. This is the
            // last write to field 142, as plain number text.
            Rpt233.SetFieldText(142, Convert.ToString(Program.val(Convert.ToString(Rpt233.GetSum(103, 3, 9, 11))) + Program.val(Convert.ToString(Rpt233.GetSum(200, 3, 1, 6)))));
            nDeductions = Program.val(Convert.ToString(Rpt233.GetSum(103, 3, 9, 11))) + Program.val(Convert.ToString(Rpt233.GetSum(200, 3, 1, 6)));
            // Taxable balance after deductions, or "NIL" when the deductions reach or exceed it. A
            // balance of 3000 with deductions of 3500 prints NIL; with deductions of 500 it prints
            // 2500.
            if (nSalesBalance - nDeductions > 0)
            {
                Rpt233.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(nSalesBalance - nDeductions)));
            }
            else
            {
                Rpt233.SetFieldText(143, "NIL");
            }

            // Field 144 gets the raw sale-output sum, without NilReturn.
            Rpt233.SetFieldText(144, Convert.ToString(nSaleOutput));

            clsCommon.strsql = "Select IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet)) as `nTotalTurnoverRet`,IIF(ISNULL(SUM(nLessSalesRet)),0,SUM(nLessSalesRet)) as `nLessSalesRet`,IIF(ISNULL(SUM(nLessAllowableRet)),0,SUM(nLessAllowableRet)) as `nLessAllowableRet`,IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) as `nTotalTrunoverBaker`,IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV)) as `nTotalTrunoverSHV`,IIF(ISNULL(SUM(nLessSalesSHV)),0,SUM(nLessSalesSHV)) as `nLessSalesSHV`,IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) as `nTotalTrunoverRest` from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter;

            // Sale-output details by column. If no row comes back, fields 145 to 153 read NIL and
            // field 154 keeps the template's content.
            Tbl = ObjFun.Execute(clsCommon.strsql, "tblSaleoutput");
            if (Tbl.Rows.Count > 0)
            {

                Rpt233.SetFieldText(145, clsCommon.NilReturn(Tbl.Rows[0]["nTotalTurnoverRet"].ToString()));
                Rpt233.SetFieldText(146, clsCommon.NilReturn(Tbl.Rows[0]["nLessSalesRet"].ToString()));
                Rpt233.SetFieldText(147, clsCommon.NilReturn(Tbl.Rows[0]["nLessAllowableRet"].ToString()));


                // These sums are parsed with Program.val, so fractional amounts are kept.
                nLessRet = Program.val(Tbl.Rows[0]["nLessSalesRet"].ToString()) + Program.val(Tbl.Rows[0]["nLessAllowableRet"].ToString());
                // Net retail turnover is the total minus sales returns and allowable deductions;
                // 8000 - (500 + 300) = 7200. A result of zero or below prints NIL.
                nNetRet = Program.val(Tbl.Rows[0]["nTotalTurnoverRet"].ToString()) - nLessRet;

                if (nNetRet > 0)
                {
                    Rpt233.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(nNetRet)));
                }
                else
                {
                    Rpt233.SetFieldText(148, "NIL");
                }

                Rpt233.SetFieldText(149, clsCommon.NilReturn(Tbl.Rows[0]["nTotalTrunoverRest"].ToString()));
                Rpt233.SetFieldText(150, clsCommon.NilReturn(Tbl.Rows[0]["nTotalTrunoverBaker"].ToString()));
                Rpt233.SetFieldText(151, clsCommon.NilReturn(Tbl.Rows[0]["nTotalTrunoverSHV"].ToString()));
                Rpt233.SetFieldText(152, clsCommon.NilReturn(Tbl.Rows[0]["nLessSalesSHV"].ToString()));

                // Net second-hand turnover is printed as NIL when it is not positive.
                nNetSHV = Program.val(Tbl.Rows[0]["nTotalTrunoverSHV"].ToString()) - Program.val(Tbl.Rows[0]["nLessSalesSHV"].ToString());
                if (nNetSHV > 0)
                {
                    Rpt233.SetFieldText(153, Convert.ToString(clsCommon.NilReturn(nNetSHV)));
                }
                else
                {
                    Rpt233.SetFieldText(153, "NIL");
                }

                // Field 154 totals net retail, net second-hand, restaurant and baker turnover. The
                // two net figures enter even when negative, and the sum passes through
                // CheckNegative before NilReturn.
                nTotalSHV = nNetRet + nNetSHV + Program.val(Tbl.Rows[0]["nTotalTrunoverRest"].ToString()) + Program.val(Tbl.Rows[0]["nTotalTrunoverBaker"].ToString());
                Rpt233.SetFieldText(154, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(nTotalSHV))));
            }
            else
            {
                Rpt233.SetFieldText(145, "NIL");
                Rpt233.SetFieldText(146, "NIL");
                Rpt233.SetFieldText(147, "NIL");
                Rpt233.SetFieldText(148, "NIL");
                Rpt233.SetFieldText(149, "NIL");
                Rpt233.SetFieldText(150, "NIL");
                Rpt233.SetFieldText(151, "NIL");
                Rpt233.SetFieldText(152, "NIL");
                Rpt233.SetFieldText(153, "NIL");
            }

            clsCommon.strsql = "Select IIF(ISNULL(SUM(nLessTurnoverExe)),0,SUM(nLessTurnoverExe)) as `nLessTurnoverExe`,IIF(ISNULL(SUM(nLessDed6)),0,SUM(nLessDed6)) as `nLessDed6`,IIF(ISNULL(SUM(nDed6A)),0,SUM(nDed6A)) as `nDed6A`  from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" +
                clsCommon.nFyear + " and " + sPeriodFilter + " and cNature='Work'";
            // Works contract schedule. Field 155 repeats the net works turnover from earlier, and
            // three deductions are subtracted from it for field 159. For example, 3500 - 200 - 300
            // - 100 = 2900, which then passes through CheckNegative.
            Tbl = ObjFun.Execute(clsCommon.strsql, "tblOnGoing");
            if (Tbl.Rows.Count > 0)
            {
                Rpt233.SetFieldText(155, Convert.ToString(clsCommon.NilReturn(nWorkTurnover)));
                Rpt233.SetFieldText(156, clsCommon.NilReturn(Tbl.Rows[0]["nLessTurnoverExe"].ToString()));
                Rpt233.SetFieldText(157, clsCommon.NilReturn(Tbl.Rows[0]["nLessDed6"].ToString()));
                Rpt233.SetFieldText(158, clsCommon.NilReturn(Tbl.Rows[0]["nDed6A"].ToString()));

                double nWorkNet = Program.val(Convert.ToString(nWorkTurnover)) - Program.val(Tbl.Rows[0]["nLessTurnoverExe"].ToString()) - Program.val(Tbl.Rows[0]["nLessDed6"].ToString()) - Program.val(Tbl.Rows[0]["nDed6A"].ToString());
                Rpt233.SetFieldText(159, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(nWorkNet))));
            }

            else
            {
                Rpt233.SetFieldText(155, "NIL");
                Rpt233.SetFieldText(156, "NIL");
                Rpt233.SetFieldText(157, "NIL");
                Rpt233.SetFieldText(158, "NIL");
                Rpt233.SetFieldText(159, "NIL");
            }

            clsCommon.strsql = "Select IIF(ISNULL(SUM(nLessTurnoverExe)),0,SUM(nLessTurnoverExe)) as `nLessTurnoverExe` from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" +
                clsCommon.nFyear + " and " + sPeriodFilter + " and cNature='Lease'";
            Tbl = ObjFun.Execute(clsCommon.strsql, "tblOnGoing");
            if (Tbl.Rows.Count > 0)
            {
                Rpt233.SetFieldText(160, Convert.ToString(clsCommon.NilReturn(nLeaseNet)));
                Rpt233.SetFieldText(161, clsCommon.NilReturn(Tbl.Rows[0]["nLessTurnoverExe"].ToString()));

                // Net lease turnover minus exempt turnover gives field 162. A negative result is
                // handed to NilReturn as it is.
                double nLeaseBalance = Convert.ToDouble(nLeaseNet) - Convert.ToDouble(Tbl.Rows[0]["nLessTurnoverExe"].ToString());
                Rpt233.SetFieldText(162, Convert.ToString(clsCommon.NilReturn(nLeaseBalance)));
            }
            else
            {
                Rpt233.SetFieldText(160, "NIL");
                Rpt233.SetFieldText(161, "NIL");
                Rpt233.SetFieldText(162, "NIL");
            }

            //PurchaseReturn
            double nPurchaseTotal = 0;
            double nPurchaseOth = 0;

            // Field 164 adds purchase goods returns, tax-free goods on the purchase side and
            // inter-state goods returns.
            Rpt233.SetFieldText(164, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(objAnnRet.PurchaseGoodsReturn(sPeriodFilter, clsCommon.nFyear))) +
                Program.val(Convert.ToString(objAnnRet.vTaxFreeGoodsDetail("Purchase", sPeriodFilter, clsCommon.nFyear))) +
                Program.val(Convert.ToString(objAnnRet.vTaxInterStateGoodsReturn(sPeriodFilter, clsCommon.nFyear))))));

            // Inter-state purchases. Direct import, high seas and branch transfer fill fields 165,
            // 166 and 168, while other exempt turnover is kept in nPurchaseOth for field 167.
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " ", "tblInterStateturnover");
            if (Tbl.Rows.Count > 0)
            {

                Rpt233.SetFieldText(165, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nPurchaseDirectImport"].ToString())));
                Rpt233.SetFieldText(166, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nPurchaseHighSeas"].ToString())));

                nPurchaseOth = Program.val(Tbl.Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                Rpt233.SetFieldText(168, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseBrTrans"]))));

            }
            else
            {
                Rpt233.SetFieldText(165, "NIL");
                Rpt233.SetFieldText(166, "NIL");
                Rpt233.SetFieldText(167, "NIL");
                Rpt233.SetFieldText(168, "NIL");

            }
            // Field 167 is written here on every path, replacing the tick or NIL set earlier. Its
            // value is other exempt purchases plus ClsAnnualCommon's inter-state net-turnover
            // detail.
            Rpt233.SetFieldText(167, Convert.ToString(clsCommon.NilReturn(nPurchaseOth + objAnnRet.vTaxInterStateNetTurnDetail(sPeriodFilter))));

            // Local purchase columns for fields 169 to 174; all six read NIL when no row comes
            // back.
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`"
                + ",IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`"
                + ",IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`"
                + ",IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`"
                + ",IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`"
                + ",IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " ", "tblSalesPurchases");

            if (Tbl.Rows.Count > 0)
            {
                Rpt233.SetFieldText(169, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseBCTransfer"]))));
                Rpt233.SetFieldText(170, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                Rpt233.SetFieldText(171, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseGoodsRegDealer"]))));
                Rpt233.SetFieldText(172, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseExemptTurnover"]))));
                Rpt233.SetFieldText(173, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseTaxFreeTurnover"]))));
                Rpt233.SetFieldText(174, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[0]["nPurchaseOthAllowChrg"]))));

            }
            else
            {
                Rpt233.SetFieldText(169, "NIL");
                Rpt233.SetFieldText(170, "NIL");
                Rpt233.SetFieldText(171, "NIL");
                Rpt233.SetFieldText(172, "NIL");
                Rpt233.SetFieldText(173, "NIL");
                Rpt233.SetFieldText(174, "NIL");

            }
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer))  + IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) + IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) + IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) + IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) + IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `total` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " ", "tblSalesPurchases");
            if (Tbl.Rows.Count > 0)
            {
                // nPurchaseTotal starts as the sum of the same six local purchase columns. The
                // inter-state purchase columns and ClsAnnualCommon figures are added next.
                nPurchaseTotal = Program.val(Tbl.Rows[0]["total"].ToString());

            }
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) + IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans))  as `total` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " ", "tblInterStateturnover");
            if (Tbl.Rows.Count > 0)
            {
                nPurchaseTotal = Program.val(Convert.ToString(nPurchaseTotal)) + Program.val(Tbl.Rows[0]["total"].ToString());

            }

            // For periods 19 to 21, inter-state rows are summed over all other periods of the
            // year, grouped by nId, using the current return id. For any other period, the current
            // period's row is loaded.
            if ((clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22))
            {
                MyDS.Merge(ObjFun.setDataSet("SELECT nId,Sum(nSalesBrTrans) as nSalesBrTrans,Sum(nSalesExTurnover) as nSalesExTurnover,Sum(nSalesDirectImport) as nSalesDirectImport,Sum(nSalesOutState) as nSalesOutState,Sum(nSalesTurnoverAgCE) as nSalesTurnoverAgCE,Sum(nSalesTurnoverAgI) as nSalesTurnoverAgI,Sum(nSalesTurnoverAgJ) as nSalesTurnoverAgJ,Sum(nSalesTurnoverExmpt) as nSalesTurnoverExmpt,Sum(nSalesOthExmptTurnover) as nSalesOthExmptTurnover,Sum(nPurchaseBrTrans) as nPurchaseBrTrans,Sum(nPurchaseDirectImport) as nPurchaseDirectImport,Sum(nPurchaseHighSeas) as nPurchaseHighSeas,Sum(nPurchaseOthExmptTurnover) as nPurchaseOthExmptTurnover,Sum(nPurExportTurnoverH) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nId", "tblInterStateTurnover"));

            }
            else
            {
                MyDS.Merge(ObjFun.setDataSet("SELECT * from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }

            // Only nPurExportTurnoverH of the first merged row is used, in table 113 row 9 column
            // 3.
            if (MyDS.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                Rpt233.TableText(113, 9, 3, Convert.ToString(clsCommon.NilReturn(MyDS.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString())));

            }

            // Adds tax-included purchases, purchase goods returns and inter-state net-turnover
            // detail to give total purchases for field 175.
            nPurchaseTotal = Program.val(Convert.ToString(nPurchaseTotal)) + Program.val(Convert.ToString(objAnnRet.PurchaseTaxIncluded(sPeriodFilter))) +
                Program.val(Convert.ToString(objAnnRet.PurchaseGoodsReturn(sPeriodFilter, clsCommon.nFyear))) +
                Program.val(Convert.ToString(objAnnRet.vTaxInterStateNetTurnDetail(sPeriodFilter)));

            Rpt233.SetFieldText(175, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(nPurchaseTotal))));
            // Field 176 is net purchases from the purchase register plus tax-included purchases.
            Rpt233.SetFieldText(176, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " "))
                + Convert.ToDouble(objAnnRet.PurchaseTaxIncluded(sPeriodFilter))))));
            // Empties every table held in MyDS, so the later merges start with no leftover rows.
            MyDS.Clear();

            // Table 113 row 16 receives the column 3 sum of rows 3 to 15, and then row 4 receives
            // rows 16 to 17. The order matters because the second sum reads the value just written
            // to row 16.
            Rpt233.TableText(113, 16, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Rpt233.GetSum(113, 3, 3, 15)))));
            Rpt233.TableText(113, 4, 3, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(113, 3, 16, 17))));

            double t14Tax = 0;
            double nTaxCredit = 0;
            t14 = 0;

            //schedule 5
            i = 3;

            // Schedule 5 purchases are grouped by rate, and only the first seven groups are read
            // (j from 0 to 6). Rate "12.5" goes to row 2 and "4" to row 3, compared as text. Every
            // other rate takes the next row from 4 upward, with its rate and a percent sign.
            // Groups 4, 5 and 12.5 fill rows 3, 4 and 2.
            Tbl = ObjFun.Execute("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " group by nRate  ",
                "tblPurchaseRegister");

            if (Tbl.Rows.Count > 0)
            {

                for (j = 0; j <= 6; j++)
                {
                    if (Tbl.Rows.Count > j)
                    {
                        if (Tbl.Rows[j]["nRate"].ToString() == "12.5")
                        {
                            Rpt233.TableText(116, 2, 3, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetPurchases"].ToString())));
                            Rpt233.TableText(116, 2, 4, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetTax"].ToString())));

                        }
                        else if (Tbl.Rows[j]["nRate"].ToString() == "4")
                        {
                            Rpt233.TableText(116, 3, 3, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetPurchases"].ToString())));
                            Rpt233.TableText(116, 3, 4, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetTax"].ToString())));

                        }
                        else
                        {
                            Rpt233.TableText(116, i + 1, 2, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nRate"].ToString())) + "%");
                            Rpt233.TableText(116, i + 1, 3, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetPurchases"].ToString())));
                            Rpt233.TableText(116, i + 1, 4, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[j]["nNetTax"].ToString())));

                            i = i + 1;
                        }
                        // Every group read adds to t14 and t14Tax, whatever row it landed in.
                        t14 = t14 + Program.val(Tbl.Rows[j]["nNetPurchases"].ToString());
                        t14Tax = t14Tax + Program.val(Tbl.Rows[j]["nNetTax"].ToString());
                    }
                }

                // Row 7 of table 116 receives the column totals of rows 2 to 7.
                Rpt233.TableText(116, 7, 3, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(116, 3, 2, 7))));
                Rpt233.TableText(116, 7, 4, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(116, 4, 2, 7))));
            }


            // Fields 177 and 178 show the schedule totals before any reduction.
            Rpt233.SetFieldText(177, Convert.ToString(clsCommon.NilReturn(t14)));
            Rpt233.SetFieldText(178, Convert.ToString(clsCommon.NilReturn(t14Tax)));


            // Defaults used when no reduction row exists: purchases and tax stay as summed, and
            // the eligible tax ELT equals the purchase tax.
            double TOT4G = t14;
            double VAT = t14Tax;
            double ELT = VAT;

            Rpt233.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(TOT4G)));
            Rpt233.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(VAT)));
            Rpt233.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(ELT)));
            Rpt233.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(ELT)));

            clsCommon.strsql = "Select IIF(ISNULL(SUM(nPurLess531)),0,SUM(nPurLess531)) as `nPurLess531`,IIF(ISNULL(SUM(nTaxLess531)),0,SUM(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(SUM(nPurLess532)),0,SUM(nPurLess532)) as `nPurLess532`,IIF(ISNULL(SUM(nTaxLess532)),0,SUM(nTaxLess532)) as `nTaxLess532`"
                + ",IIF(ISNULL(SUM(nPurLess53)),0,SUM(nPurLess53)) as `nPurLess53`,IIF(ISNULL(SUM(nTaxLess53)),0,SUM(nTaxLess53)) as `nTaxLess53`"
                + ",IIF(ISNULL(SUM(nTaxAddAdj)),0,SUM(nTaxAddAdj)) as `nTaxAddAdj`,IIF(ISNULL(SUM(nTaxLessAdj)),0,SUM(nTaxLessAdj)) as `nTaxLessAdj` from tblReductionCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" +
                clsCommon.nFyear + " and " + sPeriodFilter;

            Tbl = ObjFun.Execute(clsCommon.strsql, "tblReductionCredit");
            if (Tbl.Rows.Count > 0)
            {
                Rpt233.SetFieldText(179, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nPurLess531"].ToString())));
                Rpt233.SetFieldText(180, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nTaxLess531"].ToString())));
                Rpt233.SetFieldText(181, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nPurLess532"].ToString())));
                Rpt233.SetFieldText(182, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nTaxLess532"].ToString())));
                Rpt233.SetFieldText(183, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nPurLess53"].ToString())));
                Rpt233.SetFieldText(184, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nTaxLess53"].ToString())));

                // Reductions are subtracted from the schedule 5 totals. With t14 10000 and
                // purchase reductions of 500, 300 and 200, TOT4G is 9000; the tax is reduced the
                // same way.
                TOT4G = t14 - (Convert.ToDouble(Tbl.Rows[0]["nPurLess531"]) + Convert.ToDouble(Tbl.Rows[0]["nPurLess532"]) + Convert.ToDouble(Tbl.Rows[0]["nPurLess53"]));
                VAT = t14Tax - (Convert.ToDouble(Tbl.Rows[0]["nTaxLess531"]) + Convert.ToDouble(Tbl.Rows[0]["nTaxLess532"]) + Convert.ToDouble(Tbl.Rows[0]["nTaxLess53"]));

                Rpt233.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(TOT4G)));
                Rpt233.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(VAT)));
                Rpt233.SetFieldText(187, "NIL");
                Rpt233.SetFieldText(188, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nTaxAddAdj"].ToString())));
                Rpt233.SetFieldText(189, "NIL");
                Rpt233.SetFieldText(190, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nTaxLessAdj"].ToString())));
                Rpt233.SetFieldText(191, Convert.ToString(clsCommon.NilReturn(TOT4G)));

                // ELT adds the positive adjustment and subtracts the negative one. Both pass
                // through Convert.ToInt32, which rounds to a whole number, so 10.6 counts as 11.
                ELT = VAT + (Convert.ToInt32(Tbl.Rows[0]["nTaxAddAdj"]) - Convert.ToInt32(Tbl.Rows[0]["nTaxLessAdj"]));
                Rpt233.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(ELT)));
                Rpt233.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(ELT)));
            }
            else
            {
                // Without a reduction row, only fields 179 to 183 are set to NIL; the totals keep
                // the defaults written above.
                for (m = 179; m < 184; m++)
                {
                    Rpt233.SetFieldText(m, "NIL");
                }

            }

            // nTaxCredit starts from the eligible tax and gathers deposits, adjustments and
            // carried credits below.
            nTaxCredit = nTaxCredit + ELT;

            double nCreditBF = 0;
            double nExcessCredit = 0;
            double nEntryTax = 0;
            double nTaxDeducted = 0;
            double nAmtSalesTax = 0;
            double nAdjMVAT = 0;
            double nETPayable = 0;
            double nInterestPayable = 0;
            double nExcessCrFwd = 0;
            double nTaxColtAtSource;
            double Sch2EL;

            MyDS.Clear();

            // Field 204 is the CST adjustment worked out by ClsCSTCalc for schedule 2.
            Rpt233.SetFieldText(204, Convert.ToString(clsCommon.NilReturn(objPrp.CalOfAdsutmentTowardsCSTforSchedule2())));

            // Field 195 shows all VAT challan deposits plus interest, whatever the challan type.
            Rpt233.SetFieldText(195, Convert.ToString(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT'") ?? "")));

            Rpt233.SetFieldText(198, Convert.ToString(clsCommon.NilReturn(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT' ") ?? ""))));

            // Unlike field 195, the credit counts only challans of type 'Advance' or 'Alongwith
            // Original Return', plus all RAO adjustments. For ELT 1000, such challans of 500 and
            // RAO 200, nTaxCredit becomes 1700.
            nTaxCredit = nTaxCredit + Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT' and cChallanType In ('Advance','Alongwith Original Return')") ?? "") +
                Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT' ") ?? "");

            // First write of the credit total; it is written again below if an input-credit row
            // exists.
            Rpt233.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(nTaxCredit)));

            // Year sums of the input-credit columns. When a row comes back, the credit grows and
            // the liability and balance fields are set; otherwise fields 194, 196, 197 and 205 to
            // 215 read NIL.
            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF)) as `nCreditBF`,IIF(ISNULL(SUM(nExcessCredit)),0,SUM(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(SUM(nEntryTax)),0,SUM(nEntryTax)) as `nEntryTax`,IIF(ISNULL(SUM(nTaxDeducted)),0,SUM(nTaxDeducted)) as `nTaxDeducted`,IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax`,IIF(ISNULL(SUM(nAdjMVAT)),0,SUM(nAdjMVAT)) as `nAdjMVAT`,IIF(ISNULL(SUM(nETPayable)),0,SUM(nETPayable)) as `nETPayable`,IIF(ISNULL(SUM(nInterestPayable)),0,SUM(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd`,IIF(ISNULL(SUM(nTaxColtAtSource)),0,SUM(nTaxColtAtSource)) as `nTaxColtAtSource` from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter, "tblInputTaxCredit");
            if (Tbl.Rows.Count > 0)
            {
                nCreditBF = Program.val(Tbl.Rows[0]["nCreditBF"].ToString());
                nExcessCredit = Program.val(Tbl.Rows[0]["nExcessCredit"].ToString());
                nEntryTax = Program.val(Tbl.Rows[0]["nEntryTax"].ToString());
                nTaxDeducted = Program.val(Tbl.Rows[0]["nTaxDeducted"].ToString());
                nAmtSalesTax = Program.val(Tbl.Rows[0]["nAmtSalesTax"].ToString());
                nAdjMVAT = Program.val(Tbl.Rows[0]["nAdjMVAT"].ToString());
                nETPayable = Program.val(Tbl.Rows[0]["nETPayable"].ToString());
                nInterestPayable = Program.val(Tbl.Rows[0]["nInterestPayable"].ToString());
                nExcessCrFwd = Program.val(Tbl.Rows[0]["nExcessCrFwd"].ToString());
                nTaxColtAtSource = Program.val(Tbl.Rows[0]["nTaxColtAtSource"].ToString());

                // Tax collected at source goes to row 9 of table 120, inside the rows 4 to 10 that
                // are summed into row 11 later.
                Rpt233.TableText(120, 9, 3, Convert.ToString(clsCommon.NilReturn(nTaxColtAtSource)));
                Rpt233.SetFieldText(194, Convert.ToString(clsCommon.NilReturn(objAnnRet.CompCredit())));
                Rpt233.SetFieldText(196, Convert.ToString(clsCommon.NilReturn(nExcessCredit)));
                Rpt233.SetFieldText(197, Convert.ToString(clsCommon.NilReturn(nEntryTax)));
                Rpt233.SetFieldText(199, Convert.ToString(clsCommon.NilReturn(nTaxDeducted)));

                // Credit brought forward is added to the credit but not shown on its own. For
                // example, 1700 + 100 + 50 + 0 + 150 gives 2000.
                nTaxCredit = nTaxCredit + nExcessCredit + nEntryTax + nTaxDeducted + nCreditBF;
                Rpt233.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(nTaxCredit)));
                Rpt233.SetFieldText(201, "NIL");
                Rpt233.SetFieldText(203, Convert.ToString(clsCommon.NilReturn(nAdjMVAT)));
                Rpt233.SetFieldText(205, Convert.ToString(clsCommon.NilReturn(nETPayable)));
                Rpt233.SetFieldText(206, Convert.ToString(clsCommon.NilReturn(nAmtSalesTax)));
                Rpt233.SetFieldText(207, Convert.ToString(clsCommon.NilReturn(nInterestPayable)));

                // A first liability is read from table 120 column 3 rows 13 to 18 and written to
                // row 19. Most of fields 208 to 215 set in this block are written again after the
                // rate tables, and those later values are the ones shown.
                Sch2EL = Program.val(Convert.ToString(Rpt233.GetSum(120, 3, 13, 18)));
                Rpt233.TableText(120, 19, 3, Convert.ToString(Rpt233.GetSum(120, 3, 13, 18)));

                Rpt233.SetFieldText(208, Convert.ToString(clsCommon.NilReturn(Sch2EL)));
                // When credit exceeds liability, the excess goes to field 209; otherwise the
                // shortfall goes to 210 and 213. Credit 2000 and liability 1200 give 800 in field
                // 209.
                if (nTaxCredit > Sch2EL)
                {
                    Rpt233.SetFieldText(209, Convert.ToString(clsCommon.NilReturn(nTaxCredit - Sch2EL)));
                    Rpt233.SetFieldText(210, "NIL");
                }
                else
                {
                    Rpt233.SetFieldText(209, "NIL");
                    Rpt233.SetFieldText(210, Convert.ToString(clsCommon.NilReturn(Sch2EL - nTaxCredit)));
                    Rpt233.SetFieldText(213, Convert.ToString(clsCommon.NilReturn(Sch2EL - nTaxCredit)));
                }

                // Field 211 takes the carried-forward credit of only the last period's latest
                // return. nExcessCrFwd, used for field 212, is instead the sum over the filtered
                // periods.
                Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd` from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                    " and  nPeriod= " + ObjComFunc.nMaxPeriod() + " and nReturnid = " + ObjComFunc.FetchMaxReturnID(ObjComFunc.nMaxPeriod()) + " ", "tblInputTaxCredit");
                if (Tbl.Rows.Count > 0)
                {
                    Rpt233.SetFieldText(211, Convert.ToString(clsCommon.NilReturn(Tbl.Rows[0]["nExcessCrFwd"].ToString())));
                }

                // Field 212 is credit minus liability minus the year's carried-forward total,
                // passed through CheckNegative.
                Rpt233.SetFieldText(212, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(Convert.ToDouble(nTaxCredit - Sch2EL) - Convert.ToDouble(nExcessCrFwd)))));

                //Deposites Details
                Rpt233.SetFieldText(214, Convert.ToString(clsCommon.NilReturn(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                    " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='Alongwith Original Return'")))));
                Rpt233.SetFieldText(215, Convert.ToString(clsCommon.NilReturn(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                    " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='With Fresh or Revised Return'")))));
            }
            else
            {
                Rpt233.SetFieldText(194, "NIL");
                Rpt233.SetFieldText(196, "NIL");
                Rpt233.SetFieldText(197, "NIL");
                for (m = 205; m < 216; m++)
                {
                    Rpt233.SetFieldText(m, "NIL");
                }
            }

            // Table 120 row 11 totals rows 4 to 10 of column 3.
            Rpt233.TableText(120, 11, 3, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(120, 3, 4, 10))));

            //Challan Details
            double nAmt = 0;
            double nRAOAmt = 0;
            // Lists VAT challans in table 122, starting at row 2. Each record first inserts a row
            // after the previous one and then fills five columns, with the amount being deposit
            // plus interest. With two challans, rows 2 and 3 hold them and row 4 column 2 gets the
            // total.
            clsCommon.strsql = "Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" +
                clsCommon.nFyear + " and " + sPeriodFilter + " and cNature ='VAT' ";

            Tbl = ObjFun.Execute(clsCommon.strsql, "tblVATTaxChallanDtl");
            i = 2;
            if (Tbl.Rows.Count > 0)
            {
                for (m = 0; m < Tbl.Rows.Count; m++)
                {
                    InsertRowAfter(Rpt233, 122, i - 1, 5);
                    Rpt233.TableText(122, i, 1, Tbl.Rows[m]["cChallanNo"].ToString());
                    Rpt233.TableText(122, i, 2, Convert.ToString(Program.val(Tbl.Rows[m]["nAmtDeposited"].ToString()) + Program.val(Tbl.Rows[m]["nIntAmount"].ToString())));
                    Rpt233.TableText(122, i, 3, Tbl.Rows[m]["cDateofPayment"].ToString());
                    Rpt233.TableText(122, i, 4, Tbl.Rows[m]["cNameofBank"].ToString());
                    Rpt233.TableText(122, i, 5, Tbl.Rows[m]["cNameofBranch"].ToString());
                    nAmt = nAmt + Program.val(Tbl.Rows[m]["nAmtDeposited"].ToString()) + Program.val(Tbl.Rows[m]["nIntAmount"].ToString());
                    i = i + 1;
                }
                Rpt233.TableText(122, i, 2, Convert.ToString(clsCommon.NilReturn(nAmt)));
            }
            else
            {
                // With no challans, two rows are inserted: one reading NIL, and a Total row
                // reading NIL.
                InsertRowAfter(Rpt233, 122, i - 1, 5);
                Rpt233.TableText(122, i, 2, "NIL");
                i = i + 1;
                InsertRowAfter(Rpt233, 122, i - 1, 5);
                Rpt233.TableText(122, i, 1, "Total");
                Rpt233.TableText(122, i, 2, "NIL");
            }

            // RAO adjustments follow the same insert-then-fill pattern in table 124 with three
            // columns. The total row there also receives the "Total" label.
            clsCommon.strsql = "Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" +
                clsCommon.nFyear + " and " + sPeriodFilter + "  AND cNature = 'VAT' ";
            Tbl = ObjFun.Execute(clsCommon.strsql, "tblVATTaxRAODetails");
            i = 2;
            if (Tbl.Rows.Count > 0)
            {
                nRAOAmt = 0;
                for (m = 0; m < Tbl.Rows.Count; m++)
                {
                    InsertRowAfter(Rpt233, 124, i - 1, 3);
                    Rpt233.TableText(124, i, 1, Tbl.Rows[m]["cRAONo"].ToString());
                    Rpt233.TableText(124, i, 2, clsCommon.NilReturn(Tbl.Rows[m]["nAmtAdj"].ToString()));
                    Rpt233.TableText(124, i, 3, Tbl.Rows[m]["cDateofPaymentRAO"].ToString());
                    nRAOAmt = nRAOAmt + Convert.ToDouble(Tbl.Rows[m]["nAmtAdj"].ToString());
                    i = i + 1;
                }
                Rpt233.TableText(124, i, 1, "Total");

                Rpt233.TableText(124, i, 2, Convert.ToString(clsCommon.NilReturn(nRAOAmt)));
            }
            else
            {
                InsertRowAfter(Rpt233, 124, i - 1, 3);
                Rpt233.TableText(124, i, 2, "NIL");
                i = i + 1;
                InsertRowAfter(Rpt233, 124, i - 1, 3);
                Rpt233.TableText(124, i, 1, "Total");
                Rpt233.TableText(124, i, 2, "NIL");
            }

            // rate wise sales: works contract, invoices and sales output
            double nWork125 = 0, nWork125Tax = 0;
            double nWork8 = 0, nWork8Tax = 0;
            double nWork4 = 0, nWork4Tax = 0;
            double nWork5 = 0, nWork5Tax = 0;
            double nInv125 = 0, nInv125Tax = 0;
            double nInv8 = 0, nInv8Tax = 0;
            double nInv4 = 0, nInv4Tax = 0;
            double nInv5 = 0, nInv5Tax = 0;
            double nOut125 = 0, nOut125Tax = 0;
            double nOut8 = 0, nOut8Tax = 0;
            double nOut4 = 0, nOut4Tax = 0;
            double nOut5 = 0, nOut5Tax = 0;

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt,IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt   from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + "  and nRate=12.5 group by nRate", "tblOnGoingDtl");
            if (Tbl.Rows.Count > 0)
            {
                nWork125 = Convert.ToDouble(Tbl.Rows[0]["nAmt"].ToString());
                nWork125Tax = Convert.ToDouble(Tbl.Rows[0]["TaxAmt"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=8 group by nRate", "tblOnGoingDtl");
            if (Tbl.Rows.Count > 0)
            {
                nWork8 = Convert.ToDouble(Tbl.Rows[0]["nAmt"].ToString());
                nWork8Tax = Convert.ToDouble(Tbl.Rows[0]["TaxAmt"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=4 group by nRate", "tblOnGoingDtl");
            if (Tbl.Rows.Count > 0)
            {
                nWork4 = Convert.ToDouble(Tbl.Rows[0]["nAmt"].ToString());
                nWork4Tax = Convert.ToDouble(Tbl.Rows[0]["TaxAmt"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=5 group by nRate", "tblOnGoingDtl");
            if (Tbl.Rows.Count > 0)
            {
                nWork5 = Convert.ToDouble(Tbl.Rows[0]["nAmt"].ToString());
                nWork5Tax = Convert.ToDouble(Tbl.Rows[0]["TaxAmt"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable)) as `nVATPayable` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=12.5 group by nRate", "tblSalesWithinInvoice");
            if (Tbl.Rows.Count > 0)
            {
                nInv125 = Convert.ToDouble(Tbl.Rows[0]["nNetTurnOver"].ToString());
                nInv125Tax = Convert.ToDouble(Tbl.Rows[0]["nVATPayable"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable)) as `nVATPayable` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=8 group by nRate", "tblSalesWithinInvoice");
            if (Tbl.Rows.Count > 0)
            {
                nInv8 = Convert.ToDouble(Tbl.Rows[0]["nNetTurnOver"].ToString());
                nInv8Tax = Convert.ToDouble(Tbl.Rows[0]["nVATPayable"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable)) as `nVATPayable` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=4 group by nRate", "tblSalesWithinInvoice");
            if (Tbl.Rows.Count > 0)
            {
                nInv4 = Convert.ToDouble(Tbl.Rows[0]["nNetTurnOver"].ToString());
                nInv4Tax = Convert.ToDouble(Tbl.Rows[0]["nVATPayable"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable)) as `nVATPayable` from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate=5 group by nRate", "tblSalesWithinInvoice");
            if (Tbl.Rows.Count > 0)
            {
                nInv5 = Convert.ToDouble(Tbl.Rows[0]["nNetTurnOver"].ToString());
                nInv5Tax = Convert.ToDouble(Tbl.Rows[0]["nVATPayable"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRates=12.5 group by nRates", "tblSaleoutputDetails");
            if (Tbl.Rows.Count > 0)
            {
                nOut125 = Convert.ToDouble(Tbl.Rows[0]["nSalesAmt"].ToString());
                nOut125Tax = Convert.ToDouble(Tbl.Rows[0]["nTax"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRates=8 group by nRates", "tblSaleoutputDetails");
            if (Tbl.Rows.Count > 0)
            {
                nOut8 = Convert.ToDouble(Tbl.Rows[0]["nSalesAmt"].ToString());
                nOut8Tax = Convert.ToDouble(Tbl.Rows[0]["nTax"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRates=4 group by nRates", "tblSaleoutputDetails");
            if (Tbl.Rows.Count > 0)
            {
                nOut4 = Convert.ToDouble(Tbl.Rows[0]["nSalesAmt"].ToString());
                nOut4Tax = Convert.ToDouble(Tbl.Rows[0]["nTax"].ToString());
            }

            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRates=5 group by nRates", "tblSaleoutputDetails");
            if (Tbl.Rows.Count > 0)
            {
                nOut5 = Convert.ToDouble(Tbl.Rows[0]["nSalesAmt"].ToString());
                nOut5Tax = Convert.ToDouble(Tbl.Rows[0]["nTax"].ToString());
            }

            // Table 112 rows 2 and 3 combine all three sources for 12.5 and 4 percent.
            Rpt233.TableText(112, 2, 3, Convert.ToString(clsCommon.NilReturn(nWork125 + nOut125 + nInv125)));
            Rpt233.TableText(112, 2, 4, Convert.ToString(clsCommon.NilReturn(nWork125Tax + nOut125Tax + nInv125Tax)));

            Rpt233.TableText(112, 3, 3, Convert.ToString(clsCommon.NilReturn(nOut4 + nInv4 + nWork4)));
            Rpt233.TableText(112, 3, 4, Convert.ToString(clsCommon.NilReturn(nOut4Tax + nInv4Tax + nWork4Tax)));


            // The 8 percent row 4 is labelled and filled only when its combined tax is positive;
            // otherwise row 4 keeps the template's content.
            if (nWork8Tax + nOut8Tax + nInv8Tax > 0)
            {
                Rpt233.TableText(112, 4, 1, "c)");

                Rpt233.TableText(112, 4, 2, "8%");
                Rpt233.TableText(112, 4, 3, Convert.ToString(clsCommon.NilReturn(nWork8 + nOut8 + nInv8)));
                Rpt233.TableText(112, 4, 4, Convert.ToString(clsCommon.NilReturn(nWork8Tax + nOut8Tax + nInv8Tax)));
            }

            // i tracks the next free row of table 112. A 5 percent row is inserted at row 5 only
            // when its combined turnover is positive.
            i = 5;
            if (nInv5 + nOut5 + nWork5 > 0)
            {
                InsertRowAfter(Rpt233, 112, i - 1, 4);
                Rpt233.TableText(112, i, 1, "d)");

                Rpt233.TableText(112, i, 2, "5%");
                Rpt233.TableText(112, i, 3, Convert.ToString(clsCommon.NilReturn(nInv5 + nOut5 + nWork5)));
                Rpt233.TableText(112, i, 4, Convert.ToString(clsCommon.NilReturn(nInv5Tax + nOut5Tax + nWork5Tax)));

                i++;
            }

            // Other rates come only from invoice sales. One other rate fills an inserted row e).
            // Two or more fill rows e) and f) from the first two groups, and further groups are
            // not written.
            Tbl = ObjFun.Execute("Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable)) as `nVATPayable`,nRate  from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                " and " + sPeriodFilter + " and nRate<>4 and nRate<>5 and nRate<>8 and nRate<>12.5 group by nRate",
                "tblSalesWithinInvoice");
            if (Tbl.Rows.Count == 1)
            {
                InsertRowAfter(Rpt233, 112, i - 1, 4);
                Rpt233.TableText(112, i, 1, "e)");
                // Tbl.Select applies the same rate filter to the rows already fetched, so index 0
                // is the single row returned.
                Rpt233.TableText(112, i, 2, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Select("nRate<>4 and nRate<>5 and nRate<>8 and nRate<>12.5")[0]["nRate"].ToString()) + "%")));
                Rpt233.TableText(112, i, 3, clsCommon.NilReturn(Tbl.Select("nRate<>4 and nRate<>5 and nRate<>8 and nRate<>12.5")[0]["nNetTurnOver"].ToString()));
                Rpt233.TableText(112, i, 4, clsCommon.NilReturn(Tbl.Select("nRate<>4 and nRate<>5 and nRate<>8 and nRate<>12.5")[0]["nVatPayable"].ToString()));

                i++;
            }

            if (Tbl.Rows.Count >= 2)
            {
                InsertRowAfter(Rpt233, 112, i - 1, 4);
                Rpt233.TableText(112, i, 1, "e)");
                // Row e) takes its rate from the first row matched by Select and its amounts from
                // Rows[0]; row f) takes all three values from Rows[1].
                Rpt233.TableText(112, i, 2, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Select("nRate<>4 and nRate<>5 and nRate<>8 and nRate<>12.5")[0]["nRate"].ToString()) + "%")));
                Rpt233.TableText(112, i, 3, clsCommon.NilReturn(Tbl.Rows[0]["nNetTurnOver"].ToString()));
                Rpt233.TableText(112, i, 4, clsCommon.NilReturn(Tbl.Rows[0]["nVatPayable"].ToString()));

                i++;

                InsertRowAfter(Rpt233, 112, i - 1, 4);
                Rpt233.TableText(112, i, 1, "f)");
                Rpt233.TableText(112, i, 2, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tbl.Rows[1]["nRate"].ToString()) + "%")));
                Rpt233.TableText(112, i, 3, clsCommon.NilReturn(Tbl.Rows[1]["nNetTurnOver"].ToString()));
                Rpt233.TableText(112, i, 4, clsCommon.NilReturn(Tbl.Rows[1]["nVatPayable"].ToString()));

                i++;


            }
            //Total VAT

            Rpt233.TableText(112, i + 2, 3, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(112, 3, 2, i))));
            // Both totals go two rows below the last filled row and sum rows 2 to i. With the 8
            // and 5 percent rows and one other rate, i ends at 7, so row 9 gets the sums of rows 2
            // to 7.
            Rpt233.TableText(112, i + 2, 4, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(112, 4, 2, i))));

            // Table 113 row 1 gets VAT collected (TOT) minus the rate table's tax total, passed
            // through CheckNegative.
            Rpt233.TableText(113, 1, 3, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(Program.val(Convert.ToString(TOT)) - Program.val(Convert.ToString(Rpt233.GetSum(112, 4, 2, i)))))));

            // The rate-table tax total becomes row 13 of table 120. The liability below is
            // summed over rows 13 to 20, and its result is written in row 21.
            Rpt233.TableText(120, 13, 3, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(Rpt233.GetSum(112, 4, 2, i))))));

            Sch2EL = Program.val(Convert.ToString(Rpt233.GetSum(120, 3, 13, 20)));
            Rpt233.TableText(120, 21, 3, Convert.ToString(Rpt233.GetSum(120, 3, 13, 20)));

            Rpt233.SetFieldText(208, Convert.ToString(clsCommon.NilReturn(Sch2EL)));
            // The branch is chosen by nTaxCredit. The excess written to field 209 is the table 120
            // rows 4 to 10 sum minus the liability, while the shortfall Sch2EL - nTaxCredit goes
            // to fields 210 and 213.
            if (nTaxCredit > Sch2EL)
            {
                Rpt233.SetFieldText(209, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(Rpt233.GetSum(120, 3, 4, 10))) - Sch2EL)));
                Rpt233.SetFieldText(210, "NIL");
            }
            else
            {
                Rpt233.SetFieldText(209, "NIL");
                Rpt233.SetFieldText(210, Convert.ToString(clsCommon.NilReturn(Sch2EL - nTaxCredit)));
                Rpt233.SetFieldText(213, Convert.ToString(clsCommon.NilReturn(Sch2EL - nTaxCredit)));
            }

            // Field 212 is recomputed with the new liability. nExcessCrFwd is still zero if no
            // input-credit row was found.
            Rpt233.SetFieldText(212, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(Convert.ToDouble(nTaxCredit - Sch2EL) - Convert.ToDouble(nExcessCrFwd)))));


            //Deposites Details
            Rpt233.SetFieldText(214, Convert.ToString(clsCommon.NilReturn(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='Alongwith Original Return'")))));
            // Deposits are split by challan type: field 214 counts 'Alongwith Original Return' and
            // field 215 counts 'With Fresh or Revised Return'.
            Rpt233.SetFieldText(215, Convert.ToString(clsCommon.NilReturn(Program.val(ObjFun.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='With Fresh or Revised Return'")))));

            MyDS.Clear();

            // The consultant's firm name for field 500 is found through nID of the first tblOption
            // row. Nothing is written if either lookup is empty.
            MyDS.Merge(ObjFun.setDataSet("Select * from tblOption ", "tblOption"));

            if (MyDS.Tables["tblOption"].Rows.Count > 0)
            {
                MyDS.Merge(ObjFun.setDataSet("Select * from tblConsultant where nID = " + MyDS.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));

                if (MyDS.Tables["tblConsultant"].Rows.Count > 0)
                {
                    Rpt233.SetFieldText(500, MyDS.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                }
            }

            // unregistered dealer purchases
            DataTable CabDT = new DataTable();

            // Unregistered-dealer purchases are read for the current period and return only, not
            // through the period filter. For each record, a row is inserted after row j + 2 and
            // row j + 2 is filled, so records land in rows 2, 3 and so on.
            CabDT = ObjFun.Execute("select nRecID, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear +
                " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId, "TblGetData");

            if (CabDT.Rows.Count > 0)
            {
                for (j = 0; j < CabDT.Rows.Count; j++)
                {
                    InsertRowAfter(Rpt233, 119, j + 2, 4);
                    Rpt233.TableText(119, j + 2, 2, clsCommon.NilReturn(CabDT.Rows[j]["nRate"].ToString()));
                    Rpt233.TableText(119, j + 2, 3, clsCommon.NilReturn(CabDT.Rows[j]["nNetPur"].ToString()));
                    Rpt233.TableText(119, j + 2, 4, clsCommon.NilReturn(CabDT.Rows[j]["nTaxOnGPur"].ToString()));
                }
                // After the loop, j equals the record count. With two records, the TOTAL label and
                // sums go to row 5, summing rows 2 to 4.
                Rpt233.TableText(119, j + 3, 2, "TOTAL");
                Rpt233.TableText(119, j + 3, 3, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(119, 3, 2, j + 2))));
                Rpt233.TableText(119, j + 3, 4, Convert.ToString(clsCommon.NilReturn(Rpt233.GetSum(119, 4, 2, j + 2))));
            }

            ClsVAT objVAT = new ClsVAT();
            // Row 20 of table 120 gets the late fee after the liability has already been summed
            // over rows 13 to 20, so the fee is not part of that total.
            Rpt233.TableText(120, 20, 3, Convert.ToString(objVAT.VATTaxLateFeeAmount()));

            // The letterhead is applied after all content is in place, and ShowWord then displays
            // the finished document.
            FrmLetterHeadMaster objLetterHead = new FrmLetterHeadMaster();
            objLetterHead.SetHeader(Rpt233);
            Rpt233.ShowWord();
        }

        /// <summary>
        /// Adds one empty row to a table below a given row. The cell at (row, column) must exist;
        /// callers pass the highest column they fill in that table.
        /// </summary>
        private static void InsertRowAfter(KDKWord.KDKWord report, int tableId, int row, int column)
        {
            // Moves the selection to the start position of that cell, so that Rows.Add with
            // TableAddPosition.After places the new row after the row holding the selection.
            report.ctl.Selection.Start = report.ctl.Tables.GetItem(tableId).Cells.GetItem(row, column).Start;
            report.ctl.Tables.GetItem(tableId).Rows.Add(TableAddPosition.After, 1);
        }
    }
}
