/*
 * Builds two fixed-layout data-entry grids on a DataGridView passed in by the caller: a
 * tax-payable schedule with numbered columns and a purchases schedule with return and audit
 * amounts. Each method wipes the grid's rows and columns, adds text columns in a fixed order
 * ending with a hidden ID column, adds a set number of rows, and fills the label, particulars and
 * ID cells using a running row index. It then bolds or locks the subtotal and header rows, locks
 * the label and difference columns, right-aligns the amount columns and lets the Remarks column
 * fill the remaining width. Every later cell, width and helper call addresses columns and rows by
 * position, so the order in which columns and rows are added governs all of them.
 */
using System.Windows.Forms;
using System.Data.OleDb;

using ValraNex;


namespace ValraNex
{    
    internal partial class ClsScheduleMain
    {
        /// <summary>
        /// Headers are the bracketed column numbers (1) to (5b), then Difference, Remarks and a
        /// hidden ID. The grid is rebuilt from scratch on each call, so any values entered earlier
        /// are lost.
        /// </summary>
        public void TaxPayableSchedule6(DataGridView dataGridView1)
        {
            // Clearing both rows and columns lets this run on a grid that held any other layout,
            // since every index below assumes exactly the ten columns added next.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            
            DataGridViewTextBoxColumn Sc0 = new DataGridViewTextBoxColumn();
            Sc0.HeaderText = "(1)";
            dataGridView1.Columns.Add(Sc0);
            
            DataGridViewTextBoxColumn Sc1 = new DataGridViewTextBoxColumn();
            Sc1.HeaderText = "(2)";
            dataGridView1.Columns.Add(Sc1);

            DataGridViewTextBoxColumn Sc2 = new DataGridViewTextBoxColumn();
            Sc2.HeaderText = "(3)";
            dataGridView1.Columns.Add(Sc2);

            DataGridViewTextBoxColumn Sc3 = new DataGridViewTextBoxColumn();
            Sc3.HeaderText = "(4a)";
            dataGridView1.Columns.Add(Sc3);

            DataGridViewTextBoxColumn Sc4 = new DataGridViewTextBoxColumn();
            Sc4.HeaderText = "(4b)";
            dataGridView1.Columns.Add(Sc4);

            DataGridViewTextBoxColumn Sc5 = new DataGridViewTextBoxColumn();
            Sc5.HeaderText = "(5a)";
            dataGridView1.Columns.Add(Sc5);

            DataGridViewTextBoxColumn Sc6 = new DataGridViewTextBoxColumn();
            Sc6.HeaderText = "(5b)";
            dataGridView1.Columns.Add(Sc6);

            DataGridViewTextBoxColumn Sc7 = new DataGridViewTextBoxColumn();
            Sc7.HeaderText = "Difference";
            dataGridView1.Columns.Add(Sc7);

            DataGridViewTextBoxColumn Sc8 = new DataGridViewTextBoxColumn();
            Sc8.HeaderText = "Remarks";
            // Remarks input is capped at 255 characters by the cell's text box.
            Sc8.MaxInputLength = 255;
            dataGridView1.Columns.Add(Sc8);

            DataGridViewTextBoxColumn Sc9 = new DataGridViewTextBoxColumn();
            Sc9.HeaderText = "ID";
            // The hidden ID column is index 9 and carries a per-row key; the subtotal and total
            // rows leave it empty.
            Sc9.Visible = false;
            dataGridView1.Columns.Add(Sc9);
          
            // 27 rows are needed: 23 lettered items, subtotals A, B and C, and the total. The
            // filling code below writes indices 0 to 26, so adding an item without raising this
            // count would run past the rows added here.
            dataGridView1.Rows.Add(27);

            // i is the running row index. In each group of statements the post-increment sits on
            // the last assignment, so the earlier cells of that group land on the same row. Moving
            // i++ to an earlier assignment would shift the remaining cells one row down.
            int i = 0;
            dataGridView1.Rows[i].Cells[0].Value = "a)";
            // For item rows the ID equals the row index plus one: row 0 gets "1" and row 19 (item
            // s) gets "20". IDs 19 and 23 are never assigned because rows 18 and 22 are subtotals.
            dataGridView1.Rows[i].Cells[9].Value ="1"; dataGridView1.Rows[i++].Cells[1].Value = "Sch. D Goods(Inter Oil Co. sales of notified Motor Sprits))";
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[9].Value = "2"; dataGridView1.Rows[i++].Cells[1].Value = "D5(a)(i)";
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            // Rows c), e), g), m), o) and q) repeat the preceding code and put "Rs. One" in column
            // 2. That cell is locked further down so the text stays fixed.
            dataGridView1.Rows[i].Cells[9].Value ="3"; dataGridView1.Rows[i].Cells[1].Value = "D5(a)(i)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[9].Value = "4"; dataGridView1.Rows[i++].Cells[1].Value = "D5(a)(ii)";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
             dataGridView1.Rows[i].Cells[9].Value = "5";  dataGridView1.Rows[i].Cells[1].Value = "D5(a)(ii)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[9].Value = "6";  dataGridView1.Rows[i++].Cells[1].Value = "D5(b)";
            dataGridView1.Rows[i].Cells[0].Value = "g)"; 
            dataGridView1.Rows[i].Cells[9].Value = "7";  dataGridView1.Rows[i].Cells[1].Value = "D5(b)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[9].Value =  "8"; dataGridView1.Rows[i++].Cells[1].Value = "D6";
            dataGridView1.Rows[i].Cells[0].Value = "i)";
            dataGridView1.Rows[i].Cells[9].Value = "9";  dataGridView1.Rows[i++].Cells[1].Value = "D7";
            dataGridView1.Rows[i].Cells[0].Value = "j)";
            dataGridView1.Rows[i].Cells[9].Value ="10"; dataGridView1.Rows[i++].Cells[1].Value = "D8";
            dataGridView1.Rows[i].Cells[0].Value = "k)";
            dataGridView1.Rows[i].Cells[9].Value =  "11";  dataGridView1.Rows[i++].Cells[1].Value = "D9";
            dataGridView1.Rows[i].Cells[0].Value = "l)";
            dataGridView1.Rows[i].Cells[9].Value =  "12";  dataGridView1.Rows[i++].Cells[1].Value = "D10(a)(i)";
            dataGridView1.Rows[i].Cells[0].Value = "m)";
            dataGridView1.Rows[i].Cells[9].Value = "13";   dataGridView1.Rows[i].Cells[1].Value = "D10(a)(i)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "n)";
            dataGridView1.Rows[i].Cells[9].Value = "14";  dataGridView1.Rows[i++].Cells[1].Value = "D10(a)(ii)";
            dataGridView1.Rows[i].Cells[0].Value = "o)";
            dataGridView1.Rows[i].Cells[9].Value = "15";  dataGridView1.Rows[i].Cells[1].Value = "D10(a)(ii)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "p";
            dataGridView1.Rows[i].Cells[9].Value = "16"; dataGridView1.Rows[i++].Cells[1].Value = "D10(b)";
            dataGridView1.Rows[i].Cells[0].Value = "q)";
            dataGridView1.Rows[i].Cells[9].Value = "17"; dataGridView1.Rows[i].Cells[1].Value = "D10(b)"; dataGridView1.Rows[i++].Cells[2].Value = "Rs. One";
            dataGridView1.Rows[i].Cells[0].Value = "r)";
            dataGridView1.Rows[i].Cells[9].Value = "18";  dataGridView1.Rows[i++].Cells[1].Value = "D11";
            dataGridView1.Rows[i].Cells[0].Value = "A";
            // Subtotal row A sits at index 18 with no ID; this index is the one passed to the bold
            // and read-only helpers below.
            dataGridView1.Rows[i++].Cells[1].Value = "Sub total (a to r)";
            dataGridView1.Rows[i].Cells[0].Value = "s)";
            dataGridView1.Rows[i].Cells[9].Value = "20";  dataGridView1.Rows[i++].Cells[1].Value = "C8";
            dataGridView1.Rows[i].Cells[0].Value = "t)";
            dataGridView1.Rows[i].Cells[9].Value = "21";  dataGridView1.Rows[i++].Cells[1].Value = "C27";
            dataGridView1.Rows[i].Cells[0].Value = "u)";
            dataGridView1.Rows[i].Cells[9].Value = "22";  dataGridView1.Rows[i++].Cells[1].Value = "C58";
            dataGridView1.Rows[i].Cells[0].Value = "B";
            dataGridView1.Rows[i++].Cells[1].Value = "Sub total (s to u)";
            dataGridView1.Rows[i].Cells[0].Value = "v)";
            dataGridView1.Rows[i].Cells[9].Value = "24";  dataGridView1.Rows[i++].Cells[1].Value = "Others";
            dataGridView1.Rows[i].Cells[0].Value = "w)";
            dataGridView1.Rows[i].Cells[9].Value = "25";  dataGridView1.Rows[i++].Cells[1].Value = "Others";
            dataGridView1.Rows[i].Cells[0].Value = "C";
            dataGridView1.Rows[i++].Cells[1].Value = "Sub total (v + w)";
            dataGridView1.Rows[i].Cells[0].Value = "III)";
            dataGridView1.Rows[i++].Cells[1].Value = "Total (A + B + C)";

