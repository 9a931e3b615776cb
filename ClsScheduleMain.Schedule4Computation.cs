/*
 * Builds the layout of four audit schedule grids on a WinForms DataGridView passed in by the
 * caller. Each public method wipes the grid's rows and columns, adds text-box columns, and fills a
 * fixed set of rows with serial labels and particulars text. It then styles rows and columns
 * through the class's Grd helper methods. Three layouts (CompTaxPayableSchedule4, CQBUR7881,
 * NetTurnoverofSalesLiableSchedule5) share one seven-column shape ending in a hidden ID column
 * that tags data-entry rows with a string key, while BenefitUR81 uses eight numbered columns and
 * no ID. The methods share no state beyond the grid they receive, and no amounts are computed
 * here; only labels and keys are written.
 */
using System.Windows.Forms;
using System.Data;
using ADODB;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        //----------------------------
        public void CompTaxPayableSchedule4(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Rebuilds the Schedule 4 grid from scratch, so anything typed into the grid earlier
            // is lost on each call. Column indexes used below are fixed by the order of the
            // Columns.Add calls: 0 Sr.No., 1 Particulars, 2 As per Returns, 3 As per Audit, 4
            // Difference, 5 Remarks, 6 hidden ID.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn Column0 = new DataGridViewTextBoxColumn();
            Column0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(Column0);

            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Column1);

            //Generic column creation
            DataGridViewTextBoxColumn TxtColumn9 = new DataGridViewTextBoxColumn();
            // As per Returns (index 2) and As per Audit (index 3) are the two amount entry
            // columns; Difference at index 4 sits beside them and is flagged read-only further
            // down.
            TxtColumn9.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(TxtColumn9);

            DataGridViewTextBoxColumn TxtColumn10 = new DataGridViewTextBoxColumn();
            TxtColumn10.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(TxtColumn10);

            DataGridViewTextBoxColumn TxtColumn11 = new DataGridViewTextBoxColumn();
            TxtColumn11.HeaderText = "Difference";
            dataGridView1.Columns.Add(TxtColumn11);

            DataGridViewTextBoxColumn TxtColumn20 = new DataGridViewTextBoxColumn();
            TxtColumn20.HeaderText = "Remarks";
            // Remarks caps typed text at 255 characters, while the amount columns set no length
            // limit.
            TxtColumn20.MaxInputLength = 255;
            dataGridView1.Columns.Add(TxtColumn20);

            // The hidden ID column at index 6 carries a string key on each data-entry row; section
            // headings and computed total rows leave it empty.
            DataGridViewTextBoxColumn TxtColumn21 = new DataGridViewTextBoxColumn();
            TxtColumn21.HeaderText = "ID";
            TxtColumn21.Visible = false;
            dataGridView1.Columns.Add(TxtColumn21);

            //-----------------------
            dataGridView1.Rows.Add(26);

            // Exactly 26 rows were added above, and r walks them in order: each block sets the
            // serial and ID on row r and then writes the particulars with r++, so the
            // post-increment must stay on the last assignment of a block. Tracing it, the 9A
            // heading is row 0, a) to f) are rows 1–6, total g) is row 7, the 9B heading is row 8,
            // rows 9–20 run a to j, and the 9C heading is row 21 with its a–d rows at 22–25,
            // leaving r at 26. Adding a row means raising the Rows.Add count and shifting every
            // hard-coded index below.
            int r = 0;
            dataGridView1.Rows[r].Cells[0].Value = "9A";
            dataGridView1.Rows[r++].Cells[1].Value = "Aggregate of credit available";

            dataGridView1.Rows[r].Cells[0].Value = "a)";
            // Rows a) to f) take IDs "1" to "6", matching their row index; the total g) on row 7
            // gets no ID.
            dataGridView1.Rows[r].Cells[6].Value = "1";
            dataGridView1.Rows[r++].Cells[1].Value = "Refund / Set off available as per Box 8(F)";

            dataGridView1.Rows[r].Cells[0].Value = "b)";
            dataGridView1.Rows[r].Cells[6].Value = "2";
            dataGridView1.Rows[r++].Cells[1].Value = "Amount already paid as per Annexure A";

            dataGridView1.Rows[r].Cells[0].Value = "c)";
            dataGridView1.Rows[r].Cells[6].Value = "3";
            dataGridView1.Rows[r++].Cells[1].Value = "Excess Credit if any , as per schedule I, II, III and V to be adjusted against the liability as per this Schedule";

            dataGridView1.Rows[r].Cells[0].Value = "d)";
            dataGridView1.Rows[r].Cells[6].Value = "4";
            dataGridView1.Rows[r++].Cells[1].Value = "Adjustment of ET paid under Maharashtra Tax on Entry of Goods into Local Areas Act 2002/ Motor Vechile Entry Tax Act,1987";

            dataGridView1.Rows[r].Cells[0].Value = "e)";
            dataGridView1.Rows[r].Cells[6].Value = "5";
            dataGridView1.Rows[r++].Cells[1].Value = "Amount Credited under Refund Adjustment Order ( as per Annexure A) (RAO NO.------------------------------------)";

            dataGridView1.Rows[r].Cells[0].Value = "f)";
            dataGridView1.Rows[r].Cells[6].Value = "6";
            dataGridView1.Rows[r++].Cells[1].Value = "Any other (Pl. specify)";

            dataGridView1.Rows[r].Cells[0].Value = "g)";
            dataGridView1.Rows[r++].Cells[1].Value = "Total available credit (a+b+c+d+e+f)";

            dataGridView1.Rows[r].Cells[0].Value = "9B.";
            dataGridView1.Rows[r++].Cells[1].Value = "Sales tax payable and adjustment of CST/ET payable against available credit";

            // In section 9B the IDs stop following row position: row 9 gets "8", row 10 "9", and
            // further down the keys run 10, 11, 12, 20, 14, 19, 16, 17 rather than in sequence, so
            // a key cannot be derived from a row's index.
            dataGridView1.Rows[r].Cells[0].Value = "a";
            dataGridView1.Rows[r].Cells[6].Value = "8";
            dataGridView1.Rows[r++].Cells[1].Value = "Sales Tax payable as per box 2(III)";

            dataGridView1.Rows[r].Cells[0].Value = "a1";
            dataGridView1.Rows[r].Cells[6].Value = "9";
            dataGridView1.Rows[r++].Cells[1].Value = "Purchase Tax Payable";

            dataGridView1.Rows[r].Cells[0].Value = "b";
            dataGridView1.Rows[r].Cells[6].Value = "10";
            dataGridView1.Rows[r++].Cells[1].Value = "Less :-Sales Tax deffered as per 2(I)(e)";

            // Row c (index 12) is the balance a − b and carries no ID; it is one of the rows
            // styled as computed further down.
            dataGridView1.Rows[r].Cells[0].Value = "c";
            dataGridView1.Rows[r++].Cells[1].Value = "Balance:- Sales Tax payable on non eligible sales (a- b)";

            dataGridView1.Rows[r].Cells[0].Value = "d";
            dataGridView1.Rows[r].Cells[6].Value = "11";
            dataGridView1.Rows[r++].Cells[1].Value = "Excess Credit as per this Schedule adjusted against MVAT payable if any , as per Schedule I, II,III and V";

            dataGridView1.Rows[r].Cells[0].Value = "e";
            dataGridView1.Rows[r].Cells[6].Value = "12";
            dataGridView1.Rows[r++].Cells[1].Value = "Adjustment towards CST payable as per CST Scheudle VI for the period under Audit";

            dataGridView1.Rows[r].Cells[0].Value = "e1";
            dataGridView1.Rows[r].Cells[6].Value = "20";
            dataGridView1.Rows[r++].Cells[1].Value = "Any other e.g. Purchase Tax, Late Fee (Please Specify)";

            dataGridView1.Rows[r].Cells[0].Value = "f";
            dataGridView1.Rows[r].Cells[6].Value = "14";
            dataGridView1.Rows[r++].Cells[1].Value = "Adjustment towards ET payable under Maharashtra tax on Entry of Goods into Local Areas Act, 2002/ Motor Vehicle Entry Tax Act,1987.";

            dataGridView1.Rows[r].Cells[0].Value = "g";
            dataGridView1.Rows[r].Cells[6].Value = "19";
            dataGridView1.Rows[r++].Cells[1].Value = "Excess Credit Carried Forward to Subsequent tax Period";

            dataGridView1.Rows[r].Cells[0].Value = "h";
            dataGridView1.Rows[r].Cells[6].Value = "16";
            dataGridView1.Rows[r++].Cells[1].Value = "Amount of Tax Collected in Excess of amount of Tax Payable ( as per 2A)";

            dataGridView1.Rows[r].Cells[0].Value = "i";
            dataGridView1.Rows[r].Cells[6].Value = "17";
            dataGridView1.Rows[r++].Cells[1].Value = "Interest Payable under section 30";

            // Row j (index 20) totals the 9B entries c through i and has no ID.
            dataGridView1.Rows[r].Cells[0].Value = "j";
            dataGridView1.Rows[r++].Cells[1].Value = "Total (c+d+e+e1+f+g+h+i)";

            dataGridView1.Rows[r].Cells[0].Value = "9C";
            dataGridView1.Rows[r++].Cells[1].Value = "Tax payable / Refundable";
            dataGridView1.Rows[r].Cells[0].Value = "a";
            dataGridView1.Rows[r].Cells[6].Value = "17";
            dataGridView1.Rows[r++].Cells[1].Value = "Amount payable as per 4B (j)";
            dataGridView1.Rows[r].Cells[0].Value = "b";
            dataGridView1.Rows[r].Cells[6].Value = "18";
            dataGridView1.Rows[r++].Cells[1].Value = "Less: Aggregate of credit available as per 4A (g)";
            // Rows c and d (indexes 24 and 25) hold the two opposite differences, a − b and b − a,
            // and carry no ID.
            dataGridView1.Rows[r].Cells[0].Value = "c";
            dataGridView1.Rows[r++].Cells[1].Value = "Total Amount payable (a- b)";
            dataGridView1.Rows[r].Cells[0].Value = "d";
            dataGridView1.Rows[r++].Cells[1].Value = "Total Amount payable (b- a)";

            // The rows passed here with true are exactly the rows without an ID: the three section
            // headings (0, 8, 21) and the computed rows 7, 12, 20, 24 and 25. The same indexes are
            // bolded next, so both lists must change together whenever rows move.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 7, true);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdReadOnlyRow(dataGridView1, 12, true);
            GrdReadOnlyRow(dataGridView1, 20, true);
            GrdReadOnlyRow(dataGridView1, 21, true);
            GrdReadOnlyRow(dataGridView1, 24, true);
            GrdReadOnlyRow(dataGridView1, 25, true);

            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 7);
            GrdFontBold(dataGridView1, 8);
            GrdFontBold(dataGridView1, 12);
            GrdFontBold(dataGridView1, 20);
            GrdFontBold(dataGridView1, 21);
            GrdFontBold(dataGridView1, 24);
            GrdFontBold(dataGridView1, 25);

            // Columns 0 and 1 hold fixed labels and column 4 holds the Difference, so these three
            // are flagged read-only, leaving Returns, Audit and Remarks for entry; the three
            // amount columns 2 to 4 are right-aligned.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

            dataGridView1.Columns[dataGridView1.Columns.Count-1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Sizing rows over all cells, together with wrapping on every column, lets long
            // particulars text such as the 9A c) line increase the row height instead of being cut
            // off at the fixed column width.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // r is reused here as a column index and must be reset to 0, because the row filling
            // left it at 26.
            for (r = 0; r < dataGridView1.Columns.Count; r++)
                dataGridView1.Columns[r].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            // Widths are set after the wrap mode: Particulars gets 370 pixels, Sr.No. 50 and
            // Remarks 100.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }
        //-----------------------
        public void BenefitUR81(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Builds a three-row grid with eight columns headed "(1)" to "(6)", Difference and
            // Remarks, and no hidden ID column. Labels go in columns 0 and 1, and columns 2 to 5
            // plus Remarks are left open for entry.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            //Generic column creation
            DataGridViewTextBoxColumn TxtColumn6 = new DataGridViewTextBoxColumn();
            // The headers are bare column numbers, so the particulars text written below sits
            // under "(2)" in column 1.
            TxtColumn6.HeaderText = "(1)";
            dataGridView1.Columns.Add(TxtColumn6);

            DataGridViewTextBoxColumn TxtColumn7 = new DataGridViewTextBoxColumn();
            TxtColumn7.HeaderText = "(2)";
            dataGridView1.Columns.Add(TxtColumn7);

            DataGridViewTextBoxColumn TxtColumn9 = new DataGridViewTextBoxColumn();
            TxtColumn9.HeaderText = "(3)";
            dataGridView1.Columns.Add(TxtColumn9);

            DataGridViewTextBoxColumn TxtColumn10 = new DataGridViewTextBoxColumn();
            TxtColumn10.HeaderText = "(4)";
            dataGridView1.Columns.Add(TxtColumn10);

            DataGridViewTextBoxColumn TxtColumn11 = new DataGridViewTextBoxColumn();
            TxtColumn11.HeaderText = "(5)";
            dataGridView1.Columns.Add(TxtColumn11);

            DataGridViewTextBoxColumn TxtColumn17 = new DataGridViewTextBoxColumn();
            TxtColumn17.HeaderText = "(6)";
            dataGridView1.Columns.Add(TxtColumn17);

            DataGridViewTextBoxColumn TxtColumn19 = new DataGridViewTextBoxColumn();
            TxtColumn19.HeaderText = "Difference";
            dataGridView1.Columns.Add(TxtColumn19);

            DataGridViewTextBoxColumn TxtColumn20 = new DataGridViewTextBoxColumn();
            TxtColumn20.HeaderText = "Remarks";
            TxtColumn20.MaxInputLength = 255;
            dataGridView1.Columns.Add(TxtColumn20);

            // Rows are filled by fixed index rather than a running counter: a and b are the two
            // tax amounts, and row 2, c, is their total.
            dataGridView1.Rows.Add(3);


            dataGridView1.Rows[0].Cells[0].Value = "a";
            dataGridView1.Rows[0].Cells[1].Value = "Amount of MVAT payable";

            dataGridView1.Rows[1].Cells[0].Value = "b";
            dataGridView1.Rows[1].Cells[1].Value = "Amount of CST Payable";

            dataGridView1.Rows[2].Cells[0].Value = "c";
            dataGridView1.Rows[2].Cells[1].Value = "Total amount of tax deferred (a+b)";


            // Row 2, the total a + b, is bolded and passed to GrdReadOnlyRow with true, matching
            // how computed rows are treated in the other layouts.
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 2);
            GrdReadOnlyRow(dataGridView1, 2, true);
            GrdReadOnlyRow(dataGridView1, 3, true);


            // Columns 2 through 6 are right-aligned as amounts, including Difference at index 6,
            // which is also flagged read-only below along with the label columns 0 and 1.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);

            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 6, true);

            // With no ID column, Count - 1 is index 7, the Remarks column, which takes up the
            // remaining width and is not shrunk below 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int r = 0; r < dataGridView1.Columns.Count; r++)
                dataGridView1.Columns[r].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            // Every column except Remarks gets an explicit width, since Remarks takes whatever
            // width the Fill mode leaves over.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 125;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].Width = 100;
            dataGridView1.Columns[5].Width = 100;
            dataGridView1.Columns[6].Width = 100;
        }
        //-----------------------
        public void CQBUR7881(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Builds the seven-row monetary ceiling grid with the same seven-column layout as
            // Schedule 4: index 0 Sr.No., 1 Particulars, 2 Returns, 3 Audit, 4 Difference, 5
            // Remarks, 6 hidden ID.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn Column0 = new DataGridViewTextBoxColumn();
            Column0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(Column0);

            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Column1);

            //Generic column creation
            DataGridViewTextBoxColumn TxtColumn9 = new DataGridViewTextBoxColumn();
            TxtColumn9.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(TxtColumn9);

            DataGridViewTextBoxColumn TxtColumn10 = new DataGridViewTextBoxColumn();
            TxtColumn10.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(TxtColumn10);

            DataGridViewTextBoxColumn TxtColumn11 = new DataGridViewTextBoxColumn();
            TxtColumn11.HeaderText = "Difference";
            dataGridView1.Columns.Add(TxtColumn11);

            DataGridViewTextBoxColumn TxtColumn20 = new DataGridViewTextBoxColumn();
            TxtColumn20.HeaderText = "Remarks";
            TxtColumn20.MaxInputLength = 255;
            dataGridView1.Columns.Add(TxtColumn20);

            DataGridViewTextBoxColumn TxtColumn21 = new DataGridViewTextBoxColumn();
            TxtColumn21.HeaderText = "ID";
            TxtColumn21.Visible = false;
            dataGridView1.Columns.Add(TxtColumn21);

            //-----------------------
            dataGridView1.Rows.Add(7);

            // r starts at 1 because row 0 is a caption row carrying the column numbers "(1)" to
            // "(5)" in cells 0 to 4; rows a) to f) then occupy indexes 1 to 6 and leave r at 7.
            int r = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[r].Cells[0].Value = "a)";
            // Input rows a) to e) take IDs "1" to "5", equal to their row index; the closing
            // balance f) on row 6, b less the sum of c to e, gets none.
            dataGridView1.Rows[r].Cells[6].Value = "1";
            dataGridView1.Rows[r++].Cells[1].Value = "Sanctioned monetary ceiling";

            dataGridView1.Rows[r].Cells[0].Value = "b)";
            dataGridView1.Rows[r].Cells[6].Value = "2";
            dataGridView1.Rows[r++].Cells[1].Value = "Opening balance of the monitory ceiling at the beginning of the period of audit";

            dataGridView1.Rows[r].Cells[0].Value = "c)";
            dataGridView1.Rows[r].Cells[6].Value = "3";
            dataGridView1.Rows[r++].Cells[1].Value = "Less: Amount of CQB / Tax deferment of the period of audit as per Box 6C or 6 D (c), as the case may be";

            dataGridView1.Rows[r].Cells[0].Value = "d)";
            dataGridView1.Rows[r].Cells[6].Value = "4";
            dataGridView1.Rows[r++].Cells[1].Value = "Less :- Amount of Refund Claimed as per Rule 79(2)";

            dataGridView1.Rows[r].Cells[0].Value = "e)";
            dataGridView1.Rows[r].Cells[6].Value = "5";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Benefit of Luxury Tax claimed for TIS-99 under Luxury Tax Act, 1987 for the period of audit";

            dataGridView1.Rows[r].Cells[0].Value = "f)";
            dataGridView1.Rows[r++].Cells[1].Value = "Closing balance of the monitory ceiling at the end of the period of audit is filed. [( b) - (c+d+e)]";

            // The caption row 0 and the computed closing balance row 6 are both passed to
            // GrdReadOnlyRow and GrdFontBold, while rows 1 to 5 stay open for entry.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 6, true);

            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 6);

            // Label columns 0 and 1 and the Difference column 4 are flagged read-only, and amount
            // columns 2 to 4 are right-aligned; GrdAlignment is then called with index 0 and
            // centred alignment.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // r is reset here because the row filling left it at 7. Wrapping on every column plus
            // AllCells row sizing lets the long Particulars text in the 370-pixel column 1 expand
            // the row height.
            for (r = 0; r < dataGridView1.Columns.Count; r++)
                dataGridView1.Columns[r].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        }
        //-----------------------

        public void NetTurnoverofSalesLiableSchedule5(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Builds the nineteen-row net turnover grid in the same seven-column layout, with a
            // numbered caption row at index 0 and data rows a) to 2A below it.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn Column0 = new DataGridViewTextBoxColumn();
            Column0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(Column0);

            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Column1);

            //Generic column creation
            DataGridViewTextBoxColumn TxtColumn9 = new DataGridViewTextBoxColumn();
            TxtColumn9.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(TxtColumn9);

            DataGridViewTextBoxColumn TxtColumn10 = new DataGridViewTextBoxColumn();
            TxtColumn10.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(TxtColumn10);

            DataGridViewTextBoxColumn TxtColumn11 = new DataGridViewTextBoxColumn();
            TxtColumn11.HeaderText = "Difference";
            dataGridView1.Columns.Add(TxtColumn11);

            DataGridViewTextBoxColumn TxtColumn20 = new DataGridViewTextBoxColumn();
            TxtColumn20.HeaderText = "Remarks";
            TxtColumn20.MaxInputLength = 255;
            dataGridView1.Columns.Add(TxtColumn20);

            DataGridViewTextBoxColumn TxtColumn21 = new DataGridViewTextBoxColumn();
            TxtColumn21.HeaderText = "ID";
            TxtColumn21.Visible = false;
            dataGridView1.Columns.Add(TxtColumn21);

            //-----------------------
            dataGridView1.Rows.Add(19);

            // As in CQBUR7881, r starts at 1 after the caption row. Rows a) and b) are at 1–2,
            // balance c) at 3, d) to h) at 4–8, the six i sub-rows at 9–14, j and k at 15–16,
            // balance l at 17 and 2A at 18, leaving r at 19.
            int r = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[r].Cells[0].Value = "a)";
            // Here each input row's ID equals its row index (row 1 gets "1", row 18 gets "18").
            // The two computed balances, c) at row 3 and l at row 17, get none, so keys "3" and
            // "17" never appear in this grid.
            dataGridView1.Rows[r].Cells[6].Value = "1";
            dataGridView1.Rows[r++].Cells[1].Value = "Gross turnover of sales including, taxes as well as turnover of non sales transactions like value of branch/ consignment transfers , job work charges etc";

            dataGridView1.Rows[r].Cells[0].Value = "b)";
            dataGridView1.Rows[r].Cells[6].Value = "2";
            dataGridView1.Rows[r++].Cells[1].Value = "Less :Turnover of sales including inter-state consignments transfers/branch transfers covered under schedule I, II, III and IV";

            dataGridView1.Rows[r].Cells[0].Value = "c)";
            // Balance c) is a − b, a computed row with no ID.
            dataGridView1.Rows[r++].Cells[1].Value = "Balance Turnover (a- b)";

            dataGridView1.Rows[r].Cells[0].Value = "d)";
            dataGridView1.Rows[r].Cells[6].Value = "4";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Value of Goods Returned inclusive of sales tax (including reduction of sales price on account of rate difference and discount ).";

            dataGridView1.Rows[r].Cells[0].Value = "e)";
            dataGridView1.Rows[r].Cells[6].Value = "5";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Net Tax amount ( Tax included in sales shown in (c) above less Tax included in(d) above)";

            dataGridView1.Rows[r].Cells[0].Value = "f)";
            dataGridView1.Rows[r].Cells[6].Value = "6";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Value of branch / consignment transfers within the State on which tax is paid by agent.";

            dataGridView1.Rows[r].Cells[0].Value = "g)";
            dataGridView1.Rows[r].Cells[6].Value = "7";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Sales u/s 8(1)i.e. Inter-State sales including central sales tax collected thereon and value of branch / consignment transfers outside the State (Schedule VI)";

            dataGridView1.Rows[r].Cells[0].Value = "h)";
            dataGridView1.Rows[r].Cells[6].Value = "8";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Sales of tax-free goods specified in Schedule A";

            dataGridView1.Rows[r].Cells[0].Value = "i(i)";
            dataGridView1.Rows[r].Cells[6].Value = "9";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(2)";

            dataGridView1.Rows[r].Cells[0].Value = "i(ii)";
            dataGridView1.Rows[r].Cells[6].Value = "10";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3)";

            dataGridView1.Rows[r].Cells[0].Value = "i(iii)";
            dataGridView1.Rows[r].Cells[6].Value = "11";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3A)";

            dataGridView1.Rows[r].Cells[0].Value = "i(iv)";
            dataGridView1.Rows[r].Cells[6].Value = "12";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3B)";

            dataGridView1.Rows[r].Cells[0].Value = "i(v)";
            dataGridView1.Rows[r].Cells[6].Value = "13";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3C)";

            dataGridView1.Rows[r].Cells[0].Value = "i(vi)";
            dataGridView1.Rows[r].Cells[6].Value = "14";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Sales of goods fully exempted under section 8(4)";

            dataGridView1.Rows[r].Cells[0].Value = "j";
            dataGridView1.Rows[r].Cells[6].Value = "15";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Job work/ Labour charges";

            dataGridView1.Rows[r].Cells[0].Value = "k";
            dataGridView1.Rows[r].Cells[6].Value = "16";
            dataGridView1.Rows[r++].Cells[1].Value = "Less:-Other allowable reductions / deductions (Please Specify)";

            // Row l is the net turnover liable to tax, c less the sum of d through k, and is the
            // second computed row without an ID.
            dataGridView1.Rows[r].Cells[0].Value = "l";
            dataGridView1.Rows[r++].Cells[1].Value = "Balance Net turnover of sales liable to tax [c] - [d+e+f+g+h+i+j+k)]";

            dataGridView1.Rows[r].Cells[0].Value = "2A";
            dataGridView1.Rows[r].Cells[6].Value = "18";
            dataGridView1.Rows[r++].Cells[1].Value = "Sales Tax collected in excess of the amount of tax payable.";

            // Rows 0, 3 and 17 (the caption row and the two balances) are both bolded and passed
            // to GrdReadOnlyRow with true.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdReadOnlyRow(dataGridView1, 19, true);

            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 17);

            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            // Count - 2 resolves to index 5, the Remarks column, so the visible Remarks column
            // fills the remaining width rather than the hidden ID column at index 6.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // r is reset from 19 to walk the columns. Wrapping plus AllCells row sizing lets long
            // particulars, such as the section 8(1) inter-state sales line, grow the row height
            // within the 300-pixel Particulars column.
            for (r = 0; r < dataGridView1.Columns.Count; r++)
                dataGridView1.Columns[r].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].Width = 50;
        }
    }
}
