/*
 * Saves the form's grid and turnover fields to two tables, choosing the layout from the value of
 * GrdType. SaveData follows one pattern in each branch. It first deletes the existing tblForm801
 * rows for the current key and table id. It then inserts one row per grid row that has any filled
 * cell. Except for the Part5 layouts, it also deletes and rewrites a single tblOtherTurnover801
 * row from the turnover, non-TIN-holder and portal date text boxes. The key comes from the shared
 * clsCommon values; some branches store period and return id as 0 and delete across all periods.
 */
using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Data.SqlClient;
using ADODB;

namespace ValraNex
{
    public partial class Frm801 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns a cell or text value into text that can sit inside single quotes in SQL.
        /// Convert.ToString gives an empty string for a null object, and each apostrophe is
        /// doubled, so A'B is written as A''B.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        //------To Save the Data ie.INTERSTATE SALE AND OTHERTURNOVERSALES
        #region saveData
        private void SaveData()
        {
            // Any exception from building or running a statement stops the save at that point.
            // Statements od has already executed stay applied, since this method opens no
            // transaction.
            try
            {
                int i=0;

            // Part5 and Part6 layouts, with or without an Annexure J schedule suffix, share the
            // same full-key delete and row test but write different columns.
            if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart5" || GrdType == "TreeNodePart6")
            {
                //--------------(ANNEXURE J STATEMENT-(Sch.B) and PART5,PART6)
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' ");
               
                    // The delete above has already removed the earlier rows for this key and table
                    // id. So saving the same grid twice leaves one copy of each row, and rows
                    // cleared in the grid are not kept.
                    for (i = 0; i < GrdForm801.Rows.Count; i++)
                    {
                        // Only cells 1 to 5 decide whether a row is stored; cell 0 is never
                        // checked. A row is skipped only when all five convert to empty strings,
                        // with null cells counting as empty. A row holding just 500 in cell 4 is
                        // still stored, with empty text fields.
                        if (Convert.ToString(GrdForm801.Rows[i].Cells[1].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[2].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[3].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[4].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[5].Value) != "")
                        {
                            // Part5 layouts store one amount: cell 4 goes through Program.val into
                            // nGrandAmount, written inside quotes. Cells 1, 2, 3 and 5 fill name,
                            // TIN, transaction type and commodity, and the invoice number and date
                            // columns get empty strings.
                            if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType == "TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart5")
                            {
                                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTINCustSupp,cTableId,nGrandAmount,cNameCS,cTransType,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate)Values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + GrdType + "','" + Program.val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[5].Value) + "','','')");
                            }
                            else if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                            {
                                    // Part6 layouts store two amounts, cell 4 as nTaxAmount and
                                    // cell 5 as nGrandAmount, both passed through Program.val and
                                    // written without quotes. There is no commodity column here,
                                    // so cell 5 is read as an amount rather than text.
                                    od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTINCustSupp,cTableId,nTaxAmount,nGrandAmount,cNameCS,cTransType,cTaxIvoiceNo,cTaxInvoiceDate)Values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + GrdType + "'," + Program.val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "," + Program.val(Convert.ToString(GrdForm801.Rows[i].Cells[5].Value)) + ",'" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','','')");
                            }
                        }
                    }
                
                // Only the Part6 layouts also replace their tblOtherTurnover801 row; saving a
                // Part5 layout leaves that table untouched.
                if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                {
                    // Removing the old row first keeps one turnover row per key and table id
                    // across repeated saves.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");
                    // The turnover and the two non-TIN-holder amounts come from text boxes through
                    // val. The portal from and to dates are stored as escaped text, with no date
                    // parsing here.
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2,nPortalPeriodFrom,nPortalPeriodTo)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + GrdType + "','" + val(TxtTurnoverSales.Text) + "','" + val(txtFromNTH1.Text) + "','" + val(txtFromNTH2.Text) + "','" + SqlText(kdkTextFromDate.Text) + "','" + SqlText(kdkTextToDate.Text) + "')");
                }
            }
            else if (GrdType == "TreeNodePart1" || GrdType == "TreeNodePart2" || GrdType == "TreeNodePart3" || GrdType == "TreeNodePart4")
                {
                    //---------------(ANNEXURE J STATEMENT- PART1,PART2,PART3,PART4)
                    od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "' ");
                   
                    // These layouts use six data cells. Cells 1 to 3 are invoice number, invoice
                    // date and TIN, stored as text; cells 4 to 6 are tax, output and grand amounts
                    // passed through val.
                    for (i = 0; i < GrdForm801.Rows.Count; i++)
                    {
                        // Cell 6 also counts here, so a row with only a grand amount is still
                        // saved.
                        if (Convert.ToString(GrdForm801.Rows[i].Cells[1].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[2].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[3].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[4].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[5].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[6].Value) != "")
                        {
                            od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','" + GrdType + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[6].Value)) + "')");
                        }
                    }
                    // Unlike the Part5/Part6 group, every branch from here on rewrites the
                    // turnover row; this one keys it by code, year, period and return id.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2,nPortalPeriodFrom,nPortalPeriodTo)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + GrdType + "','" + val(TxtTurnoverSales.Text) + "','" + val(txtFromNTH1.Text) + "','" + val(txtFromNTH2.Text) + "','" + SqlText(kdkTextFromDate.Text) + "','" + SqlText(kdkTextToDate.Text) + "')");

                    
                }
                else if (GrdType == "TreeNodePart1AnnXJ12NonAudit" || GrdType == "TreeNodePart2AnnXJ12NonAudit")
                {
                    //-----------------(ANNEXURE J STATEMENT- SCH A1 and SCH A2)
                   
                    od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' ");
                    
                    // These schedules are not tied to a period or return. The delete above matches
                    // only code, year and table id, removing rows of every period, and each insert
                    // writes 0 for nPeriod and nReturnID. The result is one stored set per code,
                    // year and table id.
                    for (i = 0; i < GrdForm801.Rows.Count; i++)
                    {
                        if (Convert.ToString(GrdForm801.Rows[i].Cells[1].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[2].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[3].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[4].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[5].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[6].Value) != "")
                        {
                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0' ,'0','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','" + GrdType + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[6].Value)) + "')");
                        }
                    }
                    
                    // The turnover delete uses the same period-free key, matching the 0 values the
                    // next insert writes.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2,nPortalPeriodFrom,nPortalPeriodTo)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0' ,'0','" + GrdType + "','" + val(TxtTurnoverSales.Text) + "','" + val(txtFromNTH1.Text) + "','" + val(txtFromNTH2.Text) + "','" + SqlText(kdkTextFromDate.Text) + "','" + SqlText(kdkTextToDate.Text) + "')");
                }
                else if (GrdType == "TreeNodePart1AnnXJ1RR" || GrdType == "TreeNodePart2AnnXJ1RR")
                {
                    // This delete matches the current period but not nReturnID. Rows saved under
                    // another return id for the same code, year, period and table id are removed
                    // too, while the inserts record the current return id.
                    od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "");
                   
                    for (i = 0; i < GrdForm801.Rows.Count; i++)
                    {
                        if (Convert.ToString(GrdForm801.Rows[i].Cells[1].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[2].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[3].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[4].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[5].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[6].Value) != "")
                        {
                                od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','" + GrdType + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[6].Value)) + "')");
                        }
                    }

                    // Same period-only match as the tblForm801 delete above, so one turnover row
                    // remains per code, year, period and table id.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "");
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2,nPortalPeriodFrom,nPortalPeriodTo)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "' ,'" + clsCommon.nReturnId + "','" + GrdType + "','" + val(TxtTurnoverSales.Text) + "','" + val(txtFromNTH1.Text) + "','" + val(txtFromNTH2.Text) + "','" + SqlText(kdkTextFromDate.Text) + "','" + SqlText(kdkTextToDate.Text) + "')");
                }
                else
                {
                    // Any GrdType not named in the branches above lands here and is saved like the
                    // NonAudit schedules. Rows are deleted by code, year and table id, and
                    // inserted with period and return id 0.
                    od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "'");
                    
                    for (i = 0; i < GrdForm801.Rows.Count; i++)
                    {
                        // As in the Part1 to Part4 branch, cells 1 to 6 decide whether a row is
                        // kept, and their column mapping is the same.
                        if (Convert.ToString(GrdForm801.Rows[i].Cells[1].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[2].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[3].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[4].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[5].Value) != "" || Convert.ToString(GrdForm801.Rows[i].Cells[6].Value) != "")
                        {
                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) + "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) + "','" + GrdType + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(GrdForm801.Rows[i].Cells[6].Value)) + "')");
                        }
                    }
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");
                    // Period and return id are written as 0 to match the period-free delete just
                    // above.
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2,nPortalPeriodFrom,nPortalPeriodTo)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + GrdType + "','" + val(TxtTurnoverSales.Text) + "','" + val(txtFromNTH1.Text) + "','" + val(txtFromNTH2.Text) + "','" + SqlText(kdkTextFromDate.Text) + "','" + SqlText(kdkTextToDate.Text) + "')");
                }
            }
            catch (Exception ex)
            {
                // Only the message text is shown and the method then returns normally, so a caller
                // cannot tell a failed save from a successful one.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
