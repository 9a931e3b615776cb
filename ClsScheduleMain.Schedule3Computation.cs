/*
 * Builds three data-entry grids for a tax audit report: a tax-payable computation with credit and
 * payable sections, a net turnover of sales schedule, and a short details grid. Each method clears
 * the DataGridView it is given, adds text columns, adds a fixed number of blank rows, fills serial
 * labels and particulars, and puts a hidden ID in the last column of rows that take entered
 * amounts. It then sets locking, bold, alignment and widths through the partial class's Grd
 * helpers. The first method also reads amounts through clsDBConnection and ClsPrintSchCommon, and
 * it works out payable and refundable totals from fixed cell coordinates, so its row order and row
 * count must stay in step with those indexes.
 */
using System;
using System.Windows.Forms;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        #region 3

        /// <summary>
        /// Rebuilds the grid from scratch. It creates seven columns: serial number, particulars,
        /// amount as per returns, amount as per audit, difference, remarks, and a hidden ID. It
        /// then fills 25 rows. Rows 1 to 8 are the available-credit section, and row 8 is its
        /// total. Rows 9 to 19 are the payable section, and row 19 is its total. Rows 20 to 24
        /// compare those two totals. Every computed value goes to cell 2 (returns) and cell 3
        /// (audit).
        /// </summary>
        public void ComputationOfTaxPayableSchedule3(DataGridView dataGridView1)
        {

            // Used only for the four tblSchReduction lookups below. Each lookup is filtered by the
            // current clsCommon.vCodeNo and clsCommon.nFyear.
            clsDBConnection Dbconnection = new clsDBConnection();
            // Rows are cleared before columns, and both are cleared on every call. Calling the
            // method again therefore gives the same 25-row layout instead of adding to the old
            // one.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Sr.No.";

            dataGridView1.Columns.Add(Column1);

            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            Column2.HeaderText ="Particulars";
            dataGridView1.Columns.Add(Column2);

            DataGridViewTextBoxColumn Column3 = new DataGridViewTextBoxColumn();
            Column3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(Column3);

            DataGridViewTextBoxColumn Column4 = new DataGridViewTextBoxColumn();
            Column4.HeaderText = "As per Audit (Rs.)";
            
            dataGridView1.Columns.Add(Column4);
            DataGridViewTextBoxColumn Column5 = new DataGridViewTextBoxColumn();
            Column5.HeaderText = "Difference";
            dataGridView1.Columns.Add(Column5);

            DataGridViewTextBoxColumn Column6 = new DataGridViewTextBoxColumn();
            Column6.HeaderText = "Remarks";
            // Remarks are free text capped at 255 characters.
            Column6.MaxInputLength = 255;
            dataGridView1.Columns.Add(Column6);
            DataGridViewTextBoxColumn Column7 = new DataGridViewTextBoxColumn();
            // Hidden column at index 6. It holds the row ID strings set below. Rows whose ID stays
            // empty are headings, totals or values computed here.
            Column7.HeaderText = "ID";
            Column7.Visible = false;
            dataGridView1.Columns.Add(Column7);
            // Exactly 25 rows, indexes 0 to 24. Each labelled block below moves down one row, and
            // the fixed coordinates used later (8, 19, 21 to 24) depend on this count and order.
            dataGridView1.Rows.Add(25);
            
            int i = 1;
            // Row 0 only numbers the columns, (1) to (5). It is locked and bolded later.
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";


   

            // Supplies the schedule values that are read by key below, "TaxPayableSchedule3" and
            // "NetTurnoverofSalesLiableSchedule3". Each pair comes back through ref arguments.
            ClsPrintSchCommon objclsScheduleMain = new ClsPrintSchCommon();
            // Each t/p/num pair holds a returns figure (…1) and an audit figure (…2). The names
            // are reused for different values further down.
            double tnum1 = 0;
            double tnum2 = 0;
            double pnum1 = 0;
            double pnum2 = 0;
            double num1 = 0;
            double num2 = 0;
            // Amount as per returns for reduction row 1 of table 'cReductionSch3'. A null result
            // is replaced by an empty string before it goes to Program.val.
            num1 = Convert.ToDouble(Program.val(Dbconnection.ExecuteResult("Select cAmt2 From tblSchReduction Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='cReductionSch3' and  cRowid ='1'") ?? ""));
            // Sum of reduction rows 2 to 4. The IIF/ISNULL wrapper makes the query give 0 when no
            // rows match, instead of a null sum.
            tnum1 = Convert.ToDouble(Program.val(Dbconnection.ExecuteResult("Select IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) From tblSchReduction Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='cReductionSch3' and  cRowid In ('2','3','4')") ?? ""));

            // Set-off available is row 1 minus rows 2 to 4. For example, 10000 - (1500 + 700 +
            // 300) = 7500.
            tnum1 = num1 - tnum1;

            // Same calculation on cAmt4 for the audit column.
            num2 = Convert.ToDouble(Program.val(Dbconnection.ExecuteResult("Select cAmt4 From tblSchReduction Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='cReductionSch3' and  cRowid ='1'") ?? ""));
            tnum2 = Convert.ToDouble(Program.val(Dbconnection.ExecuteResult("Select IIF(ISNULL(Sum(cAmt4)),0,Sum(cAmt4)) From tblSchReduction Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableId ='cReductionSch3' and  cRowid In ('2','3','4')") ?? ""));
            tnum2 = num2 - tnum2;

            // Row 1, 7A(a). It gets both computed amounts and no ID, and it is locked later.
            dataGridView1.Rows[i].Cells[0].Value = "a)";
   
            dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(tnum1);
            dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(tnum2);
            // Each block's last statement uses i++, so the next block writes one row further down.
            dataGridView1.Rows[i++].Cells[1].Value = "Set off available as per 8(d).";

            

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            // Rows 2 to 7 have only labels and IDs. Their amounts are entered by the user.
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount already paid Details per annexure A";

            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit if any , as per Schedule I, II, IV and V to be adjusted against the libility as per this schedule";

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment of ET paid under Maharashtra Tax on Entry of Goods into Local Areas Act 2002/Motor Vehicle Entry Tax Act, 1987";
          
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount credit under Refund Adjustement Order (As per Annexure A) (RAO No.--------------------)";

            dataGridView1.Rows[i].Cells[0].Value = "f(i)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Credit Brought Forward from previous return";

            dataGridView1.Rows[i].Cells[0].Value = "f(ii)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Tax Deducted at Source";

            dataGridView1.Rows[i].Cells[0].Value = "g)";
            // Row 8, 7A(g), the total available credit. It gets no ID and is locked. The
            // comparison section copies cells 2 and 3 from here.
            dataGridView1.Rows[i++].Cells[1].Value = "Total available credit (a+b+c+d+e+f)";

            // Row 9 is a section heading only.
            dataGridView1.Rows[i].Cells[0].Value = "7B";
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax Payable and adjustment of CST/ET payable against available credit";

            // Row 10, 7B(a). tnum1 and tnum2 are passed by reference, and whatever they hold after
            // the call is shown as the returns and audit amounts.
            objclsScheduleMain.PointP1value("TaxPayableSchedule3", ref tnum1, ref tnum2);
            dataGridView1.Rows[i].Cells[0].Value = "a";
            dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(tnum1);
            dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(tnum2);
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax payable as per 5";

            dataGridView1.Rows[i].Cells[0].Value = "a1";
            dataGridView1.Rows[i].Cells[6].Value = "19";
            dataGridView1.Rows[i++].Cells[1].Value = "Purchase Tax Payable";

            dataGridView1.Rows[i].Cells[0].Value = "b";
            dataGridView1.Rows[i].Cells[6].Value = "20";
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit if any , as per this Schedule adjusted against MVAT payable if any as per schedule I, II, IV or V";

            dataGridView1.Rows[i].Cells[0].Value = "c";
            dataGridView1.Rows[i].Cells[6].Value = "21";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards CST payable as per CST Schedule VI for the period under the Audit";

            dataGridView1.Rows[i].Cells[0].Value = "d";
            dataGridView1.Rows[i].Cells[6].Value = "22";
            dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards ET payable under Maharashtra tax on Entry of Goods into Local Areas Act, 2002 Motor Vehicle Entry Tax Act,";

            dataGridView1.Rows[i].Cells[0].Value = "e";
            dataGridView1.Rows[i].Cells[6].Value = "27";
            // Row 15. The IDs here (27, 28) do not follow the row order. These ID strings are the
            // stored values themselves, so changing them changes what each row is tied to.
            dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit Carried Forward to Subsequent tax Period";

            dataGridView1.Rows[i].Cells[0].Value = "e1";
            dataGridView1.Rows[i].Cells[6].Value = "28";
            dataGridView1.Rows[i++].Cells[1].Value = "Any other e.g. Purchase Tax, Late Fee (Please Specify)";


            // Row 17, 7B(f), excess tax collected. The net turnover figure for item "7" goes into
            // tnum1 and tnum2. The tax payable figure goes into pnum1 and pnum2.
            objclsScheduleMain.ValueFromTblTableData("7", "NetTurnoverofSalesLiableSchedule3", ref tnum1, ref tnum2);
            objclsScheduleMain.PointP1value("TaxPayableSchedule3", ref pnum1, ref pnum2);
            dataGridView1.Rows[i].Cells[0].Value = "f";

            // The excess is turnover minus payable, passed through clsCommon.CheckNegative. For
            // example, 12000 - 10000 gives 2000.
            dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(clsCommon.CheckNegative(tnum1 - pnum1)); 
            dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(clsCommon.CheckNegative(tnum2 - pnum2));

            dataGridView1.Rows[i++].Cells[1].Value = "Amount of Tax Collected in Excess of amount of Tax Payable (as per 5A)";

          

            dataGridView1.Rows[i].Cells[0].Value = "g";
            dataGridView1.Rows[i].Cells[6].Value = "24";
            dataGridView1.Rows[i++].Cells[1].Value = "Interest Payable under section 30";

           
            // Row 19, 7B(h). Nothing above writes to its amount cells. Prefixing "0" to the new,
            // empty cells starts both amounts at "0".
            dataGridView1.Rows[i].Cells[0].Value = "h";
            dataGridView1.Rows[i].Cells[2].Value = "0" + dataGridView1.Rows[i].Cells[2].Value;
            dataGridView1.Rows[i].Cells[3].Value = "0" + dataGridView1.Rows[i].Cells[3].Value;
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount(a+a1+b+c+d+e+e1+f+g)";


            // Row 20 is the 7(c) heading. Its ID is set to an empty string.
            dataGridView1.Rows[i].Cells[0].Value = "7(c)"; 

            dataGridView1.Rows[i].Cells[6].Value = "";
            dataGridView1.Rows[i++].Cells[1].Value = "Taxes Payable/Refundable";
        

            dataGridView1.Rows[i].Cells[0].Value = "a";
            dataGridView1.Rows[i].Cells[6].Value = "25";
            // Rows 21 and 22 get IDs (25, 26). Their amounts are still copied from the totals
            // below.
            dataGridView1.Rows[i++].Cells[1].Value = "Amount Payable As per 7B(h)";

            dataGridView1.Rows[i].Cells[0].Value = "b";
            dataGridView1.Rows[i].Cells[6].Value = "26";
            dataGridView1.Rows[i++].Cells[1].Value = "Agreegate of Credit availablle as per 7A(g)";

            dataGridView1.Rows[i].Cells[0].Value = "c";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount Payble (a-b)";

            dataGridView1.Rows[i].Cells[0].Value = "d";
            dataGridView1.Rows[i++].Cells[1].Value = "Total Amount of Refundable (b-a)";
            // From here on, cells are addressed as [column, row]. Column 2 is returns and column 3
            // is audit.
            tnum1 = Convert.ToDouble(dataGridView1[2, 19].Value);



            // Row 21, amount payable, copies row 19 (7B(h)) in both amount columns.
            // Convert.ToString turns a null cell into an empty string.
            dataGridView1[2, 21].Value = Convert.ToString(dataGridView1[2, 19].Value);



            dataGridView1[3, 21].Value = Convert.ToString(dataGridView1[3, 19].Value);



            // Row 22, aggregate credit, copies row 8 (7A(g)).
            dataGridView1[2, 22].Value = Convert.ToString(dataGridView1[2, 8].Value);


            dataGridView1[3, 22].Value = Convert.ToString(dataGridView1[3, 8].Value);



            // Row 23, payable, is row 21 minus row 22. A double is stored first and then turned
            // into text by ChkNegative.
            dataGridView1[2, 23].Value = Program.val(dataGridView1[2, 21].Value + "") - Program.val(dataGridView1[2, 22].Value + "");


            dataGridView1[3, 23].Value = Program.val(dataGridView1[3, 21].Value + "") - Program.val(dataGridView1[3, 22].Value + "");

            // A negative difference is shown as "0". For example, payable 500 and credit 800 give
            // -300, shown as "0".
            dataGridView1[2, 23].Value = ChkNegative(Convert.ToString(dataGridView1[2, 23].Value));
            dataGridView1[3, 23].Value = ChkNegative(Convert.ToString(dataGridView1[3, 23].Value));

            // Row 24, refundable, is the reverse difference, row 22 minus row 21. With 500 and 800
            // it gives 300. With both clamps applied, at most one of rows 23 and 24 is non-zero.
            dataGridView1[2, 24].Value = Program.val(dataGridView1[2, 22].Value + "") - Program.val(dataGridView1[2, 21].Value + "");


            dataGridView1[3, 24].Value = Program.val(dataGridView1[3, 22].Value + "") - Program.val(dataGridView1[3, 21].Value + "");

            dataGridView1[2, 24].Value = ChkNegative(Convert.ToString(dataGridView1[2, 24].Value));
            dataGridView1[3, 24].Value = ChkNegative(Convert.ToString(dataGridView1[3, 24].Value));

            // Locks the column-number row, the computed rows 1, 10 and 17, the totals and headings
            // 8, 9 and 19, and the whole comparison block 20 to 24. Users cannot type over derived
            // values.
            GrdReadOnlyRow(dataGridView1,0, true);
            GrdReadOnlyRow(dataGridView1,1, true);
            GrdReadOnlyRow(dataGridView1, 8, true);
            GrdReadOnlyRow(dataGridView1, 9, true);

            GrdReadOnlyRow(dataGridView1, 10, true);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdReadOnlyRow(dataGridView1, 19, true);
            GrdReadOnlyRow(dataGridView1, 20, true);
            GrdReadOnlyRow(dataGridView1, 21, true);
            GrdReadOnlyRow(dataGridView1, 22, true);
            GrdReadOnlyRow(dataGridView1, 23, true);
            GrdReadOnlyRow(dataGridView1, 24, true);

            GrdFontBold(dataGridView1,0);
            GrdFontBold(dataGridView1,8);
            GrdFontBold(dataGridView1,9);
            GrdFontBold(dataGridView1,19);
            GrdFontBold(dataGridView1, 20);
            GrdFontBold(dataGridView1,21);
            GrdFontBold(dataGridView1,24);

            // Serial, particulars and difference columns are not editable in any row.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            
            GrdReadOnlyCol(dataGridView1, 4, true);
            // Right-aligns the three amount columns.
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
  

            // Count - 1 is index 6, the hidden ID column. It gets the minimum width and fill
            // sizing.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      
            // Rows grow to fit their wrapped text. Long particulars then take several lines
            // instead of being cut off.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // i is reused here as a column index. Every column wraps its text.
            for ( i = 0; i < dataGridView1.Columns.Count; i++)
            { 
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            
            }
            // Fixed widths for serial (50), particulars (370) and remarks (100). Fill mode applies
            // to index 6.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].Width = 100;
        
        }

        /// <summary>
        /// Returns "0" when Program.val reads the text as below zero. Otherwise it returns the
        /// input string unchanged. For example, "-300" gives "0" and "300" stays "300".
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (Program.val(vstr) < 0)
            {
                return "0";
            }
            else
            {
                return vstr;
            }
        }
        
        #endregion 

        #region 4
        /// <summary>
        /// Rebuilds the grid with the same seven-column layout as the tax-payable grid and 20 rows,
        /// indexes 0 to 19. Rows run from gross turnover (a) through the exemptions (i(i) to
        /// i(vii)) and deductions (j, k) to the balance (l) and the excess-tax row 2A. Nothing is
        /// computed or read from the database here. All amounts are left for entry.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule4(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();


            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(Column1);
            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            Column2.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Column2);

            DataGridViewTextBoxColumn Column3 = new DataGridViewTextBoxColumn();
            Column3.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(Column3);

            DataGridViewTextBoxColumn Column4 = new DataGridViewTextBoxColumn();
            Column4.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(Column4);

            DataGridViewTextBoxColumn Column5 = new DataGridViewTextBoxColumn();
            Column5.HeaderText = "Difference";
            dataGridView1.Columns.Add(Column5);

            DataGridViewTextBoxColumn Column6 = new DataGridViewTextBoxColumn();
            Column6.HeaderText = "Remarks";
            Column6.MaxInputLength = 255;
            dataGridView1.Columns.Add(Column6);
            DataGridViewTextBoxColumn Column7 = new DataGridViewTextBoxColumn();
            Column7.HeaderText = "ID";
            Column7.Visible = false;
            dataGridView1.Columns.Add(Column7);

            // The row indexes used later for bold and locking (3 and 18) are the two balance rows.
            // They depend on this count and the block order below.
            dataGridView1.Rows.Add(20);

            int i = 1;

            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";


            
            // IDs are numbered in row order but skip the balance rows c) and l). So row 2A, at
            // index 19, carries ID "18".
            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross turnover of sales including, taxes as well as turnover of non sales transactions like value of branch/ consignment transfers , job work charges etc.";

            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Less - Turnover of sales including inter-state consignments transfers / branch transfers covered under Schedule I,II,III and V";

            // Row 3, balance turnover. It has no ID and is bolded and locked below.
            dataGridView1.Rows[i].Cells[0].Value = "c)";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Turnover (a- b)";

            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of Goods Returned inclusive of sales tax. (including reduction of sales price on account of rate difference and discount).";

            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Net Tax amount ( Tax included in sales shown in (c) above less Tax included in (d) above)";

            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of branch / consignment transfers within the State on which tax is paid by agent.";

            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales u/s 8(1) i.e. inter-State sales including central sales tax collected thereon and value of branch / consignment transfers outside the State (Schedule VI)";

            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of tax-free goods specified in Schedule A";

            dataGridView1.Rows[i].Cells[0].Value = "i(i)";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(2)";

            dataGridView1.Rows[i].Cells[0].Value = "i(ii)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3)";

            dataGridView1.Rows[i].Cells[0].Value = "i(iii)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3A)";

            dataGridView1.Rows[i].Cells[0].Value = "i(iv)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3B)";

            dataGridView1.Rows[i].Cells[0].Value = "i(v)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- fully exempted Sales of goods under section 8(3C)";

            dataGridView1.Rows[i].Cells[0].Value = "i(vi)";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Sales of goods fully exempted under section 8(4)";

            dataGridView1.Rows[i].Cells[0].Value = "i(vii)";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Sales of goods fully exempted u/s 41(4).";

            dataGridView1.Rows[i].Cells[0].Value = "j";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Job work or labour charges,";

            dataGridView1.Rows[i].Cells[0].Value = "k";
            dataGridView1.Rows[i].Cells[6].Value = "17";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable reductions / deductions (Please specify)";

            // Row 18, the net turnover liable to tax. Like row 3, it has no ID, and it is bolded
            // and locked.
            dataGridView1.Rows[i].Cells[0].Value = "l";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance net turnover of sales liable to tax [c]- (d+e+f+g+h+i+j+k)";
         
            dataGridView1.Rows[i].Cells[0].Value = "2A";
            dataGridView1.Rows[i].Cells[6].Value = "18";
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax collected in excess of the amount of tax payable";

            GrdFontBold(dataGridView1, 0);
            // Labels and the difference column are locked. Both amount columns are explicitly made
            // editable.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);

            GrdReadOnlyCol(dataGridView1, 2, false);
            GrdReadOnlyCol(dataGridView1, 3, false);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

            // Row 0 was bolded above. Here the two balance rows are bolded.
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 18);

            // Locks the column-number row and the balance rows, so only the entry rows take
            // amounts.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 18, true);
            GrdReadOnlyRow(dataGridView1, 20, true);

            // Count - 2 is index 5, the remarks column. It takes the minimum width and fill
            // sizing.
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Wrapping is turned on only for serial, particulars and remarks. Amount columns keep
            // single-line text.
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[5].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[5].Width = 100;
      
        
        }

        #endregion 

        #region 21 EC details
        /// <summary>
        /// Builds a two-column label/value grid with four rows: a number, a From and To pair, and a
        /// location. Only the value column is meant for input.
        /// </summary>
        public void ECDetails(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Particulars";
            dataGridView1.Columns.Add(Column1);

            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            Column2.HeaderText = "Values"; 
            // Each value is capped at 10 characters.
            Column2.MaxInputLength=10;
            dataGridView1.Columns.Add(Column2);

            // Rows 0 to 3 take the four labels below.
            dataGridView1.Rows.Add(4);


            dataGridView1.Rows[0].Cells[0].Value = "CEO No.";
            dataGridView1.Rows[1].Cells[0].Value = "From";
            dataGridView1.Rows[2].Cells[0].Value = "To";
            dataGridView1.Rows[3].Cells[0].Value = "Location of the Unit";

             
            // The label column cannot be edited.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 4, true);
            // The label column has a 200-pixel minimum and fills the spare width. The value column
            // is fixed at 200 pixels and wraps its text.
            dataGridView1.Columns[0].MinimumWidth = 200;
             
            dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.Columns[1].Width = 200;
            


            
        }

        #endregion


    }
}
