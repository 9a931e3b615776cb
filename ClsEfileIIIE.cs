/*
 * Fills a central sales tax return workbook created from an Excel template and saves a copy to the
 * path the caller gives. A single method runs a fixed sequence: it reads client, return-period,
 * turnover, tax and payment rows from the database, filtered by the static selection on clsCommon
 * (vCodeNo, nFyear, nPeriodID, nReturnId), and writes each value into fixed cells on the
 * template's second sheet. It mixes in totals computed by ClsCalc, ClsVAT, ClsCST and clsCommon.
 * One DataSet is reused throughout and emptied with Clear before most queries. After every cell is
 * written it runs a workbook macro, saves a copy and quits Excel; an exception inside the try
 * block releases the Excel instance and is rethrown.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Reflection;

namespace ValraNex
{
    /// <summary>
    /// Has no fields; EFileIIIE works only from its argument, the database and static values read
    /// through clsCommon and Program.
    /// </summary>
    class ClsEfileIIIE
    {
        /// <summary>
        /// vFileName is the path the finished copy is saved to; the template itself is loaded from
        /// the ExlFile folder under the application's startup path. clsCommon's code, year, period
        /// and return ID must already identify the return, since every query but the tblOption
        /// lookup filters on them.
        /// </summary>
        public void EFileIIIE(string  vFileName)
        {
            // The progress display started here is stopped just before the workbook macro runs
            // near the end of the try block.
            clsProgress.startProgress();  
            clsCommon ocommon = new clsCommon();
            clsDBConnection clsdbconnection = new clsDBConnection();
            ClsCalc calc = new ClsCalc();
            ClsVAT vatobj = new ClsVAT();
            ClsCST cstobj = new ClsCST();
            DataSet dset = new DataSet();
            // Starts a separate Excel process through COM interop; it is kept hidden below and is
            // handed to clsCommon.DisposeExcelInstance at the end by both the normal path and the
            // catch block.
            Microsoft.Office.Interop.Excel.Application ret = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Worksheet ws = new WorksheetClass();
            // Stays null until the template is added, so the catch block can receive a null
            // workbook if Workbooks.Add fails.
            Workbook wbk = null;
            try
            {
            // Workbooks.Add with a file path creates a new workbook based on that template rather
            // than opening the file, so nothing below changes the template on disk.
            wbk = ret.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\FORM-CST.xls");
            // Targets the second sheet of the workbook just added; every ws.Cells[row, column]
            // write below uses 1-based row and column numbers on this sheet.
            ws = (Worksheet)ret.Worksheets.get_Item(2);
            ret.Visible = false;
            double vTotalCST = 0.00;

            // This and the queries below build their WHERE clauses by concatenating the clsCommon
            // values as unquoted literals, so those values must be ones the database accepts
            // without quotes. Only the first matching client row is used.
            dset.Merge(clsdbconnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dset.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column 7 is read by position rather than by name, so this cell depends on the
                // column order of tblClientMaster; the other client cells are read by name.
                ws.Cells[4, 9] = dset.Tables["tblClientMaster"].Rows[0][7].ToString();
                ws.Cells[9, 17] = dset.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                ws.Cells[9, 24] = dset.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                ws.Cells[10, 24] = dset.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                ws.Cells[111, 25] = dset.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                ws.Cells[112, 10] = dset.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                ws.Cells[112, 25] = dset.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                ws.Cells[113, 10] = dset.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();

                ws.Cells[114, 10] = dset.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                ws.Cells[113, 25] = dset.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
            }

            // DataSet.Clear empties the rows of every table in dset but keeps the tables, so the
            // following Merge fills its table afresh instead of appending to earlier results.
            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (dset.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // nReturnType values 0 to 4 each select one of five labels for the return-type
                // cell; any other value, including a null column whose ToString is empty, leaves
                // the template's cell as it was.
                if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    ws.Cells[10, 16] = "Original";
                }
                else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    ws.Cells[10, 16] = "Revised_under_s_20(4)(a)";
                }
                else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    ws.Cells[10, 16] = "Fresh";
                }
                else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3")
                {
                    ws.Cells[10, 16] = "Revised_under_s_20(4)(b)";
                }
                else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                {
                    ws.Cells[10, 16] = "Revised_under_s_20(4)(c)";
                }
                // nEligiableAudit 1 gives Yes and 0 gives No; anything else, a null included,
                // writes an empty string to the cell.
                if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "1")
                {
                    ws.Cells[5, 28] = "Yes";
                }
                else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "0")
                {
                    ws.Cells[5, 28] = "No";
                }
                else
                {
                    ws.Cells[5, 28] = "";
                }
            }
            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (dset.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {

                // nPeriod ranges map to the return frequency: 1–12 Monthly, 13–16 Quarterly, 17 or
                // 18 Six-monthly, 19–21 Annual; any other number leaves the cell untouched. For
                // example, nPeriod 14 passes only the second test and writes Quarterly.
                // Convert.ToInt32 throws on a non-numeric or empty value, which ends in the catch
                // block.
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    ws.Cells[12, 16] = "Monthly";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    ws.Cells[12, 16] = "Quarterly";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {
                    ws.Cells[12, 16] = "Six-monthly";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 && Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                {
                    ws.Cells[12, 16] = "Annual";
                }

                // For these four flags only the value 1 writes Yes and every other number writes
                // No; an empty or null column makes Convert.ToInt32 throw.
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    ws.Cells[14, 28] = "Yes";
                }
                else
                {
                    ws.Cells[14, 28] = "No";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    ws.Cells[15, 28] = "Yes";
                }
                else
                {
                    ws.Cells[15, 28] = "No";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nExemption"].ToString()) == 1)
                {
                    ws.Cells[20, 24] = "Yes";
                }
                else
                {
                    ws.Cells[20, 24] = "No";
                }
                if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nDeferrement"].ToString()) == 1)
                {
                    ws.Cells[20, 27] = "Yes";
                }
                else
                {
                    ws.Cells[20, 27] = "No";
                }

            }
            // Periods 19 to 21 are the annual ones, matching the frequency mapping above, and the
            // same test recurs below to switch queries to year-wide data. For them the end day and
            // month are the fixed text 31 and 03, and the end year is characters 2–3 of nFyear
            // plus one, which for a four-digit year are the following year's last two digits.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Characters 0–1, 2–3 and 6–7 of StartDate() go into three separate cells; the
                // string must be at least eight characters long or Substring throws.
                ws.Cells[17, 14] = clsCommon.StartDate().Substring(0, 2);
                ws.Cells[17, 16] = clsCommon.StartDate().Substring(2, 2);
                ws.Cells[17, 18] = clsCommon.StartDate().Substring(6, 2);

                ws.Cells[17, 24] = "31";
                ws.Cells[17, 26] = "03";

                ws.Cells[17, 28] = Convert.ToString(clsCommon.nFyear + 1).Substring(2, 2);

            }
            else
            {
                ws.Cells[17, 14] = clsCommon.StartDate().Substring(0, 2);
                ws.Cells[17, 16] = clsCommon.StartDate().Substring(2, 2);
                ws.Cells[17, 18] = clsCommon.StartDate().Substring(6, 2);

                // For non-annual periods EndDate() is split into the same three character pairs as
                // StartDate().
                ws.Cells[17, 24] = clsCommon.EndDate().Substring(0, 2);
                ws.Cells[17, 26] = clsCommon.EndDate().Substring(2, 2);
                ws.Cells[17, 28] = clsCommon.EndDate().Substring(6, 2);
            }

            // Today's date is built as a ddMMyy string and cut into day, month and two-digit year,
            // in that order, for the three date cells.
            DateTime dt = Convert.ToDateTime(DateTime.Now);
            string str = dt.Date.ToString("dd") + dt.Date.ToString("MM") + dt.Date.ToString("yy");
            if (str != "")
            {
                ws.Cells[111, 11] = str.Substring(0, 2);
                ws.Cells[111, 16] = str.Substring(2, 2);
                ws.Cells[111, 21] = str.Substring(4, 2);
            }
           
            // Accumulators for the turnover cells; each keeps 0.00 when its source query finds no
            // row.
            double vSaleTurnover = 0.00;
            double vReturn = 0.00;
           
            double vFreight = 0.00;
            double vFreigh = 0.00;
            double vTaxableInterStateTransfer = 0.00;
            double vTotTaxableInterStateTransfer = 0.00;
            double vTaxableInterstateSaleCretudit = 0.00;

            // Sale turnover starts from four totals computed by ClsCalc and, when the period has a
            // tblSalesPurchases row, adds its branch-transfer, tax-free, job-work, other-charges
            // and exempt turnover columns. For example, ClsCalc totals of 100, 200, 300 and 400
            // plus column values 10, 20, 30, 40 and 50 give 1150.
            vSaleTurnover = Convert.ToDouble(calc.SalesGoodsReturn()) + Convert.ToDouble(calc.NetturnSalesAgTaxInc()) +
                Convert.ToDouble(calc.InterStateSaleTotal()) + Convert.ToDouble(calc.TaxableInterStateTot());

            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                vSaleTurnover = Convert.ToDouble(Convert.ToDouble(vSaleTurnover) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
            }

            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dset.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {

                vTaxableInterStateTransfer = Convert.ToDouble(dset.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            // Adds ClsCalc's CompSalesVATCollected total to the credit read above, or to 0 when no
            // tblInputTaxCredit row exists.
            vTaxableInterStateTransfer = Convert.ToDouble(vTaxableInterStateTransfer) +  Convert.ToDouble(Convert.ToDouble(calc.CompSalesVATCollected()));
            // No Clear precedes this Merge, so the rows from the previous query are still in
            // tblInputTaxCredit when Rows[0] is read below.
            dset.Merge(clsdbconnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dset.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {

                vTotTaxableInterStateTransfer = Convert.ToDouble(dset.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }
            vTaxableInterstateSaleCretudit = 0.00;

            // The SUM is wrapped in IIF(ISNULL(...),0,...) so no matching rows yield 0 instead of
            // null, and an aggregate without GROUP BY returns one row, so the branch below runs
            // even when nothing matches. The sum has no alias, so it is read by column position 0.
            dset.Merge(clsdbconnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dset.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                vTaxableInterstateSaleCretudit = Convert.ToDouble(dset.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }

            // Total turnover cell: sale turnover plus ClsCalc's CompSalesVATCollectedIIIE and
            // CSTCollectedInterState, plus ClsVAT's tax-free and branch-return sale details, minus
            // the sale output tax summed above. With 1150, then 50, 20, 30 and 10 added and 40
            // subtracted, the cell gets 1220.
            ws.Cells[21, 22] = Convert.ToDouble(Convert.ToDouble(vSaleTurnover) + Convert.ToDouble(calc.CompSalesVATCollectedIIIE()) + Convert.ToDouble(calc.CSTCollectedInterState()) + Convert.ToDouble(vatobj.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vatobj.vBranchConGoodsRetDetail("Sale")) - Convert.ToDouble(vTaxableInterstateSaleCretudit));

            double vPurchaseTurnover = 0.00;
            double vPurchaseReturnTotal = 0.00;
            // Holds the SalesGoodsReturn total, the same value that opened vSaleTurnover.
            vPurchaseReturnTotal = Convert.ToDouble(calc.SalesGoodsReturn());
            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {

                // Only four of the five tblSalesPurchases turnover columns are summed here; the
                // exempt turnover goes alone to row 29.
                vPurchaseTurnover = Convert.ToDouble(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"]) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"]) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"]) + Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"]));
                ws.Cells[29, 22] = dset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"];
            }


            // Row 22's value is the four-column sum plus NetturnSalesAgTaxInc, the goods-return
            // total, CompSalesVATCollectedIIIE and the two ClsVAT sale details, less the sale
            // output tax; it is written as a string, unlike row 21's number.
            vPurchaseTurnover = Convert.ToDouble(vPurchaseTurnover) + Convert.ToDouble(calc.NetturnSalesAgTaxInc()) + Convert.ToDouble(vPurchaseReturnTotal) + Convert.ToDouble(calc.CompSalesVATCollectedIIIE()) + Convert.ToDouble(vatobj.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vatobj.vBranchConGoodsRetDetail("Sale")) - Convert.ToDouble(vTaxableInterstateSaleCretudit);
            ws.Cells[22, 22] = Convert.ToString(vPurchaseTurnover);

            dset.Clear();
            dset.Merge(clsdbconnection.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));
            if (dset.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                // The raw column values of the period's tblInterStateTurnover row are passed to
                // Excel unconverted.
                ws.Cells[23, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"];
                ws.Cells[25, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"];
                ws.Cells[26, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"];
                ws.Cells[27, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"];
                ws.Cells[28, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"];
                ws.Cells[32, 22] =  Convert.ToDouble(dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"]) +  Convert.ToDouble(dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"]) +  Convert.ToDouble(dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"]);
                ws.Cells[33, 22] = dset.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"];
            }

          
            dset.Clear();
            // For annual periods the freight, goods-returned and VAT-payable sums cover every
            // other period of the same year and return ID, through nPeriod<>; otherwise only the
            // current period is summed. The IIF(ISNULL(...)) wrappers make each sum 0 when nothing
            // matches.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                dset.Merge(clsdbconnection.setDataSet("Select IIF(ISNULL(SUM(nFreight)),0,SUM(nFreight)) as  Freight ,IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  as GoodReturned , IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));
            }
            else
            {
                dset.Merge(clsdbconnection.setDataSet("Select IIF(ISNULL(SUM(nFreight)),0,SUM(nFreight)) as  Freight ,IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  as GoodReturned , IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));
            }
            if (dset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // The freight sum goes straight to row 31, the goods-returned sum is kept for row
                // 24, and the VatPayable sum is stored in vFreight.
                ws.Cells[31, 22] = dset.Tables["tblTaxableInterstateSale"].Rows[0]["Freight"];

                vReturn = Convert.ToDouble(dset.Tables["tblTaxableInterstateSale"].Rows[0]["GoodReturned"]);
                vFreight = Convert.ToDouble(dset.Tables["tblTaxableInterstateSale"].Rows[0]["VatPayable"]);
            }
            dset.Clear();
            // The tax-on-sales-return sum uses the same annual or current-period split and counts
            // only rows with nTaxIncluded = 0.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
              
               dset.Merge(clsdbconnection.setDataSet("Select IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as  TaxRet from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nTaxIncluded = 0", "tblTaxableInterstateSale"));
            }
            else
            {
                dset.Merge(clsdbconnection.setDataSet("Select IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as  TaxRet from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nTaxIncluded = 0", "tblTaxableInterstateSale"));
            }
            if (dset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {

                vFreigh = Convert.ToDouble(dset.Tables["tblTaxableInterstateSale"].Rows[0]["TaxRet"]);
                // Row 24 adds the goods-returned sum from the previous query to this
                // tax-on-returns sum; for example, 300 and 45 give 345.
                ws.Cells[24, 22] = Convert.ToDouble(vReturn) + Convert.ToDouble(vFreigh);


            }

            dset.Clear();
            // Only the first tblCSTDetails row of the period is read into vTotalCST. The indexer
            // text tblCstDetails differs in case from the merged table name and still resolves,
            // because DataTableCollection falls back to a case-insensitive match when no exact one
            // exists.
            dset.Merge(clsdbconnection.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            if (dset.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                //Central Sales Tax Collected

                vTotalCST = Convert.ToDouble(dset.Tables["tblCstDetails"].Rows[0]["nTaxCollected"]);
            }
            ws.Cells[36, 22] = Convert.ToDouble(calc.CSTCollectedInterStateIIIE());
            dset.Clear();
            // i walks the result rows and j counts the rows written; both advance together, and j
            // is reset to 0 before each later section so each section starts at its own first row.
            int i = 0, j = 0;

            // Section 8(1): for annual periods the query sums net turnover per rate across the
            // year's other periods, giving one row per rate; otherwise each current-period row is
            // listed in nid order. Either way the loop reads the nNetTurnOver and nRate columns.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                dset.Merge(clsdbconnection.setDataSet("Select Sum(nNetTurnOver) as nNetTurnOver,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(1)' group by nRate ", "tblTaxableInterstateSale"));
            }
            else
            {
                dset.Merge(clsdbconnection.setDataSet("Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(1)' order by nid ", "tblTaxableInterstateSale"));
            }

            if (dset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // Writes net turnover to column 15 and the rate label to column 7, starting at row
                // 42; more than ten rows here would reach row 52, which the 8(2) block fills next.
                for (i = 0; i <= dset.Tables["tblTaxableInterstateSale"].Rows.Count - 1; i++)
                {
                    ws.Cells[42 + i, 15] = dset.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"];
                    // Rates are matched as text, so each known rate is listed in two spellings:
                    // 0.5, 12.5 and 1.1 get fixed two-decimal labels. Any other rate gets .00%
                    // appended, so a stored 2 becomes 2.00%.
                    if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == ".50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "0.5")
                    {
                        ws.Cells[42 + j, 7] = "0.50%";
                    }
                    else
                        if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.5")
                        {
                            ws.Cells[42 + j, 7] = "12.50%";
                        }
                        else
                            if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.10" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.1")
                            {
                                ws.Cells[42 + j, 7] = "1.10%";
                            }
                            else
                            {
                                ws.Cells[42 + j, 7] = Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"] + ".00%");
                            }

                    j = j + 1;
                }
            }
            dset.Clear();
            j = 0;
            // Section 8(2) uses the same annual or current-period query split and the same rate
            // labelling as 8(1), written from row 52.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                dset.Merge(clsdbconnection.setDataSet("Select Sum(nNetTurnOver) as nNetTurnOver,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(2)' group by nRate ", "tblTaxableInterstateSale"));
            }
            else
            {
                dset.Merge(clsdbconnection.setDataSet("Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(2)' order by nid ", "tblTaxableInterstateSale"));
            }
            if (dset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                for (i = 0; i <= dset.Tables["tblTaxableInterstateSale"].Rows.Count - 1; i++)
                {
                    // Rows 52 to 59 lie between 8(2)'s first row and 8(5)'s first row at 60, so
                    // eight rows fit before that block.
                    ws.Cells[52 + i, 15] = dset.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"];
                    if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == ".50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "0.5")
                    {
                        ws.Cells[52 + j, 7] = "0.50%";
                    }
                    else
                        if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.5")
                        {
                            ws.Cells[52 + j, 7] = "12.50%";
                        }
                        else
                            if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.10" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.1")
                            {
                                ws.Cells[52 + j, 7] = "1.10%";
                            }
                            else
                            {
                                ws.Cells[52 + j, 7] = Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"] + ".00%");
                            }
                    j = j + 1;
                }
            }
            dset.Clear();
            j = 0;
            // Section 8(5) follows the same pattern, written from row 60.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                dset.Merge(clsdbconnection.setDataSet("Select sum(nNetTurnOver) as nNetTurnOver,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(5)' group by nRate", "tblTaxableInterstateSale"));
            }
            else
            {
                dset.Merge(clsdbconnection.setDataSet("Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(5)' order by nid ", "tblTaxableInterstateSale"));
            }
            if (dset.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                for (i = 0; i <= dset.Tables["tblTaxableInterstateSale"].Rows.Count - 1; i++)
                {
                    ws.Cells[60 + i, 15] = dset.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"];
                    if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == ".50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "0.5")
                    {
                        ws.Cells[60 + j, 7] = "0.50%";
                    }
                    else
                        if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.50" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "12.5")
                        {
                            ws.Cells[60 + j, 7] = "12.50%";
                        }
                        else
                            if (Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.10" || Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"]) == "1.1")
                            {
                                ws.Cells[60 + j, 7] = "1.10%";
                            }
                            else
                            {
                                ws.Cells[60 + j, 7] = Convert.ToString(dset.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"] + ".00%");
                            }

                    j = j + 1;
                }
            }
            dset.Clear();
            // The period's tblCSTDetails row supplies four amounts in column 25: deferred amount,
            // interest, excess and excess credit; with no row those cells keep the template's
            // content.
            dset.Merge(clsdbconnection.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  ", "tblCSTDetails"));
            if (dset.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                ws.Cells[68, 25] = dset.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"];
                ws.Cells[70, 25] = dset.Tables["tblCSTDetails"].Rows[0]["nAddInterest"];
                ws.Cells[75, 25] = dset.Tables["tblCSTDetails"].Rows[0]["nExcess"];
                ws.Cells[80, 25] = dset.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"];
            }

            // The CST late fee from ClsVAT is written only when it equals one of the three amounts
            // tested; any other result, 0 included, leaves the cell as the template has it.
            double nLateFee = 0.00;
            nLateFee = vatobj.VATTaxLateFeeAmountCST();
            if (nLateFee == 1000.00 || nLateFee == 2000.00 || nLateFee == 5000.00)
            {
                ws.Cells[72, 25] = nLateFee;
            }
            // Rows 76 to 78 take amounts computed elsewhere: the adjustment toward CST from
            // clsCommon, and the advance challan and RAO totals from ClsCST.
            ws.Cells[76, 25] = ocommon.CalOfAdsutmentTowardsCST();
            ws.Cells[77, 25] = cstobj.CSTTaxChallanAmountAdvance();
            ws.Cells[78, 25] = cstobj.CSTDetailRAO();

            #region Challan Details
            System.Data.DataTable dtOption = new System.Data.DataTable();
           
            string Str = "";
            // When tblOption has any row with nCSTChallan = 1, the challan query takes every CST
            // challan; otherwise the appended filter keeps only challans of type Advance. Str is
            // spliced into the WHERE clause, so it must begin with a space and and.
            dtOption = clsdbconnection.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (dtOption.Rows.Count > 0)
            {
                Str = "";
            }
            else
            {
                Str = " and cChallanType='Advance' ";
            }
           
            string vPayDate="";
            string vYear="";
            dset.Clear();
            // At most twelve CST challans, in nID order, go to rows 87 to 98. The nested IIF
            // expression replaces a set of stored bank-name spellings with other spellings under
            // the alias NameofBank; any name not listed passes through unchanged.
            dset.Merge(clsdbconnection.setDataSet("Select Top 12 cChallanNo,nAmtDeposited,nIntAmount,cDateofPayment,nLateFees,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='CST' " + Str + "  order by nID", "tblVATTaxChallanDtl"));
            for (int k = 0; k < dset.Tables["tblVATTaxChallanDtl"].Rows.Count; k++)
            {
                ws.Cells[87 + k, 2] = dset.Tables["tblVATTaxChallanDtl"].Rows[k]["cChallanNo"];
                // The amount cell is deposit plus interest plus late fee, each parsed with
                // Program.val; for 5000, 100 and 0 it gets 5100.
                ws.Cells[87 + k, 7] = Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[k]["nAmtDeposited"].ToString()) + Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[k]["nIntAmount"].ToString()) + Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[k]["nLateFees"].ToString());
                vPayDate =Convert .   ToString (dset.Tables["tblVATTaxChallanDtl"].Rows[k]["cDateofPayment"]);
                // Dates shorter than ten characters leave the date cell blank. Otherwise the first
                // five characters are kept and characters 8–9 are appended after a slash, so a
                // value laid out as two-digit day, separator, two-digit month, separator,
                // four-digit year comes out with a two-digit year.
                if (vPayDate.Length >= 10)
                {
                    vYear = vPayDate.Substring(8, 2);
                    vPayDate = vPayDate.Substring(0, 5) + "/" + vYear;
                    ws.Cells[87 + k, 15] = vPayDate;
                }

                ws.Cells[87 + k, 19] = dset.Tables["tblVATTaxChallanDtl"].Rows[k]["NameofBank"];
                ws.Cells[87 + k, 25] = dset.Tables["tblVATTaxChallanDtl"].Rows[k]["cNameofBranch"];
            }
            #endregion
            dset.Clear();
            // At most five CST RAO adjustments, in nID order, fill rows 102 to 106 with number,
            // adjusted amount and date; the date is shortened by the same rule as the challan
            // dates.
            dset.Merge(clsdbconnection.setDataSet("Select Top 5 cRAONo,nAmtAdj ,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'CST' order by nID", "tblVATTaxRAODetails"));
            for (int k = 0; k < dset.Tables["tblVATTaxRAODetails"].Rows.Count; k++)
            {
                vPayDate = "";
                vYear = "";
                ws.Cells[102 + k, 2] = dset.Tables["tblVATTaxRAODetails"].Rows[k]["cRAONo"];
                ws.Cells[102 + k, 15] = dset.Tables["tblVATTaxRAODetails"].Rows[k]["nAmtAdj"];
                vPayDate = Convert.ToString(dset.Tables["tblVATTaxRAODetails"].Rows[k]["cDateofPaymentRAO"]);
                if (vPayDate.Length >= 10)
                {
                    vYear = vPayDate.Substring(8, 2);
                    vPayDate = vPayDate.Substring(0, 5) + "/" + vYear;
                    ws.Cells[102 + k, 25] = vPayDate;
                }
            }
         
            clsProgress.stopProgress(); 
            // Application.Run calls the workbook macro by name, with all thirty optional arguments
            // passed as null. It runs after every cell is written and before the copy is saved, so
            // whatever the macro changes is included in the saved file.
            ret.Run("Form_CST.CommandButton1_Click()", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null);
            // SaveCopyAs writes the workbook to vFileName without renaming the open workbook;
            // Close with false then closes it without saving again.
            wbk.SaveCopyAs(vFileName);
            wbk.Close(false, vFileName, Type.Missing);
            wbk = null;
            // Closes any remaining workbooks and quits the hidden Excel process before
            // clsCommon.DisposeExcelInstance is called.
            ret.Workbooks.Close();
            ws = null;
            ret.Quit();
            ret = null;
           
            clsCommon.DisposeExcelInstance(ret, wbk);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(ret, wbk);
                throw;
            }
            
        }
    }
}
