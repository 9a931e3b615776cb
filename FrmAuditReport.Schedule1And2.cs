/*
 * Handles node selection in the Schedule 1 and Schedule 2 trees of the audit report form. Each
 * selection follows the same order. It first resets the shared buttons, labels and link so that
 * each branch only turns on what it needs. It then sets GrdType from the node name and hides the
 * Report button for grid types that have no report. Next it places the action buttons, and finally
 * has a fresh ClsScheduleMain build the grid columns before the matching fill routine loads its
 * rows. The fields GrdType, bDetailVisible, nDetailRow, nAddlHeight and nDetailLeft keep the
 * chosen grid and the details-link position on the form after the handler returns.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {
        /// <summary>
        /// Rebuilds the whole screen for the Schedule 1 node just selected: visibility reset,
        /// GrdType, button layout, then grid build and fill, then sort and caption.
        /// </summary>
        private void TVSch1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Colours the selected node maroon; nothing in this handler restores the colour, so
            // nodes picked earlier keep it.
            TVSch1.SelectedNode.ForeColor = Color.Maroon;
            // These resets come before any branch so that a control shown for a previous node does
            // not stay on screen for this one.
            RTBAmtSetOff.Visible = false;
            LblReason.Visible = false;
            lblParticulars.Visible = false;
            CmdImport.Visible = false; LnkDetails1.Visible = false; label1.Visible = false;
            // Report is shown and placed just right of Save here; ShowReportBtn below may hide it
            // again for grid types without a report.
            CmdPrint.Visible = true; CmdPrint.Text = "&Report"; CmdPrint.Left = cmdsave.Left + cmdsave.Width;
            CmdImportTDS.Visible = false; CmdAnenxureK.Visible = false;
            // Provisional value; when the node has a name, the block below may overwrite it with
            // an AnnexT suffix.
            GrdType = TVSch1.SelectedNode.Name;

            clsCommon.nFlagPurchase = false;
            // An empty name skips all layout work, and the switch below then matches no case, so
            // only SetNonSort and the caption run.
            if (TVSch1.SelectedNode.Name != "")
            {

                SetLableHide();
                // Fits these labels into the header height left under lblaudit, e.g. lblsrno 60 px
                // and lblaudit 20 px give 40 px.
                lblliable1.Height = lblsrno.Height - lblaudit.Height; lblliable2.Height = lblsrno.Height - lblaudit.Height;
                cqb2.Height = lblsrno.Height - lblaudit.Height; cqb1.Height = lblsrno.Height - lblaudit.Height;
                // In AnnXCD mode the grid type gets a suffix, e.g. "AnnexC" becomes
                // "AnnexCAnnXCD", which ShowReportBtn recognises; the reason label stays hidden in
                // that mode.
                if (AnnexT == "AnnXCD")
                {
                    GrdType = TVSch1.SelectedNode.Name + AnnexT;
                    LblReason.Visible = false;
                }
                else
                {
                    GrdType = TVSch1.SelectedNode.Name;
                    LblReason.Visible = true;
                }

                // Cleared here; only the cases below that place LnkDetails1 set it back to true
                // along with its row and offset.
                bDetailVisible = false;
                // Receives the possibly suffixed GrdType, which is why the suffixed names are
                // listed in ShowReportBtn.
                ShowReportBtn(GrdType);
                if (TVSch1.SelectedNode.Name == "Annex1Sch1" || TVSch1.SelectedNode.Name == "Annex2Sch1" || TVSch1.SelectedNode.Name == "Annex3Sch1"
                    || TVSch1.SelectedNode.Name == "TBTDSSch1")
                {

                    // For the annexure and TDS nodes, Close takes the slot of the import-as-return
                    // button, and both import buttons are hidden.
                    cmdclose.Left = cmdimportasperreturn.Left;
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    if (TVSch1.SelectedNode.Name == "Annex1Sch1")
                    {
                        CmdImportTDS.Visible = true;
                        CmdImportTDS.Text = "Import From Register";

                    }
                }
                else if (TVSch1.SelectedNode.Name == "TBRAOSch1" || TVSch1.SelectedNode.Name == "TBAmtPaidSch1")
                {
                    // Close gets the same Left as the import-as-return button, so the two overlap
                    // until the switch below moves Close 150 px further right.
                    cmdimportasperreturn.Left = cmdsave.Width + 10;
                    cmdclose.Left = cmdimportasperreturn.Left;
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = true;
                }
                else if (TVSch1.SelectedNode.Name == "AnnexC" || TVSch1.SelectedNode.Name == "Annex1Sch1" ||
                    TVSch1.SelectedNode.Name == "Annex3Sch1" || TVSch1.SelectedNode.Name == "AmtSetoff")
                {
                    // Close sits 10 px past Save's width, which is also where the annexure
                    // override below puts it.
                    cmdclose.Left = cmdsave.Width + 10;
                }
                else
                {

                    // Default layout: Report after Save, import-as-return after Report, then Close
                    // after the sum of the widths.
                    CmdPrint.Left = cmdsave.Left + cmdsave.Width;
                    // This check reads whatever visibility the previous selection left, because
                    // the button is only made visible again further down.
                    if (cmdimportasperreturn.Visible)
                    {
                        cmdimportasperreturn.Left = CmdPrint.Left + CmdPrint.Width;
                    }
                    // Close goes past all three buttons plus 5 px, e.g. 300 + 100 + 100 + 80 + 5 =
                    // 585 for Left 300, audit 100, return 100 and Print 80.
                    cmdclose.Left = cmdimportasperreturn.Left + cmdimportasaudit.Width + cmdimportasperreturn.Width + CmdPrint.Width + 5;

                    cmdimportasaudit.Visible = true; cmdimportasperreturn.Visible = true;


                }
                // A second pass over the annexure nodes, so their Close position holds whichever
                // branch above ran.
                if (TVSch1.SelectedNode.Name == "AnnexC" || TVSch1.SelectedNode.Name == "Annex1Sch1" || TVSch1.SelectedNode.Name == "Annex3Sch1" || TVSch1.SelectedNode.Name == "Annex2Sch1")
                {
                    cmdclose.Left = cmdsave.Width + 10;
                }
                // TDS chains three buttons: Save at Left 10 with width 80 puts import-as-return at
                // 100; with width 120 Import TDS lands at 230; with width 110 Close lands at 350.
                if (TVSch1.SelectedNode.Name == "TBTDSSch1")
                {
                    CmdImportTDS.Visible = true;
                    cmdimportasperreturn.Left = cmdsave.Width + cmdsave.Left + 10;
                    CmdImportTDS.Left = cmdimportasperreturn.Width + cmdimportasperreturn.Left + 10;
                    cmdclose.Left = CmdImportTDS.Width + CmdImportTDS.Left + 10;
                }

            }
            // A new builder is made for each selection; in every case it shapes the columns of
            // datagridview1 before a fill routine puts rows in.
            ClsScheduleMain c = new ClsScheduleMain();
            bool bs;
            switch (TVSch1.SelectedNode.Name)
            {

                case "NetTurnoverofSalesLiableSchedule1":
                    c.NetTurnoverofSalesLiableSchedule1(datagridview1);
                    cmdclose.Left = cmdimportasaudit.Left + 150;
                    FilldataFromTblTable();
                    // The details link floats over the grid at row 13 plus 6 px, and the same row,
                    // offset and left are kept in the shared fields.
                    LnkDetails1.Visible = true; LnkDetails1.BackColor = Color.Beige; LnkDetails1.Top = TopPos(13) + 6;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    nDetailRow = 13; nAddlHeight = 6; nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    break;
                case "TurnoverofPurchaseSchedule1":
                    // Renames the node to the sales schedule for a moment, so that the sales grid
                    // is built and filled under that name and GrdType before the purchase name is
                    // restored.
                    TVSch1.SelectedNode.Name = "NetTurnoverofSalesLiableSchedule1";
                    GrdType = TVSch1.SelectedNode.Name;

                    c.NetTurnoverofSalesLiableSchedule1(datagridview1);
                    cmdclose.Left = cmdimportasaudit.Left + 150;
                    FilldataFromTblTable();
                    TVSch1.SelectedNode.Name = "TurnoverofPurchaseSchedule1";
                    GrdType = TVSch1.SelectedNode.Name;
                    // The purchase columns are then built onto the same grid and filled a second
                    // time under the purchase GrdType.
                    c.TurnoverofPurchaseSchedule1(datagridview1);
                    cmdclose.Left = cmdimportasaudit.Left + 150;
                    LnkDetails1.Visible = true; LnkDetails1.BackColor = Color.Beige; LnkDetails1.Top = TopPos(14);
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    nDetailRow = 14; nAddlHeight = 0; nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    FilldataFromTblTable();
                    // Only this case disables the T1 timer.
                    T1.Enabled = false;
                    break;
                case "TaxPayableSchedule1":

                    c.TaxPayableSchedule1(datagridview1);
                    // Header cells are merged after the columns exist and before the rate data is
                    // filled in.
                    setmergefield(GrdType);
                    FilldataFromTblRateData();
                    cmdclose.Left = cmdimportasaudit.Left + 150;
                    break;
                case "cReduction":
                    // Builds the reduction grid against the "Annex4Sch1" name and the od value,
                    // then fills it under the node's own GrdType.
                    c.cReduction(datagridview1, "Annex4Sch1", od);
                    GrdType = TVSch1.SelectedNode.Name;
                    FillScheduleData();
                    break;
                case "ComputationOfTaxPayableSchedule1":
                    TVSch1.SelectedNode.Name = "ComputationOfTaxPayableSchedule1";
                    GrdType = TVSch1.SelectedNode.Name;
                    c.ComputationOfTaxPayableSchedule1(datagridview1);
                    // The link for this schedule sits at row 8 plus 10 px, 120 px right of the
                    // second column's width.
                    LnkDetails1.Visible = true; LnkDetails1.BackColor = Color.Beige; LnkDetails1.Top = TopPos(8) + 10;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 120;
                    nDetailRow = 8; nAddlHeight = 10; nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    FilldataFromTblTable();
                   
                    break;

                case "TBAmtPaidSch1":
                    // The amount-paid grid is shaped by vSchType; Close sits 150 px right of the
                    // import-as-return button.
                    c.AmountPaid(datagridview1, vSchType); cmdclose.Left = cmdimportasperreturn.Left + 150;
                    FilldataFromTblChallanData();
                    break;
                case "TBRAOSch1":
                    c.RAODetail(datagridview1); cmdclose.Left = cmdimportasperreturn.Left + 150;
                    FillDataTblRAOData();
                    break;
                case "TBTDSSch1":
                    c.TDSDetailNewForAnnD(datagridview1);
                    FillDataTblTDSData();
                    // TDS keeps only the import-as-return button, whatever the layout block above
                    // set.
                    cmdimportasperreturn.Visible = true;
                    cmdimportasaudit.Visible = false;
                    break;
                case "DeterminationTOSch1":
                    c.DeterminationTO(datagridview1);
                    FillTblBalanceSheet();
                    // The Annexure K button follows Save directly, and Close follows it; both
                    // import buttons are hidden.
                    CmdAnenxureK.Visible = true; CmdAnenxureK.Left = cmdsave.Width + cmdsave.Left;
                    cmdclose.Left = CmdAnenxureK.Width + CmdAnenxureK.Left;
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    break;
                case "AnnexC":
                    c.AnnexureCSch1(datagridview1);
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    FilldataFromTblAnnexCSch1();
                    break;

                case "Annex5Sch1":
                    c.AnnexureReduction(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure15();
                    cmdimportasaudit.Visible = false;
                    cmdclose.Left = cmdimportasperreturn.Left + 150;
                    // Prompts the user to choose the rule under which set-off is claimed.
                    label1.Visible = true; label1.Text = "* Select Rule Set Off Claimed";
                    break;
                case "AmtSetoff":
                    c.AmountSetoff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    // Set-off is the one Schedule 1 case with the free-text box, and it shows the
                    // reason label again even in AnnXCD mode.
                    RTBAmtSetOff.Visible = true;
                    LblReason.Visible = true;
                    FilldataFromTblRateDataAmtSetoff();
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    break;
                // Annex1 and Annex2 share one builder and fill routine; Import TDS is placed 75 px
                // right of Close.
                case "Annex2Sch1":
                case "Annex1Sch1":
                    c.Annexure2WithSch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    CmdImportTDS.Left = cmdclose.Left + 75;
                    break;
                case "Annex3Sch1":
                    c.Annexure2Sch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                case "AnnexFullSetSch1":
                    c.AnnexureFullSetOff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    // Makes the button visible again after ShowReportBtn hid it for this type, and
                    // relabels it Auto.
                    CmdPrint.Visible = true; CmdPrint.Text = "Auto";
                    cmdimportasaudit.Visible = false; cmdclose.Left = cmdimportasperreturn.Left + cmdimportasaudit.Width + 10;
                    break;
                case "Annex4Sch1":
                    c.Annexure1(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure1();
                    cmdimportasaudit.Visible = false;
                    // Worked through: GrdType "Annex4Sch1" is neither Annex1Sch1 nor Annex3Sch1,
                    // so bs is true and Close goes 150 px right of import-as-return; with the
                    // AnnXCD suffix bs is still true, but the name no longer equals "Annex4Sch1",
                    // so Close follows import-as-audit instead.
                    if (!(GrdType == "Annex1Sch1")) { if (GrdType == "Annex3Sch1") { bs = false; } else { bs = true; } } else { bs = false; }
                    if (!bs)
                    {
                        cmdclose.Left = CmdPrint.Left + 75;
                    }
                    else
                    {
                        if (GrdType == "Annex4Sch1")
                        {
                            cmdclose.Left = cmdimportasperreturn.Left + 150;
                        }
                        else
                        {
                            cmdclose.Left = cmdimportasaudit.Left + 150;
                        }

                    }
                    break;
                case "AnnexJSch1":
         
                    // The grid type is set on Frm801's static field before the form is opened,
                    // because that form opens separately instead of filling this grid.
                    Frm801.vTypeGrd = "AnnexJSch1";
                    clsCommon.funOpenForm(new Frm801(), false, true);
                    break;
            }
            // Runs after every case, including an unmatched name, so sorting is always off and the
            // caption follows the final GrdType.
            c.SetNonSort(datagridview1);
            LblCaption.Text = c.GrdTitle(GrdType);
        }

        /// <summary>
        /// Hides the Report button for Schedule 1 grid types, including the AnnXCD-suffixed ones;
        /// any other name leaves the visibility the caller set.
        /// </summary>
        private void ShowReportBtn(string vGrdType)
        {
            switch (vGrdType)
            {
                case "TBAmtPaidSch1":
                case "Annex2Sch1":
                case "Annex1Sch1":
                case "AmtSetoff":
                case "AnnexFullSetSch1":
                case "Annex3Sch1":
                case "AnnexC":
                case "Annex5Sch1":
                case "TBTDSSch1":
                case "TBRAOSch1":
                case "DeterminationTOSch1":
                case "AnnexCAnnXCD":
                case "TBTDSSch1AnnXCD":
                    CmdPrint.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// Same rule as ShowReportBtn for the Schedule 2 grid type names.
        /// </summary>
        private void ShowReportBtnSch2(string vGrdType)
        {
            switch (vGrdType)
            {
                case "Annex1Sch2":
                case "Annex2Sch2":
                case "Annex3Sch2":
                case "TBTDSSch2":
                case "DeterminationTOSch2":
                case "TBAmtPaidSch2":
                case "TBRAOSch2":
                case "AnnexCSch2":
                case "Annex5Sch2":
                case "AmtSetoffSch2":
                case "AnnexFullSetSch2":
                case "AnnexJSch2":
                    CmdPrint.Visible = false;
                    break;

            }
        }


        /// <summary>
        /// Schedule 2 counterpart of TVSch1_AfterSelect; it does not apply the AnnexT suffix, and
        /// it hides both import buttons before anything else.
        /// </summary>
        private void TVSch2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TVSch2.SelectedNode.ForeColor = Color.Maroon;
            RTBAmtSetOff.Visible = false;
            LblReason.Visible = false;
            CmdImport.Visible = false; LnkDetails1.Visible = false; lblParticulars.Visible = false;
            label1.Visible = false; CmdPrint.Text = "&Report";
            // Default Close position is Print width + 100, e.g. 80 + 100 = 180; the cases below
            // move it.
            cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false; cmdclose.Left = CmdPrint.Width + 100;
            CmdImportTDS.Visible = false; CmdAnenxureK.Visible = false;
            GrdType = TVSch2.SelectedNode.Name;
            CmdPrint.Visible = true;
            bDetailVisible = false;
            // Called before the empty-name check, so GrdType here is the raw node name.
            ShowReportBtnSch2(GrdType);

            if (TVSch2.SelectedNode.Name != "")
            {

                SetLableHide();
                GrdType = TVSch2.SelectedNode.Name;
                // For the annexures Close keeps the default slot; only Annex1Sch2 also offers
                // import from the register.
                if (TVSch2.SelectedNode.Name == "Annex1Sch2" || TVSch2.SelectedNode.Name == "Annex2Sch2" || TVSch2.SelectedNode.Name == "Annex3Sch2")
                {
                    cmdclose.Left = CmdPrint.Width + 100;
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    if (TVSch2.SelectedNode.Name == "Annex1Sch2")
                    {
                        CmdImportTDS.Visible = true;
                        CmdImportTDS.Text = "Import From Register";
                    }
                }
                else if (TVSch2.SelectedNode.Name == "TBTDSSch2")
                {

                    // Import-as-return is not moved here, so Import TDS and Close are placed from
                    // its current Left.
                    CmdImportTDS.Visible = true;
                    CmdImportTDS.Left = cmdimportasperreturn.Width + cmdimportasperreturn.Left + 10;
                    cmdclose.Left = CmdImportTDS.Width + CmdImportTDS.Left + 10;
                }
                else
                {
                    cmdclose.Left = CmdPrint.Width + 100;
                    cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                }

            }
            ClsScheduleMain c = new ClsScheduleMain();
            switch (TVSch2.SelectedNode.Name)
            {
                case "NetTurnoverofSalesLiableSchedule2":
                    // Shows the import button with the combined audit/return label; Close goes
                    // after both, e.g. 120 + 80 + 100 = 300.
                    c.NetTurnoverofSalesLiableSchedule2(datagridview1); cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    cmdclose.Left = cmdimportasperreturn.Width + CmdPrint.Width + 100;
                    FilldataFromTblTable();
                    break;
                case "TurnoverofPurchaseSchedule2":
                    c.TurnoverofPurchaseSchedule2(datagridview1); cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    cmdclose.Left = cmdimportasperreturn.Width + CmdPrint.Width + 100;
                    FilldataFromTblTable();
                    break;
                case "TaxPayableSchedule2":
                    c.TaxPayableSchedule2(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSch2(); cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    cmdclose.Left = cmdimportasperreturn.Width + CmdPrint.Width + 100;
                    break;
                case "TaxRatewiseBreakupSch2":
                    // The rate-wise breakup and set-off grids change no buttons, so Close stays at
                    // Print width + 100.
                    c.TaxRatewiseBreakupSch2(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSch2_1(); 
                    break;
                case "SetoffClaimedSch2":
                    c.SetoffClaimedSch2(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSetoff();
                    break;
                case "ComputationSch2":
                    c.ComputationSch2(datagridview1);
                    // The details link sits at row 7 plus 6 px, and Close moves 150 px right of
                    // import-as-return.
                    LnkDetails1.Visible = true; LnkDetails1.BackColor = Color.Beige; LnkDetails1.Top = TopPos(7) + 6;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    cmdimportasperreturn.Visible = true;
                    cmdclose.Left = cmdimportasperreturn.Left + 150;
                    nDetailRow = 7; nAddlHeight = 6; nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    FilldataFromTblTable();
                    break;
                case "DeterminationTOSch2":
                    // Same Annexure K layout as Schedule 1, with both import buttons hidden.
                    c.DeterminationTO(datagridview1); CmdAnenxureK.Visible = true; CmdAnenxureK.Left = cmdsave.Width + cmdsave.Left;
                    cmdclose.Left = CmdAnenxureK.Width + CmdAnenxureK.Left; cmdimportasaudit.Visible = false; cmdimportasperreturn.Visible = false;
                    FillTblBalanceSheet();
                    break;
                case "TBAmtPaidSch2":
                    c.AmountPaid(datagridview1, vSchType); 
                    FilldataFromTblChallanData(); cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    cmdclose.Left = cmdimportasperreturn.Width + CmdPrint.Width + 100;
                    break;
                case "TBRAOSch2":
                    c.RAODetail(datagridview1);
                    FillDataTblRAOData();
                    cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    cmdclose.Left = cmdimportasperreturn.Width + CmdPrint.Width + 100;
                    break;
                case "TBTDSSch2":
                    c.TDSDetailNewForAnnD(datagridview1);
                    cmdimportasperreturn.Visible = true; cmdimportasperreturn.Text = "Import Audit / Return";
                    FillDataTblTDSData();
                    break;
                case "AnnexCSch2":
                    // Reuses the Schedule 1 builder and fill routine for annexure C; of the two
                    // Close assignments the later one holds, so Close sits 90 px right of Report.
                    c.AnnexureCSch1(datagridview1);
                    cmdclose.Left = cmdimportasperreturn.Left + 150;
                    GrdType = TVSch2.SelectedNode.Name;
                    cmdclose.Left = CmdPrint.Left + 90;
                    FilldataFromTblAnnexCSch1();
                    break;
                case "Annex5Sch2":
                    c.AnnexureReduction(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure15();
                    // Same rule-selection prompt as Schedule 1; Close sits 70 px right of Report.
                    label1.Visible = true; label1.Text = "* Select Rule Set Off Claimed";
                    cmdclose.Left = CmdPrint.Left + 70;
                    break;
                case "AmtSetoffSch2":
                    c.AmountSetoff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    // Set-off shows the free-text box and reason label, which the reset at the top
                    // hid.
                    RTBAmtSetOff.Visible = true;
                    LblReason.Visible = true;
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                case "Annex2Sch2":
                case "Annex1Sch2":
                    c.Annexure2WithSch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdclose.Left = CmdPrint.Left + 75;
                    // Import TDS is placed from Close, so Close has to be positioned first.
                    CmdImportTDS.Left = cmdclose.Left + 75;
                    break;
                case "AnnexFullSetSch2":
                    c.AnnexureFullSetOff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "Annex3Sch2":
                    c.Annexure2Sch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "AnnexJSch2":
                   
                    // Hands the grid type to Frm801 and opens it in place of filling this grid.
                    Frm801.vTypeGrd = "AnnexJSch2";
                    clsCommon.funOpenForm(new Frm801(), false, true);
                    break;
            }
            c.SetNonSort(datagridview1);
            LblCaption.Text = c.GrdTitle(GrdType);
        }

        /// <summary>
        /// Hides the Report button for the Schedule 3 grid type names and leaves it untouched for
        /// any other name.
        /// </summary>
        private void ShowReportBtnSch3(string vGrdType)
        {
            switch (vGrdType)
            {
                case "Annex1Sch3":
                case "Annex2Sch3":
                case "Annex3Sch3":
                case "TBTDSSch3":
                case "DeterminationTOSch3":
                case "TBAmtPaidSch3":
                case "TBRAOSch3":
                case "AnnexCSch3":
                case "AmtSetoffSch3":
                case "Annex5Sch3":
                case "AnnexFullSetSch3":
                case "AnnexJSch3":
                    CmdPrint.Visible = false;
                    break;
            }
        }
    }
}
