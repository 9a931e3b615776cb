using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
        clsDBConnection obcon = new clsDBConnection();
        ClsSummaryDesign ClsSum = new ClsSummaryDesign();
        clsCommon obCommon = new clsCommon();
        ClsScheduleMain clsSchMain = new ClsScheduleMain();

        public FrmSummaryReport()
        {
            InitializeComponent();
        }

        #region "Events"
        /// <summary>
        /// Grids get their column layout here, before any Display click fills them.
        /// </summary>
        private void FrmSummaryReport_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);

            ClsSum.SalesSummary(GrdSales);
            ClsSum.TaxDetailDesign(GrdDetail);
            
            ClsSum.PurchaseSummary(GrdPurchase);
            ClsSum.TaxDetailDesign(GrdDetailPurch);
            
            ClsSum.TaxSummary(GrdTax);
            ClsSum.TaxDetailChallanDesign(GrdDetailTax);
         
            //------------Formsetting of Group Sales
            GrpSales.Height = groupBox1.Height - (tableLayoutPanel1.Height + tableLayoutPanel4.Height + 35);
            GrpSales.Top = tableLayoutPanel1.Height + 20;
            GrpSales.Width = tableLayoutPanel1.Width;
            //----------------------------------
            if (Program.MdiObj.tsFYear.Text == Chk200809.Text)
            {
                Chk200809.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == Chk200910.Text)
            {
                Chk200910.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == Chk201011.Text)
            {
                Chk201011.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == chk201112.Text)
            {
                chk201112.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == chk201213.Text)
            {
                chk201213.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == chk201314.Text)
            {
                chk201314.Checked = true;
            }
            if (Program.MdiObj.tsFYear.Text == chk201415.Text)
            {
                chk201415.Checked = true;
            }
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdDisplay_Click(object sender, EventArgs e)
        {
            ClsScheduleMain clsScheduleMain = new ClsScheduleMain();
            // At least one year box must be ticked. Otherwise the user is warned and nothing is
            // filled, and export and report keep their current state.
            if (Chk200809.Checked == false && Chk200910.Checked == false && Chk201011.Checked == false
                && chk201112.Checked == false && chk201213.Checked == false && chk201314.Checked == false
                && chk201415.Checked == false)
            {
                MessageBox.Show("Please Select Year ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // If neither period-wise nor year-wise is checked, no grid is filled, but the rows
                // are still hidden and the buttons enabled.
                if (OptPeriodWise.Checked)
                {
                    //********Sales Summary
                    SalesSummary();
                    //---------Purchase Summary
                    PurchaseSummary();
                    //------------Tax Payment Summary
                    TaxSummary();
                }
                else if (OptYearWise.Checked)
                {
                    SalesSummaryYear();

                    //---------Purchase Summary

                    PurchaseSummaryYear();
                    //------------Tax Payment Summary
                    TaxSummaryYear();
                }

                // Row 0 of each grid is hidden after filling. Rows[0] throws if a summary left a
                // grid with no rows, so each fill must produce at least one row.
                // Under Mono, a grid first shown after row 0 is hidden, with only the new row below it,
                // takes a cell of a detached copy of that row as its current cell, and closing the
                // screen then fails; the purchase and tax detail grids, not shown yet, are created here.
                IntPtr vHandle = GrdDetailPurch.Handle;
                vHandle = GrdDetailTax.Handle;
                GrdSales.Rows[0].Visible = false;
                GrdDetail.Rows[0].Visible = false;

                GrdPurchase.Rows[0].Visible = false;
                GrdDetailPurch.Rows[0].Visible = false;

                GrdTax.Rows[0].Visible = false;
                GrdDetailTax.Rows[0].Visible = false;

                CmdExportExcel.Enabled = true;
                CmdReport.Enabled = true;

                // Period IDs 1 to 12 turn the report action back off. It was enabled just above,
                // so this check must come after that line.
                if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
                {
                    CmdReport.Enabled = false;
                }

                // Sorting is turned off only after the grids are filled. Sorting would move the
                // hidden row 0 and break the row order the summaries build.
                clsScheduleMain.SetNonSort(GrdSales);
                clsScheduleMain.SetNonSort(GrdDetail);

                clsScheduleMain.SetNonSort(GrdPurchase);
                clsScheduleMain.SetNonSort(GrdDetailPurch);

                clsScheduleMain.SetNonSort(GrdTax);
                clsScheduleMain.SetNonSort(GrdDetailTax);
                
            }
        }
        #endregion


    }
}
