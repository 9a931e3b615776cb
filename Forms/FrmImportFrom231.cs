/*
 * Copies sale and purchase summary figures from column 22 of an Excel workbook's second worksheet
 * into the tables tblSalesPurchases, TblPurUnRegDealer and tblDetailTaxFree. Every row is keyed by
 * the clsCommon fields vCodeNo, nFyear, nPeriodID and nReturnId, so those must be set before the
 * import runs. Three blocks run in a fixed order: the summary row with its unregistered-dealer
 * row, then the 'Sale' tax-free row, then the 'Purchase' tax-free row. In each block, vOverwrite
 * picks between two paths: adding the sheet figures onto an existing row, or deleting the rows for
 * the key and inserting fresh ones. When all three blocks are done, control passes to Import231
 * with the step counter advanced by one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmImportFrom231 : Form
    {
        /// <summary>
        /// obcon runs every query and lookup, xBook supplies the source sheet, and nPrc is only
        /// passed on, incremented, to the call at the end.
        /// </summary>
        private void ImportSalePurchaseSummary(Microsoft.Office.Interop.Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon, int nPrc)
        {
          // Holds the next nID for each insert. It is reused by all three blocks and recalculated
          // before every insert.
          double vid=0;
           // Starts empty. It is replaced by a query result only on the non-overwrite paths, and
           // each later block reuses it for its own lookup.
           System.Data.DataTable dtbl3 = new System.Data.DataTable();
           // Excel interop collections are 1-based, so index 2 selects the workbook's second
           // worksheet, not the third.
           var xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];


            // These totals stay 0 unless an existing summary row is found. The insert paths read
            // the sheet cells directly and never use them.
            double vPurchaseGoodsUnRegDealer = 0;
            double vPurchaseGoodsRegDealer = 0;
            double vSalesBCTransfer = 0;
            double vPurchaseBCTransfer = 0;
            double vSalesTaxFreeTurnover = 0;
            double vPurchaseTaxFreeTurnover = 0;
            double vSalesJobWorkCharge = 0;
            double vSalesOthAllowChrg = 0;
            double vPurchaseOthAllowChrg = 0;
            double vSalesExemptTurnover = 0;
            double vPurchaseExemptTurnover = 0;

            // vOverwrite is a bool, so exactly one of the two branches of this block runs. The
            // same pattern repeats in the two tax-free blocks below.
            if (vOverwrite == false)
            {
                // Only Rows[0] of this result is used later. If several rows share the key, only
                // the first one is read and updated.
                dtbl3 = (System.Data.DataTable)obcon.Execute("Select * from tblSalesPurchases Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "DATA", 1);
                if (dtbl3.Rows.Count > 0)
                {
                    // Each total is the stored value plus the sheet value. For example, a stored
                    // 1000 and a cell holding 250 give 1250. Importing the same workbook twice
                    // without overwrite therefore adds its figures twice. Appending "" turns a
                    // null empty cell into an empty string before Program.val sees it.
                    vPurchaseGoodsUnRegDealer = Program.val((dtbl3.Rows[0]["nPurchaseGoodsUnRegDealer"]) + "") + Program.val((xSheet.Cells[58, 22].Value2) + "");
                    vPurchaseGoodsRegDealer = Program.val((dtbl3.Rows[0]["nPurchaseGoodsRegDealer"]) + "") + Program.val((xSheet.Cells[59, 22].Value2) + "");
                    vSalesBCTransfer = Program.val((dtbl3.Rows[0]["nSalesBCTransfer"]) + "") + Program.val((xSheet.Cells[26, 22].Value2) + "");
                    vPurchaseBCTransfer = Program.val((dtbl3.Rows[0]["nPurchaseBCTransfer"]) + "") + Program.val((xSheet.Cells[56, 22].Value2) + "");
                    vSalesTaxFreeTurnover = Program.val((dtbl3.Rows[0]["nSalesTaxFreeTurnover"]) + "") + Program.val((xSheet.Cells[30, 22].Value2) + "");
                    vPurchaseTaxFreeTurnover = Program.val((dtbl3.Rows[0]["nPurchaseTaxFreeTurnover"]) + "") + Program.val((xSheet.Cells[61, 22].Value2) + "");
                    vSalesJobWorkCharge = Program.val((dtbl3.Rows[0]["nSalesJobWorkCharge"]) + "") + Program.val((xSheet.Cells[32, 22].Value2) + "");
                    vSalesOthAllowChrg = Program.val((dtbl3.Rows[0]["nSalesOthAllowChrg"]) + "") + Program.val((xSheet.Cells[33, 22].Value2) + "");
                    vPurchaseOthAllowChrg = Program.val((dtbl3.Rows[0]["nPurchaseOthAllowChrg"]) + "") + Program.val((xSheet.Cells[62, 22].Value2) + "");
                    vSalesExemptTurnover = Program.val((dtbl3.Rows[0]["nSalesExemptTurnover"]) + "") + Program.val((xSheet.Cells[31, 22].Value2) + "");
                    vPurchaseExemptTurnover = Program.val((dtbl3.Rows[0]["nPurchaseExemptTurnover"]) + "") + Program.val((xSheet.Cells[60, 22].Value2) + "");

                   
                    // The WHERE clause adds the nID of the row that was read, so only that row
                    // changes, even if more rows share the key.
                    obcon.exeSQLQuery("Update tblSalesPurchases Set nPurchaseGoodsUnRegDealer= " + vPurchaseGoodsUnRegDealer + " " + "," +
                    "nPurchaseGoodsRegDealer= " + vPurchaseGoodsRegDealer + "," +
                    "nSalesBCTransfer= " + vSalesBCTransfer + "," +
                    "nPurchaseBCTransfer= " + vPurchaseBCTransfer + "," +
                    "nSalesTaxFreeTurnover= " + vSalesTaxFreeTurnover + "," +
                    "nPurchaseTaxFreeTurnover= " + vPurchaseTaxFreeTurnover + "," +
                    "nSalesJobWorkCharge= " + vSalesJobWorkCharge + "," +
                    "nSalesOthAllowChrg=  " + vSalesOthAllowChrg + "," +
                    "nPurchaseOthAllowChrg= " + vPurchaseOthAllowChrg + "," +
                    "nSalesExemptTurnover=  " + vSalesExemptTurnover + "," +
                    "nPurchaseExemptTurnover= " + vPurchaseExemptTurnover +
                    "" +
                    "  Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dtbl3.Rows[0]["nID"] + "");

               

                    // This update has no nID filter, so it rewrites every TblPurUnRegDealer row
                    // for the key. Gross and net purchase both get the same accumulated
                    // unregistered-dealer total.
                    obcon.exeSQLQuery("Update TblPurUnRegDealer Set nGrossPur= " + vPurchaseGoodsUnRegDealer + " " + ""
                    + ",nNetPur= " + vPurchaseGoodsUnRegDealer + " Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");

                }
                else
                {
                    // Gets the next nID within this key. When no row exists, Max(nID) is null and
                    // iif returns 1. With existing nIDs 3 and 5 it returns 6.
                    vid = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblSalesPurchases Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + ""));

                    // With no row to add onto, the raw sheet values are inserted in the same
                    // column order as the insert list.
                    obcon.exeSQLQuery("Insert Into tblSalesPurchases (nCodeNo,nFinYear,nPeriod,nReturnID,nID,nPurchaseGoodsUnRegDealer,nPurchaseGoodsRegDealer,nSalesBCTransfer,nPurchaseBCTransfer,nSalesTaxFreeTurnover,nPurchaseTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg,nPurchaseOthAllowChrg,nSalesExemptTurnover,nPurchaseExemptTurnover ) Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", " + vid + ", " + Program.val((xSheet.Cells[58, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[59, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[26, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[57, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[30, 22].Value2) + "") + " , " + Program.val((xSheet.Cells[61, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[32, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[33, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[62, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[31, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[60, 22].Value2) + "") + "  )");

                    

                    // The sheet value is written to both nGrossPur and nNetPur. The other columns
                    // get the fixed constants shown, in column order.
                    obcon.exeSQLQuery("INSERT INTO TblPurUnRegDealer(nCodeNo, nFinYear, nPeriod, nReturnID, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable)" + "" +
                    "Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", 2, " + Program.val((xSheet.Cells[58, 22].Value2) + "") + ",0,1,0,0,0," + Program.val((xSheet.Cells[58, 22].Value2) + "") + ",0  )");
                }
            }
            else if (vOverwrite == true)
            {
                // The delete runs before the nID lookup. Once every row for this key is gone, the
                // scoped Max is null, so vid comes back as 1.
                obcon.exeSQLQuery("Delete * From  tblSalesPurchases Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");

                vid = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblSalesPurchases Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + ""));

                // The overwrite insert uses the same column list and cells as the non-overwrite
                // insert, so both paths leave the same row shape.
                obcon.exeSQLQuery("Insert Into tblSalesPurchases (nCodeNo,nFinYear,nPeriod,nReturnID,nID,nPurchaseGoodsUnRegDealer,nPurchaseGoodsRegDealer,nSalesBCTransfer,nPurchaseBCTransfer,nSalesTaxFreeTurnover,nPurchaseTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg,nPurchaseOthAllowChrg,nSalesExemptTurnover,nPurchaseExemptTurnover ) Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", " + vid + ", " + Program.val((xSheet.Cells[58, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[59, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[26, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[57, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[30, 22].Value2) + "") + " , " + Program.val((xSheet.Cells[61, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[32, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[33, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[62, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[31, 22].Value2) + "") + ", " + Program.val((xSheet.Cells[60, 22].Value2) + "") + "  )");

                

                // The delete must come before the insert, or the key would end up with an extra
                // unregistered-dealer row.
                obcon.exeSQLQuery("Delete * From  TblPurUnRegDealer Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "");
                obcon.exeSQLQuery("INSERT INTO TblPurUnRegDealer(nCodeNo, nFinYear, nPeriod, nReturnID, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable)" + "" +
                    "Values (" + clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," + clsCommon.nReturnId + ", 2, " + Program.val((xSheet.Cells[58, 22].Value2) + "") + ",0,1,0,0,0," + Program.val((xSheet.Cells[58, 22].Value2) + "") + ",0)");

            }

            // Handles the 'Sale' tax-free row. Both the lookup and the write are filtered by
            // cFormType, so the 'Purchase' row is left alone.
            if (vOverwrite == false)
            {
                dtbl3 = (System.Data.DataTable)obcon.Execute("Select * from tblDetailTaxFree Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType = 'Sale'", "DATA", 1);
                if (dtbl3.Rows.Count > 0)
                {
                    // Uses the same add-onto-stored rule as the summary row, here for
                    // nGoodsTurnover. nLessGoodsRet is reset to '0' on every update.
                    vSalesTaxFreeTurnover = Program.val((dtbl3.Rows[0]["nGoodsTurnover"]) + "") + Program.val((xSheet.Cells[30, 22].Value2) + "");
                    obcon.exeSQLQuery("Update tblDetailTaxFree Set  nGoodsTurnover= " + Program.val(vSalesTaxFreeTurnover + "") + " ,nLessGoodsRet = '0' Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dtbl3.Rows[0]["nID"] + " and cFormType = 'Sale'");

                }
                else
                {
                    vid = Program.val(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblDetailTaxFree") + "");
                    obcon.exeSQLQuery("Insert into tblDetailTaxFree(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGoodsTurnover,nLessGoodsRet,cFormType)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + vid + "'," + Program.val((xSheet.Cells[30, 22].Value2) + "") + ",'0','Sale')");

                }
            }
            else if (vOverwrite == true)
            {
                // Only the 'Sale' row for this key is deleted, so the 'Purchase' row survives
                // until the next block.
                obcon.exeSQLQuery("Delete * From  tblDetailTaxFree Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType = 'Sale'");

                // Because this max is table-wide, rows for other keys can still hold nIDs after
                // the delete. The new nID is then one above the highest of those, not 1.
                vid = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblDetailTaxFree "));
                obcon.exeSQLQuery("Insert into tblDetailTaxFree(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGoodsTurnover,nLessGoodsRet,cFormType)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + vid + "'," + Program.val((xSheet.Cells[30, 22].Value2) + "") + ",'0','Sale')");
            }

            // Handles the 'Purchase' tax-free row the same way as the 'Sale' block, with cFormType
            // = 'Purchase' in every filter and insert.
            if (vOverwrite == false)
            {
                // dtbl3 is overwritten here, so the 'Sale' lookup result is no longer available
                // after this line.
                dtbl3 = (System.Data.DataTable)obcon.Execute("Select * from tblDetailTaxFree Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType = 'Purchase'", "DATA", 1);
                if (dtbl3.Rows.Count > 0)
                {
                    // The stored purchase turnover plus a sheet cell becomes the new
                    // nGoodsTurnover for the matched row only.
                    vPurchaseTaxFreeTurnover = Program.val((dtbl3.Rows[0]["nGoodsTurnover"]) + "") + Program.val((xSheet.Cells[60, 22].Value2) + "");
                    obcon.exeSQLQuery("Update tblDetailTaxFree Set  nGoodsTurnover= " + Program.val(vPurchaseTaxFreeTurnover + "") + " ,nLessGoodsRet = '0' Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dtbl3.Rows[0]["nID"] + " and cFormType = 'Purchase'");

                }
                else
                {
                    // The nID comes from the same table-wide max as the 'Sale' insert, so 'Sale'
                    // and 'Purchase' rows never share an nID.
                    vid = Program.val(obcon.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblDetailTaxFree") + "");
                    obcon.exeSQLQuery("Insert into tblDetailTaxFree(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGoodsTurnover,nLessGoodsRet,cFormType)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + vid + "'," + Program.val((xSheet.Cells[61, 22].Value2) + "") + ",'0','Purchase')");
                }
            }
            else if (vOverwrite == true)
            {
                // Deletes only the 'Purchase' row for this key, leaving the 'Sale' row inserted or
                // updated above untouched.
                obcon.exeSQLQuery("Delete * From  tblDetailTaxFree Where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cFormType = 'Purchase'");
                vid = Convert.ToDouble(obcon.ExecuteResult(" Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblDetailTaxFree "));
                obcon.exeSQLQuery("Insert into tblDetailTaxFree(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nGoodsTurnover,nLessGoodsRet,cFormType)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + vid + "'," + Program.val((xSheet.Cells[61, 22].Value2) + "") + ",'0','Purchase')");
            }


            // Runs only after all three blocks have finished, so the next step sees the tables
            // already updated for this key.
            Import231(nPrc + 1, obcon, xBook);

        } 
    }
}
