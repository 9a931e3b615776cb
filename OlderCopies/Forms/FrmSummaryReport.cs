/*
 * Shows sales, purchase and tax summaries in six grids: Load sets up their layout through ClsSum,
 * and Display fills them for the chosen years, either period-wise or year-wise. Display then hides
 * each grid's first row, turns off sorting and enables the export and report buttons.
 */
using System;
using System.Windows.Forms;
using ValraNex.Library;
using System.Data.SqlClient;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Layout helper used only by Load to set up the three summary grids and their three detail
        /// grids.
        /// </summary>
        ClsSummaryDesign ClsSum = new ClsSummaryDesign();
        clsCommon obCommon = new clsCommon();
        ClsScheduleMain clsSchMain = new ClsScheduleMain();

        public FrmSummaryReport()
        {
            InitializeComponent();
        }
        private void FrmSummaryReport_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);

            ClsSum.SalesSummary(GrdSales);
            ClsSum.TaxDetailDesign(GrdDetail);

            ClsSum.PurchaseSummary(GrdPurchase);
            ClsSum.TaxDetailDesign(GrdDetailPurch);

            ClsSum.TaxSummary(GrdTax);
            ClsSum.TaxDetailChallanDesign(GrdDetailTax);
                   // Sizes the sales group to fill the outer box less both table panels and a
                   // 35-pixel margin, e.g. 600 - (100 + 50 + 35) = 415.
                   GrpSales.Height = groupBox1.Height - (tableLayoutPanel1.Height + tableLayoutPanel4.Height + 35);
                   GrpSales.Top = tableLayoutPanel1.Height + 20;
                   GrpSales.Width = tableLayoutPanel1.Width;
        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void CmdDisplay_Click(object sender, EventArgs e)
        {
            ClsScheduleMain obScheduleMain = new ClsScheduleMain();

            // With none of the three year boxes checked, only the message is shown and no grid
            // changes.
            if (Chk200809.Checked==false && Chk200910.Checked == false && Chk201011.Checked==false )
            {
                MessageBox.Show("Please Select Year ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // If neither option is checked, no summary is loaded, but the steps below still
                // run.
                if (OptPeriodWise.Checked)
                {
                    SalesSummary();
                    PurchaseSummary();
                    TaxSummary();
                    
                }
                else if (OptYearWise.Checked)
                {                   
                    SalesSummaryYear();                  
                    PurchaseSummaryYear();
                    TaxSummaryYear();                    
                }

                // The first row of each grid is hidden in both modes.
                GrdSales.Rows[0].Visible = false;
                GrdDetail.Rows[0].Visible = false;

                GrdPurchase.Rows[0].Visible = false;
                GrdDetailPurch.Rows[0].Visible = false;

                GrdTax.Rows[0].Visible = false;
                GrdDetailTax.Rows[0].Visible = false;
                
                CmdExportExcel.Enabled = true;
                CmdReport.Enabled = true;
                // Report stays enabled only when nPeriodID is outside 1 to 12, e.g. 0 or 13.
                if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
                {
                    CmdReport.Enabled = false;
                }
                // All six grids are set non-sortable after every display.
                obScheduleMain.SetNonSort(GrdSales);
                obScheduleMain.SetNonSort(GrdDetail);
                obScheduleMain.SetNonSort(GrdPurchase);
                obScheduleMain.SetNonSort(GrdDetailPurch);
                obScheduleMain.SetNonSort(GrdTax);
                obScheduleMain.SetNonSort(GrdDetailTax);
            }
        }
    }
}
