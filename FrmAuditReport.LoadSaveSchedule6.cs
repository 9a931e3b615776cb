/*
 * Shows an audit-report screen for one tax schedule, picked by vSchType, as a tree of sections
 * beside a shared grid. On load the form styles the grid, rewrites stray rule codes in
 * tblTableRateData and fills only the chosen schedule's tree. For Schedule 6, selecting a node
 * sets GrdType, rearranges the buttons, builds the grid columns through ClsScheduleMain and
 * reloads the stored rows. Clicking a node in any tree saves that section: the savesch1 to
 * savesch6 switches map node names to save routines. GrdType, the detail-link fields and the
 * button layout are shared state that each Schedule 6 selection resets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using System.Data.OleDb;

namespace ValraNex {
    public partial class FrmAuditReport : Form {
        /// <summary>
        /// Schedule key such as "Schedule1" to "Schedule6"; Form1_Load reads it to pick which tree
        /// to fill and show, so it must be set before the form loads.
        /// </summary>
        public string vSchType = "";
        /// <summary>
        /// Database helper; ChangeRecord runs its SQL update through this instance.
        /// </summary>
        clsDBConnection od = new clsDBConnection();
        ClsScheduleMain oScn = new ClsScheduleMain();
        clsCommon oc1 = new clsCommon();
        /// <summary>
        /// Key of the section now in the grid: the selected node name, with AnnexT appended when
        /// AnnexT is "AnnXHI". Report visibility and the caption title are looked up by this key.
        /// </summary>
        public string GrdType = "";
        public bool vImportSch = true;
        /// <summary>
        /// Grid row, left offset and extra pixel offset of the details link, recorded when the
        /// Schedule 6 computation section is shown.
        /// </summary>
        public int nDetailRow = 0, nDetailLeft = 0, nAddlHeight = 0;
        /// <summary>
        /// Cleared on every Schedule 6 selection and set only while the details link is placed over
        /// the grid.
        /// </summary>
        public bool bDetailVisible = false;
        OleDbConnection objConexionExcel = new OleDbConnection();

        public FrmAuditReport() {
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters: the grid is styled and every tree hidden first, then ChangeRecord
        /// normalises stored rule codes before any tree is filled. Only then is one tree made
        /// visible.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            clsCommon.setFormInitilize(this);
            datagridview1.ReadOnly = false;
            datagridview1.AutoGenerateColumns = true;
            datagridview1.EnableHeadersVisualStyles = true;
            datagridview1.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;
            datagridview1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridview1.ColumnHeadersDefaultCellStyle.Font = new Font(datagridview1.Font, FontStyle.Bold);
            datagridview1.AllowUserToAddRows = true;
            datagridview1.AllowUserToOrderColumns = false;
            datagridview1.MultiSelect = true;
            datagridview1.RowHeadersVisible = false;
            datagridview1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            TVSch1.BackColor = CmdGroup.BackColor;
            TVSch2.BackColor = CmdGroup.BackColor;
            TVSch3.BackColor = CmdGroup.BackColor;
            TVSch4.BackColor = CmdGroup.BackColor;
            TVSch5.BackColor = CmdGroup.BackColor;
            TVSch6.BackColor = CmdGroup.BackColor;
            // All four amount boxes start at "0" rather than empty.
            txtNetPurchaseVal.Text = "0";
            txtSetoffNPV.Text = "0";
            txtTaxAmount.Text = "0";
            txtSetOffTaxAmount.Text = "0";
            // Every tree starts hidden so that at most one, the one matching vSchType, is shown
            // below.
            TVSch1.Visible = false;
            TVSch2.Visible = false;
            TVSch3.Visible = false;
            TVSch4.Visible = false;
            TVSch5.Visible = false;
            TVSch6.Visible = false;
            TVSch1.Left = 0;
            ChangeRecord();
            
            ClsScheduleMain oSch = new ClsScheduleMain();

            // When AnnexT is "AnnXCD" or "AnnXHI", only Schedule1 and Schedule6 have non-audit
            // trees, and the reason label is hidden. Any other vSchType in this branch leaves
            // every tree hidden.
            if (AnnexT == "AnnXCD" || AnnexT=="AnnXHI") {
                LblReason.Visible = false;
                switch (vSchType) {
                    case "Schedule1":
                        oSch.FillSchNonAudit(TVSch1);
                        TVSch1.Top = 0;
                        TVSch1.Left = 0;
                        // The tree fills the form height less the label height and a 10 px margin,
                        // and the sum label sits the same distance above the tree's bottom. For
                        // example, a form height of 600 and a label height of 20 give a tree
                        // height of 570 and a label top of 540.
                        TVSch1.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch1.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch1.Width;
                        TVSch1.Visible = true;
                        // Selecting the first child of the first root node needs the fill call to
                        // have built at least one root with a child; an empty collection throws on
                        // the index. For Schedule6 the selection also raises TVSch6_AfterSelect,
                        // which builds the grid.
                        TVSch1.SelectedNode = TVSch1.Nodes[0].Nodes[0];
                        break;
                    case "Schedule6":
                        oSch.FillSch6NonAudit(TVSch6);
                        TVSch6.Top = 0;
                        TVSch6.Left = 0;
                        TVSch6.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch6.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch6.Width;
                        TVSch6.Visible = true;
                        TVSch6.SelectedNode = TVSch6.Nodes[0].Nodes[0];
                        break;
                }
            } else {
                // Audit mode: the reason label is shown and each of Schedule1 to Schedule6 uses
                // its full tree. An unknown vSchType shows no tree.
                LblReason.Visible = true;
                switch (vSchType) {
                    case "Schedule1":
                        oSch.FillSch1(TVSch1);
                        TVSch1.Top = 0;
                        TVSch1.Left = 0;
                        TVSch1.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch1.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch1.Width;
                        TVSch1.Visible = true;
                        TVSch1.SelectedNode = TVSch1.Nodes[0].Nodes[0];
                        break;
                    case "Schedule2":
                        oSch.FillSch2(TVSch2);
                        TVSch2.Top = 0;
                        TVSch2.Left = 0;
                        TVSch2.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch2.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch2.Width;
                        TVSch2.Visible = true;
                        TVSch2.SelectedNode = TVSch2.Nodes[0].Nodes[0];
                        break;
                    case "Schedule3":
                        oSch.FillSch3(TVSch3);
                        TVSch3.Top = 0;
                        TVSch3.Left = 0;
                        TVSch3.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch3.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch3.Width;
                        TVSch3.Visible = true;
                        TVSch3.SelectedNode = TVSch3.Nodes[0].Nodes[0];
                        break;
                    case "Schedule4":
                        oSch.FillSch4(TVSch4);
                        TVSch4.Top = 0;
                        TVSch4.Left = 0;
                        TVSch4.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch4.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch4.Width;
                        TVSch4.Visible = true;
                        TVSch4.SelectedNode = TVSch4.Nodes[0].Nodes[0];
                        break;
                    case "Schedule5":
                        oSch.FillSch5(TVSch5);
                        TVSch5.Top = 0;
                        TVSch5.Left = 0;
                        TVSch5.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch5.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch5.Width;
                        TVSch5.Visible = true;
                        TVSch5.SelectedNode = TVSch5.Nodes[0].Nodes[0];
                        break;
                    case "Schedule6":
                        oSch.FillSch6(TVSch6);
                        TVSch6.Top = 0;
                        TVSch6.Left = 0;
                        TVSch6.Height = this.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Top = TVSch6.Height - (LblSumDisplay.Height + 10);
                        LblSumDisplay.Left = 0;
                        LblSumDisplay.Width = TVSch6.Width;
                        TVSch6.Visible = true;
                        TVSch6.SelectedNode = TVSch6.Nodes[0].Nodes[0];
                        break;
                }
            }
        }
        /// <summary>
        /// Resets the node colour and saves the section under the selected node by passing its name
        /// to savesch1. RTBAmtSetOff is hidden first.
        /// </summary>
        private void TVSch1_Click(object sender, EventArgs e) {
            TVSch1.SelectedNode.ForeColor = Color.Black;
            RTBAmtSetOff.Visible = false;
            savesch1(TVSch1.SelectedNode.Name, false);
        }
       
         /// <summary>
         /// Maps a Schedule 1 node name to the routine that writes its grid back. Several names
         /// share one routine, for example every annex and set-off node uses SavetblTableRateData.
         /// A name with no case saves nothing. The cases with an AnnXCD suffix match only names
         /// that already carry that suffix.
         /// </summary>
         private void savesch1(string vstr,bool vmsg) {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule1":
                case "TurnoverofPurchaseSchedule1":
                case "ComputationOfTaxPayableSchedule1":
                    SaveTblTable();
                    break;
                case "TaxPayableSchedule1":
                    SavetblTableRateData();
                    break;
                case "TBAmtPaidSch1":
                    SavetbltblTblChallanData();
                    break;
                case "TBRAOSch1":
                    SavetbltblTblRAOData();
                    break;
                case "TBTDSSch1":
                    SaveTblTDSData();
                    break;
                case "TBTDSSch1AnnXCD":
                    SaveTblTDSData();
                    break;
                case "cReduction":
                    SaveTblcReduction();
                    break;
                case "DeterminationTOSch1":
                    SaveTblBalanceSheet();
                    break;
                case "Annex1Sch1":
                case "Annex2Sch1":
                case "Annex3Sch1":
                case "Annex4Sch1":
                case "Annex5Sch1":
                case "AmtSetoff":
                 case "AnnexFullSetSch1":
                    SavetblTableRateData();
                    break;
                case "AnnexC":
                case "AnnexCAnnXCD":
                    SaveAnnexCSch();
                    break;
            }
        }
        /// <summary>
        /// Unlike the other tree click handlers, this one leaves RTBAmtSetOff as it is before
        /// saving through savesch2.
        /// </summary>
        private void TVSch2_Click(object sender, EventArgs e) {
            TVSch2.SelectedNode.ForeColor = Color.Black;
            savesch2(TVSch2.SelectedNode.Name,false);
        }
          /// <summary>
          /// Schedule 2 dispatch. It differs from Schedule 1 in routing its set-off node to
          /// SavetblTableRateDataSetoff and its rate-wise breakup to SavetblTableRateData.
          /// Unmatched names save nothing.
          /// </summary>
          private void savesch2(string vstr,bool vmsg) {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule2":
                case "TurnoverofPurchaseSchedule2":
                case "ComputationSch2":
                    SaveTblTable();
                    break;
                case "TaxPayableSchedule2":
                case "TaxRatewiseBreakupSch2":
                    SavetblTableRateData();
                    break;
                case "SetoffClaimedSch2":
                    SavetblTableRateDataSetoff();
                    break;
                case "TBAmtPaidSch2":
                    SavetbltblTblChallanData();
                    break;
                case "TBRAOSch2":
                    SavetbltblTblRAOData();
                    break;
                case "TBTDSSch2":
                    SaveTblTDSData();
                    break;
                case "DeterminationTOSch2":
                     SaveTblBalanceSheet();
                    break;
                case "Annex1Sch2":
                case "Annex2Sch2":
                case "Annex3Sch2":
                case "Annex4Sch2":
                case "Annex5Sch2":
                case "AmtSetoffSch2":
                case "AnnexFullSetSch2":
                    SavetblTableRateData();
                    break;
                case "AnnexCSch2":
                    SaveAnnexCSch();
                    break;
            }
        }
     
        private void TVSch3_Click(object sender, EventArgs e) {
            TVSch3.SelectedNode.ForeColor = Color.Black;
            RTBAmtSetOff.Visible = false;
            savesch3(TVSch3.SelectedNode.Name,false);
        }
         /// <summary>
         /// Schedule 3 dispatch. Its net-turnover computation variants and composition node all
         /// save through SaveTblTable, like the other summary tables.
         /// </summary>
         private void savesch3(string vstr,bool vmsg) {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule3":
                case "ComputationofNetTurnover96G":
                case "ComputationofNetTurnover96F":
                case "TurnoverofPurchaseSchedule3":
                case "ComputationOfTaxPayableSchedule3":
                case "NTCompositionSch3":
                    SaveTblTable();
                    break;
                case "TaxPayableSchedule3":
                    SavetblTableRateData();
                    break;
                case "TBAmtPaidSch3":
                    SavetbltblTblChallanData();
                    break;
                case "TBRAOSch3":
                    SavetbltblTblRAOData();
                    break;
                case "TBTDSSch3":
                    SaveTblTDSData();
                    break;
                case "DeterminationTOSch3":
                    SaveTblBalanceSheet();
                    break;
                case "cReductionSch3":
                    SaveTblcReduction();
                    break;
                case "Annex1Sch3":
                case "Annex2Sch3":
                case "Annex3Sch3":
                case "Annex4Sch3":
                case "Annex5Sch3":
                case "AmtSetoffSch3":
                case "AnnexFullSetSch3":
                    SavetblTableRateData();
                    break;
                case "AnnexCSch3":
                    SaveAnnexCSch();
                    break;
            }
        }
        private void TVSch4_Click(object sender, EventArgs e) {
            TVSch4.SelectedNode.ForeColor = Color.Black;
            RTBAmtSetOff.Visible = false;
            savesch4(TVSch4.SelectedNode.Name,false);
        }
            /// <summary>
            /// Schedule 4 dispatch, the widest. The CQBUR nodes save as plain tables, the CQBa and
            /// CQBb nodes as rate data, the ECDetail nodes as benefits, the BenefitUR nodes as
            /// set-off rate data and EC8Repayment as repayment data.
            /// </summary>
            private void savesch4(string vstr,bool vmsg)             {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule4":
                case "ComputationOfTurnoverofPurchaseSch4":
                case "CompTaxPayableSchedule4":
                case "CQBUR78816":
                case "CQBUR78817":
                case "CQBUR78818":
                    SaveTblTable();
                    break;
                case "TaxPayableEligibleSale":
                case "CQBa6":
                case "CQBa7":
                case "CQBa8":
                case "CQBb6":
                case "CQBb7":
                case "CQBb8":
                    SavetblTableRateData();
                    break;
                case "TaxPayableOthers":
                    SavetblTableRateData();
                    break;
                case "TBAmtPaidSch4":
                    SavetbltblTblChallanData();
                    break;
                case "cReductionSch4":
                    SaveTblcReduction();
                    break;
                case "TBRAOSch4":
                    SavetbltblTblRAOData();
                    break;
                case "TBTDSSch4":
                    SaveTblTDSData();
                    break;
                case "ECDetail6":
                case "ECDetail7":
                case "ECDetail8":
                    SavetblTableBenefits();
                    break;
                case "BenefitUR816":
                case "BenefitUR817":
                case "BenefitUR818":
                    SavetblTableRateDataSetoff();
                    break;
                case "EC8Repayment":
                    SavetbltblTblRepaymentData();
                    break;
                case "DeterminationTOSch4":
                    SaveTblBalanceSheet();
                    break;
                case "AnnexCSch4":
                    SaveAnnexCSch();
                    break;
                case "Annex1Sch4":
                case "Annex2Sch4":
                case "Annex3Sch4":
                case "Annex4Sch4":
                case "Annex5Sch4":
                case "AmtSetoffSch4":
                case "AnnexFullSetSch4":
                    SavetblTableRateData();
                    break;
            }
        }
         /// <summary>
         /// This click hides the set-off box and saves the selected section through savesch5.
         /// </summary>
         private void TVSch5_Click(object sender, EventArgs e) {
            TVSch5.SelectedNode.ForeColor = Color.Black;
            RTBAmtSetOff.Visible = false;
            savesch5(TVSch5.SelectedNode.Name,false);
        }
            /// <summary>
            /// Schedule 5 dispatch. The key "TaxPayableSchedule6" is matched here and is the only
            /// case that saves through SavetblTableRatePayData.
            /// </summary>
            private void savesch5(string vstr,bool vmsg) {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule5":
                case "PurchaseEligible":
                case "ComputationOfTaxPayableSchedule5":
                    SaveTblTable();
                    break;
                case "TaxPayableSchedule6":
                    SavetblTableRatePayData();
                    break;
                case "TBAmtPaidSch5":
                    SavetbltblTblChallanData();
                    break;
                case "TBRAOSch5":
                    SavetbltblTblRAOData();
                    break;
                case "TBTDSSch5":
                    SaveTblTDSData();
                    break;
                case "cReductionSch5":
                    SaveTblcReduction();
                    break;
                case "Annex1Sch5":
                case "Annex2Sch5":
                case "Annex3Sch5":
                case "Annex4Sch5":
                case "Annex5Sch5":
                case "AmtSetoffSch5":
                case "AnnexFullSetSch5":
                    SavetblTableRateData();
                    break;
                case "DeterminationTOSch5":
                    SaveTblBalanceSheet();
                    break;
                case "AnnexCSch5":
                    SaveAnnexCSch();
                    break;
            }
        }
        
         /// <summary>
         /// Resets the maroon colour that TVSch6_AfterSelect gave the node, then saves the selected
         /// section through savesch6.
         /// </summary>
         private void TVSch6_Click(object sender, EventArgs e) {
            TVSch6.SelectedNode.ForeColor = Color.Black;
            RTBAmtSetOff.Visible = false;
            savesch6(TVSch6.SelectedNode.Name,false);
        }
            /// <summary>
            /// Schedule 6 dispatch. Both sales-taxable nodes save rate data, and the supported
            /// sales and consignment nodes, with or without the AnnXHI suffix, save through
            /// SavetbltblTableForm. Annex and TDS names have no case here, so clicking them saves
            /// nothing.
            /// </summary>
            private void savesch6(string vstr,bool vmsg) {
            switch (vstr) {
                case "NetTurnoverofSalesLiableSchedule6":
                case "ComputationOfTaxPayableSchedule6":
                    SaveTblTable();
                    break;
                case "SalesTaxable81":
                    SavetblTableRateData();
                    break;
                case "SalesTaxable82":
                    SavetblTableRateData();
                    break;
                case "TBAmtPaidSch6":
                    SavetbltblTblChallanData();
                    break;
                case "TBRAOSch6":
                    SavetbltblTblRAOData();
                    break;
                case "DeterminationTOSch6":
                    SaveTblBalanceSheet();
                    break;
                case "SalesSupported":
                    SavetbltblTableForm();
                    break;
                case "ConsignSupported":
                    SavetbltblTableForm();
                    break;
                case "ConsignSupportedAnnXHI":
                    SavetbltblTableForm();
                    break;
                case "SalesSupportedAnnXHI":
                    SavetbltblTableForm();
                    break;
                    
            }
        }
            
        /// <summary>
        /// Hide list for the Report button. TVSch6_AfterSelect makes the button visible just before
        /// calling this, so the listed grid types end with it hidden and every other key keeps it
        /// shown.
        /// </summary>
        private void ShowReportBtnSch6(string vGrdType) {
            switch (vGrdType) {
                case "Annex1Sch6":
                case "Annex2Sch6":
                case "Annex3Sch6":
                case "TBTDSSch6":
                case "TBAmtPaidSch6":
                case "TBRAOSch6":
                case "SalesSupported":
                case "ConsignSupported":
                case "DeterminationTOSch6":
                case "AnnexJSch6":
                case "ConsignSupportedAnnXHI":
                case "SalesSupportedAnnXHI":
                    CmdPrint.Visible = false;
                    break;
            }

        }


        /// <summary>
        /// Runs on each Schedule 6 selection in four stages: reset the controls, compute GrdType,
        /// lay out the import and close buttons by node name, then build and fill the grid. The
        /// grid stage runs last, so its button positions override those set earlier.
        /// </summary>
        private void TVSch6_AfterSelect(object sender, TreeViewEventArgs e) {
            // Maroon marks the node being viewed; the click handler turns it back to black when
            // the section is saved.
            TVSch6.SelectedNode.ForeColor = Color.Maroon;
            CmdImport.Visible = false;
            LnkDetails1.Visible = false;
            label1.Visible = false;
            CmdAnenxureK.Visible = false;
            CmdPrint.Text = "&Report";
            CmdImportTDS.Visible = false;
            // With AnnXHI the key gains the suffix, for example "SalesSupported" becomes
            // "SalesSupportedAnnXHI". Report visibility and the caption title both use this
            // suffixed key.
            if (AnnexT == "AnnXHI") {
                GrdType = TVSch6.SelectedNode.Name + AnnexT;
            } else {
                GrdType = TVSch6.SelectedNode.Name;
            }
            CmdPrint.Visible = true;
            bDetailVisible = false;
            ShowReportBtnSch6(GrdType);
            // An unnamed node skips the button layout but still reaches the grid switch below,
            // which matches no case for it.
            if (TVSch6.SelectedNode.Name != "") {
                SetLableHide();
                
                if (AnnexT == "AnnXHI") {
                    GrdType = TVSch6.SelectedNode.Name + AnnexT;
                } else {
                    GrdType = TVSch6.SelectedNode.Name;
                }
                // Annex and TDS sections hide both import buttons, and Close takes the place of
                // the return-import button.
                if (TVSch6.SelectedNode.Name == "Annex1Sch6" || TVSch6.SelectedNode.Name == "Annex2Sch6" || TVSch6.SelectedNode.Name == "Annex3Sch6" || TVSch6.SelectedNode.Name == "TBTDSSch6") {
                    cmdclose.Left = cmdimportasperreturn.Left;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;

                } else if (TVSch6.SelectedNode.Name == "TBAmtPaidSch6" || TVSch6.SelectedNode.Name == "TBRAOSch6") {
                    cmdclose.Left = cmdimportasperreturn.Left;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = true;

                } else if (TVSch6.SelectedNode.Name == "SalesSupported" || TVSch6.SelectedNode.Name == "ConsignSupported" || TVSch6.SelectedNode.Name == "DeterminationTOSch6") {
                    cmdclose.Left = cmdimportasperreturn.Left;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;

                } else if (TVSch6.SelectedNode.Name == "SalesTaxable81" || TVSch6.SelectedNode.Name == "SalesTaxable82") {
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = true;
                    cmdimportasperreturn.Width = 180;
                    cmdimportasperreturn.Text = "Import as Per Return/Audit";
                    cmdclose.Left = cmdimportasaudit.Left + 35;

                }
                else {
                    cmdimportasperreturn.Width = 141;
                    cmdimportasperreturn.Text = "Import as Per Return";
                    // Default layout: Close sits 10 px to the right of the audit-import button,
                    // and both import buttons are shown.
                    cmdclose.Left = cmdimportasaudit.Left + cmdimportasaudit.Width + 10;
                    cmdimportasaudit.Visible = true;
                    cmdimportasperreturn.Visible = true;
                }
            }

            ClsScheduleMain oSch = new ClsScheduleMain();

            // Each case defines the grid columns through ClsScheduleMain before loading saved
            // rows, so the fill routines find the columns they expect.
            switch (TVSch6.SelectedNode.Name) {
                case "NetTurnoverofSalesLiableSchedule6":
                    oSch.NetTurnoverofSalesLiableSchedule6(datagridview1);
                    FilldataFromTblTable();
                    break;
                case "SalesTaxable81":
                    oSch.SalesTaxableUS81(datagridview1);
                    // Merged-header setup is keyed by GrdType, so under AnnXHI the suffixed key is
                    // passed.
                    setmergefield(GrdType);
                    FilldataFromTblRateDataSch6_1();
                    // Every row whose ninth cell (index 8) is still empty after the fill gets the
                    // default "8(1)". The grid must therefore have at least nine columns, and
                    // Rows.Count includes the new-row placeholder, since adding rows is allowed.
                    for (int i = 0; i < datagridview1.Rows.Count; i++) {
                        if (Convert.ToString(datagridview1.Rows[i].Cells[8].Value) == "") {
                            datagridview1.Rows[i].Cells[8].Value = "8(1)";
                        }
                    }
                    break;
                case "SalesTaxable82":
                    oSch.SalesTaxableUS82(datagridview1);
                    setmergefield(GrdType);
                  FilldataFromTblRateDataSch6_2();
                    break;
                case "ComputationOfTaxPayableSchedule6":
                    // Places the details link over grid row 13. TopPos(13) sums the heights of
                    // rows 0 to 13, which requires at least 14 rows, and adds 6 px. With 22 px
                    // rows that gives 14 × 22 + 6 = 314. The link sits 200 px right of column 1's
                    // width.
                    oSch.ComputationOfTaxPayableSchedule6(datagridview1);
                    FilldataFromTblTable();
                    LnkDetails1.Visible = true;
                    LnkDetails1.BackColor = Color.Beige;
                    LnkDetails1.Top = this.TopPos(13) + 6;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    // Records the row, the extra offset and the left edge so the link position can
                    // be recomputed from the same values.
                    nDetailRow = 13;
                    nAddlHeight = 6;
                    nDetailLeft = LnkDetails1.Left;
                    bDetailVisible = true;
                    break;
                case "TBAmtPaidSch6":
                    oSch.AmountPaid(datagridview1, vSchType);
                    // Close moves 5 px right of the audit-import button, replacing the position
                    // set in the layout stage.
                    cmdclose.Left = cmdimportasaudit.Left + 5;
                    FilldataFromTblChallanData();
                    break;
                case "TBRAOSch6":
                    oSch.RAODetail(datagridview1);
                    cmdclose.Left = cmdimportasaudit.Left + 5;
                    FillDataTblRAOData();
                    break;
                case "SalesSupported":
                    CmdImport.Visible = true;
                    // The import button follows the save button's width. With a save width of 100,
                    // Import gets left 104 and Close gets left 100 + 104 + 60 = 264. Unlike
                    // ConsignSupported, this case also shows label1.
                    CmdImport.Left = cmdsave.Width + 4;
                    CmdImport.Width = 120;
                    cmdclose.Left = cmdsave.Width + CmdImport.Left + 60;
                    CmdImport.Visible = true;
                    label1.Visible = true;
                    oSch.salessupported(datagridview1);
                    FillDatatblTableForm();
                    break;
                case "ConsignSupported":
                    CmdImport.Visible = true;
                    CmdImport.Left = cmdsave.Width + 4;
                    CmdImport.Width = 120;
                    cmdclose.Left = cmdsave.Width + CmdImport.Left + 60;
                    oSch.Consignsupported(datagridview1);
                    FillDatatblTableForm();
                    break;
                case "DeterminationTOSch6":
                    oSch.DeterminationTO(datagridview1);
                    CmdAnenxureK.Visible = true;
                    // The Annexure K button sits right after Save, Close sits right after it, and
                    // both import buttons are hidden again.
                    CmdAnenxureK.Left = cmdsave.Width + cmdsave.Left;
                    cmdclose.Left = CmdAnenxureK.Width + CmdAnenxureK.Left;
                    cmdimportasaudit.Visible = false;
                    cmdimportasperreturn.Visible = false;
                    FillTblBalanceSheet();
                    break;
                case "AnnexJSch6":
                    // The static grid type is set before the form is created, so the new Frm801
                    // instance sees "AnnexJSch6". No grid is built here for this node.
                    Frm801.vTypeGrd = "AnnexJSch6";
                    clsCommon.funOpenForm(new Frm801(), false,true);
                    break;
            }
            // Runs for every node, including unmatched ones: disables column sorting and sets the
            // caption from the title looked up by GrdType.
            oSch.SetNonSort(datagridview1);
            LblCaption.Text = oSch.GrdTitle(GrdType);
        }
        /// <summary>
        /// Returns the pixel offset of the bottom of row nTopPos from the top of the first row,
        /// counting rows 0 to nTopPos inclusive. An index at or beyond the row count throws from
        /// the Rows indexer.
        /// </summary>
        private int TopPos(int nTopPos) {
            int nPos = 0;
            for (int i = 0; i <= nTopPos; i++) {
                nPos += datagridview1.Rows[i].Height;
            }
            return nPos;
        }

        /// <summary>
        /// Sums the heights of rows nStartPos to nTopPos, both ends included. It returns 0 when
        /// nStartPos is greater than nTopPos, because the loop never runs.
        /// </summary>
        private int TopPosFromTo(int nStartPos, int nTopPos) {
            int nPos = 0;
            for (int i = nStartPos; i <= nTopPos; i++) {
                nPos += datagridview1.Rows[i].Height;
            }
            return nPos;
        }
         /// <summary>
         /// Rewrites every stored rule code that is not in the accepted list to '53(1)', so the
         /// rate grids only meet known rules. Empty codes are excluded by the last condition, and
         /// NULL codes fail both SQL tests and are left unchanged. Because it runs on every load,
         /// imported rows with other codes are overwritten permanently.
         /// </summary>
         private void ChangeRecord() {
           od.exeSQLQuery("Update tblTableRateData Set cRule ='53(1)' where cRule Not in ('53(1)','53(1A)','53(2)','53(3)(a)','53(3)(b)','53(4)','53(5)','53(6)(a)','53(6)(b)','53(7)','53(7)(A)','53(1)','53(7)(B)','53(10)') and cRule <> ''");
        }

    
    }
}
