/*
 * Fills a numbered form with one client's return data. Report232 reads the client master, return
 * period, sales, purchase, inter-state, rate-wise tax, input tax credit, challan and RAO tables,
 * each filtered by the clsCommon values vCodeNo, nFyear, nPeriodID and nReturnId. It writes the
 * values, totals and "a" ticks through SetFieldText and TableText, adding table rows first where a
 * list has to grow. One DataSet, Ds, is cleared and refilled for each query. The steps run in a
 * fixed order: FileOpen comes first, then the field and table writes, then the footer, the header
 * and finally ShowWord.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TXTextControl.DocumentServer.Fields;
using TXTextControl;

namespace ValraNex
{
    /// <summary>
    /// Holds a single report routine and the kd instance it writes into. Report232 reads no fields
    /// of its own besides kd, and it takes all its selection values from static members of
    /// clsCommon.
    /// </summary>
    class ClsRpt232
    {
        /// <summary>
        /// kd is created once for each ClsRpt232 instance, so a second Report232 call on the same
        /// instance reuses this object and calls FileOpen on it again.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Runs the whole report in one pass. The block guarded by the client-row check covers the
        /// header, turnover, purchase and rate-wise tax sections. Everything from field 159 onward
        /// runs whether or not a client row exists. Later values depend on earlier ones: TotTax,
        /// for example, is summed in the rate loop and used at fields 165 and 169.
        /// </summary>
        public void Report232()
        {
            DataSet Ds = new DataSet();
            int i = 0;
            int j = 0;
            string str;
            double TotSales;
            double DAGood;
            double UpDamt15p;
            double UpDamt2p = 0;
            double UpDamt5p = 0;
            double UpDamt125p=0;
            double UpDamt12p;
            double TotUpDamt=0;
            double UpDamt = 0;
            double TotTax = 0;
            double AdvanceAmt;
            double CashRefund;
            double DAAmt;
            double DAAmt2;
            double InterestAmt;
            double purchasetax=0;
            double total = 0;
            double val = 0;
           
            clsDBConnection DBConn = new clsDBConnection();
            ClsCalc Calc = new ClsCalc();
            ClsVAT vat = new ClsVAT();
            clsCommon Common = new clsCommon();
            ClsVAT CalcVAT = new ClsVAT();
            ClsCST varCST = new ClsCST();
            DataView Dv = new DataView();

            // SetReg and FileOpen are called before any field is set. The file path is the
            // application start-up folder plus reports\Form232.bravetix.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form232.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // The client row is chosen by clsCommon.vCodeNo, and only Rows[0] of the result is
            // read.
            Ds.Merge(DBConn.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));

            // With no client row, this block is skipped completely, and its fields and the rate
            // table get no values from this method. The code from the table 106 "NIL" onward still
            // runs.
            if (Ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                for (i = 3; i <= 13; i++)
                {
                    // Column 7 is read by position, so this depends on the column order of
                    // tblClientMaster. An empty value (DBNull.ToString() gives "") blanks all
                    // eleven cells.
                    if (Ds.Tables["tblClientMaster"].Rows[0][7].ToString() == "")
                    {
                        kd.TableText(100, 1, i, "");
                    }
                    else
                    {
                        // Cells 3 to 13 each get one character, at offset i - 3, so eleven
                        // characters are used. A non-empty value shorter than eleven characters
                        // makes Substring throw.
                        kd.TableText(100, 1, i, Ds.Tables["tblClientMaster"].Rows[0][7].ToString().Substring(i - 3, 1));
                    }
                }
                // Only the exact text "0" leaves field 210 blank. Any other value, including an
                // empty or null column, ticks it with "a".
                if (Ds.Tables["tblClientMaster"].Rows[0]["nIsCSTNo"].ToString() == "0")
                {
                    kd.SetFieldText(210, "");
                }
                else
                {
                    kd.SetFieldText(210, "a");
                }

                kd.SetFieldText(100, Ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(101, Ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(102, Ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(103, Ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(104, Ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(105, Ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(106, Ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(107, Ds.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(108, Ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(109, Ds.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());

                // place of declaration

                val = Program.val(DBConn.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                // val is 1 only when tblOption has a row with nDtPlace = 1, and a missing result
                // is turned into "" before Program.val. When val is 0, field 224 gets the city
                // here. Otherwise field 224 is filled later from the date/place dialog.
                if (val == 0)
                {
                    kd.SetFieldText(224, Ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }

                kd.SetFieldText(223, Ds.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(177, Ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(178, Ds.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(179, Ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(208, Ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(207, Ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                // With an empty code, fields 211 and 212 are not touched. A one-character code
                // puts that character in 211 and "" in 212, because Substring(1) on a
                // one-character string returns an empty string.
                if (Ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(211, Ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    kd.SetFieldText(212, Ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));

                }
                // Six cells take one digit each of the PIN. A non-empty PIN shorter than six characters
                // makes Substring throw.
                for (i = 5; i <= 10; i++)
                {
                    str = Ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString() == "" ? "" : Ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString().Substring(i - 5, 1);
                    kd.TableText(101, 1, i, str);
                }
                // StartDate must return at least eight characters. Fields 213, 214 and 215 get the
                // two-character pieces at offsets 0, 2 and 6, and the characters at offsets 4 and
                // 5 are skipped. EndDate is cut the same way for fields 216 to 218.
                kd.SetFieldText(213, clsCommon.StartDate().Substring(0,2));
                kd.SetFieldText(214, clsCommon.StartDate().Substring(2,2));
                kd.SetFieldText(215, clsCommon.StartDate().Substring(6,2));                

                kd.SetFieldText(216, clsCommon.EndDate().Substring(0,2));
                kd.SetFieldText(217, clsCommon.EndDate().Substring(2,2));
                kd.SetFieldText(218, clsCommon.EndDate().Substring(6,2));

                // Ds.Clear removes the rows of every table in Ds but keeps the tables. Without it,
                // Rows[0] after the next Merge could still be an older row.
                Ds.Clear();

                Ds.Merge(DBConn.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                // The return-type and trade ticks are blanked first, so they stay empty when no
                // tblReturnTaxPeriod row matches.
                kd.SetFieldText(110, "");
                kd.SetFieldText(111, "");
                kd.SetFieldText(112, "");
                kd.SetFieldText(219, "");
                kd.SetFieldText(220, "");
                kd.SetFieldText(221, "");
                kd.SetFieldText(222, "");

                if (Ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {

                    // The nReturnType text picks one tick: "0" gives field 110, "1", "3" or "4"
                    // give field 112, and "2" gives field 111. Any other value leaves all three
                    // blank from the reset above.
                    if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kd.SetFieldText(110, "a");
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "");
                    }
                    else if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        kd.SetFieldText(112, "a");
                        kd.SetFieldText(110, "");
                        kd.SetFieldText(111, "");
                    }
                    else if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        kd.SetFieldText(111, "a");
                        kd.SetFieldText(110, "");
                        kd.SetFieldText(112, "");
                    }
                    // The four trade flags are checked one by one, so any mix of fields 219 to 222
                    // can be ticked. Only the exact text "1" ticks a flag.
                    if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString() == "1")
                    {
                        kd.SetFieldText(219, "a");
                    }
                    if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString() == "1")
                    {
                        kd.SetFieldText(220, "a");
                    }
                    if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString() == "1")
                    {
                        kd.SetFieldText(221, "a");
                    }
                    if (Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString() == "1")
                    {
                        kd.SetFieldText(222, "a");
                    }
                }       
                
                Ds.Clear();

                // Fields 184 and 185 default to a single space and get "a" only when their flag is
                // 1.
                kd.SetFieldText(184, " ");
                kd.SetFieldText(185, " ");

                // The same period row is fetched again into the cleared Ds, so Rows[0] below is
                // this fresh row.
                Ds.Merge(DBConn.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                if (Ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nPeriod 1 to 12 ticks field 113, 13 to 16 ticks field 114, and 17 or 18
                    // ticks field 115. For example, nPeriod 14 writes "a" to 114 and "" to 113 and
                    // 115. Other values set none of the three. A null nPeriod gives "", and
                    // Convert.ToInt32("") throws.
                    if (Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        kd.SetFieldText(113, "a");
                        kd.SetFieldText(114, "");
                        kd.SetFieldText(115, "");
                    }
                    if (Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        kd.SetFieldText(113, "");
                        kd.SetFieldText(114, "a");
                        kd.SetFieldText(115, "");
                    }
                    if (Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        kd.SetFieldText(113, "");
                        kd.SetFieldText(114, "");
                        kd.SetFieldText(115, "a");
                    }
                  
                    // nFirstReturn and nLastRetrun go through Convert.ToInt32 on their text, so a
                    // null column throws instead of leaving the field blank.
                    if (Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        kd.SetFieldText(184, "a");
                    }
                    if (Convert.ToInt32(Ds.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        kd.SetFieldText(185, "a");
                    } 
                }
                Ds.Clear();

                Ds.Merge(DBConn.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSaleoutput"));

                // One tblSaleoutput row supplies fields 117 to 127. Without a row, every one of
                // those fields gets "NIL".
                if (Ds.Tables["tblSaleoutput"].Rows.Count > 0)
                {                
                    kd.SetFieldText(117, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()));
                    kd.SetFieldText(118, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()));
                    kd.SetFieldText(119, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString()));
                    // TotSales and DAGood use Convert.ToDouble, so a stored value with a fractional
                    // part is kept here, while the display fields above only pass
                    // the raw strings to NilReturn.
                    TotSales = Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()) + Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                    // DAGood is turnover minus (sales deducted + allowable deductions). Example:
                    // 1000 - (300 + 200) = 500, so field 120 gets 500 and field 121 gets 500.
                    DAGood = Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()) - Convert.ToDouble(TotSales);
                    // Field 120 gets Convert.ToString(TotSales) directly and does not go through
                    // NilReturn, unlike the fields around it.
                    kd.SetFieldText(120, Convert.ToString(TotSales));
                    // A DAGood of zero or below shows "NIL". NilReturn also accepts a double here,
                    // where the fields above pass strings.
                    if (DAGood > 0)
                    {
                        kd.SetFieldText(121, Convert.ToString(clsCommon.NilReturn(DAGood)));
                    }
                    else
                    {
                        kd.SetFieldText(121, "NIL");
                    }
                    kd.SetFieldText(122, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString()));
                    kd.SetFieldText(123, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString()));
                    kd.SetFieldText(124, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()));
                    kd.SetFieldText(125, clsCommon.NilReturn(Ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString()));
                    // UpDamt15p is the second-hand turnover minus its deduction, and it shows
                    // "NIL" when the result is not positive.
                    UpDamt15p = Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()) - Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                    if (UpDamt15p > 0)
                    {
                        kd.SetFieldText(126, Convert.ToString(clsCommon.NilReturn(UpDamt15p)));
                    }
                    else
                    {
                        kd.SetFieldText(126, "NIL");
                    }
                    // The total adds DAGood and UpDamt15p even when they are negative and showed
                    // "NIL". Example: -100 + 50 + 200 (restaurant) + 0 (baker) = 150 in field 127.
                    TotUpDamt = DAGood + UpDamt15p + Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString()) + Convert.ToDouble(Ds.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                    kd.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(TotUpDamt)));
                }
                else
                {
                    // The loop runs i = 117 to 127, eleven fields, the same range the row branch
                    // fills.
                    for (i = 117; i < 128; i++)
                    {
                        kd.SetFieldText(i, "NIL");
                    }
                }

                // total is reset before the purchase sums. It stays 0 when neither purchase query
                // below returns a row.
                total = 0;
                // Field 129 adds the two numeric results of PurchaseGoodsReturn and
                // vTaxFreeGoodsDetail("Purchase") before NilReturn.
                kd.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Calc.PurchaseGoodsReturn()+vat.vTaxFreeGoodsDetail("Purchase"))));

                Ds.Clear();
                Ds.Merge(DBConn.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));

                if (Ds.Tables["tblInterStateturnover"].Rows.Count > 0)
                {
                    kd.SetFieldText(130, Convert.ToString(clsCommon.NilReturn(Ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                    kd.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(Ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));
                    kd.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(Ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]))));
                    kd.SetFieldText(133, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]))));
                }
                else
                {
                    kd.SetFieldText(130, "NIL");                 
                    kd.SetFieldText(131, "NIL");                                     
                    kd.SetFieldText(132, "NIL");                   
                    kd.SetFieldText(133, "NIL");
                }

                Ds.Clear();
                Ds.Merge(DBConn.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (Ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    kd.SetFieldText(134, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                    kd.SetFieldText(135, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                    kd.SetFieldText(136, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                    kd.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                    kd.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                    kd.SetFieldText(139, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));
                }
                else
                {
                    // Without a tblSalesPurchases row, fields 134 to 139 all get "NIL".
                    for (i = 134; i < 140; i++)
                    {
                        kd.SetFieldText(i, "NIL");                        
                    }                    
                }

                Ds.Clear();
                Ds.Merge(DBConn.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (Ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    total = Convert.ToDouble(Ds.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());   
                }                

                Ds.Clear();
                Ds.Merge(DBConn.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseTaxInterState+ nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
                if (Ds.Tables["tblInterStateturnover"].Rows.Count > 0)
                {
                    total = Convert.ToDouble(total)+Convert.ToDouble(Ds.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
                }
                // Field 140 is the tblSalesPurchases total plus the inter-state total plus
                // PurchaseTaxIncluded and PurchaseGoodsReturn. Example: 5000 + 2000 + 300 + 100 =
                // 7400.
                total = Convert.ToDouble(total) + Convert.ToDouble(Calc.PurchaseTaxIncluded())+Convert.ToDouble(Calc.PurchaseGoodsReturn());
                
                kd.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(total))));

                Ds.Clear();

                // Row 14, column 3 of table 106 gets the GetSum result over rows 3 to 13 of column
                // 3. Row 2, column 3 then gets the sum over rows 14 and 15. That sum is taken
                // before row 15 is set to "NIL" further down.
                kd.TableText(106, 14, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(106, 3, 3, 13))));    

                kd.TableText(106, 2, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(106, 3, 14, 15))));

                Ds.Clear();
                //TaxTable   

                j = 2;

                Ds.Clear();
                
                // The query groups the detail rows by nRates, giving one row per rate with summed
                // sales and tax. The backquoted aliases and IIF/ISNULL elsewhere are Access (Jet)
                // SQL syntax.
                Ds.Merge(DBConn.setDataSet("Select nRates, SUM(nSalesAmt) as `nSalesAmt` , SUM(nTax) as `nTax` from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " Group by nRates", "tblSaleoutputDetails"));

                // Each pass places the selection in the last row's fourth cell, appends one row
                // after the table, and then writes row j. Row 1 is left as it is. With three
                // rates, rows 2, 3 and 4 get serial numbers 1, 2 and 3, j ends at 5, and TOTAL
                // goes in row 6 with GetSum over rows 2 to 5.
                for (i = 0; i < Ds.Tables["tblSaleoutputDetails"].Rows.Count; i++)
                {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(104).Cells.GetItem(((TXTextControl.TablePartCollection)((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(104).Rows).Count - 1, 4).Start;
                    ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(104).Rows.Add(TableAddPosition.Aftertable, 1);
                    kd.TableText(104, j, 1, (j - 1).ToString());
                    // The "%" is appended before NilReturn, so NilReturn receives text such as
                    // "5%" and not a bare number.
                    kd.TableText(104, j, 2, clsCommon.NilReturn(Ds.Tables["tblSaleoutputDetails"].Rows[i]["nRates"].ToString() + "%"));
                    kd.TableText(104, j, 3, clsCommon.NilReturn(Ds.Tables["tblSaleoutputDetails"].Rows[i]["nSalesAmt"].ToString()));
                    kd.TableText(104, j, 4, clsCommon.NilReturn(Ds.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString()));
                    // TotTax keeps a running total of the rate-wise tax, and it is later used for
                    // fields 165 and 169. Convert.ToDouble keeps a fractional tax value.
                    TotTax += Convert.ToDouble(Ds.Tables["tblSaleoutputDetails"].Rows[i]["nTax"].ToString());
                    j++;
                }
                kd.TableText(104, j + 1, 2, "TOTAL");
                kd.TableText(104, j + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(104, 3, 2, j))));
                kd.TableText(104, j + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(104, 4, 2, j))));

            }

            // This cell and everything after it are written even when no client row was found.
            kd.TableText(106, 15, 3, "NIL");

            DAAmt = 0d;
            UpDamt2p = 0d;

            kd.SetFieldText(159, "NIL");

            // IIF(ISNULL(SUM(...)),0,SUM(...)) turns the NULL that SUM gives over no matching rows
            // into 0, so these single-value queries always return one number.
            kd.SetFieldText(160, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF))  from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + ""))));                     
            // Field 161 adds deposits and interest for challans whose cNature is 'VAT'.
            kd.SetFieldText(161, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select (IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))) as `TotalAmt`  from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'"))));
            kd.SetFieldText(162, "NIL");
            kd.SetFieldText(163, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + ""))));                    

            // Row 6, column 3 of table 114 gets the GetSum over rows 1 to 5. DAAmt takes the same
            // sum as a number for the comparison at field 170.
            kd.TableText(114, 6, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114,3,1,5))));    

            DAAmt = Convert.ToDouble(kd.GetSum(114, 3, 1, 5));

            UpDamt12p = 0;
            AdvanceAmt = 0;

            // DAAmt2 repeats the RAO adjustment sum shown in field 163. It is reset and summed
            // again row by row for table 117 further down.
            DAAmt2 = Convert.ToDouble(DBConn.getResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj)) from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "));

            // The cChallanType text must match the stored value exactly as written, 'Adavnce'. The
            // result passes through Convert.ToInt32, so only a whole number reaches AdvanceAmt.
            AdvanceAmt = Convert.ToInt32(DBConn.getResult("Select (IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))) as `TotalAmt` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'Adavnce'"));
            
            UpDamt12p = DAAmt2 + AdvanceAmt;

            kd.SetFieldText(165, Convert.ToString(clsCommon.NilReturn(TotTax)));
            kd.SetFieldText(166, "NIL");                      
            // Fields 167 and 168 show nETPayable and nInterestPayable from a single-value query.
            // The two queries below read the same values as doubles, and each stays 0 when no row
            // exists.
            kd.SetFieldText(167, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select nETPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            kd.SetFieldText(168, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select nInterestPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));

            purchasetax = 0;
            InterestAmt = 0;

            Ds.Clear();
            Ds.Merge(DBConn.setDataSet("Select nETPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));
            if (Ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                purchasetax = Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
            }

            Ds.Clear();
            Ds.Merge(DBConn.setDataSet("Select nInterestPayable from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));
            if (Ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                InterestAmt = Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
            }

            // CashRefund is the rate-wise tax plus the payable amount plus interest. Example: 1200
            // + 100 + 50 = 1350 in field 169.
            CashRefund = Convert.ToDouble(TotTax) + Convert.ToDouble(purchasetax) + Convert.ToDouble(InterestAmt);

            kd.SetFieldText(169, Convert.ToString(clsCommon.NilReturn(CashRefund)));
            UpDamt2p = Convert.ToDouble(CashRefund);
            double DAAmt3;
            DAAmt3 = 0;
            // The sign of DAAmt - CashRefund picks the branch. Example: 800 - 500 = 300 puts 300
            // in field 170 and "NIL" in 171. With 500 - 800 = -300, Math.Abs puts 300 in both 171
            // and 174, and 170 gets "NIL".
            if (DAAmt - UpDamt2p > 0)
            {
                DAAmt3 = Convert.ToDouble(DAAmt) - Convert.ToDouble(UpDamt2p);
                kd.SetFieldText(170, Convert.ToString(clsCommon.NilReturn(DAAmt3)));
                kd.SetFieldText(171, "NIL");
            }
            else
            {
                DAAmt3 = Convert.ToDouble(DAAmt) - Convert.ToDouble(UpDamt2p);                
                kd.SetFieldText(171, Convert.ToString(clsCommon.NilReturn(Math.Abs(Convert.ToDouble(DAAmt3)))));                
                kd.SetFieldText(174, Convert.ToString(clsCommon.NilReturn(Math.Abs(Convert.ToDouble(DAAmt3)))));
                kd.SetFieldText(170, "NIL");
            }            

            Ds.Clear();

            Ds.Merge(DBConn.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));

            // Fields 172 and 173 depend on the credit row. Without it, both show "NIL".
            if (Ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                TotUpDamt = UpDamt12p + TotTax;

                // Math.Truncate drops the fraction toward zero, so 125.75 becomes 125. TotUpDamt
                // is rebuilt from these truncated values and TotTax.
                UpDamt125p = Math.Truncate(Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString()));
                UpDamt15p = Math.Truncate(Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString()));
                UpDamt5p = Math.Truncate(Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString()));
                InterestAmt = Math.Truncate(Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString()));
                TotUpDamt = TotTax + UpDamt125p + UpDamt15p + UpDamt5p + InterestAmt;
                                
                // Field 172 shows nExcessCrFwd truncated to a whole number.
                kd.SetFieldText(172, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Math.Truncate(Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString()))))));

                // Field 173 is written only when DAAmt exceeds CashRefund. It subtracts the
                // untruncated nExcessCrFwd. Example: (800 - 500) - 120.5 = 179.5, while field 172
                // shows 120.
                if (DAAmt - UpDamt2p > 0)
                {                    
                    DAAmt3 = Convert.ToDouble(DAAmt) - Convert.ToDouble(UpDamt2p);
                    kd.SetFieldText(173, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(DAAmt3) - Convert.ToDouble(Ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString()))));
                }
            }
            else
            {
                kd.SetFieldText(172, "NIL");
                kd.SetFieldText(173, "NIL");
            }

            // Because of the GROUP BY, no matching challan gives no row at all, not a row holding
            // 0. Fields 175 and 176 therefore depend on how getResult and NilReturn handle an
            // empty result.
            kd.SetFieldText(175, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'Alongwith Original Return' group by ncodeNo,nFinYear,nPeriod,nReturnID"))));
            kd.SetFieldText(176, Convert.ToString(clsCommon.NilReturn(DBConn.getResult("Select IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and  cChallanType = 'With Fresh or Revised Return' group by ncodeNo,nFinYear,nPeriod,nReturnID"))));
            Ds.Clear();
            Ds.Merge(DBConn.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxChallanDtl"));
            // Table 116 rows start at 2. Each challan first adds a row after the table, with the
            // selection in cell (j - 1, 5), and then fills row j.
            j = 2;
            if (Ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                for (i = 0; i < Ds.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Cells.GetItem(j - 1, 5).Start;
                    ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Rows.Add(TableAddPosition.Aftertable, 1);
                    kd.TableText(116, j, 1, Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                    // Column 2 shows deposit plus interest through Program.val. UpDamt adds up the
                    // same amounts. Example: 1000 + 20 and 500 + 0 give 1020 and 500, with 1520
                    // written in row 4 after the loop.
                    kd.TableText(116, j, 2, Convert.ToString(Program.val(Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString())));
                    kd.TableText(116, j, 3, Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                    kd.TableText(116, j, 4, Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                    kd.TableText(116, j, 5, Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                    UpDamt = UpDamt + Program.val(Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(Ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString());
                    j++;
                }
                kd.TableText(116, j, 2, Convert.ToString(UpDamt));
            }
            else
            {
                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Cells.GetItem(j - 1, 5).Start;
                ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Rows.Add(TableAddPosition.Aftertable, 1);
                // Without VAT challans, two rows are added: row 2 gets "NIL" in column 2, and row
                // 3 gets "Total" and "NIL".
                kd.TableText(116, j, 2, "NIL");
                j++;
                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Cells.GetItem(j - 1, 5).Start;
                ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(116).Rows.Add(TableAddPosition.Aftertable, 1);
                kd.TableText(116, j, 1, "Total");
                kd.TableText(116, j, 2, "NIL");
            }
            Ds.Clear();
            Ds.Merge(DBConn.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
            j = 2;
            if (Ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                DAAmt2 = 0;

                for (i = 0; i < Ds.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Cells.GetItem(j - 1, 3).Start;
                    ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Rows.Add(TableAddPosition.Aftertable, 1);
                    kd.TableText(117, j, 1, Ds.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(117, j, 2, clsCommon.NilReturn(Ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                    kd.TableText(117, j, 3, Ds.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    // Each nAmtAdj goes through Convert.ToInt32 on its text, so a stored fraction
                    // such as "12.5" throws FormatException here.
                    DAAmt2 = DAAmt2 + Convert.ToInt32(Ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    j++;
                }
            }
            else
            {
                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Cells.GetItem(j - 1, 3).Start;
                ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Rows.Add(TableAddPosition.Aftertable, 1);
                // Without RAO rows, row 3, column 2 gets "NIL" here (j + 1 with j = 2). After j++,
                // the same row 3 gets "Total" in column 1 and "NIL" again in column 2.
                kd.TableText(117, j + 1, 2, "NIL");
                j++;
                ((TXTextControl.TextControlBase)kd.ctl).Selection.Start = ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Cells.GetItem(j - 1, 3).Start;
                ((TXTextControl.TableBaseCollection)((TXTextControl.TextControlBase)kd.ctl).Tables).GetItem(117).Rows.Add(TableAddPosition.Aftertable, 1);
                kd.TableText(117, j, 1, "Total");
                kd.TableText(117, j, 2, "NIL");
            }

            val = Program.val(DBConn.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            // When the option is set, the FrmDatePlace dialog blocks until it is closed, and field
            // 224 and the date cells are then taken from clsCommon.cPlace and clsCommon.cDate. An
            // empty cDate leaves the date cells untouched.
            if (val == 1)
            {
                FrmDatePlace DatePlace = new FrmDatePlace();
                DatePlace.ShowDialog();
                kd.SetFieldText(224, clsCommon.cPlace.ToString());
                if (clsCommon.cDate != "")
                {
                    DateTime pdt = Convert.ToDateTime(clsCommon.cDate);
                    // The "dd", "MM" and "yy" formats each give two digits, so the string always
                    // has six characters, one for each of cells 1 to 6 of table 120.
                    string pdate = pdt.Date.ToString("dd") + pdt.Date.ToString("MM") + pdt.Date.ToString("yy");
                    kd.TableText(120, 1, 1, pdate.Substring(0, 1));
                    kd.TableText(120, 1, 2, pdate.Substring(1, 1));
                    kd.TableText(120, 1, 3, pdate.Substring(2, 1));
                    kd.TableText(120, 1, 4, pdate.Substring(3, 1));
                    kd.TableText(120, 1, 5, pdate.Substring(4, 1));
                    kd.TableText(120, 1, 6, pdate.Substring(5, 1));
                }
            }
            else
            {
                // Without the option, today's date fills the same six cells in the same day,
                // month, year order.
                DateTime dt = Convert.ToDateTime(System.DateTime.Now);
                string tdate = dt.Date.ToString("dd") + dt.Date.ToString("MM") + dt.Date.ToString("yy");
                if (tdate != "")
                {
                    kd.TableText(120, 1, 1, tdate.Substring(0, 1));

                    kd.TableText(120, 1, 2, tdate.Substring(1, 1));

                    kd.TableText(120, 1, 3, tdate.Substring(2, 1));

                    kd.TableText(120, 1, 4, tdate.Substring(3, 1));

                    kd.TableText(120, 1, 5, tdate.Substring(4, 1));

                    kd.TableText(120, 1, 6, tdate.Substring(5, 1));
                }
            }

            string FirmName;
            FirmName = "";
            string FirmMob;
            FirmMob = "";

            Ds.Clear();
            // Only the first tblOption row is used, and its nID selects the consultant. This Merge
            // is not preceded by a clear, so tblOption stays in Ds alongside tblConsultant.
            Ds.Merge(DBConn.setDataSet("Select * from tblOption ", "tblOption"));
            if (Ds.Tables["tblOption"].Rows.Count > 0)
            {
                Ds.Merge(DBConn.setDataSet("Select * from tblConsultant where nID = " + Ds.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (Ds.Tables["tblConsultant"].Rows.Count > 0)
                {
                    kd.SetFieldText(500, Ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    FirmName = Ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    FirmMob = Ds.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }
            }        

            String TempVar;
            TempVar = "";
            // The " -- Ph: " separator is added only when a phone number exists. Example: firm F
            // with phone P gives "F -- Ph: P", then six tabs and "Page No."; with no phone it is
            // just "F". Both stay empty when no consultant row is found.
            if (FirmMob != "")
            {
                TempVar = " -- Ph: ";
            }
            kd.SetPageNo(HeaderFooterType.Footer, FirmName.ToString() + TempVar + FirmMob.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Right);

            // The letterhead step receives the same kd after the footer is set. ShowWord is called
            // last, after every field, table, footer and header step is done.
            FrmLetterHeadMaster SetHeader = new FrmLetterHeadMaster();
            SetHeader.SetHeader(kd);

            kd.ShowWord();
        }
    }
}
