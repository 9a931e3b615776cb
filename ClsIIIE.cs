/*
 * Fills a report document from the "Form-III.bravetix" template and then shows it. ReportIIIE
 * opens the template through the KDKWord helper and reads the client master, return period, sales,
 * inter-state turnover, CST, challan and RAO records for the client, year, period and return held
 * in clsCommon's static fields. It writes those values, and figures from ClsCalc, ClsVAT and
 * ClsCST, into numbered form fields and table cells. Many totals are read back from cells already
 * written (GetSum), so the order of the writes decides the results. The DataSet `ds` is reused for
 * nearly every query and is usually cleared between them. No_To_Word_GivenPosition picks one digit
 * or digit group of a number and turns it into words through clsCommon.No_To_Word.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data ;
namespace ValraNex
{
    /// <summary>
    /// Report builder whose one KDKWord instance holds the document from template load to display;
    /// each ReportIIIE call works on that same instance.
    /// </summary>
    class ClsIIIE
    {
        /// <summary>
        /// Created with the class, so the template opened in ReportIIIE and every later write go to
        /// this single document.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Runs top to bottom with no early return: header and client details first, then turnover
        /// rows, rate-wise tables, the CST computation, challan and RAO lists, the signing place
        /// and date, and finally footer, letterhead and display.
        /// </summary>
        public void ReportIIIE()
        {
            DataSet ds = new DataSet();
            // Running figures for the turnover part; PartII2 and PartII3 are rebuilt from several
            // queries below, and TaxPay takes the summed VAT payable of taxable inter-state sales.
            double PartII1 = 0; double PartII2 = 0; double PartII3 = 0; double PartII4 = 0; double PartII5 = 0; double TaxPay = 0;
            clsDBConnection main = new clsDBConnection();
            ClsCalc CMain = new ClsCalc();
            ClsVAT vat = new ClsVAT();
            ClsCST cst = new ClsCST();
            clsCommon comm = new clsCommon();
            string strTIN = "", str = "";
            DataView dvw = new DataView();
            ClsVAT CmnV = new ClsVAT();
            // Holds the tblOption nDTPlace lookup. It is read twice: once to decide whether the
            // city fills field 146, and again near the end to decide whether the place and date
            // dialog is shown.
            double nChk;

            // Setup order matters: registration state, then the template, then the caption. Every
            // later field and table write goes into the document opened here.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form-III.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);           
            // Only the first matching client row is used below, and the whole client block is
            // skipped when no row matches.
            ds.Merge(main.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));

            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column 7 is read by position, not by name, so the column order of
                // tblClientMaster matters here.
                strTIN = ds.Tables["tblClientMaster"].Rows[0][7].ToString();

                // Cells 3 to 13 of the first row of table 100 get one TIN character each: cell i
                // gets character i-3. For example, cell 3 gets character 0 and cell 13 gets
                // character 10. A non-empty TIN therefore needs at least 11 characters for
                // Substring to succeed, and an empty one blanks all eleven cells.
                for (int i = 3; i <= 13; i++)
                {
                    if (strTIN == "")
                    {
                        kd.TableText(100, 1, i, "");
                    }
                    else
                    {
                        str = strTIN.Substring(i - 3, 1);
                        kd.TableText(100, 1, i, str);
                    }
                }
                // Clears the local so the TIN text is not held past this block.
                strTIN = "";


                kd.SetFieldText(127, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(128, ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(129, ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(130, "");
                kd.TableText(102, 2, 2, ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(131, ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(132, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(133, ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(134, ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString());
                kd.SetFieldText(135, ds.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                kd.SetFieldText(137, ds.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(136, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                // ExecuteResult returns null when no option row has nDTPlace = 1, and the ?? turns
                // that into "" before Program.val converts it. A value of 0 means the place is
                // taken from the client's city here instead of from the dialog further down.
                nChk = Program.val(main.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

                if (nChk == 0)
                {
                    kd.SetFieldText(146, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }

                kd.SetFieldText(147, ds.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(148, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(149, ds.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(150, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.TableText(111, 1, 2, ds.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());

                // Splits cSepretCode: the first character goes to field 144 and the rest to field
                // 145. For example, "A123" gives "A" and "123". The empty check stops Substring(0,
                // 1) from throwing on an empty code.
                if (ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(144, ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    kd.SetFieldText(145, ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));
                }

            // DataSet.Clear removes the rows of every table but keeps their schemas, so the next
            // Merge under the same table name starts from an empty table and Rows[0] is the new
            // query's first row.
            ds.Clear();
            // Fields 111 and 112 are blanked first, so they only get "a" when the return row below
            // has the first-return or last-return flag set.
            kd.SetFieldText(111, "");
            kd.SetFieldText(112, "");

            // Period IDs 19, 20 and 21 put "a" in row 2, cell 9 of table 105. The period ID is
            // converted to double before the range test.
            if (Convert.ToDouble(clsCommon.nPeriodID) > 18 && Convert.ToDouble(clsCommon.nPeriodID) < 22)
            { kd.TableText(105, 2, 9, "a"); }

            ds.Merge(main.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

            if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // The nReturnType codes follow the labels built in the SQL further down: 0
                // Original marks field 138, 2 Fresh marks field 139, and 1, 3 and 4 (the "Revised
                // u/s 20(4)" kinds) mark field 140. Any other code leaves all three unchanged.
                if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    kd.SetFieldText(138, "a");
                    kd.SetFieldText(139, "");
                    kd.SetFieldText(140, "");
                }
                else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                {
                    kd.SetFieldText(138, "");
                    kd.SetFieldText(139, "");
                    kd.SetFieldText(140, "a");
                }
                else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    kd.SetFieldText(138, "");
                    kd.SetFieldText(139, "a");
                    kd.SetFieldText(140, "");
                }

                // Both flags are parsed with Convert.ToInt32, so a null or non-numeric value in
                // nFirstReturn or nLastRetrun throws instead of being treated as 0.
                if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1) { kd.SetFieldText(111, "a"); }
                if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1) { kd.SetFieldText(112, "a"); }
            }

            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

            if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Period numbers 1–12 mark cell 3, 13–16 mark cell 5, and 17–18 mark cell 7 in row
                // 2 of table 105. Together with the 19–21 check above, at most one of these cells
                // is marked, and none is marked for other numbers.
                if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    kd.TableText(105, 2, 3, "a");
                }
                if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    kd.TableText(105, 2, 5, "a");
                }
                if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                { kd.TableText(105, 2, 7, "a"); }
            }

            DataTable TPeriod = new DataTable();
            // A separate DataTable is used so column 0 is simply nEligiableAudit.
            TPeriod.Merge(main.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

            if (TPeriod.Rows.Count > 0)
            {
                // Mapping: 0 writes "Yes", 1 writes "No", and anything else, including null,
                // writes an empty cell. When no row exists, the cell is left untouched.
                if (TPeriod.Rows[0][0].ToString() == "0")
                {
                    kd.TableText(101, 1, 3, "Yes");
                }
                else if (TPeriod.Rows[0][0].ToString() == "1")
                {
                    kd.TableText(101, 1, 3, "No");
                }
                else
                {
                    kd.TableText(101, 1, 3, "");
                }
            }

            // Characters 0–3 of the start-date text go to cells 4–7 of table 108, and characters 6
            // and 7 go to cells 8 and 9. Characters 4 and 5 are skipped, so the text must be at
            // least 8 characters long.
            string sdate = Convert.ToString(clsCommon.StartDate());
            if (sdate != " ")
            {
                for (int i = 0; i < 4; i++)
                {
                    kd.TableText(108, 1, i + 4, sdate.Substring(i, 1));
                    kd.TableText(108, 1, i + 4, sdate.Substring(i, 1));
                }

                kd.TableText(108, 1, 8, sdate.Substring(6, 1));
                kd.TableText(108, 1, 9, sdate.Substring(7, 1));
            }

            // The end date uses the same layout one block further right: characters 0–3 go to
            // cells 10–13, and characters 6–7 (below) go to cells 14–15.
            string edate = Convert.ToString(clsCommon.EndDate());
            if (edate != "")
            {
                for (int i = 0; i < 4; i++)
                {
                    kd.TableText(108, 1, i + 10, edate.Substring(i, 1));
                    kd.TableText(108, 1, i + 10, edate.Substring(i, 1));
                }

            }

            // These two writes run whether or not the edate check passed, so the end-date text
            // must be at least 8 characters long here.
            kd.TableText(108, 1, 14, edate.Substring(6, 1));
            kd.TableText(108, 1, 15, edate.Substring(7, 1));

            // PartII1 starts from four ClsCalc totals. The next query adds the branch-transfer,
            // tax-free, job-work, other-charges and exempt sales columns of the period's
            // tblSalesPurchases row.
            PartII1 = Convert.ToDouble(CMain.SalesGoodsReturn()) + Convert.ToDouble(CMain.NetturnSalesAgTaxInc()) + Convert.ToDouble(CMain.InterStateSaleTotal()) + Convert.ToDouble(CMain.TaxableInterStateTot());
            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                PartII1 = Convert.ToDouble(Convert.ToDouble(PartII1) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
            }


            ds.Clear();
            ds.Merge(main.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));

            if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                PartII2 = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            // There is no Clear before this Merge, so the rows are appended to the same-named
            // table and Rows[0] is still the row read just above.
            ds.Merge(main.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));

            if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                PartII5 = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            double OTPay = 0;
            ds.Clear();
            // IIF(ISNULL(SUM(...)),0,SUM(...)) makes the aggregate return 0 instead of NULL when
            // nothing matches. The query then always yields one row, and the conversion below gets
            // a number.
            ds.Merge(main.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                OTPay = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }

            // Row 3, column 4 of table 109 is PartII1 plus composition VAT collected, CST
            // collected inter-state, tax-free goods sales and branch-consignment goods-returned
            // sales, minus the summed output tax OTPay. Later totals read this cell back through
            // GetSum(109, 4, 3, 3). For example, PartII1 1000, the other four adding to 200 and
            // OTPay 50 give 1150.
            kd.TableText(109, 3, 4, Convert.ToString(clsCommon.NilReturn(
                Convert.ToDouble(PartII1) + Convert.ToDouble(CMain.CompSalesVATCollectedIIIE()) + Convert.ToDouble(CMain.CSTCollectedInterState())
                + Convert.ToDouble(vat.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vat.vBranchConGoodsRetDetail("Sale")) - Convert.ToDouble(OTPay))));

            // PartII2 gets the composition tax-included figure added, but the
            // tblSalesWithinInvoice block below replaces it whenever that query returns its single
            // aggregate row.
            PartII2 = Convert.ToDouble(PartII2) + Convert.ToDouble(Convert.ToDouble(CMain.CompSalesTaxIncluded()));

            double Cnt = 0, GR = 0;

            // Goods-returned sales are kept in GR so they can be added into the row-4 figure
            // further down.
            GR = Convert.ToDouble(CMain.SalesGoodsReturn());

            ds.Clear();
            ds.Merge(main.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as vatpay from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));

            if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                PartII2 = Convert.ToDouble(ds.Tables["tblSalesWithinInvoice"].Rows[0]["vatpay"]);
            }

            ds.Clear();
            ds.Merge(main.setDataSet("SELECT nAmtSalesTax  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));

            if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                PartII2 = Convert.ToDouble(PartII2) + Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // Cnt takes four of the sales columns. The exempt turnover is written separately
                // to row 11, and when no row exists, row 11 becomes "NIL" and Cnt stays 0.
                Cnt = Convert.ToDouble(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"]) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"]) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"]) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"]));
                kd.TableText(109, 11, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString())));
            }
            else
            {
                kd.TableText(109, 11, 4, "NIL");
            }


            double BCT = 0;
            // The Clear before the tblSalesPurchases query already emptied tblSaleoutputDetails,
            // so this Merge gives a fresh single sum row for BCT.
            ds.Merge(main.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (ds.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                BCT = Convert.ToDouble(ds.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }

            // Row 4, column 4 is Cnt plus net sales with tax included, goods returned, composition
            // VAT collected, tax-free and branch-consignment returns, minus BCT.
            Cnt = Convert.ToDouble(Cnt) + Convert.ToDouble(CMain.NetturnSalesAgTaxInc()) + Convert.ToDouble(GR) + Convert.ToDouble(CMain.CompSalesVATCollectedIIIE()) + Convert.ToDouble(vat.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vat.vBranchConGoodsRetDetail("Sale")) - Convert.ToDouble(BCT);
            kd.TableText(109, 4, 4, Convert.ToString(clsCommon.NilReturn(Cnt)));

            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));

            if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {

                // Rows 5 to 10, column 4, come from one tblInterStateTurnover row. Row 6 combines
                // the AgJ and other-exempt columns, but it is overwritten further down by the
                // taxable inter-state block.
                kd.TableText(109, 5, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"].ToString())));
                kd.TableText(109, 6, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"]) + Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"]))));
                kd.TableText(109, 7, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"].ToString())));
                kd.TableText(109, 8, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString())));
                kd.TableText(109, 9, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToString(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"]))));
                kd.TableText(109, 10, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"]))));
            }
            else
            {
                kd.TableText(109, 5, 4, "NIL");
                kd.TableText(109, 6, 4, "NIL");
                kd.TableText(109, 7, 4, "NIL");
                kd.TableText(109, 8, 4, "NIL");
                kd.TableText(109, 9, 4, "NIL");
                kd.TableText(109, 10, 4, "NIL");
            }

            ds.Clear();
            // A single aggregate query gives the freight (field 108), goods returned (PartII3) and
            // VAT payable (TaxPay) totals of taxable inter-state sales.
            ds.Merge(main.setDataSet("Select IIF(ISNULL(SUM(nFreight)),0,SUM(nFreight)) as  Freight ,IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  as GoodReturned , IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));


            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {

                kd.SetFieldText(108, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[0]["Freight"].ToString())));
                PartII3 = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["GoodReturned"]);
                TaxPay = Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["VatPayable"]);
            }
            else
            {
                kd.SetFieldText(108, "NIL");
            }

            ds.Clear();
            // Only rows with nTaxIncluded = 0 count toward this sales-return total.
            ds.Merge(main.setDataSet("Select IIF(ISNULL(sum(nTaxSalesReturn)),0,sum(nTaxSalesReturn)) as Tot from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nTaxIncluded = 0", "tblTaxableInterstateSale"));

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // This replaces the row-6 value written from tblInterStateTurnover: row 6 becomes
                // goods returned plus the tax-excluded sales returns. For example, 300 + 120 gives
                // 420.
                kd.TableText(109, 6, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(PartII3) + Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["Tot"]))));
            }
            else
            {
                kd.TableText(109, 6, 4, "NIL");
            }

            // Row 13 = row 3 minus the sum of rows 4–11, all in column 4. The GetSum arguments are
            // table, column, first row and last row. This needs rows 3–11 to be written first.
            kd.TableText(109, 13, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(109, 4, 3, 3)) - Convert.ToDouble(kd.GetSum(109, 4, 4, 11)))));
            // Field 113 = row 12 minus rows 13–17 of column 4, read as the cells stand at this
            // point. Rows 15 and 16 are written only further down.
            kd.SetFieldText(113, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(109, 4, 12, 12)) - Convert.ToDouble(kd.GetSum(109, 4, 13, 17)))));
            double SalesAmt = 0;

            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));

            if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                // SalesAmt adds the AgJ, exempt and other-exempt turnover for row 15. The AgCE
                // column goes to row 16.
                SalesAmt = Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"].ToString()) + Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"].ToString()) + Convert.ToDouble(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"].ToString());
                kd.TableText(109, 16, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"].ToString())));
            }
            else
            {
                kd.TableText(109, 16, 4, "NIL");
            }

            kd.TableText(109, 15, 4, Convert.ToString(clsCommon.NilReturn(SalesAmt)));
            // Row 17 = row 3 − rows 4–11 − rows 14–16, so it needs rows 15 and 16 written just
            // above.
            kd.TableText(109, 17, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(109, 4, 3, 3)) - Convert.ToDouble(kd.GetSum(109, 4, 4, 11)) - Convert.ToDouble(kd.GetSum(109, 4, 14, 16)))));
            double ExcessCredit = 0;
            ds.Merge(main.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));

            if (ds.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                // DataSet table lookup by name ignores case when only one table matches, so
                // "tblCstDetails" finds the table merged as "tblCSTDetails".
                PartII4 = Convert.ToDouble(ds.Tables["tblCstDetails"].Rows[0]["nTaxCollected"].ToString());
                ExcessCredit = Convert.ToDouble(ds.Tables["tblCstDetails"].Rows[0]["nExcessCredit"].ToString());
            }

            kd.SetFieldText(114, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(CMain.CSTCollectedInterStateIIIE()))));
            // Field 115 = row 18, column 4 of table 109 minus the ClsCalc inter-state CST
            // collected. Row 19 below subtracts row 18 as well.
            kd.SetFieldText(115, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(109, 4, 18, 18) - Convert.ToDouble(CMain.CSTCollectedInterState())))));
            kd.TableText(109, 19, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(109, 4, 3, 3)) - Convert.ToDouble(kd.GetSum(109, 4, 4, 11)) - Convert.ToDouble(kd.GetSum(109, 4, 14, 16))- Convert.ToDouble(kd.GetSum(109, 4, 18, 18)))));

            // i1 is the table row being filled. It starts at 2, the first row below row 1, and
            // ends on the row that receives the TOTAL line.
            int i1 = 2;
            ds.Merge(main.setDataSet("Select nRate,SUM(nNetTurnOver) as nNetTurnOver, SUM(nVatPayable) as nVatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(1)'  Group by nRate order by nRate ", "tblTaxableInterstateSale"));

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
                {
                    // Puts the selection in row i1-1 so that the TX Text Control Rows.Add call
                    // inserts one row right after it. That new row becomes row i1. After n
                    // inserts, the template's own row 2 has moved down to row n+2, which is where
                    // i1 ends and TOTAL is written.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(117).Cells.GetItem(i1 - 1, 4).Start;
                    kd.ctl.Tables.GetItem(117).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // Each rate group becomes one numbered row: serial number, rate with " %",
                    // summed net turnover and summed VAT payable. The query orders the groups by
                    // nRate.
                    kd.TableText(117, i1, 1, Convert.ToString(i + 1));
                    kd.TableText(117, i1, 2, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString()) + " %"));
                    kd.TableText(117, i1, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString())));
                    kd.TableText(117, i1, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"].ToString())));
                    i1++;
                }
                // Columns 3 and 4 of the TOTAL row hold GetSum over rows 2 to i1, meaning the
                // group rows plus this row.
                kd.TableText(117, i1, 1, "TOTAL");
                kd.TableText(117, i1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(117, 3, 2, i1))));
                kd.TableText(117, i1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(117, 4, 2, i1))));
            }
            else
            {
                // With no section 8(1) sales, no rows are inserted, and row 2 gets "1." and NIL in
                // every column.
                kd.TableText(117, 2, 1, "1.");
                kd.TableText(117, 2, 2, "NIL");
                kd.TableText(117, 2, 3, "NIL");
                kd.TableText(117, 2, 4, "NIL");
            }

            ds.Clear();
            i1 = 2;
            // Same layout as table 117, but for cSection '8(2)' sales into table 118.
            ds.Merge(main.setDataSet("Select nRate,SUM(nNetTurnOver) as nNetTurnOver, SUM(nVatPayable) as nVatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(2)' Group by nRate order by nRate", "tblTaxableInterstateSale"));

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(118).Cells.GetItem(i1 - 1, 4).Start;
                    kd.ctl.Tables.GetItem(118).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(118, i1, 1, Convert.ToString(i + 1));
                    kd.TableText(118, i1, 2, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString()) + " %"));
                    kd.TableText(118, i1, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString())));
                    kd.TableText(118, i1, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"].ToString())));
                    i1++;
                }
                kd.TableText(118, i1, 1, "TOTAL");
                kd.TableText(118, i1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(118, 3, 2, i1))));
                kd.TableText(118, i1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(118, 4, 2, i1))));

            }
            else
            {
                kd.TableText(118, 2, 1, "1.");
                kd.TableText(118, 2, 2, "NIL");
                kd.TableText(118, 2, 3, "NIL");
                kd.TableText(118, 2, 4, "NIL");
            }

            ds.Clear();
            i1 = 2;
            // Same layout again for cSection '8(5)' into table 119. Here the values and totals are
            // written directly, without NilReturn.
            ds.Merge(main.setDataSet("Select nRate,SUM(nNetTurnOver) as nNetTurnOver, SUM(nVatPayable) as nVatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(5)' Group by nRate order by nRate", "tblTaxableInterstateSale"));

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(119).Cells.GetItem(i1 - 1, 4).Start;
                    kd.ctl.Tables.GetItem(119).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(119, i1, 1, Convert.ToString(i + 1));
                    kd.TableText(119, i1, 2, Convert.ToString(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) + " %");
                    kd.TableText(119, i1, 3, Convert.ToString(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"]));
                    kd.TableText(119, i1, 4, Convert.ToString(ds.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"]));
                    i1++;
                }
                kd.TableText(119, i1, 1, "TOTAL");
                kd.TableText(119, i1, 3, Convert.ToString(kd.GetSum(119, 3, 2, i1)));
                kd.TableText(119, i1, 4, Convert.ToString(kd.GetSum(119, 4, 2, i1)));
            }
            else
            {
                kd.TableText(119, 2, 1, "1.");
                kd.TableText(119, 2, 2, "NIL");
                kd.TableText(119, 2, 3, "NIL");
                kd.TableText(119, 2, 4, "NIL");
            }

            double Rd = 0, Ep = 0;
            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  ", "tblCSTDetails"));
            if (ds.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                // Field 116 gets the collected tax. Rd and Ep keep the collected tax and the
                // excess credit for field 117 and row 15 of table 120. When no row exists, Rd and
                // Ep stay 0.
                kd.SetFieldText(116, Convert.ToString(ds.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"]));
                Rd = Convert.ToDouble(ds.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"]);
                Ep = Convert.ToDouble(ds.Tables["tblcstDetails"].Rows[0]["nExcessCredit"]);
                kd.SetFieldText(118, Convert.ToString(ds.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"]));
                kd.SetFieldText(120, Convert.ToString(ds.Tables["tblCSTDetails"].Rows[0]["nAddInterest"]));
                kd.SetFieldText(122, Convert.ToString(ds.Tables["tblCSTDetails"].Rows[0]["nExcess"]));
            }
            else
            {
                kd.SetFieldText(118, "NIL");
                kd.SetFieldText(120, "NIL");
                kd.SetFieldText(122, "NIL");
            }
            ds.Clear();
            ds.Merge(main.setDataSet("Select IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as  VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));

            if (ds.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // Field 117 = total VAT payable on taxable inter-state sales plus Rd. For example,
                // 500 + 80 gives 580.
                kd.SetFieldText(117, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblTaxableInterstateSale"].Rows[0]["VatPayable"]) + Convert.ToDouble(Rd))));
            }
            else
            {
                kd.SetFieldText(117, "NIL");
            }

            // Field 119 = table 120, column 3, row 2 minus row 3, as filled through the template's
            // fields.
            kd.SetFieldText(119, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(120, 3, 2, 2)) - Convert.ToDouble(kd.GetSum(120, 3, 3, 3)))));
            // Rows 12 and 13 of column 3 take the advance challan total and the RAO total from
            // ClsCST. Both count in the rows 9–13 sum used for t below.
            kd.TableText(120, 12, 3, Convert.ToString(clsCommon.NilReturn(cst.CSTTaxChallanAmountAdvance())));
            kd.TableText(120, 13, 3, Convert.ToString(clsCommon.NilReturn(cst.CSTDetailRAO())));
            kd.SetFieldText(121, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Convert.ToDouble(kd.GetSum(120, 3, 4, 4)) + Convert.ToDouble(kd.GetSum(120, 3, 5, 5))))));
            kd.SetFieldText(123, Convert.ToString(clsCommon.NilReturn(comm.CalOfAdsutmentTowardsCST())));
            // Settlement: t is the sum of rows 9–13 and a is rows 4 + 5, so s = t − a. A positive
            // s goes to row 14, and s − Ep goes to row 16. Otherwise |s| goes to row 17 and
            // becomes tp and b. For example, t 1000 and a 1500 give s −500, so row 17 and tp are
            // 500.
            double s = 0, t = 0, a = 0, b = 0, tp = 0, tDue = 0;
            t = Convert.ToDouble(kd.GetSum(120, 3, 9, 13));
            a = Convert.ToDouble(Convert.ToDouble(Convert.ToDouble(kd.GetSum(120, 3, 4, 4)) + Convert.ToDouble(kd.GetSum(120, 3, 5, 5))));
            s = Convert.ToDouble(t) - Convert.ToDouble(a);
            kd.TableText(120, 15, 3, Convert.ToString(clsCommon.NilReturn(Ep)));

            if (s > 0)
            {
                kd.TableText(120, 14, 3, Convert.ToString(clsCommon.NilReturn(s)));
                kd.TableText(120, 16, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(s) - Convert.ToDouble(Ep))));
                kd.TableText(120, 17, 3, "NIL");
                b = 0; tp = 0;
            }
            else
            {
                kd.TableText(120, 17, 3, Convert.ToString(clsCommon.NilReturn(Math.Abs(s))));
                kd.TableText(120, 14, 3, "NIL");
                tp = Math.Abs(s);
                b = tp;
            }
            kd.TableText(120, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(cst.CSTTaxChallanAmountRAndFC()))));
            // Only a tp larger than the R and FC challan amount leaves a due, which is tp minus
            // that amount passed through CheckNegative. For example, tp 500 and challans 200 give
            // 300 in row 19. Otherwise the due is 0.
            if (tp > Convert.ToDouble(cst.CSTTaxChallanAmountRAndFC()))
            {
                tDue = clsCommon.CheckNegative(Convert.ToDouble(tp) - Convert.ToDouble(cst.CSTTaxChallanAmountRAndFC()));
            }
            else
            {
                tDue = 0;
            }

            kd.TableText(120, 19, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(tDue))));

            string strQry = "";

            DataTable dtCSTAdv = new DataTable();

            // When any tblOption row has nCSTChallan = 1, every CST challan is listed. Otherwise
            // strQry limits the challan query to cChallanType 'Advance'.
            dtCSTAdv = main.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);

            if (dtCSTAdv.Rows.Count > 0)
            {
                strQry = "";
            }
            else
            {
                strQry = " and cChallanType='Advance' ";
            }


            dtCSTAdv = new DataTable();
            // Builds the return label in SQL from nReturnType. Only labels containing "u/s", which
            // are types 1, 3 and 4, are written into row 1, cell 6 of table 105.
            dtCSTAdv.Merge(main.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (dtCSTAdv.Rows.Count > 0 && dtCSTAdv.Rows[0]["Return"].ToString().Contains("u/s"))
            {
                kd.TableText(105, 1, 6, dtCSTAdv.Rows[0]["Return"].ToString());

            }

            ds.Clear();
            ds.Merge(main.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='CST' " + strQry + "", "tblVATTaxChallanDtl"));

            i1 = 2;

            if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                double Sum = 0;
                // One inserted row per challan, using the same insert-after-previous-row method as
                // the rate tables. Column 2 shows the deposited amount plus interest, and Sum adds
                // the same value, so the column-2 total in row i1 equals the sum of the rows above
                // it.
                for (int i = 0; i < ds.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(i1 - 1, 5).Start;
                    kd.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(121, i1, 1, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                    kd.TableText(121, i1, 2, Convert.ToString(Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString())));
                    kd.TableText(121, i1, 3, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                    kd.TableText(121, i1, 4, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                    kd.TableText(121, i1, 5, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                    Sum = Sum + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString());
                    i1++;
                }
                kd.TableText(121, i1, 2, Convert.ToString(clsCommon.NilReturn(Sum)));
            }
            else
            {

                // With no challans, one row is still inserted and given NIL. The following row,
                // the template's own, becomes the "Total" row with NIL.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(121).Cells.GetItem(i1 - 1, 5).Start;
                kd.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(121, i1, 2, "NIL");
                i1++;
                kd.TableText(121, i1, 1, "Total");
                kd.TableText(121, i1, 2, "NIL");
            }

            ds.Clear();
            i1 = 2;
            ds.Merge(main.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'CST'", "tblVATTaxRAODetails"));
            if (ds.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                double Sum = 0;
                for (int i = 0; i < ds.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
                    kd.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(122, i1, 1, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(122, i1, 2, clsCommon.NilReturn(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                    kd.TableText(122, i1, 3, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    Sum += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    i1++;
                }
                kd.TableText(122, i1, 1, "Total");
                kd.TableText(122, i1, 2, Convert.ToString(clsCommon.NilReturn(Sum)));

            }
            else
            {
                // With no RAO entries, two rows are inserted: one NIL row and one "Total" row,
                // each placed after the row before it.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
                kd.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(122, i1, 2, "NIL");
                i1++;

                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
                kd.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(122, i1, 1, "Total");
                kd.TableText(122, i1, 2, "NIL");
            }
            // Reads the option again. When it is 1, a modal FrmDatePlace dialog supplies
            // clsCommon.cPlace and cDate before the place field and date cells are filled.
            nChk = Program.val(main.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

            if (nChk == 1)
            {
                FrmDatePlace fDPlace = new FrmDatePlace();
                fDPlace.ShowDialog();
                kd.SetFieldText(146, clsCommon.cPlace.ToString());
                if (clsCommon.cDate != "")
                {
                    // The date is formatted as day, month and two-digit year, six characters in
                    // all, with one character each in cells 2 to 7 of row 1 of table 110. An empty
                    // cDate leaves those cells unwritten.
                    DateTime dtPlace = Convert.ToDateTime(clsCommon.cDate);
                    string sPlace = dtPlace.Date.ToString("dd") + dtPlace.Date.ToString("MM") + dtPlace.Date.ToString("yy");
                    for (int i = 0; i < 6; i++)
                    {
                        kd.TableText(110, 1, i + 2, sPlace.Substring(i, 1));
                    }
                }
            }
            else
            {
                // Without the option, the signing date is today's date in the same six-character
                // layout.
                DateTime dtPlace = Convert.ToDateTime(System.DateTime.Now);
                string sPlace = dtPlace.Date.ToString("dd") + dtPlace.Date.ToString("MM") + dtPlace.Date.ToString("yy");
                if (sPlace != "")
                {
                    for (int i = 0; i < 6; i++)
                    {
                        kd.TableText(110, 1, i + 2, sPlace.Substring(i, 1));
                    }
                }
            }

            cst = new ClsCST();

            // Row 6, column 3 of table 120 copies row 1 of the same column, and row 7 takes the
            // late fees from a new ClsCST instance.
            kd.TableText(120, 6, 3, Convert.ToDouble(kd.GetSum(120, 3, 1, 1)).ToString());
            kd.TableText(120, 7, 3, Convert.ToString(cst.CSTTaxChallanLateFees()));

            string strTIn = "";
            strTIn = main.getResult("Select cTINNO  from tblClientMaster where ncodeno=" + clsCommon.vCodeNo + "");
            string sdate1 = Convert.ToString(clsCommon.StartDate());

            string edate1 = Convert.ToString(clsCommon.EndDate());
            str = "";
            // b is 0 when s was positive, and |s| otherwise. Convert.ToInt64 rounds it to the
            // nearest whole number (ties to even) before No_To_Word turns it into words.
            str = Convert.ToString(b);

            if (str == "")
            {
                str = "0";
            }
            string str1234 = Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(Convert.ToDouble(str))));
            string strCAdd = "";
            string strCPhno = "";

            ds.Clear();

            // Uses the first tblOption row's nID to pick the consultant. The firm name goes to
            // field 500, and the firm name and phone go to the footer.
            ds.Merge(main.setDataSet("Select * from tblOption ", "tblOption"));
            if (ds.Tables["tblOption"].Rows.Count > 0)
            {
                ds.Merge(main.setDataSet("Select * from tblConsultant where nID = " + ds.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (ds.Tables["tblConsultant"].Rows.Count > 0)
                {
                    kd.SetFieldText(500, ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    strCAdd = ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    strCPhno = ds.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }
            }

            string strPN = "";
            // The " -- Ph: " separator is added only when a phone number exists. With an empty
            // phone, the footer is just the firm name, tabs and "Page No.".
            if (strCPhno != "")
            {
                strPN = " -- Ph: ";
            }
            kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, strCAdd.ToString() + strPN + strCPhno.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Center);

            FrmLetterHeadMaster fLH = new FrmLetterHeadMaster();
            // The letterhead is applied after all content is in place, and ShowWord displays the
            // finished document last.
            fLH.SetHeader(kd);
            kd.ShowWord();
            }

        }
        /// <summary>
        /// Calculates inputted number into number in word according to given position
        /// </summary>
        /// <param name="inputNum">Represents number to convert to word i.e 123</param>
        /// <param name="pos">Represents position of the number to be converted i.e position 'hundreds' of the number 123 is 1</param>
        public string No_To_Word_GivenPosition(long inputNum, int pos)
        {
            // Position 1 is the units digit, and positions 2 and 3 are single digits (tens,
            // hundreds). From position 4, pairs of digits are taken: inputNum mod 10^(2·pos−3)
            // divided by 10^(2·pos−5), floored. For example, 1234567 gives 34 at position 4 and 12
            // at position 5.
            if (pos == 1) return clsCommon.No_To_Word(inputNum % 10);
            else if (pos < 4) return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor(inputNum % (Math.Pow(10, pos)) / (Math.Pow(10, pos - 1)))));
            else return clsCommon.No_To_Word(Convert.ToInt32(Math.Floor(inputNum % (Math.Pow(10, pos * 2 - 3)) / (Math.Pow(10, pos * 2 - 5)))));
        }
    }
}