            // Indices 18, 22, 25 and 26 are the A, B, C and total rows. These numbers are tied to
            // the fill order above and must change if rows are inserted.
            GrdFontBold(dataGridView1, 18);
            GrdFontBold(dataGridView1, 22);
            GrdFontBold(dataGridView1, 25);
            GrdFontBold(dataGridView1, 26);

            GrdReadOnlyRow(dataGridView1, 18, true);
            GrdReadOnlyRow(dataGridView1, 22, true);
            GrdReadOnlyRow(dataGridView1, 25, true);
            GrdReadOnlyRow(dataGridView1, 26, true);
            // Columns 0, 1 and 7 (label, code and Difference) are locked, leaving columns 2 to 6
            // and Remarks editable except in the locked rows and cells.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 7, true);

            // Rows 2, 4, 6, 12, 14 and 16 are exactly the rows whose column 2 holds "Rs. One".
            GrdReadOnlyCell(dataGridView1, 2, 2, true);
            GrdReadOnlyCell(dataGridView1, 4, 2, true);
            GrdReadOnlyCell(dataGridView1, 6, 2, true);
            GrdReadOnlyCell(dataGridView1, 12, 2, true);
            GrdReadOnlyCell(dataGridView1, 14, 2, true);
            GrdReadOnlyCell(dataGridView1, 16, 2, true);
           
