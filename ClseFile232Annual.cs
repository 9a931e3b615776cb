/*
 * Builds an annual VAT return workbook from an Excel template and the database reached through
 * clsDBConnection. Efiling232Annual opens FORM-232.xls from the ExlFile folder beside the program
 * and fills cells on its second sheet with client details, return flags and the return period. It
 * then gathers the periods of the selected client and financial year into one SQL filter, and that
 * filter narrows every later sum of sales, interstate sales, purchases, input tax credit, challans
 * and refunds. The client, year, period and return are read from static values on clsCommon, which
 * must be set before the call. The filled workbook is saved as a copy, Excel is closed and the
 * copy is opened.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;



namespace ValraNex
{
    /// <summary>
    /// Holds the connection helpers and the scratch objects the export reuses. dSet and DT are
    /// overwritten by each query in turn, so at any point they hold only the rows of the latest
    /// query.
    /// </summary>
    class ClseFile232Annual
    {
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Tables merged in here stay in the set. Clear is called between queries so that the next
        /// Merge into the same table name does not add to the rows already there.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// Reassigned by each obcon.Execute call, so every read from DT belongs to the query just
        /// above it.
        /// </summary>
        System.Data.DataTable DT = new System.Data.DataTable();
        clsCommon ob = new clsCommon();
        /// <summary>
        /// Supplies the purchase-return and tax-free purchase totals that go into rows 50 and 51.
        /// </summary>
        ClsAnnualCommon ClsAnualCommon = new ClsAnnualCommon();
        /// <summary>
        /// dt and date are fields, not locals, so they keep today's date and its dd-MM-yy text
        /// after the export returns.
        /// </summary>
        private System.DateTime dt;
        private string date;
        /// <summary>
        /// vFileName is the full path that the filled copy is saved to and later opened from; the
        /// template itself is only read. Any exception raised after Excel starts goes through the
        /// catch, which closes Excel and rethrows to the caller.
        /// </summary>
        public void Efiling232Annual(string vFileName)
        {
            // Starts a hidden Excel instance that this method owns. Every exit path has to close
            // and quit it, or an Excel process is left running.
            Microsoft.Office.Interop.Excel.Application ox = new Microsoft.Office.Interop.Excel.Application();
            // This worksheet object is replaced at once by the template's second sheet, so only
            // that sheet is ever written.
            Microsoft.Office.Interop.Excel.Worksheet xd = new Microsoft.Office.Interop.Excel.Worksheet();
           
            Microsoft.Office.Interop.Excel.Workbook oxw = null;
            try
            {
            // Workbooks.Add with a file path opens a new, unsaved workbook based on the template.
            // Because of this, edits never reach FORM-232.xls itself.
            oxw = ox.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + @"\ExlFile\FORM-232.xls");
          
            
                // ox.Worksheets refers to the active workbook, which is the one just added, so
                // index 2 is its second sheet.
                xd = (Microsoft.Office.Interop.Excel.Worksheet)ox.Worksheets[2];
                ox.Visible = false;
                
                    String vreturn, vreturn1;
                        String vqurreturn = "";
                        // Reads the client row for clsCommon.vCodeNo. Columns 7 and 5 are taken by
                        // position, so they depend on the column order of tblClientMaster, while
                        // the later cells use column names.
                        dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
                        if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                        {
                            xd.Cells[4, 8] = dSet.Tables["tblClientMaster"].Rows[0][7].ToString();
                            // A stored value of "0" is written as "No". Any other value, including
                            // an empty one, is written as "Yes".
                            if (dSet.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                            {
                                xd.Cells[4, 23] = "No";
                            }
                            else
                            {
                                xd.Cells[4, 23] = "Yes";
                            }
                            // cPhone fills two cells, 133/25 and 12/18, because the form shows the
                            // phone in two places.
                            xd.Cells[11, 14] = dSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                            xd.Cells[11, 24] = dSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                            xd.Cells[132, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                            xd.Cells[132, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                            xd.Cells[133, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                            xd.Cells[134, 10] = dSet.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                            xd.Cells[133, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                            xd.Cells[12, 18] = dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                            xd.Cells[131, 25] = dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                            
                        }
                        // Empties the client rows so that the tblReturnTaxPeriod merge below
                        // starts from a clean set.
                        dSet.Clear();


               
                        // Selects the one return being filed, by client, year, period and return
                        // ID. Only the first matching row is read.
                        dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                        if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {
                            // Return types 0, 1 and 2 map to Original, Revised and Fresh. Any
                            // other value leaves cell 14/16 blank.
                            if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                            {
                                xd.Cells[14, 16] = "Original";
                            }
                            else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                            {
                                xd.Cells[14, 16] = "Revised";
                            }
                            else if (dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                            {
                                xd.Cells[14, 16] = "Fresh";
                            }

                        }

                        dSet.Clear();
                        // The same return row is fetched again after Clear, this time for the
                        // period and flag columns.
                        dSet.Merge(obcon.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                        if (dSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {
                            // Period codes 1 to 12 are written as Monthly, 13 to 16 as Quarterly,
                            // and 17 or 18 as Six-monthly. Any other code leaves 16/16 blank. A
                            // null or non-numeric value makes Convert.ToInt32 throw, and the catch
                            // then closes Excel.
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                            {
                                xd.Cells[16, 16] = "Monthly";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                            {
                                xd.Cells[16, 16] = "Quarterly";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                            {
                                xd.Cells[16, 16] = "Six-monthly";
                            }
                            // A flag of 1 means Yes and any other number means No. The last-return
                            // check below uses the same rule.
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                            {
                                xd.Cells[14, 29] = "Yes";
                            }
                            else
                            {
                                xd.Cells[14, 29] = "No";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                            {
                                xd.Cells[16, 29] = "Yes";
                            }
                            else
                            {
                                xd.Cells[16, 29] = "No";
                            }
                            // Each business type is tested on its own, so a dealer flagged as both
                            // retailer and baker gets both boxes filled in row 24.
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                            {

                                xd.Cells[24, 5] = "Retailer";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                            {
                                xd.Cells[24, 12] = "Restaurant, Club, Caterer etc.";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                            {
                                xd.Cells[24, 19] = "Baker";
                            }
                            if (Convert.ToInt32(dSet.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                            {
                                xd.Cells[24, 23] = "Second hand motor vehicles dealer";
                            }



                        }
                
                        // The year runs from 1 April to 31 March. With nFyear 2015, vreturn is
                        // "01042015" and cells get "01", "04" and "15"; Substring(6,2) keeps the
                        // last two year digits. When nFyear adds as a number, vreturn1 is
                        // "31032016" and gives "31", "03" and "16".
                        vreturn = "0104" + clsCommon.nFyear;
                        vreturn1 = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);
                        xd.Cells[19, 15] = vreturn.Substring(0, 2);
                        xd.Cells[19, 17] = vreturn.Substring(2, 2);
                        xd.Cells[19, 19] = vreturn.Substring(6, 2);

                        xd.Cells[19, 24] = vreturn1.Substring(0, 2);
                        xd.Cells[19, 26] = vreturn1.Substring(2, 2);
                        xd.Cells[19, 28] = vreturn1.Substring(6, 2);

                        // The signature date is today, in the form ddMMyy. For example, 5 March
                        // 2016 gives "050316", which is split into day "05", month "03" and year
                        // "16" across three cells.
                        dt = Convert.ToDateTime(System.DateTime.Now);
                        date = dt.Date.ToString("dd") + dt.Date.ToString("MM") + dt.Date.ToString("yy");
                        if (date != "")
                        {
                            xd.Cells[131, 11] = date.Substring(0, 2);
                            xd.Cells[131, 16] = date.Substring(2, 2);
                            xd.Cells[131, 21] = date.Substring(4, 2);
                        }
               
                
                
                int vmax = 0;
                // The do/while(false) body runs exactly once; it only groups the building of the
                // period filter.
                do
                {
                    // Lists every distinct period the client has for the year, whatever its return
                    // ID. This lets the annual form add up all filed periods, not just the
                    // selected one.
                    DT = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod");
                    {
                        vmax = 0;
                        while (vmax < DT.Rows.Count)
                        {
                            // Each period adds one term that pairs it with the return ID
                            // FetchMaxReturnID gives for that period. For periods 1 and 2 with IDs
                            // 3 and 1, the result is "(nPeriod = 1 and nReturnid =3) or (nPeriod =
                            // 2 and nReturnid =1)". Each period therefore counts only one version
                            // of its return.
                            if (vqurreturn.Length > 0)
                            {
                                vqurreturn = vqurreturn + " or  (nPeriod = " + Convert.ToDouble(DT.Rows[vmax]["nPeriod"]) + " and  nReturnid =" + ob.FetchMaxReturnID(Convert.ToDouble(DT.Rows[vmax]["nPeriod"])) + ")";

                            }
                            else
                            {
                                vqurreturn = "(nPeriod = " + Convert.ToDouble(DT.Rows[vmax]["nPeriod"]) + " and  nReturnid =" + ob.FetchMaxReturnID(Convert.ToDouble(DT.Rows[vmax]["nPeriod"])) + ")";
                            }

                            ++vmax;
                        } //end while
                    }
                } while (false);
                // With no periods on record there is nothing to add up. Excel is closed without
                // saving and the method returns silently, with no file written and no message
                // shown.
                if (vqurreturn == "")
                {
                    oxw.Close(false, System.Type.Missing, System.Type.Missing);
                    ox.Workbooks.Close();
                    ox.Quit();
                    return;
                }
                // The outer brackets keep the OR chain together when it is appended after "and" in
                // each later WHERE clause. Without them, the client and year conditions would bind
                // to the first term only.
                vqurreturn = "(" + vqurreturn + ")";




                //Sales Details
                
                DT = obcon.Execute("Select IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet)) as `nTotalTurnoverRet`,IIF(ISNULL(SUM(nLessSalesRet)),0,SUM(nLessSalesRet)) as `nLessSalesRet`,IIF(ISNULL(SUM(nLessAllowableRet)),0,SUM(nLessAllowableRet)) as `nLessAllowableRet`,IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) as `nTotalTrunoverRest`,IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) as `nTotalTrunoverBaker`,IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV)) as `nTotalTrunoverSHV`,IIF(ISNULL(SUM(nLessSalesSHV)),0,SUM(nLessSalesSHV)) as `nLessSalesSHV` from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn, "tblSaleoutput");
                // Each aggregate query returns one row even when nothing matches, and IIF/ISNULL
                // turns empty sums into 0. Totals for which Program.val gives 0 are written as
                // empty strings, so the form shows blanks rather than zeros.
                if (DT.Rows.Count > 0)
                {
                    xd.Cells[26, 22] = Convert.ToString(Program.val(DT.Rows[0]["nTotalTurnoverRet"].ToString()) == 0 ? "" : DT.Rows[0]["nTotalTurnoverRet"].ToString());
                    xd.Cells[27, 22] =Convert.ToString( Program.val(DT.Rows[0]["nLessSalesRet"].ToString()) == 0 ? "" : DT.Rows[0]["nLessSalesRet"].ToString());
                    xd.Cells[28, 22] = Convert.ToString(Program.val(DT.Rows[0]["nLessAllowableRet"].ToString()) == 0 ? "" : DT.Rows[0]["nLessAllowableRet"].ToString());
                    xd.Cells[31, 22] = Convert.ToString(Program.val(DT.Rows[0]["nTotalTrunoverRest"].ToString()) == 0 ? "" : DT.Rows[0]["nTotalTrunoverRest"].ToString());
                    xd.Cells[33, 22] = Convert.ToString(Program.val(DT.Rows[0]["nTotalTrunoverBaker"].ToString()) == 0 ? "" : DT.Rows[0]["nTotalTrunoverBaker"].ToString());
                    xd.Cells[35, 22] = Convert.ToString(Program.val(DT.Rows[0]["nTotalTrunoverSHV"].ToString()) == 0 ? "" : DT.Rows[0]["nTotalTrunoverSHV"].ToString());
                    xd.Cells[36, 22] = Convert.ToString(Program.val(DT.Rows[0]["nLessSalesSHV"].ToString()) == 0 ? "" : DT.Rows[0]["nLessSalesSHV"].ToString());
                    
                }
                
                //interstate Details
                vmax = 1;
                // j walks the grouped rate rows. vmax, set to 1 above, counts the extra rate rows,
                // so the first rate that is not fixed lands on row 44.
                int j = 0;
                // Sums sales and tax per distinct nRates. Only nSalesAmt is written; the tax sum
                // is not placed on the sheet.
                DT = obcon.Execute("Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as `nSalesAmt`,IIF(ISNULL(SUM(nTax)),0,SUM(nTax)) as `nTax`,nRates from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + " group by nRates ", "tblSaleoutputDetails");
                if (DT.Rows.Count > 0)
                {
                    j = 0;
                    do
                    {
                        // Rates 4, 5 and 8 have fixed rows 41 to 43. Every other rate gets the
                        // next free row from 44 down, with its own label. For example, rates 1.5
                        // and 7 become "1.50%" on row 44 and "7.00%" on row 45. The match is on
                        // the string form of nRates, so a stored 4.0 would not match "4".
                        if (Convert.ToString(DT.Rows[j]["nRates"]) == "4")
                        {
                            xd.Cells[41, 10] = DT.Rows[j]["nSalesAmt"];
                        }
                        else if (Convert.ToString(DT.Rows[j]["nRates"]) == "5")
                        {
                            xd.Cells[42, 10] = DT.Rows[j]["nSalesAmt"];
                        }
                        else if (Convert.ToString(DT.Rows[j]["nRates"]) == "8")
                        {
                            xd.Cells[43, 10] = DT.Rows[j]["nSalesAmt"];
                        }
                        else
                        {
                            if (Convert.ToString(DT.Rows[j]["nRates"]) == "1.5")
                            {
                                xd.Cells[vmax + 43, 6] = "1.50%";
                                xd.Cells[vmax + 43, 10] = DT.Rows[j]["nSalesAmt"];
                            }
                            else if (Convert.ToString(DT.Rows[j]["nRates"]) == "12.5")
                            {
                                xd.Cells[vmax + 43, 6] = "12.50%";
                                xd.Cells[vmax + 43, 10] = DT.Rows[j]["nSalesAmt"];
                            }
                            else if (Convert.ToString(DT.Rows[j]["nRates"]) == "10.5")
                            {
                                xd.Cells[vmax + 43, 6] = "10.50%";
                                xd.Cells[vmax + 43, 10] = DT.Rows[j]["nSalesAmt"];
                            }
                            else
                            {
                                xd.Cells[vmax + 43, 6] = Convert.ToString(DT.Rows[j]["nRates"] + ".00%");
                                xd.Cells[vmax + 43, 10] = DT.Rows[j]["nSalesAmt"];
                            }
                            vmax++;
                        }
                        j++;
                    }
                    while (j <= DT.Rows.Count - 1);
                }

               double vPurchaseAmt = 0;
                //Purchase Amt
                xd.Cells[51, 22] = Convert.ToString(Program.val(Convert.ToString(ClsAnualCommon.PurchaseGoodsReturn(vqurreturn, clsCommon.nFyear))) + Program.val(Convert.ToString(ClsAnualCommon.vTaxFreeGoodsDetail("Purchase", vqurreturn, clsCommon.nFyear))));

                DT = obcon.Execute("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`, IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) as `nPurchaseTaxInterState`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + " ", "tblInterStateturnover");
                if (DT.Rows.Count > 0)
                {
                    xd.Cells[52, 22] = Convert.ToString(DT.Rows[0]["nPurchaseDirectImport"]);
                    xd.Cells[53, 22] = Convert.ToString(DT.Rows[0]["nPurchaseHighSeas"]);
                    // Row 54 combines taxable interstate purchases with other exempt interstate
                    // turnover into one figure.
                    xd.Cells[54, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(DT.Rows[0]["nPurchaseOthExmptTurnover"]));
                    xd.Cells[55, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseBrTrans"]));
                }
                DT = obcon.Execute("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`,IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + " ", "tblSalesPurchases");
                if (DT.Rows.Count > 0)
                {
                    xd.Cells[56, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseBCTransfer"]));
                    xd.Cells[57, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseGoodsUnRegDealer"]));
                    xd.Cells[58, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseGoodsRegDealer"]));
                    xd.Cells[59, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseExemptTurnover"]));
                    xd.Cells[60, 22] = Convert.ToString(Convert.ToDouble(DT.Rows[0]["nPurchaseTaxFreeTurnover"]));
                    // Unlike rows 56 to 60, this value is written as a number rather than as text.
                    xd.Cells[61, 22] = Convert.ToDouble(DT.Rows[0]["nPurchaseOthAllowChrg"]);
                }

                vPurchaseAmt = 0;
                // Row 50 is built as a running total: six tblSalesPurchases columns, then four
                // tblInterStateturnover columns, then net tax from tblPurchaseRegister, then the
                // purchase-return total. nPurchaseOthExmptTurnover is left out of this sum even
                // though it is in row 54. For example, 1000 + 500 + 50 + 20 gives 1570.
                vPurchaseAmt = Program.val(Convert.ToString(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) + IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) + IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer))+ IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover))+IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover))+ IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + " ")));
                double DSale = (Program.val(Convert.ToString(vPurchaseAmt)));
                vPurchaseAmt = DSale + Program.val(Convert.ToString(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) + IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState))+ IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + " ")));
                Double DInvoice = (Program.val(Convert.ToString(vPurchaseAmt)));
                vPurchaseAmt = DInvoice + Program.val(Convert.ToString(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + ""))) + Program.val(Convert.ToString(ClsAnualCommon.PurchaseGoodsReturn(vqurreturn, clsCommon.nFyear)));
                xd.Cells[50, 22] = Convert.ToDouble(vPurchaseAmt);
                
                // Eligible Intiput Tax Details
                DT = obcon.Execute("Select IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF)) as `nCreditBF`,IIF(ISNULL(SUM(nETPayable)),0,SUM(nETPayable)) as `nETPayable`,IIF(ISNULL(SUM(nInterestPayable)),0,SUM(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd` from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + "", "tblInputTaxCredit");
                // Input tax credit sums fill the credit brought forward, entry tax, interest and
                // excess carried forward rows (85, 92, 93 and 97).
                if (DT.Rows.Count > 0)
                {
                    xd.Cells[85, 22] = Convert.ToDouble(DT.Rows[0]["nCreditBF"].ToString());
                    xd.Cells[92, 22] = Convert.ToDouble(DT.Rows[0]["nETPayable"].ToString());
                    xd.Cells[93, 22] = Convert.ToDouble(DT.Rows[0]["nInterestPayable"].ToString());
                    xd.Cells[97, 22] = Convert.ToDouble(DT.Rows[0]["nExcessCrFwd"].ToString());
                }
                double vTotalDtt;
                double vTotalRT = 0;

                vTotalDtt = 0;
                vTotalRT = Convert.ToDouble(obcon.getResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj)) from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + " "));
                vTotalDtt = Convert.ToInt32(obcon.getResult("Select (IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))) as `TotalAmt` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + " and  cChallanType = 'Adavnce'"));


                // Challan Payment
                xd.Cells[86, 22] = Convert.ToString(Program.val(obcon.ExecuteResult("Select (IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount))) as `TotalAmt` from tblVATTaxChallanDtl   where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + "") ?? ""));

                //Refund
                xd.Cells[88, 22] = Convert.ToString(Program.val(obcon.ExecuteResult("Select IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj)) from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vqurreturn + "") ?? ""));

                //VAT SCHEDULE A (Details of VAT Challan) 
                String vCalllanDate = ""; String vDate = "";
                // Only challans with nature 'VAT' are listed in the schedule, while row 86 above
                // counts all challans.
                DT = obcon.Execute("Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + " and cNature ='VAT' ", "tblVATTaxChallanDtl");
                for (vmax = 0; vmax < DT.Rows.Count && vmax < 12; vmax++)
                {
                    vCalllanDate = "";
                    vDate = "";
                    // The stored payment date is shortened to dd/MM/yy. For example, "12/05/2015"
                    // becomes "12/05" + "/" + "15", giving "12/05/15". A value shorter than 10
                    // characters makes Substring throw, and the export then goes through the
                    // catch.
                    vCalllanDate = Convert.ToString(DT.Rows[vmax]["cDateofPayment"].ToString());
                    vDate = vCalllanDate.Substring(8, 2);
                    vCalllanDate = vCalllanDate.Substring(0, 5) + "/" + vDate;
                    // Each challan takes one row, starting at 106. The order follows the query
                    // result, which has no ORDER BY. The form has twelve of them (as the periodic
                    // 232 fills at most 12 on the same template), so the loop stops before the
                    // refund rows at 121.
                    xd.Cells[106 + vmax, 2] = DT.Rows[vmax]["cChallanNo"].ToString();
                    // The amount column shows deposit and interest added together for that
                    // challan.
                    xd.Cells[106 + vmax, 7] = Program.val(Convert.ToString(DT.Rows[vmax]["nAmtDeposited"])) + Program.val(Convert.ToString(DT.Rows[vmax]["nIntAmount"]));
                    xd.Cells[106 + vmax, 15] = vCalllanDate;
                    xd.Cells[106 + vmax, 20] = DT.Rows[vmax]["cNameofBank"].ToString();
                    xd.Cells[106 + vmax, 25] = DT.Rows[vmax]["cNameofBranch"].ToString();
                }

                //VAT SCHEDULE B (VAT REFUND AMOUNT ADJUSTED AGAINST RETURN)
                DT = obcon.Execute("Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + vqurreturn + "  AND cNature = 'VAT' ", "tblVATTaxRAODetails");
                // Each VAT refund adjustment takes one row, starting at 121, in the order the
                // query returns them.
                for (vmax = 0; vmax < DT.Rows.Count; vmax++)
                {
                    vCalllanDate = "";
                    vDate = "";
                    vCalllanDate = Convert.ToString(DT.Rows[vmax]["cDateofPaymentRAO"].ToString());
                    // This uses the same short-date rule as the challan dates. Fewer than 10
                    // characters are written as stored.
                    if (vCalllanDate.Length >= 10)
                    {
                        vDate = vCalllanDate.Substring(8, 2);
                        vCalllanDate = vCalllanDate.Substring(0, 5) + "/" + vDate;
                    }

                    xd.Cells[121 + vmax, 2] = DT.Rows[vmax]["cRAONo"].ToString();
                    xd.Cells[121 + vmax, 11] = Convert.ToDouble(DT.Rows[vmax]["nAmtAdj"].ToString());
                    xd.Cells[121 + vmax, 21] = vCalllanDate;
                }
           

            // SaveCopyAs writes the filled workbook to vFileName while the open workbook stays
            // unsaved. Close(false, ...) then discards it without prompting.
            oxw.SaveCopyAs(vFileName);
            MessageBox.Show(vFileName + " File Saved Successfully....", "Example Softwares Pvt. Ltd.");
            oxw.Close(false, vFileName, System.Type.Missing);
            oxw = null;
            ox.Workbooks.Close();
            xd = null;
            ox.Quit();
            ox = null;
            // Hands the saved file to Process.Start so it opens in the program registered for its
            // type. This runs after Excel has quit, so the file is not held by this instance.
            Process process = new Process();
            process.StartInfo.FileName = vFileName;
            process.Start();
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(ox, oxw);
                throw;
            }
               
         
        }
    }
}
