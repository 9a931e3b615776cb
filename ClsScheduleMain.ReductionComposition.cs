/*
 * Builds the on-screen grids for three tax-audit schedule tables and reformats date strings. The
 * tables are a set-off reduction table and two composition-scheme turnover tables. Each grid
 * builder follows the same order: clear the grid, add text columns ending in a hidden ID column,
 * add a fixed number of rows, put column numbers "(1)", "(2)"… in row 0, fill the serial labels
 * and particulars, then apply the class's Grd… formatting helpers. Only cReduction and
 * Schedule3Composition load stored amounts; NetTurnoverofSalesLiableSchedule2 only lays out the
 * grid. GetDate stands apart and has no grid state.
 */
using System;
using System.Linq;
using System.Windows;

using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Web;
namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Lays out the reduction-of-set-off grid and fills row (a) with the summed amounts stored
        /// for this code number, financial year and GrdType. The other rows are left empty,
        /// including the totals row (d).
        /// </summary>
        public void cReduction(DataGridView dataGridView1,String GrdType,clsDBConnection Con)
        {
            // Rows are cleared before columns, so the method can be called again on a grid that
            // already holds another schedule's layout.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col0);

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "As per Returns\n Purchase Value (Rs.)";
            dataGridView1.Columns.Add(col2);

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Returns\n Tax Amount";
            dataGridView1.Columns.Add(col3);

            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "As per Audit\n Purchase Value (Rs.)";
            dataGridView1.Columns.Add(col4);

            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "As per Audit\n Tax Amount";
            dataGridView1.Columns.Add(col5);

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.HeaderText = "Difference";
            dataGridView1.Columns.Add(col6);

            // Column 7 stays hidden and holds a numeric row ID for input rows only. Rows without
            // an ID are headings or computed lines.
            DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
            col7.HeaderText = "id";
            col7.Visible = false;
            dataGridView1.Columns.Add(col7);
           
            // The count of 6 covers row 0 (column numbers) plus the five particulars rows a) to
            // d). Adding rows or columns to this table means changing this count and every
            // hard-coded row index below together.
            dataGridView1.Rows.Add(6);
            // nRow is post-incremented on the Particulars assignment of each block, so every block
            // writes its label and ID to the same row before moving to the next. For example, row
            // 1 gets "a)" and ID "1", then nRow becomes 2.
            int nRow = 1;
            
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[0].Cells[5].Value = "(6)";
            dataGridView1.Rows[0].Cells[6].Value = "(7)";

            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[7].Value = "1";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Within the State purchases of taxable goods eligible for set-off as per Box 7 above";

            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[7].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less: - Reduction in the amount of Set-off u/r 53 (1) of the corresponding purchase price of (Schedule C,D & E) the goods";

            // This row has an empty Sr.No. label because it continues item b) as a second
            // reduction line, while keeping its own ID "3".
            dataGridView1.Rows[nRow].Cells[0].Value = "";
            dataGridView1.Rows[nRow].Cells[7].Value = "3";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:- Reduction in the amount of Set-off u/r 53 (2) of the of the corresponding purchase price of (Schedule B,C,D & E) the goods.";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow].Cells[7].Value = "4";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:- Reduction in the amount of Set-off under any other Sub-rule of rule 53.";
            
            // Row d) gets no ID because it is the derived line (a) − (c+b), not a stored value.
            dataGridView1.Rows[nRow].Cells[0].Value = "d)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Amount of Set-off Available (a) - (c+b).";

            GrdFontBold(dataGridView1, 0);

            // Sr.No., Particulars and Difference (column 6) are passed as read-only columns. The
            // four amount columns 2–5 stay editable, apart from the rows passed to GrdReadOnlyRow
            // below.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 6, true);

            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);

            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // The rows passed here are row 0 (the column-number row), row 1 (row a, filled from
            // the database below) and row 5 (the computed row d), plus index 6.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 5, true);
            GrdReadOnlyRow(dataGridView1, 6, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // nRow is reused here as a column index, so its row-counter meaning ends before this
            // loop.
            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Widths are set after wrap mode so the long Particulars text wraps within 280 pixels,
            // and AllCells row sizing grows the row height to fit it.
            dataGridView1.Columns[1].Width = 280;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
            DataTable dtGrdData = new DataTable();

            // Each IIF(ISNULL(SUM(x)),0,SUM(x)) turns the null sum of an empty match into 0, so
            // the aggregate row always carries numbers. Code number and year come from clsCommon.
            // In GrdType, single quotes are doubled inside the string literal, and null becomes an
            // empty string.
            dtGrdData = Con.Execute("Select IIF(ISNULL(SUM(cAmt1)),0,SUM(cAmt1))  as `cAmt1` , IIF(ISNULL(SUM(cAmt2)),0,SUM(cAmt2))  as `cAmt2` , IIF(ISNULL(SUM(cAmt3)),0,SUM(cAmt3))  as `cAmt3`, IIF(ISNULL(SUM(cAmt4)),0,SUM(cAmt4)) as `cAmt4`  From tblTableRateData Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableid ='"+(GrdType ?? "").Replace("'", "''")+"'", "tblTableRateData", 2);

            // An aggregate query without GROUP BY normally returns one row. This check guards the
            // Rows[0] access if the result table is empty.
            if (dtGrdData.Rows.Count > 0)
            {
                // The four sums go into row 1 (item a) in the order Returns value, Returns tax,
                // Audit value, Audit tax, which is columns 2–5. They are stored as double, unlike
                // Schedule3Composition, which stores strings.
                dataGridView1.Rows[1].Cells[2].Value = Convert.ToDouble(dtGrdData.Rows[0]["cAmt1"].ToString());
                dataGridView1.Rows[1].Cells[3].Value = Convert.ToDouble(dtGrdData.Rows[0]["cAmt2"].ToString());
                dataGridView1.Rows[1].Cells[4].Value = Convert.ToDouble(dtGrdData.Rows[0]["cAmt3"].ToString());
                dataGridView1.Rows[1].Cells[5].Value = Convert.ToDouble(dtGrdData.Rows[0]["cAmt4"].ToString());
            }
        }

        /// <summary>
        /// Rewrites a day-month-year string as day/MonthAbbrev/year. For example, "05.03.2021"
        /// becomes "05/Mar/2021". Returns "" when the string does not split into at least three
        /// parts. The month must be the second part and numeric; otherwise Convert.ToInt16 throws.
        /// </summary>
        public String GetDate(String strDate)
        {
            // Starting from an empty array means a string with none of the separators falls
            // through to the length check and returns "".
            String[] sdate = new String[0];
            String Month = "";

            // The checks run in order '.', '-', '/', and each later match replaces the earlier
            // split. So "1-2/3/2020" splits on '/' into "1-2", "3", "2020".
            if (strDate.Contains("."))
            {
                sdate = strDate.Split('.');
            }
            if (strDate.Contains("-"))
            {
                sdate = strDate.Split('-');
            }
            if (strDate.Contains("/"))
            {
                sdate = strDate.Split('/');
            }
            // Parts beyond the third are ignored. "1/2/3/4" gives "1/Feb/3".
            if (sdate.Length < 3) return "";

            // A month number outside 1–12 matches no case and leaves Month empty. For example,
            // "05/13/2021" returns "05//2021".
            switch (Convert.ToInt16(sdate[1]))
            {
                case 1: Month = "Jan"; break;
                case 2: Month = "Feb"; break;
                case 3: Month = "Mar"; break;
                case 4: Month = "Apr"; break;
                case 5: Month = "May"; break;
                case 6: Month = "Jun"; break;
                case 7: Month = "Jul"; break;
                case 8: Month = "Aug"; break;
                case 9: Month = "Sep"; break;
                case 10: Month = "Oct"; break;
                case 11: Month = "Nov"; break;
                case 12: Month = "Dec"; break;
            }
            strDate = sdate[0] + "/" + Month + "/" + sdate[2];

            return strDate;
        }

        /// <summary>
        /// Lays out the composition-scheme net turnover table (items 1 to 8) with empty amount
        /// cells, because this method loads no data.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule2(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
           
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col0);

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(col2);

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(col3);

            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "Difference";
            dataGridView1.Columns.Add(col4);

            // Remarks is the only free-text column and accepts at most 255 characters.
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "Remarks";
            col5.MaxInputLength = 255;
            dataGridView1.Columns.Add(col5);

            // The hidden ID column is index 6 in this grid, not 7 as in cReduction, because this
            // table has one amount pair instead of two.
            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.HeaderText = "ID";
            col6.Visible = false;
            dataGridView1.Columns.Add(col6);

            // The count of 19 is row 0 plus the 18 particulars rows, indices 1–18, filled below.
            dataGridView1.Rows.Add(19);
            int nRow = 1;
            
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            // IDs run 1, 2, then 5–11. Items 3 and 4 carry no ID because 3 is a computed balance
            // and 4 is a heading.
            dataGridView1.Rows[nRow].Cells[0].Value = "1.";
            dataGridView1.Rows[nRow].Cells[6].Value = "1";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Gross turnover of sales including, taxes as well as turnover of non sale transactions like value of branch/ consignment transfers , job work charges etc";

            dataGridView1.Rows[nRow].Cells[0].Value = "2.";
            dataGridView1.Rows[nRow].Cells[6].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less- Turnover of sales including inter-state consignments transfers/branch branch transfers covered under schedule I , III, IV, V and VI";
            
            // Row 3 is the computed balance (1 − 2), so it gets no ID and is locked and bolded
            // below.
            dataGridView1.Rows[nRow].Cells[0].Value = "3.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Balance turnover ( 1- 2)";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "4.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Retailer";

            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "5";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";

            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[6].Value = "6";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Turnover of sales of goods excluded from the Composition Scheme";

            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow].Cells[6].Value = "7";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Allowable reductions/ deductions";

            // Rows d) and e) are derived from a) to c), so they have no ID.
            dataGridView1.Rows[nRow].Cells[0].Value = "d)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total available deductions (b+c)";

            dataGridView1.Rows[nRow].Cells[0].Value = "e)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Balance: Net turnover of sales liable to tax under Composition Scheme (a – d)";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "5.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Restaurant, Club, Caterer etc.";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "8";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales.";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "6.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Baker";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "9";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";

            dataGridView1.Rows[nRow].Cells[0].Value = "7.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Second hand motor vehicles dealer";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "10";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[6].Value = "11";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less: Allowable reductions/ deductions";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Net turnover of sales, liable to tax under composition option (a-b)";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "8.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total Turnover of Sales Liable to tax under composition (4e+5a+6a+7c)";

            // Row 0 holds the "(1)"…"(5)" column numbers and is bolded and locked like a header.
            GrdFontBold(dataGridView1, 0);
            GrdReadOnlyRow(dataGridView1, 0, true);

            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

            // Difference (column 4) is read-only at column level, while the Returns and Audit
            // columns 2 and 3 stay editable on input rows.
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);

            // The rows locked and bolded here, indices 3, 4, 8, 9, 10, 12, 14, 17 and 18, are
            // exactly the rows without an ID: balances, totals and category headings. Rows with an
            // ID stay editable.
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdFontBold(dataGridView1, 3);
            GrdReadOnlyRow(dataGridView1, 4, true);
            GrdFontBold(dataGridView1, 4);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdFontBold(dataGridView1, 8);
            GrdReadOnlyRow(dataGridView1, 9, true);
            GrdFontBold(dataGridView1, 9);
            GrdReadOnlyRow(dataGridView1, 10, true);
            GrdFontBold(dataGridView1, 10);
            GrdReadOnlyRow(dataGridView1, 12, true);
            GrdFontBold(dataGridView1, 12);
            GrdReadOnlyRow(dataGridView1, 14, true);
            GrdFontBold(dataGridView1, 14);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdFontBold(dataGridView1, 17);
            GrdReadOnlyRow(dataGridView1, 18, true);
            GrdFontBold(dataGridView1, 18);

            // Count − 2 is the Remarks column (index 5). It takes up the leftover width, with the
            // hidden ID column last.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // nRow is reused as a column index for wrap mode. The loop runs through the hidden ID
            // column too.
            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].Width = 50;
        }


        /// <summary>
        /// Lays out the composition tax table (items A to F). It pre-fills row A from stored table
        /// data and leaves the other amount cells empty.
        /// </summary>
        public void Schedule3Composition(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
           
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(col0);

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(col2);

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(col3);

            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "Difference";
            dataGridView1.Columns.Add(col4);

            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "Remarks";
            col5.MaxInputLength = 255;
            dataGridView1.Columns.Add(col5);

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.HeaderText = "ID";
            col6.Visible = false;
            dataGridView1.Columns.Add(col6);

            // The count of 16 is row 0 plus the 15 particulars rows, indices 1–15.
            dataGridView1.Rows.Add(16);
            int nRow = 1;
            
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";

            // The values for row A come from a ClsPrintSchCommon lookup rather than a query run in
            // this class.
            ClsPrintSchCommon objPSC = new ClsPrintSchCommon();
            // Both amounts start at 0 because ref arguments must be definitely assigned before the
            // call. They stay 0 if the lookup does not assign them.
            double cAmt1 = 0;
            double cAmt2 = 0;

            dataGridView1.Rows[nRow].Cells[0].Value = "A.";
            dataGridView1.Rows[nRow].Cells[6].Value = "1";
            // The two values arrive through ref parameters from the lookup keyed by "22" and
            // "NetTurnoverofSalesLiableSchedule3". They go into the Returns (column 2) and Audit
            // (column 3) cells of row A.
            objPSC.ValueFromTblTableData("22", "NetTurnoverofSalesLiableSchedule3", ref cAmt1, ref cAmt2);
            // Amounts are stored as strings here, so code that reads these cells gets a string
            // rather than the double that cReduction stores.
            dataGridView1.Rows[nRow].Cells[2].Value = Convert.ToString(cAmt1);
            dataGridView1.Rows[nRow].Cells[3].Value = Convert.ToString(cAmt2); 
            dataGridView1.Rows[nRow++].Cells[1].Value = "Turnover of Sales (excluding taxes) under composition scheme (s) [ Same as 1(f)].";
               
            // B to F reuse IDs 5–11 with the same meanings as in
            // NetTurnoverofSalesLiableSchedule2. A) carries ID 1, so IDs 2–4 do not appear in this
            // table.
            dataGridView1.Rows[nRow].Cells[0].Value = "B.";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Retailer";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "5";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";

            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[6].Value = "6";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Turnover of sales of goods excluded from the Composition Scheme";

            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow].Cells[6].Value = "7";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Less:-Allowable deductions such as Goods Return etc.";

            dataGridView1.Rows[nRow].Cells[0].Value = "d)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Balance : Net turnover of Sales liable to tax under composition option [ (a) -(b+c)].";

            dataGridView1.Rows[nRow].Cells[0].Value = "C).";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Restaurant, Club, Caterer etc.";

            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "8";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales.";

            dataGridView1.Rows[nRow].Cells[0].Value = "D).";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Baker";

            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "9";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";

            dataGridView1.Rows[nRow].Cells[0].Value = "E).";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Second hand motor vehicles dealer";

            dataGridView1.Rows[nRow].Cells[0].Value = "a)";
            dataGridView1.Rows[nRow].Cells[6].Value = "10";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total turnover of sales";

            dataGridView1.Rows[nRow].Cells[0].Value = "b)";
            dataGridView1.Rows[nRow].Cells[6].Value = "11";
            dataGridView1.Rows[nRow++].Cells[1].Value ="Less: Allowable reductions/ deductions";

            dataGridView1.Rows[nRow].Cells[0].Value = "c)";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Net turnover of sales, liable to tax under composition option (a-b)";
            
            dataGridView1.Rows[nRow].Cells[0].Value = "F).";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Total Turnover of Sales Liable to tax under composition option [(2(B)(d) + 2(C) (a)+2(D)(a)+2(E)(c)]";
            
            
            GrdFontBold(dataGridView1, 0);
            GrdReadOnlyRow(dataGridView1, 0, true);
            
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);

            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);

            // Row 1 (item A) is locked but not bolded, because it holds loaded data rather than a
            // heading. Rows 2, 6, 7, 9, 11, 14 and 15, the headings and computed lines without an
            // ID, are locked and bolded.
            GrdReadOnlyRow(dataGridView1, 1, true);
            GrdReadOnlyRow(dataGridView1, 2, true);
            GrdFontBold(dataGridView1, 2);
            GrdReadOnlyRow(dataGridView1, 6, true);
            GrdFontBold(dataGridView1, 6);
            GrdReadOnlyRow(dataGridView1, 7, true);
            GrdFontBold(dataGridView1, 7);
            GrdReadOnlyRow(dataGridView1, 9, true);
            GrdFontBold(dataGridView1, 9);
            GrdReadOnlyRow(dataGridView1, 11, true);
            GrdFontBold(dataGridView1, 11);
            GrdReadOnlyRow(dataGridView1, 14, true);
            GrdFontBold(dataGridView1, 14);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdFontBold(dataGridView1, 15);
            GrdReadOnlyRow(dataGridView1, 16, true);
            GrdFontBold(dataGridView1, 16);

            // As in the Schedule 2 layout, the second-to-last column (Remarks) fills the remaining
            // width, with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (nRow = 0; nRow < dataGridView1.Columns.Count; nRow++)
            {
                dataGridView1.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].Width = 50;
        }
    }   
}
