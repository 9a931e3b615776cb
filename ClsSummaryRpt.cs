/*
 * Builds report sections in a TX Text Control document, reached through a KDKWord wrapper, by
 * copying DataGridView contents into pairs of word-processor tables. Each public method creates
 * two tables through the private CreateTable helper, makes the header row bold and centered, sets
 * column widths from the string Nocolumn builds, and copies grid row i into table row i + 1, so
 * grid row 0 fills the header row. The kd table id is always one more than the nTableId a method
 * holds, and each method returns the id of the last table it created, so that value can be passed
 * as nTableId to the next call. Overloads that take start columns place grid columns 0 and 1 in
 * leading label cells and then copy a run of value columns. The shorter overloads first append a
 * heading and then copy grid columns by position. All formatting goes through the single
 * kd.ctl.Selection, so each setting applies to whatever cell or caret position was selected last.
 */
using System;
using ValraNex;
using KDKWord;
using TXTextControl;
 

 
namespace ValraNex
{
    class ClsSummaryRpt
    {

         clsDBConnection obcon = new clsDBConnection();
         ClsScheduleMain SM = new ClsScheduleMain();
         clsCommon ob = new clsCommon();
 
         /// <summary>
         /// Writes two tables with no heading: one from DG1 and one from DG2, each with two label
         /// columns followed by value columns read from a chosen start column. nEndCol1 and nCol2
         /// are counts of value columns, so each table gets that count plus two columns, and it has
         /// as many rows as its grid. The return value is nTableId + 2, the kd id of the second
         /// table. For example, nTableId 0 creates tables 1 and 2 and returns 2, and passing 2 to
         /// the next call makes that call create tables 3 and 4, so no id is reused.
         /// </summary>
         public int FillDataSales(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nStartCol1, int nEndCol1, int nStartCol2, int nCol2, KDKWord.KDKWord kd)
         {
             // This is the grid column read for the current value cell. It is reset to the start
             // column for each row and advanced once per value column.
             int col;
            // CreateTable adds one to the id, so every kd call below addresses this table as
            // nTableId + 1.
            CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

             ////cel title
            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right;

            // Formats every cell of table row 1, which receives grid row 0, as bold and centered
            // before any text is written.
            for (int j = 0; j < nEndCol1 + 2; j++)
            {
                kd.ctl.Selection.Bold = true;
                kd.SelTableCell(nTableId + 1, 1, j + 1);
                kd.ctl.Selection.Bold = true;
                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;

                kd.ctl.Selection.Bold = true;
            }

             // The width list has one entry per table column; Nocolumn shows how the entries are
             // worked out.
             kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));
             ////cel title

