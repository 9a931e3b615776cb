namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CmdDisplay;
        private System.Windows.Forms.DataGridView GrdSales;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox Chk200809;
        private System.Windows.Forms.CheckBox Chk200910;
        private System.Windows.Forms.CheckBox ChkAll;
        private System.Windows.Forms.RadioButton OptPeriodWise;
        private System.Windows.Forms.RadioButton OptYearWise;
        private System.Windows.Forms.Button CmdExportExcel;
        private System.Windows.Forms.Button CmdTaxDt;
        private System.Windows.Forms.Button CmdPurchase;
        private System.Windows.Forms.Button CmdSales;
        private System.Windows.Forms.DataGridView GrdDetail;
        private System.Windows.Forms.GroupBox GrpSales;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox GrpPurchase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.DataGridView GrdPurchase;
        private System.Windows.Forms.DataGridView GrdDetailPurch;
        private System.Windows.Forms.GroupBox GrpTax;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.DataGridView GrdTax;
        private System.Windows.Forms.DataGridView GrdDetailTax;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox Chk201011;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
