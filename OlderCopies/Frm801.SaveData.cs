/*
 * Drives a tax-return entry screen. Picking a node in TVPart1 relabels the screen, chooses which
 * import and report buttons show, and sets the GrdType table key. It then hands GrdForm801 to the
 * matching FillGridPart method and calls GetData, and SetButtonAlignment packs the visible buttons
 * against the right edge of GrpSetBtn. SaveData branches on the same GrdType key, which decides
 * the columns written and how widely existing rows are deleted. Each save replaces the stored rows
 * for the key: it deletes the matching tblForm801 and tblOtherTurnover801 rows, then inserts one
 * tblForm801 row per non-blank grid line. For every key except the Part5 ones it also inserts one
 * turnover row taken from the text boxes.
 */
namespace ValraNex
{   
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;   
    using System.Data.OleDb;
    using System.Drawing.Printing ;
    using System.Collections.Generic ;
  
    public partial class Frm801 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reconfigures the screen for the chosen part. The node name picks the case, and the
        /// vTypeGrd suffix picks between the base layout and a variant layout.
        /// </summary>
        private void TVPart1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // These two are shown again on every selection because only Part5 hides
            // TxtTurnoverSales. Without this reset, the box would stay hidden after moving from
            // Part5 to any other part.
            CmdImport.Visible = true; TxtTurnoverSales.Visible = true;

            // A node whose name matches no case changes nothing here except the button layout done
            // after the switch.
            switch (TVPart1.SelectedNode.Name)
            {
                case "TreeNodePart1":
                    // Only Parts 1 and 2 reset the two non-TIN amount boxes to "0" and show them.
                    txtFromNTH1.Text = "0";txtFromNTH2.Text = "0";
                    LblForm801.Text = "(A) List of Transaction Sales on Which VAT is Charged Separately";
                    LblTax801.Text = "Sales(Tax Not Paid Sep.)";
                    lblNTH.Visible = true; txtFromNTH1.Visible = true; txtFromNTH2.Visible = true;

                    // The key is the node name plus vTypeGrd, unless vTypeGrd is "Form801". For
                    // example, vTypeGrd "Form801" gives "TreeNodePart1", while vTypeGrd
                    // "AnnXJ12NonAudit" gives "TreeNodePart1AnnXJ12NonAudit", which SaveData
                    // handles in its year-wide branch.
                    GrdType = "TreeNodePart1" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    // The unsuffixed key is the base form: it offers CmdImpReg and CmdReport. Any
                    // suffixed variant shows CmdImport instead and hides the report button.
                    if (GrdType == "TreeNodePart1")
                    {
                        CmdImpReg.Visible = true;CmdImport.Visible = false;CmdImpEx.Visible = true; CmdReport.Visible = true;
                    }
                    else
                    {
                        CmdImpReg.Visible = false;CmdImport.Visible = true;CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    // GrdType is assigned before FillGridPart1 and GetData run, so any read of
                    // GrdType during those calls gets the new key.
                    FillGridPart1(GrdForm801);GetData();
                    // The cursor is set back to the default after the grid work for this part
                    // finishes.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case "TreeNodePart2":
                    txtFromNTH1.Text = "0"; txtFromNTH2.Text = "0";
                    LblForm801.Text = "(C) List of Transaction Purchase  VAT is Charged Separately";
                    LblTax801.Text = "Sales(Tax Not Paid Sep.)";
                    lblNTH.Visible = true; txtFromNTH1.Visible = true; txtFromNTH2.Visible = true;

                    // Same layout rules as Part1, keyed on TreeNodePart2.
                    GrdType = "TreeNodePart2" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    if (GrdType == "TreeNodePart2")
                    {
                        CmdImpReg.Visible = true; CmdImport.Visible = false; CmdImpEx.Visible = true; CmdReport.Visible = true;
                    }
                    else
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = true; CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    FillGridPart2(GrdForm801);GetData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case "TreeNodePart3":
                    LblForm801.Text = "(E) List of Customer Wise Dr.Note/Cr.Note on Which VAT is Charged Separately";
                    LblTax801.Text = "(F) Sales Dr/Cr Note/Goods Return";
                    // Parts 3 to 6 hide the non-TIN boxes without resetting their text.
                    lblNTH.Visible = false; txtFromNTH1.Visible = false; txtFromNTH2.Visible = false ;

                    // Same key rule: the TreeNodePart3 prefix plus the vTypeGrd suffix.
                    GrdType = "TreeNodePart3" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    if (GrdType == "TreeNodePart3")
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true; CmdReport.Visible = true;
                        // SetButtonAlignment runs after the switch and sets CmdReport.Left and
                        // CmdExit.Left again from the right edge.
                        CmdReport.Left = CmdSave.Width + 10;CmdExit.Left = CmdSave.Width + CmdReport.Width + 10;
                    }
                    else
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = true; CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    // As in the other cases, the grid is handed to FillGridPart3 before GetData is
                    // called.
                    FillGridPart3(GrdForm801); GetData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case "TreeNodePart4":
                    LblForm801.Text = "(G) List of Supplier Wise Cr.Notes/Dr.Notes on Which VAT is Charged Separately";
                    LblTax801.Text = "(H) Purchase Cr/Dr Note/Goods";
                    lblNTH.Visible = false; txtFromNTH1.Visible = false; txtFromNTH2.Visible = false ;

                    // Same key rule for Part4. Both layouts hide CmdImpReg, and only the variant
                    // shows CmdImport.
                    GrdType = "TreeNodePart4" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    if (GrdType == "TreeNodePart4")
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true; CmdReport.Visible = true;
                    }
                    else
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = true; CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    FillGridPart4(GrdForm801);GetData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case "TreeNodePart5":
                    LblForm801.Text = "Customer Wise Transactions of Direct Export And Highseas Sales under CST ACT,1956";
                    // Part5 hides the turnover box and blanks its label. This matches SaveData,
                    // which writes no tblOtherTurnover801 row for any Part5 key.
                    LblTax801.Text = ""; TxtTurnoverSales.Visible = false;
                    lblNTH.Visible = false; txtFromNTH1.Visible = false; txtFromNTH2.Visible = false;

