/*
 * Builds the data-entry grids for a tax audit report. Each public layout method clears the
 * DataGridView it is given, adds its columns, and may pre-fill fixed rows with a serial, a caption
 * and a hidden key. It then styles the grid. The small Grd helpers at the top do the styling: they
 * lock columns, rows or single cells with a beige background, set alignment and apply Verdana 8
 * fonts, and the layout methods call them only after the rows they touch exist. The class has no
 * fields, so each call depends only on the grid passed in, and most layout methods call SetNonSort
 * once their last column is in place.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
 

namespace ValraNex
{
    /// <summary>
    /// Has no fields and keeps no state between calls, so a new instance behaves the same as an
    /// existing one; FillAnnexureG relies on this when it creates its own.
    /// </summary>
    class ClsPart1
    {
        /// <summary>
        /// Sets the default alignment of one column. Cells in that column inherit it unless a row
        /// or cell style sets its own alignment. vCol must be an existing column index, or the
        /// Columns indexer throws.
        /// </summary>
        public void GrdAlignmentCol(DataGridView dataGridView1, Int32 vCol, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.Alignment = vAlign;
        }
        /// <summary>
        /// Row counterpart of GrdAlignmentCol. A row's DefaultCellStyle takes precedence over a
        /// column's DefaultCellStyle for the same property, so this alignment wins where the two
        /// meet.
        /// </summary>
        public void GrdAlignment(DataGridView dataGridView1, Int32 vRow, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Rows[vRow].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Pairs the read-only flag with a colour cue: Beige for a locked column and White for an
        /// editable one. Both the colour and the flag sit on the column, so a row or cell style
        /// that carries its own BackColor still shows through. This is why a locked row stays beige
        /// across editable columns.
        /// </summary>
        public void GrdReadOnlyCol(DataGridView dataGridView1, Int32 vCol, Boolean vFlag)
        {
            if (vFlag == false)
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            else
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // Column ReadOnly makes every cell in the column read-only, whatever the cell's own
            // flag says. Passing false clears only the column's flag; a locked row still blocks
            // editing.
            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }
        /// <summary>
        /// Row version of GrdReadOnlyCol. The row's beige or white BackColor overrides the column
        /// colour in every cell of the row, because row default styles outrank column default
        /// styles. vRow must be an existing row index, or the Rows indexer throws.
        /// </summary>
        public void GrdReadOnlyRow(DataGridView dataGridView1, Int32 vRow, Boolean vFlag)
        {
            if (vFlag == false)
                dataGridView1.Rows[vRow].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            else
                dataGridView1.Rows[vRow].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // A row is read-only in every column once this is true, including columns that
            // GrdReadOnlyCol left editable.
            dataGridView1.Rows[vRow].ReadOnly = vFlag;
        }

        /// <summary>
        /// Cell-level version. The cell's own Style outranks both row and column default styles, so
        /// a single beige cell can sit inside an editable white row.
        /// </summary>
        public void GrdReadOnlyCell(DataGridView dataGridView1, Int32 vRow, Int32 vCol, Boolean vFlag)
        {
            if (vFlag == false)
                dataGridView1.Rows[vRow].Cells[vCol].Style.BackColor = System.Drawing.Color.White;
            else
                dataGridView1.Rows[vRow].Cells[vCol].Style.BackColor = System.Drawing.Color.Beige;
            dataGridView1.Rows[vRow].Cells[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// Sets bold Verdana 8 on every cell of one row by walking all columns present at call
        /// time. Columns added later are not bolded.
        /// </summary>
        public void GrdFontBold(DataGridView dataGridView1, Int32 vRow)
        {
            // A new Font is created on each call, and the same Font object is shared by every cell
            // this loop touches.
            Font myFont = new Font("Verdana", 8, FontStyle.Bold);
            for (int j = 0; j < dataGridView1.Columns.Count; j++)
            {
                // The two-index grid indexer takes the column first and the row second, the
                // reverse of Rows[row].Cells[col].
                dataGridView1[j, vRow].Style.Font = myFont;
            }
        }

        /// <summary>
        /// Single-cell overload. Note the argument order: row before column, while the indexer
        /// below uses column before row.
        /// </summary>
        public void GrdFontBold(DataGridView dataGridView1, Int32 vRow, Int32 vCol)
        {
            Font myFont = new Font("Verdana", 8, FontStyle.Bold);
            dataGridView1[vCol, vRow].Style.Font = myFont;
        }


        /// <summary>
        /// Sets one column over an inclusive row range to Verdana 8, bold when cFlag is true and
        /// regular when it is false. Calling it with false actively resets those cells to regular
        /// Verdana rather than leaving them on the grid's font.
        /// </summary>
        public void GrdFontBold(DataGridView dataGridView1, Int32 vStartRow, Int32 vLastRow, Int32 vCol, Boolean cFlag)
        {
            Font myFont;
            if (cFlag)
                myFont = new Font("Verdana", 8, FontStyle.Bold);
            else
                myFont = new Font("Verdana", 8, FontStyle.Regular);
            // Both bounds are inclusive: start 0 and last 3 touch rows 0, 1, 2 and 3, four cells
            // in all. If vLastRow is smaller than vStartRow, the loop body never runs and nothing
            // changes.
            for (int i = vStartRow; i <= vLastRow; i++)
                dataGridView1[vCol, i].Style.Font = myFont;
        }


        /// <summary>
        /// Lays out the tax computation grid whose captions refer to the Maharashtra VAT Act. It
        /// has seven columns: serial, caption, return figure, audit figure, difference, remarks and
        /// a hidden ID. It creates 26 rows, leaves row 0 blank and fills rows 1 to 25 with fixed
        /// captions. On the rows left unlocked, only columns 2, 3 and 5 accept typing.
        /// </summary>
        public void parta(DataGridView dataGridView1)
        {

            dataGridView1.ColumnHeadersVisible = true;
            // Both collections are cleared first, so calling this again rebuilds the grid instead
            // of appending a second set of columns to the previous layout.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtCol1);
            // i is the row cursor for the caption blocks below; it is assigned just before the
            // first block.
            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Particluars";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Difference";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Remarks";
            dataGridView1.Columns.Add(txtCol6);

            // The hidden column at index 6 holds a key string per row, and heading and balance
            // rows get an empty string. The keys do not follow row order (row 1 gets "16", row 4
            // gets "1"), so they cannot be rebuilt from the row index.
            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();
            txtCol7.HeaderText = "ID";
            txtCol7.Visible = false;
            dataGridView1.Columns.Add(txtCol7);


            // Creates rows 0 to 25. Row 0 stays blank and the captions start at row 1, so the last
            // caption (xvi) lands exactly in row 25.
            dataGridView1.Rows.Add(26);
            i = 1;
            // Each block writes the serial and key first and the caption last. The i++ in the
            // caption assignment moves the cursor to the next row, so any statement placed after
            // that line writes into the following row.
            dataGridView1.Rows[i].Cells[0].Value = "i";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turn-over of Sales, including taxes as well as Turn-over of Non Sales Transactions like values of Branch Transfer /Consignment Transfer and job work charges.";

            dataGridView1.Rows[i].Cells[0].Value = "ii";
            dataGridView1.Rows[i].Cells[6].Value = "17";
            dataGridView1.Rows[i++].Cells[1].Value = "Less : Total allowable Deductions";

            // Row 3 is the balance line computed from items i and ii in the caption; it gets an
            // empty key and is locked further down.
            dataGridView1.Rows[i].Cells[0].Value = "iii";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Net Turn over liable for Tax (i-ii)";

            dataGridView1.Rows[i].Cells[0].Value = "iv";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Tax lerviable under the Maharashtra value added tax act 2002";

            dataGridView1.Rows[i].Cells[0].Value = "v";
            dataGridView1.Rows[i].Cells[6].Value = "18";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Collection under M.V.A.T Act, 2002.";

            // Row 6 is only a heading for the credit sub-items that follow; it has an empty key
            // and is locked below.
            dataGridView1.Rows[i].Cells[0].Value = "vi";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Credits available on account of following:";

            // Sub-items (a) to (d)(iv) get an empty serial, so only main items show a roman
            // numeral in column 0.
            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "(a) Set-off claimed";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "(b) Amount of tax paid under MVAT Act as per ANNEXURE -A (including interest)";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "(c) Credit of tax as per tax deduction at source certificates (As per ANNEXURE-C).";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "d)(i) ET PAYABLE";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "(ii) Excess Credit Excess Credit if any , as per Form 234";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "(iii) Credit  Brought  Forward";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)   If Any other[Please Specify]";

            // Row 14 totals the credit sub-items above; it has an empty key and is locked below.
            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total credits ((a) to (d) above) available";


            dataGridView1.Rows[i].Cells[0].Value = "vii";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Add/Less: Any other __________ Please[specify]";

            dataGridView1.Rows[i].Cells[0].Value = "viii";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount payable/ refundable";


            dataGridView1.Rows[i].Cells[0].Value = "ix";
            dataGridView1.Rows[i].Cells[6].Value = "19";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount of Tax Deffered.";

            dataGridView1.Rows[i].Cells[0].Value = "x";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Refund adjusted for payment of tax under the Central Sales Tax Act 1956";

            dataGridView1.Rows[i].Cells[0].Value = "xi";
            dataGridView1.Rows[i].Cells[6].Value = "22";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit Carried Forward";

            dataGridView1.Rows[i].Cells[0].Value = "xii";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Refund already granted to dealer";

            dataGridView1.Rows[i].Cells[0].Value = "xiii";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance tax payable / refundable";

            dataGridView1.Rows[i].Cells[0].Value = "xiv";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Add -(i)Interest u/s 30(2)";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "20";
            dataGridView1.Rows[i++].Cells[1].Value = "Add -(ii)Interest u/s 30(4)";

            // This block writes no key, so column 6 of this row keeps whatever value a new row
            // starts with.
            dataGridView1.Rows[i].Cells[0].Value = "xv";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount Payable/Refundable";


            dataGridView1.Rows[i].Cells[0].Value = "xvi";
            dataGridView1.Rows[i].Cells[6].Value = "21";
            dataGridView1.Rows[i++].Cells[1].Value = "Differential tax liability for non production of declaration / certificate as per Annexure-H";

            // Runs after the captions because the rows must already exist. Indices refer to rows
            // as filled above: 0 is the blank row, 3 is balance iii, 6 is heading vi, 13 is
            // d)(iv), 14 is total credits, 15 is vii, 16 is total viii, 21 is balance xiii and 24
            // is total xv. Inserting a caption row above any of these shifts them, so this list
            // must change together with the captions.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 6, true);
            GrdReadOnlyRow(dataGridView1, 13, true);
            GrdReadOnlyRow(dataGridView1, 14, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdReadOnlyRow(dataGridView1, 16, true);
            GrdReadOnlyRow(dataGridView1, 21, true);
            GrdReadOnlyRow(dataGridView1, 24, true);
            GrdReadOnlyRow(dataGridView1, 26, true);
            // Columns 0 and 1 hold the fixed serials and captions, so they are locked for every
            // row.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);

           

            // Column 4 (Difference) is locked for every row, so on unlocked rows only the return
            // figure, audit figure and remarks columns accept typing.
            GrdReadOnlyCol(dataGridView1, 4, true);


            // The serial is centred and the three amount columns are right-aligned. Caption and
            // remarks keep the grid's default alignment.
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

            // Auto-sizing rows to all cells, together with wrapping in columns 0 and 1, lets long
            // captions grow the row height instead of being clipped at the 325-pixel caption
            // width.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 325;


            // Count - 2 is index 5, Remarks, the last visible column, because the hidden ID column
            // is last. It takes up the remaining width but never shrinks below 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Must come after the last Columns.Add, because SetNonSort only touches columns that
            // exist when it runs.
            SetNonSort(dataGridView1);
        }
        /// <summary>
        /// Switches off header-click sorting on every column present at call time. Columns added
        /// later keep their default sort mode, so call it once the layout is complete. Sorting
        /// would also move the fixed caption rows away from the row indices that the lock lists
        /// rely on.
        /// </summary>
        public void SetNonSort(DataGridView dv)
        {
            for (int i = 0; i < dv.Columns.Count; i++)
            {
                dv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Counterpart of parta for the Central Sales Tax computation. It uses the same seven
        /// columns and the same key column at index 6, with 17 rows: row 0 is blank and captions
        /// fill rows 1 to 16. The caption column is 300 pixels wide instead of 325.
        /// </summary>
        public void partb(DataGridView dataGridView1)
        {

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            #region
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtCol1);
            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Particluars";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Difference";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Remarks";
            dataGridView1.Columns.Add(txtCol6);

            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();
            txtCol7.HeaderText = "ID";
            txtCol7.Visible = false;
            dataGridView1.Columns.Add(txtCol7);
            #endregion

            // Creates rows 0 to 16, and the sixteen caption blocks below use rows 1 to 16. The
            // blocks follow the same write-serial, write-key, write-caption-and-advance order as
            // in parta.
            dataGridView1.Rows.Add(17);
            i = 1;
            dataGridView1.Rows[i].Cells[0].Value = "i";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turn-over of Sales (as per Sch. VI)";

            dataGridView1.Rows[i].Cells[0].Value = "ii";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less :- Total Deductions available";

            // Row 3 is the balance line; its empty key and later lock match parta's row 3.
            dataGridView1.Rows[i].Cells[0].Value = "iii";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Net Turn-over liable for Tax";

            dataGridView1.Rows[i].Cells[0].Value = "iv";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "CST leviable under the Central Sales Tax Act 1956 subject to production of declaration listed in Annexure -I";

            // Row 5 is the heading for the credits below; it gets no serial of its own beyond v
            // and is locked later.
            dataGridView1.Rows[i].Cells[0].Value = "v";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Credits available on account of following:";
            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "(a) Amount of tax paid under the CST Act ANNEXURE -B including Interest.";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "(b) MVAT refund adjusted (if any)";
            
            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "(i) Less: Excess Credit Brought Forward";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "(ii) RAO";

            dataGridView1.Rows[i].Cells[0].Value = "vi";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "(iii) Add/Less: Any other (Please specify)";

            dataGridView1.Rows[i].Cells[0].Value = "vii";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance of tax payable/ (refundable)";

            dataGridView1.Rows[i].Cells[0].Value = "viii";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "(a) Add-Interest u/s 9(2) read with section 30(2)of MVAT Act";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "(b) Interest U/s 9(2) read with Section 30(4) of MVAT Act";

            dataGridView1.Rows[i].Cells[0].Value = "ix";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Dues Payable/Refundable";

            dataGridView1.Rows[i].Cells[0].Value = "x";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Central Sales Tax Collections";


            dataGridView1.Rows[i].Cells[0].Value = "xi";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Differential CSt liability for want of declaration as worked out Annexure - I";

            // Indices refer to rows as filled above: 0 is blank, 3 is balance iii, 5 is heading v,
            // 10 is the Add/Less row, 11 is balance vii and 14 is total ix. They must move with
            // any inserted caption row.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 5, true);
            GrdReadOnlyRow(dataGridView1, 10, true);
            GrdReadOnlyRow(dataGridView1, 11, true);
            GrdReadOnlyRow(dataGridView1, 14, true);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);

            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);



            // Locking the Difference column after setting alignment makes no difference to the
            // result, since the two calls set unrelated properties.
            GrdReadOnlyCol(dataGridView1, 4, true);


            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 300;

            dataGridView1.Columns[dataGridView1.Columns.Count-2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count-2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            SetNonSort(dataGridView1);
        }

        /// <summary>
        /// Grid of reasons for additional dues. It has five columns: serial, reason, additional
        /// VAT, additional CST and a hidden ID. With only five columns, the row key lives in column
        /// 4 here instead of column 6 as in parta and partb.
        /// </summary>
        public void partRADR(DataGridView dataGridView1)
        {

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            #region
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtCol1);
            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Reasons for additional Dues (Tax)";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "Additional Dues ( VAT )";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "Additional Dues ( CST )";
            dataGridView1.Columns.Add(txtCol4);
            
            
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "ID";
            txtCol5.Visible = false;
            dataGridView1.Columns.Add(txtCol5);
            #endregion

            // This adds 12 blank rows. Row 0 is a spacer and the 11 reasons fill rows 1 to 11.
            dataGridView1.Rows.Add(12);
            i = 1;
            dataGridView1.Rows[i].Cells[0].Value = "1.";
            // The key goes into column 4, the hidden ID column of this layout; copying a block
            // from parta unchanged would write past the last column.
            dataGridView1.Rows[i].Cells[4].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Difference in Taxable Turn-over";

            dataGridView1.Rows[i].Cells[0].Value = "2.";
            dataGridView1.Rows[i].Cells[4].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Disallowance of Branch / Consignment Transfers";

            dataGridView1.Rows[i].Cells[0].Value = "3.";
            dataGridView1.Rows[i].Cells[4].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Disallowance of Inter-state sales or sales under section 6(2) of CST Act.";

            dataGridView1.Rows[i].Cells[0].Value = "4";
            dataGridView1.Rows[i].Cells[4].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Disallowance of High -seas Sales.";

            dataGridView1.Rows[i].Cells[0].Value = "5";
            dataGridView1.Rows[i].Cells[4].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Additional Tax liability on account of Non - production of Declaration and certificates.";


            dataGridView1.Rows[i].Cells[0].Value = "6";
            dataGridView1.Rows[i].Cells[4].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Computation of Tax at Wrong rate";

            dataGridView1.Rows[i].Cells[0].Value = "7";
            dataGridView1.Rows[i].Cells[4].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Claim of Set-off or Refund.";

            dataGridView1.Rows[i].Cells[0].Value = "8";
            // Rows 8, 9 and 11 get an empty key. Rows 9 and 11 carry the two total captions.
            dataGridView1.Rows[i].Cells[4].Value ="";
            dataGridView1.Rows[i++].Cells[1].Value = "Disallowance of other Non-admissible claims. (Please Specify...)";

            dataGridView1.Rows[i].Cells[0].Value = "9";
            dataGridView1.Rows[i].Cells[4].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Dues Payable";

            dataGridView1.Rows[i].Cells[0].Value = "10";
            dataGridView1.Rows[i].Cells[4].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount of interest payable (To be calculated form due date to the date of Audit)";


            dataGridView1.Rows[i].Cells[0].Value = "11";
            dataGridView1.Rows[i].Cells[4].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount Payable";

            // Indices refer to rows as filled above: 0 is blank, 8 is the other non-admissible
            // claims row, 9 is Total Dues Payable and 11 is Total Amount Payable.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdReadOnlyRow(dataGridView1, 9, true);
            GrdReadOnlyRow(dataGridView1, 11, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);

            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

            GrdReadOnlyCol(dataGridView1, 4, true);


            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The caption column gets 545 pixels because only two amount columns follow it,
            // against four in parta.
            dataGridView1.Columns[1].Width = 545;


            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            SetNonSort(dataGridView1);

        }

        /// <summary>
        /// Summary grid using parta's seven columns. It has four rows: blank row 0, one row per Act
        /// in rows 1 and 2, and a Total row in row 3 that is bolded and locked. Amounts are typed
        /// into columns 2, 3 and 5 of rows 1 and 2.
        /// </summary>
        public void partc(DataGridView dataGridView1)
        {
            #region
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(txtCol1);
            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Particluars";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "As per Returns";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "As per Audit";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Difference";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Remarks";
            dataGridView1.Columns.Add(txtCol6);

            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();
            txtCol7.HeaderText = "ID";
            txtCol7.Visible = false;
            dataGridView1.Columns.Add(txtCol7);
            #endregion
            // This adds 4 rows. Row 0 is a spacer, rows 1 and 2 hold the two Acts and row 3 holds
            // the Total.
            dataGridView1.Rows.Add(4);
            i = 1;
            dataGridView1.Rows[i].Cells[0].Value = "i";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Under Maharashtra Value Added Tax  Act, 2002";

            dataGridView1.Rows[i].Cells[0].Value = "ii)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Under the Central Sales Tax Act 1956";

            dataGridView1.Rows[i].Cells[0].Value = "";
            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Total";


            // Bolds every cell of the Total row. Row 3 must already exist, which the Rows.Add(4)
            // above ensures, so this call has to stay after it.
            GrdFontBold(dataGridView1, 3);

            // Row 0 is the blank row and row 3 is the Total row; rows 1 and 2 stay editable.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdReadOnlyCol(dataGridView1, 4, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 300;


            dataGridView1.Columns[dataGridView1.Columns.Count-2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count-2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(dataGridView1);
        }

        /// <summary>
        /// Grid of corrective actions. It has From and To columns, eight amount columns at indices
        /// 2 to 9, an Act combo at index 10 and a Delete button at index 11. It adds no rows
        /// itself.
        /// </summary>
        public void partd(DataGridView dataGridView1)
        {

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "From";
            dataGridView1.Columns.Add(txtCol1);
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "To";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "Additional Tax Liability";
            dataGridView1.Columns.Add(txtCol3);

            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Pay back excess refund received";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Claim additional refund";
            dataGridView1.Columns.Add(txtCol6);
            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();
            txtCol7.HeaderText = "Reduce the claim of refund";
            dataGridView1.Columns.Add(txtCol7);
            DataGridViewTextBoxColumn txtCol8 = new DataGridViewTextBoxColumn();
            txtCol8.HeaderText = "Reduce tax liability";
            dataGridView1.Columns.Add(txtCol8);
            DataGridViewTextBoxColumn txtCol9 = new DataGridViewTextBoxColumn();
            txtCol9.HeaderText = "Revise closing balance of CQB";
            dataGridView1.Columns.Add(txtCol9);
            DataGridViewTextBoxColumn txtCol10 = new DataGridViewTextBoxColumn();
            txtCol10.HeaderText = "Pay Interest U/s 30(2)";
            dataGridView1.Columns.Add(txtCol10);
            DataGridViewTextBoxColumn txtCol11 = new DataGridViewTextBoxColumn();
            txtCol11.HeaderText = "Pay Interest U/s 30(4)";
            dataGridView1.Columns.Add(txtCol11);
            // Restricts the Act column to the two listed strings. A combo cell whose value is not
            // among the Items raises the grid's DataError event, so values put into this column
            // must be exactly "VAT" or "CST".
            DataGridViewComboBoxColumn txtCol12 = new DataGridViewComboBoxColumn();
            txtCol12.HeaderText = "Act Applicable";
            txtCol12.Items.Add("VAT");
            txtCol12.Items.Add("CST");
             
            dataGridView1.Columns.Add(txtCol12);
            // UseColumnTextForButtonValue shows "Delete" on every row regardless of the cell
            // value. Setting Name lets the column be looked up as "Delete" rather than by index.
            DataGridViewButtonColumn btncol = new DataGridViewButtonColumn();
            btncol.Text = "Delete";
            btncol.HeaderText = "Delete";
            btncol.Name = "Delete";
            btncol.UseColumnTextForButtonValue = true;
            btncol.Width = 75;

            dataGridView1.Columns.Add(btncol);


            // All eleven data columns, including From, To and the Act combo, are right-aligned.
            // The button column keeps its default.
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 1, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 7, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 8, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 9, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 10, DataGridViewContentAlignment.MiddleRight);


            // Gives each of columns 0 to 10 a fixed 80-pixel width. The Fill mode set next
            // replaces the fixed width of column 10.
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 80;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            dataGridView1.Columns[6].Width = 80;
            dataGridView1.Columns[7].Width = 80;
            dataGridView1.Columns[8].Width = 80; 
            dataGridView1.Columns[9].Width = 80;
            dataGridView1.Columns[10].Width = 80;

            // Count - 2 is index 10, the Act combo, because the Delete button is last. The combo
            // takes up the leftover width with a 100-pixel floor.
            dataGridView1.Columns[dataGridView1.Columns.Count-2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count-2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            SetNonSort(dataGridView1);
        }

        /// <summary>
        /// Editable list of other registrations. Its columns are serial, act name, a chooser for
        /// the act, registration number, date of effect, two YES/NO questions and a Delete button.
        /// It starts with one blank row.
        /// </summary>
        public void RegistrationUnderAct(DataGridView dataGridView1)
        {
            #region
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtCol1);
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Name of Act";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewComboBoxColumn txtCol3 = new DataGridViewComboBoxColumn();
            txtCol3.HeaderText = "Specify Name of Act";
            txtCol3.Items.Add("P.T.Act,1975");
            txtCol3.Items.Add("Luxury Act,1975");
            txtCol3.Items.Add("Luxury Act,1987");
            txtCol3.Items.Add("Entry Tax on Goods Act,2002");
            txtCol3.Items.Add("Sugarcane Purchase Tax Act,1962");
            txtCol3.Items.Add("Central Excise Act");
            txtCol3.Items.Add("Service Tax");
            dataGridView1.Columns.Add(txtCol3);
            // Width is set on the column object after it has been added; the property applies the
            // same way either way.
            txtCol3.Width = 105;
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "Reg. No.";
            // MaxInputLength caps what a user can type in the cell editor at 25 characters. Values
            // assigned from code are not cut to that length.
            txtCol4.MaxInputLength = 25;
            dataGridView1.Columns.Add(txtCol4);

            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Date of effect";
            dataGridView1.Columns.Add(txtCol5);


            DataGridViewComboBoxColumn txtCol6 = new DataGridViewComboBoxColumn();
            txtCol6.HeaderText = "Return Filed During the Period";

            // The empty first item lets a row hold no answer. A cell set to "" matches an item, so
            // it does not trigger the grid's DataError event.
            txtCol6.Items.Add("");
            txtCol6.Items.Add("YES");
            txtCol6.Items.Add("NO");

            dataGridView1.Columns.Add(txtCol6);
            txtCol6.Width = 105;
             

            DataGridViewComboBoxColumn txtCol7 = new DataGridViewComboBoxColumn();
            txtCol7.HeaderText = "Payment are Made as Per Return";
            txtCol7.Items.Add("");
            txtCol7.Items.Add("YES");
            txtCol7.Items.Add("NO");

            dataGridView1.Columns.Add(txtCol7);
            txtCol7.Width = 105;

            DataGridViewButtonColumn btncol = new DataGridViewButtonColumn();
            btncol.Text = "Delete";
            btncol.HeaderText = "Delete";
            btncol.Name = "Delete";
            btncol.UseColumnTextForButtonValue = true;
            btncol.Width = 75;

            dataGridView1.Columns.Add(btncol);
            #endregion
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // The serial column is centred and locked, so users cannot type serials, and this
            // method sets none itself.
            GrdReadOnlyCol(dataGridView1, 0, true);


            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;

            // Adds the single starting row that the user fills in.
            dataGridView1.Rows.Add();

            // Name of Act is the column that stretches to fill the remaining width, with a
            // 100-pixel floor.
            dataGridView1.Columns[1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(dataGridView1);
        }

        /// <summary>
        /// Sheet of financial figures with Current Year and Previous Year amounts. Its columns are
        /// serial, particulars, current year, previous year, a hidden ID at 4, Remarks at 5 and a
        /// second hidden ID at 6. Row keys are written only to column 6, and column 4 is never
        /// filled here. It fills heading J and numbered items, then Closing Stock and Opening Stock
        /// blocks with their own sub-rows and totals, then three trailing items.
        /// </summary>
        public void BusinessInforation(DataGridView dataGridView1)
        {
            #region

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtCol1);

            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "Current Year";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Previous Year";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();

            txtCol6.HeaderText = "ID";
            txtCol6.Visible = false;
            dataGridView1.Columns.Add(txtCol6);
            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();

            txtCol7.HeaderText = "Remarks";
            // Remarks accepts up to 255 typed characters, a limit that only applies to editing in
            // the cell.
            txtCol7.MaxInputLength = 255;
            dataGridView1.Columns.Add(txtCol7);
            DataGridViewTextBoxColumn txtCol8 = new DataGridViewTextBoxColumn();

            txtCol8.HeaderText = "ID";
            txtCol8.Visible = false;
            dataGridView1.Columns.Add(txtCol8);

            #endregion
            i = 1;
            // Creates rows 0 to 37. Row 0 is blank, row 1 is heading J and rows 2 to 20 are items
            // 1 to 19. Row 21 is Closing Stock with sub-rows 22 to 26 and Total 27, row 28 is
            // Opening Stock with sub-rows 29 to 33 and Total 34, and rows 35 to 37 are the
            // trailing items. i is set before the rows are added but is first used after.
            dataGridView1.Rows.Add(38);
            // The heading row gets a serial and caption but no key.
            dataGridView1.Rows[i].Cells[0].Value = "J";
            dataGridView1.Rows[i++].Cells[1].Value = "Financial ratios for the year under audit";

            dataGridView1.Rows[i].Cells[0].Value = "1";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross profit (Amount)";

            dataGridView1.Rows[i].Cells[0].Value = "2"; 
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Profit (Amount)";

            dataGridView1.Rows[i].Cells[0].Value = "3";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turnover (Amount) of Sales";

            dataGridView1.Rows[i].Cells[0].Value = "4";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Net sales in Maharashtra state(Rs) (Taxable)";

            dataGridView1.Rows[i].Cells[0].Value = "5";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Cash Sales(Amount) ";

            dataGridView1.Rows[i].Cells[0].Value = "6";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Sales(Amount)";

            dataGridView1.Rows[i].Cells[0].Value = "7";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Export Sales";

            dataGridView1.Rows[i].Cells[0].Value = "8";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Interstate Sales (Excluding Export) Details ";

            dataGridView1.Rows[i].Cells[0].Value = "9";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Cash Purchases(Amount) ";

            dataGridView1.Rows[i].Cells[0].Value = "10";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Purchase (Amount)";


            dataGridView1.Rows[i].Cells[0].Value = "11";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Opening Stock Including WIP (In Maharashtra)";

            dataGridView1.Rows[i].Cells[0].Value = "12";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "closing Stock Including WIP (In Maharashtra)";

            dataGridView1.Rows[i].Cells[0].Value = "13";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            // From this row on, serial and key differ: serial "13" carries key "14". The key "13"
            // appears again later on the Closing Stock WIP row, so keys cannot be inferred from
            // serials.
            dataGridView1.Rows[i++].Cells[1].Value = "Set Off Claimed";

            dataGridView1.Rows[i].Cells[0].Value = "14";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Tax of MVAT";

            dataGridView1.Rows[i].Cells[0].Value = "15";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Tax of CST";

            dataGridView1.Rows[i].Cells[0].Value = "16";
            dataGridView1.Rows[i].Cells[6].Value = "17";
            dataGridView1.Rows[i++].Cells[1].Value = "Tax free Local Sales";

            dataGridView1.Rows[i].Cells[0].Value = "17";
            dataGridView1.Rows[i].Cells[6].Value = "18";
            dataGridView1.Rows[i++].Cells[1].Value = "InterState Stock Transfer";

            dataGridView1.Rows[i].Cells[0].Value = "18";
            dataGridView1.Rows[i].Cells[6].Value = "19";
            dataGridView1.Rows[i++].Cells[1].Value = "Non Sales Charges";

            dataGridView1.Rows[i].Cells[0].Value = "19";
            dataGridView1.Rows[i].Cells[6].Value = "20";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Receipts";

            // The Closing Stock heading gets a serial but no key; its sub-rows below get a key but
            // no serial.
            dataGridView1.Rows[i].Cells[0].Value = "20";
            dataGridView1.Rows[i++].Cells[1].Value = "Closing Stock";

            dataGridView1.Rows[i].Cells[6].Value = "21";
            dataGridView1.Rows[i++].Cells[1].Value = "(i)Raw Material";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "(ii)WIP";
            dataGridView1.Rows[i].Cells[6].Value = "22";
            dataGridView1.Rows[i++].Cells[1].Value = "(iii)Finished";
            dataGridView1.Rows[i].Cells[6].Value = "23";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Packing Material";
            dataGridView1.Rows[i].Cells[6].Value = "24";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Stores and Spares";
            // The Total row gets neither serial nor key; the caption assignment alone advances the
            // cursor.
            dataGridView1.Rows[i++].Cells[1].Value = "Total";
            dataGridView1.Rows[i].Cells[0].Value = "21";
            dataGridView1.Rows[i++].Cells[1].Value = "Opening Stock";

            dataGridView1.Rows[i].Cells[6].Value = "25";
            dataGridView1.Rows[i++].Cells[1].Value = "(i)Raw Material";
            dataGridView1.Rows[i].Cells[6].Value = "26";
            dataGridView1.Rows[i++].Cells[1].Value = "(ii)WIP";
            dataGridView1.Rows[i].Cells[6].Value = "28";
            dataGridView1.Rows[i++].Cells[1].Value = "(iii)Finished";
            dataGridView1.Rows[i].Cells[6].Value = "29";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Packing Material";
            dataGridView1.Rows[i].Cells[6].Value = "30";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Stores and Spares";
            dataGridView1.Rows[i++].Cells[1].Value = "Total";


            dataGridView1.Rows[i].Cells[6].Value = "31";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Sales of Fixed Assets";

            dataGridView1.Rows[i].Cells[6].Value = "32";
            dataGridView1.Rows[i++].Cells[1].Value = "(iv)Total of Non Sales Income";

            dataGridView1.Rows[i].Cells[6].Value = "33";
            dataGridView1.Rows[i++].Cells[1].Value = "Out of Maharastra Purchases Which are Capitalised";
            // Indices refer to rows as filled above: 0 is blank, 1 is heading J, 21 is the Closing
            // Stock heading, 27 is its Total, 28 is the Opening Stock heading and 34 is its Total.
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 21, true);
            GrdReadOnlyRow(dataGridView1, 27, true);
            GrdReadOnlyRow(dataGridView1, 28, true);
            GrdReadOnlyRow(dataGridView1, 34, true);
            GrdReadOnlyRow(dataGridView1, 38, true);
            // Locks only the Current Year cell (column 2) of Opening Stock sub-rows 29 to 33,
            // through clsCommon. The Previous Year cells of those rows stay editable.
            clsCommon.GrdReadOnlyCell(dataGridView1, 29, 2, true);
            clsCommon.GrdReadOnlyCell(dataGridView1, 30, 2, true);
            clsCommon.GrdReadOnlyCell(dataGridView1, 31, 2, true);
            clsCommon.GrdReadOnlyCell(dataGridView1, 32, 2, true);
            clsCommon.GrdReadOnlyCell(dataGridView1, 33, 2, true);
             
            // Only the two year columns are right-aligned; the other columns keep the grid
            // default.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);


            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The 100-pixel width is replaced once Fill is set below. MinimumWidth then keeps the
            // Particulars column at 100 pixels or more.
            dataGridView1.Columns[1].Width = 100;


            dataGridView1.Columns[1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(dataGridView1);
        }
        /// <summary>
        /// Ratio sheet with 16 ratios under heading J. Its columns are serial, description,
        /// formula, current-year calculation and ratio, previous-year calculation and ratio, and a
        /// hidden ID at 7. Columns 2 to 6 are all locked at the end, so their contents can only be
        /// set by code.
        /// </summary>
        public void BusinessInforationRatio(DataGridView dataGridView1)
        {
            #region
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtCol1);
            Int32 i;
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Description of Ratios";
            dataGridView1.Columns.Add(txtCol2);

            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "Formula used";
            dataGridView1.Columns.Add(txtCol3);

            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            // Environment.NewLine splits the header text into two lines, separating the year from
            // the kind of figure.
            txtCol4.HeaderText = "Current Year" + System.Environment.NewLine + "Calculation Done";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Current Year" + System.Environment.NewLine + "Ratios";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Previous Year" + System.Environment.NewLine + "Calculation Done";
            dataGridView1.Columns.Add(txtCol6);
            DataGridViewTextBoxColumn txtCol7 = new DataGridViewTextBoxColumn();
            txtCol7.HeaderText = "Previous Year" + System.Environment.NewLine + "Ratios";
            dataGridView1.Columns.Add(txtCol7);
            DataGridViewTextBoxColumn txtCol8 = new DataGridViewTextBoxColumn();
            txtCol8.HeaderText = "ID";
            txtCol8.Visible = false;
            dataGridView1.Columns.Add(txtCol8);
            #endregion

            i = 1;
            // Creates rows 0 to 17: row 0 blank, row 1 heading J, rows 2 to 17 ratios 1 to 16. i
            // is assigned before the rows are added but first used after.
            dataGridView1.Rows.Add(18);
            dataGridView1.Rows[i].Cells[0].Value = "J";
            dataGridView1.Rows[i++].Cells[1].Value = "Financial ratios for the year under audit";

            dataGridView1.Rows[i].Cells[0].Value = "1";
            // Both ratio columns (4 and 6) start as the text "0.00". The formula column and the
            // two calculation columns start empty.
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Profit to Gross Sales";

            dataGridView1.Rows[i].Cells[0].Value = "2";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Profit before tax to Gross Sales";

            dataGridView1.Rows[i].Cells[0].Value = "3";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio Net Local Sales in Maharashtra State to Total Sales (Rs) (excluding tax under VAT & CST Acts.)";

            dataGridView1.Rows[i].Cells[0].Value = "4";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Inter-State Stock Transfer from Maharashtra State to Total Sales (Rs.)";

            dataGridView1.Rows[i].Cells[0].Value = "5";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Non Sales (e.g. Job work, Labour charges, etc) receipts to Total Sales (Rs.)";

            dataGridView1.Rows[i].Cells[0].Value = "6";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of inter-State stock transfer to Net Local Sales from row 1";

            dataGridView1.Rows[i].Cells[0].Value = "7";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Net Local Sales of taxable goods to net sales from row 1";

            dataGridView1.Rows[i].Cells[0].Value = "8";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of net Local Sales of tax-free goods to net sales from row 1";

            dataGridView1.Rows[i].Cells[0].Value = "9";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Percentage of net inter-State sales excluding Export to net sales from row 1";

            dataGridView1.Rows[i].Cells[0].Value = "10";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Export sales to net sales from row 1";

            dataGridView1.Rows[i].Cells[0].Value = "11";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Gross Turn Over of Sales to Gross receipts";


            dataGridView1.Rows[i].Cells[0].Value = "12";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of set-off claimed to net sales from row 1";


            dataGridView1.Rows[i].Cells[0].Value = "13";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Gross Tax (MVAT & CST) to turnover of net sales from row 1";


            dataGridView1.Rows[i].Cells[0].Value = "14";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Ratio of Closing stock of finished goods to Net Sales from row 1";


            dataGridView1.Rows[i].Cells[0].Value = "15";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Opening stock of finished goods including WIP (in Maharashtra) Rs.";


            dataGridView1.Rows[i].Cells[0].Value = "16";
            dataGridView1.Rows[i].Cells[4].Value = "0.00";
            dataGridView1.Rows[i].Cells[6].Value = "0.00";
            dataGridView1.Rows[i++].Cells[1].Value = "Closing stock of finished goods including WIP (in Maharashtra) Rs.";

            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            // Row 0 is the blank row and row 1 is heading J; locking them keeps the whole header
            // area fixed.
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 18, true);
            // Resets columns 2 to 6 to regular Verdana 8 over rows 0 to Rows.Count - 1 inclusive.
            // With the 18 rows above that is rows 0 to 17, plus the grid's new-row entry if one is
            // shown, since Rows.Count includes it.
            GrdFontBold(dataGridView1, 0, dataGridView1.Rows.Count-1, 2, false);
            GrdFontBold(dataGridView1, 0, dataGridView1.Rows.Count-1, 3, false);
            GrdFontBold(dataGridView1, 0, dataGridView1.Rows.Count-1, 4, false);
            GrdFontBold(dataGridView1, 0, dataGridView1.Rows.Count-1, 5, false);
            GrdFontBold(dataGridView1, 0, dataGridView1.Rows.Count - 1, 6, false);


            dataGridView1.Columns[1].Width = 300;
            // Formula column 2 gets only a minimum width. Its actual width comes from the grid
            // defaults, and wrapping is set on it below.
            dataGridView1.Columns[2].MinimumWidth = 275;
            dataGridView1.Columns[3].Width = 175;
            dataGridView1.Columns[4].Width = 175;
            dataGridView1.Columns[5].Width = 175;
            dataGridView1.Columns[6].Width = 175;
            // The serial column is set to 50 pixels on two consecutive lines with the same value,
            // which has the same effect as setting it once.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;








            SetNonSort(dataGridView1);
            // Locks columns 2 to 6 by setting ReadOnly directly instead of calling GrdReadOnlyCol,
            // so their background keeps the default colour rather than turning beige. Reuses i as
            // a column counter, since it is no longer needed as a row cursor.
            for (i = 2; i <= 6; i++)
                dataGridView1.Columns[i].ReadOnly = true;
        }

        /// <summary>
        /// Grid of other-income lines. Its columns are serial, particulars, activity code,
        /// turnover, rate of tax, tax and a Delete button. It adds no rows of its own.
        /// </summary>
        public void BusinessInforationOI(DataGridView dataGridView1)
        {
            #region
            DataTable dt = new DataTable();
            clsDBConnection db = new clsDBConnection();
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtCol1);
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "Activity Code";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "Turn over";
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Rate of Tax";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "Tax";
            dataGridView1.Columns.Add(txtCol6);

            DataGridViewButtonColumn btncol = new DataGridViewButtonColumn();
            btncol.Text = "Delete";
            btncol.HeaderText = "Delete";
            btncol.Name = "Delete";
            btncol.UseColumnTextForButtonValue = true;
            btncol.Width = 75;

            dataGridView1.Columns.Add(btncol);
            
            #endregion
            // Writes the first serial into row 0 right after the rows were cleared. A row at index
            // 0 must therefore exist when this runs, such as the grid's new-row entry when adding
            // rows is allowed, or the Rows indexer throws.
            dataGridView1.Rows[0].Cells[0].Value = "1";


            GrdReadOnlyCol(dataGridView1, 0, true);
            // Besides the serial, the Rate of Tax column (index 4) is locked with a beige
            // background, so users cannot type a rate into it.
            GrdReadOnlyCol(dataGridView1, 4, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 100;


            dataGridView1.Columns[1].MinimumWidth = 100;
            // Particulars takes up the leftover width; the 100-pixel width set just above only
            // acts as the floor via MinimumWidth.
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(dataGridView1);
        }
        /// <summary>
        /// List of new local suppliers. Its columns are serial, name, address, TIN, net purchase
        /// amount, VAT on purchase and a Delete button. It adds no rows.
        /// </summary>
        public void DetailPurchase(DataGridView dataGridView1)
        {
            #region
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            txtCol1.HeaderText = "Sr. No.";
            dataGridView1.Columns.Add(txtCol1);
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            txtCol2.HeaderText = "Name of the new local supplier";
            dataGridView1.Columns.Add(txtCol2);
            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            txtCol3.HeaderText = "Address of the new local supplier";
            dataGridView1.Columns.Add(txtCol3);
            DataGridViewTextBoxColumn txtCol4 = new DataGridViewTextBoxColumn();
            txtCol4.HeaderText = "TIN No";
            // Caps typed TIN entries at 11 characters; values set from code are not trimmed.
            txtCol4.MaxInputLength = 11;
            dataGridView1.Columns.Add(txtCol4);
            DataGridViewTextBoxColumn txtCol5 = new DataGridViewTextBoxColumn();
            txtCol5.HeaderText = "Total Purchase Amount (NET)";
            dataGridView1.Columns.Add(txtCol5);
            DataGridViewTextBoxColumn txtCol6 = new DataGridViewTextBoxColumn();
            txtCol6.HeaderText = "VAT on Purchase";
            dataGridView1.Columns.Add(txtCol6);

            DataGridViewButtonColumn btncol = new DataGridViewButtonColumn();
            btncol.Text = "Delete";
            btncol.HeaderText = "Delete";
            btncol.Name = "Delete";
            btncol.UseColumnTextForButtonValue = true;
            btncol.Width = 75;

            dataGridView1.Columns.Add(btncol);
             #endregion

            GrdReadOnlyCol(dataGridView1, 0, true);


            // Right-aligns only the two amount columns, purchase amount and VAT.
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            // Sets the same row auto-size mode as two lines earlier, so the second assignment
            // changes nothing.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 200;

            // Address is the stretching column here, with a 200-pixel floor. The name column keeps
            // its fixed 200 pixels.
            dataGridView1.Columns[2].MinimumWidth = 200;
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(dataGridView1);

        }

        /// <summary>
        /// Grid of auditor statements. Its columns are a hidden Unid, a letter serial, the
        /// statement text, Remarks, an amount, a Delete button and a hidden EditId. Sixteen fixed
        /// statements fill rows 0 to 15 with no blank spacer row, unlike the part grids. The serial
        /// and statement columns are locked, leaving Remarks and the amount column editable.
        /// </summary>
        public void ShowSpeciyPart12(DataGridView DGrd)
        {
            #region

            DataTable dt = new DataTable();
            // This instance is used only for the GrdReadOnlyRow call at the end of the method.
            ClsScheduleMain cls = new ClsScheduleMain();

            // Grid-level switches are set before the rebuild. Users may add and delete rows and
            // drag columns into a new order, and clicks select single cells.
            DGrd.RowHeadersVisible = false;
            DGrd.ColumnHeadersVisible = true;
            DGrd.AllowUserToAddRows = true;
            DGrd.AllowUserToDeleteRows = true;
            DGrd.AllowUserToOrderColumns = true;
            DGrd.ReadOnly = false;
            DGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DGrd.Rows.Clear();
            // The header font is derived from the grid's own font with a regular style, so headers
            // match the body font family without bold.
            DGrd.ColumnHeadersDefaultCellStyle.Font = new Font(DGrd.Font, FontStyle.Regular);
            DGrd.Columns.Clear();


            // Columns are added in this order, which fixes their indices: 0 Unid, 1 Sr.No, 2
            // Description, 3 Remarks, 4 Amount2, 5 Delete, 6 EditId. The Visible and Width lines
            // below depend on those positions.
            clsCommon.AddColumnText(DGrd, "Unid", 10);
            clsCommon.AddColumnText(DGrd, "Sr.No", 10);
            clsCommon.AddColumnText(DGrd, "Description", 255);
            clsCommon.AddColumnText(DGrd, "Remarks");
            clsCommon.AddColumnText(DGrd, "Amount2", 14);
            clsCommon.AddColumnDelBtn(DGrd, "Delete");
            clsCommon.AddColumnText(DGrd, "EditId", 10);
            DGrd.Columns[0].Visible = false;
            DGrd.Columns[6].Visible = false;

            // Widths are fractions of the grid's current pixel width, passed through
            // Convert.ToInt16, which rounds halves to even. A 750-pixel grid gives column 1 52
            // (from 52.5), columns 2 to 4 150 each and column 5 75. Description's width is later
            // replaced by Fill.
            DGrd.Columns[1].Width = Convert.ToInt16(0.07 * DGrd.Width);
            DGrd.Columns[2].Width = Convert.ToInt16(0.2 * DGrd.Width);
            DGrd.Columns[3].Width = Convert.ToInt16(0.2 * DGrd.Width);

            DGrd.Columns[4].Width = Convert.ToInt16(0.2 * DGrd.Width);
            DGrd.Columns[5].Width = Convert.ToInt16(0.1 * DGrd.Width);

            #endregion
            Int32 i = 0;
            // Creates rows 0 to 15 and starts the cursor at 0, so the first statement goes into
            // row 0.
            DGrd.Rows.Add(16);

            // Unid gets the running number 1 to 16 and Sr.No gets the letter a) to p). The
            // Description assignment comes last on each line because its i++ advances to the next
            // row.
            DGrd.Rows[i].Cells[0].Value = "1"; DGrd.Rows[i].Cells[1].Value = "a)"; DGrd.Rows[i++].Cells[2].Value = " I/We have obtained all the information and explanations, which to the best of *my/our knowledge and belief, were necessary for the purposes of the audit.";

            DGrd.Rows[i].Cells[0].Value = "2"; DGrd.Rows[i].Cells[1].Value = "b)"; DGrd.Rows[i++].Cells[2].Value = "I/We have read and followed the instructions for preparation of this audit report. Considering the nature of business of the dealer and the Form in which the dealer is expected to file return(s), we give the information as required in Part-3 in Schedule I / II / III / IV / V / VI (score out whichever is not applicable) along with the applicable annexure(s).";

            DGrd.Rows[i].Cells[0].Value = "3"; DGrd.Rows[i].Cells[1].Value = "c)"; DGrd.Rows[i++].Cells[2].Value = " The books of account and other sales tax related records and registers maintained by the dealer alongwith sales and purchase invoices as also Cash Memos and other necessary documents are sufficient for computation the tax liability under the MVAT Act and the CST Act.The gross turnover of sales and purchases, determined by us, includes all the transactions of sales and purchases concluded during the period under audit.";

            DGrd.Rows[i].Cells[0].Value = "4"; DGrd.Rows[i].Cells[1].Value = "d)"; DGrd.Rows[i++].Cells[2].Value = " on the basis of an information available on the website of the department the period under audit involves no issue in the case of this dealer in which a decision against the State Government or the Commissioner was delivered by the Tribunal and the Reference and/or Appeal therein is pending before appropriate forum except detailed in table7  herein below, if applicable.";

            DGrd.Rows[i].Cells[0].Value = "5"; DGrd.Rows[i].Cells[1].Value = "e)"; DGrd.Rows[i++].Cells[2].Value = "The adjustment to turnover of sales and or purchases is based on entries made in the books of account during the period under Audit and same are supported by necessary documents.";

            DGrd.Rows[i].Cells[0].Value = "6"; DGrd.Rows[i].Cells[1].Value = "f)"; DGrd.Rows[i++].Cells[2].Value = "The deductions claimed from the gross turnover of sales and other adjustments thereto including deduction on account of goods return, adjustments on account of discounts as also debit/credit notes issued or received on account of other reasons, are supported by necessary documents and are in conformity with the provisions of the relevant Act.";

            DGrd.Rows[i].Cells[0].Value = "7"; DGrd.Rows[i].Cells[1].Value = "g)"; DGrd.Rows[i++].Cells[2].Value = "Considering the schedule and entry wise classification of goods sold, classification of exempted sales, sales at reduced rates are correct. The tax leviable on sales is properly computed by applying applicable rate of tax and/or composition tax.";

            DGrd.Rows[i].Cells[0].Value = "8"; DGrd.Rows[i].Cells[1].Value = "h)"; DGrd.Rows[i++].Cells[2].Value = " Computation of set-off admissible in respect of purchases made during the period under Audit and adjustments thereto are correct. While ascertaining the correctness, *I/We have taken into account the factors such as goods returned, adjustments on account of discounts as also debit /credit notes issued or received on account of other reasons and these claims and adjustments are supported by necessary documents. The Set-off is worked out only on the basis of tax invoices in respect of the purchases.";

            DGrd.Rows[i].Cells[0].Value = "9"; DGrd.Rows[i].Cells[1].Value = "i)"; DGrd.Rows[i++].Cells[2].Value = "Wherever the dealer has claimed sales against the declarations or certificates; except as given in Annexure-H and Annexure-I, all such declarations and certificates are produced before me. I/we have verified the same and they are in conformity of the provisions related thereto.";

            DGrd.Rows[i].Cells[0].Value = "10"; DGrd.Rows[i].Cells[1].Value = "j)"; DGrd.Rows[i++].Cells[2].Value = "Computation of Cumulative Quantum of Benefits (CQB), wherever applicable, is in conformity with the provisions of the Act in this regard.";

            DGrd.Rows[i].Cells[0].Value = "11"; DGrd.Rows[i].Cells[1].Value = "k)"; DGrd.Rows[i++].Cells[2].Value = "The records related to the receipts and dispatches of goods are correct and properly maintained.";

            DGrd.Rows[i].Cells[0].Value = "12"; DGrd.Rows[i].Cells[1].Value = "l)"; DGrd.Rows[i++].Cells[2].Value = "The tax invoices in respect of sales are in conformity with the provisions of law.)";

            DGrd.Rows[i].Cells[0].Value = "13"; DGrd.Rows[i].Cells[1].Value = "m)"; DGrd.Rows[i++].Cells[2].Value = " The Bank statements have been examined by *me/us and they are fully reflected in the books of account.";

            DGrd.Rows[i].Cells[0].Value = "14"; DGrd.Rows[i].Cells[1].Value = "n)"; DGrd.Rows[i++].Cells[2].Value = " *I/we certify that *I/we have visited the principal place of business or a place of business from where major business activity is conducted by the dealer. The dealer is conducting his business from the place/places of business declared by him as his principal place of business/and the additional place of business.";

            DGrd.Rows[i].Cells[0].Value = "15"; DGrd.Rows[i].Cells[1].Value = "o)"; DGrd.Rows[i++].Cells[2].Value = "'Due professional care has been exercised while auditing the business and based on my observations of the business processes and practices, stock of inventory and books of account maintained by the dealer, I fairly conclude that,- (i) dealer is dealing in the commodities mentioned in the Part-2 of this report;(ii) sales tax related records of the dealer reflects true and fair view of the volume and size of the business for period under audit.";

            DGrd.Rows[i].Cells[0].Value = "16"; DGrd.Rows[i].Cells[1].Value = "p)"; DGrd.Rows[i++].Cells[2].Value = " I have verified that the purchases effected by the dealer in respect SEZ Unit of the dealer are used in the said Unit.";


            // Freezing column 1 also freezes every column to its left. The letter serial stays in
            // view while the grid scrolls sideways.
            DGrd.Columns[1].Frozen = true;
            DGrd.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            DGrd.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            DGrd.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            clsCommon.GrdReadOnlyCol(DGrd, 1, true);
            clsCommon.GrdReadOnlyCol(DGrd, 2, true);
            // Index 16 is the row just after the sixteen statements. With AllowUserToAddRows set
            // to true above, that is the grid's new-row entry.
            cls.GrdReadOnlyRow(DGrd, 16, true);
            // Description fills the leftover width and can shrink to 60 pixels, lower than the
            // 100-pixel floor used elsewhere.
            DGrd.Columns[2].MinimumWidth = 60;
            DGrd.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(DGrd);
        }
        /// <summary>
        /// Uses the same column positions as ShowSpeciyPart12, with Amount1 in place of Remarks. It
        /// adds no fixed rows and locks only the Sr.No column.
        /// </summary>
        public void ShowSpeciy1(DataGridView DGrd)
        {
            DataTable dt = new DataTable();
            DGrd.RowHeadersVisible = false;
            DGrd.ColumnHeadersVisible = true;
            DGrd.AllowUserToAddRows = true;
            DGrd.AllowUserToDeleteRows = true;
            DGrd.AllowUserToOrderColumns = true;
            DGrd.ReadOnly = false;
            DGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DGrd.Rows.Clear();
            DGrd.ColumnHeadersDefaultCellStyle.Font = new Font(DGrd.Font, FontStyle.Regular);
            DGrd.Columns.Clear();

            clsCommon.AddColumnText(DGrd, "Unid", 10);
            clsCommon.AddColumnText(DGrd, "Sr.No", 10);
            clsCommon.AddColumnText(DGrd, "Description", 255);
            clsCommon.AddColumnText(DGrd, "Amount1", 14);
            clsCommon.AddColumnText(DGrd, "Amount2", 14);
            clsCommon.AddColumnDelBtn(DGrd, "Delete");
            clsCommon.AddColumnText(DGrd, "EditId", 10);
            DGrd.Columns[0].Visible = false;
            DGrd.Columns[6].Visible = false;


            // Same fractions as ShowSpeciyPart12: a 1000-pixel grid gives 70, 200, 200, 200 and
            // 100 pixels. Description's 200 is then replaced by Fill.
            DGrd.Columns[1].Width = Convert.ToInt16(0.07 * DGrd.Width);
            DGrd.Columns[2].Width = Convert.ToInt16(0.2 * DGrd.Width);
            DGrd.Columns[3].Width = Convert.ToInt16(0.2 * DGrd.Width);
            DGrd.Columns[4].Width = Convert.ToInt16(0.2 * DGrd.Width);
            DGrd.Columns[5].Width = Convert.ToInt16(0.1 * DGrd.Width);
            clsCommon.GrdReadOnlyCol(DGrd, 1, true);

            DGrd.Columns[2].MinimumWidth = 100;
            DGrd.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(DGrd);


        }
        /// <summary>
        /// Table of pending references or appeals. Its columns are serial, reference or appeal
        /// number, dealer name and a Delete button. It starts empty, with only the serial column
        /// locked.
        /// </summary>
        public void ShowPendingRef(DataGridView DGrd)
        {
            DataTable dt = new DataTable();

            DGrd.RowHeadersVisible = false;
            DGrd.ColumnHeadersVisible = true;
            DGrd.AllowUserToAddRows = true;
            DGrd.AllowUserToDeleteRows = true;
            DGrd.AllowUserToOrderColumns = true;
            DGrd.ReadOnly = false;
            DGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DGrd.Rows.Clear();
            DGrd.ColumnHeadersDefaultCellStyle.Font = new Font(DGrd.Font, FontStyle.Regular);
            DGrd.Columns.Clear();

            clsCommon.AddColumnText(DGrd, "Sr.No", 10);
            clsCommon.AddColumnText(DGrd, "Reference/Appeal number", 10);
            clsCommon.AddColumnText(DGrd, "Name of Dealer", 255);
            clsCommon.AddColumnDelBtn(DGrd, "Delete");


            // For a 1000-pixel grid this gives 70, 70, 300 and 100 pixels. Column 1's 70 is then
            // replaced by Fill with a 100-pixel floor.
            DGrd.Columns[0].Width = Convert.ToInt16(0.07 * DGrd.Width);
            DGrd.Columns[1].Width = Convert.ToInt16(0.07 * DGrd.Width);
            DGrd.Columns[2].Width = Convert.ToInt16(0.3 * DGrd.Width);
            DGrd.Columns[3].Width = Convert.ToInt16(0.1 * DGrd.Width);

            clsCommon.GrdReadOnlyCol(DGrd, 0, true);

            // Here the reference number column stretches, not the dealer name column, which keeps
            // its fraction of the grid width.
            DGrd.Columns[1].MinimumWidth = 100;
            DGrd.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            SetNonSort(DGrd);


        }
        /// <summary>
        /// Simplest of the list grids: serial, description and a Delete button. It starts empty
        /// with the serial column locked, and the description column takes up the leftover width.
        /// </summary>
        public void ShowQualification(DataGridView DGrd)
        {
            DataTable dt = new DataTable();

            DGrd.RowHeadersVisible = false;
            DGrd.ColumnHeadersVisible = true;
            DGrd.AllowUserToAddRows = true;
            DGrd.AllowUserToDeleteRows = true;
            DGrd.AllowUserToOrderColumns = true;
            DGrd.ReadOnly = false;
            DGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DGrd.Rows.Clear();
            DGrd.ColumnHeadersDefaultCellStyle.Font = new Font(DGrd.Font, FontStyle.Regular);
            DGrd.Columns.Clear();

            clsCommon.AddColumnText(DGrd, "Sr.No", 10);
            clsCommon.AddColumnText(DGrd, "Description", 255);
            clsCommon.AddColumnDelBtn(DGrd, "Delete");


            // For a 1000-pixel grid this gives 70, 300 and 100 pixels; the description width is
            // then replaced by Fill.
            DGrd.Columns[0].Width = Convert.ToInt16(0.07 * DGrd.Width);
            DGrd.Columns[1].Width = Convert.ToInt16(0.3 * DGrd.Width);
            DGrd.Columns[2].Width = Convert.ToInt16(0.1 * DGrd.Width);
            clsCommon.GrdReadOnlyCol(DGrd, 0, true);

            DGrd.Columns[1].MinimumWidth = 100;
            DGrd.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetNonSort(DGrd);


        }


        /// <summary>
        /// Register of declarations and certificates received. Its columns are serial, issuing
        /// dealer, TIN, certificate type, issuing state, declaration number, gross invoice amount,
        /// declared amount, a Delete button and a hidden ID at index 9. The two choice lists are
        /// passed to clsCommon.AddColumnCombo as single strings with '|' between entries.
        /// </summary>
        public void FillAnnexureG(DataGridView GrdForm801)
        {
            // Holds 35 state and territory names separated by '|'. The last three come after the
            // alphabetical run, so the dropdown order is not fully alphabetical.
            string s = "ANDAMAN AND NICOBAR ISLANDS|ANDHRA PRADESH|ARUNACHAL PRADESH|ASSAM|BIHAR|CHANDIGARH|DADRA & NAGAR HAVELI|DAMAN & DIU|DELHI|GOA|GUJARAT|HARYANA|HIMACHAL PRADESH|JAMMU & KASHMIR|KARNATAKA|KERALA|LAKHSWADEEP|MADHYA PRADESH|MAHARASHTRA|MANIPUR|MEGHALAYA|MIZORAM|NAGALAND|ORISSA|PONDICHERRY|PUNJAB|RAJASTHAN|SIKKIM|TAMILNADU|TRIPURA|UTTAR PRADESH|WEST BENGAL|CHHATISHGARH|UTTARANCHAL|JHARKHAND";
            GrdForm801.RowHeadersVisible = false;
            // Calls go through a separate ClsPart1 instance. GrdReadOnlyCol touches only the grid
            // passed to it, so the result equals calling it on the current instance.
            ClsPart1 cls=new ClsPart1();
            GrdForm801.ColumnHeadersVisible = true;
            GrdForm801.Rows.Clear();
            GrdForm801.Columns.Clear();


            GrdForm801.ReadOnly = false;
            // Adding rows is allowed here before anything touches row 0. The later write to cell
            // [0, 0] depends on the new-row entry this makes available.
            GrdForm801.AllowUserToAddRows = true;
            GrdForm801.AllowUserToDeleteRows = true;
            GrdForm801.AllowUserToOrderColumns = true;

            clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);
            clsCommon.AddColumnText(GrdForm801, "Name of Dealer who has issued Declarations or Certificates*", 75);
            clsCommon.AddColumnText(GrdForm801, "TIN/RC No*", 11);
            clsCommon.AddColumnCombo(GrdForm801, "Declaration or Certificate Type", "C-FORM|E I-FORM|E II-FORM|F-FORM|Local H-FORM|OMS H-FORM|I-FORM|J-FORM");
            clsCommon.AddColumnCombo(GrdForm801, "Issuing State", s);
            clsCommon.AddColumnText(GrdForm801, "Declaration No", 255);
            clsCommon.AddColumnText(GrdForm801, "Gross Amount as Per Invoice(Net of Goods Returned)(Rs.)", 255);
            clsCommon.AddColumnText(GrdForm801, "Amount For Which Declaration Received(Rs.)", 255);

            clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
            clsCommon.AddColumnText(GrdForm801, "ID");
            // Index 9 is the ID column: columns 0 to 7 hold data, 8 is the Delete button and 9 is
            // the ID added just above.
            GrdForm801.Columns[9].Visible = false; 
            // Rows were just cleared and adding rows is allowed, so row 0 at this point is the
            // grid's new-row entry. The serial "1" is written into it.
            GrdForm801[0, 0].Value = "1";
            clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);

            clsCommon.SetNonSort(GrdForm801);

            // Locks the serial column with a beige background. Dealer, TIN, type, state, number
            // and the two amounts stay editable.
            cls.GrdReadOnlyCol(GrdForm801, 0, true);
            // Column 0 gets 6 percent of the grid width and columns 1 to 7 get 12.5 percent each,
            // 93.5 percent in total. An 800-pixel grid gives 48 pixels and then 100 pixels per
            // column, and the TIN column's share is replaced by Fill below.
            GrdForm801.Columns[0].Width = Convert.ToInt16(0.06 * GrdForm801.Width);
            GrdForm801.Columns[1].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[2].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[3].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[4].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[5].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[6].Width = Convert.ToInt16(0.125 * GrdForm801.Width);
            GrdForm801.Columns[7].Width = Convert.ToInt16(0.125 * GrdForm801.Width); 
            GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // The serial is centred, text columns 1 to 5 are left-aligned, and the two amount
            // columns 6 and 7 are right-aligned.
            clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
            clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdForm801, 6, DataGridViewContentAlignment.MiddleRight);
            clsCommon.GridAlignmentCol(GrdForm801, 7, DataGridViewContentAlignment.MiddleRight);

            // The TIN column is the one that stretches, with a 100-pixel floor.
            GrdForm801.Columns[2].MinimumWidth = 100;
            GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
           


        }








    }
}
