/*
 * Produces the annual return document. It opens the Form231 template and fills the dealer
 * identity, return-type marks and period marks from tblClientMaster and tblReturnTaxPeriod, then
 * fills the sales, purchase, tax-credit and payment sections. Most figures are summed across the
 * year through one filter string that pairs each distinct period with its highest return ID, and
 * the ClsAnnualCommon helpers take that same filter. Growing tables get one row per database row,
 * then a TOTAL row computed from the cells just written, and the tax computation compares such
 * totals to decide which rows hold amounts or NIL. Date, place, the consultant footer and the
 * letterhead are added last, then the document is shown.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Fills the annual return template from the database for the dealer, year, period and return
    /// selected in clsCommon (vCodeNo, nFyear, nPeriodID, nReturnId). Field and table numbers
    /// passed to kd are positions in the Form231.bravetix template. Totals are read back from cells that
    /// were written earlier, so the order of writes matters.
    /// </summary>
    class ClsRpt231Annual
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Every query in Report231Annual goes through this object, by setDataSet, Execute or
        /// ExecuteResult, with SQL text built by joining strings with the selection values held in
        /// clsCommon.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Supplies annual aggregates such as SalesGoodsReturn, InterStateSaleTotalAnnual,
        /// TaxableInterState and vTaxFreeGoodsDetail. Most of them are handed the same period
        /// filter as the direct queries, so their figures cover the same returns.
        /// </summary>
        ClsAnnualCommon obAnlCom = new ClsAnnualCommon();
        /// <summary>
        /// Only CalOfAdsutmentTowardsCSTforSchedule2 is called on this object, and only in the tax
        /// computation section of table 115.
        /// </summary>
        ClsCSTCalc obCalc = new ClsCSTCalc();

        /// <summary>
        /// Takes no parameters and returns nothing. All inputs come from the static selection in
        /// clsCommon and from the database, and the result is the displayed document. It returns
        /// early, without showing anything, when the year has no periods in tblReturnTaxPeriod.
        /// When the dealer row is missing, only the date, footer and letterhead are filled before
        /// display.
        /// </summary>
        public void Report231Annual()
        {
            // i is reused as the loop counter in every section. In the table 110 loop its value
            // after the loop also decides where the TOTAL row goes.
            Int32 i=0;
            string pan="";
            string cPin="";
            // teststr1 first holds column 7 of the client row for the one-character-per-cell loop,
            // and later the SQL text of the purchase register query.
            string teststr1="";
            string cPinDigit ="";
            // dtttest is reused for several one-row lookups. Each reuse either clears it before
            // Merge or replaces it with a fresh table from Execute, because Merge alone would
            // append rows and leave Rows[0] on older data.
            DataTable dtttest = new DataTable();
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template is loaded from the reports folder under the executable's directory. It
            // has to be opened before any field or table write below.
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form231.bravetix");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            DataSet dsclient = new DataSet();
            // clscom is used only for FetchMaxReturnID and nMaxPeriod, which build the year filter
            // and find the last period.
            clsCommon clscom = new clsCommon();
            double nDtPlace = 0;
            dsclient.Clear();
            // The SELECT * result is read partly by column position (2, 5 and 7) and partly by
            // column name, so the positional reads depend on the column order of tblClientMaster.
            dsclient.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            // Everything from here to the date section depends on the dealer row. Without that row
            // the method skips straight to the date, footer and letterhead.
            if (dsclient.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // The nested IIF maps nReturnType 0, 1, 2 and 3 to labels, and any other value
                // falls through to the last label.
                dtttest.Merge(obcon.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                if (dtttest.Rows.Count > 0)
                {
                    // Only the revised labels contain u/s, so field 157 is written for nReturnType
                    // 1, 3 or any value outside 0 to 3. For original and fresh returns the field
                    // is left as the template has it.
                    if (dtttest.Rows[0][0].ToString().Contains("u/s"))
                    {
                        kd.SetFieldText(157, dtttest.Rows[0][0].ToString());
                    }
                }

                 // Clearing keeps Rows[0] on the new query's row. The merged table also gains the
                 // new columns nLastRetrun and nFirstReturn, which are then read by name.
                 dtttest.Clear();
                dtttest.Merge(obcon.setDataSet("SELECT nLastRetrun,nFirstReturn from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                if (dtttest.Rows.Count > 0)
                {
                    // The raw nLastRetrun and nFirstReturn values go as text into column 4 of rows
                    // 1 and 2 of table 444, with no NilReturn formatting.
                    kd.TableText(444, 1, 4, dtttest.Rows[0]["nLastRetrun"].ToString());
                    kd.TableText(444, 2, 4, dtttest.Rows[0]["nFirstReturn"].ToString());
                }

                dtttest.Clear();
                dtttest.Merge(obcon.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                if (dtttest.Rows.Count > 0)
                {
                    kd.SetFieldText(156, dtttest.Rows[0]["nEligiableAudit"].ToString());
                }


                // Column 7 is written one character per cell into table 100 row 1, columns 3 to
                // 13. At most 11 characters are used, and a shorter value leaves the remaining
                // cells untouched; for example, a 9-character value fills columns 3 to 11 only.
                teststr1 = dsclient.Tables["tblClientMaster"].Rows[0][7].ToString();

                for (i = 3; i <= 13; i++)
                {
                    // The length check keeps Substring from reading past the end of a value
                    // shorter than 11 characters.
                    if (teststr1.Length > i - 3)
                    {
                     
                        pan = teststr1.Substring(i - 3, 1);
                        kd.TableText(100, 1, i, pan);
                    }
                }
                teststr1 = "";
                // When column 5 is the text 0, field 101 is cleared. Any other text, including an
                // empty value, writes a into the field.
                if (dsclient.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    kd.SetFieldText(101, "");
                }
                else
                {
                    kd.SetFieldText(101, "a");
                }

                // Column 2 is repeated into three fields: 100, 163 and 174.
                kd.SetFieldText(100, dsclient.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(163, dsclient.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(174, dsclient.Tables["tblClientMaster"].Rows[0][2].ToString());
                kd.SetFieldText(102, dsclient.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                kd.SetFieldText(103, dsclient.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                kd.SetFieldText(104, dsclient.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                kd.SetFieldText(105, dsclient.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                kd.SetFieldText(106, dsclient.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                kd.SetFieldText(107, dsclient.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                kd.SetFieldText(108, dsclient.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                kd.SetFieldText(109, dsclient.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                kd.SetFieldText(110, dsclient.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());

                // The query keeps only rows where nDtPlace is 1, so it yields 1 or no value, and a
                // null result is turned into an empty string before Program.val. The city goes
                // into place field 185 only when this option is not 1, because otherwise the
                // dialog near the end supplies the place.
                nDtPlace =Program.val( obcon.ExecuteResult(@"Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nDtPlace == 0)
                {
                    kd.SetFieldText(185, dsclient.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }
                
                kd.SetFieldText(186, dsclient.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                kd.SetFieldText(187, dsclient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(188, dsclient.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                kd.SetFieldText(189, dsclient.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());

                // Field 137 is written again in the sales section with the net turnover, and that
                // later value is the one that remains in the document.
                kd.SetFieldText(137, dsclient.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());
                // An empty cSepretCode skips both fields. Otherwise its first character goes to
                // field 154 and the rest goes to field 155; for a one-character code the rest is
                // empty.
                if (dsclient.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    kd.SetFieldText(154, clsCommon.NilReturn(dsclient.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1)));
                    kd.SetFieldText(155, clsCommon.NilReturn(dsclient.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1)));
                } 

                // The loop reads six characters of the NilReturn result into table 12 row 1,
                // columns 5 to 10. A result shorter than six characters makes Substring throw
                // ArgumentOutOfRangeException.
                cPin = clsCommon.NilReturn(dsclient.Tables["tblClientMaster"].Rows[0]["cPin"].ToString());
                
                for (i = 5; i <= 10; i++)
                {
                    cPinDigit = cPin.Substring(i - 5, 1);
                    kd.TableText(12, 1, i, cPinDigit);
                  
                }

                dsclient.Clear();
                // This is the same return row as the earlier lookups, now loaded in full to set
                // the return-type marks.
                dsclient.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));


                if (dsclient.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {

                    // Each handled type marks exactly one of fields 111 to 113: type 0 marks 111,
                    // type 2 marks 112 and type 1 marks 113. Type 3 or any other value matches no
                    // branch and leaves all three fields as the template has them, whereas a
                    // missing row clears all three.
                    if (dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        kd.SetFieldText(111, "a");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "");
                    }
                    else if (dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                    {
                        kd.SetFieldText(111, "");
                        kd.SetFieldText(112, "");
                        kd.SetFieldText(113, "a");
                    }
                    else if (dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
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

                // The period runs from 1 April of nFyear to 31 March of the next year, built as
                // ddMM followed by the year. If nFyear is 2012, the string is 01042012 and fields
                // 119 to 121 get 01, 04 and 12; Substring(6, 2) takes the last two digits of a
                // four-digit year.
                string strPeriodFrom = "0104" + clsCommon.nFyear;

                // For a numeric nFyear of 2012 this gives 31032013, so fields 122 to 124 receive
                // 31, 03 and 13.
                string strPeriodTo = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);

                kd.SetFieldText(119, strPeriodFrom.Substring(0, 2));

                kd.SetFieldText(120, strPeriodFrom.Substring(2, 2));

                kd.SetFieldText(121, strPeriodFrom.Substring(6, 2));


                kd.SetFieldText(122, strPeriodTo.Substring(0, 2));

                kd.SetFieldText(123, strPeriodTo.Substring(2, 2));

                kd.SetFieldText(124, strPeriodTo.Substring(6, 2));


                dsclient.Clear();
                // The period and first/last marks are reset to empty first, so only the ranges
                // matched below end up marked.
                dsclient.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

                kd.SetFieldText(115, "");
                kd.SetFieldText(116, "");
                kd.SetFieldText(153, "");
                kd.SetFieldText(117, "");
                kd.SetFieldText(118, "");


                if (dsclient.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nPeriod 1 to 12 marks field 115, 13 to 16 marks field 116, and 17 or 18
                    // marks field 153; any other number marks none of them. An empty nPeriod,
                    // nFirstReturn or nLastRetrun makes Convert.ToInt32 throw FormatException.
                    if (Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        kd.SetFieldText(115, "a");
                    }

                    if (Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        kd.SetFieldText(116, "a");
                    }

                    if (Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        kd.SetFieldText(153, "a");
                    }

                    // The first-return and last-return flags are checked separately, so one return
                    // can mark both 117 and 118.
                    if (Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        kd.SetFieldText(117, "a");
                    }

                    if (Convert.ToInt32(dsclient.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        kd.SetFieldText(118, "a");
                    }

                }

                double nTotalSales = 0;
                double nSalesExempt = 0;
                double nSalestaxablefreeTurnOver = 0;
                double nSalestaxablefreeNetVatPayable = 0;
                double ninvnetturnover = 0;
                string sPeriodFilter = "";
                // nPeriodID is a local variable reused as a loop index and as a table row cursor.
                // It is unrelated to clsCommon.nPeriodID, which holds the selected period.
                int nPeriodID=0;
                double nTotanInvoiceTurnOver=0;
                double nTotalInvoiceVatPayable=0;
                double cinternetdirectimport = 0;

                // Lists each distinct period recorded for the dealer and year, across all return
                // IDs. The loop below keeps only the highest return ID of each period.
                dtttest = obcon.Execute(@"Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod");

                

                // Builds an OR list of period and return ID pairs. For periods 1 and 2 whose
                // highest return IDs are 3 and 1, the result is (nPeriod = 1 and nReturnid =3) or
                // (nPeriod = 2 and nReturnid =1).
                for (nPeriodID = 0; nPeriodID < dtttest.Rows.Count; nPeriodID++)
                {
                    if (sPeriodFilter.Length > 0)
                    {
                        sPeriodFilter = sPeriodFilter + " or  (nPeriod = " + Convert.ToDouble(dtttest.Rows[nPeriodID]["nPeriod"]) + " and  nReturnid =" + clscom.FetchMaxReturnID(Convert.ToDouble(dtttest.Rows[nPeriodID]["nPeriod"])) + ")";
                    }
                    else
                    {
                        sPeriodFilter = "(nPeriod = " + Convert.ToDouble(dtttest.Rows[nPeriodID]["nPeriod"]) + " and  nReturnid =" + clscom.FetchMaxReturnID(Convert.ToDouble(dtttest.Rows[nPeriodID]["nPeriod"])) + ")";
                    }
                }

                

                // When no period is recorded for the year, the method returns at once, before the
                // date, footer, letterhead and ShowWord calls, so no document is shown.
                if (sPeriodFilter == "") return;

                // The outer parentheses keep the OR list together when later queries join it with
                // and to the dealer and year conditions. Without them, every OR term after the
                // first would escape those conditions and match other dealers' rows.
                sPeriodFilter = "(" + sPeriodFilter + ")"; 


                // nSalesExempt starts at 0, so it ends up holding the annual goods-return figure
                // from SalesGoodsReturn. That figure feeds field 126, the net turnover and
                // nTotalSales.
                nSalesExempt = Program.val( Convert.ToString(nSalesExempt)) + Program.val(Convert.ToString(obAnlCom.SalesGoodsReturn(sPeriodFilter, clsCommon.nFyear )));
                nSalestaxablefreeNetVatPayable = 0;
                // The dealer type is compared as text. Type 0 takes the VAT payable from
                // tblSaleswithIninvoice, type 1 takes the tax from tblSaleoutputDetails, and type
                // 2 adds vatPay to the invoice VAT. Any other text, including a missing result,
                // leaves the figure at 0.
                string nDealerType = obcon.ExecuteResult(@"SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and  " + sPeriodFilter + "");

                if (nDealerType == "0")
                {
                    nSalestaxablefreeNetVatPayable = Convert.ToDouble(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""));

                }
                else if (nDealerType == "1")
                {
                    nSalestaxablefreeNetVatPayable = Convert.ToDouble(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""));
                }
                else if (nDealerType == "2")
                {
                    nTotalInvoiceVatPayable = Convert.ToDouble(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""));

                    nSalestaxablefreeNetVatPayable = Convert.ToDouble(Program.val(Convert.ToString(nTotalInvoiceVatPayable)) + Program.val(Convert.ToString(obAnlCom.vatPay(sPeriodFilter, clsCommon.nFyear))));

                }

                nTotalSales = Convert.ToDouble(Program.val(Convert.ToString(obAnlCom.InterStateSaleTotalAnnual(sPeriodFilter, clsCommon.nFyear))) + nSalestaxablefreeNetVatPayable + nSalesExempt + Convert.ToDouble(Convert.ToString(obAnlCom.TaxableInterState(sPeriodFilter, clsCommon.nFyear))));

                double CalcTotalInvoiceTurnOver = Program.val(Convert.ToString(nTotalSales));

                nTotalSales = CalcTotalInvoiceTurnOver + Convert.ToDouble(Program.val(obcon.ExecuteResult(@"Select nSalesBCTransfer + nSalesTaxFreeTurnover + nSalesJobWorkCharge + nSalesOthAllowChrg + nSalesExemptTurnover from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""));


                // Fields 128 and 133 to 136 each take one annual sum. The
                // IIF(ISNULL(SUM(...)),0,...) pattern turns the null SUM of an empty match into 0.
                // Field 133 is tax-free turnover minus goods returned, taken from rows whose
                // cFormType is Sale.
                kd.SetFieldText(128, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer ))as `nSalesBCTransfer` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "")));

                kd.SetFieldText(133, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nGoodsTurnover)),0,SUM(nGoodsTurnover)) - IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + " and cFormType ='Sale'") ?? "")));

                kd.SetFieldText(134, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"Select IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover))as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "")));

                kd.SetFieldText(135, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"Select IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge))as `nSalesJobWorkCharge` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "")));

                kd.SetFieldText(136, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"Select IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg))as `nSalesOthAllowChrg` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "")));

                // Adds the same five tblSalesPurchases columns in one guarded query. The result
                // becomes the base of the net turnover computed below.
                nSalestaxablefreeTurnOver = Program.val(Convert.ToString(nSalestaxablefreeTurnOver)) + Program.val(obcon.ExecuteResult(@"Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer )) + IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) + IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge )) + IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) + IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover))as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "");

                // Field 126 is the goods-return figure plus the tax-free sale detail; for example,
                // 400 in returns and 600 in detail give 1000.
                kd.SetFieldText(126, clsCommon.NilReturn(Program.val(Convert.ToString(nSalesExempt)) + Program.val(Convert.ToString(obAnlCom.vTaxFreeGoodsDetail("Sale", sPeriodFilter, clsCommon.nFyear)))));

                kd.SetFieldText(127, clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "")));

                // Field 129 joins the two interstate figures that are also part of nTotalSales.
                kd.SetFieldText(129, clsCommon.NilReturn(Program.val(Convert.ToString(obAnlCom.InterStateSaleTotalAnnual(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(obAnlCom.TaxableInterState(sPeriodFilter, clsCommon.nFyear)))));

                kd.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover))  from tblInterStateTurnover where  ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""))));

                kd.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport))  from tblInterStateTurnover where  ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""))));

                 // finvnetturnover is the five-column tblSalesPurchases total plus the
                 // goods-return figure.
                 double finvnetturnover = Program.val(Convert.ToString(nSalestaxablefreeTurnOver)) + Program.val(Convert.ToString(nSalesExempt));

                // The net turnover for field 137 adds the VAT collected, both interstate figures
                // and the tax-free sale detail to that base. For example, a base of 5400 with 300
                // VAT, 800 and 200 interstate and 600 tax-free detail gives 7300.
                ninvnetturnover = finvnetturnover + Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "") + Program.val(Convert.ToString(obAnlCom.InterStateSaleTotalAnnual(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(obAnlCom.TaxableInterState(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(obAnlCom.vTaxFreeGoodsDetail("Sale", sPeriodFilter, clsCommon.nFyear)));

                kd.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(ninvnetturnover)));

                kd.SetFieldText(138, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(obAnlCom.NetturnSalesAgTaxInc(sPeriodFilter))))));

                // Field 125 is that net turnover plus NetturnSalesAgTaxInc, the same value that
                // field 138 receives, so 7300 and 700 give 8000.
                kd.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(ninvnetturnover)) + Program.val(Convert.ToString(obAnlCom.NetturnSalesAgTaxInc(sPeriodFilter))))));

                dsclient.Clear();


                // nPeriodID now serves as the current row of table 111, starting at row 2. The
                // query returns one row per rate, in ascending rate order.
                nPeriodID = 2;
                dsclient.Merge(obcon.setDataSet(@"SELECT SUM(nNetTurnOver) as `nNetTurnOver`,SUM(nVatPayable) as `nVatPayable` ,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "  Group by nRate order By nRate ", "tblSalesWithinInvoice"));
                
                if (dsclient.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
                {
                    for (i = 0; i < dsclient.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                    {
                        // Placing the selection in the current row and adding a row after it keeps
                        // a spare row below. With three rates, rows 2 to 4 take data, nPeriodID
                        // ends at 5, TOTAL goes in row 6 and the sums cover rows 2 to 5.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(nPeriodID, 4).Start;
                        kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(111, nPeriodID, 1, Convert.ToString(i + 1) + ".)");
                        kd.TableText(111, nPeriodID, 3, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblSalesWithinInvoice"].Rows[i]["nNetTurnOver"])));
                        kd.TableText(111, nPeriodID, 4, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblSalesWithinInvoice"].Rows[i]["nVatPayable"])));
                        // The rate column shows the rate followed by a percent sign, while the
                        // amount columns hold the grouped sums.
                        kd.TableText(111, nPeriodID, 2, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblSalesWithinInvoice"].Rows[i]["nRate"]) + " %"));
                        nPeriodID++;
                    }
                    kd.TableText(111, nPeriodID + 1, 2, "TOTAL");
                    // The totals are computed from the column 3 and column 4 cells just written,
                    // so these writes have to follow the loop.
                    kd.TableText(111, nPeriodID + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 3, 2, nPeriodID))));
                    kd.TableText(111, nPeriodID + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(111, 4, 2, nPeriodID))));
                }

                // Field 140 adds purchase goods returns, the tax-free purchase detail and
                // interstate goods returns, all taken from ClsAnnualCommon.
                kd.SetFieldText(140, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(obAnlCom.PurchaseGoodsReturn(sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(obAnlCom.vTaxFreeGoodsDetail("Purchase", sPeriodFilter, clsCommon.nFyear))) + Program.val(Convert.ToString(obAnlCom.vTaxInterStateGoodsReturn(sPeriodFilter, clsCommon.nFyear))))));

                kd.SetFieldText(141, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(142, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                // Field 143 combines taxable interstate purchases with other exempt turnover in a
                // single sum.
                kd.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) + IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(144, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(145, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(146, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(147, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));


                kd.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(149, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                kd.SetFieldText(150, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + sPeriodFilter + " ") ?? ""))));

                // mtotaloth totals six purchase columns of tblSalesPurchases, the same columns
                // shown separately in fields 145 to 150.
                double mtotaloth = Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer))+ IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) + IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer))+ IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover))+IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover))+ IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

                 
                double mtotalmkt = Program.val(Convert.ToString(mtotaloth));

                // The purchase turnover for field 151 is built in steps: the tblSalesPurchases
                // total, then four interstate purchase columns, then the register net tax and the
                // purchase goods returns. For example, 2000 + 500 + 150 + 250 gives 2900.
                nTotanInvoiceTurnOver = Program.val(Convert.ToString(mtotalmkt)) + Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) + IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState))+ IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "");

                nTotanInvoiceTurnOver = Program.val(Convert.ToString(nTotanInvoiceTurnOver)) + Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? "") + Program.val(Convert.ToString(obAnlCom.PurchaseGoodsReturn(sPeriodFilter, clsCommon.nFyear)));

                kd.SetFieldText(151, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(nTotanInvoiceTurnOver))));

                // Field 152 is the register's net purchases plus its net tax, computed by two
                // queries over the same rows.
                kd.SetFieldText(152, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@" SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ") ?? "") + Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "") ?? ""))));

                //PURCHASE

                kd.TableText(112, 16, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 4, 15))));

                // Row 3 copies the row 16 total written just before, so this write has to stay
                // after it. The row 16 total covers rows 4 to 15 of column 3.
                kd.TableText(112, 3, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(112, 3, 16, 16))));



                DataSet dsInterState = new DataSet();

                // For a selected period of 19 to 21, the export figure is summed per nId over the
                // other periods of the same return ID. For any other period it is read from the
                // selected period's row. Only the first row's nPurExportTurnoverH reaches table
                // 112 row 8.
                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    dsInterState.Merge(obcon.setDataSet(@"SELECT nId,Sum(nPurExportTurnoverH) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nId", "tblInterStateTurnover"));
                }
                else
                {
                    dsInterState.Merge(obcon.setDataSet(@"SELECT * from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));

                }
                if (dsInterState.Tables["tblInterStateTurnover"].Rows.Count > 0)
                {
                    kd.TableText(112, 8, 3, Convert.ToString(clsCommon.NilReturn(Program.val(dsInterState.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString()))));
                }

                teststr1 = "";
                DataTable dtSch2 = new DataTable();

                // The union adds a Total row to the selected period's purchase register rows, with
                // nID 0 and the text Total in the Rate column. Sorting by nID descending places it
                // after rows with larger IDs. This query uses only the selected period and return,
                // not the year filter.
                teststr1 = @"Select * From(SELECT nRate as `Rate`,nTaxIncluded as `Whether Tax Included`,nTaxGrossPurchases as `Purchase`,nTax as `Tax`,nGoodReturned as `Good Returned/ Discount/ Rate diff`,nTaxAmount as `Tax Amount`,nNetPurchases as `Net Purchases`,nNetTax as `Net Tax`,nRedRate as `Reduction Rate`,nRedPurchase as `Reduction Purchase`,nReduction as `Reduction`,nID from tblPurchaseRegister where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  union Select 'Total','', IIF(ISNULL(SUM(nTaxGrossPurchases)),0,SUM(nTaxGrossPurchases)) as `Purchase`, IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `Tax`, IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as `Good Returned/ Discount/ Rate diff`, IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as `Tax Amount`, IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  as `Net Purchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  as `Net Tax`,'',IIF(ISNULL(SUM(nRedPurchase)),0,SUM(nRedPurchase)) as `Reduction Purchase`,IIF(ISNULL(SUM(nReduction)),0,SUM(nReduction)) as  `Reduction`,0 as nID from tblPurchaseRegister where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + ")TAB ORDER BY nID Desc";


                dtSch2 = obcon.setDataSet(teststr1, "tblCommoditiMaster");

                if (dtSch2.Rows.Count > 0)
                {
                    for (i = 0; i < dtSch2.Rows.Count; i++)
                    {
                        // Rows are filled from row 2 down, with a spare row added below each one.
                        // After n rows i equals n, so TOTAL goes in row n + 3 and sums rows 2 to n
                        // + 2; with 4 rows, that is row 7 summing rows 2 to 6.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(i + 2, 4).Start;
                        kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(110, i + 2, 2, Convert.ToString(clsCommon.NilReturn(Program.val(dtSch2.Rows[i]["Rate"].ToString()))));
                        kd.TableText(110, i + 2, 3, Convert.ToString(clsCommon.NilReturn(Program.val(dtSch2.Rows[i]["Net Tax"].ToString()))));
                        kd.TableText(110, i + 2, 4, Convert.ToString(clsCommon.NilReturn(Program.val(dtSch2.Rows[i]["Tax Amount"].ToString()))));
                    }
                    kd.TableText(110, i + 3, 2, "TOTAL");
                    kd.TableText(110, i + 3, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(110, 3, 2, i + 2))));
                    kd.TableText(110, i + 3, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(110, 4, 2, i + 2))));
                }

                dsclient.Clear();
                double nSchedule2NetPurchases = 0;
                double nSchedule2NetTax = 0;
                nPeriodID = 2;
                // Joins the selected period with the year filter, so only the selected period,
                // with its highest return ID, is grouped by rate. The query has no ORDER BY, so
                // the database decides the order of the rates.
                dsclient.Merge(obcon.setDataSet(@"SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and " + sPeriodFilter + " group by nRate  ", "tblPurchaseRegister"));

                if ( dsclient.Tables["tblPurchaseRegister"].Rows.Count > 0)
                {
                    for (i = 0; i < dsclient.Tables["tblPurchaseRegister"].Rows.Count; i++)
                    {
                        // Uses the same row-insertion pattern as table 111, starting at row 2,
                        // with TOTAL placed one row past the spare row.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(nPeriodID, 4).Start;
                        kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(113, nPeriodID, 1, Convert.ToString(i + 1) + ".)");
                        kd.TableText(113, nPeriodID, 3, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"])));
                        kd.TableText(113, nPeriodID, 4, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"])));
                        kd.TableText(113, nPeriodID, 2, clsCommon.NilReturn(Convert.ToString(dsclient.Tables["tblPurchaseRegister"].Rows[i]["nRate"]) + " %"));
                        nPeriodID++;
                    }
                    kd.TableText(113, nPeriodID + 1, 2, "TOTAL");
                    kd.TableText(113, nPeriodID + 1, 3, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 3, 2, nPeriodID))));
                    kd.TableText(113, nPeriodID + 1, 4, Convert.ToString(clsCommon.NilReturn(kd.GetSum(113, 4, 2, nPeriodID))));

                    // The table 113 totals are turned back into numbers and then copied into table
                    // 114 row 2. When the query finds no rows, both values stay 0.
                    nSchedule2NetPurchases = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 3, 2, nPeriodID)));
                    nSchedule2NetTax = Convert.ToDouble(clsCommon.NilReturn(kd.GetSum(113, 4, 2, nPeriodID)));
                }

                // Row 2 of table 114 is written whether or not reduction rows exist, and the
                // reduction branch below writes the same values again.
                kd.TableText(114, 2, 3, Convert.ToString(nSchedule2NetPurchases));
                kd.TableText(114, 2, 4, Convert.ToString(nSchedule2NetTax));

                dsclient.Clear();
                nPeriodID = 0;
                dsclient.Clear();
      
                    // Reduction credits are limited to the selected period and its highest return
                    // ID, and only the first returned row is used.
                    dsclient.Merge(obcon.setDataSet(@"SELECT *  from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and " + sPeriodFilter + "   ", "tblReductionCredit"));

                    if ( dsclient.Tables["tblReductionCredit"].Rows.Count > 0)
                    {
                        kd.TableText(114, 3, 3, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString())));
                        kd.TableText(114, 4, 3, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString())));

                        kd.TableText(114, 2, 3, Convert.ToString(nSchedule2NetPurchases));
                        kd.TableText(114, 2, 4, Convert.ToString(nSchedule2NetTax));
                        // Subtotal for Schedule 2 grid
                        kd.TableText(114, 7, 3, Convert.ToString(clsCommon.NilReturn((Convert.ToDouble(cinternetdirectimport)) + (-Convert.ToDouble(kd.GetSum(114, 3, 7, 8))))));

                        // Column 4, rows 3 to 6, takes the tax side of the two reductions and of
                        // the added and lessened adjustments.
                        kd.TableText(114, 3, 4, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString())));
                        kd.TableText(114, 4, 4, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString())));
                        kd.TableText(114, 5, 4, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString())));
                        kd.TableText(114, 6, 4, Convert.ToString(clsCommon.NilReturn(dsclient.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString())));

                        kd.TableText(114, 7, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble((Convert.ToDouble(cinternetdirectimport)) + (-Convert.ToDouble(kd.GetSum(114, 4, 5, 8)))))));

                        // These two writes replace the row 7 values set just above, so row 7 ends
                        // up holding row 5 minus row 6 in each column. In column 4, an added
                        // adjustment of 80 and a lessened adjustment of 30 give 50.
                        kd.TableText(114, 7, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 3, 5, 5)) - Convert.ToDouble(kd.GetSum(114, 3, 6, 6)))));

                        kd.TableText(114, 7, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 5, 5)) - Convert.ToDouble(kd.GetSum(114, 4, 6, 6)))));
                    }
                    else
                    {
                        // Without a reduction row, rows 3 to 7 of both amount columns show NIL,
                        // while row 2 keeps the values written above.
                        for (i = 3; i <= 7; i++)
                        {
                            kd.TableText(114, i, 3, "NIL");

                        }

                        for (i = 3; i <= 7; i++)
                        {
                            kd.TableText(114, i, 4, "NIL");
                        }
                    }





                // Row 3 of table 115 repeats the added adjustment from table 114 row 5, column 4,
                // read from the cell, so table 114 has to be filled first.
                kd.TableText(115, 3, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(114, 4, 5, 5)))));
                // Row 5 is the year's VAT challan deposits plus interest. This result is passed to
                // NilReturn without going through Program.val.
                kd.TableText(115, 5, 3, Convert.ToString(clsCommon.NilReturn(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " And  cNature='VAT'"))));

                // Row 9 first gets the RAO adjustments. When the credit query below returns a row,
                // row 9 is rewritten as the sum of rows 3 to 8.
                kd.TableText(115, 9, 3, Convert.ToString(clsCommon.NilReturn(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " And  cNature='VAT' "))));


                // Row 4 takes the composition credit from ClsAnnualCommon, which is called without
                // the period filter.
                kd.TableText(115, 4, 3, Convert.ToString(clsCommon.NilReturn(Program.val(Convert.ToString(obAnlCom.CompCredit())))));
                nPeriodID = 0;

                double ndExcetRedit = 0;
                
                ClsVAT clsVat = new ClsVAT();
               

                // A SUM query without GROUP BY returns one row even when nothing matches, and the
                // IIF guards turn its nulls into 0.
                dtttest = obcon.Execute(@"SELECT IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF)) as `nCreditBF`,IIF(ISNULL(SUM(nExcessCredit)),0,SUM(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(SUM(nEntryTax)),0,SUM(nEntryTax)) as `nEntryTax`,IIF(ISNULL(SUM(nAdjMVAT)),0,SUM(nAdjMVAT)) as `nAdjMVAT`,IIF(ISNULL(SUM(nETPayable)),0,SUM(nETPayable)) as `nETPayable`,IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax`,IIF(ISNULL(SUM(nInterestPayable)),0,SUM(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd`,IIF(ISNULL(Sum(nTaxColtAtSource)),0,Sum(nTaxColtAtSource)) as `nTaxColtAtSource`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + "  ", "tblInputTaxCredit");
                if (dtttest.Rows.Count > 0)
                {
                    kd.TableText(115, 6, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nExcessCredit"].ToString())));
                    kd.TableText(115, 7, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nEntryTax"].ToString())));
                    kd.TableText(115, 8, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nTaxColtAtSource"].ToString())));
                    // Row 9 totals rows 3 to 8; for example, 100, 0, 50, 20, 0 and 10 give 180.
                    // Rows 3 to 8 form the credit side that is compared later with rows 11 to 16.
                    kd.TableText(115, 9, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                    kd.TableText(115, 12, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nAdjMVAT"].ToString())));
                    kd.TableText(115, 14, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nETPayable"].ToString())));
                    kd.TableText(115, 15, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nAmtSalesTax"].ToString())));
                    kd.TableText(115, 16, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nInterestPayable"].ToString())));
                    // The late fee placed in row 18 is replaced afterwards, because the
                    // excess-credit comparison always rewrites row 18 with an amount or NIL.
                    kd.TableText(115, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToString(clsVat.VATTaxLateFeeAmount()))));
                }
                else
                {
                    // These loops cover rows 4 to 9 and 12 to 16. Rows 3, 11, 13 and the result
                    // rows are written elsewhere.
                    for (i = 4; i <= 9; i++)
                    {
                        kd.TableText(115, i, 3, "NIL");

                    }

                    for (i = 12; i <= 16; i++)
                    {
                        kd.TableText(115, i, 3, "NIL");

                    }
                }
                // The excess credit carried forward comes only from the year's last period
                // (nMaxPeriod) and its highest return ID, not from a sum over the year. It goes to
                // table 101 row 1 and is kept for the refund figure below.
                dtttest = obcon.Execute(@"SELECT IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clscom.nMaxPeriod() + " and  nReturnid =" + clscom.FetchMaxReturnID(Convert.ToDouble(clscom.nMaxPeriod())) + " ", "tblInputTaxCredit");
                if (dtttest.Rows.Count > 0)
                {
                    kd.TableText(101, 1, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["nExcessCrFwd"].ToString())));
                    // ndExcetRedit stays 0 when no credit row is found. It is subtracted when
                    // table 101 row 2 is computed.
                    ndExcetRedit = Convert.ToDouble(dtttest.Rows[0]["nExcessCrFwd"].ToString());
                }
                // Row 13 is the CST adjustment, written whether or not a credit row exists.
                kd.TableText(115, 13, 3, Convert.ToString(clsCommon.NilReturn(obCalc.CalOfAdsutmentTowardsCSTforSchedule2())));


                // This SUM has no null guard, so when no rows match, the value reaches NilReturn
                // as an empty string, since DBNull.ToString() returns an empty string.
                dtttest = obcon.Execute(@"SELECT sum(nVatPayable) as TaxSum  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " ", "tblSalesWithinInvoice");
                if (dtttest.Rows.Count > 0)
                {
                    kd.TableText(115, 11, 3, Convert.ToString(clsCommon.NilReturn(dtttest.Rows[0]["TaxSum"].ToString())));
                }
                else
                {
                    kd.TableText(115, 11, 3, "NIL");
                }

                // Row 17 totals liability rows 11 to 16, including the CST adjustment in row 13,
                // so it has to be written after that adjustment.
                kd.TableText(115, 17, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));

                // When credits exceed liabilities, the excess goes to row 18, and to table 101 row
                // 2 after subtracting the carried-forward credit. CheckNegative is applied to the
                // result. For example, 500 credit, 300 liability and 50 forwarded give 200 and
                // 150.
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) > Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {
                    kd.TableText(115, 18, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))));

                    kd.TableText(101, 2, 3, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) - Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(ndExcetRedit)))));
                }
                else
                {
                    kd.TableText(115, 18, 3, "NIL");
                    kd.TableText(101, 2, 3, "NIL");
                }
                // When liabilities exceed credits, the shortfall goes to row 19. For example, 300
                // credit against 500 liability gives 200. Otherwise row 19 shows NIL.
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {

                    kd.TableText(115, 19, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else
                {
                    kd.TableText(115, 19, 3, "NIL");

                }


                // Repeats the comparison to copy the shortfall into table 103 row 1. When the two
                // totals are equal, row 18, row 19, table 101 row 2 and table 103 row 1 all show
                // NIL.
                if (Convert.ToDouble(kd.GetSum(115, 3, 3, 8)) < Convert.ToDouble(kd.GetSum(115, 3, 11, 16)))
                {

                    kd.TableText(103, 1, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(kd.GetSum(115, 3, 11, 16)) - Convert.ToDouble(kd.GetSum(115, 3, 3, 8)))));
                }
                else
                {
                    kd.TableText(103, 1, 3, "NIL");
                }


                // Rows 2 and 3 split the year's VAT challans by cChallanType. Challans of any
                // other type appear in neither row but are still listed in table 105 below.
                kd.TableText(103, 2, 3, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='Alongwith Original Return'") ?? ""))));

                kd.TableText(103, 3, 3, Convert.ToString(clsCommon.NilReturn(Program.val(obcon.ExecuteResult(@"SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriodFilter + " And  cNature='VAT' And cChallanType='With Fresh or Revised Return'") ?? ""))));



                // Lists each VAT challan in table 105 from row 2, inserting a row after the
                // previous one before each write. The amount column shows deposit plus interest.
                // With two challans, rows 2 and 3 hold data and the total goes in row 4.
                dtttest = obcon.Execute(@"Select nAmtDeposited , nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + " and cNature ='VAT' ", "tblVATTaxChallanDtl");

                nPeriodID = 2;
                double ntotal115 = 0;
                if (dtttest.Rows.Count > 0)
                {
                    for (i = 0; i < dtttest.Rows.Count; i++)
                    {
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(nPeriodID - 1, 5).Start;
                        kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(105, nPeriodID, 1, dtttest.Rows[i]["cChallanNo"].ToString());
                        kd.TableText(105, nPeriodID, 2, Convert.ToString(Program.val(dtttest.Rows[i]["nAmtDeposited"].ToString() ?? "") + Program.val(dtttest.Rows[i]["nIntAmount"].ToString() ?? "")));
                        kd.TableText(105, nPeriodID, 3, dtttest.Rows[i]["cDateofPayment"].ToString());
                        kd.TableText(105, nPeriodID, 4, dtttest.Rows[i]["cNameofBank"].ToString());
                        kd.TableText(105, nPeriodID, 5, dtttest.Rows[i]["cNameofBranch"].ToString());
                        ntotal115 = ntotal115 + Program.val(Convert.ToString(dtttest.Rows[i]["nAmtDeposited"].ToString())) + Program.val(Convert.ToString(dtttest.Rows[i]["nIntAmount"].ToString()));
                        nPeriodID++;
                    }
                }
                else
                {
                    // With no challans, row 2 gets NIL, but the total write below also targets row
                    // 2, column 2, and replaces it.
                    kd.TableText(105, 2, 2, "NIL");

                }
                kd.TableText(105, nPeriodID, 2, Convert.ToString(clsCommon.NilReturn(ntotal115)));

                dtttest = obcon.Execute(@"Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriodFilter + "  AND cNature = 'VAT' ", "tblVATTaxRAODetails");

                // Row 3 is prefilled with NIL, and the first RAO row overwrites it. With no RAO
                // rows, the Total label and the zero total go into row 3; with two rows, the data
                // fill rows 3 and 4 and Total lands in row 5.
                kd.TableText(106, 3, 2, "NIL");
                nPeriodID = 3;
                double ntotal114 = 0;
                for (i = 0; i < dtttest.Rows.Count; i++)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(106).Cells.GetItem(nPeriodID - 1, 3).Start;
                    kd.ctl.Tables.GetItem(106).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    kd.TableText(106, nPeriodID, 1, dtttest.Rows[i]["cRAONo"].ToString());
                    kd.TableText(106, nPeriodID, 2, clsCommon.NilReturn(dtttest.Rows[i]["nAmtAdj"].ToString()));
                    kd.TableText(106, nPeriodID, 3, dtttest.Rows[i]["cDateofPaymentRAO"].ToString());
                    ntotal114 = ntotal114 + Program.val(dtttest.Rows[i]["nAmtAdj"].ToString());
                    nPeriodID++;
                }
                kd.TableText(106, nPeriodID, 1, "Total");
                kd.TableText(106, nPeriodID, 2, Convert.ToString(clsCommon.NilReturn(ntotal114)));
            }

            //------------------------------date------------------------------//

            nDtPlace = Program.val(obcon.ExecuteResult(@"Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

            // The option is read again here because this part runs even when the dealer row was
            // missing. When it is 1, the modal FrmDatePlace dialog sets clsCommon.cPlace and
            // cDate, which are read only after the dialog closes.
            if (nDtPlace == 1)
            {
                FrmDatePlace obdatepleace = new FrmDatePlace();
                obdatepleace.ShowDialog();

                kd.SetFieldText(185, clsCommon.cPlace.ToString());

                // An empty cDate leaves the date cells unfilled. Any other text is parsed by
                // Convert.ToDateTime under the current culture, which throws FormatException if
                // the text is not a date.
                if (clsCommon.cDate != "")
                {
                    DateTime DOB = Convert.ToDateTime(clsCommon.cDate);

                    // The date becomes six digits (day, month and two-digit year), one per cell in
                    // table 108 row 1, columns 1 to 6.
                    string dobafterformat = DOB.Date.ToString("dd") + DOB.Date.ToString("MM") + DOB.Date.ToString("yy");

                    for (i = 0; i < 6; i++)
                    {
                        kd.TableText(108, 1, i + 1, dobafterformat.Substring(i, 1));
                        kd.TableText(108, 1, i + 1, dobafterformat.Substring(i, 1));

                    }
                }
            }
            else
            {
                // Without the option, the current date is used in the same six-digit layout, and
                // the place field keeps the city written earlier.
                DateTime DOB = System.DateTime.Now;

                string dobafterformat = DOB.Date.ToString("dd") + DOB.Date.ToString("MM") + DOB.Date.ToString("yy");

                if (dobafterformat != "")
                {
                    for (i = 0; i < 6; i++)
                    {
                        kd.TableText(108, 1, i + 1, dobafterformat.Substring(i, 1));
                        kd.TableText(108, 1, i + 1, dobafterformat.Substring(i, 1));

                    }
                }

            }

            string sMobile1 = "";
            string sPhone1 = "";
            DataTable dtbConsultant = new DataTable();

            dsclient.Clear();
            // The consultant is chosen by the nID of the first tblOption row.
            dtttest = obcon.Execute(@"Select * from tblOption ", "tblOption");
            if (dtttest.Rows.Count > 0)
            {
                dtbConsultant = obcon.Execute(@"Select * from tblConsultant where nID = " + dtttest.Rows[0]["nID"].ToString() + " ", "tblConsultant");
                if (dtbConsultant.Rows.Count > 0)
                {
                    // Field 500 gets the firm name, and the same name, held in sMobile1, also
                    // opens the footer text.
                    kd.SetFieldText(500, dtbConsultant.Rows[0]["cFirmName"].ToString());
                    sMobile1 = dtbConsultant.Rows[0]["cFirmName"].ToString();
                    sPhone1 = dtbConsultant.Rows[0]["cPhone"].ToString();

                }
            }

            string footer = "";
            // The separator appears only when a phone number exists, so the footer reads the name,
            // then -- Ph: and the phone, or just the name, followed by tabs and Page No.
            if (sPhone1 != "")
            {
                footer = " -- Ph: ";
            }

            kd.SetPageNo(TXTextControl.HeaderFooterType.Footer, sMobile1.ToString() + footer + sPhone1.ToString() + "\t\t\t\t\t\tPage No.", 1,TXTextControl.HorizontalAlignment.Right);

            FrmLetterHeadMaster obLetterHead = new FrmLetterHeadMaster();

            // The letterhead is applied after all fields are filled, and ShowWord is the final
            // call of the method.
            obLetterHead.SetHeader(kd);
            kd.ShowWord();

        }

    }
}
