using System;
using System.Windows.Forms;

namespace ValraNex
{
internal partial class ClsScheduleMain
{
    /// <summary>
    /// Builds the consignment and certificate list grid from scratch; clearing rows and columns
    /// first lets it be called again on the same grid without stacking columns.
    /// </summary>
    public void Consignsupported(DataGridView dataGridView1)
    {
         dataGridView1.ColumnHeadersVisible= true;
        dataGridView1.Rows.Clear();
        dataGridView1.Columns.Clear();
        DataGridViewColumn column = new DataGridViewTextBoxColumn();
        column.HeaderText="Sr. No.";
         dataGridView1.Columns.Add(column);
        DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
        column1.HeaderText="Name of the Dealer Who has issued Declaration or Certificates";
         dataGridView1.Columns.Add(column1);
        DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
        column2.HeaderText="CST Tin if Applicable";
        // A CST TIN is limited to 12 characters of input.
        column2.MaxInputLength=12;
         dataGridView1.Columns.Add(column2);
        DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
        column3.HeaderText="Invoice No.";
         dataGridView1.Columns.Add(column3);
        DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
        column4.HeaderText="Invoice Date";
         dataGridView1.Columns.Add(column4);
        DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
        column5.HeaderText="Net Amount Taxable(Rs.)";
         dataGridView1.Columns.Add(column5);
        DataGridViewColumn column6 = new DataGridViewTextBoxColumn();
        column6.HeaderText="Tax Amount(Rs.)";
         dataGridView1.Columns.Add(column6);
        DataGridViewColumn column7 = new DataGridViewTextBoxColumn();
        column7.HeaderText="Tax Rate";
         dataGridView1.Columns.Add(column7);
        DataGridViewColumn column8 = new DataGridViewTextBoxColumn();
        column8.HeaderText="Amount of Tax";
         dataGridView1.Columns.Add(column8);
        DataGridViewColumn column9 = new DataGridViewTextBoxColumn();
        column9.HeaderText="Differential Tax Liability Under the CST Act";
         dataGridView1.Columns.Add(column9);

        // The Delete column is a button column whose every cell shows the text "Delete"; it is
        // located by its Name, so the name must stay "Delete".
        DataGridViewButtonColumn Delete = new DataGridViewButtonColumn();
                   Delete.Text = "Delete";
                   Delete.HeaderText = "Delete";
                   Delete.Name = "Delete";
                   Delete.UseColumnTextForButtonValue = true;
                   Delete.Width=75;
                   dataGridView1.Columns.Add(Delete);


        this.GrdReadOnlyCol(dataGridView1, 0, true);
        this.GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
        dataGridView1.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.AllCells;
        dataGridView1.Columns[0].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[0].Width=50;
        dataGridView1.Columns[1].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[1].Width=100;
        dataGridView1.Columns[2].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[2].Width=100;
        dataGridView1.Columns[3].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[3].Width=100;
        dataGridView1.Columns[4].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[4].Width=100;
        dataGridView1.Columns[5].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[5].Width=100;
        dataGridView1.Columns[6].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[6].Width=100;
        dataGridView1.Columns[7].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[7].Width=100;
        // Columns 8 and 9 (Amount of Tax and the differential CST liability) are closed to typing.
        this.GrdReadOnlyCol(dataGridView1, 8, true);
        this.GrdReadOnlyCol(dataGridView1, 9, true);

                // Count - 2 is the differential CST liability column, the last one before Delete,
                // so it takes up the spare width while Delete keeps its fixed 75.
                dataGridView1.Columns[dataGridView1.Columns.Count - 2].MinimumWidth = 100;
                dataGridView1.Columns[dataGridView1.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

    }

    /// <summary>
    /// Builds the tax payments grid; the grid starts with no rows.
    /// </summary>
    public void AmountPaid(DataGridView dataGridView1, string vSchType)
    {
         dataGridView1.ColumnHeadersVisible= true;
        dataGridView1.Rows.Clear();
        dataGridView1.Columns.Clear();
        DataGridViewColumn column = new DataGridViewTextBoxColumn();
        column.HeaderText="Sr.No.";
         dataGridView1.Columns.Add(column);
        DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
        column1.HeaderText="From Date";
         dataGridView1.Columns.Add(column1);
        DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
        column2.HeaderText="To Date";
         dataGridView1.Columns.Add(column2);
        // The combo column restricts the return type to the four listed values, so a cell value
        // outside this list would not be accepted by the grid.
        DataGridViewComboBoxColumn comboBox = new DataGridViewComboBoxColumn();
        comboBox.Items.Add("Original");
        comboBox.Items.Add("Revised");
        comboBox.Items.Add("Fresh");
        comboBox.Items.Add("Chalan");
        comboBox.HeaderText="Type of return (Original or Revised)";
         dataGridView1.Columns.Add(comboBox);
        DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
        column3.HeaderText="Amount Paid (Rs.)";
         dataGridView1.Columns.Add(column3);
        DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
        column4.HeaderText="Date of Payment";

        dataGridView1.Columns.Add(column4);
        DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
        column5.HeaderText="Due Date";
         dataGridView1.Columns.Add(column5);
        DataGridViewColumn column6 = new DataGridViewTextBoxColumn();
        column6.HeaderText="Quantum of Interest u/s 30, if Applicable";
         dataGridView1.Columns.Add(column6);
        DataGridViewColumn column7 = new DataGridViewTextBoxColumn();
        column7.HeaderText="Date of E-filling";
        dataGridView1.Columns.Add(column7);

        DataGridViewButtonColumn Delete = new DataGridViewButtonColumn();
        Delete.Text="Delete";
        Delete.HeaderText="Delete";
        Delete.Name="Delete";
        Delete.UseColumnTextForButtonValue=true;
        Delete.Width=75;
        dataGridView1.Columns.Add(Delete);
        this.GrdReadOnlyCol(dataGridView1, 0, true);
        // Amount Paid (column 4) and Quantum of Interest (column 7) are right aligned as amounts.
        this.GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
        this.GrdAlignmentCol(dataGridView1, 7, DataGridViewContentAlignment.MiddleRight);
        dataGridView1.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.AllCells;
        dataGridView1.Columns[0].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[0].Width=75;
        dataGridView1.Columns[1].Width=70;
        dataGridView1.Columns[2].Width=70;
        dataGridView1.Columns[3].MinimumWidth=70;
        // The return type column stretches to fill the spare width.
        dataGridView1.Columns[3].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>
    /// Builds the Schedule 1 computation of tax payable or refundable: fixed labelled rows for
    /// sections 6A, 6B and 6C, with some amounts prefilled from stored data.
    /// </summary>
    public void ComputationOfTaxPayableSchedule1(DataGridView dataGridView1)
    {
        clsDBConnection o_clsdbconnection = new clsDBConnection();
                clsCommon o_clscommon = new clsCommon(o_clsdbconnection);
        dataGridView1.ColumnHeadersVisible= true;
        dataGridView1.Rows.Clear();
        dataGridView1.Columns.Clear();

        DataGridViewColumn column = new DataGridViewTextBoxColumn();
        column.HeaderText="Sr.No.";
         dataGridView1.Columns.Add(column);
        DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
        column1.HeaderText="Particluars";
         dataGridView1.Columns.Add(column1);
        DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
        column2.HeaderText="As per Returns";
        dataGridView1.Columns.Add(column2);
        DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
        column3.HeaderText="As per Audit";
         dataGridView1.Columns.Add(column3);
        DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
        column4.HeaderText="Difference";
         dataGridView1.Columns.Add(column4);
        DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
        column5.HeaderText = "Remarks";
        column5.MaxInputLength = 255;
        dataGridView1.Columns.Add(column5);

        DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
        column6.HeaderText = "ID";
        column6.Visible = false;
        dataGridView1.Columns.Add(column6);


        // Rows are addressed by position from here on, so the bold and read-only calls further
        // down depend on this exact row order; inserting or removing a row shifts every later
        // index. The labels fill rows 0 to 24.
        dataGridView1.Rows.Add(25);
        // i always points at the next unlabelled row and is advanced only on the line that writes
        // the label in column 1, so the serial, prefill and ID cells of a row must be written
        // before that line.
        int i = 0;
        dataGridView1.Rows[i].Cells[0].Value = "6A.";
        dataGridView1.Rows[i++].Cells[1].Value = "Aggregate of Credit available";

        double a = 0, b = 0;
        ClsPrintSchCommon o_clsprintschcommom = new ClsPrintSchCommon();
        // Row a) of 6A is the only credit row prefilled here: a goes to "As per Returns" and b to
        // "As per Audit".
        o_clsprintschcommom.NetTaxPayable4Aa(ref a, ref b, "Schedule1");
        dataGridView1.Rows[i].Cells[0].Value = "a)";
        dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(a);
       dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(b);
        dataGridView1.Rows[i++].Cells[1].Value = "Set off available as per 5 of Annexure I appended to this schedule.";

        dataGridView1.Rows[i].Cells[0].Value = "b)";
        // Hidden column 6 carries an ID for each row that takes entered amounts; rows without one
        // (headings, totals, prefilled rows) leave it empty.
        dataGridView1.Rows[i].Cells[6].Value = "3";
        dataGridView1.Rows[i++].Cells[1].Value = "Amount paid with return or/and challans as per Annexure A.";

        dataGridView1.Rows[i].Cells[0].Value = "c)";
        dataGridView1.Rows[i].Cells[6].Value = "4";
        dataGridView1.Rows[i++].Cells[1].Value = "Excess Credit if any , as per schedule II/III/IV/V , to be adjusted against the liability as per this schedule.";

        dataGridView1.Rows[i].Cells[0].Value = "d)";
        dataGridView1.Rows[i].Cells[6].Value = "5";
         dataGridView1.Rows[i++].Cells[1].Value = "Adjustment of ET paid under Maharashtra Tax on Entry of Goods into Local Areas Act 2002 / Motor Vehicle Entry Tax Act";
        
        dataGridView1.Rows[i].Cells[0].Value = "e)";
        dataGridView1.Rows[i].Cells[6].Value = "6";
        dataGridView1.Rows[i++].Cells[1].Value = "Amount Credited under Refund Adjustment Order (RAO No.----------------------------------------------)";
        dataGridView1.Rows[i].Cells[0].Value = "f(i)";
        dataGridView1.Rows[i].Cells[6].Value = "7";
        dataGridView1.Rows[i++].Cells[1].Value = "(i) Credit brought forward from previous year";
        dataGridView1.Rows[i].Cells[0].Value = "f(ii)";
        dataGridView1.Rows[i].Cells[6].Value = "8";
        dataGridView1.Rows[i++].Cells[1].Value = "(ii) Any Other (Pl. Specify)";
        dataGridView1.Rows[i].Cells[0].Value = "g)";
        dataGridView1.Rows[i++].Cells[1].Value = "Total available credit (a+b+c+d+e+f)";
        dataGridView1.Rows[i].Cells[0].Value = "6B";
        dataGridView1.Rows[i++].Cells[1].Value = "Sales tax payable and adjustment of CST/ET payable against available credit";
        // The same a and b variables are reused; their earlier values were already written to row
        // a) of 6A, so overwriting them here affects only row a of 6B.
        o_clsprintschcommom.PointP1value("TaxPayableSchedule1", ref a, ref b);
        dataGridView1.Rows[i].Cells[0].Value = "a";
        dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(a);
        dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(b);
        dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax payable as per box 2";
        dataGridView1.Rows[i].Cells[0].Value = "a1";
        dataGridView1.Rows[i].Cells[6].Value = "9";
        dataGridView1.Rows[i++].Cells[1].Value = "Purchase Tax payable";
        dataGridView1.Rows[i].Cells[0].Value = "b";
        dataGridView1.Rows[i].Cells[6].Value = "10";
        dataGridView1.Rows[i++].Cells[1].Value = "Excess credit as per this schedule adjusted against MVAT payable, if any, as per schedule II/III/IV/V.";
        dataGridView1.Rows[i].Cells[0].Value = "c";
        dataGridView1.Rows[i].Cells[6].Value = "11";
        dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards CST payable as per CST schedule VI for the period under Audit .";
        dataGridView1.Rows[i].Cells[0].Value = "d";
        dataGridView1.Rows[i].Cells[6].Value = "12";
        dataGridView1.Rows[i++].Cells[1].Value = "Adjustment towards ET payable under Maharashtra tax on Entry of Goods into Local Areas Act, 2002/ Motor Vehicle Entry Tax Act";
        dataGridView1.Rows[i].Cells[0].Value = "e";
        dataGridView1.Rows[i].Cells[6].Value = "15";
        dataGridView1.Rows[i++].Cells[1].Value = "Excess credit carried forward to subsequent tax period.";
        dataGridView1.Rows[i].Cells[0].Value = "e1";
        dataGridView1.Rows[i].Cells[6].Value = "16";
        dataGridView1.Rows[i++].Cells[1].Value = "Any other e.g. Purchase Tax, Late Fee (Please Specify)";
        double d = 0, e = 0;
        // d and e are the returns and audit figures used below to work out row f of 6B.
        o_clsprintschcommom.ValueFromTblTableData("4", "NetTurnoverofSalesLiableSchedule1", ref d, ref e);
        // FillGrid runs after every labelled row and ID above is in place and before row f is
        // written, so row f is set from the fresh values computed below rather than from anything
        // FillGrid writes to that row.
        this.FillGrid(dataGridView1, o_clsdbconnection);
        double a1 = 0, a2 = 0;
        ClsPrintSchCommon o_clsprintcommom = new ClsPrintSchCommon();
        // A fresh instance re-reads the 6B(a) figures into a1 and a2, separate from a and b.
        o_clsprintcommom.PointP1value("TaxPayableSchedule1", ref a1, ref a2);
        dataGridView1.Rows[i].Cells[0].Value = "f";
        // Row f is net turnover tax less tax payable, per column: with d = 1000 and a1 = 800 the
        // value passed to CheckNegative is 200. Both operands go through a string and Program.val
        // before subtracting.
        dataGridView1.Rows[i].Cells[2].Value = Convert.ToString(clsCommon.CheckNegative(Program.val(d + "")- Program.val(a1+"")));
        dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(clsCommon.CheckNegative(Program.val(e+"")- Program.val(a2+"")));
        dataGridView1.Rows[i++].Cells[1].Value ="Amount of Tax Collected in Excess of amount of Tax Payable as per 2A."; 
         
        dataGridView1.Rows[i].Cells[0].Value = "g";
        dataGridView1.Rows[i].Cells[6].Value = "14";
       dataGridView1.Rows[i++].Cells[1].Value = "Interest Payable under section 30(2)"; 

        dataGridView1.Rows[i].Cells[0].Value = "h";
        dataGridView1.Rows[i++].Cells[1].Value = "Total Amount (a+a1+b+c+d+e+e1+f+g)";
        dataGridView1.Rows[i].Cells[0].Value = "6C";
        dataGridView1.Rows[i++].Cells[1].Value = "Tax payable / Refundable";
        dataGridView1.Rows[i].Cells[0].Value = "a";
        dataGridView1.Rows[i++].Cells[1].Value = "Amount payable as per box 6B(h)";
 
        dataGridView1.Rows[i].Cells[0].Value = "b";
        dataGridView1.Rows[i++].Cells[1].Value = "Aggregate of credit available as per Table 6A(g)";
        dataGridView1.Rows[i].Cells[0].Value = "c";
        dataGridView1.Rows[i++].Cells[1].Value = "Total Amount payable (a - b)";
        dataGridView1.Rows[i].Cells[0].Value = "d";
        dataGridView1.Rows[i++].Cells[1].Value = "Amount of Refund (b- a)";


        // Bold rows are the section headings 6A, 6B and 6C and the total rows, identified by
        // index: 8 is 6A(g), 19 is 6B(h), and 23 and 24 are the payable and refund lines of 6C.
        this.GrdFontBold(dataGridView1, 0);
        this.GrdFontBold(dataGridView1, 8);
        this.GrdFontBold(dataGridView1, 9);
        this.GrdFontBold(dataGridView1, 20);
        this.GrdFontBold(dataGridView1, 19);
        this.GrdFontBold(dataGridView1, 23);
        this.GrdFontBold(dataGridView1, 24);

        // Read-only rows are chosen by index and must be kept in step with the row order built
        // above.
        GrdReadOnlyRow(dataGridView1, 0, true);
        GrdReadOnlyRow(dataGridView1, 1, true);
        GrdReadOnlyRow(dataGridView1, 7, true);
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

        GrdReadOnlyCol(dataGridView1, 0, true);
        GrdReadOnlyCol(dataGridView1, 1, true);
        GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
        GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
        GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
        GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
        // The Difference column is derived, so it is not open for typing.
        GrdReadOnlyCol(dataGridView1, 4, true);

        dataGridView1.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.AllCells;
        dataGridView1.Columns[0].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[0].Width=50;
        dataGridView1.Columns[1].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
        dataGridView1.Columns[1].Width=300;
        // Count - 2 is the Remarks column, the last visible one, because the hidden ID column is
        // added after it; adding a column after ID would move this fill onto the wrong column.
        dataGridView1.Columns[dataGridView1.Columns.Count-2].MinimumWidth=100;
        dataGridView1.Columns[dataGridView1.Columns.Count-2].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>
    /// Builds the purchase turnover breakdown for Schedule 1 as a fixed list of labelled rows a) to
    /// o) under a numbering row.
    /// </summary>
    public void TurnoverofPurchaseSchedule1(DataGridView dataGridView1)
    {
        ClsPrintSchCommon o_clsprintschcommon = new ClsPrintSchCommon();
        dataGridView1.Rows.Clear();
        dataGridView1.Columns.Clear();
        dataGridView1.ColumnHeadersVisible = true;

        DataGridViewColumn column = new DataGridViewTextBoxColumn();
        column.HeaderText = "Sr.No.";
        dataGridView1.Columns.Add(column);

        DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
        column1.HeaderText = "Particulars";
        dataGridView1.Columns.Add(column1);

        DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
        column2.HeaderText = "As per Returns (Rs.)";
        dataGridView1.Columns.Add(column2);

        DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
        column3.HeaderText = "As per Audit (Rs.)";
        dataGridView1.Columns.Add(column3);

        DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
        column4.HeaderText = "Difference";
        dataGridView1.Columns.Add(column4);

        DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
        column5.HeaderText = "Remarks";
        column5.MaxInputLength = 255;
        dataGridView1.Columns.Add(column5);

        DataGridViewColumn column6 = new DataGridViewTextBoxColumn();
        column6.HeaderText = "ID";
        column6.Visible = false;
        dataGridView1.Columns.Add(column6);

        dataGridView1.Rows.Add(16);
        // Row 0 carries only the column numbers (1) to (5), so data starts at row 1 and row 0 is
        // locked and bold.
        dataGridView1.Rows[0].Cells[0].Value = "(1)";
        dataGridView1.Rows[0].Cells[1].Value = "(2)";
        dataGridView1.Rows[0].Cells[2].Value = "(3)";
        dataGridView1.Rows[0].Cells[3].Value = "(4)";
        dataGridView1.Rows[0].Cells[4].Value = "(5)";

        int i = 1;
        dataGridView1.Rows[i].Cells[0].Value = "a)";
        dataGridView1.Rows[i].Cells[6].Value = "1";
        dataGridView1.Rows[i++].Cells[1].Value = "Total turnover of purchases including taxes, value of branch / consignment transfers inwards and job work / labour charges paid";
        dataGridView1.Rows[i].Cells[0].Value = "b)";
        dataGridView1.Rows[i].Cells[6].Value = "2";
        dataGridView1.Rows[i++].Cells[1].Value = "Less: Turnover of the Purchases covered under Schedule II/III/IV/V";
        dataGridView1.Rows[i].Cells[0].Value = "c)";
        dataGridView1.Rows[i++].Cells[1].Value = "Balance Turnover considered in this schedule ( a- b)";

        dataGridView1.Rows[i].Cells[0].Value = "d).";
        dataGridView1.Rows[i].Cells[6].Value = "4";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of goods returnesd (inclusive of tax)including reduction of purchase price on account of rate difference and discount (inclusive of tax)";
        dataGridView1.Rows[i].Cells[0].Value = "e)";
        dataGridView1.Rows[i].Cells[6].Value = "5";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (High seas purchases)";
        dataGridView1.Rows[i].Cells[0].Value = "f)";
        dataGridView1.Rows[i].Cells[6].Value = "6";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Imports (Direct imports)";
        dataGridView1.Rows[i].Cells[0].Value = "g)";
        dataGridView1.Rows[i].Cells[6].Value = "7";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State purchases";
        dataGridView1.Rows[i].Cells[0].Value = "h)";
        dataGridView1.Rows[i].Cells[6].Value = "8";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Inter-State branch / consignment transfers received";
        dataGridView1.Rows[i].Cells[0].Value = "i)";
        dataGridView1.Rows[i].Cells[6].Value = "9";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State consignment transfers received";
        dataGridView1.Rows[i].Cells[0].Value = "j)";
        dataGridView1.Rows[i].Cells[6].Value = "10";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods from un-registered dealers(excluding purchases liable for purchase tax)";
        dataGridView1.Rows[i].Cells[0].Value = "k)";
        dataGridView1.Rows[i].Cells[6].Value = "11";

        // Only the label of row k) depends on the financial year; its ID stays 11 either way, and
        // both branches advance i once so the rows after it keep their positions.
        if (clsCommon.nFyear > 2010)
        {
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s. 41 but not covered under section 8(1).";
        }
        else
        {
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods fully exempted from tax u/s 8 [other than purchases under section 8(1) and 41(4)]";
        }

        dataGridView1.Rows[i].Cells[0].Value = "l)";
        dataGridView1.Rows[i].Cells[6].Value = "12";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of tax-free goods specified in schedule A";
        dataGridView1.Rows[i].Cells[0].Value = "m)";
        dataGridView1.Rows[i].Cells[6].Value = "13";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable deductions / reductions ( Please specify)";
        dataGridView1.Rows[i].Cells[0].Value = "n)";
        dataGridView1.Rows[i].Cells[6].Value = "14";
        dataGridView1.Rows[i++].Cells[1].Value = "Less:-Within the State purchases of taxable goods From registered dealers  under MVAT Act 2002 and are not Eligible for Set off";
        dataGridView1.Rows[i].Cells[0].Value = "o";
        // Row o) is the balance c less d to n and has no ID, so nothing is entered on it directly.
        dataGridView1.Rows[i++].Cells[1].Value = "Balance :-Within the State purchases of taxable goods eligible for set-off (Details to be given in annexure I attached to this schedule) [c]-[ d + e + f + g + h + i + j + k + l + m + n ]";
        GrdReadOnlyCol(dataGridView1, 0, true);
        GrdReadOnlyCol(dataGridView1, 1, true);
        GrdReadOnlyCol(dataGridView1, 4, true);

        GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
        GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
        GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
        GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
        GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);

        GrdReadOnlyRow(dataGridView1, 0, true);
        // Row 3 is the balance c) (a - b) and row 15 is the balance o), both worked out from other
        // rows rather than entered.
        GrdReadOnlyRow(dataGridView1, 3, true);
        GrdReadOnlyRow(dataGridView1, 13, true);
        GrdReadOnlyRow(dataGridView1, 15, true);
        GrdReadOnlyRow(dataGridView1, 16, true);

        GrdFontBold(dataGridView1, 0);
        GrdFontBold(dataGridView1, 3);
        GrdFontBold(dataGridView1, 15);

        dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        dataGridView1.Columns[1].Width = 370;
        dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        dataGridView1.Columns[0].Width = 50;
        dataGridView1.Columns[5].Width = 100;
        dataGridView1.Columns[5].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        // The last column here is the hidden ID column.
        dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
        dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    
    }
}
}
