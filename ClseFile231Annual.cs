/*
 * Fills an annual return form in Excel from a template, using database data for the selected
 * dealer code and financial year, then saves a copy under the caller's file name and opens it.
 * EFile231Annual first writes client details and return details from the currently selected period
 * and return. It then builds a filter that picks each period's highest return ID for the year, and
 * uses it in most of the sum queries. Totals come partly from Jet/Access SQL sums and partly from
 * ClsAnnualCommon, ClsCSTCalc and clsCommon helpers. The static selection in clsCommon (vCodeNo,
 * nFyear, nPeriodID, nReturnId) drives every query.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    class ClseFile231Annual
    {
        /// <summary>
        /// vFileName is both the path that SaveCopyAs writes and the file launched at the end. Any
        /// database, Excel or parsing exception propagates to the caller after the finally block
        /// has run.
        /// </summary>
        public void EFile231Annual(string vFileName)
        {
            // clsCom supplies FetchMaxReturnID and nMaxPeriod, which decide which returns and
            // periods the year's figures are drawn from.
            clsCommon clsCom = new clsCommon();
            clsDBConnection dbCon = new clsDBConnection();
            // dsData is reused for several single-row reads; each is preceded by Clear so earlier
            // rows don't linger.
            System.Data.DataSet dsData = new System.Data.DataSet();
            System.Data.DataTable dtData = new System.Data.DataTable();
            // objCom supplies the derived totals (goods returns, inter-state sales, tax-free
            // detail, VAT payable, composition credit) that are added to the raw SQL sums.
            ClsAnnualCommon objCom = new ClsAnnualCommon();

            ClsCSTCalc objCSTCalc = new ClsCSTCalc();
            // This starts a separate Excel process that the method owns, and it must be shut down
            // on every exit path, which is why cleanup sits in the finally block.
            Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // This reference is reassigned to the template's second sheet inside the try, before
            // any cell is written.
            Microsoft.Office.Interop.Excel.Worksheet objWS = new Microsoft.Office.Interop.Excel.WorksheetClass();
            // Workbooks.Add with a path creates a new workbook based on the template file, so the
            // template itself is not modified.
            Microsoft.Office.Interop.Excel.Workbook objWB = null;
            try
            {
            // The template is read from the ExlFile folder under the application's startup
            // directory. If it is absent, Add throws, and the finally block runs with objWB still
            // null.
            objWB = objExcel.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\FORM-231.xls");
            // The form fields are all on the second worksheet of the template.
            objWS = (Microsoft.Office.Interop.Excel.Worksheet)objWB.Worksheets[2];
            // Keeping the instance hidden means the user sees only the message box and the
            // finished file.
            objExcel.Visible = false;
            // The dealer code is spliced straight into the SQL text. Only the first returned row
            // is used below.
            dsData.Merge(dbCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));

            if (dsData.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Columns 7 and 5 are read by position, not by name, so a change to the column
                // order of tblClientMaster changes what lands in these two cells.
                objWS.Cells[4, 8] = dsData.Tables["tblClientMaster"].Rows[0][7].ToString();

                // Column 5 of the client row holds "0" for No, and anything else is shown as Yes.
                if (dsData.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    objWS.Cells[4, 23] = "No";
                }
                else
                {
                    objWS.Cells[4, 23] = "Yes";
                }

                objWS.Cells[11, 14] = dsData.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                objWS.Cells[11, 24] = dsData.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                objWS.Cells[136, 25] = dsData.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                objWS.Cells[137, 10] = dsData.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                objWS.Cells[137, 24] = dsData.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                objWS.Cells[138, 10] = dsData.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                objWS.Cells[139, 10] = dsData.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                // The same phone value is written to two cells of the form, at rows 138 and 13.
                objWS.Cells[138, 24] = dsData.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                objWS.Cells[13, 22] = dsData.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
            }

            DateTime strVDate = Convert.ToDateTime(DateTime.Now);
            // The current date is split as ddMMyy, so 5 March 2014 gives "050314", and the three
            // pairs fill day, month and year cells.
            string strfm1 = strVDate.Date.ToString("dd") + strVDate.Date.ToString("MM") + strVDate.Date.ToString("yy");

            if (strfm1 != "")
            {
                objWS.Cells[136, 11] = strfm1.Substring(0, 2);
                objWS.Cells[136, 16] = strfm1.Substring(2, 2);
                objWS.Cells[136, 21] = strfm1.Substring(4, 2);
            }

            // DataSet.Clear empties the rows of every table but keeps the tables, so the client
            // rows are gone before the return-period table is merged in.
            dsData.Clear();
            // This reads only the currently selected period and return, to label the return type.
            dsData.Merge(dbCon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));

            if (dsData.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Return types 0, 1 and 2 map to Original, Revised and Fresh. Other values leave
                // the cell empty.
                if (dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    objWS.Cells[14, 16] = "Original";
                }
                else if (dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    objWS.Cells[14, 16] = "Revised";
                }
                else if (dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    objWS.Cells[14, 16] = "Fresh";
                }
            }

            dsData.Clear();
            // The same selected return row is read again for its period code and its first-return
            // and last-return flags.
            dsData.Merge(dbCon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));

            if (dsData.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Period codes 1 to 12 are months, 13 to 16 are quarters, and 17 and 18 are
                // half-years. Other codes leave the frequency cell blank.
                if (Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    objWS.Cells[16, 16] = "Monthly";
                }

                if (Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    objWS.Cells[16, 16] = "Quarterly";
                }

                if (Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {
                    objWS.Cells[16, 16] = "Six-monthly";
                }

                // Convert.ToInt32 on the text throws if the column is empty or non-numeric,
                // because a null column turns into an empty string. Only 1 means Yes, and any
                // other number means No.
                if (Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    objWS.Cells[14, 29] = "Yes";
                }
                else
                {
                    objWS.Cells[14, 29] = "No";
                }

                // The same rule applies to the last-return flag, read from the column nLastRetrun
                // as named.
                if (Convert.ToInt32(dsData.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    objWS.Cells[16, 29] = "Yes";
                }
                else
                {
                    objWS.Cells[16, 29] = "No";
                }
            }

            // The return period is the financial year from 1 April to 31 March. Substring(6, 2)
            // takes the last two digits of a four-digit year, so nFyear 2012 gives 01/04/12 and,
            // on the next line, 31/03/13.
            string strfm = "0104" + clsCommon.nFyear;
            // The end year is the start year plus one, and is expected to be four digits so that
            // Substring(6, 2) yields the two-digit year.
            string strtm = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);
            objWS.Cells[19, 14] = strfm.Substring(0, 2);
            objWS.Cells[19, 16] = strfm.Substring(2, 2);
            objWS.Cells[19, 18] = strfm.Substring(6, 2);
            objWS.Cells[19, 24] = strtm.Substring(0, 2);
            objWS.Cells[19, 26] = strtm.Substring(2, 2);
            objWS.Cells[19, 28] = strtm.Substring(6, 2);

            // These accumulators are reused for different purposes further down. nTurnover starts
            // at zero, so the first turnover step at tnTurnover adds nothing, and nTaxOnTurnover
            // later becomes a row offset.
            double nTurnover = 0;
            double nTaxOnTurnoverRd = 0;
            double nTaxOnTurnover = 0;
            double nTaxOnTurnoverOth = 0;
            string nPeriodFetch = "";
            int j = 0;
            double nSalTaxTotal = 0;
            double nOtherSalTaxTotal = 0;
            double nPurTaxTotal = 0;
            // This lists every distinct period recorded for the dealer in the year, whatever its
            // return ID. The loop below turns them into the filter.
            dtData = dbCon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblReturnTaxPeriod");
            // This builds one OR-ed filter with a clause per period of the year, each pinned to
            // that period's highest return ID. Only the latest return of each period is then
            // summed, for example "(nPeriod = 1 and nReturnid = 2) or (nPeriod = 2 and nReturnid =
            // 1)".
            for (j = 0; j < dtData.Rows.Count; j++)
            {
                // Every clause after the first is prefixed with " or ", so the separator never
                // leads the string.
                if (nPeriodFetch.Length > 0)
                {
                    // Each clause splices the period and the result of FetchMaxReturnID for it
                    // into the SQL text, so the helper is queried once per period.
                    nPeriodFetch = nPeriodFetch + " or  (nPeriod = " + Convert.ToDouble(dtData.Rows[j]["nPeriod"]) + " and  nReturnid =" + clsCom.FetchMaxReturnID(Convert.ToDouble(dtData.Rows[j]["nPeriod"])) + ")";
                    continue;
                }

                else
                {
                    // The first period found starts the string without a separator.
                    nPeriodFetch = "(nPeriod = " + Convert.ToDouble(dtData.Rows[j]["nPeriod"]) + " and  nReturnid =" + clsCom.FetchMaxReturnID(Convert.ToDouble(dtData.Rows[j]["nPeriod"])) + ")";
                }
            }


            // If no period is recorded for the year, the method returns here and saves nothing.
            if (nPeriodFetch == "")
            {
                // The Excel instance and the workbook are still open here, and the finally block
                // receives them for cleanup.
                return;
            }

            // The outer parentheses keep the OR chain from binding with the surrounding "nCodeNo =
            // ... and nFinYear = ..." conditions. Without them, later periods would match other
            // dealers and years.
            nPeriodFetch = "(" + nPeriodFetch + ")";

            // nSalTaxTotal is zero at this point, so it ends up equal to the goods-return figure
            // from SalesGoodsReturn. Values are passed through ToString and Program.val before
            // adding, the pattern used throughout.
            nSalTaxTotal = Program.val(nSalTaxTotal.ToString()) + Program.val(objCom.SalesGoodsReturn(nPeriodFetch, clsCommon.nFyear).ToString());

            nPurTaxTotal = 0;
            // The dealer type is read once for the year, and it chooses which table supplies the
            // tax total below. Any value other than "0", "1" or "2" leaves the total at zero.
            string StrDealerType = dbCon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and  " + nPeriodFetch);

            if (StrDealerType == "0")
            {
                // IIF(ISNULL(SUM(...)),0,SUM(...)) is the Jet/Access way to return 0 instead of
                // null when no rows match. Types 0 and 2 run this same query.
                object sum10 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch);
                nPurTaxTotal = Program.val(sum10 + "");
            }
            else if (StrDealerType == "1")
            {
                object sum11 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch);
                nPurTaxTotal = Program.val(sum11 + "");
            }
            else if (StrDealerType == "2")
            {
                object sum12 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch);
                double nVatPayable = Program.val(sum12 + "");
                // For type 2, the invoice VAT payable is added to the amount from vatPay.
                nPurTaxTotal = Program.val(nVatPayable.ToString()) + Program.val(objCom.vatPay(nPeriodFetch, clsCommon.nFyear).ToString());
            }


            // This combines inter-state sales, the dealer-type tax total, goods returns and
            // taxable inter-state sales into one running figure.
            nOtherSalTaxTotal = objCom.InterStateSaleTotalAnnual(nPeriodFetch, clsCommon.nFyear) + nPurTaxTotal + nSalTaxTotal + objCom.TaxableInterState(nPeriodFetch, clsCommon.nFyear);
            double xv = Program.val(nOtherSalTaxTotal.ToString());
            // This selects the five columns added together row by row, not a SUM over rows as in
            // the queries that follow.
            object sum14 = dbCon.ExecuteResult("Select nSalesBCTransfer + nSalesTaxFreeTurnover + nSalesJobWorkCharge + nSalesOthAllowChrg + nSalesExemptTurnover from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            nOtherSalTaxTotal = xv + Program.val(sum14 + "");
            // Each of the next five queries sums one column over the year's latest returns and
            // writes the result, as text, into column 22 of rows 26 and 30 to 33.
            object sum27 = dbCon.ExecuteResult("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer ))as `nSalesBCTransfer` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[26, 22] = Convert.ToString(Program.val(sum27 + ""));
            // This is net goods turnover less goods returns, taken only from rows whose cFormType
            // is 'Sale'.
            object sum28 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nGoodsTurnover)),0,SUM(nGoodsTurnover)) - IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch + " and cFormType ='Sale'");
            objWS.Cells[30, 22] = Convert.ToString(Program.val(sum28 + ""));
            object sum29 = dbCon.ExecuteResult("Select IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover))as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[31, 22] = Convert.ToString(Program.val(sum29 + ""));
            object sum30 = dbCon.ExecuteResult("Select IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge))as `nSalesJobWorkCharge` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[32, 22] = Convert.ToString(Program.val(sum30 + ""));
            object sum31 = dbCon.ExecuteResult("Select IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg))as `nSalesOthAllowChrg` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[33, 22] = Convert.ToString(Program.val(sum31 + ""));

            double tnTurnover = Program.val(nTurnover.ToString());
            // This sum of the five sales adjustment columns becomes nTurnover, because tnTurnover
            // is zero.
            object sum32 = dbCon.ExecuteResult("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer )) + IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) + IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge )) + IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) + IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover))as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            nTurnover = tnTurnover + Program.val(sum32 + "");

            // Cell 24 gets the goods-return total plus the tax-free sale detail.
            objWS.Cells[24, 22] = Program.val(nSalTaxTotal.ToString()) + Program.val(objCom.vTaxFreeGoodsDetail("Sale", nPeriodFetch, clsCommon.nFyear).ToString());

            dsData.Clear();
            // Unlike the other queries, this reads only the currently selected period and return,
            // not the whole year's filter.
            dsData.Merge(dbCon.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));

            if (dsData.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                nTaxOnTurnoverRd = Convert.ToDouble(dsData.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            object sum7 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[25, 22] = Program.val(sum7 + "");
            // Cell 27 gets the two inter-state figures added together, the same pair that went
            // into nOtherSalTaxTotal.
            objWS.Cells[27, 22] = Program.val(objCom.InterStateSaleTotalAnnual(nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.TaxableInterState(nPeriodFetch, clsCommon.nFyear).ToString());

            object sum8 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover))  from tblInterStateTurnover where  ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            // Column 16 holds these two inter-state sales figures, rows 28 and 29, rather than
            // column 22.
            objWS.Cells[28, 16] = Program.val(sum8 + "");

            object sum9 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport))  from tblInterStateTurnover where  ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            objWS.Cells[29, 16] = Program.val(sum9 + "");
            double tnTax = Program.val(nTurnover.ToString()) + Program.val(nSalTaxTotal.ToString());
            // This repeats the VAT-collected sum written to cell 25. Worked example: sales
            // adjustments 1000, goods returns 50, VAT collected 125, inter-state 200 and 0,
            // tax-free sales 30 give nTurnover = 1050 + 125 + 200 + 0 + 30 = 1405.
            object sum = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch);
            // Gross sales turnover is built from the sales-purchases adjustments, goods returns,
            // VAT collected, inter-state totals and tax-free goods detail.
            nTurnover = tnTax + Program.val(sum + "") + Program.val(objCom.InterStateSaleTotalAnnual(nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.TaxableInterState(nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.vTaxFreeGoodsDetail("Sale", nPeriodFetch, clsCommon.nFyear).ToString());

            // The total sales cell also adds net turnover where sales include tax.
            objWS.Cells[23, 22] = Program.val(nTurnover.ToString()) + Program.val(objCom.NetturnSalesAgTaxInc(nPeriodFetch).ToString());

            j = 0;
            // i stays 0 for the two fixed-rate reads, since GROUP BY on a single rate yields at
            // most one row.
            int i = 0;
            // The 12.5% and 4% rates have fixed rows on the form, so they are queried separately
            // from the other rates.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))as `nNetTurnOver`,IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as `nVatPayable`,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " and nRate = 12.5 Group by nRate ", "tblSalesWithinInvoice");

            if (dtData.Rows.Count > 0)
            {
                // The DataRow value is written as it comes back, so the cell receives a number
                // rather than text. The selected nVatPayable is not written here.
                objWS.Cells[38, 10] = dtData.Rows[i]["nNetTurnOver"];
            }

            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))as `nNetTurnOver`,IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as `nVatPayable`,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " and nRate = 4 Group by nRate ", "tblSalesWithinInvoice");

            if (dtData.Rows.Count > 0)
            {
                objWS.Cells[39, 10] = dtData.Rows[i]["nNetTurnOver"];
            }

            j = 2;
            // Rates are returned one row each, in no guaranteed order, so which four appear when
            // there are more depends on the database's return order.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))as `nNetTurnOver`,IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as `nVatPayable`,nRate  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " and nRate Not In (12.5,4) Group by nRate ", "tblSalesWithinInvoice");
            i = 0;
            // At most four other sales rates fit. j starts at 2, so they go to rows 40 to 43,
            // after the fixed 12.5% row (38) and 4% row (39).
            while (i <= dtData.Rows.Count - 1 && i < 4)
            {
                // 1.5 needs its own label because the general branch appends ".00%" to the rate
                // text, which would give "1.5.00%".
                if (Convert.ToString(dtData.Rows[i]["nRate"]) == "1.5")
                {
                    objWS.Cells[j + 38, 6] = "1.50%";
                }
                else
                {
                    // The rate is turned to text and ".00%" is appended, so 5 becomes "5.00%".
                    // This assumes whole-number rates.
                    objWS.Cells[j + 38, 6] = Convert.ToString(dtData.Rows[i]["nRate"] + ".00%");
                }

                // Net turnover for the rate goes in column 10 of the same row as its label.
                objWS.Cells[j + 38, 10] = dtData.Rows[i]["nNetTurnOver"];
                // j and i advance together, so the row stays at i + 40 for the i-th rate.
                j = j + 1;
                i = i + 1;
            }

            nTaxOnTurnoverOth = 0;
            // Cell 51 gets purchase goods returns, tax-free purchase detail and inter-state goods
            // returns added together and then passed through clsCommon.NilReturn.
            objWS.Cells[51, 22] = Convert.ToString(clsCommon.NilReturn(Program.val(objCom.PurchaseGoodsReturn(nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.vTaxFreeGoodsDetail("Purchase", nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.vTaxInterStateGoodsReturn(nPeriodFetch, clsCommon.nFyear).ToString())));
            // Rows 52 to 55 come from tblInterStateturnover and rows 56 to 61 from
            // tblSalesPurchases, each one column summed over the year's latest returns.
            object sum16 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[52, 22] = Convert.ToString(Program.val(sum16 + ""));
            object sum17 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[53, 22] = Convert.ToString(Program.val(sum17 + ""));
            // Row 54 combines two inter-state columns, taxable inter-state purchases and other
            // exempt purchases.
            object sum18 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) + IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[54, 22] = Convert.ToString(Program.val(sum18 + ""));
            object sum19 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[55, 22] = Convert.ToString(Program.val(sum19 + ""));
            object sum20 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[56, 22] = Convert.ToString(Program.val(sum20 + ""));
            object sum21 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[57, 22] = Convert.ToString(Program.val(sum21 + ""));
            object sum22 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[58, 22] = Convert.ToString(Program.val(sum22 + ""));
            object sum23 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[59, 22] = Convert.ToString(Program.val(sum23 + ""));
            object sum33 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[60, 22] = Convert.ToString(Program.val(sum33 + ""));
            object sum24 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + nPeriodFetch + " ");
            objWS.Cells[61, 22] = Convert.ToDouble(Program.val(sum24 + ""));
            // The running purchase total starts with the six tblSalesPurchases columns written to
            // rows 56 to 61, summed in one query.
            object sum25 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer))+ IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) + IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer))+ IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover))+IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover))+ IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " ");
            nTaxOnTurnoverOth = Program.val(sum25 + "");
            double tnTax1 = Program.val(nTaxOnTurnoverOth.ToString());
            // The four inter-state columns behind rows 52 to 55 are added next.
            object sum15 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) + IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover))+ IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " ");
            nTaxOnTurnoverOth = tnTax1 + Program.val(sum15 + "");
            double tnTax2 = Program.val(nTaxOnTurnoverOth.ToString());
            object sum13 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch);
            // Worked example: 600 from sales-purchases, 300 inter-state, 100 net tax from the
            // purchase register, 20 goods returns and 10 inter-state net turnover give 1030.
            nTaxOnTurnoverOth = tnTax2 + Program.val(sum13 + "") + Program.val(objCom.PurchaseGoodsReturn(nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.vTaxInterStateNetTurnDetail(nPeriodFetch).ToString());
            // Total purchases add the net tax turnover, tax-free purchase detail and inter-state
            // goods returns to the running purchase sum.
            objWS.Cells[50, 22] = Convert.ToString(Program.val(nTaxOnTurnoverOth.ToString()) + Program.val(objCom.PurchaseNetTaxTurn(nPeriodFetch).ToString()) + Program.val(objCom.vTaxFreeGoodsDetail("Purchase", nPeriodFetch, clsCommon.nFyear).ToString()) + Program.val(objCom.vTaxInterStateGoodsReturn(nPeriodFetch, clsCommon.nFyear).ToString()));

            // Purchases at 12.5% and 4% have fixed rows 67 and 68, with net purchases in column 10
            // and net tax in column 22.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nRate = 12.5 and " + nPeriodFetch + " group by nRate ", "tblPurchaseRegister");

            if (dtData.Rows.Count > 0)
            {
                objWS.Cells[67, 10] = Convert.ToDouble(dtData.Rows[0]["nNetPurchases"].ToString());
                objWS.Cells[67, 22] = Convert.ToDouble(dtData.Rows[0]["nNetTax"].ToString());
            }

            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nRate = 4 and " + nPeriodFetch + " group by nRate ", "tblPurchaseRegister");

            if (dtData.Rows.Count > 0)
            {
                objWS.Cells[68, 10] = Convert.ToDouble(dtData.Rows[0]["nNetPurchases"].ToString());
                objWS.Cells[68, 22] = Convert.ToDouble(dtData.Rows[0]["nNetTax"].ToString());
            }

            // This is a row offset: other purchase rates start at row 69, after the fixed 12.5%
            // (67) and 4% (68) rows.
            nTaxOnTurnover = 2;
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  nRate Not In (12.5,4) and " + nPeriodFetch + " group by nRate ", "tblPurchaseRegister");
            if (dtData.Rows.Count > 0)
            {
                // With the offset starting at 2, rates land on rows 69, 70 and 71 in turn.
                for (i = 0; i < dtData.Rows.Count; i++)
                {
                    // Rows stop at 71, so at most three further purchase rates are written and any
                    // more are dropped.
                    if (67 + nTaxOnTurnover > 71)
                    {
                        break;
                    }

                    // The rate is stored as a fraction, so 5 becomes 0.05.
                    objWS.Cells[67 + nTaxOnTurnover, 6] = Convert.ToDouble(dtData.Rows[i]["nRate"].ToString()) / 100;
                    objWS.Cells[67 + nTaxOnTurnover, 10] = Convert.ToDouble(dtData.Rows[i]["nNetPurchases"].ToString());
                    objWS.Cells[67 + nTaxOnTurnover, 22] = Convert.ToDouble(dtData.Rows[i]["nNetTax"].ToString());

                    // The offset is a double, so each step moves exactly one row.
                    nTaxOnTurnover = nTaxOnTurnover + 1;
                }
            }

            j = 0;
            // An aggregate query with no GROUP BY returns one row even when nothing matches, and
            // IIF turns the empty sums into 0.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nPurLess531)),0,SUM(nPurLess531)) as `nPurLess531`,IIF(ISNULL(SUM(nPurLess532)),0,SUM(nPurLess532)) as `nPurLess532`,IIF(ISNULL(SUM(nPurLess53)),0,SUM(nPurLess53)) as `nPurLess53`,IIF(ISNULL(SUM(nTaxLess531)),0,SUM(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(SUM(nTaxLess532)),0,SUM(nTaxLess532)) as `nTaxLess532`,IIF(ISNULL(SUM(nTaxLess53)),0,SUM(nTaxLess53)) as `nTaxLess53`,IIF(ISNULL(SUM(nTaxAddAdj)),0,SUM(nTaxAddAdj)) as `nTaxAddAdj`,IIF(ISNULL(SUM(nTaxLessAdj)),0,SUM(nTaxLessAdj)) as `nTaxLessAdj` from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + "  ", "tblReductionCredit");

            if (dtData.Rows.Count > 0)
            {
                // Purchase reductions go in column 19 of rows 77 to 79, the matching tax
                // reductions in column 25, and the add and less adjustments in rows 80 and 81.
                objWS.Cells[77, 19] = dtData.Rows[j]["nPurLess531"];
                objWS.Cells[78, 19] = dtData.Rows[j]["nPurLess532"];
                objWS.Cells[79, 19] = dtData.Rows[j]["nPurLess53"];
                objWS.Cells[77, 25] = dtData.Rows[j]["nTaxLess531"];
                objWS.Cells[78, 25] = dtData.Rows[j]["nTaxLess532"];
                objWS.Cells[79, 25] = dtData.Rows[j]["nTaxLess53"];
                objWS.Cells[80, 25] = dtData.Rows[j]["nTaxAddAdj"];
                objWS.Cells[81, 25] = dtData.Rows[j]["nTaxLessAdj"];
            }

            j = 0;
            // Of the eight sums read here, five are written: excess credit, entry tax, MVAT
            // adjustment, entry tax payable and interest payable.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF)) as `nCreditBF`,IIF(ISNULL(SUM(nExcessCredit)),0,SUM(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(SUM(nEntryTax)),0,SUM(nEntryTax)) as `nEntryTax`,IIF(ISNULL(SUM(nAdjMVAT)),0,SUM(nAdjMVAT)) as `nAdjMVAT`,IIF(ISNULL(SUM(nETPayable)),0,SUM(nETPayable)) as `nETPayable`,IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax`,IIF(ISNULL(SUM(nInterestPayable)),0,SUM(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + "  ", "tblInputTaxCredit");
            if (dtData.Rows.Count > 0)
            {
                objWS.Cells[89, 22] = dtData.Rows[j]["nExcessCredit"];
                objWS.Cells[90, 22] = dtData.Rows[j]["nEntryTax"];
                objWS.Cells[95, 22] = dtData.Rows[j]["nAdjMVAT"];
                objWS.Cells[97, 22] = dtData.Rows[j]["nETPayable"];
                objWS.Cells[99, 22] = dtData.Rows[j]["nInterestPayable"];
            }

            // The excess credit carried forward is taken only from the last period of the year and
            // that period's latest return, not summed over the year.
            dtData = dbCon.Execute("SELECT IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCom.nMaxPeriod() + " and  nReturnid =" + clsCom.FetchMaxReturnID(Convert.ToDouble(clsCom.nMaxPeriod())) + " ", "tblInputTaxCredit");
            if (dtData.Rows.Count > 0)
            {
                objWS.Cells[102, 22] = Convert.ToString(clsCommon.NilReturn(dtData.Rows[0]["nExcessCrFwd"].ToString()));
            }

            // Cell 87 gets the composition credit figure from CompCredit.
            objWS.Cells[87, 22] = Convert.ToString(Program.val(objCom.CompCredit().ToString()));

            // Deposits and interest for VAT challans are summed together, and the raw result
            // object is written as returned.
            object sum2 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " And  cNature='VAT'");
            objWS.Cells[88, 22] = sum2;

            // Only entries whose cNature is 'VAT' count toward the RAO adjustment total in cell
            // 91.
            object sum1 = dbCon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + nPeriodFetch + " And  cNature='VAT' ");
            objWS.Cells[91, 22] = sum1;

            // Cell 96 gets the CST adjustment from ClsCSTCalc.
            objWS.Cells[96, 22] = Program.val(objCSTCalc.CalOfAdsutmentTowardsCSTforSchedule2().ToString());

            // There is no ORDER BY, so which challans fill the eleven rows depends on the
            // database's return order.
            dtData = dbCon.Execute("Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch + " and cNature ='VAT' ", "tblVATTaxChallanDtl");

            string cDate = "";
            string cYear = "";
            for (i = 0; i < dtData.Rows.Count && i < 11; i++)
            {
                cDate = "";
                cYear = "";

                // Challan rows start at row 111, one row per payment, with amount plus interest in
                // column 7. The form has eleven of them (as the periodic 231 fills at most 11 on
                // the same template), so further challans would run into the RAO rows at 126.
                objWS.Cells[i + 111, 2] = dtData.Rows[i]["cChallanNo"];

                //G1
                objWS.Cells[i + 111, 7] = Program.val((dtData.Rows[i]["nAmtDeposited"] + "").ToString()) + Program.val((dtData.Rows[i]["nIntAmount"] + "").ToString());

                //O1
                cDate = Convert.ToString(dtData.Rows[i]["cDateofPayment"]);
                // The payment date is assumed to be at least ten characters with a two-digit year
                // at positions 8 and 9, as in "05/03/2014". A shorter value throws
                // ArgumentOutOfRangeException.
                cYear = cDate.Substring(8, 2);
                // This keeps the first five characters and appends the two-digit year, so
                // "05/03/2014" becomes "05/03/14".
                cDate = cDate.Substring(0, 5) + "/" + cYear;

                objWS.Cells[i + 111, 15] = cDate;

                //T1
                objWS.Cells[i + 111, 20] = dtData.Rows[i]["cNameofBank"];
                //Y1
                objWS.Cells[i + 111, 25] = dtData.Rows[i]["cNameofBranch"];
            }

            dtData = dbCon.Execute("Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + nPeriodFetch + "  AND cNature = 'VAT' ", "tblVATTaxRAODetails");

            // Unlike the challan loop, this one has no row limit, so n entries fill rows 126 to
            // 125 + n.
            for (i = 0; i < dtData.Rows.Count; i++)
            {
                cDate = "";
                cYear = "";

                // RAO adjustment rows start at row 126, one per entry.
                objWS.Cells[i + 126, 2] = dtData.Rows[i]["cRAONo"];

                //K1
                objWS.Cells[i + 126, 11] = dtData.Rows[i]["nAmtAdj"];

                //U1
                cDate = Convert.ToString(dtData.Rows[i]["cDateofPaymentRAO"]);
                // The RAO date has the same layout rule as the challan date: "05/03/2014" is
                // written as "05/03/14"; a value under ten characters is written as stored.
                if (cDate.Length >= 10)
                {
                    cYear = cDate.Substring(8, 2);
                    cDate = cDate.Substring(0, 5) + "/" + cYear;
                }
                objWS.Cells[i + 126, 21] = cDate;
            }

            // SaveCopyAs writes the filled workbook to the chosen name and leaves the open
            // workbook itself unsaved.
            objWB.SaveCopyAs(vFileName);
            // MessageBox.Show blocks, so Excel is closed and the file opened only after the user
            // dismisses the message.
            MessageBox.Show(vFileName + " File Saved Successfully....", "Harbor Ledger Systems");
            // Closing with false discards changes, because the copy has already been written.
            objWB.Close(false, vFileName, Type.Missing);
            // Setting the references to null means the finally block receives null for them after
            // a normal finish.
            objWB = null;

            // This closes any workbooks still open in this Excel instance before it quits.
            objExcel.Workbooks.Close();
            objWS = null;
            // Excel is quit before the file is opened, so the saved copy opens in a fresh
            // instance.
            objExcel.Quit();
            objExcel = null;
            // Process.Start returns once the program is launched, and the method does not wait for
            // it.
            System.Diagnostics.Process pro = new System.Diagnostics.Process();
            pro.StartInfo.FileName = vFileName;
            // Starting the file name opens it with whatever program is associated with the
            // extension.
            pro.Start();
            }
            finally
            {
                // This runs on the normal path, on the early return and on any exception. After a
                // normal finish it gets null references, and otherwise the live Excel instance and
                // workbook.
                clsCommon.DisposeExcelInstance(objExcel, objWB);
            }
        }
    }
}
