/*
 * Builds a VAT return document by opening the FORM233.bravetix template in a KDKWord editor and
 * filling numbered fields and table cells, then showing it. It writes dealer details, return-type
 * ticks, sales turnover, purchases, input credits, payment details and per-rate breakdowns. Most
 * values come from queries keyed by the clsCommon selection; the rest come from ClsCalc, ClsVAT,
 * ClsNetTaxTurn and clsCommon helpers. One DataSet, TblData, is reused all the way through, and
 * most steps call Clear and then Merge a fresh query so that Rows[0] of the named table is the row
 * just read. Running totals such as nGstotal, ndNetLease, nSaleTax and ndKFAmt are computed in one
 * section and read in a later one, so the sections must keep their order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ValraNex;

namespace ValraNex
{
    /// <summary>
    /// Builds one periodic VAT return for the dealer, year, period and return selected in
    /// clsCommon, by filling numbered fields and table cells of the FORM233.bravetix template through
    /// KDKWord. Every query filters on the same four keys: vCodeNo, nFyear, nPeriodID and
    /// nReturnId.
    /// </summary>
    class ClsRpt233
    {
        public void Report233()
        {
            // Shared scratch DataSet for the whole method. DataSet.Clear removes the rows of every
            // table but keeps the tables and their columns. A later Merge under the same table
            // name therefore refills that table, and Rows[0] is the row just queried. Without the
            // Clear, rows from an earlier query could stay ahead of the new row.
            DataSet TblData = new DataSet();
            // Used for the small audit-flag lookup in the header. It is later replaced by the
            // table that dbr.Execute returns for the unregistered-dealer purchase-return query.
            DataTable dtTemp = new DataTable();
            // Shared loop counter, reused by the VAT-number, PIN, date and last purchase-table
            // loops. Each for statement resets it. Only the last loop reads its end value, to
            // place the TOTAL row.
            int i = 0;
            // dblClientAmt collects the sales amounts that go into the first turnover figure.
            // ndCap is reused twice: first as the gross sales total, then as the credit balance
            // after excess carried forward.
            double dblClientAmt = 0, ndCap = 0;
            string StrCode;
            double nSaleTax, nOnTrunOverVAT, nTrunOverSHV, ntrunOverRAB;  
            double nVATPaymentDPA = 0, nVATPaymentVUDPA = 0, nTaxPayable = 0;
            // dbr runs every query in this method. setDataSet results are merged into TblData
            // under the table name given as the second argument, and that name is the one indexed
            // afterwards.
            clsDBConnection dbr = new clsDBConnection();
            ClsCalc CalObj = new ClsCalc();
            clsCommon cmnObj = new clsCommon();
            ClsVAT objVATObj = new ClsVAT();            
            double ntrnSales = 0;
            // kc is the document being filled: SetFieldText writes numbered fields and TableText
            // writes table cells. kc.ctl exposes the underlying TX Text Control, used where table
            // rows must be inserted.
            KDKWord.KDKWord kc = new KDKWord.KDKWord();            
            double ndVal = 0;
           
            // The registration state is passed to the editor before the template is opened.
            kc.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from the executable's folder, so FORM233.bravetix must be
            // in its reports subfolder.
            kc.FileOpen(Application.StartupPath.ToString() + "\\reports\\FORM233.bravetix");
            kc.SetCaption("MVAT",Program.MdiObj.Icon);
            // Several reads of this row use column positions (7, 5 and 2) rather than names. With
            // SELECT *, they depend on the column order of tblClientMaster, and reordering the
            // table changes what is printed.
            TblData.Merge(dbr.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // Without a client row, the whole header block is skipped. The turnover, purchase and
            // credit sections still run.
            if (TblData.Tables["tblClientMaster"].Rows.Count > 0)
            { 
                //Assessee Vat Number
                for (i = 3; i <= 13; i++)
                {   
                   // Column 7 goes one character per cell into cells 3 to 13 of the first row of
                   // table 100, which is eleven cells. Character 0 lands in cell 3 and character
                   // 10 in cell 13. A non-empty value shorter than eleven characters makes
                   // Substring throw, and anything past the eleventh character is not printed. An
                   // empty value blanks every cell.
                   if(TblData.Tables["tblClientMaster"].Rows[0][7].ToString()=="")
                   {                       
                       kc.TableText(100, 1, i, "");
                   }
                   else
                   {
                       kc.TableText(100, 1, i, TblData.Tables["tblClientMaster"].Rows[0][7].ToString().Substring(i - 3, 1));
                   }
                    
                }
                // Column 5 of the client row drives tick field 101.
                if (TblData.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                    kc.SetFieldText(101, "");
                else
                    kc.SetFieldText(101, "a");

                // Disclousre
                dtTemp.Clear();
                // nEligiableAudit is written to field 142 only when a matching period row exists.
                // Field 142 is written again further down, and the last write is what the document
                // keeps.
                dtTemp.Merge(dbr.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId, "tblReturnTaxPeriod"));               
                if(dtTemp.Rows.Count > 0)
                    kc.SetFieldText(142, dtTemp.Rows[0][0].ToString());

                // Return Option U/S
                dtTemp.Merge(dbr.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                if (dtTemp.Rows[0][0].ToString().Contains("u/s"))
                    kc.TableText(115, 3, 8, dtTemp.Rows[0][0].ToString());

                // audite Authorised Represenative
                if(clsCommon.nPeriodID > 18)
                    kc.TableText(115, 3, 11, "a");                

                // Column 2 of the client row fills three fields: the main name field and the
                // partner and proprietor name fields.
                kc.SetFieldText(100, TblData.Tables["tblClientMaster"].Rows[0][2].ToString());
                kc.SetFieldText(232, TblData.Tables["tblClientMaster"].Rows[0][2].ToString());//partner Name
                kc.SetFieldText(233, TblData.Tables["tblClientMaster"].Rows[0][2].ToString());// proprietor Name
                kc.SetFieldText(103, TblData.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kc.SetFieldText(102, TblData.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kc.SetFieldText(104, TblData.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kc.SetFieldText(105, TblData.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kc.SetFieldText(106, TblData.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                // The city is repeated in fields 238 and 239 in addition to the address field 106.
                kc.SetFieldText(238, TblData.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kc.SetFieldText(239, TblData.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());               
                // When ndVal is 0, the client's city fills place field 249 here. When it is 1, the
                // same option is read again after the header and field 249 is filled from the
                // FrmDatePlace dialog instead.
                ndVal = Program.val(dbr.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1"));
                if (ndVal == 0)
                    kc.SetFieldText(249, TblData.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

                kc.SetFieldText(107, TblData.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kc.SetFieldText(108, TblData.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());                
                kc.SetFieldText(109, TblData.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kc.SetFieldText(110, TblData.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());               
                kc.SetFieldText(250, TblData.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kc.SetFieldText(251, TblData.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kc.SetFieldText(252, TblData.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kc.SetFieldText(253, TblData.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                // cAuthRemarks overwrites field 142, which the audit flag filled just above. The
                // field is overwritten again after the turnover section.
                kc.SetFieldText(142, TblData.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());
                // Only the exact text "0" leaves field 240 blank. Any other value, including an
                // empty one, ticks it with "a".
                if (TblData.Tables["tblClientMaster"].Rows[0]["nIsCSTNo"].ToString() == "0")
                    kc.SetFieldText(240, "");
                else
                    kc.SetFieldText(240, "a");

                // cSepretCode is split so that its first character goes to field 241 and the rest
                // to field 242. For example, "AB123" gives "A" and "B123". A one-character code
                // leaves field 242 empty.
                if (TblData.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kc.SetFieldText(241, TblData.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    kc.SetFieldText(242, TblData.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));
                }
                // cPin goes one character per cell into cells 5 to 10 of table 115; a shorter or
                // empty PIN leaves the rest blank.
                for (i = 5; i <= 10; i++)
                {
                    // PadRight(6) guarantees six characters, so Substring never runs past the end
                    // for a short PIN. A PIN longer than six characters prints only its first six.
                    StrCode = TblData.Tables["tblClientMaster"].Rows[0]["cPin"].ToString().PadRight(6).Substring(i - 5, 1);
                    kc.TableText(115, 1, i, StrCode);
                }
                // The period row is merged beside tblClientMaster without a Clear. The table names
                // differ, so the two tables' rows do not mix.
                TblData.Merge(dbr.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                // Every tick field handled below is blanked first, so a field shows "a" only if
                // its flag tests true below. Whatever the template holds there is erased.
                kc.SetFieldText(112, "");
                kc.SetFieldText(113, "");
                kc.SetFieldText(115, "");
                kc.SetFieldText(116, "");
                kc.SetFieldText(117, "");
                kc.SetFieldText(118, "");
                kc.SetFieldText(119, "");
                kc.SetFieldText(216, "");
                kc.SetFieldText(217, "");
                kc.SetFieldText(120, "");
                kc.SetFieldText(121, "");
                kc.SetFieldText(122, "");
                kc.SetFieldText(123, "");
                if (TblData.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // The IIF in the earlier return-option query labels type 0 Original, 2 Fresh,
                    // and 1, 3 and 4 as revised forms. Here 0 ticks field 112, 2 ticks field 113,
                    // and the revised types leave both blank. Any other value leaves them as
                    // blanked above.
                    if (TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kc.SetFieldText(112, "a");
                        kc.SetFieldText(113, "");
                    }
                    else if (TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        kc.SetFieldText(112, "");
                        kc.SetFieldText(113, "");
                    }
                    else if (TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        kc.SetFieldText(112, "");
                        kc.SetFieldText(113, "a");
                    }
                    // Flag columns are read through ToString and Convert.ToInt32. A null column
                    // gives an empty string, which throws FormatException. Only the value 1 ticks
                    // the field.
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        kc.SetFieldText(118, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        kc.SetFieldText(119, "a");
                    }
                    // The period id selects one tick by band: 1 to 12 ticks field 115, 13 to 16
                    // ticks a cell of table 115, 17 or 18 ticks field 116, and 19 to 21 ticks
                    // field 167. Values outside these bands tick none of them.
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        kc.SetFieldText(115, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        kc.TableText(115, 5, 9,"a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        kc.SetFieldText(116, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        kc.SetFieldText(119, "a");
                    }

                    // Works-contract, leasing, retailer, restaurant, baker and second-hand flags
                    // each tick their own field (216, 217, 120, 121, 122, 123) when the column is
                    // 1.
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nWorkContract"].ToString()) == 1)
                    {
                        kc.SetFieldText(216, "a");
                    }

                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nLeasingActivity"].ToString()) == 1)
                    {
                        kc.SetFieldText(217, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                    {
                        kc.SetFieldText(120, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                    {
                        kc.SetFieldText(121, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                    {
                        kc.SetFieldText(122, "a");
                    }
                    if (Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                    {
                        kc.SetFieldText(123, "a");
                    }
                    // Field 167 is ticked here for periods 19 to 21. The purchase section later
                    // writes a value into field 167 on every path, and that text replaces the
                    // tick.
                    if(Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 && Convert.ToInt32(TblData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                    {
                        kc.SetFieldText(167, "a");
                    }
                }                
            }
            // This is the same option lookup as in the header, repeated because the header block
            // is skipped when there is no client row.
            ndVal = Program.val(dbr.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1"));
            if (ndVal == 1)
            {
                // ShowDialog blocks until the form closes. The place and date written next are
                // read from clsCommon afterwards.
                FrmDatePlace frm = new FrmDatePlace();
                frm.ShowDialog();
                kc.SetFieldText(249, clsCommon.cPlace.ToString());
                // With no date entered, the date cells of table 127 stay as in the template.
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses cDate with the current culture settings.
                    DateTime EnDTPlace = Convert.ToDateTime(clsCommon.cDate);
                    // The date is flattened to six digits: two for the day, two for the month and
                    // the last two of the year.
                    string StrDTPlace = EnDTPlace.Date.ToString("dd") + EnDTPlace.Date.ToString("MM") + EnDTPlace.Date.ToString("yy");
                    if (StrDTPlace != "")
                    {
                        // Characters 0 to 5 go to columns 2 to 7 of row 1 of table 127. Each pass
                        // writes the same cell twice with the same character.
                        for (i = 1; i < 7; i++)
                        {
                            kc.TableText(127, 1, i + 1, StrDTPlace.Substring(i - 1, 1));
                            kc.TableText(127, 1, i + 1, StrDTPlace.Substring(i - 1, 1));
                        }
                    }
                }
            }
            else
            {
                // When the option does not ask for a place and date, today's date fills the same
                // six cells.
                DateTime EnDTPlace = DateTime.Now;
                string StrDTPlace = EnDTPlace.Date.ToString("dd") + EnDTPlace.Date.ToString("MM") + EnDTPlace.Date.ToString("yy");
                if (StrDTPlace != "")
                {
                    for (i = 1; i < 7; i++)
                    {
                        kc.TableText(127, 1, i + 1, StrDTPlace.Substring(i - 1, 1));
                        kc.TableText(127, 1, i + 1, StrDTPlace.Substring(i - 1, 1));
                    }
                }
            }
            // clsCommon.StartDate is converted to a string, then characters 0-1, 2-3 and 6-7 go to
            // columns 4, 5 and 6 of row 3 of table 130. The string must be at least eight
            // characters long, or Substring throws.
            String StartDt = System.Convert.ToString(clsCommon.StartDate());
            if (StartDt != " ")
            {
                kc.TableText(130, 3, 4, StartDt.Substring(0, 2));
                kc.TableText(130, 3, 5, StartDt.Substring(2, 2));
                kc.TableText(130, 3, 6, StartDt.Substring(6, 2));
            }
            // The end date follows the same slicing into columns 7, 8 and 9 of row 3. The check
            // here is against an empty string, while the start date's check is against a single
            // space.
            String EndDt = System.Convert.ToString(clsCommon.EndDate());
            if (EndDt != "")
            {
                kc.TableText(130, 3, 7, EndDt.Substring(0, 2));
                kc.TableText(130, 3, 8, EndDt.Substring(2, 2));
                kc.TableText(130, 3, 9, EndDt.Substring(6, 2));
            }

            //Turnover for the period covered by theReturn
            ClsCalc CalutiObj = new ClsCalc();
            clsCommon Cmn = new clsCommon();

            // ndGoodsReturn adds the sales goods-return total from ClsCalc to the tax-free and
            // branch-transfer sale returns from ClsVAT. It prints in field 125 and is subtracted
            // to get field 126.
            double ndGoodsReturn = CalutiObj.SalesGoodsReturn() + objVATObj.vTaxFreeGoodsDetail("Sale") + objVATObj.vBranchConGoodsRetDetail("Sale");
            ntrnSales = 0;
            // nTaxPayable starts as the VAT collected on sales. It feeds field 131 further down.
            nTaxPayable = Convert.ToDouble(CalutiObj.CompSalesVATCollected()) + (ntrnSales);   

            nVATPaymentDPA = CalutiObj.InterStateSaleTotal();
            nVATPaymentVUDPA = CalutiObj.NetturnSalesAgTaxInc();

            // The sales/purchase summary row is read once here into the nn variables. Each stays 0
            // when no row exists. They later fill fields 132 and 138 to 141.
            TblData.Merge(dbr.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
            double nnDirectExport = 0;
            double nnSalesTaxFree = 0;
            double nnSalesExemptTurnover = 0;
            double nnSalesTransJobWork = 0;
            double nnSalesOthAllw = 0;
            if (TblData.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // nnDirectExport holds the nSalesBCTransfer column, and that value is what field
                // 132 prints.
                nnDirectExport=Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                nnSalesTransJobWork=Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                nnSalesOthAllw=Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                nnSalesTaxFree=Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString());
                nnSalesExemptTurnover = Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
            }

            // dblClientAmt starts as the sum of four ClsCalc sales totals: goods returns, net
            // turnover with tax included, the inter-state sale total and the taxable inter-state
            // total.
            dblClientAmt = Convert.ToDouble(CalObj.SalesGoodsReturn()) + Convert.ToDouble(CalObj.NetturnSalesAgTaxInc()) + Convert.ToDouble(CalObj.InterStateSaleTotal())+Convert.ToDouble(CalObj.TaxableInterStateTot());
            // The summary row is queried again after a Clear, so Rows[0] is a single fresh row.
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
            if (TblData.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // Four of the summary columns are added to the ClsCalc totals. Tax-free turnover
                // is not among them. For example, totals of 10000 plus branch transfer 500, job
                // work 200, other allowances 100 and exempt 300 give 11100.
                dblClientAmt = Convert.ToDouble(Convert.ToDouble(dblClientAmt) + Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString())+ Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
            }

            double nAmtSalesTax = 0;
            // nAmtSalesTax goes later to row 1, column 3 of table 113. The same column is read
            // again as n3RdCr in the credit section.
            TblData.Merge(dbr.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (TblData.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                nAmtSalesTax = Convert.ToDouble(TblData.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);              
            }
            TblData.Clear();
            ntrunOverRAB = 0;

            //Method For the Total of All nTax       
            TblData.Merge(dbr.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                ntrunOverRAB = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            ndCap = 0;
            // ndCap is the client amount plus VAT and CST collected, minus the output-tax sum just
            // read. For example, 11100 + 900 + 100 - 50 gives 12050.
            ndCap = Convert.ToDouble(dblClientAmt) + Convert.ToDouble(CalObj.CompSalesVATCollected()) + Convert.ToDouble(CalObj.CSTCollectedInterState()) - Convert.ToDouble(ntrunOverRAB);
            // Field 124 shows ndCap plus vatPay and the tax-free goods, tax-free and
            // branch-transfer sale details. The next statement adds the same amounts into ndCap,
            // so ndCap then equals what field 124 shows.
            kc.SetFieldText(124, clsCommon.NilReturn(Convert.ToString(Convert.ToDouble(ndCap) + Convert.ToDouble(objVATObj.vatPay()) + Convert.ToDouble(objVATObj.vTaxFreeGoodsDetail("Sale"))+Convert.ToDouble(objVATObj.vTaxFreeDetail("Sale"))
                   + Convert.ToDouble(objVATObj.vBranchConGoodsRetDetail("Sale")))));
            ndCap = Convert.ToDouble(ndCap) + Convert.ToDouble(objVATObj.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(objVATObj.vTaxFreeDetail("Sale")) + Convert.ToDouble(objVATObj.vatPay() + Program.val(objVATObj.vBranchConGoodsRetDetail("Sale") + ""));
            kc.SetFieldText(125, Convert.ToString( clsCommon.NilReturn(ndGoodsReturn)));
            // nSaleTax, field 126, is the field-124 total less the goods returns in field 125. For
            // example, 13000 - 1200 gives 11800. This value is the starting point of the balance
            // in field 130.
            nSaleTax = Convert.ToDouble(ndCap) - ndGoodsReturn;
            kc.SetFieldText(126, clsCommon.NilReturn(Convert.ToString(nSaleTax)));
            //Component wise Break up of Turn-over  
            ClsNetTaxTurn NetObj = new ClsNetTaxTurn();
            // nOnTrunOverVAT is the component turnover from ClsNetTaxTurn. It prints in fields 127
            // and 144 and is subtracted in the field 130 balance. Later it is reused for the
            // retail net turnover.
            nOnTrunOverVAT = NetObj.CompTurnOver();

            // Purchase returns from unregistered dealers are summed per nTaxIncluded group. Group
            // 0 adds nPurReturn only, group 1 adds nPurReturn plus the tax on it, and any other
            // group gives 0. The loop adds the groups together. For example, group 0 with 100 and
            // group 1 with 200 and tax 20 give 320, which goes into the purchase-return field 164.
            dtTemp = dbr.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0)))    from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID +
                                              " and  nReturnID = " + clsCommon.nReturnId + " Group by nTaxIncluded", "GetPurTax");
            double ndPurTaltax = 0;
            if (dtTemp.Rows.Count > 0)
            {
                for (int j = 0; j < dtTemp.Rows.Count; j++)
                {
                    ndPurTaltax += Convert.ToDouble(dtTemp.Rows[j][0]);
                }
            }
            // ndKacTax is kept as the raw result string of the tax-payable sum. It is converted
            // with Program.val only when it is added to field 170.
            string ndKacTax = dbr.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID +
                                              " and  nReturnID = " + clsCommon.nReturnId);
            double nLStotalINT = 0;
            double nTranoverExport = 0;
            TblData.Clear();

            // For periods 19 to 21, the inter-state figures are summed over every other period of
            // the same year and return (nPeriod <> current). Otherwise the current period's row is
            // read.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                TblData.Merge(dbr.setDataSet("SELECT Sum(nSalesExTurnover) as nSalesExTurnover,sum(nPurExportTurnoverH) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            else
            {
                TblData.Merge(dbr.setDataSet("SELECT nSalesExTurnover,nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            
            if (TblData.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                nLStotalINT = Convert.ToDouble(TblData.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"]);                
                nTranoverExport = Program.val(TblData.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"] + "");
            }
            double nGstotal = 0;
            double ndLessSubCont = 0;
            double ndLessNontaxable = 0;

            // The works-contract and lease turnovers from ClsNetTaxTurn are read before the
            // deductions below are taken off them.
            nGstotal = NetObj.CompTurnSaleOnWork();
            double nGstotalLease = NetObj.CompTurnSaleOnLease();

            double nLastotal = NetObj.CompTurnSaleSubLeaseWork();
            double nLastotalExempt = NetObj.CompTurnSaleSubLeaseWorkExce();
            kc.SetFieldText(127, Convert.ToString( clsCommon.NilReturn(nOnTrunOverVAT)));
            ndLessSubCont = 0;
            ndLessNontaxable = 0;
            TblData.Clear();
            // The Work row of tblOnGoing supplies the sub-contract and non-taxable deductions.
            // Both stay 0 when there is no such row.
            TblData.Merge(dbr.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Work'", "tblOnGoing"));
            if (TblData.Tables["tblOnGoing"].Rows.Count > 0)
            {
                ndLessSubCont = Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                ndLessNontaxable = Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            // Field 128 and nGstotal both become the net works turnover. For example, 5000 - 300 -
            // 200 gives 4500. Field 155 later prints this net value.
            kc.SetFieldText(128, Convert.ToString( clsCommon.NilReturn(nGstotal - ndLessSubCont - ndLessNontaxable)));
            nGstotal = nGstotal - ndLessSubCont - ndLessNontaxable;
            TblData.Clear();
            ndLessSubCont = 0;
            ndLessNontaxable = 0;
            double ndNetLease = 0;
            // The same deductions are read from the Lease row. The lookup starts from zeroed
            // values, so a missing Lease row does not reuse the Work figures.
            TblData.Merge(dbr.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Lease'", "tblOnGoing"));
            if (TblData.Tables["tblOnGoing"].Rows.Count > 0)
            {
                ndLessSubCont = Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                ndLessNontaxable = Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            kc.SetFieldText(129, Convert.ToString( clsCommon.NilReturn(nGstotalLease - ndLessSubCont - ndLessNontaxable)));
            // ndNetLease keeps the net lease turnover for the balance below and for field 160.
            ndNetLease = nGstotalLease - ndLessSubCont - ndLessNontaxable;
            // nLStotalINT, field 130, is the sale total of field 126 less the VAT turnover and the
            // net works and lease turnovers. For example, 11800 - (6000 + 4500 + 800) gives 500.
            // It is compared with ndKFAmt for field 143.
            nLStotalINT = (nSaleTax) - ((nOnTrunOverVAT) + (nGstotal) + (ndNetLease));

            kc.SetFieldText(130, Convert.ToString(nLStotalINT));    
            
            TblData.Clear();
            ntrunOverRAB = 0;
            // The output-tax sum is queried again after a Clear, so ntrunOverRAB again holds only
            // that sum.
            TblData.Merge(dbr.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                ntrunOverRAB = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            TblData.Clear();
            // Field 131 is the collected VAT plus vatPay, less the output-tax sum.
            kc.SetFieldText(131, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(nTaxPayable) + Convert.ToDouble(objVATObj.vatPay()) - Convert.ToDouble(ntrunOverRAB))));
            kc.SetFieldText(132, Convert.ToString( clsCommon.NilReturn(nnDirectExport)));
            kc.SetFieldText(133, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(CalObj.InterStateSaleTotal()) + Convert.ToDouble(CalObj.CSTCollectedInterState()) + Convert.ToDouble(CalObj.TaxableInterStateTot()))));           
            // getResult fetches one column of the current period's inter-state row directly,
            // without going through TblData.
            kc.SetFieldText(134, Convert.ToString(clsCommon.NilReturn(dbr.getResult("Select nSalesExTurnover from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            kc.SetFieldText(135, Convert.ToString(clsCommon.NilReturn(dbr.getResult("Select nSalesDirectImport from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            kc.SetFieldText(136, Convert.ToString( clsCommon.NilReturn(nLastotalExempt)));
            ndLessSubCont = 0;
            double ndKFAmt = 0;
            TblData.Clear();
            // This sum has no cNature filter, so field 137 adds the sub-contract deductions of
            // every tblOnGoing row for the period, Work and Lease alike.
            TblData.Merge(dbr.setDataSet("Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as TaxSum from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblOnGoing"));
            if (TblData.Tables["tblOnGoing"].Rows.Count > 0)
            {
                ndLessSubCont = Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["TaxSum"]);
            }
            kc.SetFieldText(137, Convert.ToString( clsCommon.NilReturn(ndLessSubCont)));
            kc.SetFieldText(138, Convert.ToString( clsCommon.NilReturn(nnSalesTaxFree)));
            kc.SetFieldText(139, Convert.ToString( clsCommon.NilReturn(nnSalesExemptTurnover)));
            kc.SetFieldText(140, Convert.ToString( clsCommon.NilReturn(nnSalesTransJobWork)));
            kc.SetFieldText(141, Convert.ToString( clsCommon.NilReturn(nnSalesOthAllw)));

            ndKFAmt = ndGoodsReturn + nTaxPayable + nnDirectExport + nLastotalExempt + nnSalesTaxFree + nnSalesExemptTurnover + nnSalesTransJobWork + nnSalesOthAllw;
            // Field 142 is filled from totals that GetSum reads back from the document itself,
            // from tables 103 and 200. The result therefore depends on the template's content and
            // on what was written before this point. The last assignment to field 142 is the one
            // that stays.
            kc.SetFieldText(142, Convert.ToString(Program.val(kc.GetSum(103, 3, 9, 11) + "") + Program.val(kc.GetSum(200, 3, 1, 6) + "")));
            ndKFAmt = Program.val(kc.GetSum(103, 3, 9, 11) + "") + Program.val(kc.GetSum(200, 3, 1, 6) + "");
            kc.SetFieldText(142, Convert.ToString(ndKFAmt));
            // Any non-zero difference between the field 130 balance and ndKFAmt goes to field 143
            // through NilReturn, whether it is positive or negative. Only an exact zero prints the
            // word NIL. For example, 500 - 300 gives 200.
            if (nLStotalINT - ndKFAmt > 0)
            {
               kc.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(nLStotalINT - ndKFAmt)));
            }
            else if (nLStotalINT - ndKFAmt < 0)
            {
                kc.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(nLStotalINT - ndKFAmt)));
            }
            else
            {
                kc.SetFieldText(143, "NIL");
            }
            kc.SetFieldText(144, Convert.ToString(nOnTrunOverVAT));
            TblData.Clear();
            // The sale-output row drives the retail and second-hand section, fields 145 to 154.
            TblData.Merge(dbr.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSaleoutput"));
            if (TblData.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                kc.SetFieldText(145, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()));
                kc.SetFieldText(146, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()));
                kc.SetFieldText(147, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString()));
                nSaleTax = 0;
                // These columns go through Convert.ToInt32 on their text. Text with a decimal
                // point, or an empty value, throws FormatException. nOnTrunOverVAT is reused here
                // as total turnover minus sales returns and allowances. For example, 1000 - (100 +
                // 50) gives 850.
                nSaleTax = Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString())
                                          + Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                nOnTrunOverVAT = 0;
                nOnTrunOverVAT = Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()) - Convert.ToInt32(nSaleTax);
                // A net of zero or below prints NIL rather than the number.
                if (nOnTrunOverVAT > 0)
                {
                    kc.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(nOnTrunOverVAT)));
                }
                else
                {
                    kc.SetFieldText(148, "NIL");
                }
                kc.SetFieldText(149, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString()));
                kc.SetFieldText(150, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString()));
                kc.SetFieldText(151, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()));
                kc.SetFieldText(152, clsCommon.NilReturn(TblData.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString()));
                ntrnSales = 0;
                // ntrnSales is reused as the second-hand net turnover, total minus sales returns.
                // It prints NIL when it is not positive.
                ntrnSales = Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()) - Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                if (ntrnSales > 0)
                {
                    kc.SetFieldText(153, Convert.ToString(clsCommon.NilReturn(ntrnSales)));
                }
                else
                {
                    kc.SetFieldText(153, "NIL");
                }
                nTrunOverSHV = 0;
                // Field 154 adds the retail net, the second-hand net, and the restaurant and baker
                // totals. For example, 850 + 200 + 300 + 150 gives 1500. The sum passes through
                // CheckNegative before NilReturn.
                nTrunOverSHV = nOnTrunOverVAT + ntrnSales + Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString())
                                                                           + Convert.ToInt32(TblData.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                kc.SetFieldText(154, Convert.ToString( clsCommon.NilReturn(clsCommon.CheckNegative(nTrunOverSHV))));               
            }
            else
            {
                // With no sale-output row, fields 145 to 153 are set to NIL. Field 154 is not
                // written in that case.
                kc.SetFieldText(145, "NIL");
                kc.SetFieldText(146, "NIL");
                kc.SetFieldText(147, "NIL");
                kc.SetFieldText(148, "NIL");
                kc.SetFieldText(149, "NIL");
                kc.SetFieldText(150, "NIL");
                kc.SetFieldText(151, "NIL");
                kc.SetFieldText(152, "NIL");
                kc.SetFieldText(153, "NIL");
            }
            TblData.Clear();
            // Field 155 prints the net works turnover computed earlier, not a column of this row.
            TblData.Merge(dbr.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature='Work'", "tblOnGoing"));
            if (TblData.Tables["tblOnGoing"].Rows.Count > 0)
            {
                kc.SetFieldText(155, Convert.ToString( clsCommon.NilReturn(nGstotal)));
                kc.SetFieldText(156, clsCommon.NilReturn(TblData.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()));
                kc.SetFieldText(157, clsCommon.NilReturn(TblData.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()));
                kc.SetFieldText(158, clsCommon.NilReturn(TblData.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                double nLastotal6 = 0;
                // Field 159 is the net works turnover less the exempt turnover and both
                // deductions. For example, 4500 - 500 - 100 - 0 gives 3900.
                nLastotal6 = Convert.ToDouble(nGstotal) - Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) - Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString())
                                                                              - Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                kc.SetFieldText(159, Convert.ToString( clsCommon.NilReturn(nLastotal6)));
            }
            else
            {              
                kc.SetFieldText(155, "NIL");
                kc.SetFieldText(156, "NIL");
                kc.SetFieldText(157, "NIL");
                kc.SetFieldText(158, "NIL");
                kc.SetFieldText(159, "NIL");
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature='Lease'", "tblOnGoing"));
            if (TblData.Tables["tblOnGoing"].Rows.Count > 0)
            {
                kc.SetFieldText(160, Convert.ToString(clsCommon.NilReturn(ndNetLease)));
                kc.SetFieldText(161, clsCommon.NilReturn(TblData.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()));
                // For leases, only the exempt turnover is taken off the net lease figure. For
                // example, 800 - 100 gives 700 in field 162.
                double nLastotal6 = Convert.ToDouble(ndNetLease) - Convert.ToDouble(TblData.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                kc.SetFieldText(162, Convert.ToString(clsCommon.NilReturn(nLastotal6)));
            }
            else
            {
                kc.SetFieldText(160, "NIL");
                kc.SetFieldText(161, "NIL");
                kc.SetFieldText(162, "NIL");
            }
            double ndPurTotal = 0;
            double nPurchaseOthExmptTurnover = 0;
            // Field 164 totals purchase returns: ClsCalc goods returns, the ClsVAT tax-free,
            // branch-transfer and inter-state goods returns, and the unregistered-dealer returns
            // summed earlier.
            kc.SetFieldText(164, Convert.ToString(clsCommon.NilReturn(
                                                                    CalObj.PurchaseGoodsReturn()+
                                                                    objVATObj.vTaxFreeGoodsDetail("Purchase")+
                                                                    objVATObj.vBranchConGoodsRetDetail("Purchase")+
                                                                    objVATObj.vTaxInterStateGoodsReturn()+Program.val(ndPurTaltax + "")
                                                                     ))); //PurRet Value
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (TblData.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                kc.SetFieldText(165, Convert.ToString( clsCommon.NilReturn(TblData.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                kc.SetFieldText(166, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));

                // nPurchaseOthExmptTurnover stays 0 when there is no inter-state row. It is added
                // into field 167 just after this block.
                nPurchaseOthExmptTurnover = Program.val(TblData.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"] + "");

                kc.SetFieldText(168, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]))));
            }
            else
            {
                kc.SetFieldText(165, "NIL");
                kc.SetFieldText(166, "NIL");
                kc.SetFieldText(167, "NIL");
                kc.SetFieldText(168, "NIL");
            }
            // Field 167 gets its final value here on both paths. This replaces the NIL from the
            // else branch and the period tick from the header.
            kc.SetFieldText(167, Convert.ToString(clsCommon.NilReturn(nPurchaseOthExmptTurnover + objVATObj.vTaxInterStateNetTurnDetail())));
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (TblData.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                kc.SetFieldText(169, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                // Field 170 adds the unregistered-dealer tax payable, read earlier as text, to the
                // purchases from unregistered dealers.
                kc.SetFieldText(170, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]) + Program.val(ndKacTax))));
                kc.SetFieldText(171, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                kc.SetFieldText(172, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                kc.SetFieldText(173, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                kc.SetFieldText(174, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));
            }
            else
            {
                kc.SetFieldText(169, "NIL");
                kc.SetFieldText(170, "NIL");
                kc.SetFieldText(171, "NIL");
                kc.SetFieldText(172, "NIL");
                kc.SetFieldText(173, "NIL");
                kc.SetFieldText(174, "NIL");
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (TblData.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                ndPurTotal = Convert.ToDouble(TblData.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }
            TblData.Clear();
            // The direct-import, high-seas and branch-transfer purchases are added to the total
            // from the summary row. Without an inter-state row, ndPurTotal keeps only the
            // summary-row total.
            TblData.Merge(dbr.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (TblData.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                ndPurTotal = Convert.ToDouble(ndPurTotal) + Convert.ToDouble(TblData.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }
            TblData.Clear();

            
            // For periods 19 to 21, the inter-state columns are summed over the other periods and
            // grouped by nId. That can give several rows, and only Rows[0] is used below.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                TblData.Merge(dbr.setDataSet("SELECT nId,Sum(nSalesBrTrans) as nSalesBrTrans,Sum(nSalesExTurnover) as nSalesExTurnover,Sum(nSalesDirectImport) as nSalesDirectImport,Sum(nSalesOutState) as nSalesOutState,Sum(nSalesTurnoverAgCE) as nSalesTurnoverAgCE,Sum(nSalesTurnoverAgI) as nSalesTurnoverAgI,Sum(nSalesTurnoverAgJ) as nSalesTurnoverAgJ,Sum(nSalesTurnoverExmpt) as nSalesTurnoverExmpt,Sum(nSalesOthExmptTurnover) as nSalesOthExmptTurnover,Sum(nPurchaseBrTrans) as nPurchaseBrTrans,Sum(nPurchaseDirectImport) as nPurchaseDirectImport,Sum(nPurchaseHighSeas) as nPurchaseHighSeas,Sum(nPurchaseOthExmptTurnover) as nPurchaseOthExmptTurnover,Sum(nPurchaseTaxInterState) as nPurchaseTaxInterState, Sum(nPurExportTurnoverH) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nId", "tblInterStateTurnover"));
            }
            else
            {
                TblData.Merge(dbr.setDataSet("SELECT * from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            if (TblData.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                // Row 9 of table 113 gets the export-turnover purchases. Row 8 gets the
                // inter-state tax purchases plus other exempt purchases.
                kc.TableText(113, 9, 3, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString())));
                double nPurchaseTaxInterState = Convert.ToDouble(TblData.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"]);
                nPurchaseOthExmptTurnover= Convert.ToDouble(TblData.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"]);
                nPurchaseTaxInterState = nPurchaseTaxInterState + nPurchaseOthExmptTurnover;
                kc.TableText(113, 8, 3, nPurchaseTaxInterState +"");
            }
            // ClsCalc's tax-included purchases and goods returns, and the ClsVAT inter-state net
            // turnover, complete the total purchases printed in field 175.
            ndPurTotal = Convert.ToDouble(ndPurTotal) + Convert.ToDouble(CalObj.PurchaseTaxIncluded()) + Convert.ToDouble(CalObj.PurchaseGoodsReturn()) + Convert.ToDouble(objVATObj.vTaxInterStateNetTurnDetail());

            kc.SetFieldText(175, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(ndPurTotal))));
            kc.SetFieldText(176, Convert.ToString( clsCommon.NilReturn(Convert.ToDouble(CalObj.PurchaseNetTaxTurn() + Convert.ToDouble(CalObj.PurchaseTaxIncluded())))));
            TblData.Clear();
            // Both sums read column 3 of table 113 back from the document. The second call covers
            // rows 16 and 17, and row 17 is the cell written just before. So the two statements
            // must stay in this order, and both depend on cells filled above.
            kc.TableText(113, 17, 3,Convert.ToString(clsCommon.NilReturn( Convert.ToDouble(kc.GetSum(113, 3, 3, 16) + ""))));
            kc.TableText(113, 4, 3,Convert.ToString( clsCommon.NilReturn(kc.GetSum(113, 3, 16, 17))));
            double ndPurTax = 0;
            // ndKFAmt is reset here and rebuilt further down as the credit total. After the
            // reduction block it equals ndsub.
            ndKFAmt = 0;
            double ndLStotalPur = 0; ndPurTax = 0;
            TblData.Clear();
            kc.TableText(113, 1, 3, Convert.ToString(clsCommon.NilReturn(nAmtSalesTax)));
            TblData.Clear();
            int i1 = 2;
            // At most five rate lines are taken, in nID order. Fields 177 and 178 total only these
            // rows.
            TblData.Merge(dbr.setDataSet("Select TOP 5  nRate as `nRate`,nNetPurchases,nNetTax from tblPurchaseRegister where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " order by nID", "tblPurchaseRegister"));
            if (TblData.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                for (int j = 0; j < TblData.Tables["tblPurchaseRegister"].Rows.Count; j++)
                {
                    // For each register row, the selection is placed in row i1, column 4 of table
                    // 116, and a row is inserted after it. Row i1 is then filled, so the table
                    // grows with the data.
                    kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(116).Cells.GetItem(i1, 4).Start;
                    kc.ctl.Tables.GetItem(116).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kc.TableText(116, i1, 1, (j + 1) + ".)");
                    kc.TableText(116, i1, 2, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblPurchaseRegister"].Rows[j]["nRate"].ToString())) + "%");
                    kc.TableText(116, i1, 3, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblPurchaseRegister"].Rows[j]["nNetPurchases"].ToString())));
                    kc.TableText(116, i1, 4, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblPurchaseRegister"].Rows[j]["nNetTax"].ToString())));
                    ndLStotalPur += Program.val(TblData.Tables["tblPurchaseRegister"].Rows[j]["nNetPurchases"] + "");
                    ndPurTax += Program.val(TblData.Tables["tblPurchaseRegister"].Rows[j]["nNetTax"] + "");
                    i1 = i1 + 1;
                }
                // After n rows, i1 is 2 + n, and TOTAL goes one row further down. For example,
                // three rows fill rows 2 to 4, i1 ends at 5, TOTAL lands in row 6, and the sums
                // cover rows 2 to 5. With no register rows, nothing is written to table 116.
                kc.TableText(116, i1 + 1, 2, "TOTAL");
                kc.TableText(116, i1 + 1, 3, Convert.ToString(clsCommon.NilReturn(kc.GetSum(116, 3, 2, i1))));
                kc.TableText(116, i1 + 1, 4, Convert.ToString(clsCommon.NilReturn(kc.GetSum(116, 4, 2, i1))));
            }
            kc.SetFieldText(177, Convert.ToString(clsCommon.NilReturn(ndLStotalPur)));
            kc.SetFieldText(178, Convert.ToString(clsCommon.NilReturn(ndPurTax)));
            // These defaults fill fields 185, 186, 192 and 193 with the unreduced totals. They
            // stay when there is no reduction row and are overwritten when one exists.
            double nPurNetTrunOver = ndLStotalPur;
            double nVATPayment = ndPurTax;
            double ndsub = nVATPayment;
            kc.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(nPurNetTrunOver)));
            kc.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(nVATPayment)));
            kc.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(ndsub)));
            kc.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(ndsub)));
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblReductionCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReductionCredit"));
            if (TblData.Tables["tblReductionCredit"].Rows.Count > 0)
            {
                kc.SetFieldText(179, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString())));
                kc.SetFieldText(180, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString())));
                kc.SetFieldText(181, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString())));
                kc.SetFieldText(182, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString())));
                kc.SetFieldText(183, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString())));
                kc.SetFieldText(184, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString())));
                // The net purchase and net tax figures subtract the three reduction amounts. For
                // example, purchases 10000 less 500 + 200 + 300 give 9000.
                nPurNetTrunOver = ndLStotalPur - (Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess531"]) + Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess532"]) +
                                                       Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nPurLess53"]));
                nVATPayment = ndPurTax - (Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"]) + Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"]) +
                                                                  Convert.ToDouble(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"]));
                kc.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(nPurNetTrunOver)));
                kc.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(nVATPayment)));
                kc.SetFieldText(187, "NIL");
                kc.SetFieldText(188, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString())));
                kc.SetFieldText(189, "NIL");
                kc.SetFieldText(190, Convert.ToString(clsCommon.NilReturn(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString())));
                kc.SetFieldText(191, Convert.ToString(clsCommon.NilReturn(nPurNetTrunOver)));
                // Convert.ToInt32 on these adjustment values rounds fractions to the nearest whole
                // number, with ties going to the even number. ndsub is the reduced tax plus
                // additions minus subtractions. For example, 1200 + 50 - 20 gives 1230.
                ndsub = nVATPayment + (Convert.ToInt32(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"]) - Convert.ToInt32(TblData.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"]));
                kc.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(ndsub)));
                kc.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(ndsub)));
            }
            else
            {
                // Without a reduction row, fields 179 to 183 are set to NIL. Fields 184 to 193
                // keep their defaults or template text.
                for (i = 179; i < 184; i++)
                {
                    kc.SetFieldText(i, "NIL");
                }
            }
            // ndKFAmt was zeroed before the purchase table, so it now holds exactly ndsub, the
            // eligible purchase tax. This starts the credit total.
            ndKFAmt += ndsub;
            //Assessment
            ClsVAT ObjVat = new ClsVAT();
            double ndCreditbf = 0;
            double nAdvEntTax = 0;
            double n3RdCr = 0;
            double ndAdjMVAT = 0;
            double nEagerPayable = 0;
            double nIntPayable = 0;
            double ndExcessCredck = 0;
            TblData.Clear();
            //Sale Output
            double ndSaleoutTrf = 0;
            double ndRBSalesInvTotal = 0;
            double ndRBSalesOutTotal = 0;
            double ndRBLessSubOnGoingTotal = 0;
            // Tax payable in the output section sums three sources: invoice-wise sales VAT,
            // sale-output detail tax and ongoing-contract detail tax. Each is 0 when nothing
            // matches. The total goes to field 202 and seeds ndSaleoutTrf.
            TblData.Merge(dbr.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                ndRBSalesInvTotal = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                ndRBSalesOutTotal = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));
            if (TblData.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                ndRBLessSubOnGoingTotal = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }
            TblData.Clear();
            ndSaleoutTrf = Convert.ToDouble(ndRBSalesInvTotal) + Convert.ToDouble(ndRBSalesOutTotal) + Convert.ToDouble(ndRBLessSubOnGoingTotal);
            kc.SetFieldText(202, Convert.ToString(clsCommon.NilReturn(ndSaleoutTrf)));
            kc.SetFieldText(204, Convert.ToString(clsCommon.NilReturn(cmnObj.CalOfAdsutmentTowardsCST())));
            kc.SetFieldText(195, Convert.ToString( ObjVat.VATTaxChallanAmount()));
            kc.SetFieldText(198, Convert.ToString(clsCommon.NilReturn(ObjVat.VATDetailRAO())));
            // The advance challan amount and the RAO adjustment are added to the credit total.
            // Field 200 shows this interim figure, and it is replaced when an input-credit row
            // exists.
            ndKFAmt = ndKFAmt + ObjVat.VATTaxChallanAmountAdvance2313() + ObjVat.VATDetailRAO();
            kc.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(ndKFAmt)));
            TblData.Clear();
            // Every input-credit column here goes through Convert.ToInt32 on its text, so each
            // must hold whole-number text. An empty or fractional value throws FormatException.
            TblData.Merge(dbr.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInputTaxCredit"));
            double ndExcessCredit = 0; double ndTaxTCS = 0; int l; double nndTaxColtAtSource = 0; 
            if (TblData.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                ndCreditbf = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                ndExcessCredit = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                nAdvEntTax = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                ndTaxTCS = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                n3RdCr = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                ndAdjMVAT = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                nEagerPayable = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                nIntPayable = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                ndExcessCredck = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                nndTaxColtAtSource = Convert.ToInt32(TblData.Tables["tblInputTaxCredit"].Rows[0]["nTaxColtAtSource"].ToString());
                kc.TableText(120, 9, 3, Convert.ToString(clsCommon.NilReturn(nndTaxColtAtSource)));
                kc.TableText(120, 19, 3, Convert.ToString(clsCommon.NilReturn(nIntPayable)));
                kc.SetFieldText(194, Convert.ToString(clsCommon.NilReturn(ndCreditbf)));
                kc.TableText(120, 8, 3, Convert.ToString(clsCommon.NilReturn(nAdvEntTax)));
                kc.SetFieldText(196, Convert.ToString(clsCommon.NilReturn(ndExcessCredit)));
                kc.SetFieldText(197, Convert.ToString(clsCommon.NilReturn(nAdvEntTax)));
                kc.SetFieldText(199, Convert.ToString(clsCommon.NilReturn(ndTaxTCS)));
                // The credit total adds the excess credit, advance entry tax, tax deducted and
                // credit brought forward to the purchase tax and challan amounts already in
                // ndKFAmt.
                ndKFAmt = ndKFAmt + ndExcessCredit + nAdvEntTax + ndTaxTCS + ndCreditbf;
                kc.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(ndKFAmt)));
                kc.SetFieldText(201, "NIL");
                kc.SetFieldText(203, Convert.ToString(clsCommon.NilReturn(ndAdjMVAT)));
                kc.SetFieldText(205, Convert.ToString(clsCommon.NilReturn(nEagerPayable)));
                kc.SetFieldText(206, Convert.ToString(clsCommon.NilReturn(n3RdCr)));
                kc.SetFieldText(207, Convert.ToString(clsCommon.NilReturn(nIntPayable)));
                // ndSaleoutTrf becomes the total payable: output tax plus MVAT adjustment, entry
                // tax payable, interest, the CST adjustment and the sales-tax amount.
                ndSaleoutTrf = Convert.ToDouble(ndAdjMVAT) + Convert.ToDouble(nEagerPayable) + Convert.ToDouble(nIntPayable) +Convert.ToDouble(ndSaleoutTrf)
                        + Convert.ToDouble(cmnObj.CalOfAdsutmentTowardsCST() + Convert.ToDouble(n3RdCr));
                kc.SetFieldText(208, Convert.ToString(clsCommon.NilReturn(ndSaleoutTrf)));
                // A larger credit prints the excess in field 209 and NIL in field 210. Otherwise
                // the amount due goes to both fields 210 and 213. For example, credit 1200 against
                // payable 1000 prints 200 in field 209.
                if (ndKFAmt > ndSaleoutTrf)
                {
                    kc.SetFieldText(209, Convert.ToString(clsCommon.NilReturn(ndKFAmt - ndSaleoutTrf)));
                    kc.SetFieldText(210, "NIL");
                }
                else
                {
                    kc.SetFieldText(209, "NIL");
                    kc.SetFieldText(210, Convert.ToString(clsCommon.NilReturn(ndSaleoutTrf - ndKFAmt)));
                    kc.SetFieldText(213, Convert.ToString(clsCommon.NilReturn(ndSaleoutTrf - ndKFAmt)));
                }
                kc.SetFieldText(211, Convert.ToString(clsCommon.NilReturn(ndExcessCredck)));
                double ndSsAdj = Convert.ToDouble(Cmn.CalOfAdsutmentTowardsCST());
                ndCap = 0;
                // ndCap is reused as the credit left after the part carried forward. For example,
                // 1200 - 1000 - 150 gives 50. It passes through CheckNegative before reaching
                // field 212.
                ndCap = Convert.ToDouble(ndKFAmt - ndSaleoutTrf) - Convert.ToDouble(ndExcessCredck);
                kc.SetFieldText(212, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(ndCap))));
                kc.SetFieldText(214, Convert.ToString(clsCommon.NilReturn(ObjVat.VATTaxChallanAmountRAndC())));
                kc.SetFieldText(215, Convert.ToString(clsCommon.NilReturn(ObjVat.VATTaxChallanAmountFresh())));
            }
            else
            {                
                // Without an input-credit row, fields 194, 196, 197 and 205 to 215 are set to NIL.
                // Field 200 keeps the interim credit total.
                kc.SetFieldText(194, "NIL");
                kc.SetFieldText(196, "NIL");
                kc.SetFieldText(197, "NIL");
                for (l = 205; l < 216; l++)
                {
                    kc.SetFieldText(l, "NIL");
                }
            }
            TblData.Clear();
            double ndChallan = 0, ndRAOvat = 0;
            // Only VAT-nature challans fill table 122.
            TblData.Merge(dbr.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxChallanDtl"));
            int i2 = 2;
            if (TblData.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            {
                for (int j = 0; j < TblData.Tables["tblVATTaxChallanDtl"].Rows.Count; j++)
                {
                    // Each challan inserts a row after row i2 - 1 of table 122 and fills row i2.
                    // The amount column shows the deposit plus interest. For example, 1000 + 25
                    // gives 1025. ndChallan sums the same figures.
                    kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(122).Cells.GetItem(i2 - 1, 5).Start;
                    kc.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kc.TableText(122, i2, 1, TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["cChallanNo"].ToString());
                    kc.TableText(122, i2, 2, (Program.val(TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["nAmtDeposited"].ToString() + "")
                                              + Program.val(TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["nIntAmount"].ToString() + "")) + "");
                    kc.TableText(122, i2, 3, TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["cDateofPayment"].ToString());
                    kc.TableText(122, i2, 4, TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["cNameofBank"].ToString());
                    kc.TableText(122, i2, 5, TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["cNameofBranch"].ToString());
                    ndChallan = ndChallan + Program.val(TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["nAmtDeposited"] + "")
                                                                     + Program.val(TblData.Tables["tblVATTaxChallanDtl"].Rows[j]["nIntAmount"] + "");
                     i2 = i2 + 1;
                }
                // The challan total goes to column 2 of the row after the last filled one.
                kc.TableText(122, i2, 2, Convert.ToString(clsCommon.NilReturn(ndChallan)));
            }
            else
            {
                // With no challans, two rows are inserted: the first shows NIL as the amount, and
                // the second shows a Total label with NIL.
                kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(122).Cells.GetItem(i2 - 1, 5).Start;
                kc.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kc.TableText(122, i2, 2, "NIL");
                i2 = i2 + 1;
                kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(122).Cells.GetItem(i2 - 1, 5).Start;
                kc.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kc.TableText(122, i2, 1, "Total");
                kc.TableText(122, i2, 2, "NIL");
            }
            
            TblData.Clear();
            // RAO adjustments for VAT fill table 124 the same way as the challans: one inserted
            // row per record, then a Total row.
            TblData.Merge(dbr.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
            int i3 = 2;
            if (TblData.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                ndRAOvat = 0;
                for (int j = 0; j < TblData.Tables["tblVATTaxRAODetails"].Rows.Count; j++)
                {
                    kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(124).Cells.GetItem(i3 - 1, 3).Start;
                    kc.ctl.Tables.GetItem(124).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kc.TableText(124, i3, 1, TblData.Tables["tblVATTaxRAODetails"].Rows[j]["cRAONo"].ToString());
                    kc.TableText(124, i3, 2, clsCommon.NilReturn(TblData.Tables["tblVATTaxRAODetails"].Rows[j]["nAmtAdj"].ToString()));
                    kc.TableText(124, i3, 3, TblData.Tables["tblVATTaxRAODetails"].Rows[j]["cDateofPaymentRAO"].ToString());
                    ndRAOvat = ndRAOvat + Convert.ToDouble(TblData.Tables["tblVATTaxRAODetails"].Rows[j]["nAmtAdj"].ToString());
                    i3 = i3 + 1;
                }                                
                kc.TableText(124, i3, 1, "Total");
                kc.TableText(124, i3, 2, Convert.ToString(clsCommon.NilReturn(ndRAOvat)));
            }
            else
            {
                // With no RAO records, two rows are inserted: one with NIL as the amount and one
                // with the Total label and NIL.
                kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(124).Cells.GetItem(i3 - 1, 3).Start;
                kc.ctl.Tables.GetItem(124).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kc.TableText(124, i3, 2, "NIL");
                i3 = i3 + 1;
                kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(124).Cells.GetItem(i3 - 1, 3).Start;
                kc.ctl.Tables.GetItem(124).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kc.TableText(124, i3, 1, "Total");
                kc.TableText(124, i3, 2, "NIL");
            }
            double nLCstLh = 0;
            double nLcstL = 0;
            double nLTOLLessSub1 = 0;
            double nLTOLLessSub2 = 0;
            double nLTOLLessSub3 = 0;
            double nLTOLLessSub4 = 0;
            double nLTOLtaxAmt1 = 0, nLTOLtaxAmt2 = 0, nLTOLNetTaxAmt1 = 0;
            double nLTOLNetTaxAmt2 = 0, nLTOLNetTaxAmt3 = 0, nLTOLNetTaxAmt4 = 0;
            double nGSTtaxAmount = 0, nLEAtaxAmount = 0, nLTOLAmt1 = 0, nLTOLAmt2 = 0;
            double sTOLAmt3 = 0, nLTOLAmt4 = 0;
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt,IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt   from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=12.5", "tblOnGoingDtl"));
            if (TblData.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                nGSTtaxAmount = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
                nLTOLtaxAmt1 = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["TaxAmt"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=8", "tblOnGoingDtl"));
            if (TblData.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                nLEAtaxAmount = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
                nLTOLtaxAmt2 = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["TaxAmt"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=4", "tblOnGoingDtl"));
            if (TblData.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                nLcstL = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
                nLTOLNetTaxAmt3 = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["TaxAmt"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as TaxAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=5", "tblOnGoingDtl"));
            if (TblData.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                nLCstLh = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
                nLTOLNetTaxAmt4 = Convert.ToDouble(TblData.Tables["tblOnGoingDtl"].Rows[0]["TaxAmt"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=12.5", "tblSalesWithinInvoice"));
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nLTOLAmt1 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
                nLTOLNetTaxAmt1 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nVATPayable"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=8", "tblSalesWithinInvoice"));
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nLTOLAmt2 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
                nLTOLNetTaxAmt2 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nVATPayable"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=4", "tblSalesWithinInvoice"));
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                sTOLAmt3 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
                nLTOLNetTaxAmt3 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nVATPayable"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=5", "tblSalesWithinInvoice"));
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                nLTOLAmt4 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
                nLTOLNetTaxAmt4 = Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[0]["nVATPayable"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=12.5", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nLTOLLessSub1 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
                nLTOLNetTaxAmt1 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nTax"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=8", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nLTOLLessSub2 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
                nLTOLNetTaxAmt2 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nTax"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=4", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nLTOLLessSub3 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
                nLTOLNetTaxAmt3 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nTax"].ToString());
            }
            TblData.Clear();
            TblData.Merge(dbr.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=5", "tblSaleoutputDetails"));
            if (TblData.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                nLTOLLessSub4 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
                nLTOLNetTaxAmt4 = Convert.ToDouble(TblData.Tables["tblSaleoutputDetails"].Rows[0]["nTax"].ToString());
            }
            int i4 = 2;
            TblData.Clear();
            // Sales at each rate are gathered from three sources. Invoice sales are tagged 'A';
            // ongoing-contract details and sale-output details are tagged 'B'. The outer query
            // groups by rate and sums amount and tax. UNION drops rows that match in every column,
            // so an identical rate, amount, tax and tag from the two 'B' sources counts once. For
            // example, invoices at 12.5 with 1000 and tax 125, plus ongoing 12.5 with 400 and tax
            // 50, give one line: 12.5%, 1400, 175.
            TblData.Merge(dbr.setDataSet("select  first(Rate) as `MRATE`,sum(amt) as `MAMT`,sum(tax) as `MTAX`,first(A) as Tmp   from(Select T1.nRate as `RATE`,SUM(T1.nNetTurnOver) as `AMT`,SUM(T1.nVatPayable) as `TAX`,'A' as A  from tblSalesWithinInvoice as T1  where T1.ncodeNo= " + clsCommon.vCodeNo + " and T1.nFinYear =" + clsCommon.nFyear + " and T1.nPeriod=" + clsCommon.nPeriodID + "  and T1.nReturnID =" + clsCommon.nReturnId + "  Group by  T1.nRate union select T2.nRate as `RATE`,SUM(T2.nAmount)  as `AMT`,SUM(T2.nTaxAmount) as `TAX`,'B' as A  from tblOnGoingDtl  as T2 where T2.ncodeNo= " + clsCommon.vCodeNo + " and T2.nFinYear =" + clsCommon.nFyear + " and T2.nPeriod=" + clsCommon.nPeriodID + "  and T2.nReturnID =" + clsCommon.nReturnId + "  Group by  T2.nRate union select T3.nRates as `RATE`,SUM(T3.nSalesAmt)  as `AMT`,SUM(T3.nTax) as `TAX`,'B' as A  from tblSaleoutputDetails  as T3 where T3.ncodeNo= " + clsCommon.vCodeNo + " and T3.nFinYear =" + clsCommon.nFyear + " and T3.nPeriod=" + clsCommon.nPeriodID + "  and T3.nReturnID =" + clsCommon.nReturnId + "  Group by  T3.nRates)Asec group by rate", "tblSalesWithinInvoice"));
            // The merge reuses the table name tblSalesWithinInvoice. After the Clear, its rows are
            // only this query's rows, and the MRATE, MAMT and MTAX columns are added to the kept
            // schema.
            if (TblData.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                for (int j = 0; j < TblData.Tables["tblSalesWithinInvoice"].Rows.Count; j++)
                {
                    // Each rate line inserts a row after row i4 of table 112 and fills row i4,
                    // starting at row 2.
                    kc.ctl.Selection.Start = kc.ctl.Tables.GetItem(112).Cells.GetItem(i4, 4).Start;
                    kc.ctl.Tables.GetItem(112).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kc.TableText(112, i4, 1, (j + 1) + ".)");
                    kc.TableText(112, i4, 2, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(TblData.Tables["tblSalesWithinInvoice"].Rows[j]["MRATE"].ToString()) + "%")));
                    kc.TableText(112, i4, 3, clsCommon.NilReturn(TblData.Tables["tblSalesWithinInvoice"].Rows[j]["MAMT"].ToString()));
                    kc.TableText(112, i4, 4, clsCommon.NilReturn(TblData.Tables["tblSalesWithinInvoice"].Rows[j]["MTAX"].ToString()));
                    i4 = i4 + 1;
                }
            }
            // The TOTAL row is written even when no rate line exists. In that case i4 is still 2,
            // so TOTAL goes to row 3 and sums rows 2 to 2.
            kc.TableText(112, i4 + 1, 2, "TOTAL");
            kc.TableText(112, i4 + 1, 3, Convert.ToString(clsCommon.NilReturn(kc.GetSum(112, 3, 2, i4))));
            kc.TableText(112, i4 + 1, 4, Convert.ToString(clsCommon.NilReturn(kc.GetSum(112, 4, 2, i4))));
            //Footer
            string CompName = "", StrFooter = "";
            TblData.Clear();
            // The first option row's nID picks the consultant whose firm name fills field 500 and
            // whose name and phone build the footer.
            TblData.Merge(dbr.setDataSet("Select * from tblOption ", "tblOption"));
            if (TblData.Tables["tblOption"].Rows.Count > 0)
            {
                TblData.Merge(dbr.setDataSet("Select * from tblConsultant where nID = " + TblData.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (TblData.Tables["tblConsultant"].Rows.Count > 0)
                {
                    kc.SetFieldText(500, TblData.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    CompName = TblData.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    StrFooter = TblData.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }
            }
            string stDash = "";
            // The phone separator is added only when a phone number exists. Without one, the
            // footer is the firm name, the tabs and "Page No.".
            if (StrFooter != "")
            {
                stDash = " -- Ph: ";
            }    

            DataTable dt = new DataTable();
            double totTrunOver = 0;
            // Purchases from unregistered dealers fill table 119 from row 2, one row per record.
            // Unlike tables 112, 116, 122 and 124, no rows are inserted here.
            dt = dbr.Execute("select nRecID, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and " +
                                        " nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " ", "TblGetData");
            if (dt.Rows.Count > 0)
            {
                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    kc.TableText(119, i + 2, 2, clsCommon.NilReturn(dt.Rows[i]["nRate"].ToString()));
                    kc.TableText(119, i + 2, 3, clsCommon.NilReturn(dt.Rows[i]["nNetPur"].ToString()));
                    // The tax column is the rate as a percentage of net purchases. For example,
                    // rate 5 on 2000 gives 100.
                    totTrunOver = (Convert.ToDouble(dt.Rows[i]["nRate"]) / 100) * Convert.ToDouble(dt.Rows[i]["nNetPur"]);
                    kc.TableText(119, i + 2, 4, clsCommon.NilReturn(totTrunOver));
                }
                // After the loop, i equals the record count, so TOTAL goes to row count + 3 and
                // the sums cover rows 2 to count + 2. For example, three records fill rows 2 to 4,
                // and TOTAL lands in row 6.
                kc.TableText(119, i + 3, 2, "TOTAL");
                kc.TableText(119, i + 3, 3, Convert.ToString(clsCommon.NilReturn(kc.GetSum(119, 3, 2, i + 2))));
                kc.TableText(119, i + 3, 4, Convert.ToString(clsCommon.NilReturn(kc.GetSum(119, 4, 2, i + 2))));
            }
            ClsVAT ObjectVAT = new ClsVAT();
            // The late fee from ClsVAT goes to row 20, column 3 of table 120. It is written
            // without NilReturn, like a few other figures here.
            kc.TableText(120, 20, 3, Convert.ToString(ObjectVAT.VATTaxLateFeeAmount()));
            // The first-page footer text is the firm name, the optional phone separator and
            // number, tab stops and "Page No.", right-aligned. The page numbering starts at 1.
            kc.SetPageNo(TXTextControl.HeaderFooterType.FooterFirstPage, CompName.ToString() + stDash + StrFooter.ToString() + "\t\t\t\t\t\tPage No.",1,TXTextControl.HorizontalAlignment.Right);
            FrmLetterHeadMaster FrmAplliedLetterHead = new FrmLetterHeadMaster();
            // The letterhead is applied to the filled document before kc.ShowWord displays it, so
            // the header is in place when the document is shown.
            FrmAplliedLetterHead.SetHeader(kc);
            kc.ShowWord();
        }
    }
}