             ////cel value
            for (int i = 0; i < DG1.Rows.Count; i++)
            {
                // Worked example: nStartCol1 = 3 and nEndCol1 = 4 give a six-column table. j runs
                // from 2 to 5 and writes grid columns 3 to 6 into table columns 3 to 6, while
                // table columns 1 and 2 take grid columns 0 and 1. The grid needs at least
                // nStartCol1 + nEndCol1 columns, or its indexer throws.
                col = nStartCol1;
                for (int j = 2; j < nEndCol1 + 2; j++)
                {
				    // Copies grid columns 0 and 1 into the two label cells. Because this loop sits
				    // inside the j loop, those cells are written again with the same text once for
				    // each value column.
				    for (int k = 0; k < 2; k++)
                    {
                        // Row 0 is not reselected, so the header row keeps the centered bold
                        // format set above. Label cells in later rows are left-aligned.
                        if (i > 0)
                        {
                            kd.SelTableCell(nTableId + 1, i+1, k + 1);
                            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                        }                        
                        
                        // string.Concat turns a null cell value into an empty string, so a blank
                        // grid cell writes empty text instead of throwing.
                        kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                    }
                    // In data rows the value cell is selected and right-aligned before its text
                    // goes in. Header cells are left with the format from the header loop.
                    if (i > 0)
                    {
                        kd.SelTableCell(nTableId + 1, i+1, j + 1);
                        if (j + 1 > 2)
                        
                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                    
                        else
                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                    }
                    // Writes grid column col into table column j + 1 and then moves col on, so
                    // consecutive value cells come from consecutive grid columns.
                    kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[col, i].Value));
                    col++;
                }
            }
            ///************************Table Value 1************************///

            nTableId = nTableId + 1;
            // nTableId has just been advanced, so this table gets kd id (original nTableId) + 2.
            // It is laid out from DG2, nStartCol2 and nCol2 in the same way as the first table.
            CreateTable(nTableId, DG2.Rows.Count , nCol2 + 2, kd);              

             ////cel title
            for (int j = 0; j < nCol2 + 2; j++)
            {
                // In the second table, bold is applied only after each header cell is selected, so
                // it lands on the header cell itself.
                kd.SelTableCell(nTableId + 1, 1, j + 1); 
                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;

                kd.ctl.Selection.Bold = true;
            }
            kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2 + 2));
             ////cel title

             ////cel value
            for (int i = 0; i < DG2.Rows.Count; i++)
            {
                // Same mapping as the first table: table columns 3 to nCol2 + 2 take grid columns
                // nStartCol2 onward, so DG2 needs at least nStartCol2 + nCol2 columns.
                col = nStartCol2;
                for (int j = 2; j < nCol2 + 2; j++)
                {
				    for (int k = 0; k < 2; k++)
                    {
                        if (i > 0)
                        {
                            kd.SelTableCell(nTableId + 1, i+1, k + 1);
                            // Label cells in data rows are set to regular weight as well as
                            // left-aligned, so they do not keep the header's bold.
                            kd.ctl.Selection.Bold = false;
                            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                        }

                        kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG2[k, i].Value));
                    }
                    if (i > 0)
                    {
                        kd.SelTableCell(nTableId + 1, i+1, j + 1);
                        if (j + 1 > 2)
                        
                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                    
                        else
                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                        // Data-row value cells are also set to regular weight after their
                        // alignment is chosen.
                        kd.ctl.Selection.Bold = false;
                    }
                    kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[col, i].Value));
                    col++;
                }
            }
            ///************************Table Value 2************************///
            return nTableId+1;
        }

        /// <summary>
        /// Builds the comma-separated width list passed to SetTableColWidth. The first entry is
        /// always 5, and each further column gets 100 / (nColumn - 1), so the list has nColumn
        /// entries when nColumn is at least 1. If nColumn is 1 or less, the loop does not run and
        /// the result is just "5".
        /// </summary>
        private string Nocolumn(double nColumn)
        {
            string a = "5";
          
            double b = 0;
                double w = 0;
            w = 42;
            for (int i = 1; i < nColumn; i++)
            {
                // Traced: ((850 - 42) / (n - 1)) * 100 and then divided by (850 - 42) leaves 100 /
                // (n - 1), so w cancels out. With n = 5, each entry is 25; with n = 4, each is
                // about 33.33.
                b = ((850 - w) / (nColumn - 1)) * 100;
                
                b = (b / (850 - w));
                // The double is appended with default formatting, so an uneven split such as 100 /
                // 3 carries many decimal places into the list.
                a = a + "," + b;
               
            }
            return a;
        }

        
         /// <summary>
         /// Appends a centered bold "Sales Details" heading and then two tables. Unlike the
         /// overload with start columns, grid columns are copied by position. The first table takes
         /// DG1 columns 0 to nEndCol1 + 1, and the second has exactly nCol2 columns filled from DG2
         /// columns 0 to nCol2 - 1. It returns nTableId + 2, the kd id of the second table.
         /// </summary>
         public int FillDataSales(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nEndCol1, int nCol2, KDKWord.KDKWord kd)
        {
       

            // Moves the caret to the end of the existing text so the heading is added after
            // earlier content.
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Bold = true;
            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            // The font size is set before the heading text is inserted, so the heading takes it.
            kd.ctl.Selection.FontSize = 190;
            kd.ctl.Selection.Text = "\n\n Sales Details";
            kd.ctl.Selection.FontSize = 190;
            
                    // The first table has nEndCol1 + 2 columns and one row per DG1 row; its kd id
                    // is nTableId + 1.
                    CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

                    ////cel title
                    for (int j = 0; j < nEndCol1 + 2; j++)
                    {
                        // Header pass: each cell of table row 1 is selected, then made bold and
                        // centered.
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }
                     // The width list has nEndCol1 + 2 entries, matching the column count just
                     // created.
                     kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));

                 ////cel title
                ///************************Table Value 1************************///

                ////cel value
                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right;
                for (int i = 0; i < DG1.Rows.Count; i++)
                {
                    
                    // Here j is also the grid column: table column j + 1 takes DG1 column j. With
                    // nEndCol1 = 3, table columns 3 to 5 take grid columns 2 to 4, and the grid
                    // needs nEndCol1 + 2 columns.
                    for (int j = 2; j < nEndCol1 + 2; j++)
                    {
					    for (int k = 0; k < 2; k++)
                        {
                            if (i > 0)
                            {
                                // Label cells in data rows are set to regular weight and
                                // left-aligned; row 0 keeps its header format.
                                kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                kd.ctl.Selection.Bold = false;
                                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                            }
                            kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                        }
                        // The value cell is selected for every row, including row 0, but alignment
                        // changes only for data rows, so header cells stay centered.
                        kd.SelTableCell(nTableId + 1, i+1, j + 1);
                        if (i > 0)
                        {
                            if (j + 1 > 2)
                            { 
                                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; 
                            }
                            else
                            {
                                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                            } 
                        }
                        kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[j, i].Value));
                    }
                }
                ///************************Table Value 1************************///
        
       
                    nTableId = nTableId + 1;
            
                    // The second table has exactly nCol2 columns and no label block; every column
                    // is a direct copy of the matching grid column.
                    CreateTable(nTableId, DG2.Rows.Count , nCol2, kd);

                    ////cel title
                    for (int j = 0; j < nCol2; j++)
                    {
                        // Header cells of the second table are bold and centered, using the same
                        // pass as the first table.
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }

                    // The width list for the second table is built for nCol2 columns.
                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2));
                
                    ////cel title
                ///************************Table Value 2************************///

                ////cel value
                for (int i = 0; i < DG2.Rows.Count; i++)
                {
                    
                    for (int j = 0; j < nCol2; j++)
                    {
                        // Each cell is selected before writing, so the weight set just below
                        // applies to that cell.
                        kd.SelTableCell(nTableId + 1, i+1, j + 1);

                        // DG2 row 0 becomes the bold header row and all later rows are regular.
                        // DG2 needs at least nCol2 columns.
                        if (i > 0)
                        {
                            kd.ctl.Selection.Bold = false;
                        }
                        else
                        {
                            kd.ctl.Selection.Bold = true;
                        }
                        kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[j, i].Value));
                    }
                }
            
                ///************************Table Value 2************************///

                return nTableId+1;
        }
    
                /// <summary>
                /// Builds the same two-table layout as the FillDataSales overload with start
                /// columns. Grid columns 0 and 1 go into two label cells, and value columns are
                /// read from nStartCol1 and nStartCol2 onward. No heading is written. It returns
                /// nTableId + 2, the kd id of the second table.
                /// </summary>
                public int FillDataPurchase(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nStartCol1, int nEndCol1, int nStartCol2, int nCol2, KDKWord.KDKWord kd)
                {
                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                    // This holds the grid column for the current value cell and is reset at the
                    // start of each row.
                    int col;
        
                    // The first table has nEndCol1 + 2 columns: two label columns plus nEndCol1
                    // value columns.
                    CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

                    ////cel title
                    for (int j = 0; j < nEndCol1 + 2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }

                    // One width entry per table column, from Nocolumn.
                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));

                    ////cel title

                    ////cel value
                    for (int i = 0; i < DG1.Rows.Count; i++)
                    {
                        // Resetting per row makes every row read the same range of grid columns.
                        col = nStartCol1;
                        for (int j = 2; j < nEndCol1 + 2; j++)
                        {
					        for (int k = 0; k < 2; k++)
                            {
                                // Row 0 label cells are not reselected, so they keep the centered
                                // bold header format.
                                if (i > 0)
                                {
                                    kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                    kd.ctl.Selection.Bold = false;
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                }

                                kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                            }
                            // The value cell is selected even for row 0, but its format is left
                            // unchanged there. Data rows get right alignment and regular weight.
                            kd.SelTableCell(nTableId + 1, i+1, j + 1);
                            if (i > 0)
                            {
                                if (j + 1 > 2)
                                { 
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; 
                                }
                                else
                                {
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                }
                                kd.ctl.Selection.Bold = false;
                            }
                            // Table column j + 1 takes grid column col, which then advances by one
                            // per value column.
                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[col, i].Value));
                            col++;
                        }
                    }
                    ///************************Table Value 1************************///

                    nTableId = nTableId + 1;
                    // This is the second table, with kd id (original nTableId) + 2 and nCol2 + 2
                    // columns from DG2.
                    CreateTable(nTableId, DG2.Rows.Count, nCol2 + 2, kd);

                    ////cel title
                    for (int j = 0; j < nCol2 + 2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }
                    // The width list has nCol2 + 2 entries, matching this table's column count.
                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2 + 2));
           
                    ////cel title
                    
                    ////cel value

                    for (int i = 0; i < DG2.Rows.Count; i++)
                    {
                        // Example: nStartCol2 = 2 and nCol2 = 3 write grid columns 2 to 4 into
                        // table columns 3 to 5, with grid columns 0 and 1 in table columns 1 and
                        // 2.
                        col = nStartCol2;
                        for (int j = 2; j < nCol2 + 2; j++)
                        {

                            for (int k = 0; k < 2; k++)
                            {
                                if (i > 0)
                                {

                                    kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                    kd.ctl.Selection.Bold = false;
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                }

                                // string.Concat writes an empty string for a null DG2 label value.
                                kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG2[k, i].Value));
                            }
                            kd.SelTableCell(nTableId+1, i+1, j + 1);
                            if (i > 0)
                            {
                                if (j + 1 > 2)
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                                else
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                                kd.ctl.Selection.Bold = false;
                            }
                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[col, i].Value));
                            col++;
                        }
                    }
                    ///************************Table Value 2************************///
                    return nTableId + 1;
                }

                /// <summary>
                /// Appends a "Purchase Details" heading and two tables, copying by position as the
                /// shorter FillDataSales overload does. The second table is created with
                /// DG2.Columns.Count columns, while its header formatting, width list and data
                /// cover only the first nCol2. Any further columns therefore stay empty, and nCol2
                /// must not exceed the grid's column count. It returns nTableId + 2.
                /// </summary>
                public int FillDataPurchase(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nEndCol1, int nCol2, KDKWord.KDKWord kd)
       {
            

            // Puts the caret past the end of the current text so the heading follows any earlier
            // section.
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Bold = true;
            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            kd.ctl.Selection.FontSize = 190;
            kd.ctl.Selection.Text = "\n\n Purchase Details";
            kd.ctl.Selection.FontSize = 190;

                    // The first table has nEndCol1 + 2 columns and one row per DG1 row, and it is
                    // copied by position.
                    CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

                    ////cel title
                    for (int j = 0; j < nEndCol1 + 2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }

                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));

                    ////cel title
                    ////cel value

                    for (int i = 0; i < DG1.Rows.Count; i++)
                    {
                        
                        // Table column j + 1 takes DG1 column j, so DG1 needs nEndCol1 + 2
                        // columns.
                        for (int j = 2; j < nEndCol1 + 2; j++)
                        {
					        for (int k = 0; k < 2; k++)
                            {
                                if (i > 0)
                                {
                                    kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                    kd.ctl.Selection.Bold = false;
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                }
                                kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                            }
                            // The value cell is selected for every row; only data rows are changed
                            // to right alignment and regular weight.
                            kd.SelTableCell(nTableId + 1, i+1, j + 1);
                            if (i > 0)
                            {
                                if (j + 1 > 2)
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                                else
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                                kd.ctl.Selection.Bold = false;
                            }
                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[j, i].Value));
                        }
                    }
                    ///************************Table Value 1************************///

                    nTableId = nTableId + 1;
                    // The column count comes from the grid itself rather than from nCol2; the
                    // width list below still has nCol2 entries.
                    CreateTable(nTableId, DG2.Rows.Count, DG2.Columns.Count, kd);

                    ////cel title
                    for (int j = 0; j < nCol2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }
                    // The width list is built for nCol2 columns.
                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2));

                    ////cel title
                    ////cel value

                    for (int i = 0; i < DG2.Rows.Count; i++)
                    {
                        // Row 0 cells are bold and all later rows are regular; table column j + 1
                        // takes DG2 column j.
                        for (int j = 0; j < nCol2; j++)
                        {

                            kd.SelTableCell(nTableId + 1, i+1, j + 1);
                            if (i > 0)
                            {
                                kd.ctl.Selection.Bold = false;
                            }
                            else
                            {
                                kd.ctl.Selection.Bold = true;
                            }
                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[j, i].Value));
                        }
                    }
                    ///************************Table Value 2************************///
                    return nTableId + 1;

                }

       /// <summary>
       /// Appends a "Tax Details" heading and builds the same pair of tables as the shorter
       /// FillDataPurchase overload. The first copies DG1 columns 0 to nEndCol1 + 1 by position.
       /// The second is sized by DG2.Columns.Count and filled in its first nCol2 columns. It
       /// returns nTableId + 2.
       /// </summary>
       public int FillDataTaxDetail(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nEndCol1, int nCol2, KDKWord.KDKWord kd)
        {
            
            // Moves the caret to the document end so the heading is placed after previous
            // sections.
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Bold = true;
            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            kd.ctl.Selection.FontSize = 190;
            kd.ctl.Selection.Text = "\n\n Tax Details";
            kd.ctl.Selection.FontSize = 190;

                    // The first table has nEndCol1 + 2 columns and kd id nTableId + 1.
                    CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

                    ////cel title
                    for (int j = 0; j < nEndCol1 + 2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }

                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));

                    ////cel title
                    for (int i = 0; i < DG1.Rows.Count; i++)
                    {
                        // Table column j + 1 takes grid column j, and the two label cells are
                        // written again with the same text on each pass.
                        for (int j = 2; j < nEndCol1 + 2; j++)
                        {
					        for (int k = 0; k < 2; k++)
                            {
                                if (i > 0)
                                {
                                    kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                    kd.ctl.Selection.Bold = false;
                                    kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                }
                                kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                            }
                            // Data-row value cells become right-aligned and regular weight; row 0
                            // keeps its header format.
                            kd.SelTableCell(nTableId + 1, i+1, j + 1);
                            if (i > 0)
                            {
                                if (j + 1 > 2)
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                                else
                                { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                                kd.ctl.Selection.Bold = false;
                            }
                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[j, i].Value));
                        }
                    }
                    ///************************Table Value 1************************///

                    nTableId = nTableId + 1;
                    // As in the Purchase overload, the table width follows DG2.Columns.Count while
                    // only nCol2 columns are formatted and filled.
                    CreateTable(nTableId, DG2.Rows.Count, DG2.Columns.Count, kd);

                    ////cel title
                    for (int j = 0; j < nCol2; j++)
                    {
                        kd.ctl.Selection.Bold = true;
                        kd.SelTableCell(nTableId + 1, 1, j + 1);
                        kd.ctl.Selection.Bold = true;
                        kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        kd.ctl.Selection.Bold = true;
                    }
                    kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2));

                    ////cel title

                    ////cel value

                    for (int i = 0; i < DG2.Rows.Count; i++)
                    {
                        for (int j = 0; j < nCol2; j++)
                        {

                            // Row 0 is bold and later rows are regular, each applied to the
                            // selected cell before its text is written.
                            kd.SelTableCell(nTableId + 1, i+1, j + 1);
                            if (i > 0)
                            {

                                kd.ctl.Selection.Bold = false;

                            }
                            else
                            {
                                kd.ctl.Selection.Bold = true;
                            }

                            kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[j, i].Value));
                        }    
                    }
                    ///************************Table Value 2************************///
                    return nTableId + 1;
        }

      
     
                        /// <summary>
                        /// Builds two tables with no heading. The first matches the FillDataSales
                        /// overload with start columns. The second has nCol2 + 2 columns but only
                        /// one label pass: grid column 0 goes to table column 1, table column 2
                        /// gets no text, and values from nStartCol2 onward go to table columns 3 to
                        /// nCol2 + 2. It returns nTableId + 2.
                        /// </summary>
                        public int FillDataTaxDetail(int nTableId, System.Windows.Forms.DataGridView DG1, System.Windows.Forms.DataGridView DG2, int nStartCol1, int nEndCol1, int nStartCol2, int nCol2, KDKWord.KDKWord kd)
                        {
        
                            // This holds the grid column for the current value cell and is reset
                            // per row in both tables.
                            int col;
                            CreateTable(nTableId, DG1.Rows.Count, nEndCol1 + 2, kd);

                            ////cel title
                            for (int j = 0; j < nEndCol1 + 2; j++)
                            {
                                kd.ctl.Selection.Bold = true;
                                kd.SelTableCell(nTableId + 1, 1, j + 1);
                                kd.ctl.Selection.Bold = true;
                                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                                kd.ctl.Selection.Bold = true;
                            }

                            kd.SetTableColWidth(nTableId + 1, Nocolumn(nEndCol1 + 2));
                            ////cel title
                            for (int i = 0; i < DG1.Rows.Count; i++)
                            {
                                // Example: nStartCol1 = 3 and nEndCol1 = 2 give a four-column
                                // table whose columns 3 and 4 take grid columns 3 and 4.
                                col = nStartCol1;
                                for (int j = 2; j < nEndCol1 + 2; j++)
                                {
					                for (int k = 0; k < 2; k++)
                                    {
                                        if (i > 0)
                                        {
                                            kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                            kd.ctl.Selection.Bold = false;
                                            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                        }
                                        kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG1[k, i].Value));
                                    }
                                    kd.SelTableCell(nTableId + 1, i+1, j + 1);
                                    if (i > 0)
                                    {
                                        if (j + 1 > 2)
                                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                                        else
                                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                                        kd.ctl.Selection.Bold = false;
                                    }
                                    kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG1[col, i].Value));
                                    col++;
                                }
                            }
                            ///************************Table Value 1************************///

                            nTableId = nTableId + 1;
                            // The second table gets nCol2 + 2 columns and kd id (original
                            // nTableId) + 2.
                            CreateTable(nTableId, DG2.Rows.Count, nCol2 + 2, kd);

                            ////cel title
                            for (int j = 0; j < nCol2 + 1; j++)
                            {
                                // The header pass covers only the first nCol2 + 1 cells, so the
                                // last header cell of this table is not made bold or centered
                                // here.
                                kd.ctl.Selection.Bold = true;
                                kd.SelTableCell(nTableId + 1, 1, j + 1);
                                kd.ctl.Selection.Bold = true;
                                kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                                kd.ctl.Selection.Bold = true;

                            }

                            // The width list still has nCol2 + 2 entries, one per created column.
                            kd.SetTableColWidth(nTableId + 1, Nocolumn(nCol2 + 2));

                            ////cel title

                            ////cel value

                            for (int i = 0; i < DG2.Rows.Count; i++)
                            {
                                // Example: nStartCol2 = 4 and nCol2 = 2 give a four-column table;
                                // grid columns 4 and 5 land in table columns 3 and 4.
                                col = nStartCol2;
                                for (int j = 2; j < nCol2 + 2; j++)
                                {
                                    // A single label pass copies grid column 0 into table column
                                    // 1.
                                    for (int k = 0; k < 1; k++)
                                    {
                                        if (i > 0)
                                        {
                                            kd.SelTableCell(nTableId + 1, i+1, k + 1);
                                            kd.ctl.Selection.Bold = false;
                                            kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                                        }
                                        kd.TableText(nTableId + 1, i + 1, k + 1, string.Concat(DG2[k, i].Value));
                                    }
                                    kd.SelTableCell(nTableId + 1, i+1, j + 1);
                                    if (i > 0)
                                    {
                                        // Value cells in data rows are right-aligned and set to
                                        // regular weight.
                                        if (j + 1 > 1)
                                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Right; }
                                        else
                                        { kd.ctl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left; }
                                        kd.ctl.Selection.Bold = false;
                                    }
                                    // Text is written only while j is below 43, which means up to
                                    // table column 43. col still advances, so any later columns
                                    // are left empty without shifting the mapping of earlier ones.
                                    if (j < 43)
                                    {
                                        kd.TableText(nTableId + 1, i + 1, j + 1, string.Concat(DG2[col, i].Value));
                                    }
                                    col++;
                                }
                            }
                    ///************************Table Value 2************************///
                            
                            return nTableId + 1;
                        }

                        /// <summary>
                        /// Inserts a table at the end of the document with a newline before and
                        /// after it, so consecutive tables stay apart and later text starts below
                        /// the table. kd receives nTableId + 1, which is why callers address each
                        /// table by nTableId + 1. Bold is cleared first so the inserted newline and
                        /// table do not take bold from the previous selection.
                        /// </summary>
                        private void CreateTable(int nTableId, int nRows, int nCols, KDKWord.KDKWord kd)
                        {
                            kd.ctl.Selection.Bold = false;
                            // Places the caret at the end with zero length, so the newline is
                            // inserted rather than replacing selected text.
                            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
                            kd.ctl.Selection.Length = 0;
                            kd.ctl.Selection.Text = "\n";
                            // Moves the caret again because the inserted newline lengthened the
                            // text.
                            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
                            kd.ctl.Selection.Length = 0;

                            kd.CreateTable(nTableId+1, nRows, nCols, 0);
                            // The table changed the text length, so the caret moves to the new end
                            // before the trailing newline is added.
                            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
                            kd.ctl.Selection.Length = 0;
                            kd.ctl.Selection.Text = "\n";
                            // The caret ends at the document end, so the caller's next heading or
                            // table is appended after this one.
                            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
                            kd.ctl.Selection.Length = 0;
                        }
    }
}