            // Column 0 labels are centred and columns 2 to 7 are right-aligned; Remarks and the
            // hidden ID keep the default alignment.
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 7, DataGridViewContentAlignment.MiddleRight);

            // AllCells row sizing, together with the wrap mode set below, lets long particulars
            // grow the row height instead of being cut off.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Count - 1 stops at index 8, so wrapping is set on every column except the hidden ID.
            // The loop reuses i, which no longer tracks rows here.
            for (i = 0; i < dataGridView1.Columns.Count - 1; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 125;
            dataGridView1.Columns[2].Width = 50;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].Width = 85;
            dataGridView1.Columns[5].Width = 100;
            dataGridView1.Columns[6].Width = 85;
            dataGridView1.Columns[7].Width = 85; //difference

            // Count - 2 is index 8, the Remarks column. In Fill mode it takes the width left over
            // after the fixed columns, but never less than 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
     

        /// <summary>
        /// Builds a 19-row purchases schedule. Row 0 repeats the column numbers (1) to (5), and
        /// rows 1 to 18 hold items a) to p(iii), including balance rows c) and o), which have no
        /// ID. The hidden ID column here is index 6.
        /// </summary>
        public void PurchaseEligible(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn Ssr_no = new DataGridViewTextBoxColumn();
            Ssr_no.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(Ssr_no);

            DataGridViewTextBoxColumn Sparticular = new DataGridViewTextBoxColumn();
            Sparticular.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Sparticular);

            DataGridViewTextBoxColumn Sreturn = new DataGridViewTextBoxColumn();
            Sreturn.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(Sreturn);

            DataGridViewTextBoxColumn Saudit = new DataGridViewTextBoxColumn();
            Saudit.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(Saudit);

            DataGridViewTextBoxColumn Sdiffer = new DataGridViewTextBoxColumn();
            Sdiffer.HeaderText = "Difference";
            dataGridView1.Columns.Add(Sdiffer);

