/*
 * Builds the column layouts of several data-entry grids and the navigation trees for the schedule
 * screens. Each grid builder empties the DataGridView it is given and adds columns in a fixed
 * order, with the Delete button column last. It then puts "1" in row 0 and sets alignment,
 * read-only state, wrapping and widths by column index, so those indexes must stay in step with
 * the order in which columns are added. Each builder also fills a rate combo whose items depend on
 * the financial-year text in Program.MdiObj.tsFYear. The tree methods add root nodes whose leaves
 * carry string keys as their Name.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Windows.Forms;


namespace ValraNex
{
    internal partial class ClsScheduleMain
    {
         /// <summary>
         /// Lays out six columns: (1) serial, (2) rate combo, (3a) and (3b) text, (4a) combo of
         /// section references, and Delete at index 5. Any data already in the grid is discarded.
         /// The grid must not be bound to a DataSource, because Rows.Clear then throws
         /// InvalidOperationException.
         /// </summary>
         public void Annexure2Sch(DataGridView dataGridView1)
         {
             // Both collections are emptied first, so each call rebuilds the same layout instead
             // of appending a second set of columns.
             dataGridView1.Rows.Clear();
             dataGridView1.Columns.Clear();

             dataGridView1.ColumnHeadersVisible = true;

             // Index 0 holds the row serial; it is seeded with "1" below and passed as read-only.
             DataGridViewTextBoxColumn txt1 = new DataGridViewTextBoxColumn();
             txt1.HeaderText = "(1)";
             dataGridView1.Columns.Add(txt1);

             // Rate list for column (2). The items are strings, so a value later written into a
             // cell must match one exactly, for example "5.00" and not "5". Otherwise the
             // DataGridView raises its DataError event when the cell is painted.
             DataGridViewComboBoxColumn combo2 = new DataGridViewComboBoxColumn();
             combo2.Items.Add(" "); combo2.Items.Add("0.50");
             combo2.Items.Add("1.00");

             // Only the exact text "2013-2014" adds "1.10" between "1.00" and "1.50". For any
             // other year text, such as "2014-2015", that item is absent, so a row holding "1.10"
             // no longer matches an item.
             if (Program.MdiObj.tsFYear.Text == "2013-2014")
             {
                 combo2.Items.Add("1.10");
             }

             combo2.Items.Add("1.50");
             combo2.Items.Add("2.00"); 
             combo2.Items.Add("3.00");
             combo2.Items.Add("4.00"); combo2.Items.Add("5.00");
             combo2.Items.Add("6.00"); combo2.Items.Add("8.00");
             combo2.Items.Add("10.00");
             combo2.Items.Add("12.50"); combo2.Items.Add("15.00");
             combo2.Items.Add("20.00"); combo2.Items.Add("21.00"); combo2.Items.Add("23.00"); combo2.Items.Add("24.00");
             combo2.Items.Add("25.00"); combo2.Items.Add("26.00"); combo2.Items.Add("27.00");
             combo2.Items.Add("28.00"); combo2.Items.Add("29.00");
             combo2.Items.Add("30.00");
             combo2.Items.Add("31.00");
             // Unlike the other grid builders in this class, this list has "36.00" before "50.00".
             combo2.Items.Add("33.00"); combo2.Items.Add("34.00"); combo2.Items.Add("35.00"); combo2.Items.Add("36.00"); combo2.Items.Add("50.00");
             combo2.HeaderText = "(2)";
             dataGridView1.Columns.Add(combo2);

             DataGridViewTextBoxColumn txt3a = new DataGridViewTextBoxColumn();
             txt3a.HeaderText = "(3a)";
             dataGridView1.Columns.Add(txt3a);

             DataGridViewTextBoxColumn txt3b = new DataGridViewTextBoxColumn();
             txt3b.HeaderText = "(3b)";
             dataGridView1.Columns.Add(txt3b);

             // Column (4a) offers the fixed entries "54 (a)" to "54 (k)". As with the rate column,
             // cell values must equal one of these strings.
             DataGridViewComboBoxColumn combo4a = new DataGridViewComboBoxColumn();
             combo4a.HeaderText = "(4a)";
             combo4a.Items.Add("54 (a)");
             combo4a.Items.Add("54 (b)");
             combo4a.Items.Add("54 (c)");
             combo4a.Items.Add("54 (d)");
             combo4a.Items.Add("54 (e)");
             combo4a.Items.Add("54 (f)");
             combo4a.Items.Add("54 (g)");
             combo4a.Items.Add("54 (h)");
             combo4a.Items.Add("54 (i)");
             combo4a.Items.Add("54 (j)");
             combo4a.Items.Add("54 (k)");
             dataGridView1.Columns.Add(combo4a);

             // The Delete column is added last. Its Name "Delete" lets event handlers find it by
             // name. UseColumnTextForButtonValue makes every row's button show the column Text
             // instead of a cell value.
             DataGridViewButtonColumn buttonColumn15 = new DataGridViewButtonColumn();
             buttonColumn15.Text = "Delete";
             buttonColumn15.HeaderText = "Delete";
             buttonColumn15.Name = "Delete";
             buttonColumn15.UseColumnTextForButtonValue = true;
             buttonColumn15.Width = 75;
             dataGridView1.Columns.Add(buttonColumn15);

             // Rows was cleared above, so row 0 exists here only as the grid's new-row line
             // (AllowUserToAddRows). If that line is switched off, this index throws
             // ArgumentOutOfRangeException.
             dataGridView1.Rows[0].Cells[0].Value = "1";

             // Indexes follow the add order above: 0 is the serial, and 2 to 4 are (3a), (3b) and
             // (4a). Column 1, the rate combo, keeps the default alignment.
             GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
             GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

             // Only the serial column is passed to GrdReadOnlyCol in this layout.
             GrdReadOnlyCol(dataGridView1, 0, true);

             // AllCells together with wrapping on every column lets rows grow taller to fit long
             // cell text, instead of clipping it at the fixed widths set below.
             dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

             for (int i = 0; i < dataGridView1.Columns.Count; i++)
             {
                 dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
             }



             // Widths are fixed per index. The column switched to Fill below ignores the Width
             // given here.
             dataGridView1.Columns[0].Width = 50;
             dataGridView1.Columns[1].Width = 100;
             dataGridView1.Columns[2].Width = 150;
             dataGridView1.Columns[3].Width = 150;
             dataGridView1.Columns[4].Width = 150;

             // Count - 2 picks the column just before Delete. Here Count is 6, so index 4, the
             // (4a) combo, fills the remaining width with a floor of 100, and its Width of 150
             // above gives way to Fill.
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            
         }

         /// <summary>
         /// Same pattern with columns (1), rate combo (2), (3a), (3b), (3c) and Delete at index 5.
         /// The rate list here goes from "35.00" straight to "50.00".
         /// </summary>
         public void AnnexureFullSetOff(DataGridView dataGridView1)
         {
             dataGridView1.Rows.Clear();
             dataGridView1.Columns.Clear();

             dataGridView1.ColumnHeadersVisible = true;

             DataGridViewTextBoxColumn txt1 = new DataGridViewTextBoxColumn();
             txt1.HeaderText = "(1)";
             dataGridView1.Columns.Add(txt1);

             DataGridViewComboBoxColumn combo2 = new DataGridViewComboBoxColumn();
             
             combo2.Items.Add(" "); combo2.Items.Add("0.50");
            combo2.Items.Add("1.00");

            // Same year rule as the other builders: "1.10" appears only when the year text is
            // exactly "2013-2014".
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                combo2.Items.Add("1.10");
            }

            combo2.Items.Add("1.50");
            combo2.Items.Add("2.00"); 
            combo2.Items.Add("3.00");
            combo2.Items.Add("4.00"); combo2.Items.Add("5.00");
            combo2.Items.Add("6.00"); combo2.Items.Add("8.00");
            combo2.Items.Add("10.00");
            combo2.Items.Add("12.50"); combo2.Items.Add("15.00");
            combo2.Items.Add("20.00"); combo2.Items.Add("21.00"); combo2.Items.Add("23.00"); combo2.Items.Add("24.00");
            combo2.Items.Add("25.00"); combo2.Items.Add("26.00"); combo2.Items.Add("27.00");
            combo2.Items.Add("28.00"); combo2.Items.Add("29.00");
            combo2.Items.Add("30.00");
            combo2.Items.Add("31.00");
            combo2.Items.Add("33.00"); combo2.Items.Add("34.00"); combo2.Items.Add("35.00"); combo2.Items.Add("50.00");
            combo2.HeaderText = "(2)";
            dataGridView1.Columns.Add(combo2);

            DataGridViewTextBoxColumn txt3a = new DataGridViewTextBoxColumn();
            txt3a.HeaderText = "(3a)";
            dataGridView1.Columns.Add(txt3a);

            DataGridViewTextBoxColumn txt3b = new DataGridViewTextBoxColumn();
            txt3b.HeaderText = "(3b)";
            dataGridView1.Columns.Add(txt3b);

            // (3c) sits at index 4 and is passed to GrdReadOnlyCol below together with the serial
            // column.
            DataGridViewTextBoxColumn txt3c = new DataGridViewTextBoxColumn();
            txt3c.HeaderText = "(3c)";
            dataGridView1.Columns.Add(txt3c);

            DataGridViewButtonColumn buttonColumn15 = new DataGridViewButtonColumn();
            buttonColumn15.Text = "Delete";
            buttonColumn15.HeaderText = "Delete";
            buttonColumn15.Name = "Delete";
            buttonColumn15.UseColumnTextForButtonValue = true;

            buttonColumn15.Width = 75;
             dataGridView1.Columns.Add(buttonColumn15);

             // As in the other builders, row 0 is the new-row line, because Rows was cleared at
             // the start.
             dataGridView1.Rows[0].Cells[0].Value = "1";

             // Indexes 2 to 4 here are (3a), (3b) and (3c). The rate combo at index 1 is not
             // aligned.
             GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
             GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
           
             GrdReadOnlyCol(dataGridView1, 0, true);
             // Index 4 is (3c). With index 0, these are the two read-only columns of this grid.
             GrdReadOnlyCol(dataGridView1, 4, true);

             dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

             for (int i = 0; i < dataGridView1.Columns.Count; i++)
             {
                 dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
             }

             // (3b) at index 3 gets 250, wider than in Annexure2Sch.
             dataGridView1.Columns[0].Width = 50;
             dataGridView1.Columns[1].Width = 100;
             dataGridView1.Columns[2].Width = 150;
             dataGridView1.Columns[3].Width = 250;
             dataGridView1.Columns[4].Width = 150;

             // Count is 6 here, so Count - 2 is 4. The read-only (3c) column fills, and the Width
             // of 150 set on it just above is overridden.
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


         }

         /// <summary>
         /// Lays out seven columns: (1), rate (2), (3a), (3b), a text column for petroleum
         /// quantities in litres, a total column, and Delete at index 6.
         /// </summary>
         public void Annexure2WithSch(DataGridView dataGridView1)
         {
             dataGridView1.Rows.Clear();
             dataGridView1.Columns.Clear();

             dataGridView1.ColumnHeadersVisible = true;

             DataGridViewTextBoxColumn txt1 = new DataGridViewTextBoxColumn();
             txt1.HeaderText = "(1)";
             dataGridView1.Columns.Add(txt1);

             DataGridViewComboBoxColumn combo2 = new DataGridViewComboBoxColumn();
             combo2.Items.Add(" "); combo2.Items.Add("0.50");
             combo2.Items.Add("1.00");

             if (Program.MdiObj.tsFYear.Text == "2013-2014")
             {
                 combo2.Items.Add("1.10");
             }

             combo2.Items.Add("1.50");
             combo2.Items.Add("2.00"); 
             combo2.Items.Add("3.00");
             combo2.Items.Add("4.00"); combo2.Items.Add("5.00");
             combo2.Items.Add("6.00"); combo2.Items.Add("8.00");
             combo2.Items.Add("10.00");
             combo2.Items.Add("12.50"); combo2.Items.Add("15.00");
             combo2.Items.Add("20.00"); combo2.Items.Add("21.00"); combo2.Items.Add("23.00"); combo2.Items.Add("24.00");
             combo2.Items.Add("25.00"); combo2.Items.Add("26.00"); combo2.Items.Add("27.00");
             combo2.Items.Add("28.00"); combo2.Items.Add("29.00");
             combo2.Items.Add("30.00");
             combo2.Items.Add("31.00");
             combo2.Items.Add("33.00"); combo2.Items.Add("34.00"); combo2.Items.Add("35.00"); combo2.Items.Add("50.00");
             combo2.HeaderText = "(2)";
             dataGridView1.Columns.Add(combo2);

             DataGridViewTextBoxColumn txt3a = new DataGridViewTextBoxColumn();
             txt3a.HeaderText = "(3a)";
             dataGridView1.Columns.Add(txt3a);

             DataGridViewTextBoxColumn txt3b = new DataGridViewTextBoxColumn();
             txt3b.HeaderText = "(3b)";
             dataGridView1.Columns.Add(txt3b);

             DataGridViewTextBoxColumn txt3c = new DataGridViewTextBoxColumn();
             // This header labels index 4, which is made read-only below.
             txt3c.HeaderText = "In case of petrolium products in Liters";
             dataGridView1.Columns.Add(txt3c);


             // Index 5 holds the total and is passed to GrdReadOnlyCol together with index 4.
             DataGridViewTextBoxColumn txt4 = new DataGridViewTextBoxColumn();
             txt4.HeaderText = "(Total paid or payable )";
             dataGridView1.Columns.Add(txt4);

             DataGridViewButtonColumn buttonColumn15 = new DataGridViewButtonColumn();
             buttonColumn15.Text = "Delete";
             buttonColumn15.HeaderText = "Delete";
             buttonColumn15.Name = "Delete";
             buttonColumn15.UseColumnTextForButtonValue = true;

             buttonColumn15.Width = 75;
             dataGridView1.Columns.Add(buttonColumn15);

             dataGridView1.Rows[0].Cells[0].Value = "1";

             // Index 5, the total column, gets no alignment call here, unlike indexes 2 to 4.
             GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
             GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

             // Three columns are read-only here: the serial, the litres column and the total.
             GrdReadOnlyCol(dataGridView1, 0, true);
             GrdReadOnlyCol(dataGridView1, 4, true);
             GrdReadOnlyCol(dataGridView1, 5, true);

                      dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

             for (int i = 0; i < dataGridView1.Columns.Count; i++)
             {
                 dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
             }

             // Only the first four columns get fixed widths. Index 4 keeps the default width, and
             // index 5 fills.
             dataGridView1.Columns[0].Width = 50;
             dataGridView1.Columns[1].Width = 200;
             dataGridView1.Columns[2].Width = 150;
             dataGridView1.Columns[3].Width = 250;
           
             // Count is 7, so Count - 2 is 5, the total column, which takes the remaining width.
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

         }

         /// <summary>
         /// Lays out nine columns: (1), rate (2), (3a), (3b), (4a), a combo (4b) of section
         /// references, (5), (6), and Delete at index 8.
         /// </summary>
         public void AnnexureReduction(DataGridView dataGridView1)
         {
             dataGridView1.Rows.Clear();
                            dataGridView1.Columns.Clear();

                            dataGridView1.ColumnHeadersVisible = true;

                            DataGridViewTextBoxColumn txt1 = new DataGridViewTextBoxColumn();
                            txt1.HeaderText = "(1)";
                            dataGridView1.Columns.Add(txt1);

                            DataGridViewComboBoxColumn combo2 = new DataGridViewComboBoxColumn();
                            combo2.Items.Add(" "); combo2.Items.Add("0.50");
                             combo2.Items.Add("1.00");

                            if (Program.MdiObj.tsFYear.Text == "2013-2014")
                            {
                                combo2.Items.Add("1.10");
                            }

                            combo2.Items.Add("1.50");
                            combo2.Items.Add("2.00"); 
                            combo2.Items.Add("3.00");
                            combo2.Items.Add("4.00"); combo2.Items.Add("5.00");
                            combo2.Items.Add("6.00"); combo2.Items.Add("8.00");
                            combo2.Items.Add("10.00");
                            combo2.Items.Add("12.50"); combo2.Items.Add("15.00");
                            combo2.Items.Add("20.00"); combo2.Items.Add("21.00"); combo2.Items.Add("23.00"); combo2.Items.Add("24.00");
                            combo2.Items.Add("25.00"); combo2.Items.Add("26.00"); combo2.Items.Add("27.00");
                            combo2.Items.Add("28.00"); combo2.Items.Add("29.00");
                            combo2.Items.Add("30.00");
                            combo2.Items.Add("31.00");
                            combo2.Items.Add("33.00"); combo2.Items.Add("34.00"); combo2.Items.Add("35.00"); combo2.Items.Add("50.00");
                            combo2.HeaderText = "(2)";
                            dataGridView1.Columns.Add(combo2);

                            DataGridViewTextBoxColumn txt3a = new DataGridViewTextBoxColumn();
                            txt3a.HeaderText = "(3a)";
                            dataGridView1.Columns.Add(txt3a);

                            DataGridViewTextBoxColumn txt3b = new DataGridViewTextBoxColumn();
                            txt3b.HeaderText = "(3b)";
                            dataGridView1.Columns.Add(txt3b);

                            // (4a) at index 4 is a text column and is one of the two columns
                            // passed as read-only below.
                            DataGridViewTextBoxColumn txt4a = new DataGridViewTextBoxColumn();
                            txt4a.HeaderText = "(4a)";
                            dataGridView1.Columns.Add(txt4a);

                            

                            // txt4b is a combo box column. Its items run from "53(1)" to "53(10)"
                            // in the order shown, and cell values must match one of them exactly.
                            DataGridViewComboBoxColumn txt4b = new DataGridViewComboBoxColumn();
                            txt4b.HeaderText = "* (4b)";
                            txt4b.Items.Add("53(1)");
                            txt4b.Items.Add("53(1A)");
                            txt4b.Items.Add("53(2)");
                            txt4b.Items.Add("53(3)(a)");
                            txt4b.Items.Add("53(3)(b)");
                            txt4b.Items.Add("53(4)");
                            txt4b.Items.Add("53(5)");
                            txt4b.Items.Add("53(6)(a)");
                            txt4b.Items.Add("53(6)(b)");
                            txt4b.Items.Add("53(7)");
                            txt4b.Items.Add("53(7)(A)");
                            txt4b.Items.Add("53(7)(B)");
                            txt4b.Items.Add("53(10)");
                            dataGridView1.Columns.Add(txt4b);


                            // (5) and (6) sit at indexes 6 and 7. Neither gets an alignment call
                            // nor a fixed width below.
                            DataGridViewTextBoxColumn txt5 = new DataGridViewTextBoxColumn();
                            txt5.HeaderText = "(5)";
                            dataGridView1.Columns.Add(txt5);

                            DataGridViewTextBoxColumn txt6 = new DataGridViewTextBoxColumn();
                            txt6.HeaderText = "(6)";
                            dataGridView1.Columns.Add(txt6);

                      
                            DataGridViewButtonColumn buttonColumn15 = new DataGridViewButtonColumn();
                            buttonColumn15.Text = "Delete";
                            buttonColumn15.HeaderText = "Delete";
                            buttonColumn15.Name = "Delete";
                            buttonColumn15.UseColumnTextForButtonValue = true;

                            buttonColumn15.Width = 75;
                            dataGridView1.Columns.Add(buttonColumn15);

                            dataGridView1.Rows[0].Cells[0].Value = "1";

                            // Index 5 here is the (4b) combo, so it is right-aligned while the
                            // rate combo at index 1 is not.
                            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
                            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
                            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
                            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
                            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);

                            // Index 4 is (4a). The (4b) combo next to it stays editable.
                            GrdReadOnlyCol(dataGridView1, 0, true);
                            GrdReadOnlyCol(dataGridView1, 4, true);

                                     dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

                            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                            {
                                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                            }

                            // Only indexes 0 to 3 get widths. Indexes 4 to 6 keep the default
                            // width.
                            dataGridView1.Columns[0].Width = 50;
                            dataGridView1.Columns[1].Width = 70;
                            dataGridView1.Columns[2].Width = 100;
                            dataGridView1.Columns[3].Width = 100;
                           
                            // Count is 9, so Count - 2 is 7, column (6), which fills the rest of
                            // the grid.
                            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
                            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

         }
        
         /// <summary>
         /// Headers are the letters a to f instead of numbers. The columns are a serial, b rate
         /// combo, c a combo of four set-off descriptions, d and e text, f text made read-only, and
         /// Delete at index 6.
         /// </summary>
         public void AmountSetoff(DataGridView dataGridView1)
         {
             dataGridView1.Rows.Clear();
             dataGridView1.Columns.Clear();

             dataGridView1.ColumnHeadersVisible = true;

             DataGridViewTextBoxColumn txt1 = new DataGridViewTextBoxColumn();
             txt1.HeaderText = "a";
             dataGridView1.Columns.Add(txt1);

             DataGridViewComboBoxColumn combo2 = new DataGridViewComboBoxColumn();
             combo2.Items.Add(" "); combo2.Items.Add("0.50");
                              combo2.Items.Add("1.00");

             if (Program.MdiObj.tsFYear.Text == "2013-2014")
             {
                 combo2.Items.Add("1.10");
             }

             combo2.Items.Add("1.50");
             combo2.Items.Add("2.00"); 
             combo2.Items.Add("3.00");
             combo2.Items.Add("4.00"); combo2.Items.Add("5.00");
             combo2.Items.Add("6.00"); combo2.Items.Add("8.00");
             combo2.Items.Add("10.00");
             combo2.Items.Add("12.50"); combo2.Items.Add("15.00");
             combo2.Items.Add("20.00"); combo2.Items.Add("21.00"); combo2.Items.Add("23.00"); combo2.Items.Add("24.00");
             combo2.Items.Add("25.00"); combo2.Items.Add("26.00"); combo2.Items.Add("27.00");
             combo2.Items.Add("28.00"); combo2.Items.Add("29.00");
             combo2.Items.Add("30.00");
             combo2.Items.Add("31.00");
             combo2.Items.Add("33.00"); combo2.Items.Add("34.00"); combo2.Items.Add("35.00"); combo2.Items.Add("50.00");
             combo2.HeaderText = "b";
             dataGridView1.Columns.Add(combo2);



             // Column c is a combo with four fixed descriptions. Stored values must match exactly,
             // including the double space in "Reduction in  Set-off(ITC)".
             DataGridViewComboBoxColumn txt3a = new DataGridViewComboBoxColumn();
             txt3a.Items.Add("Gross Input Tax");
             txt3a.Items.Add("Setoff(ITC) Not Admissible");
             txt3a.Items.Add("Reduction in  Set-off(ITC)");
             txt3a.Items.Add("Balance Available Set-off(ITC)");

             txt3a.HeaderText = "c";
             dataGridView1.Columns.Add(txt3a);

             DataGridViewTextBoxColumn txt3b = new DataGridViewTextBoxColumn();
             txt3b.HeaderText = "d";
             dataGridView1.Columns.Add(txt3b);

             DataGridViewTextBoxColumn txt3c = new DataGridViewTextBoxColumn();
             txt3c.HeaderText = "e";
             dataGridView1.Columns.Add(txt3c);

             DataGridViewTextBoxColumn txt3c1 = new DataGridViewTextBoxColumn();
             txt3c1.HeaderText = "f";
             dataGridView1.Columns.Add(txt3c1);

             DataGridViewButtonColumn buttonColumn15 = new DataGridViewButtonColumn();
             buttonColumn15.Text = "Delete";
             buttonColumn15.HeaderText = "Delete";
             buttonColumn15.Name = "Delete";
             buttonColumn15.UseColumnTextForButtonValue = true;

             buttonColumn15.Width = 75;
             dataGridView1.Columns.Add(buttonColumn15);

             dataGridView1.Rows[0].Cells[0].Value = "1";

             // Alignment is applied up to index 6, which in this layout is the Delete button
             // column.
             GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
             GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
             GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);

             GrdReadOnlyCol(dataGridView1, 0, true);
             // Index 5 is column f, the read-only column beside Delete.
             GrdReadOnlyCol(dataGridView1, 5, true);

                      dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

             for (int i = 0; i < dataGridView1.Columns.Count; i++)
             {
                 dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
             }

             // Column b gets 70, c 100, d 200 and e 175. Column f fills below.
             dataGridView1.Columns[0].Width = 50;
             dataGridView1.Columns[1].Width = 70;
             dataGridView1.Columns[2].Width = 100;
             dataGridView1.Columns[3].Width = 200;
             dataGridView1.Columns[4].Width = 175;

             // Count is 7, so Count - 2 is 5. Column f, the read-only one, takes the remaining
             // width.
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
             dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

         }

         /// <summary>
         /// Adds two roots to the given TreeView: "Schedule I" with six leaves, then "Annexure"
         /// with grouped sub-nodes. Each leaf is added with Nodes.Add(key, text), which stores the
         /// key as its Name, so code that finds a node by key must use these strings and not the
         /// display text.
         /// </summary>
         public void FillSch1(TreeView TVSch1)
         {
             TreeNode NTRet = new TreeNode();

             NTRet.Nodes.Add("NetTurnoverofSalesLiableSchedule1", "Net Turnover");
             NTRet.Nodes.Add("TaxPayableSchedule1", "Tax Payable");
             NTRet.Nodes.Add("TurnoverofPurchaseSchedule1", "Turnover Purchase");
             NTRet.Nodes.Add("Annex4Sch1", "Purchase Eligible");
             NTRet.Nodes.Add("cReduction", "Reduction");
             NTRet.Nodes.Add("ComputationOfTaxPayableSchedule1", "Net Tax Payable");

             TVSch1.Nodes.Add(NTRet);

             // The root's Text can be set after it is added because the TreeView shows the node's
             // current Text. Expand opens only this first root, so "Annexure" appears collapsed.
             NTRet.Text = "Schedule I";
             NTRet.Expand();

             // NTRet is reused for the second root. The first root is already held by TVSch1's
             // Nodes, so replacing the variable leaves it in place.
             NTRet = new TreeNode();

             // T1 to T4 are group nodes created without a key, so their Name is empty. Only leaves
             // carry keys.
             TreeNode T1 = new TreeNode();
             T1.Nodes.Add("TBAmtPaidSch1", "Challan Deposited");
             T1.Nodes.Add("TBRAOSch1", "Details of RAO");
             NTRet.Nodes.Add(T1);
             T1.Text = "Annexure -A";

             // "Annexure C" is a direct leaf of the Annexure root, placed between the A and D
             // groups, so the display order is A, C, D, E, K, J.
             NTRet.Nodes.Add("AnnexC", "Annexure C");
             TreeNode T2 = new TreeNode();
             T2.Nodes.Add("TBTDSSch1", "Details of TDS");
             NTRet.Nodes.Add(T2);
             T2.Text = "Annexure -D";

             // Of the six Annexure E leaves, only "AmtSetoff" has no Sch1 suffix, so any lookup
             // must use that exact key.
             TreeNode T3 = new TreeNode();
             T3.Nodes.Add("Annex1Sch1", "Total Purchases");
             T3.Nodes.Add("Annex3Sch1", "Purchase Not Eligible");
             T3.Nodes.Add("Annex2Sch1", "Capital Goods");
             T3.Nodes.Add("Annex5Sch1", "Reduction u/s 53");
             T3.Nodes.Add("AnnexFullSetSch1", "Full Set Off");
             T3.Nodes.Add("AmtSetoff", "Amount of Setoff Available");

             NTRet.Nodes.Add(T3);
             T3.Text = "Annexure E";

             // Annexure K is a keyless group here, and its single selectable child is
             // "DeterminationTOSch1".
             TreeNode T4 = new TreeNode();
             T4.Nodes.Add("DeterminationTOSch1", "Determination of Turnover");
             NTRet.Nodes.Add(T4);
             T4.Text = "Annexure K";

             NTRet.Nodes.Add("AnnexJSch1", "Annexure J");

             // TVSch1 is never cleared first, so each call appends another pair of roots.
             TVSch1.Nodes.Add(NTRet);
             NTRet.Text = "Annexure";

         }

         /// <summary>
         /// Adds one root, "Annexure C&amp;D", with two leaves and no Expand call. Its keys
         /// "AnnexC" and "TBTDSSch1" are the same keys FillSch1 uses for Annexure C and Details of
         /// TDS, so a lookup by key cannot tell these leaves apart from those.
         /// </summary>
         public void FillSchNonAudit(TreeView TVSch1)
         {
             TreeNode NTRet = new TreeNode();

             NTRet.Nodes.Add("AnnexC", "Annexure C");
             NTRet.Nodes.Add("TBTDSSch1", "Annexure D");

             TVSch1.Nodes.Add(NTRet);
             NTRet.Text = "Annexure C&D";
         }

         /// <summary>
         /// Builds the same two-root shape as FillSch1 for Schedule II, with keys ending in Sch2,
         /// including "AnnexCSch2" and "AmtSetoffSch2". The six schedule leaves have their own keys
         /// and labels.
         /// </summary>
         public void FillSch2(TreeView TVSch2)
         {

             TreeNode NTRet = new TreeNode();

             NTRet.Nodes.Add("NetTurnoverofSalesLiableSchedule2", "Net Turnover");
             NTRet.Nodes.Add("TaxPayableSchedule2", "Tax Payable");
             NTRet.Nodes.Add("TurnoverofPurchaseSchedule2", "Purchase Eligible");
             NTRet.Nodes.Add("TaxRatewiseBreakupSch2", "Detail Purchase Eligible");
             NTRet.Nodes.Add("SetoffClaimedSch2", "Computation Set-off");
             NTRet.Nodes.Add("ComputationSch2", "Computation - Tax Payable");

             TVSch2.Nodes.Add(NTRet);

             NTRet.Text = "Schedule II";
             NTRet.Expand();

             NTRet = new TreeNode();

             TreeNode T1 = new TreeNode();
             T1.Nodes.Add("TBAmtPaidSch2", "Challan Deposited");
             T1.Nodes.Add("TBRAOSch2", "Details of RAO");
             NTRet.Nodes.Add(T1);
             T1.Text = "Annexure -A";

             NTRet.Nodes.Add("AnnexCSch2", "Annexure C");
             TreeNode T2 = new TreeNode();
             T2.Nodes.Add("TBTDSSch2", "Details of TDS");
             NTRet.Nodes.Add(T2);
             T2.Text = "Annexure -D";

             TreeNode T3 = new TreeNode();
             T3.Nodes.Add("Annex1Sch2", "Total Purchases");
             T3.Nodes.Add("Annex3Sch2", "Purchase Not Eligible");
             T3.Nodes.Add("Annex2Sch2", "Capital Goods");
             T3.Nodes.Add("Annex5Sch2", "Reduction u/s 53");
             T3.Nodes.Add("AnnexFullSetSch2", "Full Set Off");
             T3.Nodes.Add("AmtSetoffSch2", "Amount of Setoff Available");

             NTRet.Nodes.Add(T3);
             T3.Text = "Annexure E";

             // Here "Annexure K" is itself the selectable leaf, keyed "DeterminationTOSch2".
             // FillSch1 instead puts its determination node one level deeper, under a keyless
             // group.
             NTRet.Nodes.Add("DeterminationTOSch2", "Annexure K");
             NTRet.Nodes.Add("AnnexJSch2", "Annexure J");

             // As in FillSch1, nothing clears TVSch2, so repeated calls add duplicate roots.
             TVSch2.Nodes.Add(NTRet);
             NTRet.Text = "Annexure";
           

         }



    }
}
