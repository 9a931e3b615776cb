/*
 * Fills the second worksheet of an Excel form template with one client's return data, then runs a
 * macro stored in the workbook and saves a copy to the requested path. The return is chosen by
 * clsCommon's code number, financial year, period and return id. Each section sends one query
 * through clsDBConnection, or reads a figure from ClsCalc or ClsVAT, and writes the result to
 * fixed cells. A period id from 19 to 21 is treated as annual: several sections then sum every row
 * of the year whose period differs from the selected one, instead of reading the selected period's
 * row. All results pass through one shared DataSet, which is cleared between queries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace ValraNex
{
    class ClsEfiling232
    {
        /// <summary>
        /// Holds the current time, read only to produce the filing date written near the foot of
        /// the form.
        /// </summary>
        private DateTime dt;
        /// <summary>
        /// Today's date as six characters: two-digit day, month, then year.
        /// </summary>
        private string date;
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT objClsVAT = new ClsVAT();
        /// <summary>
        /// Shared by every query in Efiling232. Each result is merged in under a table name, and
        /// the set is cleared before the next query so that Rows[0] reads the fresh result. Clear
        /// keeps each table's columns. A later Merge with a different column list, such as the
        /// "total" queries, adds its columns beside the existing ones.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// vFileName is the path the finished workbook copy is saved to. The template is opened
        /// from the ExlFile folder under the application's startup path.
        /// </summary>
        public void Efiling232(String vFileName)
        {
            // The progress indicator is stopped just before the macro runs, so the macro's own
            // dialogs are not hidden behind it. If anything below throws, the indicator is
            // stopped and the hidden Excel process is closed before the exception is passed on.
            clsProgress.startProgress();

            Excel.Application oexcel;
            Excel.Worksheet objSheet = new Excel.Worksheet();
            Excel.Workbook objBook = null;
            // Starts a separate Excel process. It stays hidden and is shut down at the end or in
            // the catch block.
            oexcel = new Excel.Application();
            try
            {
            // Workbooks.Add with a file path creates a new workbook based on that template, so the
            // template file on disk is not changed.
            objBook = oexcel.Workbooks.Add(Application.StartupPath.ToString() + "\\ExlFile\\FORM-232.xls");

            // Excel's collections are 1-based, so this is the second sheet in the workbook. Every
            // cell written below belongs to it.
            objSheet = (Excel.Worksheet)oexcel.Worksheets[2];


            oexcel.Visible = false;

            // Reads the client master row for the current code number. Columns 7 and 5 are read by
            // position, so they depend on the table's column order.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {

                objSheet.Cells[4, 8] = dSet.Tables["tblClientMaster"].Rows[0][7].ToString();

                // A stored "0" gives "No", and any other value, including an empty one, gives
                // "Yes".
                if (dSet.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    objSheet.Cells[4, 23] = "No";

                }
                else
                {
                    objSheet.Cells[4, 23] = "Yes";
                }


                objSheet.Cells[11, 14] = dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                objSheet.Cells[11, 24] = dSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();

                objSheet.Cells[132, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                objSheet.Cells[132, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                objSheet.Cells[133, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                objSheet.Cells[134, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();

                objSheet.Cells[133, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString();
                objSheet.Cells[12, 18] = dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();

                objSheet.Cells[131, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
            }
            dSet.Clear();

            dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
            if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // Return types 0 to 4 map to the five labels below. Any other value leaves the
                // template's cell as it was.
                if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    objSheet.Cells[14, 16] = "Original";
                }
                else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    objSheet.Cells[14, 16] = "Revised_under_s_20(4)(a)";
                }
                else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    objSheet.Cells[14, 16] = "Fresh";
                }
                else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3")
                {
                    objSheet.Cells[14, 16] = "Revised_under_s_20(4)(b)";
                }
                else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                {
                    objSheet.Cells[14, 16] = "Revised_under_s_20(4)(c)";
                }

                // A value of 1 writes "No" and a value of 0 writes "Yes". Anything else clears the
                // cell.
                if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "1")
                {
                    objSheet.Cells[7, 28] = "No";
                }
                else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "0")
                {
                    objSheet.Cells[7, 28] = "Yes";
                }
                else
                {
                    objSheet.Cells[7, 28] = "";
                }

            }
            dSet.Clear();

            dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
            if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // The period number selects the frequency label: 1 to 12 gives Monthly, 13 to 16
                // Quarterly, 17 or 18 Six-monthly, and 19 to 21 Annual. For example, period 14
                // writes "Quarterly". Outside these ranges the cell is left as it was. A
                // non-numeric value makes Convert.ToInt32 throw.
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    objSheet.Cells[16, 16] = "Monthly";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    objSheet.Cells[16, 16] = "Quarterly";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {
                    objSheet.Cells[16, 16] = "Six-monthly";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                {
                    objSheet.Cells[16, 16] = "Annual";
                }

                // A flag of 1 writes "Yes", and any other integer writes "No".
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    objSheet.Cells[14, 29] = "Yes";
                }
                else
                {
                    objSheet.Cells[14, 29] = "No";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    objSheet.Cells[16, 29] = "Yes";
                }
                else
                {
                    objSheet.Cells[16, 29] = "No";
                }

                // The four dealer-category flags are checked separately, so more than one category
                // can be marked. A flag other than 1 leaves its cell untouched.
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                {
                    objSheet.Cells[24, 5] = "Retailer";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                {
                    objSheet.Cells[24, 12] = "Restaurant, Club, Caterer etc.";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                {
                    objSheet.Cells[24, 19] = "Baker";
                }
                if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                {
                    objSheet.Cells[24, 23] = "Second hand motor vehicles dealer";
                }
            }

            // For an annual period, the start date comes from StartDate. The end date is written
            // as day 31, month 03, and the last two digits of the following year. For example,
            // nFyear 2016 gives "2017".Substring(2, 2) = "17".
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                objSheet.Cells[19, 15] = clsCommon.StartDate().Substring(0, 2);
                objSheet.Cells[19, 17] = clsCommon.StartDate().Substring(2, 2);
                objSheet.Cells[19, 19] = clsCommon.StartDate().Substring(6, 2);
                objSheet.Cells[19, 24] = "31";
                objSheet.Cells[19, 26] = "03";
                objSheet.Cells[19, 28] = Convert.ToString((clsCommon.nFyear + 1)).Substring(2, 2);
            }
            else
            {
                // Characters 0–1, 2–3 and 6–7 of each date string fill the separate day, month and
                // year boxes on the form.
                objSheet.Cells[19, 15] = clsCommon.StartDate().Substring(0, 2);
                objSheet.Cells[19, 17] = clsCommon.StartDate().Substring(2, 2);
                objSheet.Cells[19, 19] = clsCommon.StartDate().Substring(6, 2);
                objSheet.Cells[19, 24] = clsCommon.EndDate().Substring(0, 2);
                objSheet.Cells[19, 26] = clsCommon.EndDate().Substring(2, 2);
                objSheet.Cells[19, 28] = clsCommon.EndDate().Substring(6, 2);
            }

            dt = Convert.ToDateTime(System.DateTime.Now);

            date = dt.Date.ToString("dd") + dt.Date.ToString("MM") + dt.Date.ToString("yy");
            if (date != "")
            {
                // The three two-character pieces of the ddMMyy string fill the form's day, month
                // and year boxes.
                objSheet.Cells[131, 11] = date.Substring(0, 2);
                objSheet.Cells[131, 16] = date.Substring(2, 2);
                objSheet.Cells[131, 21] = date.Substring(4, 2);
            }

            dSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // For an annual return, the sales figures are summed over the year's other
                // periods. SUM over no matching rows gives NULL, and each IIF(ISNULL(...)) wrapper
                // turns that into 0. The output columns keep the names of the per-period query, so
                // the cell writes below work for both branches.
                dSet.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet)) as nTotalTurnoverRet,IIF(ISNULL(Sum(nLessSalesRet)),0,SUM(nLessSalesRet)) as nLessSalesRet,IIF(ISNULL(SUM(nLessAllowableRet)),0,SUM(nLessAllowableRet)) as nLessAllowableRet,IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) as nTotalTrunoverRest,IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) as nTotalTrunoverBaker,IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV)) as nTotalTrunoverSHV,IIF(ISNULL(SUM(nLessSalesSHV)),0,SUM(nLessSalesSHV)) as nLessSalesSHV from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSaleoutput"));
            }
            else
            {
                dSet.Merge(obcon.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSaleoutput"));
            }
            if (dSet.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                // A value that Program.val reads as zero is written as an empty string, which
                // leaves that form cell blank instead of showing 0.
                objSheet.Cells[26, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"] + "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString());
                objSheet.Cells[27, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString());
                objSheet.Cells[28, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                objSheet.Cells[31, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                objSheet.Cells[33, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                objSheet.Cells[35, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString());
                objSheet.Cells[36, 22] = (Program.val(dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString() ?? "") == 0 ? "" : dSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
            }

            dSet.Clear();
            int aa = 0;
            double countr = 0;
            // Rate-wise sales detail rows for the selected period only, in nid order.
            dSet.Merge(obcon.setDataSet("SELECT nSalesAmt,nRates,nid  from tblSaleoutputDetails where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order By nid ", "tblSaleoutputDetails"));
            if (dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                // Each detail row goes one sheet row lower, starting at row 41. The stored rate is
                // divided by 100, so a rate of 5 is written as 0.05. The number of rows written is
                // not capped here.
                for (int inc = 0; inc < dSet.Tables["tblSaleoutputDetails"].Rows.Count; inc++)
                {
                    objSheet.Cells[(41 + countr), 6] = (Convert.ToDouble(dSet.Tables["tblSaleoutputDetails"].Rows[inc]["nRates"].ToString()) / 100);
                    objSheet.Cells[(41 + countr), 10] = Convert.ToDouble(dSet.Tables["tblSaleoutputDetails"].Rows[inc]["nSalesAmt"].ToString());
                    countr = countr + 1;
                }
            }

            string vPurchaseGoodsReturn;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Purchase returns from the unregistered-dealer table, summed over the other
                // periods for an annual return or taken from the selected period otherwise.
                // ExecuteResult returns the value as a string.
                vPurchaseGoodsReturn = obcon.ExecuteResult("select SUM(nPurReturn) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }
            else
            {
                vPurchaseGoodsReturn = obcon.ExecuteResult("select SUM(nPurReturn) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }

            double dTurnWithoutTax = 0;
            // Row 51 is the sum of three figures, each passed through Program.val: ClsCalc's
            // purchase goods return, ClsVAT's tax-free purchase detail, and the
            // unregistered-dealer purchase return read above.
            objSheet.Cells[51, 22] = Convert.ToString(Program.val(ClsSalePur.PurchaseGoodsReturn() + "") + Program.val(objClsVAT.vTaxFreeGoodsDetail("Purchase") + "") + Program.val(vPurchaseGoodsReturn + ""));
            dSet.Clear();

            // Inter-state purchase figures are read for the selected period only, even for an
            // annual return.
            dSet.Merge(obcon.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (dSet.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                objSheet.Cells[52, 22] = Convert.ToString(dSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"]);
                objSheet.Cells[53, 22] = Convert.ToString(dSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"]);
                // Row 54 combines taxable inter-state purchases and other exempt turnover into one
                // figure.
                objSheet.Cells[54, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(dSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]));
                objSheet.Cells[55, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]));
            }
            dSet.Clear();

            string vNetPurUnReg;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Net purchases from unregistered dealers, summed in the same way as the purchase
                // returns above. The result is written to row 57.
                vNetPurUnReg = obcon.ExecuteResult("select SUM(nNetPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }
            else
            {
                vNetPurUnReg = obcon.ExecuteResult("select SUM(nNetPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }

            // Purchases by category for the selected period fill rows 56 to 61. Row 57 instead
            // takes the unregistered-dealer total computed above.
            dSet.Merge(obcon.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                objSheet.Cells[56, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]));
                objSheet.Cells[57, 22] = Program.val(vNetPurUnReg + "");
                objSheet.Cells[58, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]));
                objSheet.Cells[59, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]));
                objSheet.Cells[60, 22] = Convert.ToString(Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]));
                // Unlike the rows above it, this value is written as a number rather than a
                // string.
                objSheet.Cells[61, 22] = Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]);
            }
            dSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // dTurnWithoutTax starts as the sum of six purchase columns. For an annual return
                // each column is summed over the other periods, with NULL sums treated as 0.
                // Otherwise the six columns of the selected period's row are added together.
                dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) + IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer))  +   IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) + IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) + IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) + IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            }
            else
            {
                dSet.Merge(obcon.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            }
            if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                dTurnWithoutTax = Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }
            dSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // The inter-state purchase total is built the same way as the previous total and
                // added to dTurnWithoutTax. Each part is skipped when its query returns no row.
                dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas))  + IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) +  IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) + IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover))   as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            else
            {
                dSet.Merge(obcon.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseTaxInterState+ nPurchaseBrTrans + nPurchaseOthExmptTurnover  as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            if (dSet.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                dTurnWithoutTax = Convert.ToDouble(dTurnWithoutTax) + Convert.ToDouble(dSet.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }

            string vGrossPurUnReg;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vGrossPurUnReg = obcon.ExecuteResult("select SUM(nGrossPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }
            else
            {
                vGrossPurUnReg = obcon.ExecuteResult("select SUM(nGrossPur) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");
            }
            // Row 50 is the total purchases figure. It adds ClsCalc's purchase goods return and
            // ClsVAT's tax-free purchase detail to dTurnWithoutTax. For example, 1000 + 200 + 50
            // writes 1250.
            objSheet.Cells[50, 22] = Convert.ToDouble(dTurnWithoutTax + ClsSalePur.PurchaseGoodsReturn() + objClsVAT.vTaxFreeGoodsDetail("Purchase"));
            dSet.Clear();

            // The credit brought forward, entry tax and interest payable, and excess credit
            // carried forward come from the selected period's row.
            dSet.Merge(obcon.setDataSet("SELECT nCreditBF,nETPayable,nInterestPayable,nExcessCrFwd from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                objSheet.Cells[85, 22] = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                objSheet.Cells[92, 22] = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                objSheet.Cells[93, 22] = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                double vlatefee = objClsVAT.VATTaxLateFeeAmount();
                // The late fee is written only when ClsVAT returns exactly 1000, 2000 or 5000. Any
                // other amount, including 0, leaves row 94 as it is in the template.
                if (vlatefee == 1000 || vlatefee == 2000 || vlatefee == 5000)
                {
                    objSheet.Cells[94, 22] = vlatefee;
                }
                objSheet.Cells[97, 22] = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
            }

            // Rows 86 and 88 come from ClsVAT and are written even when the input-tax-credit query
            // found no row.
            objSheet.Cells[86, 22] = Convert.ToDouble(objClsVAT.VATTaxChallanAmountForEfilling());
            objSheet.Cells[88, 22] = Convert.ToDouble(objClsVAT.VATDetailRAO());

            string strdate = "";
            string strYear = "";
            dSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // At most 12 VAT challans are listed. For an annual return, rows with the same
                // challan number, date, branch and bank are grouped, and their amounts are summed.
                // The nested IIF maps eleven stored bank names to the spellings written on the
                // form. Any other name passes through unchanged.
                dSet.Merge(obcon.setDataSet("Select Top 12 cChallanNo,Sum(nAmtDeposited) as nAmtDeposited,Sum(nIntAmount) as nIntAmount,cDateofPayment,Sum(nLateFees) as nLateFees,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT' group by cChallanNo,cDateofPayment,cNameofBranch,cNameofBank", "tblVATTaxChallanDtl"));
            }
            else
            {
                dSet.Merge(obcon.setDataSet("Select Top 12 cChallanNo,nAmtDeposited,nIntAmount,cDateofPayment,nLateFees,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'  order by nID", "tblVATTaxChallanDtl"));
            }


            // Each challan takes one row from 106 downward. The amount cell is the deposit plus
            // interest plus late fee.
            for (aa = 0; aa < dSet.Tables["tblVATTaxChallanDtl"].Rows.Count; aa++)
            {
                strdate = "";
                strYear = "";
                strdate = dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["cDateofPayment"].ToString();
                // The date keeps its first five characters and the two characters at positions
                // 8–9, so a dd/MM/yyyy value becomes dd/MM/yy. A value shorter than ten characters
                // makes Substring throw, and the catch block then cleans up and rethrows.
                strYear = strdate.Substring(8, 2);
                strdate = strdate.Substring(0, 5) + "/" + strYear;
                objSheet.Cells[106 + aa, 2] = dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["cChallanNo"].ToString();
                objSheet.Cells[106 + aa, 7] = (Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["nAmtDeposited"] + "") + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["nIntAmount"] + "") + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["nLateFees"] + ""));
                objSheet.Cells[106 + aa, 15] = strdate;
                objSheet.Cells[106 + aa, 20] = dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["NameofBank"].ToString();
                objSheet.Cells[106 + aa, 25] = dSet.Tables["tblVATTaxChallanDtl"].Rows[aa]["cNameofBranch"].ToString();
            }

            dSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // At most 5 VAT RAO adjustments are listed. For an annual return, rows are grouped
                // by date and RAO number, and the adjusted amounts are summed. Otherwise rows are
                // taken in nID order.
                dSet.Merge(obcon.setDataSet("Select Top 5 cRAONo,Sum(nAmtAdj) as nAmtAdj ,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'  group by cDateofPaymentRAO,cRAONo", "tblVATTaxRAODetails"));
            }
            else
            {
                dSet.Merge(obcon.setDataSet("Select Top 5 cRAONo,nAmtAdj ,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'  order by nID", "tblVATTaxRAODetails"));
            }



            for (aa = 0; aa < dSet.Tables["tblVATTaxRAODetails"].Rows.Count; aa++)
            {
                strdate = "";
                strYear = "";
                strdate = dSet.Tables["tblVATTaxRAODetails"].Rows[aa]["cDateofPaymentRAO"].ToString();
                // A date shorter than ten characters is written as stored.
                if (strdate.Length >= 10)
                {
                    strYear = strdate.Substring(8, 2);
                    strdate = strdate.Substring(0, 5) + "/" + strYear;
                }
                // Each RAO entry takes one row from 121 downward. The amount is converted to a
                // number before it is written.
                objSheet.Cells[121 + aa, 2] = dSet.Tables["tblVATTaxRAODetails"].Rows[aa]["cRAONo"].ToString();
                objSheet.Cells[121 + aa, 11] = Convert.ToDouble(dSet.Tables["tblVATTaxRAODetails"].Rows[aa]["nAmtAdj"].ToString());
                objSheet.Cells[121 + aa, 21] = strdate;
            }


            clsProgress.stopProgress();

            // Runs the named macro inside the filled workbook. The trailing null arguments fill
            // Run's optional argument slots, so the macro receives no values.
            oexcel.Run("Form_232.CommandButton1_Click()", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);

            // SaveCopyAs writes the filled and macro-processed workbook to vFileName. The workbook
            // created from the template is then closed without saving, so it leaves no file of its
            // own.
            objBook.SaveCopyAs(vFileName);

            objBook.Close(false, vFileName, Type.Missing);
            objBook = null;
            // Closes any remaining workbooks and quits the hidden Excel process before the
            // references are released.
            oexcel.Workbooks.Close();
            objSheet = null;
            oexcel.Quit();
            oexcel = null;
            clsCommon.DisposeExcelInstance(oexcel, objBook);
            }
            catch
            {
                clsProgress.stopProgress();
                clsCommon.DisposeExcelInstance(oexcel, objBook);
                throw;
            }
        }

    }
}
