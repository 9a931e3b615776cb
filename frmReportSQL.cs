/*
 * A Windows Forms screen that shows the firm's form number, period and TIN, lets the user run the
 * SQL text in a box and view the result in a grid, and launches a set of register reports. Each
 * report button sets fields on one of the register objects held by the form, calls ShowReport on
 * it, and then opens a frmReport window under the same MDI parent with a fixed .xls file name. The
 * register objects are created once with the form and reused, so values set by one button stay
 * until another button overwrites them. The clsfirm given to the constructor supplies the period
 * and identifiers read on load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Office.Interop;
using System.Web;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    public partial class frmReportSQL : Form
    {
        /// <summary>
        /// Set only by the constructor; the load handler reads its FromDate, ToDate, FormNo and
        /// TINNo, so it must be non-null before the form is shown.
        /// </summary>
        clsfirm of;
        clsDataBase ob = new clsDataBase();
        /// <summary>
        /// Shared across clicks; s8, for example, is used by three buttons, and each one reassigns
        /// all five of its fields before calling ShowReport.
        /// </summary>
        clsS1OutputRegister s1 = new clsS1OutputRegister();
        clsS1_7OutputRegister s17 = new clsS1_7OutputRegister();
        clsS7OutputRegister s7 = new clsS7OutputRegister();
        clsS8OutputRegister s8 = new clsS8OutputRegister();
        clsS8IOutputRegister s8I = new clsS8IOutputRegister();
        clsS5OutputRegister s5 = new clsS5OutputRegister();
        public frmReportSQL(clsfirm nof)
        {           
            of = nof;
            InitializeComponent();
        }

        private void frmReportSQL_Load(object sender, EventArgs e)
        {
            // Two selects that differ only in the cFormC filter ('Against Form C' and 'Without
            // Form C') are joined by union, which also drops duplicate rows. Both filter by the
            // month and year of FromDate only; ToDate plays no part. Both also keep only cSTType
            // 'O' rows whose account state code is not 27. The numbers are concatenated straight
            // into the text.
            txtSQL.Text = @"select tblBill.nBillNo,tblStockTransfer.cFormNo,tblBill.cFormC,tblBill.nBillAMt as Amt,tblBill.nTaxAmt from tblStockTransfer inner join tblBill on tblBill.cBillType = tblStockTransfer.cSTType and tblBill.cBillNo = tblStockTransfer.cBillNo inner join tblAccountMaster on tblAccountMaster.nAccountId = tblStockTransfer.nAccountType where Month(tblStockTransfer.dSTDate) = " + of.FromDate.Month + " and Year(tblStockTransfer.dSTDate) = " + of.FromDate.Year + " and cSTType = 'O' and tblAccountMaster.nStateCode <> 27 and cFormC = 'Against Form C' union select tblBill.nBillNo,tblStockTransfer.cFormNo,tblBill.cFormC,tblBill.nBillAMt as Amt,tblBill.nTaxAmt from tblStockTransfer inner join tblBill on tblBill.cBillType = tblStockTransfer.cSTType and tblBill.cBillNo = tblStockTransfer.cBillNo inner join tblAccountMaster on tblAccountMaster.nAccountId = tblStockTransfer.nAccountType where Month(tblStockTransfer.dSTDate) = " + of.FromDate.Month + " and Year(tblStockTransfer.dSTDate) = " + of.FromDate.Year + " and cSTType = 'O' and tblAccountMaster.nStateCode <> 27 and cFormC = 'Without Form C'";
            lblFormNo.Text = of.FormNo;
            // Shown as day, abbreviated month name and four-digit year.
            lblFromDate.Text = of.FromDate.ToString("dd-MMM-yyyy");
            lblToDate.Text = of.ToDate.ToString("dd-MMM-yyyy");
            lblTINNo.Text = of.TINNo;
        }

        private void cmdExecute_Click(object sender, EventArgs e)
        {
            // Runs whatever is in txtSQL at click time, including user edits, and binds the grid
            // to the first table of the result; a result with no tables makes Tables[0] throw.
            using (DataSet ds = ob.getDataset(txtSQL.Text))
            {
                dgv.DataSource = ds;
                dgv.DataMember = ds.Tables[0].TableName;
                Cursor = Cursors.Default;
            }        
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Compared with cmdButton2, this uses Form A-1A, bill type S1A, RType "R" and its own
            // report name. OStateCode is taken from txtState exactly as typed.
            s1.FormNo = "A-1A";
            s1.BillType = "S1A";
            s1.CommCode = "2-Pvt.";
            s1.CFormType = "Against Form C";
            s1.OStateCode = txtState.Text;
            s1.RStateCode = "-";
            s1.RType = "R";
            s1.ReportName = "29_A1A_RO_C";
            s1.ShowReport();

            frmReport obrpt = new frmReport("29_A1A_RO_C.xls");
            // Makes the report window a child of the same MDI container as this form; if this form
            // has no MDI parent, the report opens as a top-level window.
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void cmdButton2_Click(object sender, EventArgs e)
        {
            // The same register and field values as button1, except Form A-1, bill type S1, RType
            // "D" and a different report name.
            s1.FormNo = "A-1";
            s1.BillType = "S1";
            s1.CommCode = "2-Pvt.";
            s1.CFormType = "Against Form C";
            s1.OStateCode = txtState.Text;
            s1.RStateCode = "-";
            s1.RType = "D";
            s1.ReportName = "29_A1A_DGSRE";
            s1.ShowReport();

            frmReport obrpt = new frmReport("29_A1A_DGSRE.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // s17 holds the Without Form C register. button2 sets the same values except RType "D"
            // and the report name 29_A1B_DGS.
            s17.FormNo = "A-1B";
            s17.BillType = "S1B";
            s17.CommCode = "2-Pvt.";
            s17.CFormType = "Without Form C";
            s17.OStateCode = txtState.Text;
            s17.RStateCode = "-";
            s17.RType = "R";
            s17.ReportName = "29_A1B_RO_NC";
            s17.ShowReport();

            frmReport obrpt = new frmReport("29_A1B_RO_NC.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();

        }

        private void button2_Click(object sender, EventArgs e)
        {
            s17.FormNo = "A-1B";
            s17.BillType = "S1B";
            s17.CommCode = "2-Pvt.";
            s17.CFormType = "Without Form C";
            s17.OStateCode = txtState.Text;
            s17.RStateCode = "-";
            s17.RType = "D";
            s17.ReportName = "29_A1B_DGS";
            s17.ShowReport();

            frmReport obrpt = new frmReport("29_A1B_DGS.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The s7 register takes CForm and STType, not the CFormType, state codes and RType set
            // on s1 and s17.
            s7.CommCode = "2-Pvt.";
            s7.FormNo = "A-7";
            s7.CForm = "Against Form C";
            s7.BillType = "S7";
            s7.ReportName = "29_A7";
            s7.STType = "O";
            s7.ShowReport();

            frmReport obrpt = new frmReport("29_A7.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            s8.CommCode = "2-Pvt.";
            s8.FormNo = "A-8";
            s8.BillType = "S8";
            s8.MOT = "R";
            // ReportName is left empty; the file that is opened comes only from the fixed name
            // passed to frmReport below.
            s8.ReportName = "";
            s8.ShowReport();

            frmReport obrpt = new frmReport("29_A8_Road.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Same values and file name as button4; only the register class differs.
            s8I.CommCode = "2-Pvt.";
            s8I.FormNo = "A-8";
            s8I.BillType = "S8";
            s8I.MOT = "R";
            s8I.ReportName = "";
            s8I.ShowReport();

            frmReport obrpt = new frmReport("29_A8_Road.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            s8.CommCode = "2-Pvt.";
            s8.FormNo = "A-9";
            s8.BillType = "S8";
            // MOT "A" is paired with Form A-9 and the Air file, where "R" goes with A-8 and Road.
            s8.MOT = "A";
            s8.ReportName = "";
            s8.ShowReport();

            frmReport obrpt = new frmReport("29_A8_Air.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            s8I.CommCode = "2-Pvt.";
            s8I.FormNo = "A-9";
            s8I.BillType = "S8";
            s8I.MOT = "A";
            s8I.ReportName = "";
            s8I.ShowReport();

            frmReport obrpt = new frmReport("29_A8_Air.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            s8.CommCode = "2-Pvt.";
            s8.FormNo = "A-10";
            s8.BillType = "S8";
            // MOT "S" is paired with Form A-10 and the Others file.
            s8.MOT = "S";
            s8.ReportName = "";
            s8.ShowReport();

            frmReport obrpt = new frmReport("29_A10_Others.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            s8I.CommCode = "2-Pvt.";
            s8I.FormNo = "A-10";
            s8I.BillType = "S8";
            s8I.MOT = "S";
            s8I.ReportName = "";
            s8I.ShowReport();

            frmReport obrpt = new frmReport("29_A10_Others.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // The s5 register uses Purpose, PType and CType instead of BillType and MOT; here it
            // is set for inputs bought against Form C.
            s5.CommCode = "2-Pvt.";
            s5.FormNo = "A-15";
            s5.Purpose = "Inputs";
            s5.PType = "I";
            s5.CType = "Against Form C";
            s5.ReportName = "29_A15";
            s5.ShowReport();

            frmReport obrpt = new frmReport("29_A15.xls");
            obrpt.MdiParent = this.MdiParent;
            obrpt.Show();
        }
    }
}
