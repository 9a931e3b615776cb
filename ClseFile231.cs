/*
 * Fills a copy of the FORM-231.xls template with one client's return data and writes it to the
 * path the caller gives, and can re-run the template's own macro on a finished file. EFile231
 * opens the template in a hidden Excel instance, writes only to its second worksheet, and reads
 * every figure through database queries keyed by the static clsCommon fields vCodeNo, nFyear,
 * nPeriodID and nReturnId, so those must be set for the wanted return before the call. Header,
 * sales, purchase, credit, challan and RAO sections are filled in turn, many of them from ClsCalc
 * and ClsVAT totals. Then the macro Form_231.CommandButton1_Click() runs, the copy is saved and
 * Excel is released. EFile231_Validate opens a workbook based on an already written file and runs
 * that same macro without saving anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    /// <summary>
    /// Has no fields, and each method creates its own Excel instance and helper objects. The two
    /// methods share only the template layout and the macro name.
    /// </summary>
    class ClseFile231
    {
        /// <summary>
        /// Writes the filled form to vFileName. Every cell is addressed as [row, column] on sheet 2
        /// of the template, so moving anything in FORM-231.xls means changing the matching row and
        /// column numbers here.
        /// </summary>
        public void EFile231(string vFileName)
        {
            // The progress indicator starts before any Excel or database work and is stopped only
            // after every section has filled its cells.
            clsProgress.startProgress();
            // This instance is needed only for the CST adjustment at row 104; the other clsCommon
            // members used below are static.
            clsCommon Common = new clsCommon();
            clsDBConnection DBConnection = new clsDBConnection();

            ClsCalc clscalc = new ClsCalc();
            ClsVAT clsvat = new ClsVAT();
            ClsCST clscst = new ClsCST();

            // dsTransport is reused for every query. Each section calls Clear, which empties the
            // rows of all its tables but keeps the tables, and then Merge adds the fresh result
            // under the given table name. Without the Clear, rows left from an earlier merge could
            // still sit at Rows[0].
            DataSet dsTransport = new DataSet();

            // A separate Excel application is started for this call and kept hidden. It is quit
            // and released at the end of the method.
            Excel.Application objAppExcel = new Excel.ApplicationClass();
            Excel.Worksheet objWorkSheet = new Excel.WorksheetClass();
            Excel.Workbook objBook;

            double dSalesPurchaseTotal = 0;

            double dTotNetSales = 0;

            // Workbooks.Add with a file path creates a new, unsaved workbook based on the
            // template, so FORM-231.xls itself is not changed. The filled form reaches disk only
            // through SaveCopyAs at the end.
            objBook = objAppExcel.Workbooks.Add(Application.StartupPath.ToString() + @"\ExlFile\FORM-231.xls");

            // Index 2 selects the second sheet of the template, and every Cells write below goes
            // to this sheet.
            objWorkSheet = (Excel.Worksheet)objBook.Worksheets[(object)2];
            objAppExcel.Visible = false;

            // Client master data for the current code number. Columns 7 and 5 are read by
            // position, so their meaning depends on the column order of tblClientMaster; the rest
            // are read by name. When no row exists, the header and signature cells keep the
            // template's content.
            dsTransport.Merge(DBConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dsTransport.Tables["tblClientMaster"].Rows.Count > 0)
            {

                objWorkSheet.Cells[4, (object)8] = dsTransport.Tables["tblClientMaster"].Rows[0][7].ToString();

                // A value of "0" in column 5 gives "No". Anything else gives "Yes", including a
                // null, whose text is empty.
                if (dsTransport.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    objWorkSheet.Cells[4, (object)23] = "No";
                }
                else
                {
                    objWorkSheet.Cells[4, (object)23] = "Yes";
                }
                objWorkSheet.Cells[11, (object)14] = dsTransport.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                objWorkSheet.Cells[11, (object)24] = dsTransport.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();

                // Rows 145 to 148 form the signature block: city, authorised person's name,
                // remarks, designation, email and mobile number.
                objWorkSheet.Cells[145, (object)25] = dsTransport.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                objWorkSheet.Cells[146, (object)10] = dsTransport.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                objWorkSheet.Cells[146, (object)24] = dsTransport.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                objWorkSheet.Cells[147, (object)10] = dsTransport.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                objWorkSheet.Cells[148, (object)10] = dsTransport.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                objWorkSheet.Cells[147, (object)24] = dsTransport.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString();
                objWorkSheet.Cells[13, (object)22] = dsTransport.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
            }


            // Today's date is written as three two-digit parts. The "dd", "MM" and "yy" formats
            // always give two digits each, so dt1 is six characters long. The three Substring
            // calls split it into day, month and year for columns K, P and U of row 145.
            DateTime date = System.Convert.ToDateTime(DateTime.Now);
            string dt1 = date.Date.ToString("dd") + date.Date.ToString("MM") + date.Date.ToString("yy");
            if (dt1 != "")
            {
                objWorkSheet.Cells[145, 11 ] = dt1.Substring(0, 2);
                objWorkSheet.Cells[145, 16 ] = dt1.Substring(2, 2);
                objWorkSheet.Cells[145, 21 ] = dt1.Substring(4, 2);
            }


            dsTransport.Clear();
            // Return-type and audit flags for the selected period. nReturnType values 0 to 4 map
            // to the five labels below; any other value leaves cell P14 as the template has it.
            dsTransport.Merge(DBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (dsTransport.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    objWorkSheet.Cells[14, (object)16] = "Original";
                }
                else if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    objWorkSheet.Cells[14, (object)16] = "Revised_under_s_20(4)(a)";
                }
                else if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    objWorkSheet.Cells[14, (object)16] = "Fresh";
                }
                else if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3")
                {
                    objWorkSheet.Cells[14, (object)16] = "Revised_under_s_20(4)(b)";
                }
                else if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                {
                    objWorkSheet.Cells[14, (object)16] = "Revised_under_s_20(4)(c)";
                }

                // The audit cell reverses the flag: 1 writes "No", 0 writes "Yes", and any other
                // value, including null, blanks the cell.
                if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "1")
                {
                    objWorkSheet.Cells[7, (object)28] = "No";
                }
                else if (dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "0")
                {
                    objWorkSheet.Cells[7, (object)28] = "Yes";
                }
                else
                {
                    objWorkSheet.Cells[7, (object)28] = "";
                }
            }



            dsTransport.Clear();
            // The same row is read again for the period and the first and last return flags.
            // Convert.ToInt32 on the text needs nPeriod, nFirstReturn and nLastRetrun to hold
            // whole numbers, because a null becomes an empty string and ToInt32 throws
            // FormatException on it.
            dsTransport.Merge(DBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
            if (dsTransport.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // nPeriod 1 to 12 is written as Monthly, 13 to 16 as Quarterly, and 17 or 18 as
                // Six-monthly. For example, 14 gives Quarterly, while 0 or 19 leaves P16
                // untouched.
                if (System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {
                    objWorkSheet.Cells[16, (object)16] = "Monthly";
                }
                if (System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {
                    objWorkSheet.Cells[16, (object)16] = "Quarterly";
                }
                if (System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {
                    objWorkSheet.Cells[16, (object)16] = "Six-monthly";
                }
                // Only an exact 1 means "Yes" for the first-return and last-return flags; 0 or any
                // other whole number writes "No".
                if (System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    objWorkSheet.Cells[14, (object)29] = "Yes";
                }
                else
                {
                    objWorkSheet.Cells[14, (object)29] = "No";
                }
                if (System.Convert.ToInt32(dsTransport.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    objWorkSheet.Cells[16, (object)29] = "Yes";
                }
                else
                {
                    objWorkSheet.Cells[16, (object)29] = "No";
                }

            }

            // Row 19 gets the period start and end dates as two-character pieces taken from
            // positions 0, 2 and 6 of the strings from clsCommon.StartDate and EndDate, so both
            // strings must be at least eight characters long.
            objWorkSheet.Cells[19, (object)14] = clsCommon.StartDate().Substring(0, 2);
            objWorkSheet.Cells[19, (object)16] = clsCommon.StartDate().Substring(2, 2);
            objWorkSheet.Cells[19, (object)18] = clsCommon.StartDate().Substring(6, 2);
            objWorkSheet.Cells[19, (object)24] = clsCommon.EndDate().Substring(0, 2);
            objWorkSheet.Cells[19, (object)26] = clsCommon.EndDate().Substring(2, 2);
            objWorkSheet.Cells[19, (object)28] = clsCommon.EndDate().Substring(6, 2);

            double dNonTaxableSales = 0;
            double dPurchaseJobWorkTransfer = 0;
            double dSales = 0;
            #region TotSales(i)


            // dTotNetSales starts from four ClsCalc totals. When a tblSalesPurchases row exists,
            // it also adds branch transfers, tax-free, job-work, other-allowance and exempt
            // turnover. It is written only at row 23, together with further totals there.
            dTotNetSales = clscalc.SalesGoodsReturn() + clscalc.NetturnSalesAgTaxInc() + clscalc.InterStateSaleTotal() + clscalc.TaxableInterStateTot();

            dsTransport.Clear();
            dsTransport.Merge(DBConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dsTransport.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                dTotNetSales = dTotNetSales + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());

                // Rows 26 and 30 to 33 of column V hold branch transfers, the tax-free figure
                // (taken from ClsVAT rather than the stored column), exempt turnover, job-work
                // charges and other allowances.
                objWorkSheet.Cells[26, (object)22] = System.Convert.ToString(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                objWorkSheet.Cells[30, (object)22] = System.Convert.ToString(clsvat.vTaxFreeDetail("Sale"));
                objWorkSheet.Cells[31, (object)22] = System.Convert.ToString(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
                objWorkSheet.Cells[32, (object)22] = System.Convert.ToString(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                objWorkSheet.Cells[33, (object)22] = System.Convert.ToString(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                dSales = System.Convert.ToDouble(System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + System.Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()));
            }
            // Row 24 is written outside the row check, so it is filled even when no
            // tblSalesPurchases row exists.
            objWorkSheet.Cells[24, (object)22] = clscalc.SalesGoodsReturn() + clsvat.vTaxFreeGoodsDetail("Sale") + clsvat.vBranchConGoodsRetDetail("Sale");
            double dCentralSaleTaxCol = 0;
            dsTransport.Merge(DBConnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dsTransport.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                dCentralSaleTaxCol = Convert.ToDouble(dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }

            objWorkSheet.Cells[25, (object)22] = clscalc.CompSalesVATCollected();
            // Row 27 adds both interstate sale totals and the CST collected on them.
            objWorkSheet.Cells[27, (object)22] = clscalc.InterStateSaleTotal() + clscalc.TaxableInterStateTot() + clscalc.CSTCollectedInterState();
            dsTransport.Clear();
            double dExciseTurnover = 0;
            // The sales export and direct-import values go to column P, rows 28 and 29.
            // nPurExportTurnoverH is kept in dExciseTurnover and later added into the purchase
            // total at row 50.
            dsTransport.Merge(DBConnection.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));
            if (dsTransport.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                objWorkSheet.Cells[28, (object)16] = dsTransport.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"];
                objWorkSheet.Cells[29, (object)16] = System.Convert.ToString(dsTransport.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString());
                dExciseTurnover = Program.val(dsTransport.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString() ?? "");
            }
            dNonTaxableSales += clscalc.SalesGoodsReturn() + clscalc.CompSalesVATCollected() + clscalc.InterStateSaleTotal();
            // Row 23 is the grand sales figure: dTotNetSales plus compounded VAT collected, CST
            // collected on interstate sales, and the ClsVAT tax-free and branch-return goods
            // details. For example, if dTotNetSales is 1000 and those four add 50, 20, 30 and 0,
            // the cell gets 1100.
            objWorkSheet.Cells[23, (object)22] = dTotNetSales + clscalc.CompSalesVATCollected() + clscalc.CSTCollectedInterState() + (clsvat.vTaxFreeGoodsDetail("Sale") + clsvat.vBranchConGoodsRetDetail("Sale"));

            dsTransport.Clear();
            #endregion TotSales(i)
            #region intrerstate details


            int n;
            int j;

            double dRateSales = 0;
            double dSalesTax = 0;
            double dGrossSales = 0;
            double dNetSales = 0;
            double drate = 0;
            int cnt = 0;

            DataSet dstemporary;

            dstemporary = new DataSet();




            // Sales within invoice are written one sheet row per record, in nid order, starting at
            // row 38. The rate goes to column F and net turnover to column J. cnt counts the rows
            // written so far and gives the offset, so the third record lands on row 40.
            dsTransport.Merge(DBConnection.setDataSet("SELECT nNetTurnOver,nTaxGrossSales,nRate,nid  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " order By nid ", "tblSalesWithinInvoice"));
            if (dsTransport.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                for (n = 0; n < dsTransport.Tables["tblSalesWithinInvoice"].Rows.Count; n++)
                {

                    dstemporary.Merge(DBConnection.setDataSet("SELECT nNetTurnOver,nTaxGrossSales,nRate,nid  from tblSalesWithinInvoice where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRate =" + dsTransport.Tables["tblSalesWithinInvoice"].Rows[n]["nRate"].ToString() + " order By nid ", "tblSalesWithinInvoice1"));


                    j = 0;

                    while (j < dstemporary.Tables["tblSalesWithinInvoice1"].Rows.Count)
                    {
                        j++;
                    }


                    // A rate whose text is exactly "1.5" is written as the text "1.50%". Every
                    // other rate is written as a fraction, so 5 becomes 0.05 and 12.5 becomes
                    // 0.125.
                    if (System.Convert.ToString(dsTransport.Tables["tblSalesWithinInvoice"].Rows[n]["nRate"]) == "1.5")
                    {
                        objWorkSheet.Cells[38 + cnt, (object)6] = "1.50%";

                    }
                    else
                    {
                        objWorkSheet.Cells[38 + cnt, (object)6] = System.Convert.ToDouble(dsTransport.Tables["tblSalesWithinInvoice"].Rows[n]["nRate"].ToString()) / 100;
                    }
                    objWorkSheet.Cells[38 + cnt, (object)10] = System.Convert.ToDouble(dsTransport.Tables["tblSalesWithinInvoice"].Rows[n]["nNetTurnOver"].ToString());

                    cnt = cnt + 1;



                }


            }

            #endregion intrerstate details

            double dPartBTaxableSales = 0;
            double dPartBTaxSales = 0;
            double dTotPartBTaxSales = 0;
            int n1;
            DataTable dtlocal = new DataTable();
            // Purchase returns from unregistered dealers are grouped by nTaxIncluded. Group 0 sums
            // nPurReturn alone, group 1 sums nPurReturn plus nTaxOnPurReturn, and any other group
            // yields 0. The loop adds the groups: for example, 100 from group 0 and 250 from group
            // 1 give d49_2 = 350, which is added into rows 51 and 50.
            dtlocal = DBConnection.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0)))    from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " Group by nTaxIncluded", "GetPurTax");
            double d49_2 = 0;
            if (dtlocal.Rows.Count > 0)
            {
                for (n1 = 0; n1 < dtlocal.Rows.Count; n1++)
                {
                    d49_2 += Convert.ToDouble(dtlocal.Rows[n1][0]);
                }
            }

            double dTotPurTaxTurn = 0;
            // Row 51 collects purchase-side goods returns: ClsCalc purchase returns, the ClsVAT
            // tax-free, interstate and branch-consignment returns, and the unregistered-dealer
            // returns in d49_2.
            objWorkSheet.Cells[51, (object)22] = System.Convert.ToString(clscalc.PurchaseGoodsReturn() + clsvat.vTaxFreeGoodsDetail("Purchase") + clsvat.vTaxInterStateGoodsReturn() + clsvat.vBranchConGoodsRetDetail("Purchase") + Program.val(d49_2.ToString()));
            dsTransport.Clear();

            dsTransport.Merge(DBConnection.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (dsTransport.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                objWorkSheet.Cells[52, (object)22] = System.Convert.ToString(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"]);
                objWorkSheet.Cells[53, (object)22] = System.Convert.ToString(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"]);
                // ExecuteResult gives a single value as a string: gross turnover minus goods
                // return from TbltaxInterStateDtl. The ?? "" turns a null result into an empty
                // string before Program.val. Row 54 adds this to the stored other-exempt purchase
                // turnover.
                string d54_2 = DBConnection.ExecuteResult("SELECT (nGrossTurnover-nGoodsReturn) as A from TbltaxInterStateDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ");
                objWorkSheet.Cells[54, (object)22] = System.Convert.ToString(Program.val(d54_2 ?? "") + Convert.ToDouble(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]));
                // A null nPurExportTurnoverH leaves row 55 as the template has it, rather than
                // writing zero.
                if (!(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurExportTurnoverH"] == DBNull.Value))
                {
                    objWorkSheet.Cells[55, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurExportTurnoverH"]));
                }
                objWorkSheet.Cells[56, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]));

            }


            dsTransport.Clear();
            // dummy55 holds the total tax payable on unregistered-dealer purchases, as a string.
            // It is added both to row 58 and to the purchase total at row 50.
            string dummy55 = DBConnection.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + "");

            dsTransport.Merge(DBConnection.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (dsTransport.Tables["tblSalesPurchases"].Rows.Count > 0)
            {

                // Rows 57 to 62 of column V come from the purchase columns of tblSalesPurchases.
                // Row 58 also includes the unregistered-dealer tax from dummy55.
                objWorkSheet.Cells[57, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]));
                objWorkSheet.Cells[58, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]) + Program.val(dummy55 ?? ""));
                objWorkSheet.Cells[59, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]));
                objWorkSheet.Cells[60, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]));
                objWorkSheet.Cells[61, (object)22] = System.Convert.ToString(Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]));
                objWorkSheet.Cells[62, (object)22] = Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]);
            }

            dsTransport.Clear();
            dsTransport.Merge(DBConnection.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (dsTransport.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                dTotPurTaxTurn = Convert.ToDouble(dsTransport.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }


            dsTransport.Clear();
            dsTransport.Merge(DBConnection.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas +  nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (dsTransport.Tables["tblInterStateturnover"].Rows.Count > 0)
            {

                dTotPurTaxTurn = dTotPurTaxTurn + Convert.ToDouble(dsTransport.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }

            dTotPurTaxTurn = dTotPurTaxTurn + clscalc.PurchaseTaxIncluded() + (clscalc.PurchaseGoodsReturn() + clsvat.vTaxInterStateNetTurnDetail());

            Excel.Range ColumnTotal;
            ColumnTotal = (Excel.Range)objWorkSheet.Range["v50", "V50"];
            ColumnTotal.Formula = "=sum(v51:v61)";

            // Row 50 is the purchase total: ClsVAT.TotalCalcPurchase and
            // ClsCalc.PurchaseNetTaxTurn, plus the same return figures as row 51, the
            // unregistered-dealer tax from dummy55, and dExciseTurnover.
            objWorkSheet.Cells[50, (object)22] = clsvat.TotalCalcPurchase() + (clscalc.PurchaseNetTaxTurn() + clsvat.vTaxFreeGoodsDetail("Purchase") + clsvat.vTaxInterStateGoodsReturn() + clsvat.vBranchConGoodsRetDetail("Purchase") + Program.val(d49_2.ToString()) + Program.val(dummy55 ?? "") + Program.val(dExciseTurnover.ToString()));
            dsTransport.Clear();

            dNonTaxableSales = 0;
            dPurchaseJobWorkTransfer = 0;
            dsTransport.Clear();
            #region StoreData in Temptable


            cnt = 0;
            DataTable dt;

            DataTable dtpurTemp;

            dt = new DataTable();
            // Up to five unregistered-dealer purchases with nPurApplicable = 1 fill rows 68 to 72.
            // A rate of "0" leaves column F blank, and any other rate is written as text with a
            // percent sign, such as "5%". Net purchases go to column J. The n < 5 bound repeats
            // the TOP 5 limit of the query.
            dt = DBConnection.Execute("select TOP 5  nRate as `nRate`, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1", "TblGetData");

            if (dt.Rows.Count > 0)
            {
                for (n = 0; n < dt.Rows.Count && n < 5; n++)
                {
                    objWorkSheet.Cells[68 + n, (object)6] = dt.Rows[n]["nRate"].ToString() == "0" ? "" : dt.Rows[n]["nRate"].ToString() + "%";

                    objWorkSheet.Cells[68 + n, (object)10] = Convert.ToDouble(dt.Rows[n]["nNetPur"]);
                }


            }


            dsTransport.Clear();
            int rno;
            string ratelist = "";
            // Rows 76 to 80 merge the purchase register with unregistered-dealer purchases by
            // rate. Up to five register rows are taken in nID order. For each one, the matching
            // unregistered-dealer figures are added in, and its rate is appended to ratelist, for
            // example giving "5,12.5".
            dtlocal = DBConnection.Execute("Select TOP 5  nRate as `nRate`,nNetPurchases,nNetTax from tblPurchaseRegister where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " order by nID", "tblPurchaseRegister");
            DataTable dmm;
            if (dtlocal.Rows.Count > 0)
            {

                double nPurNetTurnover = 0;
                double n22 = 0;
                double nRateNew = 0;
                rno = 0;
                for (n1 = 0; n1 < dtlocal.Rows.Count && n1 < 5; n1++)
                {

                    // After the loop, rno is the number of register rows written, which is also
                    // the first free offset below row 76.
                    rno = n1 + 1;
                    nPurNetTurnover = 0;
                    n22 = 0;
                    dmm = DBConnection.Execute("Select nRate,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  and nRate =" + dtlocal.Rows[n1]["nRate"].ToString() + " and nPurApplicable =1", "TBL");

                    // Only the first dealer row with the same rate is used. When none matches, the
                    // zeros reset just above are added, so the register figures are written alone.
                    if (dmm.Rows.Count != 0)
                    {
                        nRateNew = Convert.ToDouble(dmm.Rows[0]["nRate"].ToString());
                        nPurNetTurnover = Convert.ToDouble(dmm.Rows[0]["nNetPur"].ToString());
                        n22 = Convert.ToDouble(dmm.Rows[0]["nPurTaxPayable"].ToString());
                    }
                    ratelist = (ratelist.Length > 0 ? ratelist + "," : "") + Convert.ToDouble(dtlocal.Rows[n1]["nRate"]).ToString();
                    // Here the rate is written as a fraction (5 becomes 0.05), unlike the percent
                    // text used in rows 68 to 72 and in the fallback branch below.
                    objWorkSheet.Cells[76 + n1, (object)6] = Convert.ToDouble(dtlocal.Rows[n1]["nRate"].ToString()) / 100;
                    objWorkSheet.Cells[76 + n1, (object)10] = Convert.ToDouble(dtlocal.Rows[n1]["nNetPurchases"].ToString()) + nPurNetTurnover;
                    objWorkSheet.Cells[76 + n1, (object)22] = Convert.ToDouble(dtlocal.Rows[n1]["nNetTax"].ToString()) + n22;
                }
                // When fewer than five register rows exist, the remaining lines are filled with
                // dealer rows whose rates were not already merged. For example, three register
                // rows fill rows 76 to 78, so t = 2 and up to two dealer rows go to rows 79 and
                // 80. ratelist is never empty here, because the loop ran at least once.
                if (rno < 5)
                {
                    int t = (5 - rno);
                    dmm = DBConnection.Execute("Select TOP " + t + " nRate as `nRate`,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nPurApplicable =1  and nRate Not in (" + ratelist + ") ", "TBL");

                    if (dmm.Rows.Count > 0)
                    {
                        for (n = 0; n < dmm.Rows.Count; n++)
                        {
                            objWorkSheet.Cells[76 + n + rno, (object)6] = Convert.ToDouble(dmm.Rows[n]["nRate"].ToString()) / 100;
                            objWorkSheet.Cells[76 + n + rno, (object)10] = Convert.ToDouble(dmm.Rows[n]["nNetPur"].ToString());
                            objWorkSheet.Cells[76 + n + rno, (object)22] = Convert.ToDouble(dmm.Rows[n]["nPurTaxPayable"].ToString());
                        }

                    }

                }

            }
            else
            {
                // With no purchase register rows at all, rows 76 to 80 are filled from the same
                // unregistered-dealer query used for rows 68 to 72, with the tax payable added in
                // column V.
                dt = DBConnection.Execute("select TOP 5  nRate as `nRate`, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = " + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1", "TblGetData");

                if (dt.Rows.Count > 0)
                {
                    for (n = 0; n < dt.Rows.Count && n < 5; n++)
                    {
                        objWorkSheet.Cells[76 + n, (object)6] = dt.Rows[n]["nRate"].ToString() == "0" ? "" : dt.Rows[n]["nRate"].ToString() + "%";

                        objWorkSheet.Cells[76 + n, (object)10] = Convert.ToDouble(dt.Rows[n]["nNetPur"]);
                        objWorkSheet.Cells[76 + n, (object)22] = Convert.ToDouble(dt.Rows[n]["nPurTaxPayable"]);

                    }

                }

            }




            #endregion StoreData in Temptable

            dsTransport.Clear();
            n = 0;
            // Reduction-of-credit values go to column S (purchases) and column Y (tax) of rows 85
            // to 87. The add and less adjustments go to Y88 and Y89. Without a stored row, these
            // cells keep the template's content.
            dsTransport.Merge(DBConnection.setDataSet("SELECT *  from tblReductionCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblReductionCredit"));
            if (dsTransport.Tables["tblReductionCredit"].Rows.Count > 0)
            {
                objWorkSheet.Cells[85, (object)19] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nPurLess531"];
                objWorkSheet.Cells[86, (object)19] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nPurLess532"];
                objWorkSheet.Cells[87, (object)19] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nPurLess53"];
                objWorkSheet.Cells[85, (object)25] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"];
                objWorkSheet.Cells[86, (object)25] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"];
                objWorkSheet.Cells[87, (object)25] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"];
                objWorkSheet.Cells[88, (object)25] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"];
                objWorkSheet.Cells[89, (object)25] = dsTransport.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"];
            }
            dsTransport.Clear();

            //******InputTaxCredit*********//
            n = 0;

            // Input tax credit fields fill column V from row 95 to row 111. The late fee in row
            // 108 comes from ClsVAT but is written only when a tblInputTaxCredit row exists.
            dsTransport.Merge(DBConnection.setDataSet("SELECT *  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblInputTaxCredit"));
            if (dsTransport.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                objWorkSheet.Cells[95, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"];
                objWorkSheet.Cells[97, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"];
                objWorkSheet.Cells[98, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"];
                objWorkSheet.Cells[103, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"];
                objWorkSheet.Cells[105, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"];
                objWorkSheet.Cells[107, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"];
                objWorkSheet.Cells[108, (object)22] = clsvat.VATTaxLateFeeAmount();
                objWorkSheet.Cells[111, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"];
                objWorkSheet.Cells[99, (object)22] = dsTransport.Tables["tblInputTaxCredit"].Rows[0]["nTaxColtAtSource"];
            }
            // Rows 96, 100 and 104 are computed by ClsVAT and clsCommon, and they are written even
            // when no input tax credit row exists.
            objWorkSheet.Cells[96, (object)22] = clsvat.VATTaxChallanAmountForEfilling();
            objWorkSheet.Cells[100, (object)22] = clsvat.VATDetailRAO();
            objWorkSheet.Cells[104, (object)22] = Common.CalOfAdsutmentTowardsCST();
            dsTransport.Clear();
            #region Challan TableData
            // Up to 11 VAT challans, in nID order, fill rows 120 to 130. The nested iif rewrites a
            // fixed set of misspelt bank names to their standard spelling; for example, 'Sendicate
            // Bank' becomes 'Syndicate Bank'. Any other name passes through unchanged under the
            // alias NameofBank.
            dsTransport.Merge(DBConnection.setDataSet("Select Top 11 cChallanNo,nAmtDeposited,nIntAmount,cDateofPayment,nLateFees,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'  order by nID", "tblVATTaxChallanDtl"));
            string stmp = "";
            string stmp1 = "";
            for (n = 0; n < dsTransport.Tables["tblVATTaxChallanDtl"].Rows.Count; n++)
            {
                stmp = "";
                stmp1 = "";
                objWorkSheet.Cells[n + 120, (object)2] = dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["cChallanNo"];
                // Column G holds the total paid on the challan: the deposit, interest and late
                // fees added together.
                objWorkSheet.Cells[n + 120, (object)7] = Program.val(dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["nAmtDeposited"].ToString()) + Program.val(dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["nIntAmount"].ToString()) + Program.val(dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["nLateFees"].ToString());
                // The payment date text keeps its first five characters plus the two at positions
                // 8 and 9, so a value laid out as dd/MM/yyyy becomes dd/MM/yy. Substring here
                // needs the text to be at least ten characters long.
                stmp = System.Convert.ToString(dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["cDateofPayment"]);
                stmp1 = stmp.Substring(8, 2);
                stmp = stmp.Substring(0, 5) + "/" + stmp1;
                objWorkSheet.Cells[n + 120, (object)15] = stmp;
                objWorkSheet.Cells[n + 120, (object)20] = dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["NameofBank"];
                objWorkSheet.Cells[n + 120, (object)25] = dsTransport.Tables["tblVATTaxChallanDtl"].Rows[n]["cNameofBranch"];
            }
            #endregion Challan TableData
            #region VAT TAXRao
            dsTransport.Clear();
            // Up to five VAT RAO adjustments, in nID order, fill rows 135 to 139: the number in
            // column B, the amount in column K and the date in column U.
            dsTransport.Merge(DBConnection.setDataSet("Select Top 5 cRAONo,nAmtAdj ,cDateofPaymentRAO  from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'  order by nID", "tblVATTaxRAODetails"));

            for (n = 0; n < dsTransport.Tables["tblVATTaxRAODetails"].Rows.Count; n++)
            {
                stmp = "";
                stmp1 = "";
                objWorkSheet.Cells[n + 135, (object)2] = dsTransport.Tables["tblVATTaxRAODetails"].Rows[n]["cRAONo"];
                objWorkSheet.Cells[n + 135, (object)11] = dsTransport.Tables["tblVATTaxRAODetails"].Rows[n]["nAmtAdj"];
                stmp = System.Convert.ToString(dsTransport.Tables["tblVATTaxRAODetails"].Rows[n]["cDateofPaymentRAO"]);
                // Dates shorter than ten characters are written as they are; longer ones are
                // shortened the same way as the challan dates.
                if (stmp.Length >= 10)
                {
                    stmp1 = stmp.Substring(8, 2);
                    stmp = stmp.Substring(0, 5) + "/" + stmp1;
                }

                objWorkSheet.Cells[n + 135, (object)21] = stmp;
            }
            #endregion
            clsProgress.stopProgress();
            // The template's macro runs on the filled workbook before saving, so whatever it
            // changes in the workbook is part of the saved copy.
            objAppExcel.Run("Form_231.CommandButton1_Click()");

            // SaveCopyAs writes the workbook to vFileName while the workbook in Excel stays
            // unsaved. Close(false) then discards it without a save prompt.
            objBook.SaveCopyAs(vFileName);//To save Excel
            objBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // ReleaseComObject and then FinalReleaseComObject drop the runtime wrappers for the
            // workbook and, after Quit, for the application, so references held here do not keep
            // the hidden Excel process alive.
            if (System.Runtime.InteropServices.Marshal.IsComObject(objBook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(objBook);
            if (System.Runtime.InteropServices.Marshal.IsComObject(objBook)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objBook);
            objBook = null;
            objAppExcel.Workbooks.Close();
            objWorkSheet = null;
            objAppExcel.Quit();
            if (System.Runtime.InteropServices.Marshal.IsComObject(objAppExcel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(objAppExcel);
            if (System.Runtime.InteropServices.Marshal.IsComObject(objAppExcel)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objAppExcel);
            objAppExcel = null;
            clsCommon.DisposeExcelInstance(objAppExcel, objBook);//To Dispose EXcel or to end EXcel Instance

        }
        //To use Excel Validation
        public void EFile231_Validate(string vFileName)
        {
            // Runs the template's macro against a form already written by EFile231.
            // Workbooks.Add(vFileName) creates a new workbook based on that file, so the file on
            // disk is not changed, and nothing is saved afterwards.
            Excel.Application objAppExcel = new Excel.ApplicationClass();
            Excel.Worksheet objWorkSheet = new Excel.WorksheetClass();
            Excel.Workbook objBook;
            objBook = objAppExcel.Workbooks.Add(vFileName);
            objWorkSheet = (Excel.Worksheet)objBook.Worksheets[(object)2];
            objAppExcel.Run("Form_231.CommandButton1_Click()");
            // All clean-up is left to clsCommon.DisposeExcelInstance, which receives the live
            // application and workbook.
            clsCommon.DisposeExcelInstance(objAppExcel, objBook);//To Dispose EXcel or to end EXcel Instance

        }
    }
}
