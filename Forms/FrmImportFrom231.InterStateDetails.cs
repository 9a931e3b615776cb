/*
 * Loads interstate sale rows from the second worksheet of an Excel workbook into the form's grid
 * DGCommon, and keeps that grid's computed total row up to date as cells change.
 * InterStateDetailsSection reads three fixed blocks of sheet rows and tags each non-blank row with
 * a section code. It then appends two trailing rows: one for totals summed from the grid and one
 * for totals read straight from the sheet, so the two can be compared. CalcInterStateTaxAmt
 * recomputes one data row's derived columns and then calls CalcInterTotal, which writes sums into
 * the second-to-last row. CalcPurTotal does the same summing for a grid laid out with purchase
 * columns.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmImportFrom231 : Form
    {
        /// <summary>
        /// RowIndex serves as both the serial number and the grid row written to. The loops below
        /// line up with the rows they add only if the grid has no rows when DesignInterStateSale
        /// returns.
        /// </summary>
        private void InterStateDetailsSection(Workbook xBook, bool vOverwrite, clsDBConnection obcon,int nPrc)
        {
            ClsScheduleMain objSchedule = new   ClsScheduleMain();
            
            groupBox1.Text = "Bifurcation of Amount ( InterStateSale Taxable )";
            label2.Visible = false;
            int RowIndex = 0;
            // Excel worksheet indexes start at 1, so index 2 is the second sheet.
            Worksheet xSheet = (Worksheet)xBook.Worksheets.get_Item(2);
            objSchedule.DesignInterStateSale(DGCommon);

            // Reads sheet rows 42 to 46. A row is used only when its column 7 rate cell shows
            // text. Blank rows are skipped without leaving gaps, so if only rows 42 and 44 are
            // filled they become grid rows 0 and 1 with serial numbers 1 and 2.
            for (int i = 42; i < 47; i++)
            {
                if (Convert.ToString(((Range)xSheet.Cells[i, 7]).Text) != "")
                {
                    DGCommon.Rows.Add(1);
                    DGCommon[0, RowIndex].Value = RowIndex + 1; // SrNo
                    // The rate comes from the cell's displayed Text, while the amounts below come
                    // from Value2, the cell's underlying value.
                    DGCommon[1, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 7]).Text)).ToString().Replace("%", ""); // % Tax
                    DGCommon[2, RowIndex].Value = "8(1)";
                    DGCommon[3, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2)); //Gross
                    // Gross and Taxable both start from the same column 15 amount. Column 10 takes
                    // the column 25 amount.
                    DGCommon[9, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2));  // Taxable
                    DGCommon[10, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 25]).Value2));
                    RowIndex++;
                }
            }

            for (int i = 52; i < 57; i++)
            {
                if (Convert.ToString(((Range)xSheet.Cells[i, 7]).Text) != "")
                {
                    DGCommon.Rows.Add(1);
                    DGCommon[0, RowIndex].Value = RowIndex + 1; // SrNo
                    DGCommon[1, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 7]).Text)).ToString().Replace("%", ""); // % Tax
                    DGCommon[2, RowIndex].Value = "8(2)";
                    DGCommon[3, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2)); //Gross
                    DGCommon[9, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2));  // Taxable
                    DGCommon[10, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 25]).Value2));
                    RowIndex++;
                }
            }

            // Same layout for sheet rows 60 to 64, tagged 8(5).
            for (int i = 60; i < 65; i++)
            {
                if (Convert.ToString(((Range)xSheet.Cells[i, 7]).Text) != "")
                {
                    DGCommon.Rows.Add(1);
                    DGCommon[0, RowIndex].Value = RowIndex + 1; // SrNo
                    DGCommon[1, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 7]).Text)).ToString().Replace("%", ""); // % Tax
                    DGCommon[2, RowIndex].Value = "8(5)";
                    DGCommon[3, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2)); //Gross
                    DGCommon[9, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 15]).Value2));  // Taxable
                    DGCommon[10, RowIndex].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[i, 25]).Value2));
                    RowIndex++;
                }
            }


            // The two added rows are the summary rows. All the total loops stop at Rows.Count - 2,
            // so neither row is ever counted in a sum.
            DGCommon.Rows.Add(2);

            DGCommon[5, DGCommon.Rows.Count - 1].Value = Program.val(Convert.ToString(((Range)xSheet.Cells[24, 22]).Value2));
            // Adds the three block totals from the sheet. For example, 1000 + 2000 + 500 in column
            // 15 gives 3500 in column 9.
            DGCommon[9, DGCommon.Rows.Count - 1].Value = (Program.val(Convert.ToString(((Range)xSheet.Cells[47, 15]).Value2)) + Program.val(Convert.ToString(((Range)xSheet.Cells[57, 15]).Value2)) + Program.val(Convert.ToString(((Range)xSheet.Cells[65, 15]).Value2)));
            DGCommon[10, DGCommon.Rows.Count - 1].Value = (Program.val(Convert.ToString(((Range)xSheet.Cells[47, 25]).Value2)) + Program.val(Convert.ToString(((Range)xSheet.Cells[57, 25]).Value2)) + Program.val(Convert.ToString(((Range)xSheet.Cells[65, 25]).Value2)));
            objSchedule.GrdReadOnlyRow(DGCommon, DGCommon.Rows.Count - 2, true);
            objSchedule.GrdReadOnlyRow(DGCommon, DGCommon.Rows.Count - 1, true);
            // The labels go in the SrNo column of the two summary rows.
            DGCommon[0, DGCommon.Rows.Count - 2].Value = "Total of Cells ";
            DGCommon[0, DGCommon.Rows.Count - 1].Value = "Total From Excel";

        }

        /// <summary>
        /// Sums columns 2 to 5 over every row except the last two and writes the results into the
        /// second-to-last row. The grid needs at least two rows; with exactly two, the loop does
        /// not run and zeros are written.
        /// </summary>
        private void CalcPurTotal(DataGridView DG)
        {
            double SaleAmt = 0;
            double PurAmt = 0;
            double PurTax = 0;
            double NetAmt = 0;
            for (int i = 0; i < DG.Rows.Count - 2; i++)
            {
                // The running total is converted to text and parsed back through Program.val on
                // each step before the cell value is added.
                SaleAmt = Program.val(Convert.ToString(SaleAmt)) + Program.val(Convert.ToString(DG[2, i].Value));
                
                PurAmt = Program.val(Convert.ToString(PurAmt)) + Program.val(Convert.ToString(DG[3, i].Value));

                PurTax = Program.val(Convert.ToString(PurTax)) + Program.val(Convert.ToString(DG[4, i].Value));
                NetAmt = Program.val(Convert.ToString(NetAmt)) + Program.val(Convert.ToString(DG[5, i].Value)); ;

            }
            DG[2, DG.Rows.Count - 2].Value = SaleAmt;
            
            DG[3, DG.Rows.Count - 2].Value = PurAmt;
            DG[4, DG.Rows.Count - 2].Value = PurTax;
            DG[5, DG.Rows.Count - 2].Value = NetAmt;

        }

        /// <summary>
        /// The guard keeps both summary rows from being recalculated as data rows.
        /// </summary>
        private void CalcInterStateTaxAmt(DataGridView DG, int nRow)
        {
            if (nRow < DG.Rows.Count - 2)
            {
                // Column 8 is column 5 times the rate, rounded half away from zero. For example,
                // 1250 at 5% gives 62.5, which rounds to 63.
                DG[8, nRow].Value = Math.Round(Program.val(Convert.ToString(DG[5, nRow].Value)) * Program.val(Convert.ToString(DG[1, nRow].Value)) / 100, MidpointRounding.AwayFromZero);
                // Column 3 must be rebuilt before the next line, because column 7 uses it. For
                // example, 1000 + 1250 + 250 gives 2500.
                DG[3, nRow].Value = Program.val(Convert.ToString(DG[9, nRow].Value)) + Program.val(Convert.ToString(DG[5, nRow].Value)) + Program.val(Convert.ToString(DG[4, nRow].Value));
                // Continuing the example: (2500 - 250) × 5 / 100 = 112.5, which rounds to 113.
                DG[7, nRow].Value = Math.Round((Program.val(Convert.ToString(DG[3, nRow].Value)) - Program.val(Convert.ToString(DG[4, nRow].Value))) * Program.val(Convert.ToString(DG[1, nRow].Value)) / 100, MidpointRounding.AwayFromZero);
                CalcInterTotal(DG);
            }
        }

        /// <summary>
        /// Totals columns 3 to 8 into the second-to-last row. Columns 9 and 10 of that row are not
        /// written here.
        /// </summary>
        private void CalcInterTotal(DataGridView DG)
        {
            double GrossAmt = 0;
            double PurAmt = 0;
            double PurTax = 0;
            double TaxableAmt = 0;
            double ClGST = 0;
            double ClLST = 0;
            
            for (int i = 0; i < DG.Rows.Count - 2; i++)
            {
                GrossAmt = Program.val(Convert.ToString(GrossAmt)) + Program.val(Convert.ToString(DG[3, i].Value));
                PurAmt = Program.val(Convert.ToString(PurAmt)) + Program.val(Convert.ToString(DG[4, i].Value));
                PurTax = Program.val(Convert.ToString(PurTax)) + Program.val(Convert.ToString(DG[5, i].Value));
                ClGST = Program.val(Convert.ToString(ClGST)) + Program.val(Convert.ToString(DG[6, i].Value));
                ClLST = Program.val(Convert.ToString(ClLST)) + Program.val(Convert.ToString(DG[7, i].Value));
                TaxableAmt = Program.val(Convert.ToString(TaxableAmt)) + Program.val(Convert.ToString(DG[8, i].Value));
            }
            DG[3, DG.Rows.Count - 2].Value = GrossAmt;
            DG[4, DG.Rows.Count - 2].Value = PurAmt;
            DG[5, DG.Rows.Count - 2].Value = PurTax;
            DG[6, DG.Rows.Count - 2].Value = ClGST;
            
            DG[7, DG.Rows.Count - 2].Value = ClLST;
            DG[8, DG.Rows.Count - 2].Value = TaxableAmt;
        }

        /// <summary>
        /// The DataGridView text editing control derives from TextBox, so this base-type name check
        /// matches text cells.
        /// </summary>
        private void DGCommon_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                System.Windows.Forms.TextBox tb = e.Control as System.Windows.Forms.TextBox;
                // Editing controls are reused between cells. Removing the handler before adding it
                // stops the same handler from being attached more than once.
                tb.KeyPress -= new KeyPressEventHandler(this.txtEdit_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(this.txtEdit_KeyPress);
            }
        }

    }
}
