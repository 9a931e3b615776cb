/*
 * Builds fixed layouts on a caller's DataGridView for summary screens, each method first
 * discarding whatever rows and columns the grid had. SalesSummary, PurchaseSummary and TaxSummary
 * create three text columns, add a fixed number of rows, write numbered captions into columns 0
 * and 1 and leave column 2 without values. TaxDetailDesign and TaxDetailChallanDesign create four
 * columns and a single caption row. Bold rows, read-only rows and columns, alignment and disabled
 * sorting all go through the obNote helper, which is created with each instance. Row 0 in every
 * layout repeats the column captions as an ordinary grid row that is then made read-only.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ValraNex
{
    /// <summary>
    /// Holds no state besides obNote, so one instance can lay out several grids in turn.
    /// </summary>
    class ClsSummaryDesign
    {
        /// <summary>
        /// Lays out 14 rows: row 0 for captions and rows 1 to 13 for the sales turnover items, with
        /// Net Taxable Turnover in row 13.
        /// </summary>
        public void SalesSummary(DataGridView dataGridView1)
        {
            
            // Rows are cleared before columns, and the new columns are added before Rows.Add,
            // because a DataGridView throws when rows are added while it has no columns.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;

            DataGridViewTextBoxColumn textboxcol = new DataGridViewTextBoxColumn();

            textboxcol.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(textboxcol);

            DataGridViewTextBoxColumn textboxcol1 = new DataGridViewTextBoxColumn();
            textboxcol1.HeaderText = "Description";
            dataGridView1.Columns.Add(textboxcol1);

            DataGridViewTextBoxColumn textboxcol2 = new DataGridViewTextBoxColumn();

            textboxcol2.HeaderText = "Sales Detail (According Period)";
            dataGridView1.Columns.Add(textboxcol2);
            
            // Creates rows 0 to 13 in one call; the captions below index into them directly, so
            // adding a caption means raising this count as well.
            dataGridView1.Rows.Add(14);

            
           
            // i is the next caption row. Each pair writes cell 0 at Rows[i] and then the
            // description with Rows[i++], so both land in the same row before i moves on; starting
            // at 1 keeps row 0 for the captions.
            int i = 1;
            
            dataGridView1.Rows[i].Cells[0].Value = "";

            //Row 0

            dataGridView1.Rows[0].Cells[0].Value = "S.No.";
            dataGridView1.Rows[0].Cells[1].Value = "Description";

            //Row 1

            dataGridView1.Rows[i].Cells[0].Value = "1)";
            // With i = 1, "1)" and "Gross Turnover " go to row 1 and i becomes 2; after the
            // thirteenth pair i is 14.
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turnover ";

            //Row 2

            dataGridView1.Rows[i].Cells[0].Value = "2)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Interstate Turnover";

            //Row 3

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            // Lettered items restart at a) under each numbered heading: rows 3 and 4 sit under 2),
            // rows 6 to 12 under 3).
            dataGridView1.Rows[i++].Cells[1].Value = "Taxable Interstate Sales";

            //Row 4

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i++].Cells[1].Value = "Exempt Interstate Sales.";

            //Row 5

            dataGridView1.Rows[i].Cells[0].Value = "3)";
            dataGridView1.Rows[i++].Cells[1].Value = "Local Turnover Within State of Maharashtra";

            //Row 6

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Goods Return";

            //Row 7

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Amount of Tax Included";

            //Row 8
            
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Branch/Consig Transfer Within State";

            //Row 9

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Tax Free Turnover of Goods";

            //Row 10

            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Job Work Charges";

            //Row 11

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Other Allowable Deduction";

            //Row 12
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Exempted Turnover u/s 8 Other Than 8(1)";

            //Row 13

            dataGridView1.Rows[i].Cells[0].Value = "4)";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Taxable Turnover";
            // Freezing column 1 also freezes column 0 to its left, so the number and description
            // stay in view when scrolling sideways.
            dataGridView1.Columns[1].Frozen = true;
            // Rows 1, 2, 5 and 13 are the numbered headings 1) to 4), so only they are bold.
            obNote.GrdFontBold(dataGridView1, 1);
            obNote.GrdFontBold(dataGridView1, 2);
            obNote.GrdFontBold(dataGridView1, 5);
            obNote.GrdFontBold(dataGridView1, 13);
            
            // Columns 0 and 1 carry fixed text and are locked; row 0 and row 2, the interstate
            // heading, are locked as whole rows, including column 2.
            obNote.GrdReadOnlyCol(dataGridView1, 0, true);
            obNote.GrdReadOnlyCol(dataGridView1, 1, true);
            obNote.GrdReadOnlyRow(dataGridView1, 0, true);
            obNote.GrdReadOnlyRow(dataGridView1, 14, true);
            obNote.GrdReadOnlyRow(dataGridView1, 2, true);
           
            // Column 0 and row 0 are centered, and column 2, the value column, is right-aligned.
            obNote.GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            obNote.GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            obNote.GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // Row heights follow content; with wrapping on for every column, long descriptions
            // wrap inside the 370-pixel column 1 instead of being cut off.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

 
           
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The last column takes the remaining width but never less than 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            obNote.SetNonSort(dataGridView1);
            
            

        }
        /// <summary>
        /// Four-column rate layout with only the caption row; no data rows are added here.
        /// </summary>
        public void TaxDetailDesign(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn textboxcol = new DataGridViewTextBoxColumn();
            
            textboxcol.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(textboxcol);

            DataGridViewTextBoxColumn textboxcol1 = new DataGridViewTextBoxColumn();

            textboxcol1.HeaderText = "Rate of Tax";
            dataGridView1.Columns.Add(textboxcol1);
            
            DataGridViewTextBoxColumn textboxcol2 = new DataGridViewTextBoxColumn();

            textboxcol2.HeaderText = "Taxable Turnover";
            dataGridView1.Columns.Add(textboxcol2);

            DataGridViewTextBoxColumn textboxcol3 = new DataGridViewTextBoxColumn();

            textboxcol3.HeaderText = "Tax Amount (According Period)";
            dataGridView1.Columns.Add(textboxcol3);


            // Column 0 is read-only and column 2 right-aligned; columns 0 and 1 are frozen so they
            // stay visible when scrolling.
            obNote.GrdReadOnlyCol(dataGridView1, 0, true);
            obNote.GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;


            // Column 0 keeps the grid's default width, while columns 1 to 3 get 150, 150 and 250
            // pixels.
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 150;
            dataGridView1.Columns[3].Width = 250;
            // Adds row 0 and writes captions into its first two cells only; cells 2 and 3 of that
            // row stay empty, and the whole row is then made read-only.
            dataGridView1.Rows.Add(1);
            dataGridView1[0, 0].Value = "S.No";
            dataGridView1[1, 0].Value = "Rate of Tax";
            obNote.GrdReadOnlyRow(dataGridView1, 0, true);
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            obNote.SetNonSort(dataGridView1);

        }
        /// <summary>
        /// Same structure as TaxDetailDesign with challan captions, so the right-aligned column 2
        /// here is Challan Date.
        /// </summary>
        public void TaxDetailChallanDesign(DataGridView dataGridView1)
        {
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn textboxcol = new DataGridViewTextBoxColumn();
            
            textboxcol.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(textboxcol);

            DataGridViewTextBoxColumn textboxcol1 = new DataGridViewTextBoxColumn();

            textboxcol1.HeaderText = "Challan No";
            dataGridView1.Columns.Add(textboxcol1);
            
            DataGridViewTextBoxColumn textboxcol2 = new DataGridViewTextBoxColumn();

            textboxcol2.HeaderText = "Challan Date";
            dataGridView1.Columns.Add(textboxcol2);

            DataGridViewTextBoxColumn textboxcol3 = new DataGridViewTextBoxColumn();

            textboxcol3.HeaderText = "Challan Amount";
            dataGridView1.Columns.Add(textboxcol3);
            
            

            obNote.GrdReadOnlyCol(dataGridView1, 0, true);
            obNote.GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;


            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 150;
            dataGridView1.Columns[3].Width = 250;
            dataGridView1.Rows.Add(1);
            dataGridView1[0, 0].Value = "S.No";
            dataGridView1[1, 0].Value = "Challan No";
            obNote.GrdReadOnlyRow(dataGridView1, 0, true);
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            obNote.SetNonSort(dataGridView1);

        }

        /// <summary>
        /// Like SalesSummary but with 15 rows, because the purchase list has the extra items g) and
        /// h) before Net Taxable Turnover, which moves to row 14.
        /// </summary>
        public void PurchaseSummary(DataGridView dataGridView1)
        {
            
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;
           
            DataGridViewTextBoxColumn textboxcol = new DataGridViewTextBoxColumn();
            
            textboxcol.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(textboxcol);

            DataGridViewTextBoxColumn textboxcol1 = new DataGridViewTextBoxColumn();
            textboxcol1.HeaderText = "Description";
            dataGridView1.Columns.Add(textboxcol1);

            DataGridViewTextBoxColumn textboxcol2 = new DataGridViewTextBoxColumn();

            textboxcol2.HeaderText = "Detail of Purchase (According Period)";
            dataGridView1.Columns.Add(textboxcol2);
            
            // One row more than SalesSummary, so the bold and read-only row numbers below are
            // shifted by one to match.
            dataGridView1.Rows.Add(15);


            int i = 1;
            
            dataGridView1.Rows[i].Cells[0].Value = "";

            //Row 0

            dataGridView1.Rows[0].Cells[0].Value = "S.No.";
            dataGridView1.Rows[0].Cells[1].Value = "Description";

            //Row 1

            dataGridView1.Rows[i].Cells[0].Value = "1)";
            // With i = 1, the first pair fills row 1; after the fourteenth pair i is 15.
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turnover ";

            //Row 2

            dataGridView1.Rows[i].Cells[0].Value = "2)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Interstate Turnover";

            //Row 3

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i++].Cells[1].Value = "Taxable Interstate Purchase";

            //Row 4

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i++].Cells[1].Value = "Exempt Interstate Purchase.";

            //Row 5

            dataGridView1.Rows[i].Cells[0].Value = "3)";
            dataGridView1.Rows[i++].Cells[1].Value = "Local Purchase Within State of Maharashtra";

            //Row 6

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Goods Return";

            //Row 7

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Amount of Tax Included";

            //Row 8

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Branch/Consig Transfer Within State";

            //Row 9

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Tax Free Turnover of Goods";

            //Row 10

            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:Other Allowable Deduction";

            //Row 11

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Exempted Turnover u/s 8 Other Than 8(1)";

            //Row 12

            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less : Purchase of goods from Unreg";

            //Row 13
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Purchase of goods From Reg No Eligible to Set off";

            //Row 14

            dataGridView1.Rows[i].Cells[0].Value = "4)";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Taxable Turnover";
            dataGridView1.Columns[1].Frozen = true;
            // Rows 1, 2, 5 and 14 are the numbered headings; Net Taxable Turnover sits in row 14
            // here, not 13.
            obNote.GrdFontBold(dataGridView1, 1);
            obNote.GrdFontBold(dataGridView1, 2);
            obNote.GrdFontBold(dataGridView1, 5);
            obNote.GrdFontBold(dataGridView1, 14);

            obNote.GrdReadOnlyCol(dataGridView1, 0, true);
            obNote.GrdReadOnlyCol(dataGridView1, 1, true);
            obNote.GrdReadOnlyRow(dataGridView1, 0, true);
            obNote.GrdReadOnlyRow(dataGridView1, 15, true);
            // Row 2, the interstate heading, is locked together with the caption row 0.
            obNote.GrdReadOnlyRow(dataGridView1, 2, true);
          
            obNote.GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            obNote.GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            obNote.GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

 
         
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            // SetNonSort runs here before the width settings; it only needs the three columns to
            // exist.
            obNote.SetNonSort(dataGridView1);
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);


        }
        /// <summary>
        /// Tax summary layout with 15 rows and captions in rows 1 to 14, from Total Tax Payable to
        /// Credit Carried Forward.
        /// </summary>
        public void TaxSummary(DataGridView dataGridView1)
        {
            
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.RowHeadersVisible = false;
            
            DataGridViewTextBoxColumn textboxcol = new DataGridViewTextBoxColumn();
            
            textboxcol.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(textboxcol);

            DataGridViewTextBoxColumn textboxcol1 = new DataGridViewTextBoxColumn();
            textboxcol1.HeaderText = "Description";
            dataGridView1.Columns.Add(textboxcol1);

            DataGridViewTextBoxColumn textboxcol2 = new DataGridViewTextBoxColumn();

            textboxcol2.HeaderText = "Detail (According Period)";
            dataGridView1.Columns.Add(textboxcol2);
            
            dataGridView1.Rows.Add(15);

            // Uses the same row-pointer scheme as SalesSummary; after the fourteenth caption pair
            // i is 15.
            int i = 1;

            dataGridView1.Rows[i].Cells[0].Value = "";

            //Row 0

            dataGridView1.Rows[0].Cells[0].Value = "S.No.";
            dataGridView1.Rows[0].Cells[1].Value = "Description";

            //Row 1

            dataGridView1.Rows[i].Cells[0].Value = "1)";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Tax Payable ";

            //Row 2

            dataGridView1.Rows[i].Cells[0].Value = "2)";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Credit Available";

            //Row 3

            dataGridView1.Rows[i].Cells[0].Value = "a)";
            // Items a) to l) in rows 3 to 14 all sit under heading 2); only rows 1 and 2 carry
            // numbers.
            dataGridView1.Rows[i++].Cells[1].Value = "Credit During The Period";

            //Row 4

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i++].Cells[1].Value = "Credit From Previous Year";

            //Row 5

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount Deposited / Already Paid.";

            //Row 6

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i++].Cells[1].Value = "RAO";

            //Row 7

            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i++].Cells[1].Value = "TDS";

            //Row 8

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i++].Cells[1].Value = "Other";

            //Row 9

            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Tax Payable";

            //Row 10

            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Credit Available before CST";

            //Row 11

            dataGridView1.Rows[i].Cells[0].Value = "i)";
            dataGridView1.Rows[i++].Cells[1].Value = "Credit Adjusted for CST";

            //Row 12

            dataGridView1.Rows[i].Cells[0].Value = "j)";
            dataGridView1.Rows[i++].Cells[1].Value = "Credit After Adjusted for CST";

            //Row 13
            dataGridView1.Rows[i].Cells[0].Value = "k)";
            dataGridView1.Rows[i++].Cells[1].Value = "Refund Claimed";

            //Row 14
            dataGridView1.Rows[i].Cells[0].Value = "l)";
            dataGridView1.Rows[i++].Cells[1].Value = "Credit Carried Forward.";
            dataGridView1.Columns[1].Frozen = true;
            // Only rows 1 and 2, the two numbered headings, are bold; every lettered row stays
            // regular.
            obNote.GrdFontBold(dataGridView1, 1);
            obNote.GrdFontBold(dataGridView1, 2);
            obNote.GrdReadOnlyCol(dataGridView1, 0, true);
            obNote.GrdReadOnlyCol(dataGridView1, 1, true);
            obNote.GrdReadOnlyRow(dataGridView1, 0, true);
            obNote.GrdReadOnlyRow(dataGridView1, 15, true);
            // Row 2, Total Credit Available, is locked as a whole row along with row 0, even
            // though the lettered rows below it stay open for entry in column 2.
            obNote.GrdReadOnlyRow(dataGridView1, 2, true);
           
            obNote.GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            obNote.GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            obNote.GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            obNote.SetNonSort(dataGridView1);
            // Row heights grow to fit wrapped text, matching the other two summary layouts.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

           
            
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);

        }
        /// <summary>
        /// Created once per ClsSummaryDesign instance and shared by all five methods for their
        /// formatting calls.
        /// </summary>
        ClsScheduleMain obNote = new ClsScheduleMain();
    }
}
