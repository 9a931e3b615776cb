/*
 * Reconfigures the form whenever a section node is picked in TVPart1, covering six sections named
 * TreeNodePart1 to TreeNodePart6. For each section it sets the caption labels and shows either the
 * NTH number boxes or the from/to date range. It also assigns GrdType and chooses which command
 * buttons are visible, then calls the matching FillGridPartN on GrdForm801 followed by GetData.
 * The static vTypeGrd picks the variant: "Form801" keeps the bare node name as GrdType, while any
 * other value is appended to it. Visibility is always settled before SetButtonAlignment runs,
 * because that method packs only the visible buttons against the right edge of GrpSetBtn.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        #region TreeViewEvents


        /// <summary>
        /// Runs on every selection change in TVPart1. It works in a fixed order: mode presets, then
        /// the per-node layout, then grid fill and data load, and last the button packing.
        /// </summary>
        private void TVPart1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Mode preset applied before the node is examined. In AnnXJ1RR mode the date boxes are
            // prefilled from clsCommon.funFromTodate, and in any other mode they are emptied. The
            // Part1 and Part2 branches below clear the date text again, so these prefilled dates
            // stay only when another node is selected.
            if (Frm801.vTypeGrd == "AnnXJ1RR")
            {
                this.CmdImport.Visible = false;
                this.TxtTurnoverSales.Visible = true;

                kdkTextFromDate.Text = clsCommon.funFromTodate("From");
                kdkTextToDate.Text = clsCommon.funFromTodate("To");
            }
            else
            {
                CmdImport.Visible = true;
                TxtTurnoverSales.Visible = true;
                kdkTextFromDate.Text = "";
                kdkTextToDate.Text = "";
            }


            // Dispatch goes by the node's Name, not its displayed text. A name outside the six
            // handled ones changes no grid, but the presets above and the realignment at the end
            // still apply.
            string name = TVPart1.SelectedNode.Name;
            if (name != null)
            {
                // The negated test sends TreeNodePart1 to the final else block, TreeNodePart2 to
                // the next branch, and every other name to the switch.
                if (!(name == "TreeNodePart1"))
                {
                    if (name == "TreeNodePart2")
                    {
                        // Part2 resets both NTH boxes to "0", clears the dates, and shows the NTH
                        // inputs in place of the date range. Some modes below turn the date range
                        // back on.
                        txtFromNTH1.Text = "0";
                        txtFromNTH2.Text = "0";
                        kdkTextFromDate.Text = "";
                        kdkTextToDate.Text = "";
                        LblForm801.Text = "(C) List of Transaction Purchase  VAT is Charged Separately";
                        LblTax801.Text = "Sales(Tax Not Paid Separately)";
                        lblNTH.Visible = true;
                        txtFromNTH1.Visible = true;
                        txtFromNTH2.Visible = true;
                        kdkTextFromDate.Visible = false;
                        kdkTextToDate.Visible = false;
                        label1.Visible = false;
                        label2.Visible = false;
                        // In Form801 mode GrdType is the plain node name. Register import, export
                        // and report are offered, and the generic Import is hidden.
                        if (Frm801.vTypeGrd == "Form801")
                        {

                            GrdType = "TreeNodePart2";
                            CmdImpReg.Visible = true;
                            CmdImport.Visible = false;
                            CmdImpEx.Visible = true;
                            CmdReport.Visible = true;
                            this.FillGridPart2(this.GrdForm801);
                            this.GetData();
                            base.Cursor = Cursors.Default;
                        }
                        else
                        {
                            // In every other mode GrdType becomes the node name plus the mode; for
                            // example, "AnnXJ1RR" gives "TreeNodePart2AnnXJ1RR". Only AnnXJ1RR and
                            // AnnXJ12NonAudit also show the date range.
                            if (Frm801.vTypeGrd == "AnnXJ1RR")
                            {
                                this.kdkTextFromDate.Visible = true;
                                this.kdkTextToDate.Visible = true;
                                this.label1.Visible = true;
                                this.label2.Visible = true;
                                this.GrdType = "TreeNodePart2" + Frm801.vTypeGrd;
                            }
                            else if (Frm801.vTypeGrd == "AnnXJ12NonAudit")
                            {
                                this.label1.Visible = true;
                                this.label2.Visible = true;
                                this.kdkTextFromDate.Visible = true;
                                this.kdkTextToDate.Visible = true;
                                this.GrdType = "TreeNodePart2" + Frm801.vTypeGrd;
                            }
                            else
                            {
                                this.GrdType = "TreeNodePart2" + Frm801.vTypeGrd;
                            }
                            if (this.GrdType == "TreeNodePart2")
                            {
                                this.CmdImpReg.Visible = true;
                                this.CmdImport.Visible = false;
                                this.CmdImpEx.Visible = true;
                                this.CmdReport.Visible = true;
                            }
                            else
                            {
                                if (this.GrdType == "TreeNodePart1AnnexJSch1")
                                {
                                    this.kdkTextFromDate.Visible = false;
                                    this.kdkTextToDate.Visible = false;
                                    this.label1.Visible = false;
                                    this.label2.Visible = false;
                                }
                                else
                                {
                                    // AnnXJ1RR leaves only export visible among these four
                                    // buttons. Any other non-Form801 mode shows Import and export
                                    // instead.
                                    if (this.GrdType == "TreeNodePart2AnnXJ1RR")
                                    {
                                        this.CmdImpReg.Visible = false;
                                        this.CmdImport.Visible = false;
                                        this.CmdImpEx.Visible = true;
                                        this.CmdReport.Visible = false;
                                    }
                                    else
                                    {
                                        this.CmdImpReg.Visible = false;
                                        this.CmdImport.Visible = true;
                                        this.CmdImpEx.Visible = true;
                                        this.CmdReport.Visible = false;
                                    }
                                }
                            }
                            // The grid layout is built first and the data is loaded into it
                            // afterwards. GrdType is already assigned at this point, and the
                            // cursor is reset to default once loading returns.
                            this.FillGridPart2(this.GrdForm801);
                            this.GetData();
                            base.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        // Parts 3 to 6 all hide both the NTH inputs and the date range, whatever
                        // mode is active.
                        switch (name)
                        {
                            case "TreeNodePart3":
                                this.LblForm801.Text = "(E) List of Customer Wise Dr.Note/Cr.Note on Which VAT is Charged Separately";
                                this.LblTax801.Text = "(F) Sales Dr/Cr Note/Goods Return";
                                this.lblNTH.Visible = false;
                                this.txtFromNTH1.Visible = false;
                                this.txtFromNTH2.Visible = false;
                                this.kdkTextFromDate.Visible = false;
                                this.kdkTextToDate.Visible = false;
                                this.label1.Visible = false;
                                this.label2.Visible = false;
                                // In Form801 mode Part3 places CmdReport and CmdExit relative to
                                // CmdSave's width. SetButtonAlignment at the end of the handler
                                // overwrites these Left values.
                                if (Frm801.vTypeGrd == "Form801")
                                {
                                    this.GrdType = "TreeNodePart3";
                                    this.CmdReport.Left = this.CmdSave.Width + 10;
                                    this.CmdExit.Left = this.CmdSave.Width + this.CmdReport.Width + 10;
                                }
                                else
                                {
                                    this.GrdType = "TreeNodePart3" + Frm801.vTypeGrd;
                                }
                                // Form801 offers export and report here. Other modes offer Import
                                // and export, with no report.
                                if (this.GrdType == "TreeNodePart3")
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = true;
                                }
                                else
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = true;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = false;
                                }
                                this.FillGridPart3(this.GrdForm801);
                                this.GetData();
                                base.Cursor = Cursors.Default;
                                break;
                            case "TreeNodePart4":
                                this.LblForm801.Text = "(G) List of Supplier Wise Cr.Notes/Dr.Notes on Which VAT is Charged Separately";
                                this.LblTax801.Text = "(H) Purchase Cr/Dr Note/Goods";
                                this.lblNTH.Visible = false;
                                this.txtFromNTH1.Visible = false;
                                this.txtFromNTH2.Visible = false;
                                this.kdkTextFromDate.Visible = false;
                                this.kdkTextToDate.Visible = false;
                                this.label1.Visible = false;
                                this.label2.Visible = false;
                                if (Frm801.vTypeGrd == "Form801")
                                {
                                    this.GrdType = "TreeNodePart4";
                                }
                                else
                                {
                                    this.GrdType = "TreeNodePart4" + Frm801.vTypeGrd;
                                }
                                // Same rule as Part3: export and report in Form801 mode, Import
                                // and export in any other mode.
                                if (this.GrdType == "TreeNodePart4")
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = true;
                                }
                                else
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = true;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = false;
                                }
                                this.FillGridPart4(this.GrdForm801);
                                this.GetData();
                                base.Cursor = Cursors.Default;
                                break;
                            // Part5 empties LblTax801 and hides TxtTurnoverSales, which is the
                            // only section that hides it. In both mode branches, CmdImpEx is the
                            // only one of these four buttons left visible.
                            case "TreeNodePart5":
                                this.LblForm801.Text = "Customer Wise Transactions of Direct Export And Highseas Sales under CST ACT,1956";
                                this.LblTax801.Text = "";
                                this.TxtTurnoverSales.Visible = false;
                                this.lblNTH.Visible = false;
                                this.txtFromNTH1.Visible = false;
                                this.txtFromNTH2.Visible = false;
                                this.kdkTextFromDate.Visible = false;
                                this.kdkTextToDate.Visible = false;
                                this.label1.Visible = false;
                                this.label2.Visible = false;
                                if (Frm801.vTypeGrd == "Form801")
                                {
                                    this.GrdType = "TreeNodePart5";
                                }
                                else
                                {
                                    this.GrdType = "TreeNodePart5" + Frm801.vTypeGrd;
                                }
                                if (this.GrdType == "TreeNodePart5")
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdReport.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                }
                                else
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = false;
                                }
                                this.FillGridPart5(this.GrdForm801);
                                this.GetData();
                                base.Cursor = Cursors.Default;
                                break;
                            // Part6 leaves TxtTurnoverSales visible, as set by the preset at the
                            // top of the handler. Like Part5, it shows only CmdImpEx among these
                            // four buttons, in every mode.
                            case "TreeNodePart6":
                                this.LblForm801.Text = "Supplier Wise Transactions Under CST ACT,1956";
                                this.LblTax801.Text = "Purchase from Unregistered Dealers";
                                this.lblNTH.Visible = false;
                                this.txtFromNTH1.Visible = false;
                                this.txtFromNTH2.Visible = false;
                                this.kdkTextFromDate.Visible = false;
                                this.kdkTextToDate.Visible = false;
                                this.label1.Visible = false;
                                this.label2.Visible = false;
                                if (Frm801.vTypeGrd == "Form801")
                                {
                                    this.GrdType = "TreeNodePart6";
                                }
                                else
                                {
                                    this.GrdType = "TreeNodePart6" + Frm801.vTypeGrd;
                                }
                                if (this.GrdType == "TreeNodePart6")
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdReport.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                }
                                else
                                {
                                    this.CmdImpReg.Visible = false;
                                    this.CmdImport.Visible = false;
                                    this.CmdImpEx.Visible = true;
                                    this.CmdReport.Visible = false;
                                }
                                this.FillGridPart6(this.GrdForm801);
                                this.GetData();
                                base.Cursor = Cursors.Default;
                                break;
                            }
                        }
                }
                else
                {
                    // TreeNodePart1 branch. It follows the Part2 pattern, with the sales captions
                    // and FillGridPart1.
                    this.txtFromNTH1.Text = "0";
                    this.txtFromNTH2.Text = "0";
                    this.kdkTextFromDate.Text = "";
                    this.kdkTextToDate.Text = "";
                    this.LblForm801.Text = "(A) List of Transaction Sales on Which VAT is Charged Separately";
                    this.LblTax801.Text = "Sales(Tax Not Paid Separately)";
                    this.lblNTH.Visible = true;
                    this.txtFromNTH1.Visible = true;
                    this.txtFromNTH2.Visible = true;
                    this.kdkTextFromDate.Visible = false;
                    this.kdkTextToDate.Visible = false;
                    this.label1.Visible = false;
                    this.label2.Visible = false;
                    // Form801 keeps GrdType as "TreeNodePart1". AnnXJ1RR and AnnXJ12NonAudit
                    // additionally reveal the date range, and every non-Form801 mode appends
                    // vTypeGrd to the name.
                    if (Frm801.vTypeGrd == "Form801")
                    {
                        this.GrdType = "TreeNodePart1";
                    }
                    else if (Frm801.vTypeGrd == "AnnXJ1RR")
                    {
                        this.label1.Visible = true;
                        this.label2.Visible = true;
                        this.kdkTextFromDate.Visible = true;
                        this.kdkTextToDate.Visible = true;
                        this.GrdType = "TreeNodePart1" + Frm801.vTypeGrd;
                    }
                    else if (Frm801.vTypeGrd == "AnnXJ12NonAudit")
                    {
                        this.label1.Visible = true;
                        this.label2.Visible = true;
                        this.kdkTextFromDate.Visible = true;
                        this.kdkTextToDate.Visible = true;
                        this.GrdType = "TreeNodePart1" + Frm801.vTypeGrd;
                    }
                    else
                    {
                        this.GrdType = "TreeNodePart1" + Frm801.vTypeGrd;
                    }
                    // Form801 shows register import, export and report. "TreeNodePart1AnnXJ1RR"
                    // shows export only, and any other suffix shows Import and export.
                    if (this.GrdType == "TreeNodePart1")
                    {
                        this.CmdImpReg.Visible = true;
                        this.CmdImport.Visible = false;
                        this.CmdImpEx.Visible = true;
                        this.CmdReport.Visible = true;
                    }
                    else
                    {
                        if (this.GrdType == "TreeNodePart1AnnXJ1RR")
                        {
                            this.CmdImpReg.Visible = false;
                            this.CmdImport.Visible = false;
                            this.CmdImpEx.Visible = true;
                            this.CmdReport.Visible = false;
                        }
                        else
                        {
                            this.CmdImpReg.Visible = false;
                            this.CmdImport.Visible = true;
                            this.CmdImpEx.Visible = true;
                            this.CmdReport.Visible = false;
                        }
                    }
                    this.FillGridPart1(this.GrdForm801);
                    this.GetData();
                    base.Cursor = Cursors.Default;
                }
            }
            // Runs for every selection, including unmatched names. It comes after all Visible
            // flags are final, because the packing reads them.
            this.SetButtonAlignment();
        }

        #endregion

        #region SetButtonAlignment
        /// <summary>
        /// Right-aligns the command buttons inside GrpSetBtn with a 10-pixel right margin and no
        /// gaps between buttons. From right to left the order is Exit, Report, ImpEx, ImpReg,
        /// Import, Save. Each Left is the group width minus Exit's width, minus the widths of the
        /// visible buttons up to and including itself, minus 10. A hidden button still gets a Left
        /// value but takes no space. CmdSave's own width is always subtracted, so Save always sits
        /// leftmost.
        /// </summary>
        private void SetButtonAlignment()
        {
            // CmdExit always keeps its slot, with its right edge 10 pixels inside the group. For
            // example, with a group width of 600 and width 80, Exit is placed at Left 510.
            CmdExit.Left = GrpSetBtn.Width - CmdExit.Width - 10;
            CmdReport.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible ? CmdReport.Width : 0) - 10;
            // Continuing the example with Report hidden and ImpEx visible: Report also gets 510
            // but takes no space, and ImpEx lands at 430. ImpEx's right edge therefore touches
            // Exit.
            CmdImpEx.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible ? CmdReport.Width : 0) - (CmdImpEx.Visible ? CmdImpEx.Width : 0) - 10;
            CmdImpReg.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible ? CmdReport.Width : 0) - (CmdImpEx.Visible ? CmdImpEx.Width : 0) - (CmdImpReg.Visible ? CmdImpReg.Width : 0) - 10;
            CmdImport.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible ? CmdReport.Width : 0) - (CmdImpEx.Visible ? CmdImpEx.Width : 0) - (CmdImpReg.Visible ? CmdImpReg.Width : 0) - (CmdImport.Visible ? CmdImport.Width : 0) - 10;
            // Continuing with ImpReg hidden and Import visible: Import gets 350 and Save gets 270,
            // so Save sits just left of the last visible button.
            CmdSave.Left = GrpSetBtn.Width - CmdExit.Width - (CmdReport.Visible ? CmdReport.Width : 0) - (CmdImpEx.Visible ? CmdImpEx.Width : 0) - (CmdImpReg.Visible ? CmdImpReg.Width : 0) - (CmdImport.Visible ? CmdImport.Width : 0) - CmdSave.Width - 10;
        }
        #endregion

        #region CmdExit_Click
        /// <summary>
        /// Closes the form when the Exit button is clicked, with no other clean-up in this handler.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        #endregion
    }
}
