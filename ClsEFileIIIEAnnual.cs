/*
 * Fills the second sheet of an Excel return template with one client's annual figures for a
 * financial year, then saves a copy to the given path and opens it. The client, year, period and
 * return are read from static clsCommon fields (vCodeNo, nFyear, nPeriodID, nReturnId), which must
 * be set before the call. Client details and return flags come first. A filter is then built that
 * pairs each period of the year with the return ID that FetchMaxReturnID gives for it, and every
 * later total, rate block and challan list is read through that filter. Excel runs hidden. On an
 * exception it is disposed and the exception is rethrown; if the year has no periods, the workbook
 * is closed without saving.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;
using System.Data.Sql;

namespace ValraNex
{
    /// <summary>
    /// Holds the single export method called from a form; it keeps no fields, so every call builds
    /// its own objects and Excel instance.
    /// </summary>
    class ClsEFileIIIEAnnual
    {
         //------------- Method called by Form -------------------//
        public void EFileIIIEAnnual(string vFileName)
        {
            clsCommon objCommon = new clsCommon();
            clsDBConnection objDb = new clsDBConnection();
            DataSet objDs = new DataSet();

            // Supplies the computed turnover figures (returns, tax-inclusive sales, interstate
            // totals, tax-free goods) that feed the sheet's totals.
            ClsAnnualCommon objAnnualCommon = new ClsAnnualCommon();

            System.Data.DataTable dtbl = new System.Data.DataTable();
            clsCommon objclsCommon = new clsCommon();
            // Used only once, for the adjustment figure written to row 75.
            ClsCSTCalc objCSTDb = new ClsCSTCalc();

            // Collects the period/return-ID filter built from tblReturnTaxPeriod; it stays empty
            // when the year has no periods, which ends the export early.
            string strTemp = "";

            // Starts a separate Excel process through COM; every exit path below (early return,
            // catch, normal end) has to quit it, or the process stays running.
            Microsoft.Office.Interop.Excel.Application objApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Worksheet objSheet = new Microsoft.Office.Interop.Excel.Worksheet();


            // Workbooks.Add with a path creates a new unsaved workbook based on the template, so
            // the template file itself is never written.
            Microsoft.Office.Interop.Excel.Workbook objBook = objApp.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + @"\ExlFile\FORM-CST.xls");
            // Excel collections are 1-based, so index 2 is the second sheet of the template, and
            // all cell writes below go to it.
            objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objApp.Worksheets[2];
            objApp.Visible = false;
            // The try starts after the workbook is open; the catch below covers everything from
            // here to the last RAO row.
            try
            {

            double vnTxBase = 0.00;
            DateTime mdt;
            string strdt;
            Double vnTaxAmount = 0;
            Double vnPurchaseAmount = 0;
            Double vnReturnAmount = 0;
            Double vnExemptSupply = 0;


            // Reads the master row for the current client; the first cell is taken by column
            // position (index 7, the eighth column), the rest by name.
            objDs.Merge(objDb.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (objDs.Tables["tblClientMaster"].Rows.Count > 0)
            {
                objSheet.Cells[4, 9] = objDs.Tables["tblClientMaster"].Rows[0][7].ToString();
                objSheet.Cells[9, 17] = objDs.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                objSheet.Cells[9, 24] = objDs.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                objSheet.Cells[10, 24] = objDs.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                objSheet.Cells[111, 25] = objDs.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                objSheet.Cells[112, 10] = objDs.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                objSheet.Cells[112, 25] = objDs.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                objSheet.Cells[113, 10] = objDs.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                objSheet.Cells[114, 10] = objDs.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                objSheet.Cells[113, 25] = objDs.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
            }
            // Clear removes the rows of every table in the DataSet but keeps the tables, so each
            // later Merge refills a table and Rows[0] comes from that query.
            objDs.Clear();

            objDs.Merge(objDb.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (objDs.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Return type 0, 1 and 2 map to Original, Revised and Fresh; any other value
                // leaves the template cell as it was.
                if (objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    objSheet.Cells[10, 16] = "Original";
                }
                else if (objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    objSheet.Cells[10, 16] = "Revised";
                }
                else if (objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    objSheet.Cells[10, 16] = "Fresh";
                }
            }
            objDs.Clear();

            objDs.Merge(objDb.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));

            if (objDs.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // The period number picks the label: 1 to 12 is Monthly, 13 to 16 Quarterly, 17 or
                // 18 Six-monthly; for example nPeriod 14 gives "Quarterly", and a number outside
                // these ranges writes nothing.
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    objSheet.Cells[12, 16] = "Monthly";
                }
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    objSheet.Cells[12, 16] = "Quarterly";
                }
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {
                    objSheet.Cells[12, 16] = "Six-monthly";
                }
                // Each flag writes "Yes" only for 1 and "No" for any other integer; a null column
                // turns into an empty string, and Convert.ToInt32 then throws, which sends control
                // to the catch.
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    objSheet.Cells[14, 28] = "Yes";
                }
                else
                {
                    objSheet.Cells[14, 28] = "No";
                }
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    objSheet.Cells[15, 28] = "Yes";
                }
                else
                {
                    objSheet.Cells[15, 28] = "No";
                }
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nExemption"].ToString()) == 1)
                {
                    objSheet.Cells[20, 24] = "Yes";
                }
                else
                {
                    objSheet.Cells[20, 24] = "No";
                }
                if (Convert.ToInt32(objDs.Tables["tblReturnTaxPeriod"].Rows[0]["nDeferrement"].ToString()) == 1)
                {
                    objSheet.Cells[20, 27] = "Yes";
                }
                else
                {
                    objSheet.Cells[20, 27] = "No";
                }
            }

            // The period is fixed as 1 April of nFyear to 31 March of the next year, in ddMMyyyy
            // text; with nFyear 2015 as a number, vcFromDate is "01042015" and vcToDate
            // "31032016".
            string vcFromDate = "0104" + clsCommon.nFyear;
            string vcToDate = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);

            // Day, month and the last two year digits go to separate cells; for "01042015" that is
            // "01", "04" and "15" (Substring(6, 2)).
            objSheet.Cells[17, 14] = vcFromDate.Substring(0, 2);
            objSheet.Cells[17, 16] = vcFromDate.Substring(2, 2);
            objSheet.Cells[17, 18] = vcFromDate.Substring(6, 2);

            objSheet.Cells[17, 24] = vcToDate.Substring(0, 2);
            objSheet.Cells[17, 26] = vcToDate.Substring(2, 2);
            objSheet.Cells[17, 28] = vcToDate.Substring(6, 2);

            // The signing date is today, written as ddMMyy, so strdt always holds six digits and
            // splits into day, month and year cells in row 111.
            mdt = Convert.ToDateTime(DateTime.Now);
            strdt = mdt.Date.ToString("dd") + mdt.Date.ToString("MM") + mdt.Date.ToString("yy");
            if (strdt != "")
            {
                objSheet.Cells[111, 11] = strdt.Substring(0, 2);
                objSheet.Cells[111, 16] = strdt.Substring(2, 2);
                objSheet.Cells[111, 21] = strdt.Substring(4, 2);
            }

            int nCnt = 0;
            // Lists every distinct period filed for this client and year, whatever its return ID,
            // so the annual figures cover each period once.
            dtbl = objDb.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod");
            for (nCnt = 0; nCnt < dtbl.Rows.Count; nCnt++)
            {
                // Each period adds "(nPeriod = p and nReturnid = r)", joined by "or"; with periods
                // 1 and 2 whose max IDs are 3 and 1 the result is "(nPeriod = 1 and  nReturnid =3)
                // or  (nPeriod = 2 and  nReturnid =1)".
                if (strTemp.Length > 0)
                {
                    strTemp = strTemp + " or  " + "(nPeriod = " + Convert.ToDouble(dtbl.Rows[nCnt]["nPeriod"]) + " and" + "  nReturnid =" + objclsCommon.FetchMaxReturnID(Convert.ToDouble(dtbl.Rows[nCnt]["nPeriod"])) + ")";
                }
                else
                {
                    strTemp = "(nPeriod = " + Convert.ToDouble(dtbl.Rows[nCnt]["nPeriod"]) + " and" + "  nReturnid =" + objclsCommon.FetchMaxReturnID(Convert.ToDouble(dtbl.Rows[nCnt]["nPeriod"])) + ")";
                }
            }
            // With no periods there is nothing to report: the workbook is closed unsaved and Excel
            // quit, and the return skips the save, the message and the file opening.
            if (strTemp == "") { objBook.Close(false, System.Type.Missing, System.Type.Missing); objApp.Quit(); return; }
            // The outer parentheses keep the "or" terms together, so "and " + strTemp in later
            // queries restricts by client, year and the chosen returns together.
            strTemp = "(" + strTemp + ")";



            // Starts the base from four ClsAnnualCommon totals; each one is turned into text and
            // passed through Program.val before adding.
            vnTxBase = Program.val(objAnnualCommon.SalesGoodsReturn(strTemp, clsCommon.nFyear) + "") + Program.val(objAnnualCommon.NetturnSalesAgTaxInc(strTemp) + "") + Program.val(objAnnualCommon.InterStateSaleTotalAnnual(strTemp, clsCommon.nFyear) + "") + Program.val(objAnnualCommon.TaxableInterState(strTemp, clsCommon.nFyear) + "");

            double nExempTemp = Program.val(vnTxBase + "");

            // Adds five tblSalesPurchases sums to the base; IIF(ISNULL(SUM(x)),0,SUM(x)) turns the
            // NULL that SUM gives over no rows into 0, so an empty table adds nothing.
            vnTxBase = nExempTemp + Program.val(objDb.ExecuteResult("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) + IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) + IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) +  IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) + +  IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp) + "");

            vnTaxAmount = Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp) + "");
           
            vnTaxAmount = vnTaxAmount + Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as vatpay from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp) + "");

            vnPurchaseAmount = Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + "") + "");
            
            // vnReturnAmount and nTaxReturn run the same query; the first is subtracted for row
            // 21, the second for row 22.
            vnReturnAmount = Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + "") + "");
            double nTaxReturn = 0;
            nTaxReturn = Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + "") + "");


            // Calculation of Column 3
            /*VAT- Total sales with tax (including sales returns)*/
            objSheet.Cells[21, 22] = Program.val(vnTxBase + "") + Program.val(objAnnualCommon.CompSalesVATCollectedIIIE(strTemp) + "") + Program.val(objAnnualCommon.vTaxFreeGoodsDetail("Sale", strTemp, clsCommon.nFyear) + "") - vnReturnAmount;
            // Row 22 is built like row 21 but without the two interstate totals and without
            // nSalesExemptTurnover, which gets its own cell in row 29.
            double Column3ValAmt = 0;
            double Column3ValExmptSupply = 0;
            Column3ValAmt = Program.val(objAnnualCommon.SalesGoodsReturn(strTemp, clsCommon.nFyear) + "");

            //Exempted supply
            dtbl = objDb.Execute("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg` ,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + "", "tblSalesPurchases");
            // An aggregate query with no GROUP BY returns one row even when nothing matches, so
            // this branch runs with zeros in that case.
            if (dtbl.Rows.Count > 0)
            {
                // Only four of the five sums count as exempt supply here; nSalesExemptTurnover
                // goes to row 29 instead.
                Column3ValExmptSupply = (Program.val(dtbl.Rows[0]["nSalesBCTransfer"] + "") + Program.val(dtbl.Rows[0]["nSalesTaxFreeTurnover"] + "") + Program.val(dtbl.Rows[0]["nSalesJobWorkCharge"] + "") + Program.val(dtbl.Rows[0]["nSalesOthAllowChrg"] + ""));
                objSheet.Cells[29, 22] = Program.val(dtbl.Rows[0]["nSalesExemptTurnover"] + "");
            }
            // Example: returns 1000, tax-inclusive sales 500, exempt supply 200, collected 0,
            // tax-free 100 and sales-return tax 50 give 1000 + 500 + 200 + 0 + 100 - 50 = 1750.
            Column3ValAmt = Program.val(Column3ValAmt + "") + Program.val(objAnnualCommon.NetturnSalesAgTaxInc(strTemp) + "") + Column3ValExmptSupply + Program.val(objAnnualCommon.CompSalesVATCollectedIIIE(strTemp) + "") + Program.val(objAnnualCommon.vTaxFreeGoodsDetail("Sale", strTemp, clsCommon.nFyear) + "") - nTaxReturn;
            objSheet.Cells[22, 22] = Convert.ToString(Column3ValAmt);


            // Nine interstate turnover sums are read at once; most are copied straight into column
            // 22, and row 32 combines three of them.
            dtbl = objDb.Execute("Select IIF(ISNULL(SUM(nSalesTurnoverAgI)),0,SUM(nSalesTurnoverAgI)) as `nSalesTurnoverAgI`,IIF(ISNULL(SUM(nSalesTurnoverAgJ)),0,SUM(nSalesTurnoverAgJ)) as `nSalesTurnoverAgJ`,IIF(ISNULL(SUM(nSalesOthExmptTurnover)),0,SUM(nSalesOthExmptTurnover)) as `nSalesOthExmptTurnover`,IIF(ISNULL(SUM(nSalesOutState)),0,SUM(nSalesOutState)) as `nSalesOutState`,IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover)) as `nSalesExTurnover`,IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport)) as `nSalesDirectImport`,IIF(ISNULL(SUM(nSalesBrTrans)),0,SUM(nSalesBrTrans)) as `nSalesBrTrans`,IIF(ISNULL(SUM(nSalesTurnoverExmpt)),0,SUM(nSalesTurnoverExmpt)) as `nSalesTurnoverExmpt`,IIF(ISNULL(SUM(nSalesTurnoverAgCE)),0,SUM(nSalesTurnoverAgCE)) as `nSalesTurnoverAgCE` from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + "", "tblInterStateTurnover");
            if (dtbl.Rows.Count > 0) {
                objSheet.Cells[23, 22] = dtbl.Rows[0]["nSalesTurnoverAgI"];
                objSheet.Cells[25, 22] = dtbl.Rows[0]["nSalesOutState"];
                objSheet.Cells[26, 22] = dtbl.Rows[0]["nSalesExTurnover"];
                objSheet.Cells[27, 22] = dtbl.Rows[0]["nSalesDirectImport"];
                objSheet.Cells[28, 22] = dtbl.Rows[0]["nSalesBrTrans"];
                // Row 32 is the sum of turnover under J, exempt turnover and other exempt
                // turnover.
                objSheet.Cells[32, 22] = Program.val(dtbl.Rows[0]["nSalesTurnoverAgJ"] + "") + Program.val(dtbl.Rows[0]["nSalesTurnoverExmpt"] + "") + Program.val(dtbl.Rows[0]["nSalesOthExmptTurnover"] + "");
                objSheet.Cells[33, 22] = dtbl.Rows[0]["nSalesTurnoverAgCE"];
                
            }
            double vnGoodsReturned = 0;
            double nVatPayable = 0;
            // interstate sales

            dtbl = objDb.Execute("Select IIF(ISNULL(SUM(nFreight)),0,SUM(nFreight)) as  Freight ,IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  as GoodReturned , IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + "", "tblTaxableInterstateSale");
            if (dtbl.Rows.Count > 0)
            {
                objSheet.Cells[31, 22] = dtbl.Rows[0]["Freight"];
                vnGoodsReturned = Program.val(dtbl.Rows[0]["GoodReturned"] + "");
                nVatPayable = Program.val(dtbl.Rows[0]["VatPayable"] + "");
            }

            // Only sales marked nTaxIncluded = 0 add their tax on returns, so row 24 is goods
            // returned plus that tax; for example 400 returned and 20 tax give 420.
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nTaxSalesReturn)),0,sum(nTaxSalesReturn)) as TaxRet from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " and nTaxIncluded = 0", "tblTaxableInterstateSale"); 
            if (dtbl.Rows.Count > 0)
            {
                objSheet.Cells[24, 22] = vnGoodsReturned + Program.val(dtbl.Rows[0]["TaxRet"] + "");
            }
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nTaxCollected)),0,sum(nTaxCollected)) as `nTaxCollected`,IIF(ISNULL(sum(nExcessCredit)),0,sum(nExcessCredit)) as `nExcessCredit` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " ", "tblCSTDetails");
            if (dtbl.Rows.Count > 0)
            {
                vnExemptSupply = Program.val(dtbl.Rows[0]["nTaxCollected"] + "");
            }
            // Row 36 holds the total CST collected on taxable interstate sales.
            objSheet.Cells[36, 22] = Convert.ToString(Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + "") + ""));


            //TaxPayableUnderschedC
            int nRow = 0;
            int nRow1 = 0;
            // GROUP BY nRate returns one row per distinct rate in section 8(1); turnover goes to
            // column 15 and the rate label to column 7, from row 42 down.
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " and cSection='8(1)' group by nRate  ", "tblTaxableInterstateSale");
            if (dtbl.Rows.Count > 0)
            {
                for (nRow = 0; nRow <= dtbl.Rows.Count - 1; nRow++)
                {
                    objSheet.Cells[42 + nRow, 15] = dtbl.Rows[nRow]["nNetTurnOver"];
                    // The rate can come back as ".50" or "0.5", and as "12.50" or "12.5",
                    // depending on how the value turns into text, so both forms are matched. Any
                    // other rate is written with two decimals, so 4 becomes "4.00%".
                    if (Convert.ToString(dtbl.Rows[nRow]["nRate"]) == ".50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "0.5")
                    {
                        objSheet.Cells[42 + nRow1, 7] = "0.50%";
                    }
                    else if(Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.5")
                    {
                        objSheet.Cells[42 + nRow1, 7] = "12.50%";
                    }
                    else
                    {
                        objSheet.Cells[42 + nRow1, 7] = Program.val(dtbl.Rows[nRow]["nRate"] + "").ToString("0.00") + "%";
                    }
                    // nRow1 rises with nRow, so each label lands on the same row as its turnover.
                    nRow1 += 1;
                }
            }
            // Resets the label row counter before the next block; without it, 8(2) labels would
            // start below the 8(1) count.
            nRow1 = 0;

            // Same layout for section 8(2), written from row 52; a rate such as 2 is labelled
            // "2.00%".
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " and cSection='8(2)' group by nRate  ", "tblTaxableInterstateSale");
            if (dtbl.Rows.Count > 0)
            {
                for (nRow = 0; nRow <= dtbl.Rows.Count - 1; nRow++)
                {
                    objSheet.Cells[52 + nRow, 15] = dtbl.Rows[nRow]["nNetTurnOver"];
                    if (Convert.ToString(dtbl.Rows[nRow]["nRate"]) == ".50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "0.5")
                    {
                        objSheet.Cells[52 + nRow1, 7] = "0.50%";
                    }
                    else if (Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.5")
                    {
                        objSheet.Cells[52 + nRow1, 7] = "12.50%";
                    }
                    else {
                        objSheet.Cells[52 + nRow1, 7] = Program.val(dtbl.Rows[nRow]["nRate"] + "").ToString("0.00") + "%";
                    }
                    nRow1 += 1;
                }
            }

            nRow1 = 0;
            // Same layout for section 8(5), written from row 60.
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " and cSection='8(5)' group by nRate  ", "tblTaxableInterstateSale");
            if (dtbl.Rows.Count > 0)
            {
                for (nRow = 0; nRow <= dtbl.Rows.Count - 1; nRow++)
                {
                    objSheet.Cells[60 + nRow, 15] = dtbl.Rows[nRow]["nNetTurnOver"];
                    if (Convert.ToString(dtbl.Rows[nRow]["nRate"]) == ".50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "0.5")
                    {
                        objSheet.Cells[60 + nRow1, 7] = "0.50%";
                    }
                    else if (Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.50" || Convert.ToString(dtbl.Rows[nRow]["nRate"]) == "12.5")
                    {
                        objSheet.Cells[60 + nRow1, 7] = "12.50%";
                    }
                    else {
                        objSheet.Cells[60 + nRow1, 7] = Program.val(dtbl.Rows[nRow]["nRate"] + "").ToString("0.00") + "%";
                    }
                    nRow1 += 1;
                }
            }


            double nAdjTotal = 0;
            // Deferred amount, interest, excess and excess credit go to rows 68, 70, 74 and 79 of
            // column 25.
            dtbl = objDb.Execute("Select IIF(ISNULL(sum(nTaxCollected)),0,sum(nTaxCollected)) as `nTaxCollected`,IIF(ISNULL(sum(nExcessCredit)),0,sum(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(sum(nLessDeffered)),0,sum(nLessDeffered)) as `nLessDeffered`,IIF(ISNULL(sum(nAddInterest)),0,sum(nAddInterest)) as `nAddInterest`,IIF(ISNULL(sum(nExcess)),0,sum(nExcess)) as `nExcess` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + "  ", "tblCSTDetails");
            if (dtbl.Rows.Count > 0)
            {
                objSheet.Cells[68, 25] = dtbl.Rows[0]["nLessDeffered"];
                objSheet.Cells[70, 25] = dtbl.Rows[0]["nAddInterest"];
                objSheet.Cells[74, 25] = dtbl.Rows[0]["nExcess"];
                objSheet.Cells[79, 25] = dtbl.Rows[0]["nExcessCredit"];
            }

            // The adjustment figure comes from ClsCSTCalc and is written as returned.
            objSheet.Cells[75, 25] = objCSTDb.CalOfAdsutmentTowardsCSTforSchedule2();

            // Row 76 totals deposit plus interest over advance CST challans, the same filter the
            // per-challan list below uses.
            objSheet.Cells[76, 25] = Convert.ToString(Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))   from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + " And  cNature='CST' and cChallanType='Advance'") + ""));
            // Row 77 totals CST adjustments from RAO details, the entries listed from row 102.
            objSheet.Cells[77, 25] = Convert.ToString(Program.val(objDb.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + strTemp + " And  cNature='CST' ") + ""));
            
            String vCDate = "";
            String Year = "";
            // Each advance CST challan gets a row from 87 down: number, deposit plus interest,
            // date, bank and branch.
            dtbl = objDb.Execute("Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + " and cNature ='CST' and cChallanType='Advance' ", "tblVATTaxChallanDtl");
            for (nRow = 0; nRow <= dtbl.Rows.Count - 1; nRow++)
            {
                objSheet.Cells[87 + nRow, 2] = dtbl.Rows[nRow]["cChallanNo"];
                objSheet.Cells[87 + nRow, 7] = Program.val(dtbl.Rows[nRow]["nAmtDeposited"] + "") + Program.val(dtbl.Rows[nRow]["nIntAmount"] + "");
                vCDate = Convert.ToString(dtbl.Rows[nRow]["cDateofPayment"]);
                // The date is cut to dd/MM/yy: "15/06/2015" becomes "15/06" + "/" + "15". Unlike
                // the RAO loop there is no length check here, so the text must be at least ten
                // characters or Substring throws into the catch.
                Year = vCDate.Substring(8, 2);
                vCDate = vCDate.Substring(0, 5) + "/" + Year;
                objSheet.Cells[87 + nRow, 15] = vCDate;
                objSheet.Cells[87 + nRow, 19] = dtbl.Rows[nRow]["cNameofBank"];
                objSheet.Cells[87 + nRow, 25] = dtbl.Rows[nRow]["cNameofBranch"];
            }

            // Each CST RAO entry gets a row from 102 down: number in column 2, amount in column
            // 15, date in column 25.
            dtbl = objDb.Execute("Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + strTemp + "  AND cNature = 'CST' ", "tblVATTaxRAODetails");
            for (nRow = 0; nRow <= dtbl.Rows.Count - 1; nRow++)
            {
                // Resetting per row keeps an earlier row's date from carrying over.
                vCDate = "";
                Year = "";
                objSheet.Cells[102 + nRow, 2] = dtbl.Rows[nRow]["cRAONo"];
                objSheet.Cells[102 + nRow, 15] = dtbl.Rows[nRow]["nAmtAdj"];
                vCDate = Convert.ToString(dtbl.Rows[nRow]["cDateofPaymentRAO"]);
                // Dates shorter than ten characters are written as they are, so an empty date
                // leaves an empty cell.
                if (vCDate.Length >= 10)
                {
                    Year = vCDate.Substring(8, 2);
                    vCDate = vCDate.Substring(0, 5) + "/" + Year;
                }
                objSheet.Cells[102 + nRow, 25] = vCDate;
            }
            }
            catch
            {
                // Closes the workbook and Excel before rethrowing, so the caller still sees the
                // original exception and no hidden Excel process stays behind.
                clsCommon.DisposeExcelInstance(objApp, objBook);
                throw;
            }
            // MessageBox.Show is modal, so the copy is saved only after the user dismisses this
            // box.
            MessageBox.Show(vFileName + " File Saved Successfully....", "GALNELIO Softwares (I) Pvt. Ltd.");
            // SaveCopyAs writes the filled workbook to vFileName; the workbook itself is then
            // closed with changes discarded, since the copy already holds them.
            objBook.SaveCopyAs(vFileName);
            objBook.Close(false, vFileName, System.Type.Missing);
            objBook = null;
            objApp.Workbooks.Close();
            objSheet = null;
            // Quitting and dropping the references lets the Excel process end now that the file is
            // on disk.
            objApp.Quit();
            objApp = null;
            // Opens the saved file through Process.Start, so it appears in whatever program the
            // system uses for that file type.
            Process objPrc = new Process();
            objPrc.StartInfo.FileName = vFileName;
            objPrc.Start();
        }

    }
}
