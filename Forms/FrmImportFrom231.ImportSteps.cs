using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmImportFrom231 : Form
    {
        /// <summary>
        /// Guards of DGCommon_CellValueChanged against the change events raised by its own writes
        /// to the total row.
        /// </summary>
        private bool nFlag = false;
        private bool nFlag2 = false;
        /// <summary>
        /// Status-bar text from before the import, put back when the import ends.
        /// </summary>
        private string BStatus = "";

        public FrmImportFrom231()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the import one step at a time; each step calls back with the next number. 0: the
        /// III-E workbook's inter-state grid; 1: the 231 summary sheet; 2: inter-state sales and
        /// purchases; 3: the within-state sales grid. The grids are shown for checking, and OK
        /// saves them (the sales grid then comes back with 8). Any later step ends the import.
        /// </summary>
        private void Import231(int nPrc, clsDBConnection obcon, Workbook xBook)
        {
            bool vOverwrite = OptOverWrite.Checked;
            if (nPrc <= 1)
            {
                BStatus = Program.MdiObj.tsClientName.Text;
                Program.MdiObj.tsClientName.Text = "Importing Data...";
                Program.MdiObj.Refresh();
                // A workbook without the return's sheet is refused, as the REM imports refuse it.
                try
                {
                    if (nPrc == 0)
                    {
                        InterStateDetailsSection(xBook, vOverwrite, obcon, nPrc);
                        groupBox1.Visible = true;
                    }
                    else
                    {
                        ImportSalePurchaseSummary(xBook, vOverwrite, obcon, nPrc);
                    }
                }
                catch (System.Runtime.InteropServices.COMException exc)
                {
                    MessageBox.Show(exc.Message + " It may be Other Sheet ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.MdiObj.tsClientName.Text = BStatus;
                }
            }
            else if (nPrc == 2)
            {
                InterStateSalePurchase(xBook, vOverwrite, obcon, nPrc);
            }
            else if (nPrc == 3)
            {
                ImportSalesWithIn(xBook, vOverwrite, obcon, nPrc);
                label2.Visible = true;
                groupBox1.Visible = true;
            }
            else
            {
                MessageBox.Show("Import From 231 Is Complete ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                groupBox1.Text = "Bifurcation of Amount";
                groupBox1.Visible = false;
                Program.MdiObj.tsClientName.Text = BStatus;
                Program.MdiObj.Refresh();
            }
        }

        /// <summary>
        /// Key filter for DGCommon's editing box: at most 14 characters, and only digits, the
        /// decimal point and backspace.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (DGCommon.CurrentCell.EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46)
            {
                MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Handled = true;
            }
        }
    }
}
