/*
 * Responds to selections in the TVSch3, TVSch4 and TVSch5 tree views of the audit report form.
 * Each handler marks the chosen node and resets the shared buttons and labels. It stores the
 * node's Name in the form-wide GrdType field and lays out the command buttons. It then switches on
 * that name so a new ClsScheduleMain builds datagridview1's layout, and one of the form's Fill
 * methods loads the stored values. SetLableHide reads GrdType to size the grid and stack the group
 * boxes and CmdGroup beneath it, so GrdType must be assigned before it is called. Every handler
 * ends by calling SetNonSort on the grid and setting LblCaption from GrdTitle(GrdType).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {
        /// <summary>
        /// Builds the Schedule 3 view for the selected node. Visibility, text and layout are reset
        /// first, then adjusted per node, so nothing shown for the previous node carries over
        /// unless a case shows it again.
        /// </summary>
        private void TVSch3_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Colours the node the user visited; none of these handlers sets the colour back, so
            // visited nodes stay Maroon.
            TVSch3.SelectedNode.ForeColor = Color.Maroon;
            // Hides the controls that only certain cases below show again, such as the set-off
            // text box, the details link and the hint label.
            RTBAmtSetOff.Visible = false;
            LblReason.Visible = false;
            RTBAmtSetOff.Visible = false;
            lblParticulars.Visible = false;
            CmdImport.Visible = false;
            LnkDetails1.Visible = false;
            label1.Visible = false;
            // AnnexFullSetSch3 relabels CmdPrint as "Auto", so every selection restores the
            // "&Report" text and visibility before the per-node logic runs.
            CmdPrint.Text = "&Report";
            // This is the default for nodes that reach the final else below; the annexure, TDS,
            // DeterminationTOSch3 and AnnexFullSetSch3 paths hide it again.
            cmdimportasaudit.Visible = true;
            cmdimportasaudit.Text = "&Import As Per Periodic";
            cmdimportasperreturn.Visible = false;
            CmdImportTDS.Visible = false;
            CmdAnenxureK.Visible = false;
            // GrdType must be set before ShowReportBtnSch3 and SetLableHide run, because both
            // receive or read it. The Fill and merge helpers below also key on it.
            GrdType = TVSch3.SelectedNode.Name;
            CmdPrint.Visible = true;
            // Only the NetTurnoverofSalesLiableSchedule3 and TurnoverofPurchaseSchedule3 cases set
            // the flag back to true, once they have positioned LnkDetails1.
            bDetailVisible = false;
            clsCommon.nFlagPurchase = false;
            ShowReportBtnSch3(GrdType);
            // Nodes with an empty Name skip all button layout. No switch case matches "", so the
            // grid is not rebuilt, but SetNonSort and GrdTitle still run with an empty GrdType.
            if (TVSch3.SelectedNode.Name != "")
            {
                // SetLableHide positions the grid and CmdGroup from GrdType, so it runs before the
                // buttons inside CmdGroup are placed.
                SetLableHide();
                GrdType = TVSch3.SelectedNode.Name;
                // Annexure and set-off nodes have no import buttons. Close sits 5 pixels right of
                // Save; for example, Save at Left 10 with Width 75 puts Close at 90.
                if (TVSch3.SelectedNode.Name == "Annex1Sch3" || TVSch3.SelectedNode.Name == "Annex2Sch3" ||
                    TVSch3.SelectedNode.Name == "Annex3Sch3" || TVSch3.SelectedNode.Name == "AnnexCSch3" ||
                    TVSch3.SelectedNode.Name == "AmtSetoffSch3")
                {
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;
                    cmdclose.Left = cmdsave.Left + cmdsave.Width + 5;
                    // Only Annex1Sch3 reuses CmdImportTDS, relabelled for importing from the
                    // register; the switch later moves it 75 pixels right of Close.
                    if (TVSch3.SelectedNode.Name == "Annex1Sch3")
                    {
                        CmdImportTDS.Visible = true;
                        CmdImportTDS.Text = "Import From Register";
                    }

                }
                else if (TVSch3.SelectedNode.Name == "TBTDSSch3")
                {
                    CmdImportTDS.Visible = true;
                    cmdimportasaudit.Visible = false;
                    CmdImportTDS.Left = cmdsave.Width + cmdsave.Left + 5;
                    CmdImportTDS.Top = cmdsave.Top;
                    cmdclose.Left = CmdImportTDS.Width + CmdImportTDS.Left + 10;

                }
                else
                {
                    // These positions use only widths, not cmdsave.Left, so they measure from the
                    // group's left edge. For example, Save 75, import 120 and Print 75 wide give
                    // import 85, Print 205 and Close 280.
                    if (cmdimportasaudit.Visible == true)
                    {
                        cmdimportasaudit.Left = cmdsave.Width + 10;
                        CmdPrint.Left = cmdsave.Width + cmdimportasaudit.Width + 10;
                        cmdclose.Left = cmdsave.Width + cmdimportasaudit.Width + CmdPrint.Width + 10;
                    }
                    else
                    {
                        CmdPrint.Left = cmdsave.Width + 10;
                        cmdclose.Left = cmdsave.Width + CmdPrint.Width + 10;
                    }
                    cmdimportasperreturn.Visible = false;
                }
            }
            // Helpers are created fresh on each selection. objSch3 builds the grid, PSc3 reads
            // stored totals into ref arguments, and objSch3new supplies the last-year tax sum.
            ClsScheduleMain objSch3 = new ClsScheduleMain();
            ClsPrintSchCommon PSc3 = new ClsPrintSchCommon();
            ClsNewFunctionForSch3 objSch3new = new ClsNewFunctionForSch3();
            double sum1 = 0;
            double sum2 = 0;
            double sum5 = 0;
            double sum6 = 0;
            // Each case first builds the grid's rows and columns, then loads data. Row-indexed
            // writes such as Rows[27] depend on the builder having created at least that many
            // rows.
            switch (TVSch3.SelectedNode.Name)
            {
                case "NetTurnoverofSalesLiableSchedule3":
                    sum1 = 0;
                    sum2 = 0;
                    sum5 = 0;
                    sum6 = 0;
                    objSch3.NetTurnoverofSalesLiableSchedule3(datagridview1);
                    // sum1/sum2 and sum5/sum6 are passed by ref so the calls can write their
                    // results back into these locals.
                    PSc3.ValueFromTblTableData("7", "NetTurnoverofSalesLiableSchedule3", ref sum1, ref sum2);
                    PSc3.PointP1value("TaxPayableSchedule3", ref sum5, ref sum6);
                    // SumlastYearTax is called once per cell and round-tripped through ToString
                    // and Program.val, so columns 2 and 3 of row 27 both get the same numeric
                    // value.
                    datagridview1.Rows[27].Cells[2].Value = Program.val((objSch3new.SumlastYearTax()).ToString());
                    datagridview1.Rows[27].Cells[3].Value = Program.val((objSch3new.SumlastYearTax()).ToString());
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    // The details link floats over grid row 27 at a fixed offset from column 1.
                    // nDetailRow, nAddlHeight and nDetailLeft record the row, extra offset and
                    // left edge used for it.
                    LnkDetails1.Top = TopPos(27);
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    nDetailRow = 27;
                    nAddlHeight = 0;
                    nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;

                    FilldataFromTblTable();
                    break;
                // Here FilldataFromTblTable runs before row 1 is written, so row 1 columns 2 and 3
                // end up with the totals read for key "22", whatever the fill put there.
                case "NTCompositionSch3":
                    ClsPrintSchCommon objSch3C = new ClsPrintSchCommon();
                    objSch3.Schedule3Composition(datagridview1);
                    sum1 = 0;
                    sum2 = 0;
                    FilldataFromTblTable();
                    objSch3C.ValueFromTblTableData("22", "NetTurnoverofSalesLiableSchedule3", ref sum1, ref sum2);
                    datagridview1.Rows[1].Cells[2].Value = Convert.ToString(sum1);
                    datagridview1.Rows[1].Cells[3].Value = Convert.ToString(sum2);
                    break;
                case "ComputationofNetTurnover96G":
                    objSch3.ComputationofNetTurnover96G(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "ComputationofNetTurnover96F":
                    objSch3.ComputationofNetTurnover96F(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "TaxPayableSchedule3":
                    objSch3.TaxPayableSchedule3(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSch2_1();
                    break;
                case "TurnoverofPurchaseSchedule3":
                    objSch3.TurnoverofPurchaseSchedule3(datagridview1);
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    // The link sits 6 pixels below row 14's top, and nAddlHeight records that same
                    // 6 pixel offset.
                    LnkDetails1.Top = TopPos(14) + 6;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    nDetailRow = 14;
                    nAddlHeight = 6;
                    nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    FilldataFromTblTable();
                    break;
                case "ComputationOfTaxPayableSchedule3":
                    objSch3.ComputationOfTaxPayableSchedule3(datagridview1);
                    sum1 = 0;
                    sum2 = 0;
                    // The reduction figures for row 1 of the grid are row "1" of cReductionSch3
                    // minus the sum of rows "2", "3" and "4". This is done for cAmt2 into sum1 and
                    // for cAmt4 into sum2. For example, cAmt2 values of 1000, 200, 150 and 50 give
                    // sum1 = 600.
                    double vValcReductionSch3;
                    double vValcReductionSch3_2C;

                    double vValcReductionSch3_1VAT;
                    double vValcReductionSch3_2VAT;

                    // When ExecuteResult returns null, for instance when no row matches, the
                    // coalesce passes an empty string to Program.val instead of null.
                    vValcReductionSch3 = Program.val(od.ExecuteResult("Select cAmt2 From tblSchReduction Where nCodeNo=" +
                                                                      clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                                                                      " and cTableId ='cReductionSch3' and  cRowid ='1'") ??
                                                     "");
                    // IIF(ISNULL(Sum(...)),0,...) makes the query itself return 0 rather than NULL
                    // when rows 2 to 4 are absent.
                    vValcReductionSch3_2C = Program.val(od.ExecuteResult(
                                                            "Select IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) From tblSchReduction Where nCodeNo=" +
                                                            clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                                                            " and cTableId ='cReductionSch3' and  cRowid In ('2','3','4')") ??
                                                        "");
                    sum1 = vValcReductionSch3 - vValcReductionSch3_2C;
                    // Vat
                    vValcReductionSch3_1VAT = Program.val(od.ExecuteResult("Select cAmt4 From tblSchReduction Where nCodeNo=" +
                                                                           clsCommon.vCodeNo + " and nFinYear =" +
                                                                           clsCommon.nFyear +
                                                                           " and cTableId ='cReductionSch3' and  cRowid ='1'") ??
                                                          "");
                    vValcReductionSch3_2VAT = Program.val(od.ExecuteResult(
                                                              "Select IIF(ISNULL(Sum(cAmt4)),0,Sum(cAmt4)) From tblSchReduction Where nCodeNo=" +
                                                              clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear +
                                                              " and cTableId ='cReductionSch3' and  cRowid In ('2','3','4')") ??
                                                          "");
                    sum2 = vValcReductionSch3_1VAT - vValcReductionSch3_2VAT;
                    // Unlike NTCompositionSch3, these row 1 values and the row 14 last-year tax
                    // are written before FilldataFromTblTable runs.
                    datagridview1.Rows[1].Cells[2].Value = Convert.ToString(sum1);
                    datagridview1.Rows[1].Cells[3].Value = Convert.ToString(sum2);
                    datagridview1.Rows[14].Cells[2].Value = Program.val((objSch3new.SumlastYearTax()).ToString());
                    datagridview1.Rows[14].Cells[3].Value = Program.val((objSch3new.SumlastYearTax()).ToString());
                    FilldataFromTblTable();
                    break;
                case "DeterminationTOSch3":
                    objSch3.DeterminationTO(datagridview1);
                    // The Annexure K button is placed flush against Save with no gap, and Close
                    // flush against it.
                    CmdAnenxureK.Visible = true;
                    CmdAnenxureK.Left = cmdsave.Width + cmdsave.Left;
                    cmdclose.Left = CmdAnenxureK.Width + CmdAnenxureK.Left;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;
                    FillTblBalanceSheet();
                    break;
                case "TBAmtPaidSch3":

                    // vSchType tells the shared AmountPaid builder which schedule's challan grid
                    // to build.
                    objSch3.AmountPaid(datagridview1, vSchType);
                    FilldataFromTblChallanData();
                    break;
                case "TBRAOSch3":

                    objSch3.RAODetail(datagridview1);
                    FillDataTblRAOData();

                    break;
                case "TBTDSSch3":
                    objSch3.TDSDetailNewForAnnD(datagridview1);
                    FillDataTblTDSData();

                    break;
                case "AnnexCSch3":
                    objSch3.AnnexureCSch1(datagridview1);
                    GrdType = TVSch3.SelectedNode.Name;
                    cmdclose.Left = cmdsave.Left + cmdsave.Width + 5;
                    FilldataFromTblAnnexCSch1();
                    break;
                case "cReductionSch3":
                    // The reduction grid is built with the "Annex4Sch3" name and the form's od
                    // data object, while GrdType stays cReductionSch3 for FillScheduleData.
                    objSch3.cReduction(datagridview1, "Annex4Sch3", od);
                    GrdType = TVSch3.SelectedNode.Name;
                    FillScheduleData();
                    break;
                case "AmtSetoffSch3":
                    objSch3.AmountSetoff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    // The set-off reason box and its label appear only for this node; the start of
                    // the next Sch3 selection hides them again.
                    RTBAmtSetOff.Visible = true;
                    LblReason.Visible = true;
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                // Annex1Sch3 and Annex2Sch3 share one builder and fill. CmdImportTDS is moved 75
                // pixels right of Close in both cases but is visible only for Annex1Sch3.
                case "Annex2Sch3":
                case "Annex1Sch3":
                    objSch3.Annexure2WithSch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    CmdImportTDS.Left = cmdclose.Left + 75;
                    break;
                case "Annex3Sch3":
                    objSch3.Annexure2Sch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                case "Annex5Sch3":
                    objSch3.AnnexureReduction(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure15();
                    // label1 carries the hint for this node only; Close moves 75 pixels right of
                    // Print.
                    label1.Visible = true;
                    cmdclose.Left = CmdPrint.Left + 75;
                    label1.Text = "* Select Rule Set Off Claimed";
                    break;
                case "AnnexFullSetSch3":
                    objSch3.AnnexureFullSetOff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    // CmdPrint is repurposed as an "Auto" button and placed right after Save. For
                    // example, Save at Left 10 and Width 75 gives Print at 90, and with Print 75
                    // wide, Close at 175.
                    CmdPrint.Visible = true;
                    CmdPrint.Text = "Auto";
                    cmdimportasaudit.Visible = false;
                    CmdPrint.Left = cmdsave.Width + cmdsave.Left + 5;
                    cmdclose.Left = CmdPrint.Width + CmdPrint.Left + 10;
                    break;
                case "Annex4Sch3":
                    objSch3.Annexure1(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure1();
                    break;
                case "AnnexJSch3":
                    // This node opens Frm801 instead of building this grid. The static vTypeGrd is
                    // set before opening so the new form sees which grid type to show.
                    // datagridview1 keeps its previous content.
                    Frm801.vTypeGrd = "AnnexJSch3";
                    clsCommon.funOpenForm(new Frm801(), false, true);
                    break;
            }
            // Sorting is turned off after the case has built its columns, so the new columns are
            // covered too.
            objSch3.SetNonSort(datagridview1);
            LblCaption.Text = objSch3.GrdTitle(GrdType);

        }
        /// <summary>
        /// Hides CmdPrint for the listed Schedule 5 nodes. Other names leave it visible, because
        /// the caller sets it visible just before this call.
        /// </summary>
        private void ShowReportBtnSch5(string vGrdType)
        {
            switch (vGrdType)
            {
                case "TBTDSSch5":
                case "TBAmtPaidSch5":
                case "TBRAOSch5":
                case "DeterminationTOSch5":
                case "Annex2Sch5":
                case "Annex1Sch5":
                case "Annex3Sch5":
                case "Annex5Sch5":
                case "AmtSetoffSch5":
                case "AnnexFullSetSch5":
                case "AnnexCSch5":
                    CmdPrint.Visible = false;
                    break;

            }
        }
        /// <summary>
        /// Builds the Schedule 5 view using the same reset, layout, build and fill sequence as the
        /// Sch3 handler. For every named node other than TBTDSSch5, both import buttons are hidden
        /// and Close is placed relative to cmdimportasperreturn.
        /// </summary>
        private void TVSch5_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TVSch5.SelectedNode.ForeColor = Color.Maroon;
            RTBAmtSetOff.Visible = false;
            lblParticulars.Visible = false;
            CmdImport.Visible = false;
            label1.Visible = false;
            CmdPrint.Text = "&Report";
            CmdImportTDS.Visible = false;
            GrdType = TVSch5.SelectedNode.Name;
            CmdPrint.Visible = true;
            bDetailVisible = false;
            // This runs after CmdPrint is made visible, so the hide in ShowReportBtnSch5 takes
            // effect.
            ShowReportBtnSch5(GrdType);
            clsCommon.nFlagPurchase = false;
            if (TVSch5.SelectedNode.Name != "")
            {
                SetLableHide();
                GrdType = TVSch5.SelectedNode.Name;
                // For the TDS node the order is Save, Print, Import TDS, Close, each 10 pixels
                // apart. For example, Save at Left 10 with Width 75, Print 75 and Import 120 give
                // Print 95, Import 180 and Close 310.
                if (TVSch5.SelectedNode.Name == "TBTDSSch5")
                {
                    CmdImportTDS.Visible = true;
                    cmdimportasaudit.Visible = false;
                    CmdPrint.Left = cmdsave.Width + cmdsave.Left + 10;
                    CmdImportTDS.Left = CmdPrint.Width + CmdPrint.Left + 10;
                    cmdclose.Left = CmdImportTDS.Width + CmdImportTDS.Left + 10;
                }
                else
                {
                    // cmdimportasperreturn is used only as a position reference here; it is hidden
                    // on the following line but keeps its Left.
                    cmdclose.Left = cmdimportasperreturn.Left + 20;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;
                }
                // This check comes after the if/else, so Annex1Sch5 keeps the else branch's hidden
                // import buttons and adds the register import button.
                if (TVSch5.SelectedNode.Name == "Annex1Sch5")
                {
                    CmdImportTDS.Visible = true;
                    CmdImportTDS.Text = "Import From Register";
                }
            }
            ClsScheduleMain objSch5 = new ClsScheduleMain();
            switch (TVSch5.SelectedNode.Name)
            {
                case "NetTurnoverofSalesLiableSchedule5":
                    objSch5.NetTurnoverofSalesLiableSchedule5(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "TaxPayableSchedule6":
                    objSch5.TaxPayableSchedule6(datagridview1);
                    // Merged header cells are set up on the freshly built grid before
                    // FillTableRatePayData loads the rate rows.
                    setmergefieldSch5(GrdType);
                    FillTableRatePayData();
                    break;

                case "PurchaseEligible":
                    objSch5.PurchaseEligible(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "ComputationOfTaxPayableSchedule5":
                    objSch5.ComputationOfTaxPayableSchedule5(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "TBAmtPaidSch5":
                    objSch5.AmountPaid(datagridview1, vSchType);
                    FilldataFromTblChallanData();
                    break;
                case "TBRAOSch5":
                    objSch5.RAODetail(datagridview1);
                    FillDataTblRAOData();
                    break;

                case "cReductionSch5":
                    // As in the Sch3 handler, the reduction grid is built with the matching Annex4
                    // name and od, while GrdType keeps the node's own name.
                    objSch5.cReduction(datagridview1, "Annex4Sch5", od);
                    GrdType = TVSch5.SelectedNode.Name;
                    FillScheduleData();
                    break;
                case "TBTDSSch5":
                    objSch5.TDSDetailNewForAnnD(datagridview1);
                    FillDataTblTDSData();
                    break;
                case "Annex4Sch5":
                    objSch5.Annexure1(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure1();
                    break;
                case "DeterminationTOSch5":
                    objSch5.DeterminationTO(datagridview1);
                    FillTblBalanceSheet();
                    break;
                case "Annex2Sch5":
                case "Annex1Sch5":
                    objSch5.Annexure2WithSch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    // Close is placed 75 pixels from Save's left edge and Import TDS 75 pixels
                    // beyond Close; Import TDS is visible only for Annex1Sch5.
                    cmdclose.Left = cmdsave.Left + 75;
                    CmdImportTDS.Left = cmdclose.Left + 75;
                    break;
                case "Annex3Sch5":
                    objSch5.Annexure2Sch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    // Several Sch5 annexure cases place Close a fixed 75 pixels right of Print's
                    // current Left.
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "Annex5Sch5":
                    objSch5.AnnexureReduction(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure15();
                    label1.Visible = true;
                    label1.Text = "* Select Rule Set Off Claimed";
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "AmtSetoffSch5":
                    objSch5.AmountSetoff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                case "AnnexFullSetSch5":
                    objSch5.AnnexureFullSetOff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdimportasaudit.Visible = false;
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "AnnexCSch5":
                    objSch5.AnnexureCSch1(datagridview1);
                    GrdType = TVSch5.SelectedNode.Name;
                    FilldataFromTblAnnexCSch1();
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;

            }
            objSch5.SetNonSort(datagridview1);
            LblCaption.Text = objSch5.GrdTitle(GrdType);
        }
        /// <summary>
        /// Hides CmdPrint for the listed Schedule 4 nodes. Compared with the Sch5 list, it adds
        /// EC8Repayment.
        /// </summary>
        private void ShowReportBtnSch4(string vGrdType)
        {
            switch (vGrdType)
            {
                case "TBTDSSch4":
                case "TBAmtPaidSch4":
                case "TBRAOSch4":
                case "EC8Repayment":
                case "DeterminationTOSch4":
                case "Annex2Sch4":
                case "Annex1Sch4":
                case "Annex3Sch4":
                case "Annex5Sch4":
                case "AmtSetoffSch4":
                case "AnnexFullSetSch4":
                case "AnnexCSch4":
                    CmdPrint.Visible = false;
                    break;

            }
        }
        /// <summary>
        /// Builds the Schedule 4 view. Unlike the other two handlers, it leaves RTBAmtSetOff and
        /// clsCommon.nFlagPurchase as they are, and hides label3, which several Sch4 cases show
        /// again with a rate-count note.
        /// </summary>
        private void TVSch4_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TVSch4.SelectedNode.ForeColor = Color.Maroon;
            CmdImport.Visible = false;
            lblParticulars.Visible = false;
            label1.Visible = false;
            label3.Visible = false;
            CmdPrint.Text = "&Report";
            CmdImportTDS.Visible = false;
            CmdPrint.Visible = true;
            GrdType = TVSch4.SelectedNode.Name;
            bDetailVisible = false;
            ShowReportBtnSch4(GrdType);
            if (TVSch4.SelectedNode.Name != "")
            {
                SetLableHide();
                GrdType = TVSch4.SelectedNode.Name;
                // The TDS node layout matches the Sch5 one: Save, Print, Import TDS and Close with
                // 10 pixel gaps.
                if (TVSch4.SelectedNode.Name == "TBTDSSch4")
                {
                    CmdImportTDS.Visible = true;
                    cmdimportasaudit.Visible = false;
                    CmdPrint.Left = cmdsave.Width + cmdsave.Left + 10;
                    CmdImportTDS.Left = CmdPrint.Width + CmdPrint.Left + 10;
                    cmdclose.Left = CmdImportTDS.Width + CmdImportTDS.Left + 10;
                }
                else
                {
                    cmdclose.Left = cmdimportasperreturn.Left + 20;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;
                }
                if (TVSch4.SelectedNode.Name == "Annex1Sch4")
                {
                    CmdImportTDS.Visible = true;
                    CmdImportTDS.Text = "Import From Register";
                }
            }
            ClsScheduleMain objSch4 = new ClsScheduleMain();

            switch (TVSch4.SelectedNode.Name)
            {
                case "NetTurnoverofSalesLiableSchedule4":
                    objSch4.NetTurnoverofSalesLiableSchedule4(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "TaxPayableEligibleSale":
                    // label3 is placed 50 pixels right of CmdExit to show the note about how many
                    // rates are sent in e-filling and reports.
                    label3.Visible = true;
                    label3.Left = CmdExit.Left + 50;
                    label3.Text = " * More Than 6 Rate are Not Send in e-filling and Reports.";
                    objSch4.TaxPayableEligibleSale(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateData();
                    break;
                case "TaxPayableOthers":
                    label3.Visible = true;
                    label3.Left = CmdExit.Left + 50;
                    label3.Text = " * More Than 6 Rate are Not Send in e-filling and Reports.";
                    objSch4.TaxPayableOthers(datagridview1);
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSch4();
                    break;
                case "ComputationOfTurnoverofPurchaseSch4":
                    objSch4.ComputationOfTurnoverofPurchaseSch4(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "cReductionSch4":
                    objSch4.cReduction(datagridview1, "Annex4Sch4", od);
                    GrdType = TVSch4.SelectedNode.Name;
                    FillScheduleData();
                    break;
                case "CompTaxPayableSchedule4":
                    objSch4.CompTaxPayableSchedule4(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "TBAmtPaidSch4":
                    objSch4.AmountPaid(datagridview1, vSchType);
                    FilldataFromTblChallanData();
                    break;
                case "TBRAOSch4":
                    objSch4.RAODetail(datagridview1);
                    FillDataTblRAOData();
                    break;
                case "TBTDSSch4":
                    objSch4.TDSDetailNewForAnnD(datagridview1);
                    FillDataTblTDSData();
                    break;
                // The three EC detail nodes share one builder and fill. GrdType still holds the
                // exact node name, which is what tells them apart.
                case "ECDetail6":
                case "ECDetail7":
                case "ECDetail8":
                    objSch4.ECDetails(datagridview1);
                    FilltblTableBenefits();
                    break;
                // All six CQB nodes reuse the TaxPayableEligibleSale layout and rate fill, with
                // the same label3 note.
                case "CQBa6":
                case "CQBa7":
                case "CQBa8":
                case "CQBb6":
                case "CQBb7":
                case "CQBb8":
                    objSch4.TaxPayableEligibleSale(datagridview1);
                    label3.Visible = true;
                    label3.Left = CmdExit.Left + 50;
                    label3.Text = " * More Than 6 Rate are Not Send in e-filling and Reports.";
                    setmergefield(GrdType);
                    FilldataFromTblRateData();
                    break;
                case "BenefitUR816":
                case "BenefitUR817":
                case "BenefitUR818":
                    objSch4.BenefitUR81(datagridview1);
                    // The benefit nodes use setmergefieldSch4 and the set-off rate fill instead of
                    // the annexure merge helpers.
                    setmergefieldSch4(GrdType);
                    FilldataFromTblRateDataSetoff();
                    break;

                case "CQBUR78816":
                case "CQBUR78817":
                case "CQBUR78818":
                    objSch4.CQBUR7881(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "Annex4Sch4":
                    objSch4.Annexure1(datagridview1);
                    label3.Visible = true;
                    label3.Left = CmdExit.Left + 50;
                    // This annexure's note gives 5 rates as the limit, where the tax-payable nodes
                    // give 6.
                    label3.Text = " * More Than 5 Rate are Not Send in e-filling and Reports.";
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure1();
                    break;
                case "EC8Repayment":
                    objSch4.ECRepayment(datagridview1);
                    FillDataTblRepaymentData();
                    break;
                case "DeterminationTOSch4":
                    objSch4.DeterminationTO(datagridview1);
                    FillTblBalanceSheet();
                    break;
                case "Annex2Sch4":
                case "Annex1Sch4":
                    objSch4.Annexure2WithSch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    // Close sits 75 pixels from Save's left edge and Import TDS 75 pixels beyond
                    // it, as in the Sch5 handler.
                    cmdclose.Left = cmdsave.Left + 75;
                    CmdImportTDS.Left = cmdclose.Left + 75;
                    break;
                case "Annex3Sch4":
                    objSch4.Annexure2Sch(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "Annex5Sch4":
                    objSch4.AnnexureReduction(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAnnexure15();
                    label1.Visible = true;
                    label1.Text = "* Select Rule Set Off Claimed";
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "AmtSetoffSch4":
                    objSch4.AmountSetoff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    break;
                case "AnnexFullSetSch4":
                    objSch4.AnnexureFullSetOff(datagridview1);
                    setmergefieldAnnexure1(GrdType);
                    FilldataFromTblRateDataAmtSetoff();
                    cmdimportasaudit.Visible = false;
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;
                case "AnnexCSch4":
                    objSch4.AnnexureCSch1(datagridview1);
                    // The later assignment in this case sets Close to 75 pixels right of Print,
                    // and that is the position that remains.
                    cmdclose.Left = cmdimportasperreturn.Left + 150;
                    GrdType = TVSch4.SelectedNode.Name;
                    FilldataFromTblAnnexCSch1();
                    cmdclose.Left = CmdPrint.Left + 75;
                    break;

            }
            objSch4.SetNonSort(datagridview1);
            LblCaption.Text = objSch4.GrdTitle(GrdType);
        }
        /// <summary>
        /// Hides the column-header labels and sizes the grid to fill the area right of the tree
        /// between the caption and the command group. It then stacks groupBoxPTP and
        /// groupBoxFullSet below the grid as GrdType requires, with CmdGroup under the last visible
        /// box.
        /// </summary>
        private void SetLableHide()
        {
            lblsrno.Visible = false;
            lblsch.Visible = false;
            lblrateoftax.Visible = false;
            lblliable1.Visible = false;
            cqb1.Visible = false;
            lblliable2.Visible = false;
            cqb2.Visible = false;
            lblreturn.Visible = false;
            lblaudit.Visible = false;
            lbldiff.Visible = false;
            lblremarks.Visible = false;
            lbldelete.Visible = false;
            // The grid height is the form height minus the caption, the command group and a 40
            // pixel margin. For example, a 700 form with a 30 caption and a 50 group gives 580.
            datagridview1.Height = this.Height - (LblCaption.Height + CmdGroup.Height + 40);
            datagridview1.Top = LblCaption.Height;
            // Left and Width are measured from TVSch1 for every schedule's grid.
            datagridview1.Width = this.Width - (TVSch1.Left + TVSch1.Width + 12);
            datagridview1.Left = TVSch1.Left + TVSch1.Width + 1;
            groupBoxFullSet.Visible = false;
            #region GrdType
            // lblContent gets a heading for Annex1, Annex3 and AnnexFullSet types; for any other
            // GrdType it keeps its previous text and size.
            if (GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex1Sch1")
            {
                lblContent.Text = "Purchase Tax Payable";
                lblContent.Width = 148;
            }
            else if (GrdType == "Annex3Sch2" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch5" || GrdType == "Annex3Sch1")
            {
                groupBoxFullSet.Visible = false;
                lblContent.Text = "Purchases of taxable goods from R D on which set-off is not claimed";
                lblContent.Width = 270;
                lblContent.Height = 35;

            }
            else if (GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch5" || GrdType == "AnnexFullSetSch1")
            {
                groupBoxFullSet.Visible = true;
                lblContent.Text = "Set-off U/r 52A";
                lblContent.Width = 148;
            }
            #endregion
            // Annex1 and Annex3 types show groupBoxPTP under the grid, and the grid shrinks by the
            // box's height. Continuing the example, a 100 high box leaves the grid 480 high, puts
            // the box at top 510 and CmdGroup at 610.
            if (GrdType == "Annex1Sch2" || GrdType == "Annex1Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch3" || GrdType == "Annex1Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex3Sch1")
            {
                groupBoxPTP.Visible = true;
                datagridview1.Height = this.Height - (LblCaption.Height + CmdGroup.Height + 40) - groupBoxPTP.Height;
                groupBoxPTP.Left = datagridview1.Left;
                groupBoxPTP.Top = datagridview1.Top + datagridview1.Height;
                groupBoxPTP.Width = 666;
                CmdGroup.Left = groupBoxPTP.Left;
                CmdGroup.Top = groupBoxPTP.Top + groupBoxPTP.Height;
                CmdGroup.Width = groupBoxPTP.Width;

            }
            else
            {
                // With no group box, CmdGroup sits directly under the full-height grid and matches
                // its width.
                groupBoxPTP.Visible = false;
                CmdGroup.Left = datagridview1.Left;
                CmdGroup.Top = datagridview1.Top + datagridview1.Height;
                CmdGroup.Width = datagridview1.Width;
            }
            // This check runs after the if/else, so for AnnexFullSet types it replaces the else
            // branch's placement. The grid shrinks by both boxes, stacked as PTP, then FullSet,
            // then CmdGroup; with an 80 high FullSet box the example grid becomes 400.
            if (GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch5" || GrdType == "AnnexFullSetSch1")
            {
                groupBoxPTP.Visible = true;
                datagridview1.Height = this.Height - (LblCaption.Height + CmdGroup.Height + 40) - groupBoxPTP.Height - groupBoxFullSet.Height;
                groupBoxPTP.Left = datagridview1.Left;
                groupBoxPTP.Top = datagridview1.Top + datagridview1.Height;
                groupBoxPTP.Width = 666;
                groupBoxFullSet.Left = datagridview1.Left;
                groupBoxFullSet.Top = groupBoxPTP.Top + groupBoxPTP.Height;
                groupBoxFullSet.Width = 666;
                CmdGroup.Left = groupBoxFullSet.Left;
                CmdGroup.Top = groupBoxFullSet.Top + groupBoxFullSet.Height;
                CmdGroup.Width = groupBoxFullSet.Width;

            }
            // The caption is pinned to the top and matched to the grid's final left edge and
            // width.
            LblCaption.Width = datagridview1.Width;
            LblCaption.Top = 1;
            LblCaption.Left = datagridview1.Left;

        }
    }

}