            DataGridViewTextBoxColumn Sremark = new DataGridViewTextBoxColumn();
            Sremark.HeaderText = "Remarks";
            Sremark.MaxInputLength = 255;
            dataGridView1.Columns.Add(Sremark);

            DataGridViewTextBoxColumn sID = new DataGridViewTextBoxColumn();
            sID.HeaderText = "ID";
            sID.Visible = false;
            dataGridView1.Columns.Add(sID);
         
            // 19 rows cover the numbering row plus 18 item rows; the last assignment below writes
            // row 18.
            dataGridView1.Rows.Add(19);

            // Row 0 is filled by fixed index, so i starts at 1 for the items. The same
            // post-increment pattern as in the first method moves i only on each group's final
            // assignment.
            int i = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Total turnover of purchases including taxes, value of branch / consignment transfers received and job work charges";
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Turnover of purchases covered under schedule I, II, III and IV";
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            // Balance row c) gets no ID, so its hidden cell stays empty; row o) below is handled
            // the same way.
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Turnover of Purchases ( a-b)";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of Goods Returned (inclusive of tax ) including reduction of purchase price on account of rate difference and discount ( Inclusive of tax) .";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (High seas purchases)";
            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (Direct imports)";
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State purchases";
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State branch / consignment transfers received";
            dataGridView1.Rows[i].Cells[0].Value = "i";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State branch / consignment transfers received";
            dataGridView1.Rows[i].Cells[0].Value = "j";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from un-registered dealers. (EXCLUDING LIABLE FOR PURCHASE TAX)";
            dataGridView1.Rows[i].Cells[0].Value = "k";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            // The wording for row k depends on clsCommon.nFyear. A value of 2011 or later shows
            // the registered-dealers text, while 2010 or earlier shows the section 8 exemption
            // text. Both branches increment i, so the rows after k keep their positions either
            // way.
            if (clsCommon.nFyear > 2010)
            {
                dataGridView1.Rows[i++].Cells[1].Value = "Less:-Purchases of the taxable goods from registered dealers under MVAT Act, 2002 and which are not eligible for set-off";
            }
            else
            {
                dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods fully exempted tax u/s 8 [other than purchases under section 8(1) ]and 41 (4)";
            }
            dataGridView1.Rows[i].Cells[0].Value = "l";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and 41 (other than 8(1))";
            dataGridView1.Rows[i].Cells[0].Value = "m";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of tax-free goods specified in Schedule “A”";
            dataGridView1.Rows[i].Cells[0].Value = "n";
            // Row n carries ID 17 while the p rows after it carry 14 to 16, so IDs here do not
            // follow row order and 13 is never assigned.
            dataGridView1.Rows[i].Cells[6].Value = "17";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable deductions /reductions, if any. (Please Specify)";
            dataGridView1.Rows[i].Cells[0].Value = "o";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance: Within the State purchases of taxable goods eligible for set-off";
            dataGridView1.Rows[i].Cells[0].Value = "p(i)";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers supported by tax invoices but not eligible for setoff under rule 54 ( details to be given in annexure I attached to this schedule)";
            dataGridView1.Rows[i].Cells[0].Value = "p(ii)";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers supported by tax invoices and eligible for reduction in setoff under rule 53 ( details to be given in annexure I attached to this schedule )";
            dataGridView1.Rows[i].Cells[0].Value = "p(iii)";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Within the State purchases of taxable goods from registered dealers eligible for full set-off ( details to be given in annexure I attached to this schedule )";

            // Rows 0, 3 and 15 are the numbering row and the balance rows c) and o); they are
            // locked here and bolded just below.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdReadOnlyRow(dataGridView1, 19, true);

            GrdFontBold(dataGridView1, 0);
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 15);

            // Columns 0, 1 and 4 (Sr.No., Particulars and Difference) are locked. On the other
            // rows, only the return, audit and Remarks columns stay editable.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Unlike the first method, this loop runs over every column, including the hidden ID.
            for (i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].Width = 50;
          
            dataGridView1.Columns[5].Width=100;
            // Count - 2 is index 5, the Remarks column, which fills the remaining width with a
            // 100-pixel minimum; this matches the fixed width of 100 set just above.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