                    GrdType = "TreeNodePart5" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    if (GrdType == "TreeNodePart5")
                    {
                        // Both branches give the same visibility for Part5, and likewise for
                        // Part6: only CmdImpEx is shown among the optional buttons.
                        CmdImpReg.Visible = false; CmdReport.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true;
                    }
                    else
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    FillGridPart5(GrdForm801); GetData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case "TreeNodePart6":
                    LblForm801.Text = "Supplier Wise Transactions Under CST ACT,1956";
                    // For Part6, the turnover box is labelled as unregistered-dealer purchases,
                    // and SaveData stores its value in nTurnoverAmt.
                    LblTax801.Text = "Purchase from Unregistered Dealers";
                    lblNTH.Visible = false; txtFromNTH1.Visible = false; txtFromNTH2.Visible = false;

                    GrdType = "TreeNodePart6" + (vTypeGrd == "Form801" ? "" : vTypeGrd);
                    if (GrdType == "TreeNodePart6")
                    {
                        CmdImpReg.Visible = false; CmdReport.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true;
                    }
                    else
                    {
                        CmdImpReg.Visible = false; CmdImport.Visible = false; CmdImpEx.Visible = true; CmdReport.Visible = false;
                    }
                    // The grid is handed to FillGridPart6 before GetData runs, as in the earlier
                    // cases.
                    FillGridPart6(GrdForm801);GetData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
            }
            // Runs after every selection, matched or not, so the layout follows whichever buttons
            // are now visible.
            SetButtonAlignment();
        }

        /// <summary>
        /// Lays the buttons out right to left from GrpSetBtn's right edge, with a 10-pixel margin.
        /// Each button's Left is the edge minus CmdExit's width, minus the widths of every visible
        /// button to its right, minus its own width. Hidden buttons take no space. For example,
        /// with a group width of 800 and 75-pixel buttons where CmdReport is visible, CmdExit sits
        /// at 715 and CmdReport at 640.
        /// </summary>
        private void SetButtonAlignment()
        {
            CmdExit.Left = GrpSetBtn.Width - CmdExit.Width - 10;
            // A hidden button still gets a Left value, so it lands in place if it is made visible
            // and this method runs again.
            CmdReport.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible == true ? CmdReport.Width : 0) - 10;
            CmdImpEx.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible == true ? CmdReport.Width : 0) - (CmdImpEx.Visible == true ? CmdImpEx.Width : 0) - 10;
            CmdImpReg.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible == true ? CmdReport.Width : 0) - (CmdImpEx.Visible == true ? CmdImpEx.Width : 0) - (CmdImpReg.Visible == true ? CmdImpReg.Width : 0) - 10;
            CmdImport.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible == true ? CmdReport.Width : 0) - (CmdImpEx.Visible == true ? CmdImpEx.Width : 0) - (CmdImpReg.Visible == true ? CmdImpReg.Width : 0) - (CmdImport.Visible == true ? CmdImport.Width : 0) - 10;
            // CmdSave's own width is subtracted without a visibility check, so it always sits left
            // of all visible optional buttons.
            CmdSave.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible == true ? CmdReport.Width : 0) - (CmdImpEx.Visible == true ? CmdImpEx.Width : 0) - (CmdImpReg.Visible == true ? CmdImpReg.Width : 0) - (CmdImport.Visible == true ? CmdImport.Width : 0) - CmdSave.Width - 10;
        }
       
        private void CmdExit_Click(object sender, System.EventArgs e)
        {
          
            // Closes the form.
            Close();
        }

        /// <summary>
        /// Turns a cell value into text for a quoted SQL literal. Concatenating with "" makes null
        /// become an empty string, and each single quote is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return (value + "").Replace("'", "''");
        }
      
        /// <summary>
        /// Writes the current grid and turnover boxes for GrdType using a delete-then-insert
        /// pattern, so saving twice gives the same rows rather than duplicates. Record scope comes
        /// from clsCommon. The branch chosen by GrdType decides the column mapping and whether
        /// period and return ID are part of the scope.
        /// </summary>
        private void SaveData()
        {
            // This branch handles the customer and supplier lists (Part5, Part6 and their
            // AnnexJSch1 to AnnexJSch3 variants), which use five data cells.
            if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType=="TreeNodePart6AnnexJSch2" || GrdType=="TreeNodePart5AnnexJSch3" || GrdType=="TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart5" || GrdType == "TreeNodePart6")
            {
                // Removes only the rows for this code, year, period, return and table key, leaving
                // other parts and periods untouched.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear="+clsCommon.nFyear+" and nPeriod = "+ clsCommon.nPeriodID +" and nReturnID = "+ clsCommon.nReturnId +" and cTableId = '" + GrdType + "' ");

                for (int i = 0; i < GrdForm801.Rows.Count; i++)
                {
                    // A row is saved when any of cells 1 to 5 is non-empty; null counts as empty
                    // through the + "" concatenation. Cell 0 is never read, so it is never stored.
                    if (GrdForm801.Rows[i].Cells[1].Value + "" != "" || GrdForm801.Rows[i].Cells[2].Value + "" != "" || GrdForm801.Rows[i].Cells[3].Value + "" != "" || GrdForm801.Rows[i].Cells[4].Value + "" != "" || GrdForm801.Rows[i].Cells[5].Value + "" != "")
                    {
                        // Part5 keys, from the base form or an AnnexJSch variant, take the insert
                        // below; Part6 keys take the next one.
                        if (GrdType == "TreeNodePart5AnnexJSch1" || GrdType == "TreeNodePart5AnnexJSch2" || GrdType=="TreeNodePart5AnnexJSch3" || GrdType == "TreeNodePart5")
                        {
                            // Part5 mapping: cell 1 is the name, cell 2 the TIN, cell 3 the
                            // transaction type, cell 4 the grand amount and cell 5 the major
                            // commodity. The invoice number and date are stored blank.
                            od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTINCustSupp,cTableId,nGrandAmount,cNameCS,cTransType,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate)" +
                                       "Values('" + clsCommon.vCodeNo +
                                       "','" + clsCommon.nFyear +
                                       "','" + clsCommon.nPeriodID +
                                       "' ,'" + clsCommon.nReturnId +
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) +
                                       "','" + GrdType +
                                       "','" + Program.val(GrdForm801.Rows[i].Cells[4].Value + "") +
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) +
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) +                                      
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[5].Value) +
                                        "','','')");
                        }
                        else if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                        {
                            // Part6 mapping: cell 4 goes to nTaxAmount and cell 5 to nGrandAmount,
                            // written without quotes. Cells 1 to 3 go to the name, TIN and
                            // transaction type, and no commodity column is written.
                            od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTINCustSupp,cTableId,nTaxAmount,nGrandAmount,cNameCS,cTransType,cTaxIvoiceNo,cTaxInvoiceDate)" +
                                       "Values('" + clsCommon.vCodeNo +
                                       "','" + clsCommon.nFyear +
                                       "','" + clsCommon.nPeriodID +
                                       "' ,'" + clsCommon.nReturnId +
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) +
                                       "','" + GrdType +
                                       "'," + Program.val(GrdForm801.Rows[i].Cells[4].Value + "") +
                                       "," + Program.val(GrdForm801.Rows[i].Cells[5].Value + "") +
                                       ",'" + SqlText(GrdForm801.Rows[i].Cells[1].Value) +
                                       "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) +
                                       "','','')");
                        }
                    }

                }
                // Only the Part6 keys replace their turnover row here; Part5 keys leave
                // tblOtherTurnover801 alone.
                if (GrdType == "TreeNodePart6AnnexJSch1" || GrdType == "TreeNodePart6AnnexJSch2" || GrdType == "TreeNodePart6AnnexJSch3" || GrdType == "TreeNodePart6")
                {
                    // The turnover table is deleted with the same five-part scope as the detail
                    // rows, so at most one turnover row is inserted per key and period.
                    od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo +
                      " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                      " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");

                    // The turnover box and both non-TIN boxes are written together, even though
                    // Part6 hides the non-TIN boxes.
                    od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2)values('" + clsCommon.vCodeNo +
                       "','" + clsCommon.nFyear +
                       "','" + clsCommon.nPeriodID +
                       "' ,'" + clsCommon.nReturnId +
                       "','" + GrdType +
                       "','" + (val(TxtTurnoverSales.Text))+
                       "','"  + (val(txtFromNTH1.Text)) +
                       "','" + (val(txtFromNTH2.Text)) + "')");
                }
            }
            else if (GrdType == "TreeNodePart1" || GrdType == "TreeNodePart2" || GrdType == "TreeNodePart3" || GrdType == "TreeNodePart4")
            {
                // The delete uses the same five-part scope as the Part5 and Part6 branch.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear="+clsCommon.nFyear+" and nPeriod = "+ clsCommon.nPeriodID +" and nReturnID = "+ clsCommon.nReturnId +" and cTableId = '" + GrdType + "' ");

                for (int i = 0; i < GrdForm801.Rows.Count; i++)
                {
                    // Here cell 6 is also checked, so a row holding only a grand amount is still
                    // saved.
                    if (GrdForm801.Rows[i].Cells[1].Value + "" != "" || GrdForm801.Rows[i].Cells[2].Value + "" != "" || GrdForm801.Rows[i].Cells[3].Value + "" != "" || GrdForm801.Rows[i].Cells[4].Value + "" != "" || GrdForm801.Rows[i].Cells[5].Value + "" != "" || GrdForm801.Rows[i].Cells[6].Value + "" != "")
                    {
                        // Cell 1 is stored as text in cTaxIvoiceNo, so letters and separators
                        // in the invoice number are kept.
                        // Cells 4, 5 and 6 map to tax, output and grand amount.
                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo +
                            "','" + clsCommon.nFyear +
                            "','" + clsCommon.nPeriodID +
                            "' ,'" + clsCommon.nReturnId +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[1].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) +
                            "','" + GrdType +
                            "','" + (val(GrdForm801.Rows[i].Cells[4].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[5].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[6].Value + ""))+"')");
                    }

                }

                // Each of Parts 1 to 4 replaces its single turnover row on every save.
                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo +
                       " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                       " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'");

                // The turnover box and both non-TIN boxes are written with the same scope as the
                // delete above.
                od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2)values('" + clsCommon.vCodeNo +
                       "','" + clsCommon.nFyear +
                       "','" + clsCommon.nPeriodID +
                       "' ,'" + clsCommon.nReturnId +
                       "','" + GrdType +
                       "','" + (val(TxtTurnoverSales.Text)) +
                       "','" + (val(txtFromNTH1.Text)) +
                       "','" + (val(txtFromNTH2.Text)) + "')");

            }
            else if (GrdType == "TreeNodePart1AnnXJ12NonAudit" || GrdType == "TreeNodePart2AnnXJ12NonAudit")
            {
                // The delete scope omits period and return ID, so one save clears every row for
                // this code, year and key.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' ");

                for (int i = 0; i < GrdForm801.Rows.Count; i++)
                {
                    if (GrdForm801.Rows[i].Cells[1].Value + "" != "" || GrdForm801.Rows[i].Cells[2].Value + "" != "" || GrdForm801.Rows[i].Cells[3].Value + "" != "" || GrdForm801.Rows[i].Cells[4].Value + "" != "" || GrdForm801.Rows[i].Cells[5].Value + "" != "" || GrdForm801.Rows[i].Cells[6].Value + "" != "")
                    {
                        // Period and return ID are written as '0', which matches the year-wide
                        // delete: each save leaves a single set of rows per year.
                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo +
                            "','" + clsCommon.nFyear +
                            "','0' ,'0','" +
                            SqlText(GrdForm801.Rows[i].Cells[1].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) +
                            "','" + GrdType +
                            "','" + (val(GrdForm801.Rows[i].Cells[4].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[5].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[6].Value + "")) + "')");
                    }

                }
                // The turnover row for this key is also replaced year-wide.
                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo +
                      " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");

                // As for the detail rows, period and return ID are written as '0'.
                od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2)values('" + clsCommon.vCodeNo +
                       "','" + clsCommon.nFyear +
                       "','0' ,'0','" +
                       GrdType +
                       "','" + (val(TxtTurnoverSales.Text)) +
                       "','" + (val(txtFromNTH1.Text)) +
                       "','" + (val(txtFromNTH2.Text)) + "')");
            }
            else
            {
                // This is the same year-wide scope as the NonAudit branch, so a save replaces
                // every period's rows for this key.
                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "'");

                for (int i = 0; i < GrdForm801.Rows.Count; i++)
                {
                    // The same six-cell blank-row test as the other Part1 to Part4 branches.
                    if (GrdForm801.Rows[i].Cells[1].Value + "" != "" || GrdForm801.Rows[i].Cells[2].Value + "" != "" || GrdForm801.Rows[i].Cells[3].Value + "" != "" || GrdForm801.Rows[i].Cells[4].Value + "" != "" || GrdForm801.Rows[i].Cells[5].Value + "" != "" || GrdForm801.Rows[i].Cells[6].Value + "" != "")
                    {
                        // Same column mapping as the Parts 1 to 4 branch, with period and return
                        // ID written as '0'.
                        od.Execute("insert into tblForm801(nCodeNo,nFinYear,nPeriod,nReturnID,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp,cTableId,nTaxAmount,nOutputAmount,nGrandAmount)values('" + clsCommon.vCodeNo +
                            "','" + clsCommon.nFyear +
                            "','0','0','" +
                            SqlText(GrdForm801.Rows[i].Cells[1].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[2].Value) +
                            "','" + SqlText(GrdForm801.Rows[i].Cells[3].Value) +
                            "','" + GrdType +
                            "','" + (val(GrdForm801.Rows[i].Cells[4].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[5].Value + "")) +
                            "','" + (val(GrdForm801.Rows[i].Cells[6].Value + "")) + "')");
                    }

                }
                // The turnover row is cleared year-wide before one fresh row is inserted.
                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo +
                      " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'");

                // Writes the turnover and both non-TIN boxes with period and return ID set to '0'.
                od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt,nNonTinHodlerAmt1,nNonTinHodlerAmt2)values('" + clsCommon.vCodeNo +
                       "','" + clsCommon.nFyear +
                       "','0','0','" +
                       GrdType +
                       "','" + (val(TxtTurnoverSales.Text)) +
                       "','" + (val(txtFromNTH1.Text)) +
                       "','" + (val(txtFromNTH2.Text)) + "')");
            }
        }
    }
}
