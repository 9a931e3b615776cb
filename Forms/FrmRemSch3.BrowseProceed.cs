/*
 * Lets the user pick an .xls file, then opens it in Excel and runs one import step for each ticked
 * checkbox, in a fixed order. Each step reads the same workbook and writes to the database through
 * one shared clsDBConnection. CmdBrowse_Click only fills TxtPath. CmdProceed_Click first checks
 * the path and the checkbox choices, then passes the same workbook, connection and overwrite flag
 * to every step. Excel is closed after the steps finish or after an exception from them is caught.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemSch3 : System.Windows.Forms.Form
    {
        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            // Only .xls files are offered; the chosen path is just stored in TxtPath, which
            // CmdProceed_Click reads back, so the user may also type a path by hand.
            OFD.Filter = "Rem files (*.xls)|*.xls";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                TxtPath.Text = OFD.FileName;
            }
        }

        /// <summary>
        /// Imports the ticked sections of the REM workbook (its second sheet) into Schedules VI and
        /// III, as FrmRemImport does for Schedules I and VI.
        /// </summary>
        private void CmdProceed_Click(object sender, EventArgs e)
        {
            clsDBConnection objDBC = new clsDBConnection();
            if (TxtPath.Text == "")
            {
                MessageBox.Show("Please Select A File ! For Import Data ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Append mode merges sheet values into stored ones and writes only the Return columns,
            // the Audit columns or both, so at least one of the two must be ticked; overwrite mode
            // writes both and needs neither.
            if (OptAppend.Checked == true && ChkAsPerAudit.Checked == false && ChkAsPerReturn.Checked == false)
            {
                MessageBox.Show(" Select Atleast On CheckBox As Per Audit or As Per Return", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool vTicked = false;
            // Every control in both group boxes is enumerated as a CheckBox, and one ticked box
            // anywhere is enough to go on.
            foreach (CheckBox vChk in groupBox1.Controls) vTicked = vTicked || vChk.Checked;
            foreach (CheckBox vChk in groupBox2.Controls) vTicked = vTicked || vChk.Checked;
            if (vTicked == false)
            {
                MessageBox.Show(" Select Atleast On CheckBox For Import !", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            // Replace collapses each doubled backslash, which also turns a leading UNC prefix into
            // a single one, so one backslash is put back first: "\\srv\a.xls" becomes "\srv\a.xls"
            // and then "\\srv\a.xls" again. Workbooks.Add opens a new workbook based on the file
            // rather than the file itself.
            Workbook xlBook = xlApp.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\", @"\"));
            bool vOverwrite = OptOverWrite.Checked;
            try
            {
                if (ChkCompTaxLiab.Checked) Sch6NetTurnoverofSalesLiableSchedule6(xlBook, vOverwrite, objDBC);
                if (ChkSalesTax82.Checked) Sch6SalesTax82(xlBook, objDBC, vOverwrite);
                if (ChkSales81.Checked)
                {
                    Sch6SalesTax815(xlBook, objDBC, vOverwrite, "8(1)", 42, 46);
                    Sch6SalesTax815(xlBook, objDBC, vOverwrite, "8(5)", 60, 64);
                }
                if (ChkCompCST.Checked) Sch6ComputationOfTaxPayable(xlBook, vOverwrite, objDBC);
                if (ChkRAO.Checked) SchRAOImport(xlBook, objDBC, vOverwrite, "TBRAOSch6", 102, 107, 2, 15, 25);
                if (ChkAmtpaid.Checked) SchChallanImport(xlBook, objDBC, vOverwrite, "TBAmtPaidSch6", 87, 98, "Original");
                if (ChkNetTurnover.Checked) Sch3NetTurnover(xlBook, vOverwrite, objDBC);
                if (ChkNTUnderComp.Checked) Sch3Composition(xlBook, vOverwrite, objDBC);
                if (ChkNTUnder96g.Checked) Sch3NTUnder96G(xlBook, vOverwrite, objDBC);
                if (ChkNTUnder96I.Checked) Sch3NTUnder96F(xlBook, vOverwrite, objDBC);
                if (ChkTaxPayableAct.Checked) Sch3TaxPayable(xlBook, objDBC, vOverwrite);
                if (ChkTurnoverPurch.Checked) Sch3TurnoverofPurchase(xlBook, vOverwrite, objDBC);
                if (ChkPurchaseEligible.Checked) Sch3PurchaseEligible(xlBook, objDBC, vOverwrite);
                if (ChkReduction.Checked) Sch3Reduction(xlBook, vOverwrite, objDBC);
                if (ChkTaxPay.Checked) Sch3TaxPayable(xlBook, vOverwrite, objDBC);
                MessageBox.Show(" Import Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exc)
            {
                // An exception stops the remaining steps, but records already written by earlier
                // steps stay in the database.
                MessageBox.Show(exc.Message + " It may be Other Sheet ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The workbook is closed without saving, since the import only reads it.
            xlBook.Close(false, Type.Missing, Type.Missing);
            xlApp.Quit();
        }
    }
}
