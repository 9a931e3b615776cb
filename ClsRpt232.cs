/*
 * Fills a Form 232 VAT return template from the database and then shows it. The template is opened
 * through the KDKWord wrapper, and each value is written either into a numbered field with
 * SetFieldText or into a table cell with TableText. Data comes from a chain of queries keyed on
 * clsCommon.vCodeNo, nFyear, nPeriodID and nReturnId, with one DataSet cleared and refilled at
 * each step. The client, period, turnover, purchase and per-rate output-tax sections are filled
 * only when the client master row exists; the credit, payable, challan, adjustment, date, footer
 * and header sections run in every case. Running totals such as VATOutSales carry figures from the
 * early sections into the payable ones, and ShowWord is called last, after the header is set.
 */
using System;
using System.Data;
using System.Windows.Forms;




namespace ValraNex
{
    /// <summary>
    /// Holds one document wrapper as a field and one public method that builds the whole report
    /// into it.
    /// </summary>
    class ClsRpt232
    {        
        /// <summary>
        /// The wrapper that every step writes into. It is created with the instance, so a second
        /// call to Report232 on the same object reuses it and loads the template again through
        /// FileOpen.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Runs strictly top to bottom and returns nothing. Any query or conversion that throws
        /// stops the build part-way, before ShowWord is reached, so nothing is displayed.
        /// </summary>
        public void Report232()
        {
            // ds serves nearly every query: each step clears it and merges a fresh result under a
            // named table, so rows from one step must be read before the next Clear.
            DataSet ds = new DataSet();
            // dt only serves the two tblReturnTaxPeriod lookups in the client block. It is cleared
            // before each merge so that Rows[0] is the row from the latest query.
            DataTable dt = new DataTable();

            // i indexes rows of the current result set. n is a cursor reused in turn for character
            // positions, field numbers and table rows, so each loop sets n itself before using it.
            int i = 0;
            int n = 0;
            string p;
            double salescategory;
            double TotalTurnOver;
            double VATPur;
            double VATTaxPay;
            double VATExcessCrFwd;
            double VATPayable;
            double VATOutMVAT;
            double VATOutOldTax;
            double VATExcessCr;
            double VATAdjMVAT;
            double VATExcess;
            // These four start at zero. VATOutSales stays zero when the client block or the
            // per-rate loop does not run, and AmtDep is still zero when it enters the payable
            // comparison, because the challan loop that adds to it comes later.
            double VATOutSales = 0;
            double AmtAdj = 0;
            double AmtDep = 0;
            double VATPurGood = 0;
            clsDBConnection dbcon = new clsDBConnection();
            ClsCalc Calobj = new ClsCalc();
            ClsVAT VatObj = new ClsVAT();
            clsCommon comobj = new clsCommon();
            ClsVAT  VatObj1  = new ClsVAT();
           
            ClsCST CSt = new ClsCST();

            DataView dv = new DataView();

            // Holds Program.val of the nDTPlace value found by a query that only matches rows
            // where it is 1. It is read twice: once to decide whether the city fills field 224 and
            // once to decide whether the date-and-place dialog is shown.
            double chkOpt = 0;

            // The wrapper is registered and the template loaded before any field or cell is
            // written. The path is the reports folder under the application's startup directory.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Form232.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            //******************Set Client Header 
            ds.Merge(dbcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            //*************************************STVAT No
            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Spreads the client row's eighth column (index 7) one character per cell over
                // columns 3 to 13 of table 100. A non-empty value must therefore have at least 11
                // characters; an empty value blanks all 11 cells instead.
                for (n = 3; n <= 13; n++)
                {
                    if (ds.Tables["tblClientMaster"].Rows[0][7].ToString()  == "")
                        {
                            kd.TableText(100, 1, n, "");
                        }
                    else
                        {
                            kd.TableText(100, 1, n, ds.Tables["tblClientMaster"].Rows[0][7].ToString().Substring(n - 3, 1));
                        }
                }    
                dt.Clear();
                dt.Merge(dbcon.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (dt.Rows.Count > 0)
                {
                    // A nEligiableAudit of "0" writes Yes and "1" writes No into table 222. Any
                    // other value leaves that cell as it was.
                    if (dt.Rows[0][0].ToString()== "0")
                      {
                          kd.TableText(222, 1, 4, "Yes");
                      }
                      else if (dt.Rows[0][0].ToString() == "1")
                      {
                          kd.TableText(222, 1, 4, "No");
                      } 
                }

                dt.Clear();
                // The IIF chain turns nReturnType into a label: 0 gives Original, 2 gives Fresh, 1
                // and 3 give two revised labels, and every other value gives the last revised
                // label. Rows[0] is read without a row-count check, so this query must return a
                // row.
                dt.Merge(dbcon.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                // Only the revised labels contain "u/s". A revised return gets its label in column
                // 8 and the marker "a" in column 9 of table 101, row 3; an original or fresh
                // return writes neither cell.
                if (dt.Rows[0]["Return"].ToString().Contains("u/s") )
                {
                    kd.TableText(101, 3, 8, dt.Rows[0]["Return"].ToString());
                    kd.TableText(101, 3, 9, "a"); 
                }

                // A nIsCSTNo of "0" clears field 210. Anything else, including an empty value,
                // sets the marker "a".
                if (ds.Tables["tblClientMaster"].Rows[0]["nIsCSTNo"].ToString() == "0")
                {
                    kd.SetFieldText(210, "");
                }
                else
                {
                    kd.SetFieldText(210, "a");
                }

                // Periods numbered above 18 set the marker in table 101, row 5, column 11.
                if (clsCommon.nPeriodID > 18)
                {
                    kd.TableText(101, 5, 11, "a");
                }

                // Field 100 takes the client row's third column by position, while the address
                // fields that follow are read by column name.
                kd.SetFieldText(100, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(101, ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(102, ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(103, ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(104, ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(105, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(106, ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(107, ds.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(108, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(109, ds.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());


                // When no option row matches, the null result becomes an empty string before
                // Program.val. Field 224 gets the city only when the result is 0; otherwise the
                // place is taken later from the date-and-place dialog.
                chkOpt = Program.val(dbcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

                if (chkOpt == 0)
                {
                    kd.SetFieldText(224, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }


                kd.SetFieldText(223, ds.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(177, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(178, ds.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(179, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(200, ds.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());
                kd.SetFieldText(208, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(207, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

                // A non-empty separate code is split: its first character goes to field 211 and
                // the rest to field 212, so a one-character code leaves 212 empty. An empty code
                // writes neither field.
                if (ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(211, ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    kd.SetFieldText(212, ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));
                }
                // Spreads the six PIN characters over columns 5 to 10 of table 101. A non-empty PIN
                // shorter than six characters makes Substring throw.
                for (n = 5; n <= 10; n++)
                {
                    p = ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString() == "" ? "" : ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString().Substring(n - 5, 1);
                    kd.TableText(101, 1, n, p);

                }

                // The start and end strings are cut at positions 0-2, 2-4 and 6-8, so each must be
                // at least eight characters long. For a value shaped like "AABBCCDD", the three
                // fields get "AA", "BB" and "DD".
                kd.SetFieldText(213, clsCommon.StartDate().Substring(0, 2));
                kd.SetFieldText(214, clsCommon.StartDate().Substring(2, 2));
                kd.SetFieldText(215, clsCommon.StartDate().Substring(6, 2));

                kd.SetFieldText(216, clsCommon.EndDate().Substring(0, 2));
                kd.SetFieldText(217, clsCommon.EndDate().Substring(2, 2));
                kd.SetFieldText(218, clsCommon.EndDate().Substring(6, 2));

                ds.Clear();
                // The return period row is fetched again into ds because the Clear above removed
                // the client rows, and dt holds only the two computed columns.
                ds.Merge(dbcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                // Fields 110-112 and 219-222 are blanked first. Only the boxes chosen by the
                // return row below then carry the marker, and all of them stay blank when no
                // period row exists.
                kd.SetFieldText(110, "");
                kd.SetFieldText(111, "");
                kd.SetFieldText(112, "");
                kd.SetFieldText(219, "");
                kd.SetFieldText(220, "");
                kd.SetFieldText(221, "");
                kd.SetFieldText(222, "");

                if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nReturnType picks one of three boxes: 0 marks 110, 1, 3 or 4 mark 112, and 2
                    // marks 111. Any other value leaves all three blank from the reset above.
                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kd.SetFieldText(110, "a");
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "");
                    }
                    else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        kd.SetFieldText(112, "a");
                        kd.SetFieldText(110, "");
                        kd.SetFieldText(111, "");
                    }
                    else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        kd.SetFieldText(111, "a");
                        kd.SetFieldText(110, "");
                        kd.SetFieldText(112, "");
                    }

                    // Each business flag set to "1" marks its own box, independently of the
                    // others.
                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString() == "1")
                    {

                        kd.SetFieldText(219, "a");
                    }


                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString() == "1")
                        kd.SetFieldText(220, "a");

                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString() == "1")
                        kd.SetFieldText(221, "a");

                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString() == "1")
                        kd.SetFieldText(222, "a");

                }
                ds.Clear();
                // Fields 184 and 185 are set to a space first, so they show neither Yes nor No
                // when the period row is missing.
                kd.SetFieldText(184, " ");
                kd.SetFieldText(185, " ");
                ds.Merge(dbcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // The period number chooses one of three boxes: 1-12 marks 113, 13-16 marks
                    // 114, and 17 or 18 marks 115. A period outside 1-18 writes none of the three,
                    // and a blank or non-numeric nPeriod throws in Convert.ToInt32.
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                        {
                            kd.SetFieldText(113, "a");
                            kd.SetFieldText(114, "");
                            kd.SetFieldText(115, "");
                        }

                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                        {

                            kd.SetFieldText(113, "");
                            kd.SetFieldText(114, "a");
                            kd.SetFieldText(115, "");

                        }

                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                        {
                            kd.SetFieldText(113, "");
                            kd.SetFieldText(114, "");
                            kd.SetFieldText(115, "a");
                        }

                        // nFirstReturn and nLastRetrun must hold integer text. A value of 1 gives
                        // Yes, and any other integer gives No.
                        if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                        {
                            kd.SetFieldText(184, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(184, "No");
                        }

                        if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                        {
                            kd.SetFieldText(185, "Yes");
                        }
                        else
                        {
                            kd.SetFieldText(185, "No");
                        }
                    
                    }


            ds.Clear();
            // Sales turnover comes from the tblSaleoutput row for the return. Without that row,
            // the else branch shows NIL in fields 117 to 127.
            ds.Merge(dbcon.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSaleoutput"));
            if (ds.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                kd.SetFieldText(117, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString())));
                kd.SetFieldText(118, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString())));
                kd.SetFieldText(119, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString())));

                // These amounts go through Convert.ToDouble, so a blank value in these columns
                // throws and a decimal one is kept. The deduction salescategory is subtracted from
                // total turnover.
                // For example, 100000 - (20000 + 5000) gives 75000 for field 121.
                salescategory = Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()) + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());

                TotalTurnOver = Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()) - Convert.ToDouble(salescategory);

                kd.SetFieldText(120, Convert.ToString(salescategory));

                // Only a positive net turnover is written; zero or a negative result shows NIL.
                // The signed value is still used in the gross total below.
                if (TotalTurnOver > 0)
                {
                    kd.SetFieldText(121, Convert.ToString(clsCommon.NilReturn(TotalTurnOver)));

                }
                else
                {
                    kd.SetFieldText(121, "NIL");
                }

                kd.SetFieldText(122, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString())));

                kd.SetFieldText(123, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString())));

                kd.SetFieldText(124, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString())));
                kd.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString())));


                double secondHandTrunOver;
                // Second-hand turnover is its total less its deductions, for example 30000 - 5000
                // = 25000. Again, only a positive result is written to field 126.
                secondHandTrunOver = Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()) - Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                if (secondHandTrunOver > 0)
                {
                    kd.SetFieldText(126, Convert.ToString(clsCommon.NilReturn(secondHandTrunOver)));

                }
                else
                {
                    kd.SetFieldText(126, "NIL");
                }


                double GrossTrunOver;
                // Gross turnover adds net turnover, net second-hand turnover and the restaurant
                // and baker totals. For example, 75000 + 25000 + 8000 + 2000 = 110000 goes to
                // field 127. Negative nets are added as they are.
                GrossTrunOver = (TotalTurnOver + secondHandTrunOver + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString())) + Convert.ToDouble(ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());

                kd.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(GrossTrunOver)));



            }
            else
            {
                // The loop covers fields 117 through 127, eleven fields, and stops before 128.
                for (n = 117; n < 128; ++n)
                {

                    kd.SetFieldText(n, "NIL");
                }
            }

            //********1b(Purchase Incl Excise but Excl VAT)
            VATPur = 0;
            // Field 129 is the goods-return purchase amount from ClsCalc plus the tax-free
            // purchase detail from ClsVAT. VATPur is reset just before this and rebuilt later for
            // field 140.
            kd.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Calobj.PurchaseGoodsReturn() + VatObj.vTaxFreeGoodsDetail("Purchase"))));


            ds.Clear();
            ds.Merge(dbcon.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (ds.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                kd.SetFieldText(130, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                kd.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));
                // Field 132 shows inter-state taxable purchases plus other exempt purchases, so
                // the form holds their sum rather than either column. Field 133 is branch
                // transfers alone.
                kd.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]))));

                kd.SetFieldText(133, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]))));


            }
            else
            {
                kd.SetFieldText(130, "NIL");
                kd.SetFieldText(131, "NIL");
                kd.SetFieldText(132, "NIL");
                kd.SetFieldText(133, "NIL");
            }

            ds.Clear();
            ds.Merge(dbcon.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                kd.SetFieldText(134, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                kd.SetFieldText(135, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                kd.SetFieldText(136, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                kd.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                kd.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                kd.SetFieldText(139, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));
            }
            else
            {
                for (n = 134; n < 140; n++)
                {
                    kd.SetFieldText(n, "NIL");
                }
            }

            //*** Make Total 1a + 1d (See Intra State only purchase)
            ds.Clear();
            // VATPur is built in three steps: the database sums six intra-state purchase columns,
            // then the inter-state sum is added, then the tax-included and goods-return purchases
            // from ClsCalc. For example, 40000 + 6000 + 3000 + 1000 = 50000 goes to field 140. A
            // missing row leaves its part at zero.
            ds.Merge(dbcon.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                VATPur = Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }
            ds.Clear();
            ds.Merge(dbcon.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseTaxInterState+ nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (ds.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                VATPur = Convert.ToDouble(VATPur) + Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }
            VATPur = Convert.ToDouble(VATPur) + Convert.ToDouble(Calobj.PurchaseTaxIncluded()) + Convert.ToDouble(Calobj.PurchaseGoodsReturn());
            kd.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(VATPur))));
            ds.Clear();

            // Row 14, column 3 of table 106 receives GetSum for table 106 with column 3 and the
            // bounds 3 and 13.
            kd.TableText(106, 14, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(106, 3, 3, 13))));

          
            // VATPurGood adds the goods-return purchases and the tax-free detail to VATPur. For
            // example, 50000 + 1000 + 2000 = 53000 goes to row 2, column 3 of table 106.
            VATPurGood = Convert.ToDouble(VATPur + Calobj.PurchaseGoodsReturn() + VatObj1.vTaxFreeGoodsDetail("Purchase"));
           
            kd.TableText(106, 2, 3, Convert.ToString(clsCommon.NilReturn(VATPurGood)));

            ds.Clear();
            n = 2;

            ds.Clear();
            // The query groups output by tax rate, giving one row per distinct nRates with summed
            // sales and summed tax.
            ds.Merge(dbcon.setDataSet("Select nRates, SUM(nSalesAmt) as `nSalesAmt` , SUM(nTax) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " Group by nRates", "tblSaleoutputDetails"));
            for (i = 0; i < ds.Tables["tblSaleoutputDetails"].Rows.Count; i++)
            {
                // Before each write, the selection is placed in column 4 of row Rows.Count - 1 and
                // one row is added after it. Table 104 therefore gains a row per rate before row n
                // is written.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(kd.ctl.Tables.GetItem(104).Rows.Count - 1, 4).Start;
                kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                // Column 1 carries a running serial, n - 1, so the first rate row, row 2, is
                // numbered 1.
                kd.TableText(104, n, 1, (n - 1).ToString());
                // The percent sign is appended before NilReturn, so NilReturn receives text such
                // as "5%".
                kd.TableText(104, n, 2, clsCommon.NilReturn(ds.Tables["tblSaleoutputDetails"].Rows[i]["nRates"].ToString() + "%"));
                kd.TableText(104, n, 3, clsCommon.NilReturn(ds.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString()));
                kd.TableText(104, n, 4, clsCommon.NilReturn(ds.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString()));
                // Keeps a running total of output tax per rate. It feeds field 165 and VATPayable
                // later. Convert.ToDouble keeps a value that is not a whole number.
                VATOutSales = VATOutSales + Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString());
                n++;
            }

            // After the loop, n is one past the last rate row. With three rates, rows 2 to 4 are
            // filled, n is 5, the totals go to row 6, and GetSum runs with bounds 2 and 5.
            kd.TableText(104, n + 1, 2, "TOTAL");
            kd.TableText(104, n + 1, 3, Convert.ToString( clsCommon.NilReturn(kd.GetSum(104, 3, 2, n))));
            kd.TableText(104, n + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(104, 4, 2, n))));

        }//*****************End Of outputDetails

            // From here on, the sections run whether or not the client row was found, using zero
            // for any total that the block above did not set.
            kd.TableText(106, 14, 3, "NIL");
            TotalTurnOver = 0;
            VATExcessCrFwd = 0;
            kd.SetFieldText(159, "NIL");
            // IIF(ISNULL(SUM(...)),0,...) makes the query return 0 rather than null when no credit
            // row matches.
            kd.SetFieldText(160, clsCommon.NilReturn(dbcon.getResult("Select IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF))  from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "")));
            kd.SetFieldText(161, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(VatObj1.VATTaxChallanAmountForEfilling()))));
            kd.SetFieldText(162, "NIL");
            kd.SetFieldText(163, clsCommon.NilReturn(dbcon.getResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "")));
             // TotalTurnOver is reused here to hold GetSum of table 114, column 3, bounds 1 to 5,
             // the same figure written to row 6. It feeds the comparison with tax payable below.
             kd.TableText(114, 6, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114, 3, 1, 5))));
             TotalTurnOver = Convert.ToDouble(kd.GetSum(114, 3, 1, 5));

             kd.TableText(114, 12, 3, Convert.ToString(clsCommon.NilReturn(VatObj1.VATTaxLateFeeAmount())));

             AmtAdj = 0;
             AmtDep = 0;
             // AmtAdj sums every adjustment row for the return, whatever its nature. VATOutOldTax
             // briefly holds deposit plus interest for challans whose cChallanType equals the
             // literal in the query, passed through Convert.ToInt32.
             AmtAdj = Convert.ToDouble(dbcon.getResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj)) from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "));
             VATOutOldTax = Convert.ToInt32(dbcon.getResult("Select (IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))) as `TotalAmt` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'Adavnce'"));
            
             // VATOutMVAT keeps this sum of adjustments and advance deposits before VATOutOldTax
             // is zeroed for the payable figure.
             VATOutMVAT = AmtAdj + VATOutOldTax;
             
             // Field 165 shows the per-rate output tax gathered in the rate loop, or zero if that
             // loop never ran.
             kd.SetFieldText(165, Convert.ToString(clsCommon.NilReturn(VATOutSales)));
             kd.SetFieldText(166, "NIL");
             kd.SetFieldText(167, Convert.ToString(clsCommon.NilReturn(dbcon.getResult("Select nETPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
             kd.TableText(114, 11, 3, Convert.ToString(clsCommon.NilReturn(dbcon.getResult("Select nInterestPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            
             // The two working variables are zeroed so that a missing tblInputTaxCredit row counts
             // as zero in VATPayable.
             VATOutOldTax = 0;
             VATExcessCr = 0;
             ds.Clear();
             ds.Merge(dbcon.setDataSet("Select nETPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));
             if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
             {
                 VATOutOldTax = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
             }
             ds.Clear();
             ds.Merge(dbcon.setDataSet("Select nInterestPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));
             if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
             {
                 VATExcessCr = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
             }
             // Tax payable is output tax plus the ET payable and interest payable read above. For
             // example, 12000 + 3000 + 500 = 15500 goes to field 169, and VATTaxPay keeps a copy
             // for the comparisons.
             VATPayable = Convert.ToDouble(VATOutSales) + Convert.ToDouble(VATOutOldTax) + Convert.ToDouble(VATExcessCr);
             kd.SetFieldText(169, Convert.ToString(clsCommon.NilReturn(VATPayable)));
             VATTaxPay = Convert.ToDouble(VATPayable);

             double CreditMortenance=0;

             // The table 114 total is compared with tax payable plus AmtDep, which is still 0
             // here. A positive difference goes to field 170 with 171 as NIL; otherwise the
             // absolute difference goes to 171 and 174, and 170 is NIL. For example, 20000 - 15500
             // = 4500 fills 170, while 10000 - 15500 puts 5500 in 171 and 174. An exact zero takes
             // the second branch.
             if (TotalTurnOver - (VATTaxPay + AmtDep) > 0)
             {
                 CreditMortenance = Convert.ToDouble(TotalTurnOver) - Convert.ToDouble(VATTaxPay + AmtDep);
                 kd.SetFieldText(170, Convert.ToString(clsCommon.NilReturn(CreditMortenance)));
                 kd.SetFieldText(171, "NIL");
             }
             else
             {
                 CreditMortenance = Convert.ToDouble(TotalTurnOver) - Convert.ToDouble((VATTaxPay + AmtDep));
                 kd.SetFieldText(171, Convert.ToString(clsCommon.NilReturn(Math.Abs(Convert.ToDouble(CreditMortenance)))));
                 kd.SetFieldText(174, Convert.ToString(clsCommon.NilReturn(Math.Abs(Convert.ToDouble(CreditMortenance)))));
                 kd.SetFieldText(170, "NIL");
             }

             ds.Clear();

             // The full credit row drives fields 172 and 173. When the row is missing, both show
             // NIL.
             ds.Merge(dbcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));

             if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
             {
                 VATOutOldTax = VATOutMVAT + VATOutSales;
                 // Math.Truncate drops the fraction toward zero, so 1234.99 becomes 1234 and -3.7
                 // becomes -3. These truncated figures are summed into VATOutOldTax a few lines
                 // down.
                 VATExcessCrFwd = Math.Truncate(Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString()));
                 VATAdjMVAT = Math.Truncate(Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString()));
                 VATExcess = Math.Truncate(Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString()));
                 VATExcessCr = Math.Truncate(Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString()));
                 VATOutOldTax = VATOutSales + VATExcessCrFwd + VATAdjMVAT + VATExcess + VATExcessCr;
                 // Field 172 is the truncated nExcessCrFwd.
                 kd.SetFieldText(172, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Math.Truncate(Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString()))))));
                 // Field 173 is written only when the same difference as above is positive. It
                 // shows that difference less the untruncated nExcessCrFwd, for example 4500 -
                 // 1000 = 3500; otherwise field 173 is not written.
                 if (TotalTurnOver - (VATTaxPay + AmtDep) > 0)
                 {
                     CreditMortenance = Convert.ToDouble(TotalTurnOver) - Convert.ToDouble(VATTaxPay + AmtDep);
                     kd.SetFieldText(173, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(CreditMortenance) - Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString()))));
                 }
             }
             else
             {
                 kd.SetFieldText(172, "NIL");
                 kd.SetFieldText(173, "NIL");
             }
             // Because of GROUP BY, an empty match returns no row at all rather than the IIF zero,
             // so NilReturn gets whatever getResult yields for an empty result. Each field counts
             // only challans whose cChallanType equals its literal.
             kd.SetFieldText(175, clsCommon.NilReturn(dbcon.getResult("Select IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'Alongwith Original Return' group by ncodeNo,nFinYear,nPeriod,nReturnID")));
             kd.SetFieldText(176, clsCommon.NilReturn(dbcon.getResult("Select IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'With Fresh or Revised Return' group by ncodeNo,nFinYear,nPeriod,nReturnID")));
            
            // **********TAX Deposited 
            
             ds.Clear();
             // Reads at most 12 VAT challans in nID order. The IIF chain adds a NameofBank column
             // that maps the listed stored bank spellings to other names and passes every other
             // name through.
             ds.Merge(dbcon.setDataSet("Select Top 12 cChallanNo,nAmtDeposited,nIntAmount,cNameofBank,cDateofPayment,nLateFees,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'  order by nID", "tblVATTaxChallanDtl"));

             n = 2;
             if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
             {
                 // Each challan adds a row after row n - 1, with the selection in its column 5,
                 // and fills row n. Any row already below the inserted ones moves down and sits at
                 // row n when the loop ends, which is where the total goes.
                 for (i = 0; i < ds.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                 {
                     kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(116).Cells.GetItem(n - 1, 5).Start;
                     kd.ctl.Tables.GetItem(116).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                     kd.TableText(116, n, 1, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                     // The amount cell adds deposit, interest and late fee, for example 10000 +
                     // 200 + 100 = 10300. AmtDep below grows by deposit and interest only, 10200.
                     kd.TableText(116, n, 2, Convert.ToString(Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString()) + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString())));
                     kd.TableText(116, n, 3, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                     kd.TableText(116, n, 4, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                     kd.TableText(116, n, 5, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                     AmtDep = AmtDep + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString());
                     n++;
                 }
                 kd.TableText(116, n, 2, Convert.ToString(AmtDep));
             }
             else
             {
                 // With no challans, two rows are added: one showing NIL in the amount column, and
                 // a Total row that also shows NIL.
                 kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(116).Cells.GetItem(n - 1, 5).Start;
                 kd.ctl.Tables.GetItem(116).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                 kd.TableText(116, n, 2, "NIL");
                 n++;
                 kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(116).Cells.GetItem(n - 1, 5).Start;
                 kd.ctl.Tables.GetItem(116).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                 kd.TableText(116, n, 1, "Total");
                 kd.TableText(116, n, 2, "NIL");
             }

             ds.Clear();

             // Only adjustment rows of nature VAT are listed in table 117. The table is rebuilt
             // row by row like the challan table, with the selection in column 3.
             ds.Merge(dbcon.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));

             n = 2;
             if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
             {
                 AmtAdj = 0;
                 for (i = 0; i < ds.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                 {
                     kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(n - 1, 3).Start;
                     kd.ctl.Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                     kd.TableText(117, n, 1, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                     kd.TableText(117, n, 2, clsCommon.NilReturn(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                     kd.TableText(117, n, 3, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                     // Rebuilds AmtAdj from the VAT rows only.
                     AmtAdj = AmtAdj + Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                     n++;
                 }
             }
             else
             {
                 // With no VAT adjustment rows, two rows are added: one carrying NIL, and a Total
                 // row showing NIL.
                 kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(n - 1, 3).Start;
                 kd.ctl.Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                 kd.TableText(117, n + 1, 2, "NIL");
                 n++;
                 kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(n - 1, 3).Start;
                 kd.ctl.Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                 kd.TableText(117, n, 1, "Total");
                 kd.TableText(117, n, 2, "NIL");
             }

            // The option is read again. When it is 1, the date-and-place dialog is shown modally,
            // and field 224 and the date cells are then filled from clsCommon.cPlace and
            // clsCommon.cDate.
            chkOpt = Program.val(dbcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            if (chkOpt == 1)
            {
                FrmDatePlace FrmDtplc = new FrmDatePlace();
                 FrmDtplc.ShowDialog();
                 kd.SetFieldText(224, clsCommon.cPlace.ToString());
                 if (clsCommon.cDate != "")
                 {
                     // cDate is parsed by Convert.ToDateTime under the current culture and
                     // formatted as two-digit day, month and year. Its six characters go one per
                     // cell into columns 1 to 6 of table 120, row 1; an empty cDate leaves those
                     // cells unwritten.
                     DateTime NewDate = Convert.ToDateTime(clsCommon.cDate);
                     String CurDate = NewDate.Date.ToString("dd") + NewDate.Date.ToString("MM") + NewDate.Date.ToString("yy");


                     kd.TableText(120, 1, 1, CurDate.Substring(0, 1).ToString());
                     kd.TableText(120, 1, 2, CurDate.Substring(1, 1).ToString());
                     kd.TableText(120, 1, 3, CurDate.Substring(2, 1).ToString());
                     kd.TableText(120, 1, 4, CurDate.Substring(3, 1).ToString());
                     kd.TableText(120, 1, 5, CurDate.Substring(4, 1).ToString());
                     kd.TableText(120, 1, 6, CurDate.Substring(5, 1).ToString());
                 }
            }
            else
            {
                 // Without the option, today's date fills the same six cells in the same day,
                 // month, year layout.
                 DateTime NewDate = DateTime.Now;
                 String CurDate = NewDate.Date.ToString("dd") + NewDate.Date.ToString("MM") + NewDate.Date.ToString("yy");
                 if (CurDate != "")
                 {
                     kd.TableText(120, 1, 1, CurDate.Substring(0, 1).ToString());
                     kd.TableText(120, 1, 2, CurDate.Substring(1, 1).ToString());
                     kd.TableText(120, 1, 3, CurDate.Substring(2, 1).ToString());
                     kd.TableText(120, 1, 4, CurDate.Substring(3, 1).ToString());
                     kd.TableText(120, 1, 5, CurDate.Substring(4, 1).ToString());
                     kd.TableText(120, 1, 6, CurDate.Substring(5, 1).ToString());
                 }
            }
             string Cname="";
             string Ponum="";
             ds.Clear();
             // The consultant is looked up by the nID of the first tblOption row. tblConsultant is
             // merged into ds alongside tblOption without a Clear, so both tables are present.
             ds.Merge(dbcon.setDataSet("Select * from tblOption ", "tblOption"));
             if (ds.Tables["tblOption"].Rows.Count > 0)
             {
                ds.Merge(dbcon.setDataSet("Select * from tblConsultant where nID = " + ds.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (ds.Tables["tblConsultant"].Rows.Count > 0)
                {
                    // Field 500 gets the firm name, and the name and phone are kept for the
                    // footer. Without an option or consultant row, both stay empty and field 500
                    // is not written.
                    kd.SetFieldText(500, ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    Cname = ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    Ponum = ds.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
            
                }
            }

            string MaintainPo="";
            // The phone separator is added only when there is a phone. The footer then reads firm
            // name, " -- Ph: ", phone, six tabs and "Page No."; with no phone it is just the name
            // followed by the tabs.
            if (Ponum != "")
            {
                MaintainPo = " -- Ph: ";
            }
            kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, Cname.ToString() + MaintainPo.ToString() + Ponum.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Center);
            // The letterhead is applied to the same wrapper after all content is written, and
            // ShowWord comes last, so the shown document carries every field and the header.
            FrmLetterHeadMaster  frmObj = new FrmLetterHeadMaster();
            frmObj.SetHeader(kd);
            kd.ShowWord();


        }
    }
}
