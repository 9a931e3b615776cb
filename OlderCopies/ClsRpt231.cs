/*
 * Fills a numbered-field report template with one client's return data and then calls ShowWord.
 * The data is selected by the clsCommon values for code number, financial year, period and return
 * id. Report231 runs top to bottom: it reads the client master, return period, sales, purchase,
 * reduction, input-credit, challan and RAO tables through clsDBConnection, adds figures from
 * ClsCalc, ClsVAT and clsCommon, and writes each value with SetFieldText or TableText on the
 * KDKWord instance in kd. One DataSet is reused for every query, so each section clears it before
 * merging its own rows. Several totals are read back through kd.GetSum from cells written earlier,
 * so the order of the writes matters, and the date, consultant and letter-head steps run even when
 * no client row is found.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    /// <summary>
    /// Holds the single report routine. All selection criteria come from static clsCommon values,
    /// so those must be set before Report231 is called.
    /// </summary>
    class ClsRpt231
    {
        /// <summary>
        /// Created once per ClsRpt231 object, so calling Report231 twice on the same object works
        /// with the same KDKWord instance.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Builds the report in fixed stages: header fields, return-type and period flags, part B
        /// sales, purchase totals, rate-wise tables, the reduction table 114, the part D table 115,
        /// then challan and RAO listings. Each stage reads its own table, keyed by the same code
        /// number, year, period and return id.
        /// </summary>
        public void Report231()
        {
            // Shared by every query below. Clear empties the rows of every table but keeps them,
            // so each Merge that follows refills a table and Rows[0] is that query's first row.
            DataSet ds = new DataSet();
            int i = 0;
            string s = "";
            string h = "";
            string d = "";
            string t = "";
            // CForwrdL keeps nExcessCrFwd from the input-credit row so the balance written to
            // table 101 row 2 can subtract it later.
            double totalSaleWithTaxAndInter = 0.00, CForwrdL = 0.0;
            clsDBConnection dbConnection = new clsDBConnection();
            ClsCalc calc = new ClsCalc();
            ClsVAT clsvat = new ClsVAT();
            ClsCST clsCst = new ClsCST();
            clsCommon clscmn = new clsCommon();
            DataView view = new DataView();

            // The registration flag is passed as text before the template under the startup
            // folder's reports directory is opened.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Form231.bravetix");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            double DtPlace = 0.0;
            ds.Clear();
            // When no client row matches vCodeNo, the whole data section is skipped, but the date,
            // consultant and header steps after it still run.
            ds.Merge(dbConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column 7 is taken by index, not by name. Its first 11 characters go one per cell
                // into table 100, row 1, columns 3 to 13. A non-empty value shorter than 11
                // characters makes Substring throw.
                h = ds.Tables["tblClientMaster"].Rows[0][7].ToString(); if (h != "")
                {
                    for (i = 3; i <= 13; i++)
                    {
                        s = h.Substring((i - 3), 1);
                        kd.TableText(100, 1, i, s);
                    }
                }
                h = "";
                // Column 5 equal to "0" leaves field 101 blank. Any other value, including an
                // empty one, marks it with "a".
                if (ds.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    kd.SetFieldText(101, "");
                }
                else
                {
                    kd.SetFieldText(101, "a");
                }

                // The same column 2 value fills three fields: 100, 163 and 174.
                kd.SetFieldText(100, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(163, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(174, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(102, ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(103, ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(104, ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(105, ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(106, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(107, ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(108, ds.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(109, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(110, ds.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                // The query only matches rows where nDtPlace is 1, so it yields 1 or nothing. A
                // null result becomes "" before Program.val. Field 185 gets the city only on the
                // 0.0 path; the 1.0 path near the end overwrites it with the place chosen in the
                // dialog.
                DtPlace = Program.val(dbConnection.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (DtPlace == 0.0) { kd.SetFieldText(185, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString()); }
                kd.SetFieldText(186, ds.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(187, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(188, ds.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(189, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                // The value is split at its first character: field 154 gets that character and
                // field 155 gets the rest. For a four-character value, 155 receives three
                // characters.
                if (ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(154, clsCommon.NilReturn(ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1)));
                    kd.SetFieldText(155, clsCommon.NilReturn(ds.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1)));
                }
                // Six characters of the NilReturn result are written one per cell into table 12,
                // row 1, columns 5 to 10. A result shorter than six characters makes Substring
                // throw.
                s = clsCommon.NilReturn(ds.Tables["tblClientMaster"].Rows[0]["cPin"].ToString());
                for (i = 5; i <= 10; i++)
                {
                    t = s.Substring((i - 5), 1);
                    kd.TableText(12, 1, i, t);
                }
                ds.Clear();
                // This tax-period lookup, keyed by code, year, period and return id, sets the
                // return-type flags. The same query runs again below for the period flags.
                ds.Merge(dbConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // Only one of fields 111, 112 and 113 is marked "a". Type 0 marks 111, type 2
                    // marks 112, and types 1, 3 and 4 mark 113. Any other type value leaves all
                    // three as the template has them.
                    if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kd.SetFieldText(111, "a");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "");
                    }
                    else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "a");
                    }
                    else if (ds.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "a");
                        kd.SetFieldText(113, "");
                    }
                }
                else
                {
                    kd.SetFieldText(111, "");
                    kd.SetFieldText(112, "");
                    kd.SetFieldText(113, "");
                }

                // StartDate and EndDate are each split into three two-character pieces taken at
                // offsets 0, 2 and 6. Characters 4 and 5 are not used, so both strings need at
                // least eight characters.
                kd.SetFieldText(119, clsCommon.StartDate().Substring(0, 2));
                kd.SetFieldText(120, clsCommon.StartDate().Substring(2, 2));
                kd.SetFieldText(121, clsCommon.StartDate().Substring(6, 2));

                kd.SetFieldText(122, clsCommon.EndDate().Substring(0, 2));
                kd.SetFieldText(123, clsCommon.EndDate().Substring(2, 2));
                kd.SetFieldText(124, clsCommon.EndDate().Substring(6, 2));

                /* Last and First return */

                ds.Clear();
                ds.Merge(dbConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                // These five flags are blanked first so that only the ones matched below carry
                // "a".
                kd.SetFieldText(115, "");
                kd.SetFieldText(116, "");
                kd.SetFieldText(153, "");
                kd.SetFieldText(117, "");
                kd.SetFieldText(118, "");
                if (ds.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nPeriod 1 to 12 marks 115, 13 to 16 marks 116, and 17 or 18 marks 153. Any
                    // other number marks none of them. Convert.ToInt32 throws if nPeriod,
                    // nFirstReturn or nLastRetrun is empty or not numeric.
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12) { kd.SetFieldText(115, "a"); }
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16) { kd.SetFieldText(116, "a"); }
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18) { kd.SetFieldText(153, "a"); }
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1) { kd.SetFieldText(117, "a"); }
                    if (Convert.ToInt32(ds.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1) { kd.SetFieldText(118, "a"); }
                }


                /* part B */
                double Tot = 0.0;

                totalSaleWithTaxAndInter = Convert.ToDouble(calc.SalesGoodsReturn()) + Convert.ToDouble(calc.NetturnSalesAgTaxInc()) + Convert.ToDouble(calc.InterStateSaleTotal()) + Convert.ToDouble(calc.TaxableInterStateTot());
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
                if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    totalSaleWithTaxAndInter = Convert.ToDouble(Convert.ToDouble(totalSaleWithTaxAndInter) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                    // With a sales row present, each amount goes through NilReturn. Without one,
                    // the else branch writes "NIL" into the same five fields.
                    kd.SetFieldText(128, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString())));
                    kd.SetFieldText(133, clsCommon.NilReturn(Convert.ToString(clsvat.vTaxFreeDetail("Sale"))));
                    kd.SetFieldText(134, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString())));
                    kd.SetFieldText(135, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString())));
                    kd.SetFieldText(136, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString())));
                    Tot = Convert.ToDouble(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()));
                }
                else
                {
                    kd.SetFieldText(128, "NIL");
                    kd.SetFieldText(133, "NIL");
                    kd.SetFieldText(134, "NIL");
                    kd.SetFieldText(135, "NIL");
                    kd.SetFieldText(136, "NIL");
                }
                // Field 126 adds the calc figure for sales goods returns to two ClsVAT sale-side
                // details.
                kd.SetFieldText(126, Convert.ToString(clsCommon.NilReturn(calc.SalesGoodsReturn() + clsvat.vTaxFreeGoodsDetail("Sale") + clsvat.vBranchConGoodsRetDetail("Sale"))));

                ds.Merge(dbConnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit")); kd.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(calc.CompSalesVATCollected())));
                // Field 129 is the inter-state total plus CST collected plus the taxable
                // inter-state total, all from ClsCalc.
                kd.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(calc.InterStateSaleTotal()) + Convert.ToDouble(calc.CSTCollectedInterState()) + Convert.ToDouble(calc.TaxableInterStateTot()))));
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblInterStateTurnover"));
                // Without an inter-state row, fields 131 and 132 show "NIL".
                if (ds.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    kd.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString())));
                    kd.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString())));
                }
                else
                {
                    kd.SetFieldText(131, "NIL");
                    kd.SetFieldText(132, "NIL");
                }

                // The row-based part of Tot is extended with the calc and ClsVAT sale figures.
                // Field 137 shows the result and field 125 adds NetturnSalesAgTaxInc to it. For
                // example, Tot 1000 and 250 give 1250 in field 125.
                Tot = Convert.ToDouble(Tot) + Convert.ToDouble(calc.SalesGoodsReturn()) + Convert.ToDouble(calc.CompSalesVATCollected()) + Convert.ToDouble(calc.InterStateSaleTotal()) + Convert.ToDouble(calc.TaxableInterStateTot()) + Convert.ToDouble(calc.CSTCollectedInterState()) + Convert.ToDouble(clsvat.vTaxFreeGoodsDetail("Sale") + Program.val(clsvat.vBranchConGoodsRetDetail("Sale").ToString()));
                kd.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(Tot)));
                kd.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(calc.NetturnSalesAgTaxInc()))));
                kd.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Tot) + Convert.ToDouble(calc.NetturnSalesAgTaxInc()))));

                ds.Clear();

                
                // r is the first data row of table 111. The query returns one row per VAT rate,
                // with turnover and tax summed and ordered by rate.
                int r = 2;

                ds.Merge(dbConnection.setDataSet("SELECT SUM(nNetTurnOver) as `nNetTurnOver`,SUM(nVatPayable) as `nVatPayable` ,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " Group by nRate order By nRate ", "tblSalesWithinInvoice"));
                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    for (i = 0; i < ds.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                    {
                        // The cursor is placed in cell (r, 4) and one row is inserted after row r.
                        // Each group fills row r, and the inserted row keeps the rows below from
                        // being overwritten. Columns 1 to 4 receive the serial "1.)", the rate
                        // with " %", the turnover and the VAT.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(r, 4).Start; kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1); kd.TableText(111, r, 1, (i + 1) + ".)");
                        kd.TableText(111, r, 3, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesWithinInvoice"].Rows[i]["nNetTurnOver"])));
                        kd.TableText(111, r, 4, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"])));
                        kd.TableText(111, r, 2, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblSalesWithinInvoice"].Rows[i]["nRate"]) + " %"));
                        r = r + 1;
                    }
                    // After n groups, rows 2 to n+1 hold data, r is n+2 and names the last
                    // inserted, still-empty row, and TOTAL goes on row r+1. With three rates: data
                    // on rows 2 to 4, r is 5, TOTAL on row 6, and GetSum receives bounds 2 and 5.
                    kd.TableText(111, r + 1, 2, "TOTAL"); kd.TableText(111, r + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 3, 2, r))));
                    kd.TableText(111, r + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 4, 2, r))));
                }
                ds.Clear();
                double TP = 0;
                // Field 140 adds the purchase goods return from ClsCalc to three ClsVAT purchase
                // details. Program.val is needed because the branch-transfer detail is converted
                // through ToString.
                kd.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(calc.PurchaseGoodsReturn() + clsvat.vTaxFreeGoodsDetail("Purchase") + clsvat.vTaxInterStateGoodsReturn() + Program.val(clsvat.vBranchConGoodsRetDetail("Purchase").ToString()))));
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
                if (ds.Tables["tblInterStateturnover"].Rows.Count > 0)
                {
                    kd.SetFieldText(141, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                    kd.SetFieldText(142, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));
                    kd.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]))));
                    kd.SetFieldText(144, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]))));
                }
                else
                {
                    kd.SetFieldText(141, "NIL"); kd.SetFieldText(142, "NIL"); kd.SetFieldText(143, "NIL"); kd.SetFieldText(144, "NIL");
                }
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (ds.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    // The six purchase columns are shown one per field from 145 to 150. Without a
                    // row, all six show "NIL".
                    kd.SetFieldText(145, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                    kd.SetFieldText(146, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                    kd.SetFieldText(147, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                    kd.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                    kd.SetFieldText(149, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                    kd.SetFieldText(150, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ds.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));
                }
                else
                {
                    kd.SetFieldText(145, "NIL"); kd.SetFieldText(146, "NIL"); kd.SetFieldText(147, "NIL"); kd.SetFieldText(148, "NIL"); kd.SetFieldText(149, "NIL"); kd.SetFieldText(150, "NIL");
                }
                ds.Clear();
                // The database adds the six purchase columns into total. A null column makes total
                // null, which reaches Program.val as an empty string.
                ds.Merge(dbConnection.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (ds.Tables["tblSalesPurchases"].Rows.Count > 0) { TP = Program.val((ds.Tables["tblSalesPurchases"].Rows[0]["total"] + "").ToString()); }

                ds.Clear();
                ds.Merge(dbConnection.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseTaxInterState+ nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
                if (ds.Tables["tblInterStateturnover"].Rows.Count > 0) { TP = Convert.ToDouble(TP) + Convert.ToDouble(ds.Tables["tblInterStateturnover"].Rows[0]["total"].ToString()); }
                // TP is the sum of the two row totals, PurchaseTaxIncluded and
                // PurchaseGoodsReturn, and it is shown in field 151. For example, 4000, 1500, 300
                // and 200 give 6000.
                TP = Convert.ToDouble(Convert.ToDouble(TP) + Convert.ToDouble(calc.PurchaseTaxIncluded()) + Convert.ToDouble(calc.PurchaseGoodsReturn()));
                kd.SetFieldText(151, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(TP))));
                kd.SetFieldText(152, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(calc.PurchaseNetTaxTurn() + Convert.ToDouble(calc.PurchaseTaxIncluded())))));
                ds.Clear();

                // Row 15 of table 112 receives the column 3 sum for rows 4 to 14 first. The next
                // line reads row 15 when it fills row 3, so the two lines must keep this order.
                kd.TableText(112, 15, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 4, 14))));
                kd.TableText(112, 3, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 15, 16))));

                ds.Clear();
                double SIgross = 0.0;
                double STgross = 0.0;
                r = 2;
                // IIF(ISNULL(...),0,...) turns a null sum into 0 for each rate group. Unlike the
                // sales query, no ORDER BY is given, so rate order is whatever the database
                // returns.
                ds.Merge(dbConnection.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nRate  ", "tblPurchaseRegister"));
                if (ds.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    for (i = 0; i < ds.Tables["tblPurchaseRegister"].Rows.Count; i++)
                    {
                        // Table 113 gets rows the same way as table 111: one inserted row per
                        // group, data on rows 2 to n+1, and TOTAL on row r+1.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(r, 4).Start; kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                        kd.TableText(113, r, 1, (i + 1) + ".)");
                        kd.TableText(113, r, 3, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"])));
                        kd.TableText(113, r, 4, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"])));
                        kd.TableText(113, r, 2, clsCommon.NilReturn(Convert.ToString(ds.Tables["tblPurchaseRegister"].Rows[i]["nRate"]) + " %"));
                        r = r + 1;
                    }
                    kd.TableText(113, r + 1, 2, "TOTAL");
                    kd.TableText(113, r + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 3, 2, r))));
                    kd.TableText(113, r + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 4, 2, r))));
                    // SIgross and STgross repeat the totals just written so that row 2 of table
                    // 114 can show them.
                    SIgross = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 3, 2, r)));
                    STgross = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 4, 2, r)));
                }
                ds.Clear();
                r = 0;
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("SELECT *  from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblReductionCredit"));
                if (ds.Tables["tblReductionCredit"].Rows.Count > 0)
                {
                    // Table 114 uses column 3 for purchase amounts and column 4 for tax. Rows 3 to
                    // 5 are the three reductions, and row 2 holds the gross figures from table
                    // 113.
                    kd.TableText(114, 3, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString())));
                    kd.TableText(114, 4, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString())));
                    kd.TableText(114, 5, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString())));
                    kd.TableText(114, 2, 3, Convert.ToString(SIgross));
                    kd.TableText(114, 2, 4, Convert.ToString(STgross));
                    kd.TableText(114, 6, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114, 3, 3, 5))));
                    kd.TableText(114, 6, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114, 4, 3, 5))));
                    kd.TableText(114, 10, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(r) + -Convert.ToDouble(kd.GetSum(114, 3, 8, 9)))));
                    // Rows 3 to 5 and rows 8 and 9 of column 4 are filled here, before the
                    // recomputation below reads them.
                    kd.TableText(114, 3, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString())));
                    kd.TableText(114, 4, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString())));
                    kd.TableText(114, 5, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString())));
                    kd.TableText(114, 8, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString())));
                    kd.TableText(114, 9, 4, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString())));
                    kd.TableText(114, 10, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(r) + -Convert.ToDouble(kd.GetSum(114, 4, 8, 9)))));
                    // The last steps give the final values. Row 6 is the sum of rows 3 to 5, row 7
                    // is row 2 minus row 6, and row 10 is row 7 plus row 8 minus row 9. With gross
                    // tax 1000, reductions 100, 50 and 0, an addition of 20 and a deduction of 10,
                    // row 7 is 850 and row 10 is 860.
                    kd.TableText(114, 6, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114, 3, 3, 5))));
                    kd.TableText(114, 6, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(114, 4, 3, 5))));
                    kd.TableText(114, 7, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 3, 2, 2) - Convert.ToDouble(kd.GetSum(114, 3, 6, 6))))));
                    kd.TableText(114, 7, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 2, 2) - Convert.ToDouble(kd.GetSum(114, 4, 6, 6))))));
                    kd.TableText(114, 10, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 3, 7, 7) + Convert.ToDouble(kd.GetSum(114, 3, 8, 8))) - Convert.ToDouble(kd.GetSum(114, 3, 9, 9)))));
                    kd.TableText(114, 10, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 7, 7) + Convert.ToDouble(kd.GetSum(114, 4, 8, 8))) - Convert.ToDouble(kd.GetSum(114, 4, 9, 9)))));

                }
                else
                {
                    // Without a reduction row, rows 3 to 10 of both columns show "NIL". Row 2 is
                    // not written, so the gross figures from table 113 do not appear.
                    for (i = 3; i <= 10; i++)
                    {
                        kd.TableText(114, i, 3, "NIL");
                    }
                    for (i = 3; i <= 10; i++)
                    {
                        kd.TableText(114, i, 4, "NIL");
                    }
                }
                //Part D
                kd.TableText(115, 3, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 7, 8)) - Convert.ToDouble(kd.GetSum(114, 4, 9, 9)))));
                // Rows 5 and 8 come from ClsVAT. They must be written before row 9 sums rows 3 to
                // 8.
                kd.TableText(115, 5, 3, Convert.ToString(clsCommon.NilReturn(clsvat.VATTaxChallanAmount())));
                kd.TableText(115, 8, 3, Convert.ToString(clsCommon.NilReturn(clsvat.VATDetailRAO())));
                ds.Clear();
                r = 0;
                double total = 0;
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("SELECT *  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblInputTaxCredit"));
                if (ds.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    // Rows 4, 6 and 7 come from the credit row. Row 9 then adds rows 3 to 8,
                    // including rows 3, 5 and 8 written just above.
                    kd.TableText(115, 4, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString())));
                    kd.TableText(115, 6, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString())));
                    kd.TableText(115, 7, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString())));
                    kd.TableText(115, 9, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                    kd.TableText(115, 12, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString())));
                    kd.TableText(115, 14, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString())));
                    kd.TableText(115, 15, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString())));
                    kd.TableText(115, 16, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString())));
                    kd.TableText(101, 1, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString())));
                    CForwrdL = Convert.ToDouble(ds.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());

                }
                else
                {
                    // Without a credit row, rows 4 to 9 and 12 to 16 show "NIL". Row 13 is
                    // overwritten just after.
                    for (i = 4; i <= 9; i++)
                    {
                        kd.TableText(115, i, 3, "NIL");
                    }
                    for (i = 12; i <= 16; i++)
                    {
                        kd.TableText(115, i, 3, "NIL");
                    }
                }
                // Row 13 is written after both branches, so it always holds the CST adjustment
                // from clsCommon.
                kd.TableText(115, 13, 3, Convert.ToString(clsCommon.NilReturn(clscmn.CalOfAdsutmentTowardsCST())));
                ds.Clear();
                // An aggregate without GROUP BY returns one row even when nothing matches. In that
                // case TaxSum is DBNull, and its ToString gives an empty string to NilReturn.
                ds.Merge(dbConnection.setDataSet("SELECT sum(nVatPayable) as TaxSum  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
                if (ds.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    kd.TableText(115, 11, 3, Convert.ToString(clsCommon.NilReturn(ds.Tables["tblSalesWithinInvoice"].Rows[0]["TaxSum"].ToString())));
                }
                else
                {
                    kd.TableText(115, 11, 3, "NIL");
                }
                // Row 17 totals the payable rows 11 to 16. Rows 3 to 8 are the credit side that
                // the comparisons below use.
                kd.TableText(115, 17, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));
                // When credits exceed payables, row 18 shows the excess and table 101 row 2 shows
                // the excess minus CForwrdL. For example, credits 5000, payables 3000 and
                // carry-forward 500 give 2000 and 1500. Otherwise both show "NIL".
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) > Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(115, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));
                    kd.TableText(101, 2, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(CForwrdL))));

                }
                else
                {
                    kd.TableText(115, 18, 3, "NIL");
                    kd.TableText(101, 2, 3, "NIL");
                }
                // When payables exceed credits, the difference goes to row 19 and to table 103 row
                // 1. For example, credits 3000 and payables 5000 give 2000. Equal sums leave rows
                // 18 and 19 both "NIL".
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(115, 19, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else { kd.TableText(115, 19, 3, "NIL"); }
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(103, 1, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else { kd.TableText(103, 1, 3, "NIL"); }

                kd.TableText(103, 2, 3, Convert.ToString(clsCommon.NilReturn(clsvat.VATTaxChallanAmountRAndC())));
                kd.TableText(103, 3, 3, Convert.ToString(clsCommon.NilReturn(clsvat.VATTaxChallanAmountFresh())));
                ds.Clear();
                // Only challans with cNature 'VAT' for the current period are listed in table 105.
                ds.Merge(dbConnection.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'", "tblVATTaxChallanDtl"));
                r = 2;
                total = 0;
                if (ds.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    for (i = 0; i < ds.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                    {
                        // The cursor is placed in row r-1 and a row is inserted after it, so each
                        // challan fills a new row r. The template's row 2 is pushed down each time
                        // and ends up at the final r.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(r - 1, 5).Start; kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(105, r, 1, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                        // Column 2 shows the deposited amount plus interest, and the running total
                        // adds the same pair. For example, 1000 plus 50 and 2000 plus 0 give a
                        // total of 3050.
                        kd.TableText(105, r, 2, Convert.ToString(Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString() ?? "") + Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString() ?? "")));
                        kd.TableText(105, r, 3, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                        kd.TableText(105, r, 4, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                        kd.TableText(105, r, 5, ds.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                        total = Convert.ToDouble(total) + Convert.ToDouble(Convert.ToDouble(Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"] + "")) + Convert.ToDouble(Program.val(ds.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"] + "")));
                        r = r + 1;

                    }
                }
                else
                {
                    kd.TableText(105, 2, 2, "NIL");
                }
                // The total goes on row r, which is row 2 itself when there are no challans. In
                // that case this write targets the same cell as the "NIL" above.
                kd.TableText(105, r, 2, Convert.ToString(clsCommon.NilReturn(total)));
                ds.Clear();
                ds.Merge(dbConnection.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
                // "NIL" is written first in row 3. Each RAO entry inserts a new row after row r-1,
                // which pushes this row down until it becomes row r.
                kd.TableText(106, 3, 2, "NIL");
                r = 3;
                double totalRao = 0;
                for (i = 0; i < ds.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(106).Cells.GetItem(r - 1, 3).Start; kd.ctl.Tables.GetItem(106).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(106, r, 1, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(106, r, 2, clsCommon.NilReturn(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                    kd.TableText(106, r, 3, ds.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    totalRao += Convert.ToDouble(ds.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    r = r + 1;

                }
                // "Total" and totalRao land on the row that held "NIL", replacing it. With no RAO
                // rows, r stays 3 and the total 0 goes through NilReturn.
                kd.TableText(106, r, 1, "Total");
                kd.TableText(106, r, 2, Convert.ToString(clsCommon.NilReturn(totalRao)));
            }

            DtPlace = Program.val(dbConnection.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            // When the option is set, FrmDatePlace is shown modally and its results are read from
            // clsCommon.cPlace and cDate after it closes. Field 185 is overwritten with the chosen
            // place.
            if (DtPlace == 1.0)
            {
                FrmDatePlace frmDP = new FrmDatePlace();
                frmDP.ShowDialog();
                kd.SetFieldText(185, clsCommon.cPlace.ToString());
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses cDate with the current culture and throws on text
                    // it cannot read. The date is rebuilt as ddMMyy, six characters, one per cell
                    // in table 108 row 1, columns 1 to 6.
                    DateTime DT = Convert.ToDateTime(clsCommon.cDate);
                    string m = DT.Date.ToString("dd") + DT.Date.ToString("MM") + DT.Date.ToString("yy");
                    if (m != "")
                    {
                        for (i = 0; i < 6; i++)
                        {
                            kd.TableText(108, 1, i + 1, m.Substring(i, 1));
                            kd.TableText(108, 1, i + 1, m.Substring(i, 1));
                        }
                    }
                }
            }
            else
            {
                // Without the option, today's date fills the same six cells in the same ddMMyy
                // order.
                DateTime DT = Convert.ToDateTime(System.DateTime.Now);
                string m = DT.Date.ToString("dd") + DT.Date.ToString("MM") + DT.Date.ToString("yy");
                if (m != "")
                {
                    for (i = 0; i < 6; i++)
                    {
                        kd.TableText(108, 1, i + 1, m.Substring(i, 1));
                        kd.TableText(108, 1, i + 1, m.Substring(i, 1));
                    }
                }
            }
            string NameOfCons = "", PhoneOfCons = "";
            ds.Clear();
            ds.Merge(dbConnection.setDataSet("Select * from tblOption ", "tblOption"));
            if (ds.Tables["tblOption"].Rows.Count > 0)
            {
                // The consultant is found by the nID of the first option row. Its firm name fills
                // field 500 and also starts the page header text.
                ds.Merge(dbConnection.setDataSet("Select * from tblConsultant where nID = " + ds.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (ds.Tables["tblConsultant"].Rows.Count > 0)
                {
                    kd.SetFieldText(500, ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString() ?? "");
                    NameOfCons = ds.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    PhoneOfCons = ds.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }

            }
            string StrArrow = "";
            // The " -- Ph: " separator is added only when a phone number exists, so an empty phone
            // leaves just the firm name before the tabs.
            if (PhoneOfCons != "")
            {
                StrArrow = " -- Ph: ";
            }
            // The first-page header holds the consultant text, six tabs and "Page No.". Numbering
            // starts at 1 and is centred.
            kd.SetPageNo(TXTextControl.HeaderFooterType.FirstPageHeader, NameOfCons.ToString() + StrArrow + PhoneOfCons.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Center);
            FrmLetterHeadMaster frmLtrHead = new FrmLetterHeadMaster();
            // The letter head is applied to kd before ShowWord, so it is in place when the report
            // is shown.
            frmLtrHead.SetHeader(kd);
            kd.ShowWord();
        }
    }
}
