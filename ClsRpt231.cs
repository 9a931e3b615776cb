/*
 * Builds and displays a filled-in return document for the current client and tax period. A
 * template is opened into kd, and its fields and table cells are then written from database
 * queries and from ClsCalc, ClsVAT and clsCommon results. The document is shown last. Every period
 * query is keyed on the same four static clsCommon values (vCodeNo, nFyear, nPeriodID, nReturnId),
 * so these must be set before Report231 runs. Later totals read back cells written earlier through
 * kd.GetSum, so the order of writes matters. The date, consultant, commodity-table and footer
 * steps run even when no client row exists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRpt231
    {
        /// <summary>
        /// Document holder for the report. Report231 loads the template into it and writes every
        /// field and table cell through SetFieldText and TableText. It reads some cells back with
        /// GetSum and finally displays the document. Its ctl member is the TX Text Control used to
        /// add table rows.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        
        public void Report231()
        {
            
            // Most steps reuse this DataSet: each clears it, merges a new result under a table
            // name, and then reads that table by name.
            DataSet oDataSet = new DataSet();
            int I = 0;
            string Str="";
            string SepCode = "";
            string TINNo = "";
            double Total = 0;
            double Tot1 = 0;
            double Tot2 = 0;
            double taxpay = 0;
            double taxpay1 = 0;
            DataTable oDataTable = new DataTable();
            clsDBConnection oClsDBConnection = new clsDBConnection();
            ClsCalc Calc = new ClsCalc();
            ClsVAT Vat = new ClsVAT();
            ClsCST Cst = new ClsCST();
            clsCommon cc = new clsCommon();
            System.Data.DataView DvTempVehicle = new System.Data.DataView();
            // Holds the nDTPlace option, which is read twice. The query selects nDTPlace only
            // where it equals 1, so a found row yields 1.
            double place1; 
            // The registration flag is set before FileOpen loads the template from the reports
            // folder under the startup directory. The caption uses the main MDI form's icon. Every
            // write below needs the template to be open.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form231.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            oDataSet.Clear();
            // The client row is read with Select *, and several values below are taken by column
            // ordinal (7, 5, 2), so they depend on the table's physical column order. The key
            // value is concatenated directly into the SQL text.
            oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // Everything inside this block needs a client row. Without one, the document still
            // gets the date, consultant, commodity table and footer, but none of the return
            // figures.
            if (oDataSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                Str = oDataSet.Tables["tblClientMaster"].Rows[0][7].ToString();
                if (Str != "")
                {
                    // Copies the first 11 characters of column 7 one at a time into table 100, row
                    // 1, columns 3 to 13: I = 3 takes index 0 and I = 13 takes index 10. A
                    // non-empty value shorter than 11 characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    for (I = 3; I <= 13; I++)
                    {
                        TINNo = Str.Substring(I - 3, 1);
                        kd.TableText(100, 1, I, TINNo);
                    }
                }
                Str = "";
                // When column 5 reads as the text "0", field 101 is left empty. Any other value,
                // including the empty string a DBNull gives, writes "a".
                if (oDataSet.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    kd.SetFieldText(101, "");
                }
                else
                {
                    kd.SetFieldText(101, "a");
                }

                // The nested IIF turns nReturnType into a label: 0 gives Original, 2 gives Fresh,
                // 1 and 3 give the (a) and (b) revised labels, and any other value, NULL included,
                // gives the (c) revised label.
                oDataTable.Merge(oClsDBConnection.setDataSet(" SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod "
                              + " where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear ="+clsCommon.nFyear+" and nPeriod= "+clsCommon.nPeriodID+" and nReturnid = "+clsCommon.nReturnId+"", "tblReturnTaxPeriod"));
                
                // Only the revised labels contain "u/s", so field 157 is written for every type
                // except 0 and 2. Rows[0] is read with no count check, so a missing period row
                // throws IndexOutOfRangeException here.
                if (oDataTable.Rows[0]["Return"].ToString().Contains("u/s"))
                {
                    kd.SetFieldText(157, oDataTable.Rows[0]["Return"].ToString());
                }
                oDataTable.Clear();               
                oDataTable.Merge(oClsDBConnection.setDataSet("SELECT nLastRetrun,nFirstReturn from tblReturnTaxPeriod "
                              + " where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear ="+clsCommon.nFyear+" and nPeriod= "+clsCommon.nPeriodID+" and nReturnid = "+clsCommon.nReturnId+"", "tblReturnTaxPeriod"));
               
                if (oDataTable.Rows.Count > 0)
                {                   
                    kd.TableText(444, 1, 4, oDataTable.Rows[0][0].ToString());//nLastRetrun
                    kd.TableText(444, 2, 4, oDataTable.Rows[0][0].ToString());//nLastRetrun
                }
                oDataTable.Clear();
                oDataTable.Merge(oClsDBConnection.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod "
                              + " where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear ="+clsCommon.nFyear+" and nPeriod= "+clsCommon.nPeriodID+" and nReturnid = "+clsCommon.nReturnId+"", "tblReturnTaxPeriod"));
                if (oDataTable.Rows.Count > 0)
                {
                    if (oDataTable.Rows[0][0].ToString() == "1")
                    {
                        kd.SetFieldText(156, "Yes");
                    }
                    else
                    {
                        kd.SetFieldText(156, "No");
                    }
                }
                // The client's column at ordinal 2 is written to three fields, 100, 163 and 174.
                // The named address and contact columns that follow fill fields 102 to 110.
                kd.SetFieldText(100, oDataSet.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(163, oDataSet.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(174, oDataSet.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(102, oDataSet.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(103, oDataSet.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(104, oDataSet.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(105, oDataSet.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(106, oDataSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(107, oDataSet.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(108, oDataSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(109, oDataSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(110, oDataSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                // ExecuteResult's value is joined with "" before Program.val, so a null result
                // becomes empty text rather than null. When place1 is 0, the city goes to field
                // 185 here. When it is 1, field 185 is left for the dialog step after this block.
                place1 = Program.val(oClsDBConnection.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
                if (place1 == 0)
                {
                    kd.SetFieldText(185, oDataSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }
                // The cAuth columns fill fields 186 to 188 and 201. cPhone is written a second
                // time, to field 200.
                kd.SetFieldText(186, oDataSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(187, oDataSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(188, oDataSet.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(200, oDataSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(201, oDataSet.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());
                // cSepretCode is split after its first character: that character goes to field 154
                // and the rest to field 155. The emptiness check keeps Substring(0, 1) in range,
                // and a one-character code sends an empty string to field 155.
                if (oDataSet.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(154, clsCommon.NilReturn(oDataSet.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1)));
                    kd.SetFieldText(155, clsCommon.NilReturn(oDataSet.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1)));
                }
                // The cPin text, after NilReturn, is spread one character per cell into table 12,
                // row 1, columns 5 to 10, so it needs at least six characters. I = 5 takes index 0
                // and I = 10 takes index 5.
                Str = clsCommon.NilReturn(oDataSet.Tables["tblClientMaster"].Rows[0]["cPin"].ToString());
                for (I = 5; I <= 10; I++)
                {
                    SepCode = Str.Substring(I - 5, 1);
                    kd.TableText(12, 1, I, SepCode);
                }
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                if (oDataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nReturnType selects which one of fields 111, 112 and 113 gets "a": 0 marks
                    // 111, 2 marks 112, and 1, 3 or 4 mark 113. Any other value writes none of the
                    // three, so they keep the template's content. With no period row, all three
                    // are blanked.
                    if (oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kd.SetFieldText(111, "a");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "");
                    }
                    else if (oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "a");
                    }
                    else if (oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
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

                // StartDate and EndDate are each cut into three two-character pieces taken from
                // index 0, 2 and 6; characters 4 and 5 are not used. Each string needs at least
                // eight characters, or Substring throws.
                kd.SetFieldText(119, clsCommon.StartDate().Substring(0, 2));
                kd.SetFieldText(120, clsCommon.StartDate().Substring(2, 2));
                kd.SetFieldText(121, clsCommon.StartDate().Substring(6, 2));
                kd.SetFieldText(122, clsCommon.EndDate().Substring(0, 2));
                kd.SetFieldText(123, clsCommon.EndDate().Substring(2, 2));
                kd.SetFieldText(124, clsCommon.EndDate().Substring(6, 2));
                //set month and late return and 1st  return
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
                // Fields 115, 116, 153, 117 and 118 are blanked first, so only the conditions met
                // below mark them with "a". With no period row, they all stay blank.
                kd.SetFieldText(115, "");
                kd.SetFieldText(116, "");
                kd.SetFieldText(153, "");
                kd.SetFieldText(117, "");
                kd.SetFieldText(118, "");

                if (oDataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nPeriod ranges pick one field: 1 to 12 marks 115, 13 to 16 marks 116, 17 or
                    // 18 marks 153, and anything above 18 marks field 130 further down. Zero or a
                    // negative value marks none. Convert.ToInt32 throws FormatException on the
                    // empty text a NULL gives.
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        kd.SetFieldText(115, "a");
                    }
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        kd.SetFieldText(116, "a");
                    }
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        kd.SetFieldText(153, "a");
                    }
                    // nFirstReturn and nLastRetrun equal to 1 mark fields 117 and 118,
                    // independently of each other and of the period ranges.
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        kd.SetFieldText(117, "a");
                    }
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        kd.SetFieldText(118, "a");
                    }
                    if (Convert.ToInt32(oDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18)//set Nil return
                    {
                        kd.SetFieldText(130, "a");
                    }
                }
                Tot1 = 0;
                Total = (Convert.ToDouble(Calc.SalesGoodsReturn()) + Convert.ToDouble(Calc.NetturnSalesAgTaxInc()) + Convert.ToDouble(Calc.InterStateSaleTotal()) + Convert.ToDouble(Calc.TaxableInterStateTot()));
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
                if (oDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    Total = Convert.ToDouble(Total + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
                    // Field 133 is filled from Vat.vTaxFreeDetail("Sale"), not from the
                    // nSalesTaxFreeTurnover column. That column still counts in Tot1.
                    kd.SetFieldText(128, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString())));
                    kd.SetFieldText(133, clsCommon.NilReturn(Convert.ToString(Vat.vTaxFreeDetail("Sale"))));
                    kd.SetFieldText(134, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString())));
                    kd.SetFieldText(135, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString())));
                    kd.SetFieldText(136, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString())));
                    // Tot1 starts as the sum of the five tblSalesPurchases sales columns, and
                    // stays 0 when there is no row. It is later raised by the Calc and Vat figures
                    // before it fills fields 137 and 125.
                    Tot1 = Convert.ToDouble(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()));
                }
                else
                {
                    // Without a tblSalesPurchases row, the five fields get the literal "NIL" and
                    // Tot1 stays 0.
                    kd.SetFieldText(128, "NIL");
                    kd.SetFieldText(133, "NIL");
                    kd.SetFieldText(134, "NIL");
                    kd.SetFieldText(135, "NIL");
                    kd.SetFieldText(136, "NIL");
                }
                // Field 126 is SalesGoodsReturn plus the Vat tax-free and branch goods details for
                // "Sale". The same three figures enter Tot1 further down.
                kd.SetFieldText(126, Convert.ToString(clsCommon.NilReturn(Calc.SalesGoodsReturn() + Vat.vTaxFreeGoodsDetail("Sale") + Vat.vBranchConGoodsRetDetail("Sale"))));
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
                kd.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(Calc.CompSalesVATCollected())));
                // Field 129 adds InterStateSaleTotal, CSTCollectedInterState and
                // TaxableInterStateTot, each converted to double first.
                kd.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Calc.InterStateSaleTotal()) + Convert.ToDouble(Calc.CSTCollectedInterState()) + Convert.ToDouble(Calc.TaxableInterStateTot()))));
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));
                if (oDataSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    // The inter-state row fills fields 131 and 132. It also fills table 112, row
                    // 8, column 3, which then counts in that table's row-16 sum.
                    kd.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString())));
                    kd.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString())));
                    kd.TableText(112, 8, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString())));
                }
                else
                {
                    kd.SetFieldText(131, "NIL");
                    kd.SetFieldText(132, "NIL");
                    kd.TableText(112, 8, 3, "NIL");
                }
                // Tot1 adds seven Calc and Vat figures to the five table columns. For example,
                // columns summing to 100 plus figures totalling 40 put 140 in field 137. With
                // NetturnSalesAgTaxInc at 60, field 138 shows 60 and field 125 shows 200.
                Tot1 = Tot1 + Convert.ToDouble(Calc.SalesGoodsReturn()) + Convert.ToDouble(Calc.CompSalesVATCollected()) + Convert.ToDouble(Calc.InterStateSaleTotal()) + Convert.ToDouble(Calc.TaxableInterStateTot()) + Convert.ToDouble(Calc.CSTCollectedInterState()) + Convert.ToDouble(Vat.vTaxFreeGoodsDetail("Sale") + Program.val("" + Vat.vBranchConGoodsRetDetail("Sale")));
                kd.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(Tot1)));
                kd.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Calc.NetturnSalesAgTaxInc()))));
                kd.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(Tot1 + Convert.ToDouble(Calc.NetturnSalesAgTaxInc()))));
                oDataSet.Clear();
                I = 2;
                // Sales within invoices are grouped by nRate in ascending order, giving one table
                // row per rate with its net turnover and VAT payable summed.
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT SUM(nNetTurnOver) as `nNetTurnOver`,SUM(nVatPayable) as `nVatPayable` ,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " Group by nRate order By nRate ", "tblSalesWithinInvoice"));
                if (oDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    for (int i = 0; i < oDataSet.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(I, 4).Start;
                        kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(111, I, 1, Convert.ToString(i + 1) + ".)");
                        kd.TableText(111, I, 3, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesWithinInvoice"].Rows[i]["nNetTurnOver"])));
                        kd.TableText(111, I, 4, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"])));
                        kd.TableText(111, I, 2, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblSalesWithinInvoice"].Rows[i]["nRate"]) + " %"));
                        I++;
                    }
                    kd.TableText(111, I + 1, 2, "TOTAL");
                    kd.TableText(111, I + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 3, 2, I))));
                    kd.TableText(111, I + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 4, 2, I))));
                }
                oDataSet.Clear();
                // Total is reset here and rebuilt from purchase figures alone for field 151.
                Total = 0;
                // Field 140 adds PurchaseGoodsReturn, the Vat tax-free goods detail for
                // "Purchase", vTaxInterStateGoodsReturn, and the branch goods detail for
                // "Purchase" passed through Program.val.
                kd.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(Calc.PurchaseGoodsReturn() + Vat.vTaxFreeGoodsDetail("Purchase") + Vat.vTaxInterStateGoodsReturn() + Program.val("" + Vat.vBranchConGoodsRetDetail("Purchase")))));
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
                if (oDataSet.Tables["tblInterStateturnover"].Rows.Count > 0)
                {
                    kd.SetFieldText(141, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                    kd.SetFieldText(142, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));
                    kd.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(oDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]))));
                    kd.SetFieldText(144, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]))));
                }
                else
                {
                    kd.SetFieldText(141, "NIL");
                    kd.SetFieldText(142, "NIL");
                    kd.SetFieldText(143, "NIL");
                    kd.SetFieldText(144, "NIL");
                }
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (oDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    // Fields 145 to 150 each take one of the six purchase columns. The same six
                    // columns are summed in SQL just below for field 151.
                    kd.SetFieldText(145, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                    kd.SetFieldText(146, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                    kd.SetFieldText(147, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                    kd.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                    kd.SetFieldText(149, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                    kd.SetFieldText(150, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(oDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));
                }
                else
                {
                    kd.SetFieldText(145, "NIL");
                    kd.SetFieldText(146, "NIL");
                    kd.SetFieldText(147, "NIL");
                    kd.SetFieldText(148, "NIL");
                    kd.SetFieldText(149, "NIL");
                    kd.SetFieldText(150, "NIL");

                }
                oDataSet.Clear();
                // The six purchase columns are added inside the query. In SQL, a NULL in any of
                // them makes the whole total NULL, which reaches Program.val as empty text.
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
                if (oDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
                {
                    Total = Program.val("" + oDataSet.Tables["tblSalesPurchases"].Rows[0]["total"]);
                }
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseTaxInterState+ nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
                if (oDataSet.Tables["tblInterStateturnover"].Rows.Count > 0)
                {
                    Total = Total + Convert.ToDouble(oDataSet.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
                }
                // Field 151 is the six purchase columns, plus the four inter-state purchase
                // columns, plus PurchaseTaxIncluded and PurchaseGoodsReturn. For example, 500 +
                // 200 + 30 + 20 gives 750.
                Total = Convert.ToDouble(Total + Convert.ToDouble(Calc.PurchaseTaxIncluded()) + Convert.ToDouble(Calc.PurchaseGoodsReturn()));

                kd.SetFieldText(151, Convert.ToString(clsCommon.NilReturn(Total)));
                kd.SetFieldText(152, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Calc.PurchaseNetTaxTurn() + Convert.ToDouble(Calc.PurchaseTaxIncluded())))));
                oDataSet.Clear();
                // Row 16 of table 112 is the sum of rows 4-15. It must be written before row 3,
                // because row 3 shows row 16.
                kd.TableText(112, 16, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 4, 15))));

                kd.TableText(112, 3, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 16, 16))));

                oDataSet.Clear();
                Tot1 = 0;
                Tot2 = 0;
                I = 2;
                // Purchases are grouped by nRate, and IIF(ISNULL(...)) turns an empty sum into 0.
                // With no ORDER BY, the rate rows come in whatever order the database returns.
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nRate  ", "tblPurchaseRegister"));
                if (oDataSet.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    for (int i = 0; i < oDataSet.Tables["tblPurchaseRegister"].Rows.Count; i++)
                    {
                        // Same row-adding pattern as table 111: rows 2 to I - 1 hold one rate
                        // each, and the TOTAL line lands at row I + 1. Tot1 and Tot2 then read
                        // back the column 3 and 4 totals for table 114, row 2. They stay 0 when
                        // there are no purchase rows.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(I, 4).Start;
                        kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(113, I, 1, Convert.ToString(i + 1) + ".)");
                        kd.TableText(113, I, 3, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"])));
                        kd.TableText(113, I, 4, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"])));
                        kd.TableText(113, I, 2, clsCommon.NilReturn(Convert.ToString(oDataSet.Tables["tblPurchaseRegister"].Rows[i]["nRate"]) + " %"));
                        I++;
                    }
                    kd.TableText(113, I + 1, 2, "TOTAL");
                    kd.TableText(113, I + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 3, 2, I))));//nNetPurchases
                    kd.TableText(113, I + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 4, 2, I))));//nNetTax
                    Tot1 = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 3, 2, I)));
                    Tot2 = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 4, 2, I)));
                }
                oDataSet.Clear();
                I = 0;
                oDataSet.Clear();
                // Table 114 takes the reduction-credit row. Row 2 holds Tot1 and Tot2, rows 3 to 5
                // the reductions, and rows 6 and 7 of column 4 the two adjustments. Row 8 is
                // derived from these cells, so it must be written after them.
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT *  from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblReductionCredit"));
                if (oDataSet.Tables["tblReductionCredit"].Rows.Count > 0)
                {

                    kd.TableText(114, 3, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString())));
                    kd.TableText(114, 4, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString())));
                    kd.TableText(114, 5, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString())));
                    kd.TableText(114, 2, 3, Convert.ToString(Tot1));
                    kd.TableText(114, 2, 4, Convert.ToString(Tot2));
                    kd.TableText(114, 7, 3, Convert.ToString(clsCommon.NilReturn(taxpay + Convert.ToDouble(-Convert.ToDouble(kd.GetSum(114, 3, 6, 7))))));
                    kd.TableText(114, 3, 4, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString())));
                    kd.TableText(114, 4, 4, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString())));
                    kd.TableText(114, 5, 4, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString())));
                    kd.TableText(114, 6, 4, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString())));
                    kd.TableText(114, 7, 4, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString())));
                    kd.TableText(114, 8, 4, Convert.ToString(clsCommon.NilReturn(taxpay1 + Convert.ToDouble(-Convert.ToDouble(kd.GetSum(114, 4, 6, 7))))));
                    // Row 8 is the set-off claimed, per column: row 2 less the reductions in rows
                    // 3-5, plus the add-adjustment in row 6, less the less-adjustment in row 7.
                    kd.TableText(114, 8, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 3, 2, 2)) - Convert.ToDouble(kd.GetSum(114, 3, 3, 5)) + Convert.ToDouble(kd.GetSum(114, 3, 6, 6)) - Convert.ToDouble(kd.GetSum(114, 3, 7, 7)))));
                    // Example for column 4: row 2 = 1000, rows 3 to 5 = 150 together, row 6 = 20
                    // and row 7 = 10 give 1000 - 150 + 20 - 10 = 860 in row 8.
                    kd.TableText(114, 8, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 2, 2)) - Convert.ToDouble(kd.GetSum(114, 4, 3, 5)) + Convert.ToDouble(kd.GetSum(114, 4, 6, 6)) - Convert.ToDouble(kd.GetSum(114, 4, 7, 7)))));
                }
                else
                {
                    // Without a reduction-credit row, rows 2 to 7 of both columns get "NIL". Row 8
                    // is not written, so the next step reads whatever row 8 then holds.
                    for (I = 2; I <= 7; I++)
                    {
                        kd.TableText(114, I, 3, "NIL");
                    }
                    for (I = 2; I <= 7; I++)
                    {
                        kd.TableText(114, I, 4, "NIL");
                    }
                }
                // Table 115 row 3 is the set-off claimed, table 114 column 4 row 8.
                kd.TableText(115, 3, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 8, 8)))));
                // Rows 3, 5 and 8 of table 115 are written before the input-credit block because
                // row 9 there sums column 3 over rows 3 to 8.
                kd.TableText(115, 5, 3, Convert.ToString(clsCommon.NilReturn(Vat.VATTaxChallanAmount())));
                kd.TableText(115, 8, 3, Convert.ToString(clsCommon.NilReturn(Vat.VATDetailRAO())));
                oDataSet.Clear();
                I = 0;
                // taxpay is reset to 0 and set only from nExcessCrFwd. With no input-credit row,
                // the later subtraction from the excess therefore uses 0.
                taxpay = 0;
                ClsVAT VatLateFee = new ClsVAT();
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT *  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblInputTaxCredit"));
                if (oDataSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
                {
                    // Rows 4, 6, 7 and 12 to 16 of table 115 come straight from the input-credit
                    // row. nExcessCrFwd goes both to table 101, row 1 and into taxpay.
                    kd.TableText(115, 4, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString())));
                    kd.TableText(115, 6, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString())));
                    kd.TableText(115, 7, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString())));
                    // Row 9 sums rows 3 to 8. By now these hold the table 114 value, nCreditBF,
                    // VATTaxChallanAmount, nExcessCredit, nEntryTax and VATDetailRAO.
                    kd.TableText(115, 9, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                    kd.TableText(115, 12, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString())));
                    kd.TableText(115, 14, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString())));
                    kd.TableText(115, 15, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString())));
                    kd.TableText(115, 16, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString())));
                    kd.TableText(115, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToString(VatLateFee.VATTaxLateFeeAmount()))));
                    kd.TableText(101, 1, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString())));
                    taxpay = Convert.ToDouble(oDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                }
                else
                {
                    // With no input-credit row, rows 4 to 9 and 12 to 16 get "NIL". Rows 11 and 13
                    // are set below either way, and table 101, row 1 keeps the template's content.
                    for (I = 4; I <= 9; I++)
                    {
                        kd.TableText(115, I, 3, "NIL");
                    }
                    for (I = 12; I <= 16; I++)
                    {
                        kd.TableText(115, I, 3, "NIL");
                    }
                }
                // Row 13 comes from CalOfAdsutmentTowardsCST and row 11 from the summed VAT
                // payable. Both must be in place before row 17 sums rows 11 to 16.
                kd.TableText(115, 13, 3, Convert.ToString(clsCommon.NilReturn(cc.CalOfAdsutmentTowardsCST())));
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("SELECT sum(nVatPayable) as TaxSum  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesWithinInvoice"));
                // An aggregate query without GROUP BY always returns one row, so this branch runs
                // even when no invoices exist. In that case a NULL sum reaches NilReturn as empty
                // text.
                if (oDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    kd.TableText(115, 11, 3, Convert.ToString(clsCommon.NilReturn(oDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["TaxSum"].ToString())));
                }
                else
                {
                    kd.TableText(115, 11, 3, "NIL");
                }
                kd.TableText(115, 17, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));
                // Rows 3 to 8 are compared with rows 11 to 16. If the first sum is larger, row 18
                // gets the difference and table 101, row 2 gets it less taxpay: 500 against 300
                // gives 200, and with taxpay at 50 table 101 shows 150. Otherwise both get "NIL".
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) > Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(115, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));
                    kd.TableText(101, 2, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - taxpay)));
                }
                else
                {
                    kd.TableText(115, 18, 3, "NIL");
                    kd.TableText(101, 2, 3, "NIL");
                }
                // If rows 11 to 16 exceed rows 3 to 8, the shortfall goes to row 19 and to table
                // 103, row 1: 300 against 500 gives 200. When the two sums are equal, rows 18 and
                // 19 and table 103, row 1 all read "NIL".
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(115, 19, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else
                {
                    kd.TableText(115, 19, 3, "NIL");
                }
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(103, 1, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else
                {
                    kd.TableText(103, 1, 3, "NIL");
                }
                kd.TableText(103, 2, 3, Convert.ToString(clsCommon.NilReturn(Vat.VATTaxChallanAmountRAndC())));
                kd.TableText(103, 3, 3, Convert.ToString(clsCommon.NilReturn(Vat.VATTaxChallanAmountFresh())));
                oDataSet.Clear();
                // Only challans whose cNature is 'VAT' are listed in table 105.
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'", "tblVATTaxChallanDtl"));
                int i1 = 2;
                double challanSum = 0;
                if (oDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
                {
                    for (int i = 0; i < oDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                    {
                        // The selection goes to row i1 - 1, column 5, and a row is added after it,
                        // so each challan is written into row i1. Column 2 is the deposit plus
                        // interest, each passed through Program.val. With two challans, rows 2 and
                        // 3 are filled and the sum goes to row 4. With none, i1 stays 2 and the
                        // sum overwrites the "NIL" in row 2.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(i1 - 1, 5).Start;
                        kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(105, i1, 1, oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                        kd.TableText(105, i1, 2, Convert.ToString(Program.val(oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString() == null ? "" : oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString() + "") + Program.val(oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString() == null ? "" : oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString() + "")));
                        kd.TableText(105, i1, 3, oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                        kd.TableText(105, i1, 4, oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                        kd.TableText(105, i1, 5, oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                        // challanSum adds the same two amounts per challan, so the total row
                        // matches the column 2 entries.
                        challanSum = challanSum + Program.val(oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(oDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString());
                        i1++;
                    }
                }
                else
                {
                    kd.TableText(105, 2, 2, "NIL");
                }
                kd.TableText(105, i1, 2, Convert.ToString(clsCommon.NilReturn(challanSum)));
                oDataSet.Clear();
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
                kd.TableText(106, 3, 2, "NIL");
                I = 3;
                double amtadjsum = 0;
                for (int i=0;i<oDataSet.Tables["tblVATTaxRAODetails"].Rows.Count;i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(106).Cells.GetItem(I - 1, 3).Start;
                    kd.ctl.Tables.GetItem(106).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(106, I, 1, oDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    kd.TableText(106, I, 2, clsCommon.NilReturn(oDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                    kd.TableText(106, I, 3, oDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    amtadjsum += Program.val(oDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    I++;
                }
                kd.TableText(106, I, 1, "Total");
                kd.TableText(106, I, 2, Convert.ToString(clsCommon.NilReturn(amtadjsum)));
            }
            // This runs outside the client-row block, so the date and place are set even with no
            // client. When the option reads 1, the modal FrmDatePlace dialog runs first, and
            // clsCommon.cPlace and cDate are read only after ShowDialog returns.
            place1 = Program.val(oClsDBConnection.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
            if (place1 == 1)
            {
                FrmDatePlace DP = new FrmDatePlace();
                DP.ShowDialog();
                kd.SetFieldText(185, clsCommon.cPlace.ToString());
                string a = "";
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses cDate with the current culture and throws on text
                    // it cannot read. The day, month and two-digit year are joined into six
                    // digits, one per column of table 108, row 1, columns 1 to 6.
                    DateTime date = Convert.ToDateTime(clsCommon.cDate);
                    a = date.Date.ToString("dd") + date.Date.ToString("MM") + date.Date.ToString("yy");
                    for (int j = 0; j < 6; j++)
                    {
                        kd.TableText(108, 1, j + 1, a.Substring(j, 1));
                        kd.TableText(108, 1, j + 1, a.Substring(j, 1));
                    }
                }
            }
            else
            {
                // Without the dialog option, the current system date is used in the same six-digit
                // layout, and field 185 is not touched here.
                DateTime date = System.DateTime.Now;
                string a = date.Date.ToString("dd") + date.Date.ToString("MM") + date.Date.ToString("yy");
                if (a != "")
                {
                    for (int j = 0; j < 6; j++)
                    {
                        kd.TableText(108, 1, j + 1, a.Substring(j, 1));
                        kd.TableText(108, 1, j + 1, a.Substring(j, 1));
                    }
                }
            }
            //Consultant Name
            string CLNM = "",CPhone="";
            oDataSet.Clear();
            // The first tblOption row's nID picks the consultant, and tblConsultant is merged into
            // the same DataSet. Its cFirmName fills field 500 and, with cPhone, the page footer.
            // With no option or consultant row, CLNM and CPhone stay empty.
            oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblOption ", "tblOption"));
            if (oDataSet.Tables["tblOption"].Rows.Count > 0)
            {
                oDataSet.Merge(oClsDBConnection.setDataSet("Select * from tblConsultant where nID = " + oDataSet.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (oDataSet.Tables["tblConsultant"].Rows.Count > 0)
                {
                    kd.SetFieldText(500, oDataSet.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    CLNM = oDataSet.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    CPhone = oDataSet.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }
            }
            //for filling Commodities Table    
            string strSql = "";
            DataTable oDataTablecomm = new DataTable();
            // The first SELECT lists each unregistered-dealer purchase line with nPurApplicable =
            // 1, and the UNION adds one aggregate row labelled 'Total'. An aggregate without GROUP
            // BY always yields a row, so the result has at least one row. UNION also drops
            // duplicate detail lines.
            strSql = strSql + " select nRate as `Rate`, nPurApplicable, nGrossPur, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1 ";
            strSql = strSql + " union Select 'Total',IIF(ISNULL(SUM(nPurApplicable)),0,SUM(nPurApplicable)) as nPurApplicable,IIF(ISNULL(SUM(nGrossPur)),0,SUM(nGrossPur)) as nGrossPur,IIF(ISNULL(SUM(nTaxIncluded)),0,SUM(nTaxIncluded)) as nTaxIncluded,IIF(ISNULL(SUM(nTaxOnGPur)),0,SUM(nTaxOnGPur)) as nTaxOnGPur,IIF(ISNULL(SUM(nPurReturn)),0,SUM(nPurReturn)) as nPurReturn,IIF(ISNULL(SUM(nTaxOnPurReturn)),0,SUM(nTaxOnPurReturn)) as nTaxOnPurReturn,IIF(ISNULL(SUM(nNetPur)),0,SUM(nNetPur)) as nNetPur,IIF(ISNULL(SUM(nPurTaxPayable)),0,SUM(nPurTaxPayable)) as nPurTaxPayable  from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1";
            oDataTablecomm = oClsDBConnection.setDataSet(strSql, "tblCommoditiMaster");
            if (oDataTablecomm.Rows.Count > 0)
            {
                int j;
                // The loop stops one short of Count, leaving out the last result row, which the
                // code treats as the SQL 'Total' row; table 110's total is recomputed with GetSum
                // instead. For example, three lines plus the aggregate give four rows: rows 2 to 4
                // are filled, j ends at 3, TOTAL goes to row 6, and the sums cover rows 2 to 5.
                for (j = 0; j < oDataTablecomm.Rows.Count - 1; j++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(j + 2, 4).Start;
                    kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(110, j + 2, 2, Convert.ToString(clsCommon.NilReturn(Program.val(oDataTablecomm.Rows[j]["Rate"].ToString()))));
                    kd.TableText(110, j + 2, 3, Convert.ToString(clsCommon.NilReturn(Program.val(oDataTablecomm.Rows[j]["nNetPur"].ToString()))));
                    kd.TableText(110, j + 2, 4, Convert.ToString(clsCommon.NilReturn(Program.val(oDataTablecomm.Rows[j]["nPurTaxPayable"].ToString()))));
                }
                kd.TableText(110, j + 3, 2, "TOTAL");
                kd.TableText(110, j + 3, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(110, 3, 2, j + 2))));
                kd.TableText(110, j + 3, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(110, 4, 2, j + 2))));
            }
            string desig = "";
            // The " -- Ph: " separator is added only when a consultant phone exists. The footer
            // text passed to SetPageNo then ends in tabs and "Page No.".
            if(CPhone != ""){
                desig = " -- Ph: ";
            }
            kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, CLNM.ToString() + desig + CPhone.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Center);
            // The letterhead is applied to the filled document before ShowWord displays it, so
            // every write must come before ShowWord.
            FrmLetterHeadMaster LH = new FrmLetterHeadMaster();
            LH.SetHeader(kd);
            kd.ShowWord();
        }
    }
}
