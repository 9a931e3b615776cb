/*
 * Three methods rebuild a DataGridView from scratch for schedule entry screens. Each one clears
 * the grid, adds its columns, then writes any fixed rows, and only then applies the shared styling
 * helpers of this partial class; cell writes by index need those columns and rows to exist first.
 * TaxPayableSchedule1 builds an open-ended rate-wise grid with a rate drop-down and a per-row
 * Delete button. The two NetTurnoverofSalesLiable methods build fixed statement grids that compare
 * "As per Returns" with "As per Audit" amounts and carry a hidden id per line. Year-dependent
 * content is read from Program.MdiObj.tsFYear.Text and clsCommon.nFyear.
 */
using System.Web;
using System.Windows.Forms;
using ADODB;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
        /// <summary>
        /// Builds a nine-column grid of rate-wise amounts: serial number, rate drop-down, six text
        /// columns and a Delete button. No fixed lines are written; rows come from the user or from
        /// other code.
        /// </summary>
        public void TaxPayableSchedule1(DataGridView dataGridView1)
        {
            // Both rows and columns are cleared, so calling this again on the same grid rebuilds
            // the layout instead of appending a second set of columns.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn ColSrNo = new DataGridViewTextBoxColumn();
            ColSrNo.HeaderText = "(1)";
            dataGridView1.Columns.Add(ColSrNo);

            // Rates are stored as two-decimal strings. A combo box cell value must match one of
            // these item strings exactly, for example "5.00" and not "5", or the grid raises a
            // data error.
            DataGridViewComboBoxColumn ColRate = new DataGridViewComboBoxColumn();
            ColRate.HeaderText = "(2)";
            ColRate.Items.Add("1.00");
            // The 1.10 rate is offered only when the year text is exactly "2013-2014"; any other
            // text, such as "2014-2015", gets the list without it. It is added right after 1.00,
            // so the list stays in ascending order either way.
            if (Program.MdiObj.tsFYear.Text == "2013-2014")
            {
                ColRate.Items.Add("1.10");
            }
            ColRate.Items.Add("1.50");
            ColRate.Items.Add("2.00");
            ColRate.Items.Add("3.00");
            ColRate.Items.Add("4.00");
            ColRate.Items.Add("5.00");
            ColRate.Items.Add("6.00");
            ColRate.Items.Add("8.00");
            ColRate.Items.Add("12.50");
            ColRate.Items.Add("20.00");
            ColRate.Items.Add("21.00");
            ColRate.Items.Add("23.00");
            ColRate.Items.Add("24.00");
            ColRate.Items.Add("25.00");
            ColRate.Items.Add("26.00");
            ColRate.Items.Add("27.00");
            ColRate.Items.Add("28.00");
            ColRate.Items.Add("29.00");
            ColRate.Items.Add("30.00");
            ColRate.Items.Add("31.00");
            ColRate.Items.Add("33.00");
            ColRate.Items.Add("34.00");
            ColRate.Items.Add("50.00");
            dataGridView1.Columns.Add(ColRate);

            // The six text columns that follow take header numbers "(3)" to "(8)", so they sit at
            // indexes 2 to 7. The alignment, read-only and width calls below refer to them by
            // those indexes.
            DataGridViewTextBoxColumn ColTurnover = new DataGridViewTextBoxColumn();
            ColTurnover.HeaderText = "(3)";
            dataGridView1.Columns.Add(ColTurnover);

            DataGridViewTextBoxColumn ColTaxPayable = new DataGridViewTextBoxColumn();
            ColTaxPayable.HeaderText = "(4)";
            dataGridView1.Columns.Add(ColTaxPayable);

            DataGridViewTextBoxColumn ColInputCredit = new DataGridViewTextBoxColumn();
            ColInputCredit.HeaderText = "(5)";
            dataGridView1.Columns.Add(ColInputCredit);

            DataGridViewTextBoxColumn ColRecConsPurchases = new DataGridViewTextBoxColumn();
            ColRecConsPurchases.HeaderText = "(6)";
            dataGridView1.Columns.Add(ColRecConsPurchases);

            DataGridViewTextBoxColumn ColpurchasesExempted = new DataGridViewTextBoxColumn();
            ColpurchasesExempted.HeaderText = "(7)";
            dataGridView1.Columns.Add(ColpurchasesExempted);

            DataGridViewTextBoxColumn Remarks = new DataGridViewTextBoxColumn();
            Remarks.HeaderText = "(8)";
            dataGridView1.Columns.Add(Remarks);

            // Setting UseColumnTextForButtonValue makes every row's button show "Delete" without a
            // per-cell value. The column Name lets event code find this column by name instead of
            // by its index, 8.
            DataGridViewButtonColumn DelBtn = new DataGridViewButtonColumn();
            DelBtn.Text = "Delete";
            DelBtn.HeaderText = "(9)";
            DelBtn.Name = "Delete";
            DelBtn.UseColumnTextForButtonValue = true;
            DelBtn.Width = 75;
            dataGridView1.Columns.Add(DelBtn);

            // No rows are added here, so this relies on the grid showing a row at index 0 once its
            // columns exist, which is the row for new entries when the grid allows adding rows.
            // The serial number starts at "1".
            dataGridView1.Rows[0].Cells[0].Value = "1";
            // Column 0, the serial number, is centered, and the amount columns 2 to 6 are
            // right-aligned. Column 1, the rate, and column 7, the remarks, keep their default
            // alignment.
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // Column 6, header "(7)", and the serial column are made read-only, so users cannot
            // type into them; only code sets their values.
            GrdReadOnlyCol(dataGridView1, 6, true);
            GrdReadOnlyCol(dataGridView1, 0, true);

            // Row auto-sizing on all cells, combined with wrapping on every column, lets long text
            // wrap onto extra lines and the row grow to fit it instead of clipping.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
           
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // The first three columns get fixed widths. Column 6 then fills whatever width is
            // left, but never shrinks below 100 pixels.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 70;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[6].MinimumWidth = 100;
            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds the fixed statement of inter-State sales. It has a numbering row and 18 lines,
        /// from gross turnover down to "6C". Each line shows a printed Sr.No., the particulars
        /// text, two editable amounts and a read-only difference.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule6(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
            
            DataGridViewTextBoxColumn SrNoCol = new DataGridViewTextBoxColumn();
            SrNoCol.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(SrNoCol);

            DataGridViewTextBoxColumn ParticularsCol = new DataGridViewTextBoxColumn();
            ParticularsCol.HeaderText = "Particulars";
            dataGridView1.Columns.Add(ParticularsCol);

            DataGridViewTextBoxColumn AsPerReturnsCol = new DataGridViewTextBoxColumn();
            AsPerReturnsCol.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(AsPerReturnsCol);

            DataGridViewTextBoxColumn AsPerAuditCol = new DataGridViewTextBoxColumn();
            AsPerAuditCol.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(AsPerAuditCol);

            DataGridViewTextBoxColumn DifferenceCol = new DataGridViewTextBoxColumn();
            DifferenceCol.HeaderText = "Difference";
            dataGridView1.Columns.Add(DifferenceCol);

            DataGridViewTextBoxColumn RemarksCol = new DataGridViewTextBoxColumn();
            RemarksCol.HeaderText = "Remarks";
            RemarksCol.MaxInputLength = 255;
            dataGridView1.Columns.Add(RemarksCol);

            // The hidden id column holds a line number that stays consecutive even where the
            // printed Sr.No. skips. Balance lines leave it empty.
            DataGridViewTextBoxColumn idCol = new DataGridViewTextBoxColumn();
            idCol.HeaderText = "id";
            idCol.Visible = false;
            dataGridView1.Columns.Add(idCol);


            // Adds rows 0 to 18. Row 0 repeats the column numbers, and rows 1 to 18 hold one line
            // each. The counter below ends at 19, so adding a line means raising this count and
            // shifting every row index used in the styling calls.
            dataGridView1.Rows.Add(19);

            // The counter starts at 1 because row 0 is the numbering row. Each line writes its
            // Sr.No. and id first, and the i++ on the Particulars write moves to the next row only
            // after all three cells are set.
            int i = 1;
            // Row 0 labels columns 0 to 4 as "(1)" to "(5)"; the Remarks and id cells in that row
            // stay empty.
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[i].Cells[0].Value = "1";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross Turnover of Sales";
            dataGridView1.Rows[i].Cells[0].Value = "1(a)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of Sales within the State";
            dataGridView1.Rows[i].Cells[0].Value = "1(b)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of inter-State sales u/s 6(3)";
            dataGridView1.Rows[i].Cells[0].Value = "1(c)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of goods returned within six months u/s 8 A(1)(b)";
            dataGridView1.Rows[i].Cells[0].Value = "1(d)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of Sales of Goods outside the State";
            dataGridView1.Rows[i].Cells[0].Value = "1(e)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of the goods in the course of Export out of India";
            dataGridView1.Rows[i].Cells[0].Value = "1(f)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of the goods in the course of Import into India";
            dataGridView1.Rows[i].Cells[0].Value = "1(g)";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of goods transferred u/s 6A(1) of C.S.T. Act 1957";
            dataGridView1.Rows[i].Cells[0].Value = "1(h)";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Turnover of sales of goods fully exempted from tax under section 8(2) read with 8(4) of the MVAT Act , 2002.";
            dataGridView1.Rows[i].Cells[0].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance :-Inter-State sales on which tax is leviable in Maharashtra State [1]- [a+b+c+d+e+f+g+h]";
            dataGridView1.Rows[i].Cells[0].Value = "2(a)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Cost of freight , delivery or installation , if separately charged";
            dataGridView1.Rows[i].Cells[0].Value = "2(b)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of inter-State sales on which no tax is payable";
            dataGridView1.Rows[i].Cells[0].Value = "2(c)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Turnover of inter-State sales u/s 6(2)";
            dataGridView1.Rows[i].Cells[0].Value = "2(d)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Turnover of inter-State sales on which no tax is leviable under section 8(6)";
            dataGridView1.Rows[i].Cells[0].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance :-Total Taxable inter-state sales [2]-[a+b+c+d]";
            dataGridView1.Rows[i].Cells[0].Value = "4";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Deduction u/s 8A(1)(a)";
            dataGridView1.Rows[i].Cells[0].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Net Taxable interstate sales (3-4)";
            // Row 18, line "6C", has id 15. The whole row is made read-only below, so it cannot be
            // typed into.
            dataGridView1.Rows[i].Cells[0].Value = "6C";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Amount of tax in Excess of Amount of Tax Payable";                     

            GrdFontBold(dataGridView1, 0);
            // Sr.No., Particulars and Difference are read-only, so users type only into the
            // Returns and Audit columns, 2 and 3.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyCol(dataGridView1, 2, false);
            GrdReadOnlyCol(dataGridView1, 3, false);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // Rows 10, 15 and 17 are the three balance lines "2", "3" and "5", so they are shown
            // in bold.
            GrdFontBold(dataGridView1, 10);
            GrdFontBold(dataGridView1, 15);
            GrdFontBold(dataGridView1, 17);
            // The numbering row, the three balance rows and the 6C row are locked. This leaves
            // editable only the lines whose amounts the user enters.
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 10, true);
            GrdReadOnlyRow(dataGridView1, 15, true);
            GrdReadOnlyRow(dataGridView1, 17, true);
            GrdReadOnlyRow(dataGridView1, 18, true);
            GrdReadOnlyRow(dataGridView1, 19, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;


            // Particulars gets a wide fixed column so its long legal texts wrap over a few lines
            // rather than many.
            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Rows[14].Visible = false;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }




        /// <summary>
        /// Builds the fixed statement of net turnover of sales liable to tax. It has a numbering
        /// row and 20 lines, from gross turnover "a)" down to "2A". The column layout matches the
        /// inter-State statement above: two editable amount columns and a hidden id.
        /// </summary>
        public void NetTurnoverofSalesLiableSchedule1(DataGridView dataGridView1)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.ColumnHeadersVisible = true;
           
            DataGridViewTextBoxColumn SrNoCol = new DataGridViewTextBoxColumn();
            SrNoCol.HeaderText = "Sr.No.";
            dataGridView1.Columns.Add(SrNoCol);

            DataGridViewTextBoxColumn ParticularsCol = new DataGridViewTextBoxColumn();
            ParticularsCol.HeaderText = "Particulars";
            dataGridView1.Columns.Add(ParticularsCol);

            DataGridViewTextBoxColumn AsPerReturnsCol = new DataGridViewTextBoxColumn();
            AsPerReturnsCol.HeaderText = "As per Returns (Rs.)";
            dataGridView1.Columns.Add(AsPerReturnsCol);

            DataGridViewTextBoxColumn AsPerAuditCol = new DataGridViewTextBoxColumn();
            AsPerAuditCol.HeaderText = "As per Audit (Rs.)";
            dataGridView1.Columns.Add(AsPerAuditCol);

            DataGridViewTextBoxColumn DifferenceCol = new DataGridViewTextBoxColumn();
            DifferenceCol.HeaderText = "Difference";
            dataGridView1.Columns.Add(DifferenceCol);

            DataGridViewTextBoxColumn RemarksCol = new DataGridViewTextBoxColumn();
            RemarksCol.HeaderText = "Remarks";
            RemarksCol.MaxInputLength = 255;
            dataGridView1.Columns.Add(RemarksCol);

            DataGridViewTextBoxColumn idCol = new DataGridViewTextBoxColumn();
            idCol.HeaderText = "id";
            idCol.Visible = false;
            dataGridView1.Columns.Add(idCol);
           

            // Adds rows 0 to 20. Row 0 is the numbering row; rows 1 to 20 hold lines a) to 2A, and
            // the counter ends at 21. The row indexes used for hiding and styling below depend on
            // this exact order.
            dataGridView1.Rows.Add(21);

            int i = 1;
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";
            dataGridView1.Rows[0].Cells[4].Value = "(5)";
            dataGridView1.Rows[i].Cells[0].Value = "a)";
            dataGridView1.Rows[i].Cells[6].Value = "1";
            dataGridView1.Rows[i++].Cells[1].Value = "Gross turnover of sales including, taxes as well as turnover of non sales transactions like value of branch/ consignment transfers , job work charges";
            dataGridView1.Rows[i].Cells[0].Value = "b)";
            dataGridView1.Rows[i].Cells[6].Value = "2";
            dataGridView1.Rows[i++].Cells[1].Value = "Less: Turnover of sales including inter-state consignments/Branch Transfers) covered under Schedule II/III/IV/V including tax thereon";
            // Row 3, "c)", is the balance a less b. It has no id, unlike a), b) and d) to h),
            // which take ids 1 to 7.
            dataGridView1.Rows[i].Cells[0].Value = "c)";
           
            dataGridView1.Rows[i++].Cells[1].Value = "Balance Turnover (a- b)";
            dataGridView1.Rows[i].Cells[0].Value = "d)";
            dataGridView1.Rows[i].Cells[6].Value = "3";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of Goods returned (inclusive of tax)including reduction of sale price on account of rate difference and discount inclusive of tax.";
            dataGridView1.Rows[i].Cells[0].Value = "e)";
            dataGridView1.Rows[i].Cells[6].Value = "4";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Net VAT amount ( Tax included in sales shown in (c) above reduced by Tax included in (d) above; tax not collected seperately)";
            dataGridView1.Rows[i].Cells[0].Value = "f)";
            dataGridView1.Rows[i].Cells[6].Value = "5";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Value of consignment transfers within the State on which tax is paid by agent";
            dataGridView1.Rows[i].Cells[0].Value = "g)";
            dataGridView1.Rows[i].Cells[6].Value = "6";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales u/s 8(1) i.e. Inter-State sales including central sales tax collected thereon and value of branch /consignment transfers outside the State( Schedule VI )";
            dataGridView1.Rows[i].Cells[0].Value = "h)";
            dataGridView1.Rows[i].Cells[6].Value = "7";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of tax-free goods specified in Schedule A";
            // Row 9 is the combined exemption line. Its id is 17, outside the run of 1 to 16 used
            // by the other lines.
            dataGridView1.Rows[i].Cells[0].Value = "i(i)";
            dataGridView1.Rows[i].Cells[6].Value = "17";

            // The wording depends on the year number. For example, 2011 gets the text that covers
            // section 8 and section 41 exemptions, while 2010 or earlier gets the text for section
            // 8 only.
            if (clsCommon.nFyear > 2010)
                dataGridView1.Rows[i++].Cells[1].Value = "Less:-Sales of taxable goods fully exempted u/s. 8 and u/s 41 other than sales under section 8(1) and covered in Box 1(g) above.";
            else
                dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8 other than sales under section 8(1) and covered in Box 1(g) above.";
            

            // Rows 10 to 16 list the exemptions one section at a time, with ids 8 to 14. All seven
            // are hidden below, so only the combined row 9 is shown. Row 10 carries the same
            // "i(i)" label as row 9.
            dataGridView1.Rows[i].Cells[0].Value = "i(i)";
            dataGridView1.Rows[i].Cells[6].Value = "8";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(2).";
            dataGridView1.Rows[i].Cells[0].Value = "i(ii)";
            dataGridView1.Rows[i].Cells[6].Value = "9";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3)";
            dataGridView1.Rows[i].Cells[0].Value = "i(iii)";
            dataGridView1.Rows[i].Cells[6].Value = "10";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3A)";
            dataGridView1.Rows[i].Cells[0].Value = "i(iv)";
            dataGridView1.Rows[i].Cells[6].Value = "11";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(3B)";
            dataGridView1.Rows[i].Cells[0].Value = "i(v)";
            dataGridView1.Rows[i].Cells[6].Value = "12";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goodsfully exempted under section 8(3C)";
            dataGridView1.Rows[i].Cells[0].Value = "i(vi)";
            dataGridView1.Rows[i].Cells[6].Value = "13";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 8(4)";
            dataGridView1.Rows[i].Cells[0].Value = "i(vii)";
            dataGridView1.Rows[i].Cells[6].Value = "14";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:- Sales of goods fully exempted under section 41(4)";
            // Row 17 is "j" with id 15, and row 18 is "k" with id 16, so the visible lines after
            // the hidden block keep ids in sequence.
            dataGridView1.Rows[i].Cells[0].Value = "j";
            dataGridView1.Rows[i].Cells[6].Value = "15";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Job work or Labour Charges";
            dataGridView1.Rows[i].Cells[0].Value = "k";
            dataGridView1.Rows[i].Cells[6].Value = "16";
            dataGridView1.Rows[i++].Cells[1].Value = "Less:-Other allowable reductions / deductions (Please specify)";
            // Row 19, "l", is the final balance and row 20, "2A", is the excess tax line. Neither
            // has an id, and both are locked below.
            dataGridView1.Rows[i].Cells[0].Value = "l";
            dataGridView1.Rows[i++].Cells[1].Value = "Balance: Net Turn Over of Sales liable to Tax [c]-[ d + e + f + g + h + i + j + k ]";
            dataGridView1.Rows[i].Cells[0].Value = "2A";
            dataGridView1.Rows[i++].Cells[1].Value = "Sales Tax collected in excess of Amount of Tax Payable";

            // Hiding rows 10 to 16 leaves their cells and ids in place while the screen shows only
            // rows 0 to 9 and 17 to 20. Code that walks the rows by index still meets the hidden
            // ones.
            dataGridView1.Rows[10].Visible = false;
            dataGridView1.Rows[11].Visible = false;
            dataGridView1.Rows[12].Visible = false;
            dataGridView1.Rows[13].Visible = false;
            dataGridView1.Rows[14].Visible = false;
            dataGridView1.Rows[15].Visible = false;
            dataGridView1.Rows[16].Visible = false;
            GrdFontBold(dataGridView1, 0);
            // Only Returns and Audit, columns 2 and 3, stay editable. Sr.No., Particulars and
            // Difference are read-only here as well.
            GrdReadOnlyCol(dataGridView1, 0, true);
            GrdReadOnlyCol(dataGridView1, 1, true);
            GrdReadOnlyCol(dataGridView1, 4, true);
            GrdReadOnlyCol(dataGridView1, 2, false);
            GrdReadOnlyCol(dataGridView1, 3, false);
            GrdAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            GrdAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            GrdAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            GrdAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            // Row 3 is the "c)" balance, bold and read-only. Row 18, line "k", is also bold and
            // read-only: its amount comes from the details link. Row 19, the "l" balance, is bold.
            GrdFontBold(dataGridView1, 3);
            GrdFontBold(dataGridView1, 18);
            GrdFontBold(dataGridView1, 19);
            GrdReadOnlyRow(dataGridView1, 19, true);
            // Row 20, "2A", and the numbering row 0 are also locked, so no amount can be typed
            // into them.
            GrdReadOnlyRow(dataGridView1, 20, true);
            GrdReadOnlyRow(dataGridView1, 0, true);
            GrdReadOnlyRow(dataGridView1, 3, true);
            GrdReadOnlyRow(dataGridView1, 18, true);

            // Rows grow to fit wrapped text, which the long particulars in column 1 need at its
            // 370-pixel width.
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
               

            dataGridView1.Columns[1].Width = 370;
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }



        
    }
}
